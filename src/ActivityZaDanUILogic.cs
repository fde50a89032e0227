/*
 * Drives a panel for an egg-smashing activity. Awake runs the setup: it reads server and table
 * configuration, sends an opening request with Action 0, binds widgets, registers event handlers,
 * and fills the item, egg and award grids. Event handlers refresh the panel when data arrives in
 * ActivityZaDanData. Button handlers send CG_ActivityZaDan_Ask with Actions 1, 2 or 3. Update
 * redraws the activity end countdown each tick. It also redraws a countdown for the free refresh
 * while m_IsUpdateFreeTime is set, and only UpdateFreeCount changes that flag.
 */
using System;
using Games;
using Games.Item;
using Garrevex;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ActivityZaDanUILogic : ComponentBase
{
    /// <summary>
    /// Read on every access rather than cached, so handlers always see the pool's current
    /// ActivityZaDanData object.
    /// </summary>
    ActivityZaDanData ActivityZaDanData => GameManager.gameManager.PlayerDataPool.ActivityZaDanData;
    
    //Egg Var
    private UIScrollView m_ItemScrollView;
    private UIGrid m_ItemGrid;
    private GameObject m_ItemInfo;
    
    private UIGrid m_EggGrid;
    private GameObject m_EggInfo;

    private UIScrollView m_RecordScrollView;
    private UITable m_RecordTable;
    private GameObject m_RecordInfo;

    private UIScrollView m_AwardScrollView;
    private UIGrid m_AwardGrid;
    private GameObject m_AwardInfo;
    
    private GameObject m_UpdateBtnRedPoint;
    private GameObject m_ZadanBtnRedPoint;
    
    private UILabel m_TimeLable;
    private UILabel m_RemainCount;
    private UILabel m_UpdateLabel;
    private UILabel m_CostMoneyLabel;
    private UILabel m_DesLabel;
    
    /// <summary>
    /// Index of the egg last clicked, parsed from the child's name in OnEggClick. OnOptionOkClick
    /// sends it as the request Param.
    /// </summary>
    private int m_CurSelectIndex;
    /// <summary>
    /// This is the number of egg slots. InitEggList creates exactly this many children, and
    /// UpdateEggList reads at most this many.
    /// </summary>
    private int m_MaxCount = 8;
    
    private int m_CurActivityID;
    /// <summary>
    /// Null when no table row matches in InitVar. OnInitData and OnHelpClick then return early, so
    /// the panel stays unfilled.
    /// </summary>
    private Tab_SYHZaDanPingGuo m_CurConfig;
    
    private int m_ZaDanCostMoney;
    private int m_UpdateCostMoney;
    private int m_Vitality;
    private int m_FreeResetCD;
    private int m_FreeCount;

    /// <summary>
    /// Gates FreeCountDown in Update. UpdateFreeCount clears it first and sets it again only when a
    /// free refresh is still pending.
    /// </summary>
    private bool m_IsUpdateFreeTime;
    /// <summary>
    /// Cache of the last drawn seconds component of the end countdown. It starts at -1, which
    /// TimeSpan.Seconds never returns for a future end time, so the first tick always draws.
    /// </summary>
    private int nTime1 = -1;

    public override void Awake()
    {
        // InitVar must run before InitInspector and OnInitData, because those read m_CurConfig and
        // the cost fields it sets.
        InitVar();
        InitInspector();
        // Called directly here to register the handlers. OnDestroy calls OnDisable to remove them
        // again.
        OnEnable();
        OnInitData();
        // This is the only call in the file that sets the UpdateTimerType.OneThousand timer.
        CreateUpdateTimer(UpdateTimerType.OneThousand);
        ActivityZaDanData.IsOpenZaDanUI = true;
        
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ActivityZaDanList, UpdateEggList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ActivityZaDanFreeUpdate, UpdateEggFreeCount);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ActivityZaDanRecordUpdate, UpdateRecordList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ActivityZaDanAwardUpdate, UpdateAwardList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ActivityZaDanRedPointUpdate, UpdateRedPoint);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ActivityZaDanList, UpdateEggList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ActivityZaDanFreeUpdate, UpdateEggFreeCount);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ActivityZaDanRecordUpdate, UpdateRecordList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ActivityZaDanAwardUpdate, UpdateAwardList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ActivityZaDanRedPointUpdate, UpdateRedPoint);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    public override void Update()
    {
        CountDown();
        if (m_IsUpdateFreeTime)
        {
            FreeCountDown();
        }
    }
    
    /// <summary>
    /// Sends the opening request, picks the table row, and loads the client config values. If a
    /// config id is missing, its field keeps the default of 0. For example, a zero m_FreeResetCD
    /// makes the free countdown end at the last reset time.
    /// </summary>
    private void InitVar()
    {
        m_IsUpdateFreeTime = false;
        m_CurActivityID = GameManager.gameManager.ServerCfg.ActivityEggActivityId;
        CG_ActivityZaDan_Ask ask = new CG_ActivityZaDan_Ask();
        ask.Action = 0;
        ask.ActivityId = m_CurActivityID;
        NetworkSystem.Instance.SendMessage(ask);
        
        int wordLv = GameManager.gameManager.ServerCfg.ActivityEggWorldLevel;
        List<Tab_SYHZaDanPingGuo> allData = DataInstance<Tab_SYHZaDanPingGuo>.Instance.ListData;
        // The first row wins when it has type 109, a group equal to ActivityEggParam, and
        // WorldLvMin <= world level <= WorldLvMax. For example, with world level 60, a row with
        // range 50–70 matches and one with range 71–90 is skipped. Later matching rows are
        // ignored.
        for (int i = 0; i < allData.Count; i++)
        {
            var item = allData[i];
            if (item.type != 109)
            {
                continue;
            }
            
            if (item.group != GameManager.gameManager.ServerCfg.ActivityEggParam)
            {
                continue;
            }

            if (item.WorldLvMin > wordLv || wordLv > item.WorldLvMax)
            {
                continue;
            }

            m_CurConfig = item;
            break;
        }
        
        //扎蛋所需金额
        var tab = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2736);
        if (tab != null)
        {
            m_ZaDanCostMoney = tab.Param;
        }
        
        //刷新扎蛋所需金额
        tab = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2737);
        if (tab != null)
        {
            m_UpdateCostMoney = tab.Param;
        }
        
        //刷新扎蛋所需精力
        tab = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2738);
        if (tab != null)
        {
            m_Vitality = tab.Param;
        }

        //刷新CD
        tab = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2739);
        if (tab != null)
        {
            m_FreeResetCD = tab.Param;
        }
        
        //免费刷新次数
        tab = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2740);
        if (tab != null)
        {
            m_FreeCount = tab.Param;
        }
    }

    /// <summary>
    /// Widgets are bound by position in the attribute lists, so the prefab's list order must match
    /// these indices exactly. Reordering either side binds the wrong widget or throws at the index.
    /// </summary>
    private void InitInspector()
    {
        var list = this.GetAttrList();
        
        var objList = list.m_lstGameObj;
        m_ItemScrollView = objList[0].GetComponent<UIScrollView>();
        m_ItemGrid = objList[1].GetComponent<UIGrid>();
        m_ItemInfo = objList[2];
        
        m_EggGrid = objList[3].GetComponent<UIGrid>();
        m_EggInfo = objList[4];
        
        m_RecordScrollView = objList[5].GetComponent<UIScrollView>();
        m_RecordTable = objList[6].GetComponent<UITable>();
        m_RecordInfo = objList[7];

        m_AwardScrollView = objList[8].GetComponent<UIScrollView>();
        m_AwardGrid = objList[9].GetComponent<UIGrid>();
        m_AwardInfo = objList[10];
        
        m_UpdateBtnRedPoint = objList[11];
        m_ZadanBtnRedPoint = objList[12];
        
        var labelList = list.m_lstLabel;
        m_TimeLable = labelList[0];
        m_RemainCount = labelList[1];
        m_UpdateLabel = labelList[2];
        m_CostMoneyLabel = labelList[3];
        m_DesLabel = labelList[4];
        
        var btnList = list.m_lstUIButton;
        btnList[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        btnList[1].onClick.Add(new EventDelegate(OnHelpClick));
        btnList[2].onClick.Add(new EventDelegate(OnUpdateBtnClick));
        btnList[3].onClick.Add(new EventDelegate(OnZaDanBtnClick));
        btnList[4].onClick.Add(new EventDelegate(OnOpenShowAwardTip));
    }

    /// <summary>
    /// Remaining time is built from TimeSpan components, not totals. For example, 1 day 2:03:04
    /// shows Days, Hours, Minutes and Seconds each followed by its Utils unit. The day part is
    /// dropped when Days is 0.
    /// </summary>
    public void CountDown()
    {
        DateTime endTime = GameManager.gameManager.ServerCfg.ActivityEggEndTime;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        if (curTime < endTime)
        {
            TimeSpan deltaTime = endTime - curTime;
            // Rebuilds the string only when the seconds component changes, so the label is not
            // rebuilt on ticks within the same second.
            if (nTime1 != deltaTime.Seconds)
            {
                nTime1 = deltaTime.Seconds;
                if (deltaTime.Days != 0)
                {
                    m_TimeLable.text = deltaTime.Days + Utils.Day + deltaTime.Hours + Utils.Hour + deltaTime.Minutes + Utils.Minute + deltaTime.Seconds + Utils.Second;
                }
                else
                {
                    m_TimeLable.text = deltaTime.Hours + Utils.Hour + deltaTime.Minutes + Utils.Minute + deltaTime.Seconds + Utils.Second;
                }
            }
        }
        else
        { 
            m_TimeLable.text = StrDictionary.GetClientDictionaryString(1671001);
        }
    }

    /// <summary>
    /// Counts down to m_LastFreeReset plus m_FreeResetCD seconds. For example, a reset at 10:00:00
    /// with a CD of 3600 ends at 11:00:00. nFreeTime and freeStr cache the text the same way nTime1
    /// does in CountDown.
    /// </summary>
    private void FreeCountDown()
    {
        DateTime endTime = m_LastFreeReset.AddSeconds(m_FreeResetCD);
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        if (curTime < endTime)
        {
            TimeSpan deltaTime = endTime - curTime;
            if (nFreeTime != deltaTime.Seconds)
            {
                nFreeTime = deltaTime.Seconds;
                if (deltaTime.Days != 0)
                {
                    freeStr = deltaTime.Days + Utils.Day + deltaTime.Hours + Utils.Hour + deltaTime.Minutes + Utils.Minute + deltaTime.Seconds + Utils.Second;
                }
                else
                {
                    freeStr = deltaTime.Hours + Utils.Hour + deltaTime.Minutes + Utils.Minute + deltaTime.Seconds + Utils.Second;
                }
            }

            // The formatted time is passed as an argument to dictionary string 40001003, and that
            // result is written to the label each tick.
            m_RemainCount.text = StrDictionary.GetClientDictionaryString(40001003, freeStr);
        }
        else
        {
            m_RemainCount.text = freeStr;
        }
    }

    /// <summary>
    /// Everything below depends on m_CurConfig, so nothing is drawn when no config row matched.
    /// </summary>
    private void OnInitData()
    {
        if (m_CurConfig == null)
        {
            return;       
        }

        InitShowItemList();
        InitEggList();
        InitAwardList();
        UpdateFreeCount();
        UpdateRedPoint();
        
        UIManager.SetLabel(m_DesLabel, StrDictionary.GetClientDictionaryString(40001012, m_ZaDanCostMoney));
    }

    /// <summary>
    /// Uses the first-row list of the show table named by m_CurConfig.rewardShow. FirstRowIDList
    /// and FirstRowNumList are paired by index, so the number list needs at least as many entries
    /// as the ID list.
    /// </summary>
    private void InitShowItemList()
    {
        if (m_CurConfig == null)
        {
            return;       
        }

        var showConfig = DataInstance<Tab_SYHZaDanPingGuoShow>.Instance.GetDataById(m_CurConfig.rewardShow);   
        if (showConfig == null)
        {
            return;       
        }

        var cnt = 0;
        for (int i = 0; i < showConfig.FirstRowIDList.Count; i++)
        {
            var itemId = showConfig.FirstRowIDList[i];
            var itemCount = showConfig.FirstRowNumList[i];
            // Entries with a negative id or a count of zero or less are skipped. Because cnt, not
            // i, picks the slot, skipped entries leave no gap in the grid.
            if (itemId < 0 || itemCount <= 0)
            {
                continue;
            }
            
            var go = UITool.GetOrCreateGo(cnt, m_ItemGrid.transform, m_ItemInfo);
            CItem cItem = new CItem();
            cItem.ItemId = itemId;
            cItem.ItemCount = itemCount;
            var itemCtrl = this.CheckAndAddComp<UIItemCtrl>(go, true, null);
            itemCtrl.ChangeItem(cItem);
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            cnt++;
        }
        
        UITool.SetChildActiveFalse(cnt, m_ItemGrid.transform);
        m_ItemScrollView.ResetPosition();
        m_ItemGrid.Reposition();
    }
    
    /// <summary>
    /// Each slot's GameObject is named with its index. OnEggClick parses that name back into the
    /// selected index, so renaming the slots breaks selection.
    /// </summary>
    private void InitEggList()
    {
        for (int i = 0; i < m_MaxCount; i++)
        {
            var go = UITool.GetOrCreateGo(i, m_EggGrid.transform, m_EggInfo);
            go.name = i.ToString();
            var eggInfo = this.CheckAndAddComp<ActivityZaDanInfo>(go, true, null);
            eggInfo.OnInitData(i);
            UIEventListener.Get(go).onClick = OnEggClick;
        }

        UITool.SetChildActiveFalse(m_MaxCount, m_EggGrid.transform);
        m_EggGrid.Reposition();
        UpdateCostMoney();
    }

    /// <summary>
    /// Uses the same type, group and world-level filter as InitVar. Here every matching row gets a
    /// slot instead of only the first one.
    /// </summary>
    private void InitAwardList()
    {
        var wordLv = GameManager.gameManager.ServerCfg.ActivityEggWorldLevel;
        List<Tab_SYHZaDanPingGuoNumReward> allData = DataInstance<Tab_SYHZaDanPingGuoNumReward>.Instance.ListData;
        var cnt = 0;
        for (int i = 0; i < allData.Count; i++)
        {
            var itemConfig = allData[i];
            if (itemConfig.type != 109)
            {
                continue;
            }

            if (itemConfig.group != GameManager.gameManager.ServerCfg.ActivityEggParam)
            {
                continue;
            }
            
            if (wordLv < itemConfig.WorldLvMin || wordLv > itemConfig.WorldLvMax)
            {
                continue;
            }

            var go = UITool.GetOrCreateGo(cnt, m_AwardGrid.transform, m_AwardInfo);
            var info = this.CheckAndAddComp<ActivityZaDanAward>(go, true, null);    
            info.OnInitData(itemConfig, 109);
            cnt++;
        }
        
        UITool.SetChildActiveFalse(cnt, m_AwardGrid.transform);
        m_AwardScrollView.ResetPosition();
        m_AwardGrid.Reposition();
    }

    /// <summary>
    /// Total shown is the remaining egg count times the per-egg cost. For example, 5 remaining eggs
    /// at 100 each shows 500.
    /// </summary>
    private void UpdateCostMoney()
    {
        int nCostMoney = ActivityZaDanData.GetEggRemianCount() * m_ZaDanCostMoney;
        UIManager.SetLabel(m_CostMoneyLabel, nCostMoney.ToString());
    }

    /// <summary>
    /// Sets the refresh button label first. Then it checks the conditions in order, and the first
    /// failing one writes a fixed message and returns. The countdown starts only if yesterday's
    /// vitality reaches m_Vitality and TodayFreeReset is below m_FreeCount. For example, with
    /// m_FreeCount 3 and TodayFreeReset 3, it shows 40001005 and no countdown runs.
    /// </summary>
    private void UpdateFreeCount()
    {
        m_IsUpdateFreeTime = false;
        var diceData = ActivityZaDanData.EggData;
        if (diceData == null)
        {
            return;
        }
        
        // A positive FreeResetTimes shows that count. Otherwise the label shows the refresh cost
        // from m_UpdateCostMoney.
        if (diceData.FreeResetTimes > 0)
        {
            UIManager.SetLabel(m_UpdateLabel, StrDictionary.GetClientDictionaryString(40001007, diceData.FreeResetTimes));
        }
        else
        {
            UIManager.SetLabel(m_UpdateLabel, StrDictionary.GetClientDictionaryString(40001008, m_UpdateCostMoney));
        }
        
        //是否免费刷新
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YesterdayVitality) < m_Vitality)
        {
            UIManager.SetLabel(m_RemainCount, StrDictionary.GetClientDictionaryString(40001004));
            return;
        }
        
        if (diceData.TodayFreeReset >= m_FreeCount)
        {
            UIManager.SetLabel(m_RemainCount, StrDictionary.GetClientDictionaryString(40001005));
            return;
        }
        
        //倒计时
        m_LastFreeReset = new DateTime(diceData.LastFreeReset);
        m_IsUpdateFreeTime = true;
    }
    
    /// <summary>
    /// Refreshes only slots that already exist, re-running OnInitData on each egg with its index.
    /// Then it recomputes the cost label, since the remaining count may have changed.
    /// </summary>
    private void UpdateEggList()
    {
        for (int i = 0; i < m_MaxCount && i < m_EggGrid.transform.childCount; i++)
        {
            // Only the children that InitEggList has already created under the grid are read.
            Transform child = m_EggGrid.transform.GetChild(i);
            if (child == null)
            {
                continue;
            }
            var eggInfo = this.CheckAndAddComp<ActivityZaDanInfo>(child.gameObject, true, null);
            eggInfo.OnInitData(i);
        }
        UpdateCostMoney();
    }
    
    /// <summary>
    /// Bound to Event_ActivityZaDanFreeUpdate. Both the egg slots and the free refresh state are
    /// redrawn because either can change when this event fires.
    /// </summary>
    private void UpdateEggFreeCount()
    {
        UpdateEggList();
        UpdateFreeCount();
    }

    private DateTime m_LastFreeReset;
    private string freeStr = "";
    private int nFreeTime = -1;
    
    /// <summary>
    /// Record slots are indexed by cnt. For a Type 1 record whose item is not in Tab_CommonItem,
    /// the slot is fetched, but cnt does not advance, so the next record reuses that slot.
    /// </summary>
    private void UpdateRecordList()
    {
        var zaDanRecordData = ActivityZaDanData.EggRecordData;
        if (zaDanRecordData == null)
        {
            return;
        }
        var cnt = 0;
        for (int i = 0; i < zaDanRecordData.RecordList.Count; i++)
        {
            var item = zaDanRecordData.RecordList[i];
            if (item == null)
            {
                continue;
            }
            
            var go = UITool.GetOrCreateGo(cnt, m_RecordTable.transform, m_RecordInfo);
            if (item.Type == 1)
            {
                var allConfig = DataInstance<Tab_CommonItem>.Instance.GetDataById(item.ItemId);
                if (allConfig == null)
                {
                    continue;
                }

                // Wraps the name in an NGUI colour tag taken from the item quality, so the label
                // renders the name in that colour.
                var itemName = "[" + Utils.GetItemNameColor(allConfig.Quality) + "]" + allConfig.Name;
                UIManager.SetLabel(go.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(40001009, item.UserName, itemName));
            }
            else if (item.Type == 2)
            {
                // Joins each known item's coloured name with ", " for a multi-item record.
                // Dictionary string 40001010 also receives the user name and DrawTimes.
                StringBuilder itemSb = new StringBuilder();
                for (int cur = 0; cur < item.ItemList.Count; cur++)
                {
                    var allConfig = DataInstance<Tab_CommonItem>.Instance.GetDataById(item.ItemList[cur]);
                    if (allConfig != null)
                    {
                        itemSb.Append("[");
                        itemSb.Append(Utils.GetItemNameColor(allConfig.Quality));
                        itemSb.Append("]");
                        itemSb.Append(allConfig.Name);
                        if (cur < item.ItemList.Count - 1)
                        {
                            itemSb.Append(", ");
                        }
                    }
                }
                
                UIManager.SetLabel(go.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(40001010, item.UserName, item.DrawTimes, itemSb));
            }
            cnt++;
        }

        // The table is repositioned before the scroll view is reset. This is the reverse of the
        // item and award lists, which reset the scroll view first.
        UITool.SetChildActiveFalse(cnt, m_RecordTable.transform);
        m_RecordTable.Reposition();
        m_RecordScrollView.ResetPosition();
    }
    
    /// <summary>
    /// Asks only the existing award slots to refresh their button state. No slots are created or
    /// removed here.
    /// </summary>
    private void UpdateAwardList()
    {
        for (int i = 0; i < m_AwardGrid.transform.childCount; i++)
        {
            Transform child = m_AwardGrid.transform.GetChild(i);
            if (child == null)
            {
                continue;
            }
            var info = this.CheckAndAddComp<ActivityZaDanAward>(child.gameObject, true, null);    
            info.UpdateButtonState();
        }
    }

    /// <summary>
    /// The red point on the refresh button follows CheckEggFreeUpdateCount alone. The smash
    /// button's red point is bound in InitInspector but is not set in this file.
    /// </summary>
    private void UpdateRedPoint()
    {
        bool isShow = ActivityZaDanData.CheckEggFreeUpdateCount();
        m_UpdateBtnRedPoint.SetActive(isShow);
    }
    
    private void OnEggClick(GameObject obj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // A slot whose name is not an integer is ignored, and no request is sent.
        if (!Int32.TryParse(obj.name, out m_CurSelectIndex))
        {
            return;
        }

        int eggId = -1;
        // Calls IsShowZhuiziSpr with true only on the child whose position equals the selected
        // index. If any child's name fails to parse, the method returns there and no request is
        // sent.
        for (int i = 0; i < m_EggGrid.transform.childCount; i++)
        {
            Transform child = m_EggGrid.transform.GetChild(i);
            if (child == null)
            {
                continue;
            }
            var info = this.CheckAndAddComp<ActivityZaDanInfo>(child.gameObject, true, null);
            if (Int32.TryParse(child.name, out eggId))
            {
                info.IsShowZhuiziSpr(m_CurSelectIndex == i);
                continue;
            }
            return;
        }

        // While IsOptionEgg is false, the confirmation box opens with OnOptionOkClick as its
        // callback. Once it is true, the request is sent at once with true.
        if (!ActivityZaDanData.IsOptionEgg)
        {
            //  首次二次确认弹窗出现“只出现一次，是否确认扎蛋？”
            string message = StrDictionary.GetClientDictionaryString(40001001, m_ZaDanCostMoney);
            string checkBoxHint = StrDictionary.GetClientDictionaryString(11415);
            MessageBoxLogic.OpenOptionOkCancelBox(message, null, OnOptionOkClick, null, checkBoxHint);
            return;    
        }
        OnOptionOkClick(true);
    }

    /// <summary>
    /// A non-null param is stored in IsOptionEgg, which decides whether OnEggClick shows the
    /// confirmation box next time. The request then sends Action 1 with the selected egg index as
    /// Param.
    /// </summary>
    void OnOptionOkClick(object param)
    {
        if (param != null)
        {
            ActivityZaDanData.IsOptionEgg = Convert.ToBoolean(param);       
        }
        CG_ActivityZaDan_Ask ask = new CG_ActivityZaDan_Ask();
        ask.Action = 1;
        ask.ActivityId = m_CurActivityID;
        ask.Param = m_CurSelectIndex;
        NetworkSystem.Instance.SendMessage(ask);
    }
    
    /// <summary>
    /// Sends Action 3 with only the activity id. Any redraw comes from the events this panel
    /// registered in OnEnable.
    /// </summary>
    private void OnUpdateBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        CG_ActivityZaDan_Ask ask = new CG_ActivityZaDan_Ask();
        ask.Action = 3;
        ask.ActivityId = m_CurActivityID;
        NetworkSystem.Instance.SendMessage(ask);
    }

    /// <summary>
    /// Sends Action 2 with only the activity id and no egg index.
    /// </summary>
    private void OnZaDanBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        CG_ActivityZaDan_Ask ask = new CG_ActivityZaDan_Ask();
        ask.Action = 2;
        ask.ActivityId = m_CurActivityID;
        NetworkSystem.Instance.SendMessage(ask);
    }

    /// <summary>
    /// The help box opens only when a config row was found in InitVar.
    /// </summary>
    private void OnHelpClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        if (m_CurConfig == null)
        {
            return;
        }
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(40001014), StrDictionary.GetClientDictionaryString(40001013));
    }
    
    private void OnOpenShowAwardTip()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        UIManager.ShowUI(837);
    }

    private void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        UIManager.CloseUI(836);
    }
}
