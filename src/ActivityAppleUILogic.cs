/*
 * Drives the apple-smashing activity panel: it builds the apple slots, the shared record list and
 * the draw-count reward rows, keeps a countdown to the activity end and, when one applies, a
 * countdown to the next free reset. Setup runs in order: InitVar requests the activity data and
 * picks the config, InitInspector wires the widgets, OnEnable registers the event handlers and
 * OnInitData fills the views. All live data is read from the shared ActivityZaDanData in the
 * player data pool. Clicks only send CG_ActivityZaDan_Ask requests; the views change when the
 * registered events fire and their handlers re-read that data.
 */
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Panel controller; every widget reference below is filled by InitInspector from fixed slots in
/// the attribute list, so the order of that list must match.
/// </summary>
public class ActivityAppleUILogic : ComponentBase
{
    /// <summary>
    /// Also sizes m_AppleList, and InitInspector expects at least this many children under the
    /// apple parent.
    /// </summary>
    private int m_MaxCount = 8;//苹果总数量
    /// <summary>
    /// Index i holds the slot whose GameObject is named i, which is how OnAppleClick maps a click
    /// back to an index.
    /// </summary>
    private ActivityAppleInfo[] m_AppleList;//苹果对象列表
    private GameObject m_AppleInfo;

    //砸中奖励的名称列表
    private UIScrollView m_RecordScrollView;
    private UITable m_RecordTable;
    private GameObject m_RecordInfo;

    //砸蛋大礼
    private UIScrollView m_AwardScrollView;
    private UIGrid m_AwardGrid;
    private GameObject m_AwardInfo;

    //按钮状态
    private GameObject m_UpdateBtnRedPoint;
    private GameObject m_ZadanBtnRedPoint;

    //其他
    private UILabel m_TimeLable;
    private UILabel m_RemainCount;
    private UILabel m_UpdateLabel;
    private UILabel m_CostMoneyLabel;
    private UILabel m_UpdateBtnMoney;
    /// <summary>
    /// Seconds component last drawn by CountDown; -1 forces the first draw.
    /// </summary>
    private int nTime1 = -1;
    /// <summary>
    /// Last formatted free-reset countdown, reused by FreeCountDown between redraws.
    /// </summary>
    private string freeStr = "";
    /// <summary>
    /// Seconds component last drawn by FreeCountDown; -1 forces the first draw.
    /// </summary>
    private int nFreeTime = -1;

    //当前选中第几个苹果
    private int m_CurSelectIndex;
    //当前活动ID
    private int m_CurActivityID;
    //当前活动配置
    private Tab_SYHZaDanPingGuo m_CurConfig;
    //砸蛋消耗的元宝
    private int m_ZaDanCostMoney;
    //刷新苹果消耗的元宝
    private int m_UpdateCostMoney;
    //每天可以免费刷新所需的最低活力
    private int m_Vitality;
    //免费刷新CD时间
    private int m_FreeResetCD;
    /// <summary>
    /// Maximum free resets per day, compared with TodayFreeReset in UpdateFreeCount.
    /// </summary>
    private int m_FreeCount;
    /// <summary>
    /// Set only by UpdateFreeCount when a free reset is still pending; gates FreeCountDown in
    /// Update.
    /// </summary>
    private bool m_IsUpdateFreeTime;
    //最后一次刷新过的时间
    private DateTime m_LastFreeReset;

