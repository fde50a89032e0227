using System;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// Stage panel for guild force refining: four fixed reward item icons, used-over-allowed counts for
/// three tiers, personal score, and a countdown to the next round.
/// </summary>
internal class GuildRefineForceStageUILogic : ComponentBase
{
    public GuildRefineForceData GuildRefineForce
    {
        get
        {
            return GameManager.gameManager.GuildManager.GuildRefineForce;
        }
    }

    public override void Awake()
    {
        // m_BitNum is static, so every instance shares the value set by the most recent Awake.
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
        // OnEnable is called by hand here to register the refresh event before Init runs, so it
        // may be registered twice if the engine also calls OnEnable.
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
        UIManager.SetLabel(this.m_timeLeft, this.GetLeftTimeBySec(this.GuildRefineForce.NextTime));
    }

    private void RefreshPanel()
    {
        int num = 0;
        int num2 = 0;
        int num3 = 0;
        // VIP limit rows 25, 26 and 27 give extra attempts for the low, mid and high tiers. A
        // missing row or a VIP level outside the list adds 0.
        Tab_VIPLimit dataById = DataInstance<Tab_VIPLimit>.Instance.GetDataById(25);
        if (dataById != null)
        {
            int vipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
            if (vipLvl >= 0 && vipLvl < dataById.VIPList.Count)
            {
                num = dataById.VIPList[vipLvl];
            }
        }
        dataById = DataInstance<Tab_VIPLimit>.Instance.GetDataById(26);
        if (dataById != null)
        {
            int vipLvl2 = GameManager.gameManager.PlayerDataPool.VipLvl;
            if (vipLvl2 >= 0 && vipLvl2 < dataById.VIPList.Count)
            {
                num2 = dataById.VIPList[vipLvl2];
            }
        }
        dataById = DataInstance<Tab_VIPLimit>.Instance.GetDataById(27);
        if (dataById != null)
        {
            int vipLvl3 = GameManager.gameManager.PlayerDataPool.VipLvl;
            if (vipLvl3 >= 0 && vipLvl3 < dataById.VIPList.Count)
            {
                num3 = dataById.VIPList[vipLvl3];
            }
        }
        // Base caps are 7, 5 and 2. For example, a VIP bonus of 3 on the low tier shows
        // "LowNum/10".
        int num4 = 7 + num;
        int num5 = 5 + num2;
        int num6 = 2 + num3;
        this.m_lowNum.text = this.GuildRefineForce.LowNum.ToString() + "/" + num4.ToString();
        this.m_midNum.text = this.GuildRefineForce.MidNum.ToString() + "/" + num5.ToString();
        this.m_highNum.text = this.GuildRefineForce.HighNum.ToString() + "/" + num6.ToString();
        this.m_score.text = this.GuildRefineForce.PersonScore.ToString();
    }

    private void UpdateCountDownTime()
    {
        if (!GameManager.gameManager.GuildManager.GuildRefineForce.IsOpen)
        {
            return;
        }
        long num = this.GuildRefineForce.NextTime;
        // When the server has not sent a next time, one is built locally: rounds are counted in
        // 45-second steps from today's open time (low four digits read as HHMM). For example, 100
        // s after opening gives 100/45+1 = 3, so the next round is at open + 135 s.
        if (num == 0L)
        {
            int num2 = 1;
            DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
            int num3 = DataInstance<Tab_ActivityBase>.Instance.GetDataById(31).OpenTimeList[0] % 10000;
            DateTime dateTime = new DateTime(curDateTime.Year, curDateTime.Month, curDateTime.Day, num3 / 100, num3 % 100, 0, 0);
            if (dateTime.Ticks < curDateTime.Ticks)
            {
                num2 = (int)(curDateTime - dateTime).TotalSeconds / 45 + 1;
            }
            num = dateTime.AddSeconds((double)(45 * num2)).Ticks;
        }
        // This compares the tick count with CurServerTime; the label is left unchanged once the
        // target is earlier.
        if (num < ServerTimeHelper.CurServerTime)
        {
            return;
        }
        UIManager.SetLabel(this.m_timeLeft, this.GetLeftTimeBySec(num));
    }

    /// <summary>
    /// Divides the tick value by 10000 to compare it with CurServerTime, so both are in
    /// milliseconds. Only minutes within the hour and seconds are written, with no separator; for
    /// example, 125000 ms gives "25".
    /// </summary>
    private string GetLeftTimeBySec(long lTime)
    {
        int num = 0;
        if (lTime / 10000L > ServerTimeHelper.CurServerTime)
        {
            num = Convert.ToInt32(lTime / 10000L - ServerTimeHelper.CurServerTime);
        }
        if (num < 0)
        {
            num = 0;
        }
        StringBuilder stringBuilder = MyStrBuilder.Get();
        num %= 3600000;
        int num2 = num / 60000;
        if (num2 < 0)
        {
            stringBuilder.Append("0");
        }
        stringBuilder.Append(num2);
        num %= 60000;
        int num3 = num / 1000;
        if (num3 < 0)
        {
            stringBuilder.Append("0");
        }
        stringBuilder.Append(num3);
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
