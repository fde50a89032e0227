/*
 * Runs a popup with three content tabs (realm, chapter and practice) inside a shared title bar and
 * diamond tab strip. It shows one background texture per tab and attaches a panel component to
 * each sub-page as the base class creates it. GetTabBtns does the setup: it wires the inspector
 * objects, restores the last tab from UIManager's cache and computes the tab red points from
 * mission and player data. After setup, tab changes and red-point refreshes arrive through
 * CEventManager handlers, and every SwitchTab call writes the chosen index back to the cache.
 */
using Garrevex;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class RealmRootUI : PopUIControl
{
    private RealmPanel m_RealmPanel;
    /// <summary>
    /// Assigned in InitPageOfCommond once the base class builds the page for index 1; null before
    /// that.
    /// </summary>
    private CombatUpAnalyzeLogic m_ChapterPanel;
    private RealmXiuLianPanel m_XiuLianPanel;
    private NewChangeJob m_ChangeJobPanel;

    private UICommonTitle m_Title;
    private UICommonRightDiamondTabs m_Tab;

    /// <summary>
    /// Each texture belongs to one tab in TabType order; the switch code keeps at most one of them
    /// visible.
    /// </summary>
    private UITexture m_bg1;
    private UITexture m_bg2;
    private UITexture m_bg3;

    /// <summary>
    /// Visible for the realm and practice tabs, hidden for the chapter tab.
    /// </summary>
    private GameObject m_effectRoot;

    protected override bool IsCommonTabs
    {
        get { return true; }
    }

    protected override int SubPanelBaseId
    {
        get { return 1101; }
    }

    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("MainPanel");

        // InitInspector must run first, because InitStart reaches SwitchTab, which dereferences
        // m_Tab, m_effectRoot and the background textures.
        InitInspector();
        InitStart();

        //红点相关
        UpdateRealmPracticeRedPoint();
        // The tab strip exists by now, so each red point can be set directly.
        UpdateChapterRedPoint();
        UpdateRealmPanelRedPoint();
    }

    //功能描述:处理面板组件
    private void InitInspector()
    {
        // The positions in the attribute lists are fixed: GameObjects 0, 1 and 2 are the title,
        // the tab strip and the effect root, and textures 0 to 2 are the backgrounds in TabType
        // order.
        AttributeList tAttrList = GetAttrList();
        List<GameObject> tGoList = tAttrList.m_lstGameObj;

        m_Title = CheckAndAddComp<UICommonTitle>(tGoList[0]);
        m_Title.Init(46, false, true, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
        m_Title.closeCallBack = CloseBtnOnClick;

        m_Tab = CheckAndAddComp<UICommonRightDiamondTabs>(tGoList[1]);
        // The tab strip is initialized with the title, so the title must be set up first.
        m_Tab.InitTabs(m_Title);

        m_effectRoot = tGoList[2];

        m_bg1 = tAttrList.m_lstTexture[0];
        // All backgrounds start hidden until a tab is chosen.
        m_bg1.gameObject.SetActive(false);
        m_bg2 = tAttrList.m_lstTexture[1];
        m_bg2.gameObject.SetActive(false);
        m_bg3 = tAttrList.m_lstTexture[2];
        m_bg3.gameObject.SetActive(false);
    }

    public void CloseBtnOnClick()
    {
        SetMainPanelClose();
        RemoveAllTab();
    }

    private void InitStart()
    {
        // Only the last digit of the cached value is used, so a cached 12 selects tab 2
        // (practice). C# remainder keeps the sign, so a negative cache such as -1 gives -1 and
        // falls back to the realm tab. A digit from 3 to 9 matches no TabType and hides all three
        // backgrounds.
        var lastSelectTab = UIManager.GetCacheUIInfo() % 10;
        if (lastSelectTab >= 0)
        {
            SwitchTab(lastSelectTab);
        }
        else
        {
            SwitchTab((int)TabType.RealmTab);
        }
    }

    /// <summary>
    /// Event handler that passes isInit false, so the chapter tab also schedules the
    /// jump-to-chapter event. Unlike SwitchTab, it does not update the cache.
    /// </summary>
    private void SwitchToChapterTab()
    {
        m_Tab.SwitchTab((int)TabType.ChapterTab);
        SetActiveContentTab(TabType.ChapterTab, false);
    }

    private void SwitchTab(int type)
    {
        m_Tab.SwitchTab(type);
        SetActiveContentTab((TabType)type);

        // Stored so that InitStart can reopen this tab later.
        UIManager.AddCacheUIInfo(type);
    }

    private void SetActiveContentTab(TabType tabIndex, bool isInit = true)
    {
        m_bg1.gameObject.SetActive(tabIndex == TabType.RealmTab);
        m_bg2.gameObject.SetActive(tabIndex == TabType.ChapterTab);
        m_bg3.gameObject.SetActive(tabIndex == TabType.XiuLianTab);

        switch (tabIndex)
        {
            case TabType.RealmTab:
                m_effectRoot.SetActive(true);
                SetPanelActiveOfCommond((int)TabType.RealmTab);
                break;
            case TabType.ChapterTab:
                m_effectRoot.SetActive(false);
                SetPanelActiveOfCommond((int)TabType.ChapterTab);
                // Only the SwitchToChapterTab path reaches this with isInit false; normal tab
                // selection does not fire the jump event.
                if (!isInit)
                    AddAndProcessCoroutine(DelayFireEvent(isInit));
                break;
            case TabType.XiuLianTab:
                m_effectRoot.SetActive(true);
                SetPanelActiveOfCommond((int)TabType.XiuLianTab);
                break;
            default:
                break;
        }
    }

    private IEnumerator DelayFireEvent(bool isInit)
    {
        // Fires the event after the current frame ends, once the chapter page made active this
        // frame has been processed. isInit is always false here.
        yield return new WaitForEndOfFrame();
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_JumpToCurentChapter, isInit);
    }

    //功能描述:子页签初始化
    protected override void InitPageOfCommond(int nIndex, GameObject go)      //index与标签对应
    {
        if (go == null)
            return;

        // Page creation repeats the background selection for the tab whose page is being built.
        m_bg1.gameObject.SetActive(nIndex == (int)TabType.RealmTab);
        m_bg2.gameObject.SetActive(nIndex == (int)TabType.ChapterTab);
        m_bg3.gameObject.SetActive(nIndex == (int)TabType.XiuLianTab);

        switch (nIndex)
        {
            // The case numbers match the TabType values.
            case 0:
                m_ChangeJobPanel = CheckAndAddComp<NewChangeJob>(go);
                AddCompentList(m_ChangeJobPanel);
                break;
            case 1:
                m_ChapterPanel = CheckAndAddComp<CombatUpAnalyzeLogic>(go);
                AddCompentList(m_ChapterPanel);
                break;
            case 2:
                m_XiuLianPanel = CheckAndAddComp<RealmXiuLianPanel>(go);
                AddCompentList(m_XiuLianPanel);
                break;
        }
    }
    protected override void RegisterEvent()
    {
        // Each registration is paired with an unregistration in UnRegisterEvent with the same
        // delegate; any new event must be added to both.
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchToChapterTabInRealm, SwitchToChapterTab);
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_RealmRedPoint, UpdateRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchPanel, InitStart);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateRealmPracticeRedPoint, UpdateRealmPracticeRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateChangeJob, UpdateRealmPanelRedPoint);
    }
    protected override void UnRegisterEvent()
    {

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchToChapterTabInRealm, SwitchToChapterTab);
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_RealmRedPoint, UpdateRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchPanel, InitStart);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateRealmPracticeRedPoint, UpdateRealmPracticeRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateChangeJob, UpdateRealmPanelRedPoint);
    }

    private void UpdateRedPoint(int tabType, bool isShow)
    {
        // The realm tab ignores this event; its red point comes only from
        // UpdateRealmPanelRedPoint.
        if (tabType == (int)TabType.RealmTab) return;//境界清修红点不做优化
        m_Tab.SetRedPointState(tabType, isShow);
    }

    private void UpdateRealmPanelRedPoint()
    {
        m_Tab.SetRedPointState((int)TabType.RealmTab, GameManager.gameManager.PlayerDataPool.RealmData.IsCanFinish());
    }

    private void UpdateChapterRedPoint()
    {
        int showCount = 5;
        int num = 0;
        int chapterId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RealmSectionID);
        // Replaces the default of 5 with the count unlocked by job level and section.
        showCount = GetShowCount(chapterId);

        bool isShow = false;
        var list = DataInstance<Tab_StrengthenSubClass>.Instance.ListData;
        // Checks only the first showCount rows, and null rows still use up a slot. The red point
        // turns on at the first row whose flag mission data equals 1 or that has an unclaimed
        // reward. A showCount of 0 leaves it off.
        for (int i = 0; i < list.Count; i++)
        {
            if (num >= showCount)
                break;
            
            Tab_StrengthenSubClass tab_StrengthenSubClass = list[i];
            if (tab_StrengthenSubClass != null)
            {
                if (GameManager.Instance.MissionManager.Missions.GetMissionDataById((EMissionDataId)tab_StrengthenSubClass.FlagID) == 1 || WhetherHaveUnReceived(tab_StrengthenSubClass))
                {
                    isShow = true;
                    break;
                }
            }
            num++;
        }

        // 1 is the ChapterTab index.
        m_Tab.SetRedPointState(1, isShow);
    }

    /// <summary>
    /// 根据章节判断需要显示红点节点个数
    /// </summary>
    /// <param name="m_CurSectionID">章节</param>
    /// <returns></returns>
    private int GetShowCount(int m_CurSectionID)
    {
        int count = 0;
        int num = GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel;
        var tab_AdvancedBases = DataInstance<Tab_AdvancedBase>.Instance.ListData;
        for (int i = 0; i < tab_AdvancedBases.Count; i++)
        {
            // A row counts when the processing job level is greater than its Job and its ID is at
            // most the section. With level 3 and section 2, a row {ID 2, Job 1} counts, but {ID 3,
            // Job 1} does not.
            if (num > tab_AdvancedBases[i].Job && m_CurSectionID + 1 > tab_AdvancedBases[i].ID)
            {
                count ++;
            }
        }

        return count;
    }

    private void UpdateRealmPracticeRedPoint()
    {

        m_Tab.SetRedPointState((int)TabType.XiuLianTab, GameManager.gameManager.UpAndRedPointManager.CheckRealmPracticeRedPoint());
    }

    #region 功能函数

    public bool WhetherHaveUnReceived(Tab_StrengthenSubClass vStrengthen)//是否有章节奖励可以领取
    {
        bool isCanReceived = false;
        // Returns true at the first mission ID, skipping -1 and IDs with no table row, that is in
        // the finish list but not in RealmAddAttributeID. A null list returns false at once.
        for (int i = 0; i < vStrengthen.MissionIDList.Count; i++)
        {
            if (vStrengthen.MissionIDList[i] != -1)
            {
                Tab_StrengthenBase tab_StrengthenBase = DataInstance<Tab_StrengthenBase>.Instance.GetDataById(vStrengthen.MissionIDList[i]);

                if (tab_StrengthenBase != null)
                {
                    //判断是否所有任务已经完成
                    List<int> finishList = GameManager.gameManager.PlayerDataPool.CombatUpData.GetFinishList();
                    if (finishList == null)
                        return false;
                    if (finishList.Contains(tab_StrengthenBase.ID))
                    {
                        List<int> addList = GameManager.gameManager.PlayerDataPool.RealmAddAttributeID;
                        if (addList == null)
                            return false;
                        if (!addList.Contains(tab_StrengthenBase.ID))
                        {
                            isCanReceived = true;
                            break;
                        }
                    }
                }
            }
        }

        return isCanReceived;
    }
    #endregion

    /// <summary>
    /// The values are used directly as tab strip indices, cached tab numbers and red-point indices.
    /// </summary>
    private enum TabType
    {
        InvalidTab = -1,
        RealmTab = 0,       //境界
        ChapterTab = 1,     //章节
        XiuLianTab = 2,     //修练
    }
}
