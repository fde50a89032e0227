/*
 * Shows the player's guild refining progress. The panel has four fixed reward item icons and three
 * tier counters with caps raised by VIP level, plus the personal score and a countdown. Data is
 * read from GameManager's GuildRefineForce each time. RefreshPanel runs once in Init and again
 * whenever Event_UpdateGuildGasRefiningStage fires. The update timer drives UpdateCountDownTime,
 * which either uses the stored next time or derives the next 45-second boundary after today's open
 * time of activity row 31. GetLeftTimeBySec turns a tick value into an MM:SS label.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Garrevex;
using UnityEngine;

internal class GuildRefineForceStageUILogic : ComponentBase
{
    public GuildRefineForceData GuildRefineForce
    {
        get
        {
            // Not cached, so each read returns whatever data object GuildManager currently holds.
            return GameManager.gameManager.GuildManager.GuildRefineForce;
        }
    }

    public override void Awake()
    {
        // The static field is shared by every instance and is recomputed on each Awake before the
        // item icons use it.
        GuildRefineForceStageUILogic.m_BitNum = Utils.GetBitNumOfItemShowTypeList(4202);
        AttributeList attrList = this.GetAttrList();
        this.vItemCtrl1 = base.CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0], true, null);
        this.vItemCtrl2 = base.CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[1], true, null);
        this.vItemCtrl3 = base.CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[2], true, null);
        this.vItemCtrl4 = base.CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[3], true, null);
        List<UILabel> lstLabel = attrList.m_lstLabel;
        this.m_lowNum = lstLabel[0];
        this.m_midNum = lstLabel[1];
        this.m_highNum = lstLabel[2];
        this.m_score = lstLabel[3];
        this.m_timeLeft = lstLabel[4];
        // Registering the refresh event before Init means a stage update that arrives after the
        // first fill still redraws the counters.
        this.OnEnable();
        this.Init();
        base.CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateGuildGasRefiningStage, new Action(this.RefreshPanel));
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateGuildGasRefiningStage, new Action(this.RefreshPanel));
    }

    public override void Update()
    {
        this.UpdateCountDownTime();
    }

    private void Init()
    {
        CItem citem = new CItem();
        citem.ItemId = 150000003;
        // Each icon gets a new CItem holding only an item id, so it shows that item type rather
        // than a real stack. Click behaviour is then cut down to no button and no get-path.
        this.vItemCtrl1.ChangeItem(citem, GuildRefineForceStageUILogic.m_BitNum);
        this.vItemCtrl1.SetBtnOnClickNoneBtnAndNoneGetPath();
        citem = new CItem();
        citem.ItemId = 150000007;
        this.vItemCtrl2.ChangeItem(citem, GuildRefineForceStageUILogic.m_BitNum);
        this.vItemCtrl2.SetBtnOnClickNoneBtnAndNoneGetPath();
        citem = new CItem();
        citem.ItemId = 150000010;
        this.vItemCtrl3.ChangeItem(citem, GuildRefineForceStageUILogic.m_BitNum);
        this.vItemCtrl3.SetBtnOnClickNoneBtnAndNoneGetPath();
        citem = new CItem();
        citem.ItemId = 150000101;
        this.vItemCtrl4.ChangeItem(citem, GuildRefineForceStageUILogic.m_BitNum);
        this.vItemCtrl4.SetBtnOnClickNoneBtnAndNoneGetPath();
        this.RefreshPanel();
        // A NextTime of 0 gives 0 after dividing by 10000, which never exceeds the server time, so
        // the first label reads "00:00" until the timer derives a value.
        UIManager.SetLabel(this.m_timeLeft, this.GetLeftTimeBySec(this.GuildRefineForce.NextTime));
    }

    private void RefreshPanel()
    {
        // Each VIP bonus stays 0 when its VIPLimit row is missing or the VIP level falls outside
        // that row's list.
        int lowVipAdd = 0;
        int midVipAdd = 0;
        int highVipAdd = 0;
        Tab_VIPLimit dataById = DataInstance<Tab_VIPLimit>.Instance.GetDataById(25);
        if (dataById != null)
        {
            int vipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
            if (vipLvl >= 0 && vipLvl < dataById.VIPList.Count)
            {
                lowVipAdd = dataById.VIPList[vipLvl];
            }
        }
        dataById = DataInstance<Tab_VIPLimit>.Instance.GetDataById(26);
        if (dataById != null)
        {
            int vipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
            if (vipLvl >= 0 && vipLvl < dataById.VIPList.Count)
            {
                midVipAdd = dataById.VIPList[vipLvl];
            }
        }
        dataById = DataInstance<Tab_VIPLimit>.Instance.GetDataById(27);
        if (dataById != null)
        {
            int vipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
            if (vipLvl >= 0 && vipLvl < dataById.VIPList.Count)
            {
                highVipAdd = dataById.VIPList[vipLvl];
            }
        }
        // Base caps are 7, 5 and 2 for the three tiers. For example, a VIP level whose row-25
        // entry is 2 raises the low cap to 9, so 4 used shows "4/9".
        int lowMax = 7 + lowVipAdd;
        int midMax = 5 + midVipAdd;
        int highMax = 2 + highVipAdd;
        this.m_lowNum.text = this.GuildRefineForce.LowNum.ToString() + "/" + lowMax.ToString();
        this.m_midNum.text = this.GuildRefineForce.MidNum.ToString() + "/" + midMax.ToString();
        this.m_highNum.text = this.GuildRefineForce.HighNum.ToString() + "/" + highMax.ToString();
        this.m_score.text = this.GuildRefineForce.PersonScore.ToString();
    }

    private void UpdateCountDownTime()
    {
        // While the activity is closed, the label is left showing its last value.
        if (!GameManager.gameManager.GuildManager.GuildRefineForce.IsOpen)
        {
            return;
        }
        long nextTime = this.GuildRefineForce.NextTime;
        // With no stored next time, the countdown is derived from the first open time of activity
        // row 31, read as HHMM from the last four digits. It moves in 45-second rounds.
        if (nextTime == 0L)
        {
            int roundCount = 1;
            DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
            int openTime = DataInstance<Tab_ActivityBase>.Instance.GetDataById(31).OpenTimeList[0] % 10000;
            DateTime dateTime = new DateTime(curDateTime.Year, curDateTime.Month, curDateTime.Day, openTime / 100, openTime % 100, 0, 0);
            if (dateTime.Ticks < curDateTime.Ticks)
            {
                // For example, with an open time of 20:00 and a current time of 20:01:50, 110
                // elapsed seconds divide to 2, so roundCount is 3. The target becomes 20:02:15.
                // Before the open time, roundCount stays 1, so the target is the open time plus 45
                // seconds.
                roundCount = (int)(curDateTime - dateTime).TotalSeconds / 45 + 1;
            }
            nextTime = dateTime.AddSeconds((double)(45 * roundCount)).Ticks;
        }
        if (nextTime < ServerTimeHelper.CurServerTime)
        {
            return;
        }
        UIManager.SetLabel(this.m_timeLeft, this.GetLeftTimeBySec(nextTime));
    }

    /// <summary>
    /// Divides the tick value by 10000 to compare it with CurServerTime, so both are in
    /// milliseconds. Only minutes within the hour and seconds are written, two digits each with a
    /// colon between; for example, 125000 ms gives "02:05".
    /// </summary>
    private string GetLeftTimeBySec(long lTime)
    {
        int leftMs = 0;
        if (lTime / 10000L > ServerTimeHelper.CurServerTime)
        {
            // Convert.ToInt32 throws OverflowException if the gap in milliseconds exceeds the int
            // range.
            leftMs = Convert.ToInt32(lTime / 10000L - ServerTimeHelper.CurServerTime);
        }
        if (leftMs < 0)
        {
            leftMs = 0;
        }
        StringBuilder stringBuilder = MyStrBuilder.Get();
        // Whole hours are dropped. For example, 3725000 ms (1 hour, 2 minutes, 5 seconds) also
        // shows "02:05".
        leftMs %= 3600000;
        int minutes = leftMs / 60000;
        if (minutes < 10)
        {
            stringBuilder.Append("0");
        }
        stringBuilder.Append(minutes);
        stringBuilder.Append(":");
        leftMs %= 60000;
        int seconds = leftMs / 1000;
        if (seconds < 10)
        {
            stringBuilder.Append("0");
        }
        stringBuilder.Append(seconds);
        string text = stringBuilder.ToString();
        MyStrBuilder.Recycle(stringBuilder);
        return text;
    }

    private UIItemCtrl vItemCtrl1;

    private UIItemCtrl vItemCtrl2;

    private UIItemCtrl vItemCtrl3;

    private UIItemCtrl vItemCtrl4;

    private UILabel m_lowNum;

    private UILabel m_midNum;

    private UILabel m_highNum;

    private UILabel m_score;

    private UILabel m_timeLeft;

    private static int m_BitNum;
}
