using Garrevex;
using UnityEngine;

/// <summary>
/// One suit button on the left of the MaiDian star soul window: the suit's icon and name, its
/// selection frame and a red point when any of its parts has one.
/// </summary>
public class MaiDianStarSoulBtnItem : ComponentBase
{
    /// <summary>The suit's table row.</summary>
    public Tab_MaiDianSuit Data;

    /// <summary>The player's state of the suit; the window replaces it when the server updates it.</summary>
    public WELTATROMaiDianSuit SuitData;

    private UISprite m_Icon;
    private UILabel m_Name;
    private GameObject m_SelectObj;
    private GameObject m_RedPoint;

    public override void Awake()
    {
        m_Icon = transform.Find("Icon").GetComponent<UISprite>();
        m_Name = transform.Find("Name").GetComponent<UILabel>();
        m_SelectObj = transform.Find("Select").gameObject;
        m_RedPoint = transform.Find("RedPoint").gameObject;
    }

    public void Init(Tab_MaiDianSuit data, WELTATROMaiDianSuit suitData)
    {
        Data = data;
        SuitData = suitData;
        m_Icon.spriteName = data.Nameicon;
        m_Name.text = data.Name;
        SetSelect(false);
        CheckRedPoint();
    }

    public void SetSelect(bool bSelect)
    {
        m_SelectObj.SetActive(bSelect);
    }

    public void CheckRedPoint()
    {
        bool bRed = false;
        if (Data != null && SuitData != null)
        {
            MaiDianStarSoulData data = GameManager.gameManager.PlayerDataPool.MaiDianStarSoulPanelData;
            for (int i = 0; i < Data.ItemList.Count && !bRed; i++)
            {
                if (Data.ItemList[i] > 0)
                {
                    bRed = data.CheckMaiDianPartRedPoint(SuitData.Id, Data.ItemList[i]);
                }
            }
        }
        m_RedPoint.SetActive(bRed);
    }
}
