/*
 * Shows one egg unit from the shared activity data, found by index. Awake maps widgets from fixed
 * positions in the attribute lists. OnInitData then shows either the intact egg, with its collider
 * enabled so it can be clicked, or the broken sprite with the item obtained, with the collider
 * disabled.
 */
using UnityEngine;
using System;
using Garrevex;
using Object = UnityEngine.Object;


public class ActivityZaDanInfo : ComponentBase
{
    UISprite m_Icon;
    UISprite m_SuiState;
    GameObject m_Zhuizi;
    GameObject m_ItemParent;
    UIItemCtrl m_ItemCtrl;
    UILabel m_Name;
    ActivityZaDanData ActivityZaDanData { get { return GameManager.gameManager.PlayerDataPool.ActivityZaDanData; } }
    public override void Awake()
    {
        InitInspector();
    }

    /// <summary>
    /// The list positions must match the prefab: 0 is the icon, 1 is the broken sprite, 2 is
    /// m_Zhuizi, 3 is the item parent and 4 is the item control. The first label is the name.
    /// </summary>
    void InitInspector()
    {
        AttributeList arr = GetAttrList();
        var list = arr.m_lstGameObj;
        m_Icon = list[0].GetComponent<UISprite>();
        m_SuiState = list[1].GetComponent<UISprite>();
        m_Zhuizi = list[2];
        m_ItemParent = list[3];
        m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(list[4]);

        var labelList = arr.m_lstLabel;
        m_Name = labelList[0];
    }
    //获取蛋
    public void OnInitData(int index)
    {
        // When no unit has this index, the method returns and the widgets keep whatever they
        // showed before.
        var data = ActivityZaDanData.GetWELTATROEggUnitByIndex(index);
        if (data == null)
            return;
        // Sprite names end with the quality, so quality 2 uses "ActivityZaDan_caidan02".
        UIManager.SetSprite(m_Icon, "ActivityZaDan_caidan0" + data.Quality.ToString());
        UIManager.SetSprite(m_SuiState, "ActivityZaDan_statesui0" + data.Quality.ToString());
        UIManager.SetLabel(m_Name, ActivityZaDanData.GetEggNameByQuality(data.Quality));
        // A non-zero State counts as taken. It hides the icon, shows the broken sprite and item,
        // and stops further clicks.
        bool isGet = data.State != 0;
        m_Icon.gameObject.SetActive(!isGet);
        m_SuiState.gameObject.SetActive(isGet);
        m_ItemParent.gameObject.SetActive(isGet);
        gameObject.GetComponent<BoxCollider>().enabled = !isGet;
        if (isGet && data.ItemId > 0)
        {
            Games.Item.CItem item = new Games.Item.CItem();
            item.ItemId = data.ItemId;
            item.ItemCount = data.ItemNum;
            m_ItemCtrl.ChangeItem(item);
            m_ItemCtrl.m_ShowGetPath = false;
            m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        // Each refresh hides m_Zhuizi. Callers show it again through IsShowZhuiziSpr.
        IsShowZhuiziSpr(false);
    }

    public void IsShowZhuiziSpr(bool isShow)
    {
        m_Zhuizi.SetActive(isShow);
    }
}