    /// <summary>
    /// Shortcut to the shared activity state; every read of apple data goes through here.
    /// </summary>
    private ActivityZaDanData ActivityZaDanData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ActivityZaDanData;
        }
    }

    /// <summary>
    /// Order matters: InitVar must pick m_CurConfig and size m_AppleList before InitInspector fills
    /// the slots and OnInitData reads them. OnEnable is called here directly to register the event
    /// handlers.
    /// </summary>
    public override void Awake()
    {
        InitVar();
        InitInspector();
        // Registers the handlers before the data is drawn, so events that fire during the later
        // setup calls already reach the panel.
        OnEnable();
        OnInitData();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
        // Flags the panel as open on the shared data before asking every red point to recheck
        // itself.
        ActivityZaDanData.IsOpenAppleUI = true;
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }

    /// <summary>
    /// Each handler re-reads ActivityZaDanData, so the panel follows any update that raises these
    /// events.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ActivityZaDanList, UpdateAppleList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ActivityZaDanFreeUpdate, UpdateAppleFreeCount);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ActivityZaDanRecordUpdate, UpdateRecordList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ActivityZaDanAwardUpdate, UpdateAwardList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ActivityZaDanRedPointUpdate, UpdateRedPoint);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ActivityZaDanList, UpdateAppleList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ActivityZaDanFreeUpdate, UpdateAppleFreeCount);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ActivityZaDanRecordUpdate, UpdateRecordList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ActivityZaDanAwardUpdate, UpdateAwardList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ActivityZaDanRedPointUpdate, UpdateRedPoint);
    }

    /// <summary>
    /// Unregisters the handlers so the shared event manager no longer calls into a destroyed panel.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Runs every frame; both countdowns rewrite their labels only when the seconds component
    /// changes.
    /// </summary>
    public override void Update()
    {
        CountDown();
        if (m_IsUpdateFreeTime)
        {
            FreeCountDown();
        }
    }

    /// <summary>
    /// Sends the initial data request (Action 0) and caches the config values used for costs and
    /// free-reset rules; a missing client config row leaves that field at 0.
    /// </summary>
    private void InitVar()
    {
        m_AppleList = new ActivityAppleInfo[m_MaxCount];
        m_IsUpdateFreeTime = false;
        m_CurActivityID = GameManager.gameManager.ServerCfg.ActivityAppleActivityId;

        CG_ActivityZaDan_Ask msg = new CG_ActivityZaDan_Ask();
        msg.Action = 0;
        msg.ActivityId = m_CurActivityID;
        NetworkSystem.Instance.SendMessage(msg);

        //根据玩家等级和时间获取活动信息
        int playerLv = GameManager.gameManager.ServerCfg.ActivityAppleWorldLevel;
        // Takes the first row whose type is Apple, whose group matches the server parameter and
        // whose world-level range contains the world level; if none matches m_CurConfig stays
        // null, OnInitData then does nothing and the help button is ignored.
        List<Tab_SYHZaDanPingGuo> configList = DataInstance<Tab_SYHZaDanPingGuo>.Instance.ListData;
        for (int i = 0; i < configList.Count; i++)
        {
            Tab_SYHZaDanPingGuo indexConfig = configList[i];
            if (indexConfig.type == (int)ActivityZaDanType.Apple &&
                indexConfig.group == GameManager.gameManager.ServerCfg.ActivityAppleParam &&
                indexConfig.WorldLvMin <= playerLv && playerLv <= indexConfig.WorldLvMax)
            {
                m_CurConfig = indexConfig;
                break;
            }
        }

        Tab_ClientConfig clienCfg = DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)CSVCommonCfg.ZaDanPingGuoRemain);
        if (clienCfg != null)
        {
            m_ZaDanCostMoney = clienCfg.Param;
        }

        Tab_ClientConfig clienCfg1 = DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)CSVCommonCfg.ZaDanPingGuoFreeResetCost);
        if (clienCfg1 != null)
        {
            m_UpdateCostMoney = clienCfg1.Param;
        }

        Tab_ClientConfig clienCfg2 = DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)CSVCommonCfg.ZaDanPingGuoFreeResetCondition);
        if (clienCfg2 != null)
        {
            m_Vitality = clienCfg2.Param;
        }

        Tab_ClientConfig clienCfg3 = DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)CSVCommonCfg.ZaDanPingGuoFreeResetCD);
        if (clienCfg3 != null)
        {
            m_FreeResetCD = clienCfg3.Param;
        }

        Tab_ClientConfig clienCfg4 = DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)CSVCommonCfg.ZaDanPingGuoFreeResetCount);
        if (clienCfg4 != null)
        {
            m_FreeCount = clienCfg4.Param;
        }
    }

    /// <summary>
    /// Slot 0 is the apple template and slot 1 the parent whose first m_MaxCount children each get
    /// one apple. Slots 5 to 12 are the record and reward views and the two red points; labels 0 to
    /// 4 and buttons 0 to 4 are mapped as assigned below.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attr = GetAttrList();
        List<GameObject> lstGo = attr.m_lstGameObj;
        m_AppleInfo = lstGo[0];
        for (int i = 0; i < m_MaxCount; i++)
        {
            Transform goP = lstGo[1].transform.GetChild(i);
            if (goP == null) continue;
            GameObject goApple = UITool.GetOrCreateGo(0, goP, m_AppleInfo);
            // The name is the slot index as text; OnAppleClick parses it back to find the selected
            // apple.
            goApple.name = i.ToString();
            m_AppleList[i] = CheckAndAddComp<ActivityAppleInfo>(goApple);
            UIEventListener.Get(goApple).onClick = OnAppleClick;
        }

        m_RecordScrollView = lstGo[5].GetComponent<UIScrollView>();
        m_RecordTable = lstGo[6].GetComponent<UITable>();
        m_RecordInfo = lstGo[7];
        m_AwardScrollView = lstGo[8].GetComponent<UIScrollView>();
        m_AwardGrid = lstGo[9].GetComponent<UIGrid>();
        m_AwardInfo = lstGo[10];
        m_UpdateBtnRedPoint = lstGo[11];
        m_ZadanBtnRedPoint = lstGo[12];

        List<UILabel> lstLabelAt = attr.m_lstLabel;
        m_TimeLable = lstLabelAt[0];
        m_RemainCount = lstLabelAt[1];
        m_UpdateLabel = lstLabelAt[2];
        m_CostMoneyLabel = lstLabelAt[3];
        m_UpdateBtnMoney = lstLabelAt[4];

        List<UIButton> lstButton = attr.m_lstUIButton;
        lstButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        lstButton[1].onClick.Add(new EventDelegate(OnHelpClick));
        lstButton[2].onClick.Add(new EventDelegate(OnUpdateBtnClick));
        lstButton[3].onClick.Add(new EventDelegate(OnZaDanBtnClick));
        lstButton[4].onClick.Add(new EventDelegate(OnOpenShowAwardTip));
    }

    #region Update
    /// <summary>
    /// Shows the time left until the server's activity end. Example: 1 day 2 h 3 min 4 s left gives
    /// "1"+Day+"2"+Hour+"3"+Minute+"4"+Second; with 0 days the day part is dropped. Once the end is
    /// reached, dictionary text 1671001 is shown.
    /// </summary>
    public void CountDown()
    {
        DateTime endTime = GameManager.gameManager.ServerCfg.ActivityAppleEndTime;
        DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
        if (curDateTime < endTime)
        {
            TimeSpan ts = endTime - curDateTime;
            // Only the seconds component is compared, so the string is rebuilt at most once per
            // displayed second.
            if (nTime1 != ts.Seconds)
            {
                nTime1 = ts.Seconds;
                if (ts.Days != 0)
                {
                    m_TimeLable.text = ts.Days.ToString() + Utils.Day + ts.Hours.ToString() + Utils.Hour + ts.Minutes.ToString() + Utils.Minute + ts.Seconds.ToString() + Utils.Second;
                }
                else
                {
                    m_TimeLable.text = ts.Hours.ToString() + Utils.Hour + ts.Minutes.ToString() + Utils.Minute + ts.Seconds.ToString() + Utils.Second;
                }
            }
        }
        else
        {
            m_TimeLable.text = StrDictionary.GetClientDictionaryString(1671001);
        }
    }

    /// <summary>
    /// Counts down to LastFreeReset plus m_FreeResetCD seconds. Example: last reset 10:00 with a CD
    /// of 3600 ends at 11:00, so at 10:59:30 freeStr becomes 0 hours 0 minutes 30 seconds inside
    /// text 40001003. The dictionary text is set every frame while time remains.
    /// </summary>
    private void FreeCountDown()
    {
        DateTime endTime = m_LastFreeReset.AddSeconds(m_FreeResetCD);
        DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
        if (curDateTime < endTime)
        {
            TimeSpan ts = endTime - curDateTime;
            if (nFreeTime != ts.Seconds)
            {
                nFreeTime = ts.Seconds;
                if (ts.Days != 0)
                {
                    freeStr = ts.Days.ToString() + Utils.Day + ts.Hours.ToString() + Utils.Hour + ts.Minutes.ToString() + Utils.Minute + ts.Seconds.ToString() + Utils.Second;
                }
                else
                {
                    freeStr = ts.Hours.ToString() + Utils.Hour + ts.Minutes.ToString() + Utils.Minute + ts.Seconds.ToString() + Utils.Second;
                }
            }
            m_RemainCount.text = StrDictionary.GetClientDictionaryString(40001003, freeStr);
        }
        else
        {
            m_RemainCount.text = freeStr;
        }
    }
    #endregion

    #region 初始化数据
    /// <summary>
    /// Skipped entirely when InitVar found no config, leaving the views empty.
    /// </summary>
    private void OnInitData()
    {
        if (m_CurConfig == null) return;
        InitAppleList();
        InitAwardList();
        UpdateFreeCount();
        UpdateRedPoint();
        // The reset button always shows the paid reset cost, whether or not a free reset is
        // available.
        UIManager.SetLabel(m_UpdateBtnMoney, m_UpdateCostMoney.ToString());
    }

    //初始化苹果列表
    private void InitAppleList()
    {
        for (int i = 0; i < m_MaxCount; i++)
        {
            if (m_AppleList[i] != null)
            {
                m_AppleList[i].OnInitData(i);
            }
        }
        UpdateCostMoney();
    }

    //初始化奖池按钮列表
    private void InitAwardList()
    {
        // Uses the same type, group and world-level filter as InitVar, but keeps every matching
        // row, one reward row each.
        int playerLv = GameManager.gameManager.ServerCfg.ActivityAppleWorldLevel;
        List<Tab_SYHZaDanPingGuoNumReward> configList = DataInstance<Tab_SYHZaDanPingGuoNumReward>.Instance.ListData;
        int index = 0;
        for (int i = 0; i < configList.Count; i++)
        {
            Tab_SYHZaDanPingGuoNumReward indexConfig = configList[i];
            if (indexConfig.type == (int)ActivityZaDanType.Apple &&
                indexConfig.group == GameManager.gameManager.ServerCfg.ActivityAppleParam &&
                playerLv >= indexConfig.WorldLvMin && playerLv <= indexConfig.WorldLvMax)
            {
                // Slot index counts only matching rows, so reward rows stay contiguous from 0
                // whatever their position in the table.
                GameObject goAward = UITool.GetOrCreateGo(index, m_AwardGrid.transform, m_AwardInfo);
                ActivityZaDanAward award = CheckAndAddComp<ActivityZaDanAward>(goAward);
                award.OnInitData(indexConfig, (int)ActivityZaDanType.Apple);
                index++;
            }
        }
        // Called with the number of rows filled, so rows left from a larger earlier fill can be
        // turned off before the grid is laid out again.
        UITool.SetChildActiveFalse(index, m_AwardGrid.transform);
        m_AwardScrollView.ResetPosition();
        m_AwardGrid.Reposition();
    }

    //更新砸蛋单价
    private void UpdateCostMoney()
    {
        // Cost of smashing all remaining apples: remaining count times the unit price, e.g. 3 left
        // at 20 each shows 60.
        var count = ActivityZaDanData.GetAppleRemianCount();
        int val = count * m_ZaDanCostMoney;
        UIManager.SetLabel(m_CostMoneyLabel, val.ToString());
    }

    //更新免费刷新次数和时间
    private void UpdateFreeCount()
    {
        // Cleared first so the free countdown stops unless the last branch below starts it again,
        // including when AppleData is missing.
        m_IsUpdateFreeTime = false;
        WELTATROZaDanData activityData = ActivityZaDanData.AppleData;
        if (activityData == null) return;
        // The label shows free resets left when there are any, otherwise the paid price.
        if(activityData.FreeResetTimes > 0)
        {
            UIManager.SetLabel(m_UpdateLabel, StrDictionary.GetClientDictionaryString(40001007, activityData.FreeResetTimes));   
        }
        else
        {
            UIManager.SetLabel(m_UpdateLabel, StrDictionary.GetClientDictionaryString(40001008, m_UpdateCostMoney));
        }

        // Three outcomes: yesterday's vitality below m_Vitality shows text 40001004; today's free
        // resets at or above m_FreeCount shows 40001005; otherwise FreeCountDown takes over
        // m_RemainCount.
        long yestdayActiveValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YesterdayVitality);
        if (yestdayActiveValue < m_Vitality)
        {
            UIManager.SetLabel(m_RemainCount, StrDictionary.GetClientDictionaryString(40001004));
        }
        else
        {
            if (activityData.TodayFreeReset >= m_FreeCount)
            {
                UIManager.SetLabel(m_RemainCount, StrDictionary.GetClientDictionaryString(40001005));
            }
            else
            {
                // LastFreeReset is used as a tick count for the DateTime constructor.
                m_LastFreeReset = new DateTime(activityData.LastFreeReset);
                m_IsUpdateFreeTime = true;
            }
        }
    }

    //更新苹果列表
    private void UpdateAppleList()
    {
        // Same refresh as InitAppleList; each slot re-reads its own state by index.
        for (int i = 0; i < m_MaxCount; i++)
        {
            if (m_AppleList[i] != null)
            {
                m_AppleList[i].OnInitData(i);
            }
        }
        UpdateCostMoney();
    }

    //免费刷新按钮成功的时候，强制刷新苹果列表和时间
    private void UpdateAppleFreeCount()
    {
        // Reruns UpdateFreeCount, which re-reads the reset counts and restarts or stops the free
        // countdown.
        UpdateAppleList();
        UpdateFreeCount();
    }

    //更新刷新按钮红点
    private void UpdateRedPoint()
    {
        // The shared data decides whether a free reset is available; only the reset button's red
        // point is driven here.
        bool isShow = ActivityZaDanData.CheckAppleFreeUpdateCount();
        m_UpdateBtnRedPoint.SetActive(isShow);
    }

    //更新全服纪录列表
    private void UpdateRecordList()
    {
        // Each non-null record fills one label row: an Item record names one coloured item, a
        // Total record gives the draw count and a comma-separated list of coloured item names.
        WELTATROZaDanRecordData recordData = ActivityZaDanData.AppleRecordData;
        if (recordData == null) return;
        int index = 0;
        for (int i = 0; i < recordData.RecordList.Count; i++)
        {
            WELTATROZaDanRecordUnit recordUnit = recordData.RecordList[i];
            if (recordUnit == null) continue;
            GameObject go = UITool.GetOrCreateGo(index, m_RecordTable.transform, m_RecordInfo);
            if (recordUnit.Type == (int)ActivityZaDanRecordType.Item)
            {
                Tab_CommonItem config = DataInstance<Tab_CommonItem>.Instance.GetDataById(recordUnit.ItemId);
                // Skipping here leaves index unchanged, so the next record reuses the same row.
                if (config == null) continue;
                // The quality colour is wrapped in square brackets in front of the item name, as a
                // colour prefix for the label.
                string itemName = "[" + Utils.GetItemNameColor(config.Quality) + "]" + config.Name;
                UIManager.SetLabel(go.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(40002209, recordUnit.UserName, itemName));
            }
            else if (recordUnit.Type == (int)ActivityZaDanRecordType.Total)
            {
                System.Text.StringBuilder strResult = new System.Text.StringBuilder();
                for (int j = 0; j < recordUnit.ItemList.Count; j++)
                {
                    Tab_CommonItem config = DataInstance<Tab_CommonItem>.Instance.GetDataById(recordUnit.ItemList[j]);
                    if (config == null) continue;
                    strResult.Append("[");
                    strResult.Append(Utils.GetItemNameColor(config.Quality));
                    strResult.Append("]");
                    strResult.Append(config.Name);
                    // A comma goes after every entry but the last in ItemList; an entry skipped
                    // for a missing config writes nothing.
                    if (j < recordUnit.ItemList.Count - 1)
                    {
                        strResult.Append(",");
                    }
                }
                UIManager.SetLabel(go.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(40002210, recordUnit.UserName, recordUnit.DrawTimes, strResult));
            }
            index++;
        }
        // The row count filled here is passed on so any extra rows from an earlier, longer list
        // can be turned off, then the table and scroll view are laid out again.
        UITool.SetChildActiveFalse(index, m_RecordTable.transform);
        m_RecordTable.Reposition();
        m_RecordScrollView.ResetPosition();
    }

    /// <summary>
    /// Refreshes only the button state of each reward row already built by InitAwardList; rows are
    /// not added or removed.
    /// </summary>
    private void UpdateAwardList()
    {
        for (int i = 0; i < m_AwardGrid.transform.childCount; i++)
        {
            Transform child = m_AwardGrid.transform.GetChild(i);
            if (child == null)
                continue;
            ActivityZaDanAward award = CheckAndAddComp<ActivityZaDanAward>(child.gameObject);
            award.UpdateButtonState();
        }
    }
    #endregion

    #region 点击事件
    /// <summary>
    /// The clicked object's name gives the selected index; each apple shows its Zhuizi sprite only
    /// if its index equals the selection. A slot whose name does not parse ends the method before
    /// any request is sent.
    /// </summary>
    private void OnAppleClick(GameObject obj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundEffectID.BtnClickSound, 1.0f);

        if (int.TryParse(obj.name, out m_CurSelectIndex))
        {
            int indexResult = -1;
            for (int i = 0; i < m_MaxCount; i++)
            {
                if (m_AppleList[i] != null)
                {
                    if (int.TryParse(m_AppleList[i].gameObject.name, out indexResult))
                        m_AppleList[i].IsShowZhuiziSpr(m_CurSelectIndex == i);
                    else
                        return;
                }
            }
            // Until IsOptionApple is set, a confirmation box quoting the unit price is shown
            // first; after that, clicks send the request directly.
            if (ActivityZaDanData.IsOptionApple == false)
            {
                string str = StrDictionary.GetClientDictionaryString(40002207, m_ZaDanCostMoney);
                var sureText = StrDictionary.GetClientDictionaryString(11415);
                MessageBoxLogic.OpenOptionOkCancelBox(str, null, OnOptionOkClick, null, sureText);
            }
            else
            {
                OnOptionOkClick(true);
            }
        }
    }

    /// <summary>
    /// A non-null param from the box is stored in IsOptionApple, so later clicks can skip the box.
    /// Then it sends ZaDanMoney with the selected apple index; the result reaches the panel through
    /// the registered events.
    /// </summary>
    private void OnOptionOkClick(object param)
    {
        if (param != null)
        {
            ActivityZaDanData.IsOptionApple = Convert.ToBoolean(param);
        }
        CG_ActivityZaDan_Ask msg = new CG_ActivityZaDan_Ask();
        msg.Action = (int)ActivityZaDanOptType.ZaDanMoney;
        msg.ActivityId = m_CurActivityID;
        msg.Param = m_CurSelectIndex;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Asks for a reset of the apples; the request carries no Param.
    /// </summary>
    private void OnUpdateBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundEffectID.BtnClickSound, 1.0f);

        CG_ActivityZaDan_Ask msg = new CG_ActivityZaDan_Ask();
        msg.Action = (int)ActivityZaDanOptType.ZaDanReset;
        msg.ActivityId = m_CurActivityID;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Sends ZaDanFree for the current activity; like the other requests it changes nothing
    /// locally.
    /// </summary>
    private void OnZaDanBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundEffectID.BtnClickSound, 1.0f);

        CG_ActivityZaDan_Ask msg = new CG_ActivityZaDan_Ask();
        msg.Action = (int)ActivityZaDanOptType.ZaDanFree;
        msg.ActivityId = m_CurActivityID;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void OnHelpClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundEffectID.BtnClickSound, 1.0f);

        // Opens the help box only when a config was found.
        if (m_CurConfig == null) return;
        HelpTipsUI.OpenWaitBox
        (
            StrDictionary.GetClientDictionaryString(40002204),
            StrDictionary.GetClientDictionaryString(40002203),
            NGUIText.Alignment.Left,
            0
        );
    }

    private void OnOpenShowAwardTip()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundEffectID.BtnClickSound, 1.0f);
        UIManager.ShowUI(UIInfo.ActivityZaDanRewardUi);
    }

    private void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundEffectID.BtnClickSound, 1.0f);
        UIManager.CloseUI(UIInfo.ActivityAppleUi);
    }
    #endregion
}
