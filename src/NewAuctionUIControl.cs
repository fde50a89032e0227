/*
 * Hosts the auction window's two tabbed pages and routes tab selection to them. GetTabBtns builds
 * the shared title bar and diamond tabs, then starts a coroutine. One frame later, that coroutine
 * opens the buy page on a class derived from the player's job, unless a jump to the sale page
 * arrived first. Tab 0 maps to sub-panel 1 (buy) and tab 1 to sub-panel 2 (sale).
 * InitPageOfCommond handles a panel's first creation, and SwitchPanelActive repeats the same work
 * when the panel already exists. The buy path fills the shared AuctionManager search cache before
 * the first-class list is broadcast.
 */
using UnityEngine;
using System.Collections;
using Garrevex;
using System.Collections.Generic;

public class NewAuctionUIControl : PopUIControl
{
    UICommonTitle commonTitle;
    public UICommonRightDiamondTabs m_Tabs;
    /// <summary>
    /// Class picked for the buy page. SearchByChannel fills it and GetFirstTypeList reads its ID,
    /// so the two must run in that order.
    /// </summary>
    Tab_AuctionClass nTmpFirstData;

    public UIItemCtrl m_curSelectSaleUIItemCtrl;

    public NewThirdTypeItemcs m_curSelectBuyItem;
    /// <summary>
    /// Set when a sale-page jump happens and in UnRegisterEvent, so the delayed default buy
    /// selection in SelectMyMenPai is skipped.
    /// </summary>
    bool m_bIsJumpSaleUI;

    /// <summary>
    /// Item waiting to be shown on the sale page; it is consumed and cleared the first time the
    /// sale page initializes or is switched to.
    /// </summary>
    object targetItem;
    EAuctionItemType targetType;

    protected override int SubPanelBaseId
    {
        get { return 500; }
    }

    protected override bool IsCommonTabs
    {
        get { return true; }
    }

    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("PanelContainer");
        var attrList = GetAttrList();
        var goList = attrList.m_lstGameObj;
        var tabBtns = attrList.m_lstUIButton;


