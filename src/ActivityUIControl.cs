/*
 * Hosts a tabbed activity window with four pages: the activity list, find reward, treasure and
 * resource get. Each page component is created when InitPageOfCommond receives its game object,
 * and pages are switched through BtnOnClick. GetTabBtns sets up the title bar and tabs, sets the
 * red points for the treasure and activity tabs, and then opens the tab stored in UIManager's
 * cached UI info. Tab indices start at zero, while page numbers and cached jump ids start at one,
 * so the code adds or subtracts 1 when converting. Events from other UI can jump to a tab or
 * refresh red points.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;
using Games.GlobeDefine;



public class ActivityUIControl : PopUIControl
{
    public enum ActivityTabType
    {
        Activity = 1,
        Find = 2,
        TianFuBaoGe = 3,
        ResourceGet = 4,
    }

    private UICommonTitle title;

    #region Panel
    private ActivityUILogic m_ActivityPanel = null;
    private FindRewardPanel m_FindPanel = null;
    private EternalTreasureUILogic m_YongHengPanel = null;
    private CombatUpResourceLogic m_ResourceGetPanel = null;
    #endregion Panel

    #region Tabs
    private UICommonRightDiamondTabs m_Tabs = null;
    #endregion

    //活动类型数量, 用于关闭时判断是否跟最新的活动列表一致，如果不一致需要刷新活动界面(优化体验)
    private int m_CacheActListCount = 0;

    protected override int SubPanelBaseId
    {
        get
        {
            return 2600;
        }
    }
    protected override bool IsCommonTabs
    {
        get
        {
            return true;
        }
    }
    /// <summary>
    /// nIndex is the one-based page number from ActivityTabType. Each page's component is added if
    /// it is missing, registered with AddCompentList, and initialised. Unknown indices and a null
    /// object are ignored.
    /// </summary>
    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if (go == null)
            return;
        switch (nIndex)
        {
            case 1:
                m_ActivityPanel = CheckAndAddComp<ActivityUILogic>(go, false);
                this.AddCompentList(m_ActivityPanel);
                m_ActivityPanel.ProcessInit();
                break;
            case 2:
                m_FindPanel = CheckAndAddComp<FindRewardPanel>(go, false);
                this.AddCompentList(m_FindPanel);
                m_FindPanel.ProcessInit();
                break;
            case 3:
                m_YongHengPanel = CheckAndAddComp<EternalTreasureUILogic>(go, false);
                this.AddCompentList(m_YongHengPanel);
                m_YongHengPanel.ProcessInit();
                break;
            case 4:
                m_ResourceGetPanel = CheckAndAddComp<CombatUpResourceLogic>(go, false);
                this.AddCompentList(m_ResourceGetPanel);
                m_ResourceGetPanel.ProcessInit();
                break;
        }
    }

    private void InitAttr()
    {
        // Records how many activity ids were cached when the window opened. UnRegisterEvent
        // compares against this count.
        m_CacheActListCount = GameManager.gameManager.PlayerDataPool.CacheActivityIds.Count;

        AttributeList attrList = GetAttrList();

        //标题栏
        title = CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[0], true);
        title.Init(142, true, true, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
        title.closeCallBack = CloseBtnOnClick;

        // The tabs object is at index 4 of the attribute list, and it is given the title it works
        // with.
        m_Tabs = CheckAndAddComp<UICommonRightDiamondTabs>(attrList.m_lstGameObj[4], true);
        m_Tabs.InitTabs(title, false);
    }

    public void CloseBtnOnClick()
    {
        SetMainPanelClose();
        RemoveAllTab();
    }

    protected override void GetTabBtns()
    {
        // MainPanel is assigned before InitAttr. The red-point checks run after InitAttr because
        // they do nothing while m_Tabs is still null.
        MainPanel = transform;
        
        InitAttr();
        
        CheckYongHengTabAlert();
        CheckActivityTabRedPoint();
        

        OnEnable();
        InitStart();
    }

    private void InitStart()
    {
        // Clamps the cached jump id. A value of 0 or below becomes 1, giving tab 0. A value of 100
        // or above becomes 4, giving the resource tab, index 3. A value of 2 gives tab 1.
        int jumpId = UIManager.GetCacheUIInfo();
        if (jumpId <= 0)
        {
            jumpId = 1;
        }
        if (jumpId >= 100)
        {
            jumpId = 4;
        }
        int tabIndex = jumpId - 1;
        BtnOnClick(tabIndex);

        // The find-reward red point is refreshed after the starting tab has been selected.
        CheckFindRewardRedPoint();
    }

    private void SwitchCombatUp()
    {
        // Index 3 is the ResourceGet tab, which is page 4.
        BtnOnClick(3);
    }

    #region Event & Resposne
    protected override void RegisterEvent()
    {
        // Event_SwitchPanel reruns InitStart, so the window re-reads the cached jump id and
        // switches to it. Diamond tab selection is routed to BtnOnClick.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ActivityJump, ActivityJump);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchFind, FindJump);
        CEventManager.Instance.RegisterEvent(EEventType.Event_FindRedPoint, CheckFindRewardRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_EChangeTreasure, CheckYongHengTabAlert);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchPanel, InitStart);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, BtnOnClick);
    }

    protected override void UnRegisterEvent()
    {
        // If activity ids were cached while the window was open, the menu-refresh event fires
        // before the handlers are removed.
        if (m_CacheActListCount != GameManager.gameManager.PlayerDataPool.CacheActivityIds.Count)
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenu);

        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ActivityJump, ActivityJump);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchFind, FindJump);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_FindRedPoint, CheckFindRewardRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_EChangeTreasure, CheckYongHengTabAlert);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchPanel, InitStart);

        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, BtnOnClick);

        // UI 346 is closed along with this window if it is open.
        if(UIManager.GetUIByUIInfo(346) != null)
        {
            UIManager.CloseUI(346);
        }
    }
    #endregion

    #region Check RedPoint
    /// <summary>
    /// 设置永恒珍宝的红点
    /// </summary>
    private void CheckYongHengTabAlert()
    {
        if (m_Tabs != null)
        {
            // The treasure tab is index 2. Its dot follows EternalTreasureUILogic.IsCanReward.
            m_Tabs.SetRedPointState((int)ActivityTabType.TianFuBaoGe - 1, EternalTreasureUILogic.IsCanReward());
        }
    }

    /// <summary>
    /// 检查活动是否有红点
    /// </summary>
    private void CheckActivityTabRedPoint()
    {
        // Reads the ActiveIDList of activity type row 1 and checks it against activity type 1. Row
        // 1 must exist.
        bool isShow = CanShowActRed(DataInstance<Tab_ActivityType>.Instance.GetDataById(1).ActiveIDList, 1);
      
        if (m_Tabs != null)
        {
            m_Tabs.SetRedPointState((int)ActivityTabType.Activity - 1, isShow);
        }
    }

    /// <summary>
    /// 检查发现奖励是否有红点
    /// </summary>
    private void CheckFindRewardRedPoint()
    {
        bool isShow = false;
        // The find tab lights first from the find-exp-ball check. Otherwise it scans mission data
        // ids 751 through 779, and an id counts only if its last two digits are above zero and
        // IsBindMoneyEnough holds.
        if (GameManager.gameManager.PlayerDataPool.FindExpBallData.CheckFindExpBall(true,false))
        {
            isShow = true;
        }
        else
        {
            for (int i = 751; i < 780; i++)
            {
                int nType = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)i);
                if (nType % 100 > 0 && IsBindMoneyEnough())
                {
                    isShow = true;
                    break;
                }
            }
        }
        if (m_Tabs != null)
        {
            m_Tabs.SetRedPointState((int)ActivityTabType.Find - 1, isShow);
        }
    }

    /// <summary>
    /// Check red point.
    /// </summary>
    /// <returns><c>true</c>, if show red was caned, <c>false</c> otherwise.</returns>
    /// <param name="vIdList">V identifier list.</param>
    /// <param name="nType">N type.</param>
    private bool CanShowActRed(List<int> vIdList, int nType)
    {
        // Returns true at the first id that passes every gate in order: not -1, row found,
        // red-point flag, matching ActivityType, day-after-open rule, insert-time rule, either not
        // a server-opened fixed activity or within the server-opened window, show rule, and
        // finally CanJoinActivity. The month and day outputs are not used afterwards.
        Tab_ActivityBase data;
        for (int i = 0; i < vIdList.Count; i++)
        {
            if (vIdList[i] != -1)
            {
                data = DataInstance<Tab_ActivityBase>.Instance.GetDataById(vIdList[i]);
                if (data != null)
                {
                    if (data.IsRedPoint)//有红点属性
                    {
                        if (data.ActivityType == nType)//互斥类
                        {
                            if (ActivityUtils.CanJoinAfterSomeDayOpen(vIdList[i]))
                            {
                                if (ActivityUtils.CanInsertActivity(data))//符合领取时间规则
                                {
                                    int month, day;
                                    if (!ActivityUtils.SeverOpenedFixedAct(data) || ActivityUtils.SeverOpenedThreeDay(out month, out day))
                                    {
                                        //战力
                                        if (ActivityCanShow(data))
                                        {
                                            if (ActivityUtils.CanJoinActivity(data, true))
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        return false;
    }

    public bool ActivityCanShow(Tab_ActivityBase vData)
    {
        // ShowType 0 compares player level with ShowLevel. ShowType 1 compares the realm's
        // advanced ID with ShowLevel. Any other ShowType stays hidden.
        bool bIsShow = false;
        if (vData.ShowType == 0)
        {
            bIsShow = GameManager.gameManager.PlayerDataPool.AttrData.Level >= vData.ShowLevel;
        }
        else if (vData.ShowType == 1)
        {
            bIsShow = GameManager.gameManager.PlayerDataPool.RealmData.AdvancedData.ID >= vData.ShowLevel;
        }
        return bIsShow;
    }

    /// <summary>
    /// 是否绑定元宝充足
    /// </summary>
    /// <returns></returns>
    private bool IsBindMoneyEnough()
    {
        // Each row's two mission values are split into a hundreds part (/100) and a remainder
        // (%100). A row is skipped when both hundreds parts sum to zero or both remainders sum to
        // zero. For example, a value of 305 with a VIP value of 0 gives sums of 3 and 5, so the
        // row is checked. The method returns true once money type 2 covers that row's LowCost.
        // Rows with no base entry are skipped.
        List<Tab_FindRewardClass> dataList = GetFindList();
        Tab_FindRewardBase data;
        for (int i = 0; i < dataList.Count; i++)
        {
            data = DataInstance<Tab_FindRewardBase>.Instance.GetDataById(dataList[i].BaseID);
            if (data != null)
            {
                int dwDataVipMD = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(data.MDId)) / 100;
                int dwDataMD = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(data.MDId)) % 100;
                int dwVipMD = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(data.VipMDId)) / 100;
                int dwDataMDVip = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(data.VipMDId)) % 100;
                if ((dwDataVipMD + dwVipMD) == 0 || (dwDataMD + dwDataMDVip) == 0)
                {
                    continue;
                }
                else
                {
                    if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(2) >= data.LowCost)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 获取对应等级的发现奖励
    /// </summary>
    /// <returns></returns>
    private List<Tab_FindRewardClass> GetFindList()
    {
        // Rows with both MinLvl and CSLvl at -1 qualify when the stored level reaches the
        // JoinLimit of the first linked activity. Rows with MinLvl set need the level within
        // MinLvl and MaxLvl inclusive. Other rows with CSLvl set need CSLvl to equal the highest
        // level from GetTianDaoShengYuanMax.
        List<Tab_FindRewardClass> tempList = new List<Tab_FindRewardClass>();
        List<Tab_FindRewardClass> dataList = DataInstance<Tab_FindRewardClass>.Instance.ListData;
        for (int i = 0; i < dataList.Count; i++)
        {
            Tab_FindRewardClass data = dataList[i];
            if (data != null)
            {
                if (data.MinLvl == -1 && data.CSLvl == -1)
                {
                    Tab_FindRewardBase baseData = DataInstance<Tab_FindRewardBase>.Instance.GetDataById(data.BaseID);
                    // The base row must exist and list at least one activity id, because only the
                    // first entry is read.
                    Tab_ActivityBase vActData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseData.ActicityBaseIDList[0]);
                    if (vActData != null)
                    {
                        // The level is the stored value modulo 10000, so a stored 20085 gives
                        // level 85.
                        int PlayerTempLevel = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(EMissionDataId.EMD_FindOperationRewardInfo)) % 10000;
                        if (PlayerTempLevel >= vActData.JoinLimit)
                        {
                            tempList.Add(data);
                        }
                    }
                }
                else
                {
                    if (data.MinLvl != -1)
                    {
                        int PlayerTempLevel = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(EMissionDataId.EMD_FindOperationRewardInfo)) % 10000;
                        if (PlayerTempLevel >= data.MinLvl && PlayerTempLevel <= data.MaxLvl)
                        {
                            tempList.Add(data);
                        }
                    }
                    else
                    {
                        if (data.CSLvl != -1 && data.CSLvl == GetTianDaoShengYuanMax())
                        {
                            tempList.Add(data);
                        }
                    }
                }
            }
        }
        return tempList;
    }

    /// <summary>
    /// 获取天道盛元的最高等级
    /// </summary>
    /// <returns></returns>
    private int GetTianDaoShengYuanMax()
    {
        // Returns the highest ID minus one among rows whose A or S flag is set, or 0 if none is
        // set. With flags set on rows 3 and 5, the result is 4.
        int MaxLv = 0;
        List<Tab_TianDaoShengYuan> dataList = DataInstance<Tab_TianDaoShengYuan>.Instance.ListData;

        foreach(Tab_TianDaoShengYuan item in dataList)
        {
            bool IsTianDaoA = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)(item.MFID_A));
            int curLv = item.ID - 1;
            if (IsTianDaoA && MaxLv < curLv)
            {
                MaxLv = curLv;
            }
            bool IsTianDaoS = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)(item.MFID_S));
            if (IsTianDaoS && MaxLv < curLv)
            {
               MaxLv = curLv;
            }
        }

        return MaxLv;
    }
    #endregion

    private void ActivityJump(int ActivityId)
    {
        // Stores the target activity id in PlayerDataPool, plays a sound, then switches to the
        // activity page.
        GameManager.gameManager.PlayerDataPool.JumpToActivityId = ActivityId;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        BtnOnClick((int)ActivityTabType.Activity - 1);//切换到活动页

    }

    public void FindJump()
    {
        BtnOnClick((int)ActivityTabType.Find - 1);
    }

    /// <summary>
    /// tabId starts at zero and opens page tabId + 1. An index outside 0 to 3 opens no page but is
    /// still cached and passed to the tabs.
    /// </summary>
    public void BtnOnClick(int tabId)
    {
        if (tabId == (int)ActivityTabType.Activity - 1)
        {
            SetPanelActiveOfCommond((int)ActivityTabType.Activity);
        }
        else if (tabId == (int)ActivityTabType.Find - 1)
        {
            SetPanelActiveOfCommond((int)ActivityTabType.Find);
        }
        else if (tabId == (int)ActivityTabType.TianFuBaoGe - 1)
        {
            SetPanelActiveOfCommond((int)ActivityTabType.TianFuBaoGe);
        }
        else if (tabId == (int)ActivityTabType.ResourceGet - 1)
        {
            SetPanelActiveOfCommond((int)ActivityTabType.ResourceGet);
        }
        int jumpId = UIManager.GetCacheUIInfo();
        // For the resource tab, a cached id of 100 or above is left in place, and InitStart keeps
        // mapping it back to this tab. Every other tab caches tabId + 1, so tab 1 stores 2.
        if (tabId == (int)ActivityTabType.ResourceGet - 1)
        {
            if (jumpId < 100)
            {
                UIManager.AddCacheUIInfo(tabId + (int)ActivityTabType.Activity);
            }
        }
        else
        {
            UIManager.AddCacheUIInfo(tabId + (int)ActivityTabType.Activity);
        }

        if (m_Tabs != null)
        {
            // Updates the tab strip's selected state to match the page just opened.
            m_Tabs.SwitchTab(tabId);
        }
    }
}
