/*
 * Lets the player pick how many times to claim a reward, shows what that count would cost and
 * sends the choice to the server. Init receives the reward tab and limits through the
 * Event_FindTwiceInfo event and stores them as panel state. The add and subtract buttons change
 * nNowTimes and set IsUpdate, and Update then redraws the slider and labels once and clears the
 * flag. The slider recomputes nNowTimes from its position and redraws the labels at once. OK sends
 * nStage, the tab ID and nNowTimes in one CG_RewardType message.
 */
using UnityEngine;
using Garrevex;

public class FindTwicePanel : ComponentBase
{
    /// <summary>
    /// Child widgets are taken by list position in Awake, so they depend on the order of the
    /// AttributeList entries.
    /// </summary>
    UILabel m_TopLabel;
    UILabel m_MoneyLabel;
    UILabel m_Times;
    UISlider m_ProgressBar;
    UILabel m_VIPLabel;

    /// <summary>
    /// The currently selected count, kept between 1 and nMyTime by the buttons and the slider.
    /// </summary>
    int nNowTimes = 0;
    /// <summary>
    /// Base count without VIP extras; counts above it are priced as extras when nStage is 1.
    /// </summary>
    int nMaxTimes = 0;
    int VipMaxTime = 0;
    /// <summary>
    /// Chooses the pricing: 1 uses HighCost with bound plus own yuanbao and VIP extras, any other
    /// value uses LowCost against bound money.
    /// </summary>
    int nStage = 0;
    Tab_FindRewardClass vCurTab;

    /// <summary>
    /// Dirty flag: set by Init and the add and subtract buttons, consumed and cleared by a single
    /// Update pass.
    /// </summary>
    bool IsUpdate = false;

    const string Green = "[5FFFB9ff]";
    const string Blue = "[53c7ffff]";
    const string PuTong = "[FBFFFFff]";
    const string Red = "[FF5D6Bff]";
    /// <summary>
    /// Upper bound for the selection: nMaxTimes, plus VipMaxTime only when nStage is 1.
    /// </summary>
    int nMyTime = 0;

