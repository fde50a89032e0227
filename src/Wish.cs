/*
 * Drives a two-sided wish panel: an exp wish and a money wish, each limited per day by a VIP-level
 * allowance and priced from a cost list in Tab_WishBase (row 1 for exp, row 2 for gold). Daily
 * usage is read from mission data values packed as a day stamp times 1000 plus a count. Each
 * action is a CG_Wish_Ask message: RetType 0 queries on enable, 1 requests an exp wish, 2 requests
 * a money wish. UpdateWish is the handler for Event_UpdateWishInfo and rebuilds every label and
 * button state. WishCountDown runs from Update to tick the free money-wish timer and credit stored
 * free wishes.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;
using System.Text;
//祈福界面
public class Wish : ComponentBase
{
    private UILabel m_WishMoneyLabel;
    private UILabel m_WishExpLabel;
    private UILabel m_ExpWishCostLabel;
    private UILabel m_MoneyWishCostLabel;
    private UILabel m_ExpWishCountLabel;
    private UILabel m_MoneyWishCountLabel;
    private UILabel m_MoneyWishFreeLabel;
    private UILabel m_NextVipTipsExp;
    private UILabel m_NextVipTipsMoney;
    private UILabel m_WishLabel;
    private UILabel m_FreeCountLabel;
    private GameObject m_LeftCostPanel;
    private GameObject m_ExpNoBtn;
    private GameObject m_ExpHaveBtn;
    private GameObject m_MoneyNoBtn;
    private GameObject m_MoneyHaveBtn;
    private GameObject m_MoneyCostPanel;

    private UILabel m_RealGoldNumLabel;
    private UILabel m_RealExpNumLabel;
    private UILabel m_GoldIncomeLab;
    private UILabel m_ExpIncomeLab;
    private UILabel m_ExpFreeLab;

    private GameObject m_RightEffect;
    private GameObject m_LeftEffect;
    private GameObject m_FreeEff;
    private GameObject m_GoldRemainCountGo;
    private GameObject m_ExpRemainCountGo;
    private GameObject m_ExpFreeTips;
    private GameObject m_ExpMoneyObj;
    /// <summary>
    /// Cache of the last value written to a label, so text is rebuilt only when the value changes;
    /// -1 can never match a real count or second value, so the first pass always writes.
    /// </summary>
    private int nFreeCount = -1;
    private int nTime1 = -1;
    private int nTime2 = -1;
    const int ExpMdId = 984;
    const int MoneyMdId = 983;
    /// <summary>
    /// Loaded once in Awake: the max counts cap how many lifetime wishes add income, and the
    /// additions are the bonus per counted wish.
    /// </summary>
    int m_GoldAddMaxCount;
    int m_ExpAddMaxCount;
    int m_GoldFreeMaxCount;
    float m_GoldAddition;
    float m_ExpAddition;
    /// <summary>
    /// Set once the free-wish hint effect has been created, so it is not created again on every
    /// frame.
    /// </summary>
    bool NoFree;
    string m_Wan;

    /// <summary>
    /// InitInspector must run before OnEnable, because the handler registered there writes to the
    /// bound fields. Table values are read before the first UpdateWish can use them.
    /// </summary>
    public override void Awake()
    {
        m_Wan = StrDictionary.GetClientDictionaryString(1663033);
        InitInspector();

        // Row 1 holds exp settings and row 2 gold settings. Only the gold row supplies a
        // GratisCount.
        Tab_WishBase mIntervalTime = DataInstance<Tab_WishBase>.Instance.GetDataById(1);
        Tab_WishBase mIntervalTime2 = DataInstance<Tab_WishBase>.Instance.GetDataById(2);

        m_ExpAddMaxCount = mIntervalTime.AdditionCount;
        m_ExpAddition = mIntervalTime.Addition;
        m_GoldAddMaxCount = mIntervalTime2.AdditionCount;
        m_GoldFreeMaxCount = mIntervalTime2.GratisCount;
        m_GoldAddition = mIntervalTime2.Addition;

        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        // Paired with the UnRegisterEvent in OnDisable, so UpdateWish only receives updates while
        // the panel is enabled.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateWishInfo, UpdateWish);
        // RetType 0 asks for the current wish state without spending a wish; the click handlers
        // send 1 or 2 instead.
        CG_Wish_Ask cg_Wish_Ask = new CG_Wish_Ask();
        cg_Wish_Ask.RetType = 0;
        NetworkSystem.Instance.SendMessage(cg_Wish_Ask);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateWishInfo, UpdateWish);
        // Removes every effect in group "BG_UI_qifu", both the hint effect and the wish effects
        // from PlayEffect. Clearing NoFree lets WishCountDown create the hint again after the next
        // enable.
        EffectManager.Instance.RemoveByGroupName("BG_UI_qifu");
        NoFree = false;
    }



    /// <summary>
    /// Binds controls by list position, so the order of the AttributeList lists must match these
    /// indices: 13 GameObjects, 16 labels and 3 buttons are read.
    /// </summary>
    void InitInspector()
    {
        AttributeList list = GetAttrList();
        List<GameObject> goList = list.m_lstGameObj;
        m_LeftCostPanel = goList[0];
        m_GoldRemainCountGo = goList[1];
        m_ExpNoBtn = goList[2];
        m_MoneyNoBtn = goList[3];
        m_ExpRemainCountGo = goList[4];
        m_MoneyCostPanel = goList[5];
        m_RightEffect = goList[6];
        m_LeftEffect = goList[7];
        m_FreeEff = goList[8];
        m_ExpHaveBtn = goList[9];
        m_MoneyHaveBtn = goList[10];
        m_ExpFreeTips = goList[11];
        m_ExpMoneyObj = goList[12];
        List<UILabel> labelList = list.m_lstLabel;
        m_WishMoneyLabel = labelList[0];
        m_WishExpLabel = labelList[1];
        m_ExpWishCostLabel = labelList[2];
        m_MoneyWishCostLabel = labelList[3];
        m_ExpWishCountLabel = labelList[4];
        m_MoneyWishCountLabel = labelList[5];
        m_MoneyWishFreeLabel = labelList[6];
        m_NextVipTipsExp = labelList[7];
        m_NextVipTipsMoney = labelList[8];
        m_WishLabel = labelList[9];
        m_FreeCountLabel = labelList[10];
        m_RealGoldNumLabel = labelList[11];
        m_RealExpNumLabel = labelList[12];
        m_GoldIncomeLab = labelList[13];
        m_ExpIncomeLab = labelList[14];
        m_ExpFreeLab = labelList[15];
        var spriteList = list.m_lstSprite;
        List<UIButton> buttonList = list.m_lstUIButton;
        UIButton closeBtn = buttonList[0];
        UIButton btnWishExp = buttonList[1];
        UIButton btnWishMoney = buttonList[2];
        // Buttons 0 to 2 are close, exp wish and money wish.
        closeBtn.onClick.Add(new EventDelegate(OnClickCloseBtn));
        btnWishExp.onClick.Add(new EventDelegate(OnClickWishExp));
        btnWishMoney.onClick.Add(new EventDelegate(OnClickWishMoney));
    }
    public override void Update()
    {
        WishCountDown();
    }
    /// <summary>
    /// Runs every Update. It reads the stored free-wish count and NextFreeWishTick, treats that
    /// tick as a DateTime, and compares it with server time. The first branch handles stored free
    /// wishes and the second handles none.
    /// </summary>
    public void WishCountDown()
    {
        PlayerData playersData = GameManager.gameManager.PlayerDataPool;
        int freecounts = playersData.WishGoldFreeCount;
        long nextTime = playersData.NextFreeWishTick;
        DateTime timeend = new DateTime(nextTime);
        DateTime datetimeNow = ServerTimeHelper.GetCurDateTime();
        // The free effect is shown while free wishes are stored and hidden otherwise.
        UIChecker.SetActive(m_FreeEff, freecounts > 0);

        if (freecounts > 0)
        {
            // The free-count and wish labels are rewritten only when the count changes, not on
            // every frame.
            if (nFreeCount != freecounts)
            {
                if (!m_FreeCountLabel.gameObject.activeSelf)
                {
                    m_FreeCountLabel.gameObject.SetActive(true);
                }
                nFreeCount = freecounts;
                m_FreeCountLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(93117, freecounts);
                m_WishLabel.text = StrDictionary.GetClientDictionaryString(93126, freecounts);
            }
            // NoFree guards the hint effect so it is created once while free wishes exist; the
            // flag is cleared in OnDisable, when the effects are removed.
            if (!NoFree)
            {
                NoFree = true;
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_anniutishi_01_big", m_FreeEff, 0, "BG_UI_qifu",
                       -1, null, false);
            }
            // The countdown to the next free wish only runs while fewer than 3 are stored. At 3 or
            // more, the countdown label is hidden, so the timer effectively pauses at that cap.
            if (freecounts < 3)
            {
                // Nothing happens once the current time is at or past timeend. The branch only
                // acts while the span is still positive.
                if (datetimeNow < timeend)
                {
                    TimeSpan ts = timeend - datetimeNow;
                    // Only the hour, minute and second parts are checked. With time still ahead,
                    // this passes when less than a second remains, for example 0.4 s.
                    if (ts.Hours <= 0 && ts.Minutes <= 0 && ts.Seconds <= 0)
                    {
                        // Credits one free wish locally and moves the next tick 8 hours ahead:
                        // 10,000,000 ticks per second × 28,800 s = 288,000,000,000 ticks.
                        // UpdateWish(0) then refreshes the panel without an effect. The return
                        // skips the label write for this frame.
                        playersData.WishGoldFreeCount += 1;
                        long nAddTick = 10000000L * 28800L;
                        TimeSpan timeAdd = new TimeSpan(nAddTick);
                        DateTime datetimeNow2 = ServerTimeHelper.GetCurDateTime();
                        playersData.NextFreeWishTick = (datetimeNow2 + timeAdd).Ticks;
                        UpdateWish(0);
                        return;
                    }
                    // Comparing only the seconds part means the label is rebuilt about once a
                    // second rather than every frame. A span of 1:05:30 passes 1, 5 and 30 to
                    // format 93116.
                    if (nTime1 != ts.Seconds)
                    {
                        nTime1 = ts.Seconds;
                        if (!m_MoneyWishFreeLabel.gameObject.activeSelf)
                        {
                            m_MoneyWishFreeLabel.gameObject.SetActive(true);
                        }
                        m_MoneyWishFreeLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(93116, ts.Hours, ts.Minutes, ts.Seconds);
                    }
                }
            }
            else
            {
                // At the cap there is no countdown to show.
                if (m_MoneyWishFreeLabel.gameObject.activeSelf)
                {
                    m_MoneyWishFreeLabel.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            // With no free wishes stored, the same countdown runs on its own cache, nTime2, and
            // the wish label switches to text 2003019.
            if (datetimeNow < timeend)
            {
                TimeSpan ts = timeend - datetimeNow;
                if (ts.Hours <= 0 && ts.Minutes <= 0 && ts.Seconds <= 0)
                {
                    // The free effect is shown immediately because a wish was just credited. The
                    // SetActive call at the top of the method only reads the count from the start
                    // of this pass.
                    m_FreeEff.SetActive(true);
                    playersData.WishGoldFreeCount += 1;
                    long nAddTick = 10000000L * 28800L;
                    TimeSpan timeAdd = new TimeSpan(nAddTick);
                    DateTime datetimeNow2 = ServerTimeHelper.GetCurDateTime();
                    playersData.NextFreeWishTick = (datetimeNow2 + timeAdd).Ticks;
                    UpdateWish(0);
                }
                else
                {
                    if (nTime2 != ts.Seconds)
                    {
                        nTime2 = ts.Seconds;
                        if (!m_MoneyWishFreeLabel.gameObject.activeSelf)
                        {
                            m_MoneyWishFreeLabel.gameObject.SetActive(true);
                        }
                        m_WishLabel.text = StrDictionary.GetClientDictionaryString(2003019);
                        m_MoneyWishFreeLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(93116, ts.Hours, ts.Minutes, ts.Seconds);
                    }
                }
            }
            // nFreeCount is reset to -1, so the free-count label is rewritten as soon as the count
            // becomes positive again.
            if (m_FreeCountLabel.gameObject.activeSelf)
            {
                m_FreeCountLabel.gameObject.SetActive(false);
            }
            nFreeCount = -1;
        }
    }

    /// <summary>
    /// Runs WishCountDown first, so any elapsed timer is credited before the count is checked.
    /// WishCountDown may call UpdateWish, which calls this method again. That nested pass does not
    /// credit again because NextFreeWishTick has just moved 8 hours ahead.
    /// </summary>
    public bool IshasFreeTime()
    {
        
        WishCountDown();

        if (GameManager.gameManager.PlayerDataPool.WishGoldFreeCount > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// wishType 1 plays the right (exp) effect and 2 the left (money) effect. 0 only refreshes the
    /// panel.
    /// </summary>
    public void UpdateWish(int wishType = 0)
    {
        switch (wishType)
        {
            case 1:
                SetRightEffect();
                break;
            case 2:
                SetLeftEffect();
                break;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_ActivityAllPeopleUpdate);
        int myVipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
        int myLel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        // The activity bonus row is looked up by player level. If any of the five rows is missing,
        // the method returns and leaves the panel as it was.
        Tab_ActivityBonus dbNoData1 = DataInstance<Tab_ActivityBonus>.Instance.GetDataById(myLel);
        Tab_VIPLimit wishExp = DataInstance<Tab_VIPLimit>.Instance.GetDataById((int)EVipLimitID.WIshExp);
        Tab_VIPLimit wishMoney = DataInstance<Tab_VIPLimit>.Instance.GetDataById((int)EVipLimitID.WishMoney);
        Tab_WishBase expConsum = DataInstance<Tab_WishBase>.Instance.GetDataById(1);
        Tab_WishBase moneyConsum = DataInstance<Tab_WishBase>.Instance.GetDataById(2);
        if (wishExp == null || expConsum == null || moneyConsum == null || wishMoney == null || dbNoData1 == null)
        {
            return;
        }
        // Each value is packed as day stamp × 1000 + uses: 19723004 gives stamp 19723 and 4 uses.
        // If CheckRefreshTime returns a different stamp than the stored one, the count is treated
        // as 0.
        int expwish = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_GetWishAwaryTimes2);
        int moneywish = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_GetWishAwaryTimes1);
        int lastExpTimes = expwish / 1000;
        int lastMoneyTimes = moneywish / 1000;
        int nTimesa = TimeCheckHelp.CheckRefreshTime(lastExpTimes);

        int exptimes, moneytimes;
        int nTimesb = TimeCheckHelp.CheckRefreshTime(lastMoneyTimes);
        if (nTimesa == lastExpTimes)
        {
            exptimes = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_GetWishAwaryTimes2) % 1000;
        }
        else
        {
            exptimes = 0;
        }
        if (nTimesb == lastMoneyTimes)
        {
            moneytimes = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_GetWishAwaryTimes1) % 1000;
        }
        else
        {
            moneytimes = 0;
        }
        // VIPList is indexed by VIP level to give the daily allowance. With an allowance of 5 and
        // 2 used, leftexp is 3.
        int gerexp = wishExp.VIPList[myVipLvl];
        int germonety = wishMoney.VIPList[myVipLvl];
        int leftexp = gerexp - exptimes;
        int leftmonety = germonety - moneytimes;

        // Exp wishes exhausted: the disabled button and the next-VIP tip replace the active button
        // and remaining count.
        if (leftexp <= 0)
        {
            UpdateNextTips(true);
            m_ExpNoBtn.SetActive(true);
            m_ExpHaveBtn.SetActive(false);
            m_NextVipTipsExp.gameObject.SetActive(true);
            m_ExpRemainCountGo.SetActive(false);
        }
        else
        {
            m_ExpNoBtn.SetActive(false);
            m_ExpHaveBtn.SetActive(true);
            m_NextVipTipsExp.gameObject.SetActive(false);
            m_ExpRemainCountGo.SetActive(true);
        }
        // Runs after the exp button state is set, so it can swap the cost display for the free-exp
        // label.
        InitRightExpBtn();
        // The money side stays usable while uses remain or a free wish is stored. A free wish
        // shows m_WishLabel in place of the cost panel and remaining count.
        if (leftmonety <= 0 && !IshasFreeTime())
        {
            UpdateNextTips(false);
            m_MoneyNoBtn.SetActive(true);
            m_MoneyHaveBtn.SetActive(false);
            m_NextVipTipsMoney.gameObject.SetActive(true);
            m_WishLabel.gameObject.SetActive(true);
            m_MoneyCostPanel.SetActive(false);
            m_GoldRemainCountGo.SetActive(false);
        }
        else
        {
            m_NextVipTipsMoney.gameObject.SetActive(false);
            m_MoneyNoBtn.SetActive(false);
            m_MoneyHaveBtn.SetActive(true);
            if (IshasFreeTime())
            {
                m_WishLabel.gameObject.SetActive(true);

                m_MoneyCostPanel.SetActive(false);
                m_GoldRemainCountGo.SetActive(false);
            }
            else
            {
                m_WishLabel.gameObject.SetActive(false);
                m_MoneyCostPanel.SetActive(true);
                m_GoldRemainCountGo.SetActive(true);
            }
        }
        // Only an exact 0 turns the number red. The bracketed hex values are NGUI colour tags.
        if (leftexp == 0)
        {
            m_ExpWishCountLabel.text = "[FF5D6BFF]" + leftexp.ToString() + "[5FFFB9FF]/" + gerexp.ToString();
        }
        else
        {
            m_ExpWishCountLabel.text = "[5FFFB9FF]" + leftexp.ToString() + "/" + gerexp.ToString();
        }
        if (leftmonety == 0)
        {
            m_MoneyWishCountLabel.text = "[FF5D6BFF]" + leftmonety.ToString() + "[5FFFB9FF]/" + germonety.ToString();
        }
        else
        {
            m_MoneyWishCountLabel.text = "[5FFFB9FF]" + leftmonety.ToString() + "/" + germonety.ToString();
        }

        // The cost for the next wish is the entry at the number of uses so far, clamped to the
        // last entry. With list [10,20,50] and 5 uses, the cost is 50. The cost is shown red when
        // YuanBao is below it.
        if (exptimes < expConsum.ConsumMoneyList.Count)
        {
            if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() < expConsum.ConsumMoneyList[exptimes])
            {
                m_ExpWishCostLabel.text = "[FF5D6BFF]" + expConsum.ConsumMoneyList[exptimes].ToString();
            }
            else
            {
                m_ExpWishCostLabel.text = "[D9BB00]" + expConsum.ConsumMoneyList[exptimes].ToString();
            }
        }
        else
        {
            if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() < expConsum.ConsumMoneyList[expConsum.ConsumMoneyList.Count - 1])
            {
                m_ExpWishCostLabel.text = "[FF5D6BFF]" + expConsum.ConsumMoneyList[expConsum.ConsumMoneyList.Count - 1].ToString();
            }
            else
            {
                m_ExpWishCostLabel.text = "[ecd77bFF]" + expConsum.ConsumMoneyList[expConsum.ConsumMoneyList.Count - 1].ToString();
            }
        }
        // The money-wish cost uses the same index-and-clamp rule as the exp cost above.
        if (moneytimes < moneyConsum.ConsumMoneyList.Count)
        {
            if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() < moneyConsum.ConsumMoneyList[moneytimes])
            {
                m_MoneyWishCostLabel.text = "[FF5D6BFF]" + moneyConsum.ConsumMoneyList[moneytimes].ToString();
            }
            else
            {
                m_MoneyWishCostLabel.text = "[ecd77bFF]" + moneyConsum.ConsumMoneyList[moneytimes].ToString();
            }
        }
        else
        {
            if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() < moneyConsum.ConsumMoneyList[moneyConsum.ConsumMoneyList.Count - 1])
            {
                m_MoneyWishCostLabel.text = "[FF5D6BFF]" + moneyConsum.ConsumMoneyList[moneyConsum.ConsumMoneyList.Count - 1].ToString();
            }
            else
            {
                m_MoneyWishCostLabel.text = "[ecd77bFF]" + moneyConsum.ConsumMoneyList[moneyConsum.ConsumMoneyList.Count - 1].ToString();
            }
        }
        PlayerData data = GameManager.gameManager.PlayerDataPool;
        float AddNum;
        int times;
        // Income bonus = min(lifetime gold wishes, m_GoldAddMaxCount), floored at 0, ×
        // m_GoldAddition. With an addition of 500, 30 wishes and a cap of 20, AddNum is 10000,
        // shown as "1.0" after dividing by 10000.
        if (data.WishGoldAllCount < m_GoldAddMaxCount)
        {
            times = data.WishGoldAllCount;
        }
        else
        {
            times = m_GoldAddMaxCount;
        }
        if (times < 0) times = 0;
        AddNum = m_GoldAddition * times;
        m_GoldIncomeLab.text = string.Format(StrDictionary.GetClientDictionaryString(93129), (AddNum / 10000).ToString("F1"));
        // The award is shown in units of 10000. One decimal is shown only when tenths are present:
        // 155000 gives "15.5", while 160000 gives "16".
        float goldnum = (moneyConsum.AwardMoney + AddNum) / 10000;
        if (goldnum * 10 % 10 > 0)
        {
            m_RealGoldNumLabel.text = StrDictionary.GetClientDictionaryString(93124, goldnum.ToString("F1"));
        }
        else
        {
            m_RealGoldNumLabel.text = StrDictionary.GetClientDictionaryString(93124, goldnum.ToString());
        }

   
        // The exp bonus uses the same clamp, but the value is shown with one decimal and not
        // divided by 10000.
        if (data.WishExpAllCount < m_ExpAddMaxCount)
        {
            times = data.WishExpAllCount;
        }
        else
        {
            times = m_ExpAddMaxCount;
        }
        if (times < 0) times = 0;
        AddNum = m_ExpAddition * times;
        m_ExpIncomeLab.text = string.Format(StrDictionary.GetClientDictionaryString(93130), AddNum.ToString("F1"));

        // Base exp reward comes from the player-level bonus row at the WishExp parameter index.
        m_RealExpNumLabel.text =  StrDictionary.GetClientDictionaryString(93125, Utils.GetExpString(dbNoData1.ParamList[(int)EActivityBonus.WishExp]));

        // When the extra exp is shown, a second part is appended and the font shrinks to fit. If
        // its table row is missing, the method returns with only the base text in place.
        if (GameManager.gameManager.PlayerDataPool.YuanShenData.CheckShowHuaShenExp())
        {
            int id = GameManager.gameManager.PlayerDataPool.YuanShenData.GetYuanShenShowExpId();
            Tab_YuanShenShowExp Yuanshendb = DataInstance<Tab_YuanShenShowExp>.Instance.GetDataById(id);
            if (Yuanshendb == null)
            {
                return;
            }
            m_RealExpNumLabel.fontSize = 22;

            m_RealExpNumLabel.text = m_RealExpNumLabel.text + "," + StrDictionary.GetClientDictionaryString(194007, Utils.GetExpString(Yuanshendb.ParamList[0]));
        }
        
    }

    /// <summary>
    /// Reads a separate counter packed the same way (day stamp × 1000 + uses). A free exp wish is
    /// offered only to VIP level above 0 with no use recorded today. CanFreeExp is set here for
    /// OnClickWishExp.
    /// </summary>
    private void InitRightExpBtn()
    {
        int exptimes = 0;
        int myVipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
        int chonguCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_GetWishAwaryTimes4);
        int days = chonguCount / 1000;
        int nTimesa = TimeCheckHelp.CheckRefreshTime(days);
        if (days == nTimesa)
        {
            exptimes = chonguCount % 1000;
        }
        else
        {
            exptimes = 0;
        }
        if (myVipLvl > 0 && exptimes == 0)
        {
            CanFreeExp = true;

            m_ExpMoneyObj.gameObject.SetActive(false);
            m_ExpFreeLab.gameObject.SetActive(true);
            m_ExpFreeLab.text = StrDictionary.GetClientDictionaryString(93126, GetExpFreeCount());
        }
        else
        {
            CanFreeExp = false;
            m_ExpMoneyObj.gameObject.SetActive(true);
            m_ExpFreeLab.gameObject.SetActive(false);
        }


    }

    /// <summary>
    /// The free exp count is the WishFreeExp allowance at the current VIP level, or 0 when that row
    /// is missing.
    /// </summary>
    private int GetExpFreeCount()
    {
        int myVipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
        Tab_VIPLimit wishExp = DataInstance<Tab_VIPLimit>.Instance.GetDataById((int)EVipLimitID.WishFreeExp);
        if (wishExp != null)
        {
            return wishExp.VIPList[myVipLvl];
        }
        return 0;
    }
    /// <summary>
    /// Scans upward from the current VIP level for the first level with a larger allowance. The
    /// start level never matches because its value equals itself. With [2,2,3,5] at VIP 1, it finds
    /// level 2 with 1 extra wish. If none is found, text 93115 is shown.
    /// </summary>
    public void UpdateNextTips(bool IsExp)
    {
        if (IsExp)
        {
            Tab_VIPLimit wishExp = DataInstance<Tab_VIPLimit>.Instance.GetDataById((int)EVipLimitID.WIshExp);
            int myVipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
            bool hasGetVip = false;
            for (int i = myVipLvl; i < wishExp.VIPList.Count; i++)
            {
                if (wishExp.VIPList[i] > wishExp.VIPList[myVipLvl])
                {
                    m_NextVipTipsExp.text = StrDictionary.GetClientDictionaryString_WithNameSex(93114, i, wishExp.VIPList[i] - wishExp.VIPList[myVipLvl]);
                    hasGetVip = true;
                    break;
                }
            }
            if (!hasGetVip)
            {
                m_NextVipTipsExp.text = StrDictionary.GetClientDictionaryString_WithNameSex(93115);
            }
        }
        else
        {
            Tab_VIPLimit wishMoney = DataInstance<Tab_VIPLimit>.Instance.GetDataById((int)EVipLimitID.WishMoney);
            int myVipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
            bool hasGetVip = false;
            for (int i = myVipLvl; i < wishMoney.VIPList.Count; i++)
            {
                if (wishMoney.VIPList[i] > wishMoney.VIPList[myVipLvl])
                {
                    m_NextVipTipsMoney.text = StrDictionary.GetClientDictionaryString_WithNameSex(93114, i, wishMoney.VIPList[i] - wishMoney.VIPList[myVipLvl]);
                    hasGetVip = true;
                    break;
                }
            }
            if (!hasGetVip)
            {
                m_NextVipTipsMoney.text = StrDictionary.GetClientDictionaryString_WithNameSex(93115);
            }
        }
    }

    /// <summary>
    /// Recomputes today's uses and cost the same way UpdateWish does, then sends RetType 2 if the
    /// wish is affordable with uses left, or if a free wish is stored. No currency or count changes
    /// locally; the panel refreshes through Event_UpdateWishInfo.
    /// </summary>
    public void OnClickWishMoney()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        int myVipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
        Tab_VIPLimit wishMoney = DataInstance<Tab_VIPLimit>.Instance.GetDataById((int)EVipLimitID.WishMoney);
        Tab_WishBase moneyConsum = DataInstance<Tab_WishBase>.Instance.GetDataById(2);
        if (wishMoney == null || moneyConsum == null)
        {
            return;
        }
        int moneywish = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_GetWishAwaryTimes1);
        int days = moneywish / 1000;
        int moneytimes;
        int nTimesa = TimeCheckHelp.CheckRefreshTime(days);
        if (nTimesa == days)
        {
            moneytimes = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_GetWishAwaryTimes1) % 1000;
        }
        else
        {
            moneytimes = 0;
        }
        int leftmonety = wishMoney.VIPList[myVipLvl] - moneytimes;
        int mymoney = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
        // Clamps the index so uses beyond the list length are priced at the last entry, as in the
        // displayed cost.
        if (moneytimes >= moneyConsum.ConsumMoneyList.Count)
        {
            moneytimes = moneyConsum.ConsumMoneyList.Count - 1;
        }
        if ((mymoney >= moneyConsum.ConsumMoneyList[moneytimes] && leftmonety > 0) || IshasFreeTime())
        {
            CG_Wish_Ask cg_Wish_Ask = new CG_Wish_Ask();
            cg_Wish_Ask.RetType = 2;

            NetworkSystem.Instance.SendMessage(cg_Wish_Ask);
            return;
        }

        // Running out of uses is reported before lack of money, so only one tip is shown.
        if (leftmonety <= 0)
        {
            MessageTipManager.ShowTips(90011);
            return;
        }
        if (mymoney < moneyConsum.ConsumMoneyList[moneytimes])
        {
            MessageTipManager.ShowTips(93118);
        }

    }

    public void OnClickCloseBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
        UIManager.CloseUI( (int)EWindowID.Wish);
    }

    /// <summary>
    /// Set only by InitRightExpBtn inside UpdateWish. It keeps its last value until the next
    /// refresh and starts false.
    /// </summary>
    bool CanFreeExp;
    public void OnClickWishExp()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        int myVipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
        Tab_VIPLimit wishExp = DataInstance<Tab_VIPLimit>.Instance.GetDataById((int)EVipLimitID.WIshExp);
        Tab_WishBase expConsum = DataInstance<Tab_WishBase>.Instance.GetDataById(1);
        if (wishExp == null || expConsum == null)
        {
            return;
        }
        int expwish = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_GetWishAwaryTimes2);
        int days = expwish / 1000;
        int exptimes;
        int nTimesa = TimeCheckHelp.CheckRefreshTime(days);
        if (nTimesa == days)
        {
            exptimes = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_GetWishAwaryTimes2) % 1000;
        }
        else
        {
            exptimes = 0;
        }
        int leftexp = wishExp.VIPList[myVipLvl] - exptimes;

        int mymoney = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
        if (exptimes >= expConsum.ConsumMoneyList.Count)
        {
            exptimes = expConsum.ConsumMoneyList.Count - 1;
        }
        // A free exp wish skips both the money check and the remaining-uses check.
        if ((mymoney >= expConsum.ConsumMoneyList[exptimes] && leftexp > 0) || CanFreeExp)
        {
            CG_Wish_Ask cg_Wish_Ask = new CG_Wish_Ask();
            cg_Wish_Ask.RetType = 1;

            NetworkSystem.Instance.SendMessage(cg_Wish_Ask);
            return;
        }
        if (leftexp <= 0)
        {
            MessageTipManager.ShowTips(90011);
            return;
        }
        if (mymoney < expConsum.ConsumMoneyList[exptimes] && !CanFreeExp)
        {
            MessageTipManager.ShowTips(93118);
        }

    }

    /// <summary>
    /// Played for wishType 2 (money); SetRightEffect is played for wishType 1 (exp). Both pass 2000
    /// as the delete time and join group "BG_UI_qifu", so OnDisable clears them.
    /// </summary>
    public void SetLeftEffect()
    {
        PlayEffect("WS_UI_qifu_01", m_LeftEffect, 2000, "BG_UI_qifu", 0);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22031, 1f);
    }
    public void SetRightEffect()
    {
        PlayEffect("WS_UI_qifu_02", m_RightEffect, 2000, "BG_UI_qifu", 0);
        GameManager.gameManager.SoundManager.PlaySoundEffect(23003, 1f);
    }


    /// <summary>
    /// Builds the resource path "WSUIeffect/" + name. CreateEffect takes the delay before the group
    /// name and the delete time after it.
    /// </summary>
    private void PlayEffect(string effname, GameObject parent, int nDeleteTime, string strGroupName, int nDelayTime = 0)
    {
        StringBuilder tailPath = new StringBuilder();
        tailPath.Remove(0, tailPath.Length);
        tailPath.Append("WSUIeffect/").Append(effname);
        EffectManager.Instance.CreateEffect(tailPath.ToString(), parent, nDelayTime, strGroupName,
               nDeleteTime, null, false);
    }
    /// <summary>
    /// Reads title and content ids from Tab_UIInfo row 232. Literal backslash-n sequences become
    /// real line breaks before the help box opens.
    /// </summary>
    void OnClickHelpBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1);

        Tab_UIInfo tuiInfo = DataInstance<Tab_UIInfo>.Instance.GetDataById(232);
        string title = StrDictionary.GetClientDictionaryString(tuiInfo.MoreInfoTitleIdList[0]);
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(tuiInfo.MoreInfoContentIdList[0]).Replace("\\n", "\n"), title, NGUIText.Alignment.Left, 0);
    }
}
