/*
 * Shows two countdown panels for the ShiLian box, driven by events registered in OnEnable.
 * Event_PrepareSLBox runs StartCountDown, which fills MovePanel with guide text from the current
 * copy scene, replays its tweens and counts down from DELAY_TIME on a repeating timer.
 * Event_StartSLBox runs StartNoCountDown, which hides MovePanel, shows CountDownPanel with a count
 * from the event value and records in LastCountDontTime when SLBossAllTime runs out. Update turns
 * the time left into the progress bar value, and nTimeId1 and nTimeId2 let the ticks stop
 * themselves and let OnDestroy remove both timers.
 */
using UnityEngine;

public class ShiLianBoxTips : ComponentBase
{
    private const int DELAY_TIME = 11;

    private GameObject MovePanel;
    private UILabel MoveCountDonw;

    private UILabel moveInfo;

    private UILabel NoMoveInfo;

    //开始倒计时
    private GameObject CountDownPanel;
    private UILabel NoMoveCountDonw;

    private int movecd;
    private int nomovecd = -1;
    private int nTimeId1 = -1;
    private int nTimeId2 = -1;
    // 记录倒计时结束时的时间戳
    private long LastCountDontTime = 0;

    private UIProgressBar UIProgressBar;

    private GameObject m_Copyscene;
    private GameObject m_LeftEffect;
    private GameObject m_BgEff;
    private GameObject m_JinDuEff;
    private TweenAlpha m_DaoShu;

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_StartSLBox, StartNoCountDown);
        CEventManager.Instance.RegisterEvent(EEventType.Event_PrepareSLBox, StartCountDown);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_StartSLBox, StartNoCountDown);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_PrepareSLBox, StartCountDown);
    }

    /// <summary>
    /// Fills the bar from the time left before LastCountDontTime, with both sides padded by 3000.
    /// With SLBossAllTime 30 and 15000 left it shows 18000 / 33000, about 0.55, and at the start
    /// 33000 / 33000 = 1. Once no time is left the bar keeps its last value, at least 3000 / 33000.
    /// </summary>
    public override void Update()
    {
        float nAllTime = GameManager.gameManager.PlayerDataPool.SLBossAllTime;
        if(LastCountDontTime != 0 && nAllTime > 0)
        {
            float nRestTime = LastCountDontTime - ServerTimeHelper.CurServerTime;
            if (nRestTime > 0)
            {
                float fExp = (float)(nRestTime + 3000) / (float)(nAllTime * 1000 +3000);
                UpdateExp(fExp);
            }
            
        }
    }

    public void UpdateExp(float OldExp)
    {
        UIProgressBar.value = OldExp;
    }

    /// <summary>
    /// InitAttr must run before OnEnable because the handlers it registers use the fields it sets.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitAttr()
    {
        AttributeList l_attributeList = GetAttrList();
        MovePanel = l_attributeList.m_lstGameObj[(int) ShiLianBoxTipsEnum.MovePanel];
        CountDownPanel = l_attributeList.m_lstGameObj[(int) ShiLianBoxTipsEnum.CountDownPanel];
        UIProgressBar = l_attributeList.m_lstGameObj[(int) ShiLianBoxTipsEnum.Jindu].GetComponent<UIProgressBar>();
        m_Copyscene = l_attributeList.m_lstGameObj[(int) ShiLianBoxTipsEnum.m_Copyscene];
        m_LeftEffect = l_attributeList.m_lstGameObj[(int) ShiLianBoxTipsEnum.m_LeftEffect];
        m_BgEff = l_attributeList.m_lstGameObj[(int) ShiLianBoxTipsEnum.m_BgEff];
        m_JinDuEff = l_attributeList.m_lstGameObj[(int) ShiLianBoxTipsEnum.m_JinDuEff];
        m_DaoShu = l_attributeList.m_lstGameObj[(int) ShiLianBoxTipsEnum.m_DaoShu].GetComponent<TweenAlpha>();
        MoveCountDonw = l_attributeList.m_lstLabel[(int) ShiLianBoxTipsEnum.MoveCountDonw];

        moveInfo = l_attributeList.m_lstLabel[(int) ShiLianBoxTipsEnum.MoveInfoLabel];

        NoMoveInfo = l_attributeList.m_lstLabel[(int) ShiLianBoxTipsEnum.NoMoveInfoLabel];

        NoMoveCountDonw = l_attributeList.m_lstLabel[(int) ShiLianBoxTipsEnum.NoMoveCountDonw];
    }

    /// <summary>
    /// Restarts the pre-start countdown; removing nTimeId1 first keeps a repeated prepare event
    /// from leaving two timers ticking.
    /// </summary>
    public void StartCountDown()
    {
        movecd = DELAY_TIME;
        MovePanel.SetActive(true);
        int CopyID = GameManager.gameManager.PlayerDataPool.CopySceneId;
        Garrevex.Tab_CopySceneLimit l_copyscene = Garrevex.DataInstance<Garrevex.Tab_CopySceneLimit>.Instance.GetDataById(CopyID);
        if (l_copyscene != null)
        {
            // Entries 0 and 1 of GuideDictIDList supply the two guide texts.
            moveInfo.text = StrDictionary.GetClientDictionaryString_WithNameSex(l_copyscene.GuideDictIDList[0]);
             NoMoveInfo.text = StrDictionary.GetClientDictionaryString_WithNameSex(l_copyscene.GuideDictIDList[1]);
        }

        // MovePanel is activated above before this call because GetComponentsInChildren without
        // includeInactive skips components under inactive objects.
        OnplayPosition1();
        CountDownPanel.SetActive(false);
        MoveCountDonw.text = DELAY_TIME.ToString();
        RemoveTimer(nTimeId1);
        nTimeId1 = CreateAndAddTimer(0f, 0.98f, -1, false, UpdateCdTime);
    }

    /// <summary>
    /// Starts the main countdown from the event value and sets the end time for the bar;
    /// m_LeftEffect is switched off and on so its components run their enable logic again.
    /// </summary>
    public void StartNoCountDown(int value)
    {
        m_LeftEffect.SetActive(false);
        m_LeftEffect.SetActive(true);
        float nfAllTime = GameManager.gameManager.PlayerDataPool.SLBossAllTime;
        m_JinDuEff.SetActive(true);
        m_BgEff.SetActive(true);
        m_DaoShu.enabled = false;
        nomovecd = value;
        NoMoveCountDonw.text = nomovecd.ToString();
        MovePanel.SetActive(false);
        // The cast applies before the multiply, so SLBossAllTime 12.7 gives 12 * 1000 = 12000
        // added to the server time.
        LastCountDontTime = ServerTimeHelper.CurServerTime + (int)nfAllTime*1000;
        CountDownPanel.SetActive(true);
        nTimeId2 = CreateAndAddTimer(0f, 0.98f, -1, false, UpdateNoCdtime);
    }

    /// <summary>
    /// Shows movecd, then counts down. Since StartCountDown already shows 11, the first tick shows
    /// 11 again and the ticks go down to 0. The next tick removes the timer and hides MovePanel.
    /// </summary>
    private void UpdateCdTime(object obj)
    {
        if (movecd >= 0)
        {
            MoveCountDonw.text = movecd.ToString();
            movecd--;
        }
        else
        {
            RemoveTimer(nTimeId1);
            MovePanel.SetActive(false);
        }
    }

    public override void OnDestroy()
    {
        RemoveTimer(nTimeId1);
        RemoveTimer(nTimeId2);
    }

    public void OnplayPosition1()
    {
        UITweener[] objTween = MovePanel.transform.GetComponentsInChildren<UITweener>();
        foreach (var child in objTween)
        {
            child.ResetToBeginning();
            child.PlayForward();
        }
    }

    /// <summary>
    /// Shows nomovecd, then counts down. The alpha tween m_DaoShu starts when the count drops to 5,
    /// right after 6 was shown. Once the count is below 0, the timer is removed, the tween stopped
    /// and the panel hidden.
    /// </summary>
    private void UpdateNoCdtime(object obj)
    {
        if (nomovecd >= 0)
        {
            float nfAllTime = GameManager.gameManager.PlayerDataPool.SLBossAllTime;
            NoMoveCountDonw.text = nomovecd.ToString();
            
            nomovecd--;
            if (nomovecd == 5)
            {
                m_DaoShu.enabled = true;
                m_DaoShu.PlayForward();
            }
        }
        else
        {
            RemoveTimer(nTimeId2);
            m_DaoShu.enabled = false;
            CountDownPanel.SetActive(false);
        }
    }
}
