/*
 * Shows one apple slot: OnInitData looks up the unit at the given index in the player's activity
 * data, shows its quality icon and name, and once the unit is opened swaps the icon for the reward
 * item it holds. Awake binds the widgets from the attribute list, so OnInitData must run after
 * Awake.
 */
using Garrevex;
using UnityEngine;

public class ActivityAppleInfo : ComponentBase
{
    private ActivityZaDanData ActivityZaDanData => GameManager.gameManager.PlayerDataPool.ActivityZaDanData;

    #region BindComponent

    UISprite m_Icon;
    GameObject m_Hand;
    GameObject m_ItemParent;
    UIItemCtrl m_ItemCtrl;
    UILabel m_Name;

    GameObject m_effectRoot;

    #endregion

    #region 方法集

    public override void Awake()
    {
        InitInspector();
    }

    private void InitInspector()
    {
        var attr = GetAttrList();
        var gameObjList = attr.m_lstGameObj;

        m_Icon = gameObjList[0].GetComponent<UISprite>();
        m_Hand = gameObjList[2];
        m_ItemParent= gameObjList[3];
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(gameObjList[4]);
        m_effectRoot = gameObjList[5];

        var labelList = attr.m_lstLabel;
        m_Name = labelList[0];
    }

    public void OnInitData(int index)
    {
        WELTATROEggUnit unit = this.ActivityZaDanData.GetWELTATROAppleUnitByIndex(index);
        if (unit == null)
            return;
        //初始化图标以及是否打开
        UIManager.SetSprite(m_Icon, "ActivityApple_Icon0"+unit.Quality);
        UIManager.SetLabel(m_Name, this.ActivityZaDanData.GetAppleNameByQuality(unit.Quality));

        // Any nonzero State counts as opened. An opened slot hides its icon and disables its
        // collider, so it no longer takes clicks. The highlight effect shows only on an unopened
        // quality 3 slot, and the icon sprite name ends in the quality, so quality 3 loads
        // "ActivityApple_Icon03".
        bool isopen = unit.State != 0;

        m_Icon.gameObject.SetActive(!isopen);
        m_ItemParent.gameObject.SetActive(isopen);
        GetComponent<BoxCollider>().enabled = !isopen;
        m_effectRoot.SetActive(unit.Quality == 3 && !isopen);

        //初始化内容
        if (isopen&&unit.ItemId>0)
        {
            Games.Item.CItem item = new Games.Item.CItem();
            item.ItemId = unit.ItemId;
            item.ItemCount = unit.ItemNum;
            m_ItemCtrl.ChangeItem(item);
            m_ItemCtrl.m_ShowGetPath = false;
            m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }

        // The pointer marker is always hidden on refresh; callers show it again through
        // IsShowZhuiziSpr.
        IsShowZhuiziSpr(false);
    }
    public void IsShowZhuiziSpr(bool isShow)
    {
        m_Hand.SetActive(isShow);
    }
    #endregion
}
