/*
 * Runs a three-tab popup of NewFirstRechargePanel pages and uses the shared
 * UICommonRightDiamondTabs as the tab strip. GetTabBtns builds the title and tabs, opens the tab
 * from the cached UI info and refreshes the red points. It then clears the login red-point flag
 * and fires the main red-point event. Later selections arrive through Event_OnDiamondTabSelect
 * into SwitchTab, which stores 1600 + index * 100 in PlayerDataPool.NewFirstTabID before it
 * activates the page. A tab shows a red point when any of its three activity ids can be claimed.
 */
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
using Games;


public class NewFirstRechargeMainPanel : PopUIControl
{
    private enum TabType
    {
        Recharge1,
        Recharge2,
        Recharge3
    }

    private NewFirstRechargePanel m_Recharge1Panel;
    private NewFirstRechargePanel m_Recharge2Panel;
    private NewFirstRechargePanel m_Recharge3Panel;

    private UICommonTitle m_title;
    private UICommonRightDiamondTabs m_rightTabs;
    /// <summary>
    /// Base of the activity ids: tab t and entry i give 1600 + 100 * t + i.
    /// </summary>
    private const int tabID = 1600;


    protected override int SubPanelBaseId
    {
        get { return 18001; }
    }

    protected override bool IsCommonTabs
    {
        get { return true; }
    }

    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("MainPanel");
        InitInspector();
        Start();
        UpdateRedPoint();
        OnEnable();
        GameManager.gameManager.PlayerDataPool.LogInFirstRechargeRedPoint = false;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainThreeRedPoint, null);
    }

    void InitInspector()
    {
        List<GameObject> uiList = this.GetAttrList().m_lstGameObj;
        m_title = CheckAndAddComp<UICommonTitle>(uiList[0]);
        m_rightTabs = CheckAndAddComp<UICommonRightDiamondTabs>(uiList[1]);
        m_title.Init(852, true, true, MONEYTYPE.MONEYTYPE_BindMoney,
            MONEYTYPE.MONEYTYPE_BindYuanBao,
            MONEYTYPE.MONEYTYPE_YUANBAO,
            MONEYTYPE.MONEYTYPE_INVALID
        );
        m_title.SetMoney(MONEYTYPE.MONEYTYPE_BindMoney,
            MONEYTYPE.MONEYTYPE_BindYuanBao,
            MONEYTYPE.MONEYTYPE_YUANBAO,
            MONEYTYPE.MONEYTYPE_INVALID,
            MONEYTYPE.MONEYTYPE_INVALID
        );
        m_rightTabs.InitTabs(m_title);
    }

    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.RegisterEvent(EEventType.Event_NewFirstRedPoint, UpdateRedPoint);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_NewFirstRedPoint, UpdateRedPoint);        
    }

    /// <summary>
    /// The last decimal digit of the cached value chooses the tab. Example: a cached value of 12
    /// gives 12 % 10 = 2, which is Recharge3. A negative cached value keeps its sign under %, fails
    /// the check and falls back to tab 0.
    /// </summary>
    void Start()
    {
        int cacheUIID = UIManager.GetCacheUIInfo();

        if (cacheUIID % 10 >= 0)
        {
            SwitchTab(cacheUIID % 10);
        }
        else
        {
            SwitchTab(0);
        }
    }


    /// <summary>
    /// 初始化页面
    /// </summary>
    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if (go == null)
        {
            return;
        }
        switch (nIndex)
        {
            case (int)TabType.Recharge1:

                m_Recharge1Panel = CheckAndAddComp<NewFirstRechargePanel>(go, false);
                m_Recharge1Panel.ProcessInit();
                AddCompentList(m_Recharge1Panel);
                DotUtil.Inst.Dot(10001);

                break;
            case (int)TabType.Recharge2:
                m_Recharge2Panel = CheckAndAddComp<NewFirstRechargePanel>(go, false);
                m_Recharge2Panel.ProcessInit();
                AddCompentList(m_Recharge2Panel);
                DotUtil.Inst.Dot(10002);
                break;
            case (int)TabType.Recharge3:
                m_Recharge3Panel = CheckAndAddComp<NewFirstRechargePanel>(go, false);
                m_Recharge3Panel.ProcessInit();
                AddCompentList(m_Recharge3Panel);
                DotUtil.Inst.Dot(10003);
                break;
        }

        UIManager.AddCacheUIInfo(nIndex);
    }

    /// <summary>
    /// 标签页红点显示状态
    /// </summary>
    private void UpdateRedPoint()
    {
        m_rightTabs.SetRedPointState((int)TabType.Recharge1, BuyNoGet(TabType.Recharge1));
        m_rightTabs.SetRedPointState((int)TabType.Recharge2, BuyNoGet(TabType.Recharge2));
        m_rightTabs.SetRedPointState((int)TabType.Recharge3, BuyNoGet(TabType.Recharge3));
    }

    /// <summary>
    /// 购买未领取
    /// </summary>
    private bool BuyNoGet(TabType type)
    {
        bool result = false;
        for (int i = 0; i < 3; i++)
        {
            int actId = tabID + (int)type * 100 + i;
            if (GameManager.gameManager.UpAndRedPointManager.CanGetSCActPrize(actId))
            {
                result = true;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// The stored id uses the same base as BuyNoGet without the entry offset. Example: index 1
    /// stores 1700. The strip highlight is set before the page is activated.
    /// </summary>
    void SwitchTab(int tabIndex)
    {
        GameManager.gameManager.PlayerDataPool.NewFirstTabID = tabID + tabIndex * 100;
        m_rightTabs.SwitchTab(tabIndex);
        switch ((TabType)tabIndex)
        {
            case TabType.Recharge1:
                SetPanelActiveOfCommond((int)TabType.Recharge1); 
                break;
            case TabType.Recharge2:
                SetPanelActiveOfCommond((int)TabType.Recharge2);
                break;
            case TabType.Recharge3:
                SetPanelActiveOfCommond((int)TabType.Recharge3);
                break;
        }
    }
}
