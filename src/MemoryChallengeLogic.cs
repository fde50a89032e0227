/*
 * Drives a three-round card-matching challenge panel, switching between a start, challenge and end
 * view through SetStatus. Server events registered in OnEnable move the flow: the start event
 * opens the board, and the end event returns to the start view or, after the third round, to the
 * end view. During a round, card clicks arrive as events and are paired in m_JudgeList; matches,
 * round results and reward claims are sent to the server as CG_MemoryChallenge_Ask messages. Round
 * progress, claimed rewards and per-round results are read back from ActivityUtils and mission
 * flags.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using Garrevex;

public class MemoryChallengeLogic : ComponentBase
{
    /// <summary>
    /// View states; SetStatus is the only place that changes the current one and builds the
    /// matching panel.
    /// </summary>
    private enum EStatus
    {
        Start,       
        Challenge,    
        End,   
    }

    private GameObject m_StartPanel;
    private GameObject m_ChallengePanel;
    private GameObject m_EndPanel;

    private UILabel m_TimeLabel;

    private UILabel m_TopLeftRound;
    private UILabel m_CenterRound;
    private UILabel m_CenterHelpDesc;
    private UILabel m_BottomLeftHelpDesc;
    private UIGrid m_CardGrid;
    private GameObject m_CardItemObj;

    private UILabel m_FingerCount;
    private UILabel m_FindCount;

    private UILabel m_Round1Result;
    private UILabel m_Round2Result;
    private UILabel m_Round3Result;

    private UIButton m_JoinReward;
    private GameObject m_JoinEffectRoot;
    private GameObject m_JoinFinish;

    private UIButton m_RoundReward;
    private GameObject m_RoundEffectRoot;
    private GameObject m_RoundFinish;
    private UILabel m_RoundBtnName;

    private GameObject itemRoot01;
    /// <summary>
    /// Cards turned this turn, waiting to be compared; it holds at most two and is emptied as soon
    /// as the second arrives.
    /// </summary>
    private List<MemoryCard> m_JudgeList = new List<MemoryCard>();

    /// <summary>
    /// Pairs matched in the current round; the round is won when this reaches half of QuestCount.
    /// </summary>
    private int m_nCurFindCount = 0;
    /// <summary>
    /// Clicks made in the current round, shown against LimitFinger and sent with the finish
    /// message.
    /// </summary>
    private int m_nCurClikCount = 0;

    /// <summary>
    /// Round being played, from 1 to 3; InitEnd sets it to 4, which is what lets
    /// UpdateRoundRewardBtn light the round reward.
    /// </summary>
    private int m_nCurrentLevel = 0;

    /// <summary>
    /// Set once the round has been reported as finished, so ChallengeUpdate stops counting down and
    /// sends no second finish.
    /// </summary>
    private bool m_bLevelFinish = false;

    /// <summary>
    /// Blocks repeat enter requests from the start button until the server's end event clears it.
    /// </summary>
    private bool IsEnter = false;

    /// <summary>
    /// Whole seconds left in the round, loaded from the config in InitStart.
    /// </summary>
    private float m_fTimeRemaining = 0.0f;

    private EStatus m_CurrentStatus;

    /// <summary>
    /// Config row for the current round, giving time, card count and click limit; null leaves the
    /// start and challenge views unbuilt.
    /// </summary>
    private Tab_JiYiBase m_JiYiBase = null;

    /// <summary>
    /// InitAttr must run before Start, because Start builds a panel through the fields that
    /// InitAttr binds. OnEnable and Start are called here directly so the events are hooked and the
    /// first view is shown during Awake.
    /// </summary>
    public override void Awake()
    {
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        InitAttr();

        OnEnable();
        Start();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitAttr()
    {
        // Every widget is taken by fixed position in the attribute lists, so reordering those
        // lists on the prefab rebinds the wrong objects.
        AttributeList m_AttributeList = GetAttrList();
        m_StartPanel = m_AttributeList.m_lstGameObj[0];
        m_ChallengePanel = m_AttributeList.m_lstGameObj[1];
        m_EndPanel = m_AttributeList.m_lstGameObj[2];
        m_CardGrid = m_AttributeList.m_lstGameObj[3].GetComponent<UIGrid>();
        m_CardItemObj = m_AttributeList.m_lstGameObj[4];

        m_JoinEffectRoot = m_AttributeList.m_lstGameObj[5];
        m_JoinFinish = m_AttributeList.m_lstGameObj[6];

        m_RoundEffectRoot = m_AttributeList.m_lstGameObj[7];
        m_RoundFinish = m_AttributeList.m_lstGameObj[8];

        m_TimeLabel = m_AttributeList.m_lstLabel[0];
        m_TopLeftRound = m_AttributeList.m_lstLabel[1];
        m_CenterRound = m_AttributeList.m_lstLabel[2];
        m_CenterHelpDesc = m_AttributeList.m_lstLabel[3];
        m_BottomLeftHelpDesc = m_AttributeList.m_lstLabel[4];

        m_FingerCount = m_AttributeList.m_lstLabel[5];
        m_FindCount = m_AttributeList.m_lstLabel[6];

        m_Round1Result = m_AttributeList.m_lstLabel[7];
        m_Round2Result = m_AttributeList.m_lstLabel[8];
        m_Round3Result = m_AttributeList.m_lstLabel[9];

        m_RoundBtnName = m_AttributeList.m_lstLabel[10];


        // Button slots are 0 close, 1 join reward, 2 round reward and 3 start.
        m_AttributeList.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseBtnOnClick));
        m_JoinReward = m_AttributeList.m_lstUIButton[1];
        m_JoinReward.onClick.Add(new EventDelegate(JoinBtnOnClick));
        m_RoundReward = m_AttributeList.m_lstUIButton[2];
        m_RoundReward.onClick.Add(new EventDelegate(RoundBtnOnClick));
        m_AttributeList.m_lstUIButton[3].onClick.Add(new EventDelegate(StartBtnOnClick));
    }

    void Start()
    {
        // The stored round counts completed rounds, so 3 or more means all three are over.
        int round = ActivityUtils.GetMemoryChallengeRound();

        if (round >= 3)
        {
            // 活动结束
            SetStatus(EStatus.End);
        }
        else
        {
            SetStatus(EStatus.Start);
        }
    }


    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnMemoryChallengeStart, OnMemoryChallengeStart);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnMemoryChallengeEnd, OnMemoryChallengeEnd);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnMemoryChallengeUpdateRewards, OnMemoryChallengeUpdateRewards);

        CEventManager.Instance.RegisterEvent<MemoryCard>(EEventType.Event_MemoryCardOnClick, MemoryCardOnClick);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnMemoryChallengeStart, OnMemoryChallengeStart);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnMemoryChallengeEnd, OnMemoryChallengeEnd);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnMemoryChallengeUpdateRewards, OnMemoryChallengeUpdateRewards);

        CEventManager.Instance.UnRegisterEvent<MemoryCard>(EEventType.Event_MemoryCardOnClick, MemoryCardOnClick);
    }

    public override void Update()
    {
        if (m_CurrentStatus == EStatus.Challenge)
        {
            ChallengeUpdate();
        }
    }

    private void SetStatus(EStatus eStatus)
    {
        // The status is stored before the Init method runs, so Update and CloseBtnOnClick already
        // see the new state.
        m_CurrentStatus = eStatus;
        switch (m_CurrentStatus)
        {
            case EStatus.Start:
                    InitStart();
                    break;
            case EStatus.Challenge:
                    InitChallenge();
                    break;
            case EStatus.End:
                    InitEnd();
                    break;
        }
    }

    /// <summary>
    /// Subtracts one second on each Update call. Example: a Time of 60000 ms gives 60 seconds, and
    /// the 60th call reaches 0, shows the zero time, reports a loss and sets the finish flag so
    /// this runs only once.
    /// </summary>
    private void ChallengeUpdate()
    {
        if (m_bLevelFinish == false)
        {
            m_fTimeRemaining -= 1;

            if (m_fTimeRemaining > 0f)
            {
                m_TimeLabel.text = GetStringTime((int)m_fTimeRemaining);
            }
            else
            {
                m_TimeLabel.text = GetStringTime(0);
                SendRoundEnd(false);
                m_bLevelFinish = true;
            }
        }
    }

    /// <summary>
    /// Formats seconds as two-digit minutes and seconds. For example, 75 becomes "01:15", 5 becomes
    /// "00:05" and 600 becomes "10:00". The result is then wrapped in dictionary string 91012 below
    /// 30 seconds, or 91011 otherwise.
    /// </summary>
    private string GetStringTime(int nTime)
    {
        StringBuilder strTimeString = MyStrBuilder.Get();
        if(nTime / 60 > 0)
        {
            if (nTime / 60 < 10)
            {
                strTimeString.Append("0");
            }
            strTimeString.Append(nTime / 60);
            strTimeString.Append(":");
        }
        else
        {
            strTimeString.Append("00:");
        }

        if (nTime % 60 > 0)
        {
            if (nTime % 60 < 10)
            {
                strTimeString.Append("0");
            }
            strTimeString.Append(nTime % 60);
        }
        else
        {
            strTimeString.Append("00");
        }

        string strTemp = strTimeString.ToString();
        // The pooled builder is returned before the dictionary lookup, because only the finished
        // string is needed from here on.
        MyStrBuilder.Recycle(strTimeString);
        if (nTime < 30)
        {
            strTemp = StrDictionary.GetClientDictionaryString_WithNameSex(91012, strTemp);
        }
        else
        {
            strTemp = StrDictionary.GetClientDictionaryString_WithNameSex(91011, strTemp);
        }
        return strTemp;
    }

    private void InitStart()
    {
        m_JudgeList.Clear();

        // The next round is one past the stored count of completed rounds, e.g. 0 completed gives
        // round 1.
        m_nCurrentLevel = ActivityUtils.GetMemoryChallengeRound() + 1;
        m_JiYiBase = DataInstance<Tab_JiYiBase>.Instance.GetDataById(m_nCurrentLevel);
        if (m_JiYiBase == null)
        {
            // With no config row for this round, the panels are left as they were.
            return;
        }

        m_StartPanel.SetActive(true);
        m_ChallengePanel.SetActive(false);
        m_EndPanel.SetActive(false);

        m_TopLeftRound.text = StrDictionary.GetClientDictionaryString_WithNameSex(91006, m_nCurrentLevel, 3);
        m_CenterRound.text = StrDictionary.GetClientDictionaryString(1662074, m_nCurrentLevel);
        m_TimeLabel.gameObject.SetActive(true);
        // The countdown is loaded here, not in InitChallenge, so a round starts from its full
        // time. Time is in milliseconds, e.g. 90000 gives 90.
        m_fTimeRemaining = m_JiYiBase.Time / 1000;
        m_TimeLabel.text = GetStringTime(m_JiYiBase.Time / 1000);

        m_CenterHelpDesc.text = StrDictionary.GetClientDictionaryString(91017, m_JiYiBase.QuestCount);
        m_BottomLeftHelpDesc.text = StrDictionary.GetClientDictionaryString(91018);

        // Per-round counters are cleared so the next round starts at zero clicks and zero pairs.
        m_nCurClikCount = 0;
        m_nCurFindCount = 0;

        // Closes any open message box, such as the close confirmation opened during a challenge.
        MessageBoxLogic.CloseBox();

        OnMemoryChallengeUpdateRewards();
    }

    /// <summary>
    /// Server confirmation of the enter request; only this switches the view to the board.
    /// </summary>
    private void OnMemoryChallengeStart()
    {
        SetStatus(EStatus.Challenge);
    }
    private void InitEnd()
    {
        m_StartPanel.SetActive(false);
        m_ChallengePanel.SetActive(false);
        m_EndPanel.SetActive(true);

        // Marks play as past round 3 so the round reward button can show its claim effect.
        m_nCurrentLevel = 4;
        m_TimeLabel.gameObject.SetActive(false);

        m_BottomLeftHelpDesc.text = StrDictionary.GetClientDictionaryString(91018);

        m_TopLeftRound.text = StrDictionary.GetClientDictionaryString_WithNameSex(91006, 3, 3);
        var strBuilder = MyStrBuilder.Get();
        strBuilder.Append("[007C14]");
        // Shows the stored find count doubled, e.g. 5 becomes 10, in the NGUI color tag [007C14].
        strBuilder.Append(ActivityUtils.GetMemoryChallengeFindCount() * 2);
        string strTemp = strBuilder.ToString();
        MyStrBuilder.Recycle(strBuilder);
        m_FindCount.text = strTemp;

        m_Round1Result.text = GetRoundResult(1);
        m_Round2Result.text = GetRoundResult(2);
        m_Round3Result.text = GetRoundResult(3);

        OnMemoryChallengeUpdateRewards();
    }

    /// <summary>
    /// Builds "count/limit" for one round in an NGUI color tag. Green [007C14] is used only when
    /// the count is above 0, within the limit, and the round's win flag is set; every other case
    /// gets [BC0013]. Example: 12 of 20 with the flag set gives "[007C14]12/20", while 25 of 20 or
    /// 0 of 20 gives red.
    /// </summary>
    private string GetRoundResult(int nRound)
    {
        int nCount = ActivityUtils.GetRountFingerCout(nRound);
        int nLimit = ActivityUtils.GetRoundFingerLimit(nRound);

        if (nCount <= nLimit)
        {
            if (nCount == 0)
            {
                var strBuilder = MyStrBuilder.Get();
                strBuilder.Append("[BC0013]");
                strBuilder.Append(nCount);
                strBuilder.Append("/");
                strBuilder.Append(nLimit);
                string strTemp = strBuilder.ToString();
                MyStrBuilder.Recycle(strBuilder);
                return strTemp;
            }
            else
            {
                if (GetRoundIsWin(nRound) == true)
                {
                    var strBuilder = MyStrBuilder.Get();
                    strBuilder.Append("[007C14]");
                    strBuilder.Append(nCount);
                    strBuilder.Append("/");
                    strBuilder.Append(nLimit);
                    string strTemp = strBuilder.ToString();
                    MyStrBuilder.Recycle(strBuilder);
                    return strTemp;
                }
                else
                {
                    var strBuilder = MyStrBuilder.Get();
                    strBuilder.Append("[BC0013]");
                    strBuilder.Append(nCount);
                    strBuilder.Append("/");
                    strBuilder.Append(nLimit);
                    string strTemp = strBuilder.ToString();
                    MyStrBuilder.Recycle(strBuilder);
                    return strTemp;
                }
            }
        }
        else
        {
            var strBuilder = MyStrBuilder.Get();
            strBuilder.Append("[BC0013]");
            strBuilder.Append(nCount);
            strBuilder.Append("/");
            strBuilder.Append(nLimit);
            string strTemp = strBuilder.ToString();
            MyStrBuilder.Recycle(strBuilder);
            return strTemp;
        }     
    }

    /// <summary>
    /// Each round's result is kept as a mission flag; a round number other than 1 to 3 counts as
    /// not won.
    /// </summary>
    private bool GetRoundIsWin(int nRound)
    {
        switch (nRound)
        {
            case 1:
                return GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_MemoryChallenge_RoundResult1);
            case 2:
                return GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_MemoryChallenge_RoundResult2);
            case 3:
                return GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_MemoryChallenge_RoundResult3);
        }
        return false;
    }

    private void OnMemoryChallengeEnd()
    {
        // Re-enables the start button's enter request and hides the cards of the finished round.
        IsEnter = false;
        NGUITools.HideChildren(m_CardGrid, itemRoot01, 0);

        // Uses the round just played, not the server count: finishing round 3 goes to the end
        // view, any earlier round goes back to start for the next one.
        if (m_nCurrentLevel >= 3)
        {
            // 活动结束
            SetStatus(EStatus.End);
        }
        else
        {
            SetStatus(EStatus.Start);
        }
    }

    private void OnMemoryChallengeUpdateRewards()
    {      
        UpdateJoinRewardBtn();
        UpdateRoundRewardBtn();
    }

    /// <summary>
    /// Three states: claimed shows the finish mark; unclaimed with at least one find shows the
    /// claim effect; otherwise neither is shown.
    /// </summary>
    private void UpdateJoinRewardBtn()
    {
        if (ActivityUtils.IsJoinRewareDone() == false)
        {
            if (ActivityUtils.GetMemoryChallengeFindCount() >= 1)
            {
                m_JoinEffectRoot.SetActive(true);
                m_JoinFinish.SetActive(false);
            }
            else
            {
                m_JoinEffectRoot.SetActive(false);
                m_JoinFinish.SetActive(false);
            }
        }
        else
        {
            m_JoinEffectRoot.SetActive(false);
            m_JoinFinish.SetActive(true);
        }
    }

    private void UpdateRoundRewardBtn()
    {
        // Completed rounds, shown as "n/3"; "[-]" closes the NGUI color opened by the prefix
        // string, which differs for zero and nonzero counts.
        int count = ActivityUtils.GetDoneRounCout();

        if(count == 0)
        {
            m_RoundBtnName.text = StrDictionary.GetClientDictionaryString(1662075) + count.ToString() + "[-]" + "/3";
        }
        else
        {
            m_RoundBtnName.text = StrDictionary.GetClientDictionaryString(1662076) + count.ToString() + "[-]" + "/3";
        }

        // The claim effect needs an unclaimed reward, the end view (level above 3) and at least
        // one completed round. The finish mark needs a claimed reward and a nonzero count.
        if (ActivityUtils.IsRoundRewardDone() == false)
        {
            if (m_nCurrentLevel > 3)
            {
                if (count > 0)
                {
                    m_RoundEffectRoot.SetActive(true);
                    m_RoundFinish.SetActive(false);
                }
                else
                {
                    m_RoundEffectRoot.SetActive(false);
                    m_RoundFinish.SetActive(false);
                }
            }
            else
            {
                m_RoundEffectRoot.SetActive(false);
                m_RoundFinish.SetActive(false);
            }
        }
        else
        {
            if (count > 0)
            {
                m_RoundEffectRoot.SetActive(false);
                m_RoundFinish.SetActive(true);
            }
            else
            {
                m_RoundEffectRoot.SetActive(false);
                m_RoundFinish.SetActive(false);
            }
        }
    }

    private void InitChallenge()
    {
        // If InitStart found no config row, the board is not built.
        if (m_JiYiBase == null)
        {
            return;
        }

        m_StartPanel.SetActive(false);
        m_ChallengePanel.SetActive(true);
        m_EndPanel.SetActive(false);

        m_TimeLabel.gameObject.SetActive(true);

        // Shows the full round time; the running value in m_fTimeRemaining was already loaded by
        // InitStart.
        m_TimeLabel.text = GetStringTime(m_JiYiBase.Time / 1000);

        m_BottomLeftHelpDesc.text = StrDictionary.GetClientDictionaryString(91019);

        var strBuilder = MyStrBuilder.Get();
        strBuilder.Append(StrDictionary.GetClientDictionaryString(1662077));
        // Click count starts from the value reset in InitStart, normally 0.
        strBuilder.Append(m_nCurClikCount);
        strBuilder.Append("[-]/");
        strBuilder.Append(m_JiYiBase.LimitFinger);
        string strTemp = strBuilder.ToString();
        MyStrBuilder.Recycle(strBuilder);
        m_FingerCount.text = strTemp;
        InitGame();

        // Cleared after the board is built so the countdown runs for this round.
        m_bLevelFinish = false;
    }

    /// <summary>
    /// True while two cards are waiting to be compared. It is public for the MemoryCard items,
    /// which receive this instance in InitItem.
    /// </summary>
    public bool IsJudgeListFull()
    {
        return m_JudgeList.Count == 2;
    }

    private void MemoryCardOnClick(MemoryCard vCard)
    {
        // Every click counts toward the limit, including clicks that go over it.
        AddFingerCount();

        if (m_JudgeList.Count < 2)
        {
            m_JudgeList.Add(vCard);
        }
        else
        {
            vCard.ResetCard();
        }

        // Once two cards are held they are compared and the list is emptied at the end of this
        // call, so a turn never keeps more than two.
        if(m_JudgeList.Count == 2)
        {          
            if (CheckMemoryCard() == true)
            {
                m_JudgeList[0].PlayerEffect();
                m_JudgeList[1].PlayerEffect();

                m_nCurFindCount += 1;

                SendFindRight();

                // Win check: QuestCount is halved into pairs, e.g. 12 cards need 6 matches, and
                // reaching that reports a won round.
                if (m_nCurFindCount == (m_JiYiBase.QuestCount / 2))
                {
                    SendRoundEnd(true);
                }
            }
            else
            {
                m_JudgeList[0].ResetCard();
                m_JudgeList[1].ResetCard();
            }
            m_JudgeList.Clear();
        }     
    }

    /// <summary>
    /// Over LimitFinger the label uses prefix string 1662075 instead of 1662076. Example: with a
    /// limit of 20, the 21st click switches the prefix, but clicks are still accepted.
    /// </summary>
    private void AddFingerCount()
    {
        m_nCurClikCount += 1;

        if (m_nCurClikCount <= m_JiYiBase.LimitFinger)
        {
            var strBuilder = MyStrBuilder.Get();
            strBuilder.Append(StrDictionary.GetClientDictionaryString(1662076));
            strBuilder.Append(m_nCurClikCount);
            strBuilder.Append("[-]/");
            strBuilder.Append(m_JiYiBase.LimitFinger);
            string strTemp = strBuilder.ToString();
            MyStrBuilder.Recycle(strBuilder);
            m_FingerCount.text = strTemp;
        }
        else
        {
            var strBuilder = MyStrBuilder.Get();
            strBuilder.Append(StrDictionary.GetClientDictionaryString(1662075));
            strBuilder.Append(m_nCurClikCount);
            strBuilder.Append("[-]/");
            strBuilder.Append(m_JiYiBase.LimitFinger);
            string strTemp = strBuilder.ToString();
            MyStrBuilder.Recycle(strBuilder);
            m_FingerCount.text = strTemp;
        }
    }

    /// <summary>
    /// Needs both list entries. Two cards match when they share the config Id, which
    /// GetRandomCardList gives to every copy made from one row.
    /// </summary>
    public bool CheckMemoryCard()
    {
        int nId = m_JudgeList[0].CardID;

        if(nId == m_JudgeList[1].CardID)
        {
            return true;
        }

        return false;
    }

    private void SendRoundEnd(bool bIsWin)
    {
        // 本轮结束发送的消息
        m_bLevelFinish = true;
        CG_MemoryChallenge_Ask pMsg = new CG_MemoryChallenge_Ask();
        pMsg.OptType = (int)EMessageType.MT_Finish;
        pMsg.FingerCount = m_nCurClikCount;
        pMsg.IsWin = bIsWin;
        NetworkSystem.Instance.SendMessage(pMsg);
    }
    
    private void SendFindRight()
    {
        // 本轮找到对应卡片
        CG_MemoryChallenge_Ask pMsg = new CG_MemoryChallenge_Ask();
        pMsg.OptType = (int)EMessageType.MT_FindRight;
        NetworkSystem.Instance.SendMessage(pMsg);
    }

    private void InitGame()
    {
        // Hides the previous board, then takes one child per card from the template under the
        // grid.
        NGUITools.HideChildren(m_CardGrid, itemRoot01, 0);

        List<CardUnit> pCardList = GetRandomCardList(m_nCurrentLevel);       

        for (int i = 0; i < pCardList.Count; i++)
        {
            GameObject itemObj = NGUITools.GetChild(m_CardGrid.gameObject, itemRoot01, m_CardItemObj);
            MemoryCard pMemoryCard = CheckAndAddComp<MemoryCard>(itemObj);
            pMemoryCard.InitItem(pCardList[i], this);
        }

        // Lays out the grid once, after every card has been initialised.
        m_CardGrid.Reposition();   
    }

    private List<CardUnit> GetRandomCardList(int nRound)
    {
        List<CardUnit> pCardList = new List<CardUnit>();
        List<Tab_JiYiCard> pCardBaseList = new List<Tab_JiYiCard>();

        List<Tab_JiYiCard> pTempList = DataInstance<Tab_JiYiCard>.Instance.ListData;

        // Keeps only the config rows for the requested round.
        for (int i = 0; i < pTempList.Count; i++)
        {
            Tab_JiYiCard pJiYiCard = pTempList[i];
            if(pJiYiCard.Round == nRound)
            {
                pCardBaseList.Add(pJiYiCard);
            }
        }

        // One icon set index is picked for the whole board, so every card uses the same entry of
        // its row's IconList.
        int nIconType = RandomHelper.Instance.Range(0, 3);
        List<CardUnit> pAllCardList = new List<CardUnit>();
        for (int i = 0; i < pCardBaseList.Count; i++)
        {
            Tab_JiYiCard pItem = pCardBaseList[i];
            // Each row yields IconNum copies with the same Id and icon, e.g. 3 rows of 2 give 6
            // cards that form 3 pairs.
            for(int j = 0; j < pItem.IconNum; j++)
            {
                CardUnit pCardUnit = new CardUnit();
                pCardUnit.Id = pItem.Id;
                pCardUnit.CardName = pItem.IconList[nIconType];
                pAllCardList.Add(pCardUnit);
            }
        }

        // Draws Count indices in the range 0 to Count-1 and uses them to order the copies into the
        // dealt board.
        int[] nRandomArray = RandomHelper.Instance.RandomArray(0, pAllCardList.Count - 1, pAllCardList.Count);

        for (int i = 0; i < nRandomArray.Length; i++)
        {
            pCardList.Add(pAllCardList[nRandomArray[i]]);
        }

        return pCardList;
    }

    public void StartBtnOnClick()
    {
        // Sends one enter request; the board opens only when the server answers with the start
        // event.
        if(IsEnter == false)
        {
            IsEnter = true;
            CG_MemoryChallenge_Ask pMsg = new CG_MemoryChallenge_Ask();
            pMsg.OptType = (int)EMessageType.MT_Enter;
            NetworkSystem.Instance.SendMessage(pMsg);
        }
    }
    public void JoinBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        // A full bag stops the claim before any message is sent.
        if(ActivityUtils.IsBagEnough() == false)
        {
            return;
        }

        if (ActivityUtils.IsJoinRewareDone() == false)
        {
            CG_MemoryChallenge_Ask pMsg = new CG_MemoryChallenge_Ask();
            pMsg.OptType = (int)EMessageType.MT_Reward;
            pMsg.RewardType = (int)EMemoryRewardType.Join; // 0 参与奖 1 轮胜利 2 结束奖
            NetworkSystem.Instance.SendMessage(pMsg);
        }
    }
    public void RoundBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        if (ActivityUtils.IsBagEnough() == false)
        {
            return;
        }



        // Sends the claim whenever the reward is unclaimed, without the level and count conditions
        // that UpdateRoundRewardBtn uses for the effect.
        if (ActivityUtils.IsRoundRewardDone() == false)
        {
            CG_MemoryChallenge_Ask pMsg = new CG_MemoryChallenge_Ask();
            pMsg.OptType = (int)EMessageType.MT_Reward;
            pMsg.RewardType = (int)EMemoryRewardType.Round; // 0 参与奖 1 轮胜利 2 结束奖
            NetworkSystem.Instance.SendMessage(pMsg);
        }
    }

    public void CloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        // Closing acts by view. At start the panel simply closes. During a round a confirmation
        // box opens and OnCloseEnsureClick is its callback. At the end view, every close requests
        // the end reward before closing.
        switch (m_CurrentStatus)
        {
            case EStatus.Start:
                UIManager.CloseUI(EUIID.UI_memory_challenge_rules, true, false);
                break;
            case EStatus.Challenge:
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString_WithNameSex(91003), null, OnCloseEnsureClick);
                break;
            case EStatus.End:
                CG_MemoryChallenge_Ask pMsg = new CG_MemoryChallenge_Ask();
                pMsg.OptType = (int)EMessageType.MT_Reward;
                pMsg.RewardType = (int)EMemoryRewardType.End; // 0 参与奖 1 轮胜利 2 结束奖
                NetworkSystem.Instance.SendMessage(pMsg);

                UIManager.CloseUI(EUIID.UI_memory_challenge_rules, true, false);
                break;
        }
    }

    /// <summary>
    /// Confirmed quit: closes the panel and reports the round as lost, with the clicks made so far.
    /// </summary>
    private void OnCloseEnsureClick()
    {
        UIManager.CloseUI(EUIID.UI_memory_challenge_rules, true, false);
        SendRoundEnd(false);
    }
}
