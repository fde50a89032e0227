/*
 * Drives one tier's draw panel: Init builds reward slots, a point bar, a countdown and a task list
 * from GMHaoLiData and the config tables. A draw goes through a fixed round trip. OnClickDuoBao
 * checks the rules and sends request type 2. UpdateData receives event type 2 and calls
 * RandomStart, which spins the wheel. When the spin finishes, RandomEnd marks the slot and, after
 * half a second, sends type 3. Event type 3 then flags that slot as taken. isMoving blocks a new
 * draw while the wheel spins, and stopIndex carries the landing slot between these steps. The
 * history button uses the same pattern with type 4.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;


public class GMHaoLiLogic : ComponentBase
{
    /// <summary>
    /// One wrapper per reward row, in RewItemListList order. stopIndex indexes this list, so it
    /// must hold a slot for every index the server can return.
    /// </summary>
    private List<QianKunDuoBaoReward> rewardList = new List<QianKunDuoBaoReward>();
    /// <summary>
    /// The six wheel slots. The rotation maths assumes 60 degrees per slot, and six slots make one
    /// full turn.
    /// </summary>
    private GameObject[] rewardObjs;
    private GameObject[] missionObjs;
    private UIGrid missionGrid;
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

    private string effectName1 = "WSUIeffect/WS_UI_QKDB_cz_01";
    private string effectName2 = "WSUIeffect/WS_UI_QKDB_tishi_01";
    private string effectName3 = "WSUIeffect/WS_UI_QKDB_02";
    private string effectName4 = "WSUIeffect/WS_UI_QKDB_tianming_01";
    private string effectName5 = "WSUIeffect/WS_UI_QKDB_jindutiao_01";
    private string effectName6 = "WSUIeffect/WS_UI_QKDB_jindutiao_02";
    private string effectName7 = "WSUIeffect/WS_UI_jindutiao_lv_01";
    private string effectName8 = "WSUIeffect/WS_UI_QKDB_chouqu_01";

    private UIScrollView sv;
    private List<GameObject> recordObjList = new List<GameObject>();

    /// <summary>
    /// Countdown timer handle. It stays -1 until Init creates the timer.
    /// </summary>
    private int timerId = -1;
    /// <summary>
    /// Slot the wheel currently rests on. The next spin starts from here.
    /// </summary>
    private int stopIndex = 0;
    /// <summary>
    /// True from the draw request until the spin tween finishes. It blocks new draws and makes the
    /// stop and close buttons skip the spin.
    /// </summary>
    private bool isMoving = false;
    /// <summary>
    /// Spin length as configured on the tween. It is restored before each spin because the stop
    /// button sets the duration to zero.
    /// </summary>
    private float trDuration;

    /// <summary>
    /// Pool parent for the task rows. It is created once and reused on later Init calls.
    /// </summary>
    private GameObject itemRoot01;

    /// <summary>
    /// Reward row for the player's MenPai and the selected tier. It stays null when no row matches,
    /// and most handlers then return early.
    /// </summary>
    private Tab_QianKunDuoBaoBase1 rewardData = null;

    #region Unity生命周期
    public override void Awake()
    {
        // The attribute list is positional. Indices 0-5 are reward slots, 6-15 are task objects,
        // and the later indices are fixed widgets, so the prefab order must match.
        AttributeList attrList = GetAttrList();
        rewardObjs = new GameObject[6];
        rewardObjs[0] = attrList.m_lstGameObj[0];
        rewardObjs[1] = attrList.m_lstGameObj[1];
        rewardObjs[2] = attrList.m_lstGameObj[2];
        rewardObjs[3] = attrList.m_lstGameObj[3];
        rewardObjs[4] = attrList.m_lstGameObj[4];
        rewardObjs[5] = attrList.m_lstGameObj[5];
        missionObjs = new GameObject[10];
        missionObjs[0] = attrList.m_lstGameObj[6];
        missionObjs[1] = attrList.m_lstGameObj[7];
        missionObjs[2] = attrList.m_lstGameObj[8];
        missionObjs[3] = attrList.m_lstGameObj[9];
        missionObjs[4] = attrList.m_lstGameObj[10];
        missionObjs[5] = attrList.m_lstGameObj[11];
        missionObjs[6] = attrList.m_lstGameObj[12];
        missionObjs[7] = attrList.m_lstGameObj[13];
        missionObjs[8] = attrList.m_lstGameObj[14];
        missionObjs[9] = attrList.m_lstGameObj[15];
        tr = attrList.m_lstGameObj[16].GetComponent<TweenRotation>();
        trDuration = tr.duration;
        slider = attrList.m_lstGameObj[17].GetComponent<UISlider>();
        ts = attrList.m_lstGameObj[17].GetComponent<TweenSlider>();
        progressLabel = attrList.m_lstGameObj[18].GetComponent<UILabel>();
        leftTimeLabel = attrList.m_lstGameObj[19].GetComponent<UILabel>();
        recordPanel = attrList.m_lstGameObj[20];
        recordGrid = attrList.m_lstGameObj[21].GetComponent<UIGrid>();
        recordItem = attrList.m_lstGameObj[22];
        missionGrid = attrList.m_lstGameObj[23].GetComponent<UIGrid>();
        effectRoot1 = attrList.m_lstGameObj[24];
        effectRoot2 = attrList.m_lstGameObj[25];
        effectRoot5 = attrList.m_lstGameObj[26];
        effectRoot6 = attrList.m_lstGameObj[27];
        effectRoot7 = attrList.m_lstGameObj[28];
        effectRoot7Tr = effectRoot7.transform;
        noRecordObj = attrList.m_lstGameObj[29];
        duobaoCount = attrList.m_lstGameObj[30].GetComponent<UILabel>();
        effectRoot8 = attrList.m_lstGameObj[31];

        stopBtn = attrList.m_lstGameObj[32];
        sv = attrList.m_lstGameObj[33].GetComponent<UIScrollView>();
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickDuoBao));
        // Button index 1 is hidden and never gets a handler.
        attrList.m_lstUIButton[1].gameObject.SetActive(false);
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickHelp));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickRecord));
        attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnCloseRecord));

        stopBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(RandomStop));


        // RandomEnd runs when the spin tween completes, whether it runs its full length or is cut
        // short.
        tr.SetOnFinished(RandomEnd);

        // These effects are created once here. Later code only toggles their roots on and off.
        EffectManager.Instance.CreateEffect(effectName2, effectRoot2, 0, effectName2, -1, null, false);
        EffectManager.Instance.CreateEffect(effectName5, effectRoot5, 0, effectName5, -1, null, false);
        EffectManager.Instance.CreateEffect(effectName6, effectRoot6, 0, effectName6, -1, null, false);
        EffectManager.Instance.CreateEffect(effectName7, effectRoot7, 0, effectName7, -1, null, false);
        EffectManager.Instance.CreateEffect(effectName8, effectRoot8, 0, effectName8, -1, null, false);

        transform.Find("Time")?.gameObject.SetActive(false);

        // Handlers are registered before Init so that data events arriving after setup reach this
        // panel.
        OnEnable();
        Init();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_GMHaoLiData, UpdateData);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateGMHaoLiRedPoint, UpdateEffectState);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_GMHaoLiData, UpdateData);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateGMHaoLiRedPoint, UpdateEffectState);
    }

    public override void OnDestroy()
    {
        TimerManager.Inst.RemoveTimer(timerId);
    }
    /// <summary>
    /// Keeps effect 7 at the fill edge of the point bar. At value 0.5 it sits at x = 226, and at 1
    /// it sits at x = 452. It is hidden while the bar is empty.
    /// </summary>
    public override void Update()
    {
        if (slider.value == 0)
        {
            if (effectRoot7.activeSelf)
            {
                effectRoot7.SetActive(false);
            }
            return;
        }
        else
        {
            if (!effectRoot7.activeSelf)
            {
                effectRoot7.SetActive(true);
            }
            effectRoot7Tr.localPosition = new Vector3(452 * slider.value, 0, 0);
        }
    }
    #endregion

    #region 数据初始化及活动时间相关
    private void Init()
    {
        var data = GameManager.gameManager.PlayerDataPool.GMHaoLiData.DuoBaoData;
        if (data == null)
            return;
        var doBaoData = GameManager.gameManager.PlayerDataPool.GMHaoLiData;

        if (doBaoData == null)
        {
            return;
        }

        // One draw needs 3000 points. For example, 4500 points gives the label "4500/3000" and a
        // slider value of 1.5.
        int curProgress = data.Integral;
        progressLabel.text = curProgress + "/3000";
        slider.value = curProgress / 3000f;
        int rewCount = curProgress / 3000;
        // Effect 5 signals that there are enough points for a draw.
        effectRoot5.SetActive(curProgress >= 3000);

        // 抽取提示特效
        UpdateEffectState();
        // 活动时间及刷新
        timerId = TimerManager.Inst.CreateTimer(0, 1, -1, false, UpdateLeftTime);
        UpdateLeftTime(null);
        // 溯源积分对应物品
        List<Tab_QianKunDuoBaoBase1> tabList = DataInstance<Tab_QianKunDuoBaoBase1>.Instance.ListData;
        // No break, so the last row matching both MenPai and the tier index chosen by the tab
        // wins.
        for (int i = 0; i < tabList.Count; i++)
        {
            if (tabList[i].MenPai == Singleton<ObjManager>.GetInstance().MainPlayer.MenPai && tabList[i].Quality == GameManager.gameManager.PlayerDataPool.GMHaoLiIndex)
            {
                rewardData = tabList[i];
            }
        }
        // A missing row for this MenPai and tier returns before the slots are built; each reward
        // index must also have a matching slot in rewardObjs.
        if (rewardData == null)
            return;
        for (int i = 0; i < rewardData.RewItemListList.Count; i++)
        {
            // Slot i shows reward i. It is marked taken when its item id is already in RewList.
            QianKunDuoBaoReward reward = new QianKunDuoBaoReward(rewardObjs[i]);
            bool hasGotReward = data.RewList.Contains(rewardData.RewItemListList[i]);
            reward.Init(rewardData.RewItemListList[i], rewardData.RewItemNumList[i], hasGotReward);
            rewardList.Add(reward);
        }

        // Count of rewards not yet taken. The badge shows it and hides at zero.
        int remainCount = 0;
        if (rewardData == null)
            return;
        for (int i = 0; i < rewardData.RewItemListList.Count; i++)
        {
            if (!doBaoData.DuoBaoData.RewList.Contains(rewardData.RewItemListList[i]))
            {
                remainCount++;
            }
        }
        rewCount = Mathf.Min(DataInstance<Tab_QianKunDuoBaoBase1>.Instance.GetDataById(1).RewItemListList.Count -
            data.RewList.Count, rewCount);
        duobaoCount.text = remainCount.ToString();
        duobaoCount.gameObject.SetActive(remainCount > 0);

        // 溯源任务
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }
        // Each table entry gets one row under missionGrid built from missionObjs[0]. It is the
        // only task object this method uses.
        NGUITools.HideChildren(missionGrid, itemRoot01);
        List<Tab_QianKunDuoBaoGetIntegral1> doubleInfo = DataInstance<Tab_QianKunDuoBaoGetIntegral1>.Instance.ListData;
        // This sorts the table's shared ListData in place. Entries with fewer completions come
        // first, and ties go by ascending ID.
        doubleInfo.Sort((a, b) => { return SortMission(a.ID, b.ID); });
        for (int i = 0; i < doubleInfo.Count; i++)
        {
            Transform missionItem = NGUITools.GetChild(missionGrid.gameObject, itemRoot01, missionObjs[0]).transform;
            missionItem.name = doubleInfo[i].ID.ToString();
            missionItem.Find("Des").GetComponent<UILabel>().text = doubleInfo[i].DescStr;
            // Each FunIntegralCount entry packs the task ID and count as id * 100000 + count, so
            // 300012 means task 3 done 12 times. List.Find returns 0 when nothing matches, which
            // reads as zero completions.
            var missionCount = data.FunIntegralCount.Find(x => { return x / 100000 == doubleInfo[i].ID; });

            missionCount %= 100000;
            missionItem.Find("Tuijian").gameObject.SetActive(doubleInfo[i].TuiJian == 1);
            // The double marker stays visible while completions are below the entry's DoubleCount.
            missionItem.Find("Double").gameObject.SetActive(missionCount < doubleInfo[i].DoubleCount);
            missionItem.Find("Icon").GetComponent<UISprite>().spriteName = doubleInfo[i].Icon;
            missionItem.Find("RecordLabel").GetComponent<UILabel>().text = "+" + doubleInfo[i].GMDian.ToString();
            if (missionCount > 0)
            {
                missionItem.Find("Btn").gameObject.SetActive(false);
                missionItem.Find("Complete").gameObject.SetActive(true);
            }
            else
            {
                // tabId is declared inside the loop, so each button's closure keeps its own ID. If
                // parsing fails, the method returns from Init, which leaves the remaining rows and
                // the grid reposition undone.
                int tabId = -1;
                if (!int.TryParse(missionItem.name, out tabId))
                    return;
                UIEventListener.Get(missionItem.Find("Btn").gameObject).onClick = (obj) =>
                {
                    Tab_QianKunDuoBaoGetIntegral1 tab = DataInstance<Tab_QianKunDuoBaoGetIntegral1>.Instance.GetDataById(tabId);
                    if (tab != null)
                    {
                        // Requires ParamList to have at least two entries. The same parameter is
                        // cached before the target UI opens and again in its show callback.
                        UIManager.AddCacheUIInfoToUI(tab.UIInfo, tab.ParamList[1]);
                        UIManager.ShowUI((ushort)tab.UIInfo, delegate (bool bSync, object[] vParam)
                        {
                            UIManager.AddCacheUIInfo(tab.ParamList[1]);
                        });
                    }
                };
            }
        }
        missionGrid.Reposition();
        sv.ResetPosition();
    }
    // 先比较完成次数，再比较任务Id
    private int SortMission(int id1, int id2)
    {
        var data = GameManager.gameManager.PlayerDataPool.GMHaoLiData.DuoBaoData;
        if (data == null) return -1;
        var missionCount1 = data.FunIntegralCount.Find(x => { return x / 100000 == id1; });
        var missionCount2 = data.FunIntegralCount.Find(x => { return x / 100000 == id2; });

        missionCount1 %= 100000;
        missionCount2 %= 100000;
        if (missionCount1 != missionCount2)
        {
            return missionCount1 - missionCount2;
        }
        return id1 - id2;
    }

    /// <summary>
    /// 抽取提示特效, 未领完所有奖励且积分足够时显示
    /// </summary>
    private void UpdateEffectState()
    {
        GC_QianKunDuoBao data = GameManager.gameManager.PlayerDataPool.GMHaoLiData;
        if(data == null)
            return;
        bool hasGotAllReward = true;
        if (rewardData == null)
            return;
        for (int i = 0; i < rewardData.RewItemListList.Count; i++)
        {
            if (!data.DuoBaoData.RewList.Contains(rewardData.RewItemListList[i]))
            {
                hasGotAllReward = false;
            }
        }
        if (hasGotAllReward)
        {
            effectRoot2.SetActive(false);
            effectRoot8.SetActive(false);
            return;
        }
        // Effects 2 and 8 both show only while some reward remains and the points reach 3000.
        effectRoot2.SetActive(data.DuoBaoData.Integral >= 3000);
        effectRoot8.SetActive(data.DuoBaoData.Integral >= 3000);
    }
    #endregion
    #region 逻辑
    /// <summary>
    /// Both the stored start value and the current date are encoded as yyMMdd, with the year offset
    /// by 2000. A stored 0 keeps the start at 1/1/0001, so the result is false.
    /// </summary>
    private bool GetYueKaState()
    {
        double month = (double)GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YueKaStartTime);
        DateTime t = ServerTimeHelper.GetCurDateTime();
        int def = t.Year % 100 * 10000 + t.Month * 100 + t.Day;
        int daysInMonth = DateTime.DaysInMonth(def / 10000 + 2000, (def / 100) % 100);
        DateTime date = new DateTime(1, 1, 1);
        if (month != 0)
        {
            date = new DateTime((int)month / 10000 + 2000, ((int)month / 100) % 100, (int)month % 100);
        }
        return (t - date).TotalDays <= 30;
    }
    private void OnClickDuoBao()
    {
        var data = GameManager.gameManager.PlayerDataPool.GMHaoLiData;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        DateTime lastTime = new DateTime(data.ActContinueTime);


        // The checks run in a set order: spin in progress, reward row present, rewards left,
        // points, bag space. Only the first failing check shows its tip.
        if (isMoving)
            return;

        bool hasGotAllReward = true;
        if (rewardData == null)
            return;
        for (int i = 0; i < rewardData.RewItemListList.Count; i++)
        {
            if (!data.DuoBaoData.RewList.Contains(rewardData.RewItemListList[i]))
            {
                hasGotAllReward = false;
            }
        }
        if (hasGotAllReward)
        {
            MessageTipManager.ShowTips(30002001);
            return;
        }

        if (data.DuoBaoData.Integral < 3000)
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(30002000, 3000 - data.DuoBaoData.Integral));
            return;
        }

        // At least one free bag slot is needed to receive the reward.
        if (GameManager.gameManager.PlayerDataPool.TotalBagSize - GameManager.gameManager.PlayerDataPool.BackPack.GetItemCount() <= 0)
        {
            MessageTipManager.ShowTips(11325);
            return;
        }
        // isMoving is set before sending, so repeated taps cannot send a second request while
        // waiting for the reply.
        isMoving = true;
        var sendInfo = new CG_QianKunDuoBao();
        sendInfo.Type = 2;
        sendInfo.Category = 1;
        NetworkSystem.Instance.SendMessage(sendInfo);
    }

    /// <summary>
    /// The event type matches the request type this panel sent. 2 is the draw result, 3 is the
    /// claim result and 4 is the history.
    /// </summary>
    private void UpdateData(int type)
    {
        switch (type)
        {
            case 2:
                {
                    RandomStart();
                    UpdateEffectState();
                    break;
                }
            case 3:
                {
                    // stopIndex was set by RandomEnd, so this flags the slot the wheel landed on.
                    rewardList[stopIndex].UpdateState(true);
                    UpdateEffectState();
                    break;
                }
            case 4:
                {
                    UpdateRecord();
                    break;
                }
        }
    }

    private void RandomStart()
    {
        var data = GameManager.gameManager.PlayerDataPool.GMHaoLiData;
        if (data == null)
            return;
        stopBtn.SetActive(true);
        int curProgress = GameManager.gameManager.PlayerDataPool.GMHaoLiData.DuoBaoData.Integral;
        // The label and bar show the points minus one draw. For example, 4200 gives "1200/3000",
        // and the bar tweens from its current value to 0.4.
        curProgress -= 3000;
        progressLabel.text = curProgress + "/3000";
        int rewCount = curProgress / 3000;
        int remainCount = 0;
        if (rewardData == null)
            return;
        for (int i = 0; i < rewardData.RewItemListList.Count; i++)
        {
            if (!data.DuoBaoData.RewList.Contains(rewardData.RewItemListList[i]))
            {
                remainCount++;
            }
        }
        rewCount = Mathf.Min(DataInstance<Tab_QianKunDuoBaoBase1>.Instance.GetDataById(1).RewItemListList.Count -
            GameManager.gameManager.PlayerDataPool.GMHaoLiData.DuoBaoData.RewList.Count, rewCount);
        duobaoCount.text = remainCount.ToString();
        duobaoCount.gameObject.SetActive(remainCount > 0);

        ts.from = slider.value;
        ts.to = (curProgress) / 3000f;
        ts.ResetToBeginning();
        ts.PlayForward();

        // Turning it off and then on re-enables the effect even if it is still active from the
        // last draw.
        effectRoot6.SetActive(false);
        effectRoot6.SetActive(true);

        // Effect 5 stays on only if another draw is still affordable.
        effectRoot5.SetActive(curProgress >= 3000);


        int nextStopIndex = GameManager.gameManager.PlayerDataPool.GMHaoLiData.DuoBaoData.RewIndex;

        // The start angle is the current slot at 60 degrees each. The end angle adds five full
        // turns (1800) before the target slot. Going from slot 2 to slot 4 runs from -120 to
        // -2040, which is 1920 degrees.
        tr.from.z = -stopIndex * 60;

        tr.to.z = -1800 - nextStopIndex * 60;
        tr.duration = trDuration;

        tr.ResetToBeginning();
        tr.PlayForward();

        effectRoot8.SetActive(false);
        effectRoot8.SetActive(true);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22012, 1);
    }


    private void RandomEnd()
    {
        // RewIndex is read again here rather than cached from RandomStart. It must be within
        // rewardList.
        stopIndex = GameManager.gameManager.PlayerDataPool.GMHaoLiData.DuoBaoData.RewIndex;
        rewardList[stopIndex].SetEffectState(true);
        isMoving = false;

        // The claim request (type 3) goes out half a second after the wheel stops.
        AddAndProcessCoroutine(GetReward());
    }

    /// <summary>
    /// Setting the duration to zero makes the running tween reach its end at once, so RandomEnd
    /// fires early. It has no effect when no spin is running.
    /// </summary>
    private void RandomStop()
    {
        if (isMoving)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
            tr.duration = 0;
        }
    }

    IEnumerator GetReward()
    {
        yield return new WaitForSeconds(0.5f);
        var sendInfo = new CG_QianKunDuoBao();
        sendInfo.Type = 3;
        sendInfo.Category = 1;
        NetworkSystem.Instance.SendMessage(sendInfo);
    }

    /// <summary>
    /// Runs once at Init and then on each timer tick. ActEndTime is taken as DateTime ticks. For
    /// example, 93784 seconds left shows 1 day, 2 hours, 3 minutes and 4 seconds. Once the end
    /// passes, it shows the ended text and removes its own timer.
    /// </summary>
    private void UpdateLeftTime(object o)
    {
        GC_QianKunDuoBao data = GameManager.gameManager.PlayerDataPool.GMHaoLiData;

        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        DateTime endTime = new DateTime(data.ActEndTime);
        if (endTime > curTime)
        {
            double totalSeconds = (endTime - curTime).TotalSeconds;

            int day = (int)totalSeconds / (24 * 3600);
            int hour = ((int)totalSeconds % (24 * 3600)) / 3600;
            int minute = ((int)totalSeconds % 3600) / 60;
            int second = ((int)totalSeconds) % 60;
            leftTimeLabel.text = StrDictionary.GetClientDictionaryString(30002006, day, hour, minute, second);
        }
        else
        {
            leftTimeLabel.text = StrDictionary.GetClientDictionaryString(30002015);
            TimerManager.Inst.RemoveTimer(timerId);
        }
    }

    private void UpdateRecord()
    {
        // The "no records" marker shows for a null or empty list. A null list returns before any
        // row is touched.
        List<WELTATROHistoryDuoBaoData> record = GameManager.gameManager.PlayerDataPool.GMHaoLiData.HistoryDuoBaoData;
        noRecordObj.SetActive(record == null || record.Count == 0);
        if (record == null)
            return;

        // Reverses the pool's own list in place, so rows appear in the opposite of the stored
        // order.
        record.Reverse();
        for (int i = 0; i < record.Count; i++)
        {
            GameObject obj = null;
            // Row objects are pooled. Existing ones are reused by index, new ones are cloned from
            // recordItem, and extra rows are hidden below.
            if (i < recordObjList.Count)
            {
                obj = recordObjList[i];
            }
            else
            {
                obj = NGUITools.AddChild(recordGrid.gameObject, recordItem);
                recordObjList.Add(obj);
            }
            obj.SetActive(true);
            // The background shows on even rows, which gives alternating stripes.
            obj.transform.Find("Bg").gameObject.SetActive(i % 2 == 0);
            UILabel label = obj.GetComponentInChildren<UILabel>();
            Tab_CommonItem tabItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(record[i].ItemId);
            // Rows with an unknown item id keep their previous label text.
            if (tabItem != null)
            {
                string itemName = Utils.GetFellowNameColor(tabItem.Quality) + record[i].ItemName;
                label.text = StrDictionary.GetClientDictionaryString(30002009, record[i].Name, itemName);
            }
        }
        for (int i = record.Count; i < recordObjList.Count; i++)
        {
            recordObjList[i].SetActive(false);
        }
        recordGrid.Reposition();
    }

    #endregion
    #region UI事件处理
    /// <summary>
    /// Opens the panel at once. Its rows fill in when the type 4 reply arrives as an UpdateData
    /// event.
    /// </summary>
    private void OnClickRecord()
    {
        recordPanel.SetActive(true);
        var sendInfo = new CG_QianKunDuoBao();
        sendInfo.Type = 4;
        sendInfo.Category = 1;
        NetworkSystem.Instance.SendMessage(sendInfo);

    }

    private void OnCloseRecord()
    {
        recordPanel.SetActive(false);
    }

    private void OnClickHelp()
    {
        string str = StrDictionary.GetClientDictionaryString(30002012);
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(30002007), str, NGUIText.Alignment.Left, 0);
    }

    /// <summary>
    /// While the wheel spins, the first press only skips the spin. Closing needs a second press
    /// after RandomEnd clears isMoving.
    /// </summary>
    private void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1);
        if (isMoving)
        {
            tr.duration = 0;
            return;
        }
        UIManager.CloseUI(514);
    }
    #endregion

}
