/*
 * Shows one cumulative sign-in milestone in the daily sign panel's right grid. Init fills the item
 * icon, an item name coloured by quality and the day count from a Tab_SignTotalReward row, and
 * sets the opened marker from mission data. The panel calls Init while building the grid and calls
 * SetOpen from its Event_UpdateSignPanel handler.
 */
using UnityEngine;
using Garrevex;
using Games.Item;
using System;

public class DailySignTag : ComponentBase
{
    private UILabel m_DayLabel;
    private UILabel m_ItemLabel;
    private GameObject m_Opened;
    private UIItemCtrl m_ItemCtrl;
    private Tab_SignTotalReward vCurTab;
    private int m_BitNum;

    public override void Awake()
    {
        // Show-type bits for 6201, passed to UIItemCtrl.ChangeItem in Init.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6201);

        AttributeList attr = GetAttrList();

        m_DayLabel = attr.m_lstLabel[0];
        m_ItemLabel = attr.m_lstLabel[1];

        m_Opened = attr.m_lstGameObj[0];
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(attr.m_lstGameObj[1]);
        OnEnable();
    }

    public void Init(Tab_SignTotalReward vTab)
    {
        vCurTab = vTab;
        CItem vItem = new CItem();
        vItem.ItemId = vTab.ItemID;
        vItem.ItemCount = vTab.ItemNum;
        m_ItemCtrl.ChangeItem(vItem, m_BitNum);
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        Tab_CommonItem vTabItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vTab.ItemID);
        if (vTabItem != null)
        {
            string nameColor = Utils.GetItemNameColor(vItem.GetCommonItemTab.Quality);
            m_ItemLabel.color = Utils.GetColorByString(nameColor);
            m_ItemLabel.text = vTabItem.Name;
        }

        // Day count is the low two digits of the row ID, so ID 215 shows 15 followed by the
        // dictionary suffix.
        m_DayLabel.text = (vCurTab.ID % 100).ToString() + StrDictionary.GetClientDictionaryString(2003260);

        int rewardData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RewardTime);
        int nerData = TimeCheckHelp.CheckRefreshTime(rewardData / 100, ERefreshType.Daily);
        // In the completed-cycle case every tag shows as opened; otherwise the bit at
        // vCurTab.Index in EMD_SignTatolReward decides.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_AllSignTimes) % 30 == 0
            && rewardData / 100 == nerData)
        {
            m_Opened.SetActive(true);
        }
        else
        {
            if (BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_SignTatolReward), vCurTab.Index))
            {
                m_Opened.SetActive(true);
            }
            else
            {
                m_Opened.SetActive(false);
            }
        }
    }

    public void SetOpen()
    {
        m_Opened.SetActive(true);
    }

    public void OnClickItem(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);

        CItem vItem = new CItem();
        vItem.ItemId = vCurTab.ItemID;

        // Converts the clicked widget's position into the first UIRoot's local space and shifts it
        // by half the widget's width and height.
        Vector3 vec = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        vec.x += go.GetComponent<UIWidget>().width / 2;
        vec.y += go.GetComponent<UIWidget>().height / 2;
    }
}
