/*
 * Runs a spin-the-wheel reward panel. Players gather points, and every 3000 points buys one spin.
 * Clicking spin sends request type 2, and the server answers through the Event_QianKunDuoBaoData
 * event with a type code. Type 2 starts the slider and wheel tweens. When the wheel tween
 * finishes, RandomEnd records the slot and, after half a second, sends claim request type 3. The
 * type 3 reply marks that slot as won. The isMoving flag and stopIndex carry state across this
 * round trip. Init also builds the list of ways to earn points, and a one-second timer keeps the
 * countdown label current.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class QianKunDuoBaoUI : ComponentBase
{
    /// <summary>
    /// One wrapper per reward slot, added in table order, so the server's RewIndex indexes it
    /// directly.
    /// </summary>
    List<QianKunDuoBaoReward> rewardList = new List<QianKunDuoBaoReward>();
    /// <summary>
    /// Six slot objects taken from attribute entries 0 to 5. Init indexes this array by reward
    /// position, so the player's table row must list at most six rewards.
    /// </summary>
    private GameObject[] rewardObjs;

    /// <summary>
    /// Ten earning rows from attribute entries 6 to 15. Row i is configured from getIntegralList[i]
    /// in Init.
    /// </summary>
    private GameObject[] missionObjs;
    private UIGrid missionGrid;
    
    /// <summary>
    /// Pool of history rows reused across UpdateRecord calls. Surplus rows are hidden, not
    /// destroyed.
    /// </summary>
    private List<GameObject> recordObjList = new List<GameObject>();
    private TweenRotation tr;
    private UISlider slider;
    private TweenSlider ts;
    private UILabel progressLabel;
    private UILabel leftTimeLabel;
    private GameObject recordPanel;
    private UIGrid recordGrid;
    private GameObject recordItem;
    private GameObject effectRoot1;
    private GameObject effectRoot2;
    private GameObject effectRoot5;
    private GameObject effectRoot6;
    private GameObject effectRoot7;
    private Transform effectRoot7Tr;
    private GameObject effectRoot8;
    private GameObject noRecordObj;
    private UILabel duobaoCount;
    private GameObject stopBtn;
    private UIScrollView sv;
    /// <summary>
    /// Slot where the last spin stopped, 0 before any spin. The next spin starts its angle here,
    /// and a type 3 reply marks this slot as won.
    /// </summary>
    private int stopIndex;
    /// <summary>
    /// True from the moment the spin request is sent until the wheel tween finishes. While true,
    /// spin clicks are ignored, the hint effect stays hidden, and Close or Stop end the spin early.
    /// </summary>
    private bool isMoving;
    /// <summary>
    /// Inspector-authored spin time, kept here because RandomStop and OnClickClose set tr.duration
    /// to 0 and RandomStart puts it back.
    /// </summary>
    private float spinDuration;
    
    /// <summary>
    /// Each path is passed to CreateEffect as both the resource and its key.
    /// </summary>
    private string effectName1 = "WSUIeffect/WS_UI_QKDB_cz_01";
    private string effectName2 = "WSUIeffect/WS_UI_QKDB_tishi_01";
    private string effectName3 = "WSUIeffect/WS_UI_QKDB_02";
    private string effectName4 = "WSUIeffect/WS_UI_QKDB_tianming_01";
    private string effectName5 = "WSUIeffect/WS_UI_QKDB_jindutiao_01";
    private string effectName6 = "WSUIeffect/WS_UI_QKDB_jindutiao_02";
    private string effectName7 = "WSUIeffect/WS_UI_jindutiao_lv_01";
    private string effectName8 = "WSUIeffect/WS_UI_QKDB_chouqu_01";

    /// <summary>
    /// Stays -1 until Init creates the countdown timer.
    /// </summary>
    private int timerId = -1;

    public override void Awake()
    {
        // The attribute lists follow a fixed index layout. Reordering them in the prefab breaks
        // every lookup below.
        var gameObjs = GetAttrList();
        rewardObjs = new GameObject[6];
        rewardObjs[0] = gameObjs.m_lstGameObj[0];
        rewardObjs[1] = gameObjs.m_lstGameObj[1];
        rewardObjs[2] = gameObjs.m_lstGameObj[2];
        rewardObjs[3] = gameObjs.m_lstGameObj[3];
        rewardObjs[4] = gameObjs.m_lstGameObj[4];
        rewardObjs[5] = gameObjs.m_lstGameObj[5];
        
        missionObjs = new GameObject[10];
        missionObjs[0] = gameObjs.m_lstGameObj[6];
        missionObjs[1] = gameObjs.m_lstGameObj[7];
        missionObjs[2] = gameObjs.m_lstGameObj[8];
        missionObjs[3] = gameObjs.m_lstGameObj[9];
        missionObjs[4] = gameObjs.m_lstGameObj[10];
        missionObjs[5] = gameObjs.m_lstGameObj[11];
        missionObjs[6] = gameObjs.m_lstGameObj[12];
        missionObjs[7] = gameObjs.m_lstGameObj[13];
        missionObjs[8] = gameObjs.m_lstGameObj[14];
        missionObjs[9] = gameObjs.m_lstGameObj[15];
        
        tr = gameObjs.m_lstGameObj[16].GetComponent<TweenRotation>();
        spinDuration = tr.duration;
        slider = gameObjs.m_lstGameObj[17].GetComponent<UISlider>();
        ts = gameObjs.m_lstGameObj[17].GetComponent<TweenSlider>();
        progressLabel = gameObjs.m_lstGameObj[18].GetComponent<UILabel>();
        leftTimeLabel = gameObjs.m_lstGameObj[19].GetComponent<UILabel>();
        recordPanel = gameObjs.m_lstGameObj[20];
        recordGrid = gameObjs.m_lstGameObj[21].GetComponent<UIGrid>();
        recordItem = gameObjs.m_lstGameObj[22];
        
        missionGrid = gameObjs.m_lstGameObj[23].GetComponent<UIGrid>();
        effectRoot1 = gameObjs.m_lstGameObj[24];
        effectRoot2 = gameObjs.m_lstGameObj[25];
        effectRoot5 = gameObjs.m_lstGameObj[26];
        effectRoot6 = gameObjs.m_lstGameObj[27];
        effectRoot7 = gameObjs.m_lstGameObj[28];
        effectRoot7Tr = effectRoot7.transform;
        noRecordObj = gameObjs.m_lstGameObj[29];
        duobaoCount = gameObjs.m_lstGameObj[30].GetComponent<UILabel>();
        effectRoot8 = gameObjs.m_lstGameObj[31];
        stopBtn = gameObjs.m_lstGameObj[32];
        sv = gameObjs.m_lstGameObj[33].GetComponent<UIScrollView>();
        
        // Buttons 0 to 4 are spin, close, help, open history and close history.
        gameObjs.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickDuoBao));
        gameObjs.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickClose));
        gameObjs.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickHelp));
        gameObjs.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickRecord));
        gameObjs.m_lstUIButton[4].onClick.Add(new EventDelegate(OnCloseRecord));
        stopBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(RandomStop));

        // The end of the wheel tween drives the claim step, whether the spin runs out or is cut
        // short.
        tr.SetOnFinished(RandomEnd);
        
        // Effects are created once under their roots. After this, only the roots' active state
        // changes.
        EffectManager.Instance.CreateEffect(effectName1, effectRoot1, 0, effectName1);
        EffectManager.Instance.CreateEffect(effectName2, effectRoot2, 0, effectName2);
        EffectManager.Instance.CreateEffect(effectName5, effectRoot5, 0, effectName5);
        EffectManager.Instance.CreateEffect(effectName6, effectRoot6, 0, effectName6);
        EffectManager.Instance.CreateEffect(effectName7, effectRoot7, 0, effectName7);
        EffectManager.Instance.CreateEffect(effectName8, effectRoot8, 0, effectName8);
        // Registers the data handler before Init runs.
        OnEnable();
        Init();

        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_QianKunDuoBaoData, UpdateData);
    }

    public override void OnDisable()
    {
        // Paired with the registration in OnEnable, so a hidden panel gets no data events.
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_QianKunDuoBaoData, UpdateData);
    }

    public override void OnDestroy()
    {
        // The timer may already be gone, because UpdateLeftTime removes it once the activity ends.
        TimerManager.Inst.RemoveTimer(timerId);
    }

    public override void Update()
    {
        // Keeps the glow at the tip of the bar: x = 452 × value, so a value of 0.5 puts it at 226.
        // The glow is hidden while the bar is empty. The activeSelf checks avoid calling SetActive
        // every frame.
        if (slider.value == 0)
        {
            if(effectRoot7.activeSelf)
                effectRoot7.SetActive(false);
        }
        else
        {
            if(!effectRoot7.activeSelf)
                effectRoot7.SetActive(true);
            effectRoot7Tr.localPosition = new Vector3(452*slider.value, 0, 0);    
        }
    }

    private void Init()
    {
        var duoBaoData = GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData.DuoBaoData;
        var curIntegral = duoBaoData.Integral;
        // The label shows raw points over 3000, so 7500 points reads 7500/3000.
        progressLabel.text = curIntegral+"/"+3000;
        slider.value = curIntegral/3000f;
        // Spins available are the whole multiples of 3000, capped by the number of rewards not yet
        // won in row 1. For example, 7500 points with 6 rewards and 5 won gives min(1, 2) = 1.
        var totalCount = curIntegral / 3000;
        totalCount = Mathf.Min(DataInstance<Tab_QianKunDuoBaoBase>.Instance.GetDataById(1).RewItemListList.Count - duoBaoData.RewList.Count, totalCount);
        
        duobaoCount.text = totalCount.ToString();
        duobaoCount.gameObject.SetActive(totalCount>0);
        
        // Shown only when at least one spin is affordable.
        effectRoot5.SetActive(curIntegral>=3000);
        UpdateEffectState();
        
        // The immediate call fills the label without waiting for the first tick.
        timerId = TimerManager.Inst.CreateTimer(0, 1f, UpdateLeftTime);
        UpdateLeftTime(null);

        Tab_QianKunDuoBaoBase missionData = null;
        var missionList = DataInstance<Tab_QianKunDuoBaoBase>.Instance.ListData;
        // Picks the last row whose MenPai matches the main player's. The table must contain such a
        // row, because the loop below reads missionData.
        for (int i = 0; i < missionList.Count; i++)
        {
            if (missionList[i].MenPai == Singleton<ObjManager>.GetInstance().MainPlayer.MenPai)
            {
                missionData = missionList[i];
            }
        }
        for (int i = 0; i < missionData.RewItemListList.Count; i++)
        {
            QianKunDuoBaoReward reward = new QianKunDuoBaoReward(rewardObjs[i]);
            // RewList holds the indices of slots already won.
            var isGet = duoBaoData.RewList.Contains(i);
            reward.Init(missionData.RewItemListList[i], missionData.RewItemNumList[i], isGet);
            rewardList.Add(reward);
        }
        
        
        // Each getIntegralList entry lines up with the missionObjs row of the same index.
        var getIntegralList = DataInstance<Tab_QianKunDuoBaoGetIntegral>.Instance.ListData;
        var missionObj = missionObjs[0].transform;
        missionObj.Find("Des").GetComponent<UILabel>().text = getIntegralList[0].DescStr;
        // FunIntegralCount entries encode type × 1000 + count, so 1002 means type 1 with a count
        // of 2. Find returns 0 when no entry matches, which reads as a count of 0.
        var records = duoBaoData.FunIntegralCount.Find(x => x / 1000 == 1);//类型1、副本活动
        records %= 1000;
        if (records > 0)//今日已经增加
        {
            // Completed rows are renamed to 1xx and pending rows to 0xx. If the grid sorts by
            // name, Reposition lists completed rows after pending ones.
            missionObj.name = "mission101";
            missionObj.Find("Btn").gameObject.SetActive(false);
            missionObj.Find("Complete").gameObject.SetActive(true);
        }
        else
        {
            missionObj.name = "mission001";
            // The double badge stays until the recorded count reaches the table's DoubleCount.
            missionObj.Find("Double").gameObject.SetActive(records < getIntegralList[0].DoubleCount);
            missionObj.Find("Tuijian").gameObject.SetActive(getIntegralList[0].TuiJian==1);
            // Icon and badge effects are only created for rows that are still pending.
            EffectManager.Instance.CreateEffect(effectName3, missionObj.Find("Icon").gameObject, 0, effectName3);
            EffectManager.Instance.CreateEffect(effectName4, missionObj.Find("Double").gameObject, 0, effectName4);
            UIEventListener.Get(missionObj.Find("Btn").gameObject).onClick = go =>
            {
                UIManager.AddCacheUIInfoToUI(UiId.BOSS_MAIN_UI, 1);
                UIManager.ShowUI(UiId.BOSS_MAIN_UI);
            };
        }
        
        missionObj = missionObjs[1].transform;
        var type = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestCostType);
        // Types 1 and 2 use dictionary text 2003231. Type 3 counts as done, and any other value
        // uses the table text. Both pending branches always show the double badge.
        if (type == 1 || type == 2)//钻石投资
        {
            missionObj.name = "mission002";
            missionObj.Find("Des").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2003231);
            missionObj.Find("Double").gameObject.SetActive(true);
            missionObj.Find("Tuijian").gameObject.SetActive(getIntegralList[1].TuiJian==1);
            EffectManager.Instance.CreateEffect(effectName3, missionObj.Find("Icon").gameObject, 0, effectName3);
            EffectManager.Instance.CreateEffect(effectName4, missionObj.Find("Double").gameObject, 0, effectName4);
            UIEventListener.Get(missionObj.Find("Btn").gameObject).onClick = (go) =>
            {
                // Players below level 100 only get a tip, and the invest UI does not open.
                if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 100)
                {
                    MessageTipManager.ShowTips(14516);
                    return;
                }
                UIManager.AddCacheUIInfoToUI(UiId.ZUANSHI_INVEST_UI, 5);
                UIManager.ShowUI(UiId.ZUANSHI_INVEST_UI);
            };
        }
        else if (type == 3)
        {
            missionObj.name = "mission102";
            missionObj.Find("Des").GetComponent<UILabel>().text = getIntegralList[1].DescStr;
            missionObj.Find("Btn").gameObject.SetActive(false);
            missionObj.Find("Complete").gameObject.SetActive(true);
            missionObj.Find("Double").gameObject.SetActive(false);
        }
        else
        {
            missionObj.name = "mission002";
            missionObj.Find("Des").GetComponent<UILabel>().text = getIntegralList[1].DescStr;
            missionObj.Find("Double").gameObject.SetActive(true);
            missionObj.Find("Tuijian").gameObject.SetActive(getIntegralList[1].TuiJian==1);
            EffectManager.Instance.CreateEffect(effectName3, missionObj.Find("Icon").gameObject, 0, effectName3);
            EffectManager.Instance.CreateEffect(effectName4, missionObj.Find("Double").gameObject, 0, effectName4);
            UIEventListener.Get(missionObj.Find("Btn").gameObject).onClick = (go) =>
            {
                if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 100)
                {
                    MessageTipManager.ShowTips(14516);
                    return;
                }
                UIManager.AddCacheUIInfoToUI(UiId.ZUANSHI_INVEST_UI, 5);
                UIManager.ShowUI(UiId.ZUANSHI_INVEST_UI);
            };
        }
        
        missionObj = missionObjs[2].transform;
        missionObj.Find("Des").GetComponent<UILabel>().text = getIntegralList[2].DescStr;
        // A BOSS invest flag of 1 marks this row as done.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_BOSSInvestType) == 1)
        {
            missionObj.name = "mission103";
            missionObj.Find("Btn").gameObject.SetActive(false);
            missionObj.Find("Complete").gameObject.SetActive(true);
        }
        else
        {
            missionObj.name = "mission003";
            records = duoBaoData.FunIntegralCount.Find(x => x / 1000 == 3);//类型3、BOSS投资
            records %= 1000;
            missionObj.Find("Double").gameObject.SetActive(records < getIntegralList[2].DoubleCount);
            missionObj.Find("Tuijian").gameObject.SetActive(getIntegralList[2].TuiJian==1);
            EffectManager.Instance.CreateEffect(effectName3, missionObj.Find("Icon").gameObject, 0, effectName3);
            EffectManager.Instance.CreateEffect(effectName4, missionObj.Find("Double").gameObject, 0, effectName4);
            UIEventListener.Get(missionObj.Find("Btn").gameObject).onClick = (go) =>
            {
                UIManager.AddCacheUIInfoToUI(UiId.ZUANSHI_INVEST_UI, 7);
                UIManager.ShowUI(UiId.ZUANSHI_INVEST_UI);
            };
        }
        
        missionObj = missionObjs[3].transform;
        missionObj.Find("Des").GetComponent<UILabel>().text = getIntegralList[3].DescStr;
        // Done while the monthly card is still active, as judged by GetYueKaState.
        if (GetYueKaState())//购买
        {
            missionObj.name = "mission104";
            missionObj.Find("Btn").gameObject.SetActive(false);
            missionObj.Find("Complete").gameObject.SetActive(true);
        }
        else
        {
            missionObj.name = "mission004";
            records = duoBaoData.FunIntegralCount.Find(x => x / 1000 == 4);//类型4、月卡投资
            records %= 1000;
            missionObj.Find("Double").gameObject.SetActive(records < getIntegralList[3].DoubleCount);
            missionObj.Find("Tuijian").gameObject.SetActive(getIntegralList[3].TuiJian==1);
            EffectManager.Instance.CreateEffect(effectName3, missionObj.Find("Icon").gameObject, 0, effectName3);
            EffectManager.Instance.CreateEffect(effectName4, missionObj.Find("Double").gameObject, 0, effectName4);
            UIEventListener.Get(missionObj.Find("Btn").gameObject).onClick = (go) =>
            {
                UIManager.AddCacheUIInfoToUI(UiId.ZUANSHI_INVEST_UI, 6);
                UIManager.ShowUI(UiId.ZUANSHI_INVEST_UI);
            };
        }
        
        missionObj = missionObjs[4].transform;
        missionObj.Find("Des").GetComponent<UILabel>().text = getIntegralList[4].DescStr;
        if (GameManager.gameManager.PlayerDataPool.VIPInvestData.IsHaveVIPInvest())//购买
        {
            missionObj.name = "mission105";
            missionObj.Find("Btn").gameObject.SetActive(false);
            missionObj.Find("Complete").gameObject.SetActive(true);
        }
        else
        {
            missionObj.name = "mission005";
            records = duoBaoData.FunIntegralCount.Find(x => x / 1000 == 5);//类型5、VIP投资
            records %= 1000;
            
            missionObj.Find("Double").gameObject.SetActive(records < getIntegralList[4].DoubleCount);
            missionObj.Find("Tuijian").gameObject.SetActive(getIntegralList[4].TuiJian==1);
            EffectManager.Instance.CreateEffect(effectName3, missionObj.Find("Icon").gameObject, 0, effectName3);
            EffectManager.Instance.CreateEffect(effectName4, missionObj.Find("Double").gameObject, 0, effectName4);
            UIEventListener.Get(missionObj.Find("Btn").gameObject).onClick = (go) =>
            {
                UIManager.AddCacheUIInfoToUI(UiId.ZUANSHI_INVEST_UI, 8);
                UIManager.ShowUI(UiId.ZUANSHI_INVEST_UI);
            };
        }
        
        missionObj = missionObjs[5].transform;
        missionObj.Find("Des").GetComponent<UILabel>().text = getIntegralList[5].DescStr;
        var maxCount = DataInstance<Tab_PurchaseAndRestitut>.Instance.ListData.Count;
        var curCount = GameManager.gameManager.PlayerDataPool.LingYuanGouData.Count;
        // Done once the player's purchase count equals the number of table rows.
        if (maxCount == curCount)//全部购买
        {
            missionObj.name = "mission106";
            missionObj.Find("Btn").gameObject.SetActive(false);
            missionObj.Find("Complete").gameObject.SetActive(true);
        }
        else
        {
            missionObj.name = "mission006";
            records = duoBaoData.FunIntegralCount.Find(x => x / 1000 == 6);//类型6、领元购
            records %= 1000;
            missionObj.Find("Double").gameObject.SetActive((records < getIntegralList[5].DoubleCount));
            missionObj.Find("Tuijian").gameObject.SetActive(getIntegralList[5].TuiJian==1);
            EffectManager.Instance.CreateEffect(effectName3, missionObj.Find("Icon").gameObject, 0, effectName3);
            EffectManager.Instance.CreateEffect(effectName4, missionObj.Find("Double").gameObject, 0, effectName4);
            UIEventListener.Get(missionObj.Find("Btn").gameObject).onClick = (go) =>
            {
                UIManager.ShowUI(UiId.BUY_YUAN_ALL_UI);
            };
        }
        
        // This row is always pending and never gets a completed state.
        missionObj = missionObjs[6].transform;
        missionObj.name = "mission007";
        missionObj.Find("Des").GetComponent<UILabel>().text = getIntegralList[6].DescStr;
        records = duoBaoData.FunIntegralCount.Find(x => x / 1000 == 7);//类型7、七日签到
        records %= 1000;
        missionObj.Find("Double").gameObject.SetActive(records < getIntegralList[6].DoubleCount);
        missionObj.Find("Tuijian").gameObject.SetActive(getIntegralList[6].TuiJian==1);
        EffectManager.Instance.CreateEffect(effectName3, missionObj.Find("Icon").gameObject, 0, effectName3);
        EffectManager.Instance.CreateEffect(effectName4, missionObj.Find("Double").gameObject, 0, effectName4);
        UIEventListener.Get(missionObj.Find("Btn").gameObject).onClick = (go) =>
        {
            // Once the currency UI has opened, the callback selects cached tab 0 and fires the
            // panel-switch event.
            UIManager.ShowUI(UiId.HUOBI_UI, new UILoadTask.OnOpenUIDelegate((bSync, vParam) =>
                    {
                        UIManager.AddCacheUIInfo(0);
                        CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                    })
                );
        };

        // The eighth row is always hidden. The ninth row shows only when function-open bit 237 is
        // set.
        missionObjs[7].SetActive(false);
        if(BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 237))
        {
            missionObj = missionObjs[8].transform;
            missionObj.name = "mission009";
            missionObj.Find("Des").GetComponent<UILabel>().text = getIntegralList[8].DescStr;
            records = duoBaoData.FunIntegralCount.Find(x => x / 1000 == 9);
            records %= 1000;
            missionObj.Find("Double").gameObject.SetActive(records < getIntegralList[8].DoubleCount);
            missionObj.Find("Tuijian").gameObject.SetActive(getIntegralList[8].TuiJian==1);
            EffectManager.Instance.CreateEffect(effectName3, missionObj.Find("Icon").gameObject, 0, effectName3);
            EffectManager.Instance.CreateEffect(effectName4, missionObj.Find("Double").gameObject, 0, effectName4);
            UIEventListener.Get(missionObj.Find("Btn").gameObject).onClick = (go) =>
            {
                UIManager.ShowUI(UiId.HUOBI_UI, new UILoadTask.OnOpenUIDelegate((bSync, vParam) =>
                        {
                            UIManager.AddCacheUIInfo(3);
                            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                        })
                    );
            };
        }
        else
        {
            missionObjs[8].SetActive(false);
        }
        
        missionObj = missionObjs[9].transform;
        missionObj.name = "mission010";
        missionObj.Find("Des").GetComponent<UILabel>().text = getIntegralList[9].DescStr;
        records = duoBaoData.FunIntegralCount.Find(x => x/1000==10);//类型10、活动商店
        records %= 1000;
        missionObj.Find("Double").gameObject.SetActive(records < getIntegralList[9].DoubleCount);
        missionObj.Find("Tuijian").gameObject.SetActive(getIntegralList[9].TuiJian==1);
        EffectManager.Instance.CreateEffect(effectName3, missionObj.Find("Icon").gameObject, 0, effectName3);
        EffectManager.Instance.CreateEffect(effectName4, missionObj.Find("Double").gameObject, 0, effectName4);
        UIEventListener.Get(missionObj.Find("Btn").gameObject).onClick = (go) =>
        {
            UIManager.ShowUI((UiId.ONLINE_SHOP_MALL));
        };
        
        // Lays the rows out again after the renaming and hiding, then scrolls back to the top.
        missionGrid.Reposition();
        sv.ResetPosition();
    }

    /// <summary>
    /// Shows the spin hint only when every gate passes: the activity is not past ActEndTime, no
    /// spin is running, rewards remain, and points reach 3000. The checks mirror OnClickDuoBao,
    /// except that the click checks ActContinueTime instead.
    /// </summary>
    private void UpdateEffectState()
    {
        var duoBaoData = GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData;
        var now=ServerTimeHelper.GetCurDateTime();
        // The stored value is treated as DateTime ticks.
        if (new DateTime(duoBaoData.ActEndTime) < now)
        {
            effectRoot2.SetActive(false);
            return;
        }

        if (isMoving)
        {
            effectRoot2.SetActive(false);
            return;
        }
        
        var maxSize = DataInstance<Tab_QianKunDuoBaoBase>.Instance.GetDataById(1).RewItemListList.Count;
        if (duoBaoData.DuoBaoData.RewList.Count >= maxSize)
        {
            effectRoot2.SetActive(false);
            return;
        }

        if (duoBaoData.DuoBaoData.Integral < 3000)
        {
            effectRoot2.SetActive(false);
            return;
        }

        effectRoot2.SetActive(true);

    }
    
    private bool GetYueKaState()//是否购买月卡
    {
        var playerSM = GameManager.gameManager.MissionManager.Missions;
        // The start day is stored as a yymmdd integer: time / 10000 + 2000 gives the year, time /
        // 100 % 100 the month, and time % 100 the day.
        var time = playerSM.GetMissionDataById(EMissionDataId.EMD_YueKaStartTime);

        var now = ServerTimeHelper.GetCurDateTime();
        var temp = now.Year % 100 * 10000 + now.Month * 100 + now.Day;
        var temp2 = DateTime.DaysInMonth(temp / 10000 + 2000, temp / 100 % 100);
        // With no stored start, the date falls back to year 1, so the difference is huge and the
        // result is false.
        DateTime ykStartTime = new DateTime (1, 1, 1);

        if (time != 0)
            ykStartTime = new DateTime(time / 10000 + 2000, time / 100 % 100, time % 100);

        // Compares the current time, including time of day, with midnight of the start day. So the
        // result is true up to exactly 30 days later and false later that same day.
        return (now - ykStartTime).TotalDays <= 30;
    }

    private void OnClickDuoBao()
    {
        var duoBaoData = GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData;
        var now=ServerTimeHelper.GetCurDateTime();
        // The spin is refused once the activity's continue time has passed, before any other
        // check.
        if (new DateTime(duoBaoData.ActContinueTime) < now)
        {
            MessageTipManager.ShowTips(30002014);
            return;
        }
        
        if (isMoving)
        {
            return;
        }

        var maxSize = DataInstance<Tab_QianKunDuoBaoBase>.Instance.GetDataById(1).RewItemListList.Count;
        if (duoBaoData.DuoBaoData.RewList.Count >= maxSize)
        {
            MessageTipManager.ShowTips(30002001);
            return;
        }

        if (duoBaoData.DuoBaoData.Integral < 3000)
        {
            // The tip shows the missing points; for example, 2200 points shows 800.
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(30002000, 3000 - duoBaoData.DuoBaoData.Integral));
            return;
        }
        // At least one free bag slot is required.
        if (GameManager.gameManager.PlayerDataPool.TotalBagSize - GameManager.gameManager.PlayerDataPool.BackPack.GetItemCount() <= 0)
        {
            MessageTipManager.ShowTips(11325);
            return;
        }

        // Set before sending, so repeated clicks are ignored. The wheel starts only when the
        // server's type 2 reply arrives.
        isMoving = true;
        CG_QianKunDuoBao cg = new CG_QianKunDuoBao();
        cg.Type = 2;
        NetworkSystem.Instance.SendMessage(cg);
    }

    private void UpdateData(int type)
    {
        // The codes match the request types: 2 is the draw result, 3 the claim confirmation and 4
        // the history list.
        switch (type)
        {
            case 2:
                RandomStart();
                UpdateEffectState();
                break;
            case 3:
                // stopIndex was set in RandomEnd just before the claim was sent, so this marks the
                // slot just won.
                rewardList[stopIndex].UpdateState(true);
                UpdateEffectState();
                break;
            case 4:
                UpdateRecord();
                break;
        }
    }

    private void RandomStart()
    {
        stopBtn.SetActive(true);
        var duoBaoData = GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData;
        var curIntegral = duoBaoData.DuoBaoData.Integral;
        // Shows the points left after this spin: 7500 becomes 4500/3000, with min(remaining
        // rewards, 1) spins left.
        curIntegral -= 3000;//3000分抽一次
        progressLabel.text = curIntegral+"/3000";

        var totalCount = curIntegral / 3000;
        totalCount = Mathf.Min(DataInstance<Tab_QianKunDuoBaoBase>.Instance.GetDataById(1).RewItemListList.Count - duoBaoData.DuoBaoData.RewList.Count, totalCount);
        duobaoCount.text = totalCount.ToString();
        duobaoCount.gameObject.SetActive(totalCount>0);
        // Tweens the bar from what it shows now to the new fraction, for example 4500/3000 = 1.5.
        ts.from = slider.value;
        ts.to = curIntegral/3000f;
        ts.ResetToBeginning();
        ts.PlayForward();
        // Turning the effect off and on replays it.
        effectRoot6.SetActive(false);
        effectRoot6.SetActive(true);
        
        effectRoot5.SetActive(curIntegral >= 3000);
        
        var idx = duoBaoData.DuoBaoData.RewIndex;
        // Each slot spans 60 degrees. The spin starts where the wheel last stopped and ends five
        // full turns (-1800) past the target slot. For example, stopIndex 2 and RewIndex 4 go from
        // -120 to -2040.
        tr.from.z = -stopIndex*60;
        tr.to.z = -1800-idx*60;
        // Restores the duration, which a stop or close may have set to 0.
        tr.duration = spinDuration;
        tr.ResetToBeginning();
        tr.PlayForward();
        
        effectRoot8.SetActive(false);
        effectRoot8.SetActive(true);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22012, 1f);
    }

    private void RandomEnd()
    {
        // Takes the slot from the server data, not from the wheel angle. The hint effect stays
        // hidden until the type 3 reply calls UpdateEffectState.
        stopIndex = GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData.DuoBaoData.RewIndex;
        rewardList[stopIndex].SetEffectState(true);
        isMoving = false;
        // The coroutine sends the claim request after a short delay.
        AddAndProcessCoroutine(GetReward());
    }

    private void RandomStop()
    {
        if (isMoving)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
            // With zero duration the tween finishes at once, which fires RandomEnd and claims the
            // reward.
            tr.duration = 0;
        }
    }

    private IEnumerator GetReward()
    {
        // The pause lets the winning slot's highlight show before the claim request goes out.
        yield return new WaitForSeconds(0.5f);
        CG_QianKunDuoBao cg = new CG_QianKunDuoBao();
        cg.Type = 3;
        NetworkSystem.Instance.SendMessage(cg);
    }

    /// <summary>
    /// The argument is unused; it fits the timer callback, and Init passes null.
    /// </summary>
    private void UpdateLeftTime(object o)
    {
        var duoBaoData = GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData;
        var now=ServerTimeHelper.GetCurDateTime();
        var endTime = new DateTime(duoBaoData.ActEndTime);
        if (endTime > now)
        {
            var leftTime = (endTime - now).TotalSeconds;
            // Whole seconds are split into parts. For example, 90061 seconds gives 1 day, 1 hour,
            // 1 minute and 1 second.
            var day = (int)leftTime/3600/24;
            var hour = (int)leftTime/3600%24;
            var min = (int)leftTime%3600/60;
            var sec = (int)leftTime%60;
            leftTimeLabel.text = StrDictionary.GetClientDictionaryString(30002006, day, hour, min, sec);
        }
        else
        {
            leftTimeLabel.text = StrDictionary.GetClientDictionaryString(30002015);
            // After the activity ends, the timer removes itself, so the label stays on the ended
            // text.
            TimerManager.Inst.RemoveTimer(timerId);
        }
    }

    private void UpdateRecord()
    {
        var list = GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData.HistoryDuoBaoData;
        // The "no records" marker shows for both a null list and an empty one.
        noRecordObj.SetActive(list==null || list.Count == 0);
        if(list==null)
            return;
        // Reverses the pool's list in place, so entries are shown from last stored to first.
        list.Reverse();
        for (int i = 0; i < list.Count; i++)
        {
            GameObject recordObj = null;
            // Reuses pooled rows first and clones the template only when the pool runs short.
            if (i < recordObjList.Count)
            {
                recordObj = recordObjList[i];
            }
            else
            {
                recordObj = NGUITools.AddChild(recordGrid.gameObject, recordItem);
                recordObjList.Add(recordObj);
            }
            recordObj.SetActive(true);
            // Background shows on even rows to give alternating stripes.
            recordObj.transform.Find("Bg").gameObject.SetActive(i%2==0);
            var label = recordObj.GetComponentInChildren<UILabel>();

            var item = DataInstance<Tab_CommonItem>.Instance.GetDataById(list[i].ItemId);
            if (item != null)
            {
                // The name gets a colour prefix based on item quality. Rows whose item id is
                // missing from the table keep their previous text.
                var quality = Utils.GetFellowNameColor(item.Quality) + list[i].ItemName;
                label.text = StrDictionary.GetClientDictionaryString(30002009, list[i].Name, quality);
            }
        }

        // Hides leftover rows from an earlier, longer list.
        for (int i = list.Count; i < recordObjList.Count; i++)
        {
            recordObjList[i].SetActive(false);
        }

        recordGrid.Reposition();
    }

    private void OnClickRecord()
    {
        // The panel opens at once. Its content is filled when the type 4 reply reaches
        // UpdateRecord.
        recordPanel.SetActive(true);
        CG_QianKunDuoBao cg = new CG_QianKunDuoBao();
        cg.Type = 4;
        NetworkSystem.Instance.SendMessage(cg);
    }

    private void OnCloseRecord()
    {
        recordPanel.SetActive(false);
    }

    private void OnClickHelp()
    {
        var cDic = StrDictionary.GetClientDictionaryString(30002012);
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(30002007), cDic, NGUIText.Alignment.Left, 0);
    }
    
    private void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
        // During a spin, Close acts like the stop button and finishes the wheel instead of
        // closing. A second press after the spin ends closes the UI.
        if (isMoving)
        {
            tr.duration = 0;
        }
        else
        {
            UIManager.CloseUI(UiId.CURVEZONE_UI);
        }
    }
}