    public override void Awake()
    {
        AttributeList nAL = GetAttrList();
        m_TopLabel = nAL.m_lstLabel[0];
        m_MoneyLabel = nAL.m_lstLabel[1];
        m_Times = nAL.m_lstLabel[2];
        m_VIPLabel = nAL.m_lstLabel[3];

        // The slider is also the first entry of m_lstGameObj, and its onChange handler maps
        // position back to a count.
        m_ProgressBar = nAL.m_lstGameObj[0].GetComponent<UISlider>();

        // The title gets the same panel number, 214, that OnClickCanel passes to
        // UIManager.CloseUI.
        UICommonTitle title = CheckAndAddComp<UICommonTitle>(nAL.m_lstGameObj[1]);
        title.Init(214,
                   true, false,
                   MONEYTYPE.MONEYTYPE_BindMoney,
                   MONEYTYPE.MONEYTYPE_BindYuanBao,
                   MONEYTYPE.MONEYTYPE_YUANBAO,
                   MONEYTYPE.MONEYTYPE_INVALID);

        m_ProgressBar.onChange.Add(new EventDelegate(OnClickSlider));
        nAL.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickAdd));
        nAL.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickOK));
        nAL.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickSub));
        nAL.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickCanel));

        // Calls OnEnable directly so the panel registers for the info event during Awake.
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void OnEnable()
    {
        // The event carries the tab, base count, stage and VIP extra count in the same order as
        // Init's parameters.
        CEventManager.Instance.RegisterEvent<Tab_FindRewardClass, int, int, int>(EEventType.Event_FindTwiceInfo, Init);
    }

    public override void OnDisable()
    {
        // Removes the same Init delegate that OnEnable registered.
        CEventManager.Instance.UnRegisterEvent<Tab_FindRewardClass, int, int, int>(EEventType.Event_FindTwiceInfo, Init);
    }

    public void Init(Tab_FindRewardClass vTab, int Max, int Stage, int nVipMax)
    {
        vCurTab = vTab;
        nMaxTimes = Max;
        nStage = Stage;
        VipMaxTime = nVipMax;
        // Starts at the full count, which includes VIP extras only when nStage is 1, matching
        // nMyTime.
        nNowTimes = Stage == 1 ? Max + nVipMax : Max;
        IsUpdate = true;
        // One slider step per selectable count, so every step maps to a whole count.
        m_ProgressBar.numberOfSteps = Stage == 1 ? Max + nVipMax : Max;
        Tab_FindRewardBase tabBase = DataInstance<Tab_FindRewardBase>.Instance.GetDataById(vTab.BaseID);
        if (tabBase != null)
        {
            // The text with the VIP extra count is used only if the stage is 1, the player's VIP
            // level is above 0, the base row is marked IsVIP and VipMaxTime is not 0; otherwise
            // the text shows only the base count, and a missing row leaves the label unchanged.
            if (nStage == 1 && GameManager.gameManager.PlayerDataPool.VipLvl > 0 && tabBase.IsVIP && VipMaxTime != 0)
            {
                m_TopLabel.text = StrDictionary.GetClientDictionaryString(36011, tabBase.Name, nMaxTimes, VipMaxTime);
            }
            else
            {
                m_TopLabel.text = StrDictionary.GetClientDictionaryString(36012, tabBase.Name, nMaxTimes);
            }
        }
        nMyTime = nMaxTimes;
        if (nStage == 1)
        {
            nMyTime = nMyTime + VipMaxTime;
        }
    }
    public override void Update()
    {
        if (IsUpdate == true)
        {

            // Maps count 1..nMyTime onto 0..1, for example nMyTime 5 and nNowTimes 3 give 2/4 =
            // 0.5.
            m_ProgressBar.value = (nNowTimes - 1) / (float)(nMyTime - 1);
            m_Times.text = nNowTimes.ToString();
            if (nStage == 1)
            {
                Tab_FindRewardBase tabBase = DataInstance<Tab_FindRewardBase>.Instance.GetDataById(vCurTab.BaseID);

                int nBindYuanbao = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao();  //绑定元宝 
                int nYuanbao = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao(); //自带元宝

                int VipPrice = 0;
                // Number of selected counts beyond the base count; only these are priced with the
                // extra cost.
                int nAdd = nNowTimes - nMaxTimes;
                if (nAdd > 0)
                {
                    Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(tabBase.ActicityBaseIDList[0]);
                    if (tab != null)
                    {
                        Tab_CopySceneLimit copyscene = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(tab.CopySceneID);
                        if (copyscene != null)
                        {
                            Tab_MopUpBase tabCost = DataInstance<Tab_MopUpBase>.Instance.GetDataById(copyscene.BuyCostID);
                            if (tabCost != null)
                            {
                                // For example base 3, extras 2, nNowTimes 5 and CountMaxList[0] 10
                                // give nAdd 2 and VipPrice 20, for a total of HighCost*5+20.
                                VipPrice = nAdd * tabCost.CountMaxList[0];
                            }
                        }
                    }
                }

                string color = Green;
                // Bound and own yuanbao are added together; the price turns red only when the sum
                // is below the total.
                if ((nBindYuanbao + nYuanbao) < tabBase.HighCost * nNowTimes + VipPrice)
                {
                    color = Red;
                }
                m_MoneyLabel.text = StrDictionary.GetClientDictionaryString(36015, color, (tabBase.HighCost * nNowTimes + VipPrice).ToString());

                if (VipPrice != 0)
                {
                    UIChecker.SetActive(m_VIPLabel.gameObject,true);
                    // VipPrice / nAdd gives back the price per extra count, 10 in the example
                    // above.
                    m_VIPLabel.text = StrDictionary.GetClientDictionaryString(36017, tabBase.HighCost, nNowTimes, VipPrice / nAdd, nAdd);
                }
                else
                {
                    UIChecker.SetActive(m_VIPLabel.gameObject, true);
                    m_VIPLabel.text = StrDictionary.GetClientDictionaryString(36018, tabBase.HighCost, nNowTimes);
                }
            }
            else
            {
                m_VIPLabel.gameObject.SetActive(false);
                Tab_FindRewardBase tabBase = DataInstance<Tab_FindRewardBase>.Instance.GetDataById(vCurTab.BaseID);

                long nBindMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindMoney();          //绑定铜钱
                string color = Green;
                // Only bound money is compared with LowCost times the count in this stage.
                if (nBindMoney < tabBase.LowCost * nNowTimes)
                {
                    color = Red;
                }
                UIChecker.SetActive(m_VIPLabel.gameObject, true);
                m_VIPLabel.text = StrDictionary.GetClientDictionaryString(36019, tabBase.LowCost, nNowTimes);
                m_MoneyLabel.text = StrDictionary.GetClientDictionaryString(36016, color, (tabBase.LowCost * nNowTimes).ToString());
            }
            // Clearing the flag limits redrawing to once per change rather than every frame.
            IsUpdate = false;
        }
    }

    void OnClickAdd()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Increments stop at nMyTime, so the base count plus any VIP extras is the maximum.
        if (nNowTimes < nMyTime)
        {
            nNowTimes++;
            IsUpdate = true;
        }
    }

    void OnClickSlider()
    {
        if (m_ProgressBar != null)
        {
            // IsUpdate is still true while Update assigns the slider value, so a change raised by
            // that assignment plays no sound; only a change made by the player does.
            if (IsUpdate == false)
            {
                GameManager.gameManager.SoundManager.PlaySoundEffect(23030);
            }
            // With exactly two counts the slider is snapped to one end, 0.5 and above to 1 and
            // below to 0, so it never rests between them.
            if (nMyTime == 2)
            {
                if (m_ProgressBar.value >= 0.5f && m_ProgressBar.value != 1)
                {
                    m_ProgressBar.value = 1;
                }
                if (m_ProgressBar.value < 0.5f && m_ProgressBar.value != 0)
                {
                    m_ProgressBar.value = 0;
                }
            }
            // Inverse of Update's mapping: value 0.5 with nMyTime 5 gives round(2)+1 = 3, then the
            // result is clamped to 1..nMyTime.
            int nCurrentTimes = Mathf.RoundToInt(m_ProgressBar.value * (nMyTime - 1)) + 1;
            if (nCurrentTimes < 1)
            {
                nCurrentTimes = 1;
            }
            if (nCurrentTimes > nMyTime)
            {
                nCurrentTimes = nMyTime;
            }
            nNowTimes = nCurrentTimes;
            m_Times.text = nNowTimes.ToString();
            //刷新界面
            if (nStage == 1)
            {
                // Redraws the labels directly with the same pricing as Update instead of setting
                // IsUpdate, so dragging updates the text at once.
                Tab_FindRewardBase tabBase = DataInstance<Tab_FindRewardBase>.Instance.GetDataById(vCurTab.BaseID);

                int nBindYuanbao = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao();  //绑定元宝 
                int nYuanbao = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao(); //自带元宝

                int nAdd = nNowTimes - nMaxTimes;
                int VipPrice = 0;
                if (nAdd > 0)
                {
                    Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(tabBase.ActicityBaseIDList[0]);
                    if (tab != null)
                    {
                        Tab_CopySceneLimit copyscene = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(tab.CopySceneID);
                        if (copyscene != null)
                        {
                            Tab_MopUpBase tabCost = DataInstance<Tab_MopUpBase>.Instance.GetDataById(copyscene.BuyCostID);
                            if (tabCost != null)
                            {
                                VipPrice = nAdd * tabCost.CountMaxList[0];
                            }
                        }
                    }
                }

                string color = Green;
                if ((nBindYuanbao + nYuanbao) < tabBase.HighCost * nNowTimes + VipPrice)
                {
                    color = Red;
                }
                m_MoneyLabel.text = StrDictionary.GetClientDictionaryString(36015, color, (tabBase.HighCost * nNowTimes + VipPrice).ToString());
                
                if (VipPrice != 0)
                {
                    m_VIPLabel.gameObject.SetActive(true);
                    m_VIPLabel.text = StrDictionary.GetClientDictionaryString(36017, tabBase.HighCost, nNowTimes, VipPrice / nAdd, nAdd);
                }
                else
                {
                    m_VIPLabel.gameObject.SetActive(true);
                    m_VIPLabel.text = StrDictionary.GetClientDictionaryString(36018, tabBase.HighCost, nNowTimes);
                }
            }
            else
            {
                Tab_FindRewardBase tabBase = DataInstance<Tab_FindRewardBase>.Instance.GetDataById(vCurTab.BaseID);

                long nBindMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindMoney();          //绑定铜钱
                string color = Green;
                if (nBindMoney < tabBase.LowCost * nNowTimes)
                {
                    color = Red;
                }
                m_VIPLabel.gameObject.SetActive(true);
                m_VIPLabel.text = StrDictionary.GetClientDictionaryString(36019, tabBase.LowCost, nNowTimes);

                m_MoneyLabel.text = StrDictionary.GetClientDictionaryString(36016, color, (tabBase.LowCost * nNowTimes).ToString());
            }
        }
    }

    void OnClickSub()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Decrements stop at 1, so at least one count is always selected.
        if (nNowTimes > 1)
        {
            nNowTimes--;
            IsUpdate = true;
        }
    }
    void OnClickCanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.CloseUI(214);
    }

    void OnClickOK()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Type 11 with nParam1 the stage, nParam2 the tab ID and nParam3 the chosen count; the
        // panel is not closed here.
        CG_RewardType vReward = new CG_RewardType();
        vReward.Type = 11;
        vReward.nParam1 = nStage;
        vReward.nParam2 = vCurTab.ID;
        vReward.nParam3 = nNowTimes;
        NetworkSystem.Instance.SendMessage(vReward);
    }
}