        commonTitle= this.CheckAndAddComp<UICommonTitle>(goList[0]);//标题通用组件
        commonTitle.Init(107, true, true, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
        commonTitle.closeCallBack = CloseBtnOnClick;

        m_Tabs = this.CheckAndAddComp<UICommonRightDiamondTabs>(goList[1]);
        m_Tabs.InitTabs(commonTitle);
      
        AddAndProcessCoroutine(SelectMyMenPai());
    }

    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent<object, EAuctionItemType>(EEventType.Event_JumpWantSaleUIStep0, JumpWantSaleUI);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchPanelActive);
    }

    protected override void UnRegisterEvent()
    {
        m_bIsJumpSaleUI = true;
        CEventManager.Instance.UnRegisterEvent<object, EAuctionItemType>(EEventType.Event_JumpWantSaleUIStep0, JumpWantSaleUI);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchPanelActive);
        m_curSelectSaleUIItemCtrl = null;
        m_curSelectBuyItem = null;
    }

    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if (go == null)
        {
            return;
        }

        switch (nIndex)
        {
            // Runs only when the buy panel is first built; SwitchPanelActive repeats these steps
            // for an already loaded panel.
            case 1:
                NewWantBuyLogic nwbl = this.CheckAndAddComp<NewWantBuyLogic>(go);
                AddCompentList(nwbl);
                GameManager.gameManager.AuctionManager.CacheSearchChannel = EAuctionChannel.Channel_OnSell;
                SearchByChannel();
                GetFirstTypeList();
                break;
            case 2:
                NewWantSaleLogic nwsl = this.CheckAndAddComp<NewWantSaleLogic>(go);
                AddCompentList(nwsl);
                GameManager.gameManager.AuctionManager.GetUserStall();
                // A pending item from JumpWantSaleUI selects its bag category and pops its tip,
                // then is cleared so it shows only once.
                if(targetItem != null)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SelectAuctionBagByType, targetType);
                    GameManager.gameManager.AuctionManager.ToPopAuctionItemTip(targetItem, targetType);
                    targetItem = null;
                }
                break;
            default:
                break;
        }
    }

    void SwitchPanelActive(int type)
    {
        // The tab index is one less than the sub-panel id: tab 0 opens panel 1 and tab 1 opens
        // panel 2.
        m_Tabs.SwitchTab(type);

        switch (type)
        {
            case 0:
            {
                SetPanelActiveOfCommond(1);
                // If the panel is not loaded yet, InitPageOfCommond does this work when the panel
                // is built, so it is skipped here to avoid running twice.
                if (HasLoadPanel(1))
                {
                    GameManager.gameManager.AuctionManager.CacheSearchChannel = EAuctionChannel.Channel_OnSell;
                    SearchByChannel();
                    GetFirstTypeList();
                }
                break;
            }

            case 1:
            {
                SetPanelActiveOfCommond(2);
                if (HasLoadPanel(2))
                {
                    GameManager.gameManager.AuctionManager.GetUserStall();
                    if (targetItem != null)
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_SelectAuctionBagByType, targetType);
                        GameManager.gameManager.AuctionManager.ToPopAuctionItemTip(targetItem, targetType);
                        targetItem = null;
                    }
                }
            }
            break;
        }
    }

    public void CloseBtnOnClick()
    {
        SetMainPanelClose();
        RemoveAllTab();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameManager.gameManager.PlayerDataPool.IsAuctionTip = false;
    }

    IEnumerator SelectMyMenPai()
    {
        // Waiting to the end of the frame lets a jump event fired right after opening set
        // m_bIsJumpSaleUI first.
        yield return new WaitForEndOfFrame();
        if (!m_bIsJumpSaleUI)
        {
            // The class id is the job id with its last digit dropped, e.g. ChangeJobId 23 gives
            // class 2. With no matching class, the buy tab is not opened here.
            int k = GameManager.gameManager.PlayerDataPool.ChangeJobId / 10;
            var tmp = DataInstance<Tab_AuctionClass>.Instance.GetDataById(k);
            if (tmp != null)
            {
                GameManager.gameManager.AuctionManager.CacheFirstItem=tmp;
                SwitchPanelActive(0);
            }
        }
    }

    /// <summary>
    /// 显示出售界面的装备列表
    /// </summary>
    /// <param name="eType"></param>
    void JumpWantSaleUI(object vItem, EAuctionItemType eType)
    {
        m_bIsJumpSaleUI = true;
        // The item is stored before the switch, so either the init path or the loaded path in
        // SwitchPanelActive can show it.
        targetItem = vItem;
        targetType = eType;
        SwitchPanelActive(1);
    }

    /// <summary>
    /// 设置当前的大类
    /// </summary>
    private void GetFirstTypeList()
    {
        List<Tab_AuctionClass> m_lstBuyFirsts = new List<Tab_AuctionClass>();
        List<Tab_AuctionClass> tmp = DataInstance<Tab_AuctionClass>.Instance.ListData;
        for (int i = 0; i < tmp.Count; i++)
        {
            m_lstBuyFirsts.Add(tmp[i]);
        }

        // Copies the whole class table into a new list and sends it with the selected class ID;
        // nTmpFirstData must already be set by SearchByChannel.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateFirstList2, m_lstBuyFirsts, nTmpFirstData.ID);
    }

    private void SearchByChannel()
    {      
        nTmpFirstData = GameManager.gameManager.AuctionManager.CacheFirstItem;
        // Falls back to class 1 when nothing is cached and stores it back, so later lookups see
        // the same choice.
        if (nTmpFirstData == null)
        {
            nTmpFirstData = DataInstance<Tab_AuctionClass>.Instance.GetDataById(1);
            GameManager.gameManager.AuctionManager.CacheFirstItem= nTmpFirstData;
        }
    }
}
