/*
 * Hosts the VIP and SVIP pages behind a shared diamond tab bar. GetTabBtns resolves the title, the
 * tabs and the title sprite, restores the last tab from the UI cache, draws both tab red points
 * and registers events. Tab selection events go to SwitchTab, which caches the index, shows the
 * matching page and swaps the title sprite. InitPageOfCommond attaches NewVIPLogic or SVIPLogic to
 * a page object and initialises it.
 */
using Garrevex;
using UnityEngine;

public class NewVIPMainLogic : PopUIControl
{
    private enum TabType
    {
        VIP,
        SVIP,
    }

    protected override int SubPanelBaseId
    {
        get { return 27001; }
    }

    protected override bool IsCommonTabs
    {
        get
        {
            return true;
        }
    }

    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("MainPanel");

        // InitInspector must run first, because Start calls SwitchTab, which uses m_rightTabs and
        // m_TitleSpr.
        InitInspector();
        Start();
        UpdateRedPoint();
        OnEnable();
    }

    private NewVIPLogic m_VIPPanel;
    private SVIPLogic m_SVIPPanel;

    private UICommonTitle m_title;
    private UICommonRightDiamondTabs m_rightTabs;
    private UISprite m_TitleSpr;
    private Transform m_tabListObj;

    private void InitInspector()
    {
        var objs = GetAttrList().m_lstGameObj;

        m_title = CheckAndAddComp<UICommonTitle>(objs[0]);
        m_rightTabs = CheckAndAddComp<UICommonRightDiamondTabs>(objs[1]);
        m_TitleSpr = objs[2].GetComponent<UISprite>();
        m_title.Init(877, true, true, MONEYTYPE.MONEYTYPE_BindMoney,
            MONEYTYPE.MONEYTYPE_BindYuanBao,
            MONEYTYPE.MONEYTYPE_YUANBAO);

        m_title.SetMoney(MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);
        m_rightTabs.InitTabs(m_title);
        m_tabListObj = m_rightTabs.tabParent.transform;
    }

    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect,SwitchTab);
        CEventManager.Instance.RegisterEvent(EEventType.Event_NewVIPRedPointUpdate, UpdateRedPoint);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_NewVIPRedPointUpdate, UpdateRedPoint);
    }

    void Start()
    {
        // Only the last digit of the cached value is used as the tab index, so 11 gives 1 (SVIP).
        // A negative cached value such as -3 keeps a negative remainder and falls back to tab 0.
        int ID = UIManager.GetCacheUIInfo() % 10;
        if (ID >= 0)
        {
            SwitchTab(ID);
        }
        else
        {
            SwitchTab(0);
        }
    }

    void UpdateRedPoint()
    {
        // This also runs on Event_NewVIPRedPointUpdate, the same event the VIP rows and gift
        // panels redraw on.
        m_rightTabs.SetRedPointState((int)TabType.VIP, SetVIPRedPoint());
        m_rightTabs.SetRedPointState((int)TabType.SVIP, SetSVIPRedPoint());
    }

    private bool SetVIPRedPoint()
    {
        bool welfare =
            BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 1010);
        if (!welfare)
        {
            return false;
        }
        // 可领取
        return GameManager.gameManager.UpAndRedPointManager.CanGetDaily();
    }

    private bool SetSVIPRedPoint()
    {
        bool welfare =
            BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 1010);

        if (!welfare)
        {
            return false;
        }
        // 不是今天领取
        int refreshTime = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.Daily);
        int lastReceiveTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_VipDailyGift);
        // Dividing by 100 keeps the date part of the packed record (3007 gives 30), which is then
        // compared with the current daily refresh time.
        int lastData = lastReceiveTime/100;
        return lastData < refreshTime && GameManager.gameManager.UpAndRedPointManager.HasBuyVipCard();
    }

    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        // A null page object is ignored. Page 0 gets NewVIPLogic and page 1 gets SVIPLogic; each
        // is initialised and added to the component list, and building page 1 also records a
        // tracking dot.
        if (go == null)
        {
            return;
        }

        switch (nIndex)
        {
            case 0:
            {
                m_VIPPanel = CheckAndAddComp<NewVIPLogic>(go);
                m_VIPPanel.ProcessInit();
                AddCompentList(m_VIPPanel);
                break;
            }
            case 1:
            {
                m_SVIPPanel = CheckAndAddComp<SVIPLogic>(go);
                m_SVIPPanel.ProcessInit();
                AddCompentList(m_SVIPPanel);
                DotUtil.Inst.Dot(10205);
                break;
            }
        }
    }

    private void SwitchTab(int tabIndex)
    {
        // Caching the index here lets Start reopen the same tab next time.
        UIManager.AddCacheUIInfo(tabIndex);
        m_rightTabs.SwitchTab(tabIndex);
        switch (tabIndex)
        {
            case (int)TabType.VIP:
            {
                m_TitleSpr.spriteName = "VIPTitle";
                SetPanelActiveOfCommond(0);
                break;
            }
            case (int)TabType.SVIP:
            {
                m_TitleSpr.spriteName = "SVIPTitle";
                SetPanelActiveOfCommond(1);
                break;
            }
        }
    }
}
