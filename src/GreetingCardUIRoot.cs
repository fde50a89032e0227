/*
 * Hosts the greeting-card pop-up: a common title, right-side diamond tabs and three sub-panels for
 * sending cards, checking received cards and the gift mission. A tab index 0 to 2 (TabType) maps
 * to sub-panel id 1 to 3, and InitPageOfCommond attaches and initializes the matching panel
 * component for that id. GetTabBtns binds the title and tabs, opens tab 0 and sets the red points,
 * which are computed from mission data and the player's card list and recomputed on an event.
 * Switching tabs arrives as an int through Event_OnDiamondTabSelect, and Event_ShowSendCardUI
 * forces the send tab.
 */
using System.Collections.Generic;

internal class GreetingCardUIRoot : PopUIControl
{
    /// <summary>
    /// Values equal the tab indices passed to InitPanel and to SetRedPointState.
    /// </summary>
    public enum TabType
    {
        GreetingCard = 0,
        CheckCards,
        GreetingGift
    }

    GreetingCardPanel m_GreetingCardPanel;

    CheckCardsPanel m_CheckCardsPanel;

    GreetingGiftPanel m_GreetingGiftPanel;

    UICommonRightDiamondTabs m_Tabs;

    protected override int SubPanelBaseId
    {
        get { return 3000; }
    }

    protected override bool IsCommonTabs
    {
        get { return true; }
    }

    /// <summary>
    /// InitInspector must run before Start, because InitPanel calls m_Tabs.SwitchTab.
    /// </summary>
    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("MainPanel");

        InitInspector();

        Start();

        UpdateRedPoint();
    }

    protected void InitInspector()
    {
        AttributeList tabAttrList = GetAttrList();

        UICommonTitle title = this.CheckAndAddComp<UICommonTitle>(tabAttrList.m_lstGameObj[0], true);

        title.Init(582, true, true, Garrevex.MONEYTYPE.MONEYTYPE_BindMoney, Garrevex.MONEYTYPE.MONEYTYPE_BindYuanBao, Garrevex.MONEYTYPE.MONEYTYPE_YUANBAO, Garrevex.MONEYTYPE.MONEYTYPE_INVALID);

        m_Tabs = this.CheckAndAddComp<UICommonRightDiamondTabs>(tabAttrList.m_lstGameObj[1], true);

        // The tabs are given the title so both are set up as one header.
        m_Tabs.InitTabs(title);  
    }



    void Start()
    {
        InitPanel(0);
    }

    /// <summary>
    /// 注册事件
    /// </summary>
    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, InitPanel);

        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowSendCardUI, SwitchSendCardUI);

        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateGreetingCardRedPoint, UpdateRedPoint);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, InitPanel);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowSendCardUI, SwitchSendCardUI);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateGreetingCardRedPoint, UpdateRedPoint);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    /// <summary>
    /// Ids here are TabType plus one, as chosen in InitPanel.
    /// </summary>
    protected override void InitPageOfCommond(int nIndex, UnityEngine.GameObject go)
    {
        switch (nIndex)
        {
            case 1:
                m_GreetingCardPanel = CheckAndAddComp<GreetingCardPanel>(go);
                m_GreetingCardPanel.ProcessInit(null);
                AddCompentList(m_GreetingCardPanel);
                break;
            case 2:
                m_CheckCardsPanel = CheckAndAddComp<CheckCardsPanel>(go);
                m_CheckCardsPanel.ProcessInit(null);
                AddCompentList(m_CheckCardsPanel);
                break;
            case 3:
                m_GreetingGiftPanel = CheckAndAddComp<GreetingGiftPanel>(go);
                m_GreetingGiftPanel.ProcessInit(null);
                AddCompentList(m_GreetingGiftPanel);
                break;
        }
    }
    private void InitPanel(int index)
    {
        // An index outside 0 to 2 still switches the tab visual but activates no panel.
        m_Tabs.SwitchTab(index);

        switch ((TabType)index)
        {
            case TabType.GreetingCard:
                SetPanelActiveOfCommond(1);
                break;
            case TabType.CheckCards:
                SetPanelActiveOfCommond(2);
                break;
            case TabType.GreetingGift:
                SetPanelActiveOfCommond(3);
                break;
        }
    }

    /// <summary>
    /// 切换发送贺卡UI
    /// </summary>
    void SwitchSendCardUI()
    {
        InitPanel(0);
    }

    void UpdateRedPoint()
    {
        bool cardPanelRedPoint = CardsPanelRedPoint();

        bool checkCardsRedPoint = CheckCardsRedPoint();

        bool cardGiftRedPoint = CardGiftRedPoint();

        // The event can arrive before GetTabBtns has bound the tabs, so nothing is set in that
        // case.
        if (m_Tabs != null)
        {
            m_Tabs.SetRedPointState(0, cardPanelRedPoint);

            m_Tabs.SetRedPointState(1, checkCardsRedPoint);

            m_Tabs.SetRedPointState(2, cardGiftRedPoint);
        }
    }

    /// <summary>
    /// Uses the same rules as GreetingCardPanel's red point and reward glows: cards owned, or a 3
    /// or 5 send milestone reached but not yet claimed.
    /// </summary>
    bool CardsPanelRedPoint()
    {
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Garrevex.EMissionDataId.EMD_GreetingCardCount) > 0)
        {
            return true;
        }

        int count = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Garrevex.EMissionDataId.EMD_DailySendGreetingCardCount);

        if (count >= 3 && !GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(Garrevex.EMissionFlagId.EMF_GetGreetingCardReward_2))
        {
            return true;
        }

        if (count >= 5 && !GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(Garrevex.EMissionFlagId.EMF_GetGreetingCardReward_3))
        {
            return true;
        }

        return false;
    }

    bool CheckCardsRedPoint()
    {
        List<Garrevex.WELTATROGreetingCard> cards = GameManager.gameManager.PlayerDataPool.GreetingCardList;

        // A null or empty list gives no red point; any unopened card gives one.
        if (cards != null && cards.Count > 0)
        {
            for (int i = 0; i < cards.Count; i++)
            {
                if (cards[i].IsOpened == false)
                {
                    return true;
                }
            }
        }

        return false;
    }

    bool CardGiftRedPoint()
    {
        // The gift tab keeps its red point until the mission-complete flag is set.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(Garrevex.EMissionFlagId.EMF_CompleteGreetingCardMissionFlag) == false)
        {
            return true;
        }
        return false;
    }
}
