/*
 * Drives an activity entry panel with two actions, a sweep on Btn2 and a direct entry on Btn3, and
 * shows today's used rounds against the total. InitEnterPanel must run first. It stores the
 * activity row, fills the ticket display and builds the "used/total" label from two packed
 * mission-data records. It then calls ClearCopySceneCD to decide whether a cooldown is running.
 * While one is, a repeating timer calls CoolDown each second to redraw the countdown and stop at
 * zero. Handlers registered in OnEnable redraw the counts after a purchase and recheck the
 * cooldown when it is cleared.
 */
#region Using Directives

using System;
using System.Text;
using Garrevex;
using UnityEngine;
using Games.Item;
using Games.Mission;
using Games;
using Games.Scene;

#endregion

public class LiTianHuanJingEnterPanelLogic : EnterModelPanelLogic
{
    /// <summary>
    /// Remaining cooldown in seconds; ClearCopySceneCD sets it and CoolDown counts it down on each
    /// timer tick.
    /// </summary>
    private int m_CDTime = 0;

    private bool m_bIsCD = false;

    /// <summary>
    /// Whether the backpack held at least CostNum of the cost item when InitEnterPanel ran;
    /// Btn3OnClick refuses entry while it is false.
    /// </summary>
    private bool m_bIsEnougth = false;

    private bool m_bCanJoin = false;

    /// <summary>
    /// True while the countdown timer exists, so ClearCopySceneCD does not start a second one;
    /// CoolDown clears it when the count reaches zero.
    /// </summary>
    private bool m_IsCD = false;

    int m_BitNum;

    /// <summary>
    /// Activity row kept from InitEnterPanel so UpdateCostItemCount, an event handler with no
    /// arguments, can recompute the round total.
    /// </summary>
    private Tab_ActivityBase vActivityBase;

    /// <summary>
    /// Prefix text placed before the mm:ss value in the cooldown label.
    /// </summary>
    private string m_LengQue;

    public override void Awake()
    {
        m_LengQue = StrDictionary.GetClientDictionaryString(1662068);
        InitAttr();
        // Bit number passed with the item to m_MenPiaoCtrl.ChangeItem in both InitEnterPanel and
        // UpdateCostItemCount.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(3902);
        // OnEnable is called directly so both event handlers are registered as soon as Awake runs.
        this.OnEnable();
    }

    public override void OnEnable()
    {
        // Cooldown-clear events re-run the cooldown check; purchase events redraw the ticket and
        // round counts.
        CEventManager.Instance.RegisterEvent(EEventType.Event_ClearCopySceneCD, ClearCopySceneCD);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, UpdateCostItemCount);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ClearCopySceneCD, ClearCopySceneCD);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, UpdateCostItemCount);
    }

    public override void OnDestroy()
    {
        // Unregisters both handlers so events fired after destruction no longer reach this panel.
        this.OnDisable();
    }

    /// <summary>
    /// Redraws the ticket display and the round label after extra attempts are bought. It uses the
    /// same rules as InitEnterPanel but reads the stored vActivityBase. It leaves m_bIsEnougth and
    /// the cooldown state unchanged.
    /// </summary>
    void UpdateCostItemCount()
    {
        Games.Item.CItem item = new Games.Item.CItem();
        item.ItemId = m_CopySceneData.CostItemID;
        item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_CopySceneData.CostItemID);
        m_MenPiaoCtrl.SetNeedCount(m_CopySceneData.CostNum);
        m_MenPiaoCtrl.ChangeItem(item, m_BitNum);
        m_MenPiaoCtrl.SetBtnOnClickNoneBtn();

        // Each mission-data value packs a day stamp in value / 100 and a count in value % 100:
        // MDId holds rounds used and BuyAttendTimesMDID holds rounds bought. A count only applies
        // when its stamp equals the refresh day returned by CheckRefreshTime.
        int CurTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.MDId);
        int CanSaoTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);
        int CurMonthDay = TimeCheckHelp.CheckRefreshTime(CurTime / 100, ERefreshType.DailyAtFive);

        int AddJoinNum = GetAddJoninCount();

        int permit = 0;

        // A stale use record means nothing is used today, so the label is "0/" plus the total,
        // which includes bought rounds only when their stamp is current.
        if (CurTime / 100 != CurMonthDay)
        {
            StringBuilder build = MyStrBuilder.Get();
            build.Append("0/");
            if (CanSaoTime / 100 != CurMonthDay)
            {
                permit = vActivityBase.Rounds + AddJoinNum;
                build.Append(permit);
            }
            else
            {
                permit = vActivityBase.Rounds + AddJoinNum + CanSaoTime % 100;
                build.Append(permit);
            }
            String limit = build.ToString();

            MyStrBuilder.Recycle(build);
            m_CountLimit.text = limit;
        }
        else
        {
            if (CanSaoTime / 100 != CurMonthDay)
            {
                // Example with Rounds 3, AddJoinNum 1 and 2 used today: permit is 2, all is 4 and
                // the label reads "2/4". Clamping permit at zero keeps the used figure from
                // exceeding the total.
                permit = vActivityBase.Rounds + AddJoinNum - CurTime % 100;
                int all = vActivityBase.Rounds + AddJoinNum;
                if (permit < 0)
                {
                    permit = 0;
                }
                StringBuilder build = MyStrBuilder.Get();
                build.Append(all - permit);
                build.Append("/");
                build.Append(all);
                String limit = build.ToString();

                MyStrBuilder.Recycle(build);
                m_CountLimit.text = limit;
            }
            else
            {
                // Example with Rounds 3, AddJoinNum 1, 2 bought and 4 used: permit = 3 + 1 + 2 - 4
                // = 2, all = 6, and the label shows "4/6".
                permit = vActivityBase.Rounds + AddJoinNum + CanSaoTime % 100 - CurTime % 100;
                int all = vActivityBase.Rounds + CanSaoTime % 100 + AddJoinNum;
                if (permit < 0)
                {
                    permit = 0;
                }
                StringBuilder build = MyStrBuilder.Get();
                build.Append(all - permit);
                build.Append("/");
                build.Append(all);
                String limit = build.ToString();
                MyStrBuilder.Recycle(build);
                m_CountLimit.text = limit;
            }
        }

    }

    /// <summary>
    /// Id of the repeating countdown timer; it stays -1 until ClearCopySceneCD creates a timer, and
    /// CoolDown removes the timer by this id.
    /// </summary>
    int nTimeId = -1;
    public override void InitEnterPanel(Tab_ActivityBase vData, bool bIsCanBuyCount, bool bIsNeedMenPiao)
    {
        // Stored before the base call so later event-driven redraws use the same activity row.
        vActivityBase = vData;

        base.InitEnterPanel(vData, bIsCanBuyCount, bIsNeedMenPiao);
        Games.Item.CItem item = new Games.Item.CItem();
        item.ItemId = m_CopySceneData.CostItemID;
        item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_CopySceneData.CostItemID);
        m_MenPiaoCtrl.SetNeedCount(m_CopySceneData.CostNum);
        m_MenPiaoCtrl.ChangeItem(item, m_BitNum);
        m_MenPiaoCtrl.SetBtnOnClickNoneBtn();

        // Evaluated once per initialization; Btn3OnClick relies on this flag rather than
        // recounting the backpack.
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_CopySceneData.CostItemID) < m_CopySceneData.CostNum)
        {
            m_bIsEnougth = false;
        }
        else
        {
            m_bIsEnougth = true;
        }

        // Same packed-record counting as UpdateCostItemCount; permit ends as the rounds still
        // available today and decides the join state below.
        int CurTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.MDId);
        int CanSaoTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);
        int CurMonthDay = TimeCheckHelp.CheckRefreshTime(CurTime / 100, ERefreshType.DailyAtFive);
        int AddJoinNum = GetAddJoninCount();

        int permit = 0;
        //添加购买
        if (CurTime / 100 != CurMonthDay)
        {
            StringBuilder build = MyStrBuilder.Get();
            build.Append("0/");
            if (CanSaoTime / 100 != CurMonthDay)
            {
                permit = vData.Rounds + AddJoinNum;
                build.Append(permit);
            }
            else
            {
                permit = vData.Rounds + AddJoinNum + CanSaoTime % 100;
                build.Append(permit);
            }
            String limit = build.ToString();

            MyStrBuilder.Recycle(build);
            m_CountLimit.text = limit;
        }
        else
        {
            if (CanSaoTime / 100 != CurMonthDay)
            {
                permit = vData.Rounds + AddJoinNum - CurTime % 100;
                int all = vData.Rounds + AddJoinNum;
                if (permit < 0)
                {
                    permit = 0;
                }
                StringBuilder build = MyStrBuilder.Get();
                build.Append(all - permit);
                build.Append("/");
                build.Append(all);
                String limit = build.ToString();

                MyStrBuilder.Recycle(build);
                m_CountLimit.text = limit;
            }
            else
            {
                permit = vData.Rounds + AddJoinNum + CanSaoTime % 100 - CurTime % 100;
                int all = vData.Rounds + CanSaoTime % 100 + AddJoinNum;
                if (permit < 0)
                {
                    permit = 0;
                }
                StringBuilder build = MyStrBuilder.Get();
                build.Append(all - permit);
                build.Append("/");
                build.Append(all);
                String limit = build.ToString();
                MyStrBuilder.Recycle(build);
                m_CountLimit.text = limit;
            }
        }

        //关闭冷却
        ClearCopySceneCD();

        // This runs after ClearCopySceneCD, so with no rounds left the cooldown object ends hidden
        // even if that check activated it. A running countdown timer is not stopped here.
        if (permit == 0)
        {
            m_CDObj.SetActive(false);
            m_bCanJoin = false;
        }
        else
        {
            m_bCanJoin = true;
        }
        // Only the sweep (Btn2) and enter (Btn3) buttons are shown; their captions come from the
        // client string dictionary.
        m_Btn1.SetActive(false);
        m_Btn2.SetActive(true);
        m_Btn3.SetActive(true);
        m_Btn2.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2010610);
        m_Btn3.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2010611);
    }
    /// <summary>
    /// Reads the packed value in CoolDownTimeMDID, rebuilds a DateTime from it and compares it with
    /// server time. A zero record means no cooldown. A gap of an hour or more also means none.
    /// Otherwise the remaining seconds are CoolDownTime minus the elapsed minutes and seconds. It
    /// is public because it serves as the Event_ClearCopySceneCD handler.
    /// </summary>
    public void ClearCopySceneCD()
    {
        Tab_CopySceneLimit data = m_CopySceneData;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        int missionTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)data.CoolDownTimeMDID);

        int hour = 0;

        if (missionTime != 0)
        {
            int curYear = curTime.Year;

            // The value is split into digit groups: the part above eight digits, then three
            // two-digit pairs and the last two digits. They are passed to the DateTime constructor
            // in the order written below.
            int curMonth = missionTime / 100000000;

            hour = (missionTime % 100000000) / 1000000;

            int curMin = (missionTime % 1000000) / 10000;

            int curSeconds = (missionTime % 10000) / 100;

            int curDay = missionTime % 100;

            DateTime lastTime = new DateTime(curYear, curMonth, hour, curMin, curSeconds, curDay);

            // Duration makes the difference positive whichever time is later.
            TimeSpan ts = curTime.Subtract(lastTime).Duration();
            // Only Minutes and Seconds are compared below, so any gap of a day or an hour counts
            // as a finished cooldown; these early returns leave m_CDObj visibility as it was.
            if (ts.Days > 0 || ts.Hours > 0)
            {
                this.m_CDTime = 0;
                this.m_bIsCD = false;
                return;
            }

            if (ts.Minutes * 60 + ts.Seconds < this.m_CopySceneData.CoolDownTime)
            {
                this.m_bIsCD = true;
                this.m_CDObj.SetActive(true);
                // Example: CoolDownTime 300 with 2 minutes 10 seconds elapsed gives 300 - 130 =
                // 170 seconds, shown as 02:50.
                int time = this.m_CopySceneData.CoolDownTime - (ts.Minutes * 60 + ts.Seconds);
                this.m_CDTime = time;
                if (!this.m_IsCD)
                {
                    // CoolDown is called once right away so the label is filled before the first
                    // timer tick; the timer starts only when none is running.
                    CoolDown(null);
                    nTimeId = CreateAndAddTimer(0, 1, -1, false, CoolDown, null, null, null);
                    this.m_IsCD = true;
                }
            }
            else
            {
                this.m_CDTime = 0;
                this.m_bIsCD = false;
                return;
            }
        }
        else
        {
            this.m_bIsCD = false;
            this.m_CDObj.SetActive(false);
        }
    }

    /// <summary>
    /// Timer callback, also called directly. It draws the prefix plus zero-padded minutes and
    /// seconds, so 65 seconds shows as 01:05. It draws before decrementing, so 00:00 appears on the
    /// last tick. That tick hides the cooldown object, removes the timer and clears m_IsCD so a
    /// later check can start a new one; m_CDTime is left at -1.
    /// </summary>
    private void CoolDown(object obj)
    {
        int mins = this.m_CDTime / 60;

        int seconds = this.m_CDTime % 60;

        StringBuilder build = MyStrBuilder.Get();
        build.Append(m_LengQue);
        if (mins < 10)
        {
            build.Append("0");
        }
        build.Append(mins);
        build.Append(":");
        if (seconds < 10)
        {
            build.Append("0");
        }
        build.Append(seconds);
        String content = build.ToString();
        MyStrBuilder.Recycle(build);

        this.m_CDLabel.text = content;
        if (this.m_CDTime == 0)
        {
            this.m_bIsCD = false;
            this.m_CDObj.SetActive(false);

            CheckAndRemoveTimer(nTimeId);
            this.m_IsCD = false;
        }
        --this.m_CDTime;
    }

    /// <summary>
    /// Sweep action. After the scene, level and function-open checks, it opens the purchase UI when
    /// today's rounds are exactly used up. It shows a tip if the use record was never set, and
    /// otherwise opens the mop-up UI.
    /// </summary>
    public override void Btn2OnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        base.Btn2OnClick();

        Tab_SceneClass mukaTab = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (mukaTab == null)
        {
            return;
        }
        // Blocked in wait-type maps and in scene 101.
        if (mukaTab.Type == (int)EMapType.Wait || mukaTab.SceneID == 101)
        {
            MessageTipManager.ShowTips(24018);
            return;
        }

        int CurLv = -1;
        //判断开启等级
        Tab_MopUpBase base1 = DataInstance<Tab_MopUpBase>.Instance.GetDataById(vActivityBase.MopUpID);
        // Without a mop-up row CurLv stays -1, so the level check below always passes.
        if (base1 != null)
        {
            CurLv = base1.LimitLvl;
        }

        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < CurLv)
        {
            MessageTipManager.ShowTips(24042, CurLv);
            return;
        }

        // Bit 91 of the player's function-open flags must be set.
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 91) == false)
        {
            MessageTipManager.ShowTips(86000);
            return;
        }

        int CurTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.MDId);
        int CanSaoTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);
        int CurMonthDay = TimeCheckHelp.CheckRefreshTime(CurTime / 100, ERefreshType.DailyAtFive);
        // Remaining rounds here use m_Data.Rounds without the added join count, and only an exact
        // zero opens the purchase UI. With a stale buy record and VIPLimitID of -1, a tip is shown
        // instead.
        if (CurTime / 100 == CurMonthDay)
        {
            if (CanSaoTime / 100 != CurMonthDay)
            {
                if (m_Data.Rounds - CurTime % 100 == 0)
                {
                    if (m_CopySceneData.VIPLimitID == -1)
                    {
                        MessageTipManager.ShowTips(24052);
                        return;
                    }
                    //打开购买vip界面
                    UIManager.ShowUI(EUIType.UI_BuyCopySceneCount, (_bSync, _params) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
                    });
                    return;

                }

            }
            else
            {
                if (m_Data.Rounds + CanSaoTime % 100 - CurTime % 100 == 0)
                {
                    //打开购买vip界面
                    UIManager.ShowUI(EUIType.UI_BuyCopySceneCount, (_bSync, _params) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
                    });
                    return;
                }
            }
        }

        // A zero use record is rejected with a tip before the mop-up UI opens.
        if (CurTime == 0)
        {
            MessageTipManager.ShowTips(2003272);
            return;
        }
        UIManager.ShowUI(EUIType.UI_MopUpActivity, (bSync, vParam) =>
        {
            // The mop-up UI is initialized by an event carrying the copy-scene row, m_Data and 0,
            // fired from the ShowUI callback.
            CEventManager.Instance.FireEvent(EEventType.Event_InitMopUpNeedUI, m_CopySceneData, m_Data, 0);
        });
    }

    /// <summary>
    /// Direct entry. The checks run in order: scene row present, minimum level, scene allows
    /// entering copy scenes, not a wait map or scene 101, copy scene not cooling down, enough cost
    /// items. Each failure returns, most with a tip. On success the CopyScene and MopUp UIs close
    /// and a CG_RequestGoToCopyScene carrying the copy scene id is sent.
    /// </summary>
    public override void Btn3OnClick()
    { 
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        base.Btn3OnClick();

        Tab_SceneClass mukaTab = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (mukaTab == null)
        {
            return;
        }
        if (m_CopySceneData.MinLvl > GameManager.gameManager.PlayerDataPool.AttrData.Level)
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(8548, ""));
            return;
        }
        if (!mukaTab.CanEnterCopyScene)
        {
            MessageTipManager.ShowTips(2003188);
            return;
        }

        if (mukaTab.Type == (int)EMapType.Wait || mukaTab.SceneID == 101)
        {
            MessageTipManager.ShowTips(24021);
            return;
        }

        if (GameManager.gameManager.IsCopySceneCD(m_CopySceneData.Id))
        {
            return;
        }
        if (m_CopySceneData != null)
        {
            // The cost item's name fills the tip text; without an item row the click returns
            // silently.
            if (!m_bIsEnougth)
            {
                Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_CopySceneData.CostItemID);
                if (item != null)
                {
                    MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(24014,item.Name));
                }
                return;
            }

            UIManager.CloseUI(EUIType.CopyScene, true);
            UIManager.CloseUI(EUIType.MopUp, true);
            CG_RequestGoToCopyScene vMsg = new CG_RequestGoToCopyScene();
            vMsg.CopySceneId = m_CopySceneData.Id;

            NetworkSystem.Instance.SendMessage(vMsg);
        }
    }

    /// <summary>
    /// Asks for confirmation with dictionary string 24008 formatted with 50, and calls DoClearCD
    /// only when the player confirms.
    /// </summary>
    public override void CDBtnOnClick()
    {
        base.CDBtnOnClick();

        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(24008, 50),
            "",
            DoClearCD);
    }
}
