/*
 * Brawl copy-scene stage panel. It shows a title from copy-scene limit row 60 and the player and
 * monster kill scores, stage, score and experience from BrawlCSData, formatted with six client
 * dictionary strings loaded in Awake. OnEnable registers for the brawl countdown event and
 * refreshes the labels; OnDisable unregisters. The event stores a deadline and shows the
 * countdown, and the per-second update timer counts it down and hides it once the time has passed.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Scene;
using Garrevex;

public class BrawlCopySceneStageUILogic : ComponentBase
{
    public UILabel m_Title;
    public UILabel BrawlCSTarget;
    public UILabel BrawlCSPlayerKill;
    public UILabel BrawlCSMonsterKill;
    public UILabel BrawlCSStage;
    public UILabel BrawlCSScore;
    public UILabel BrawlCSExp;

    GameObject m_CountDown;
    public UILabel m_CountDownNumLabel;

    /// <summary>
    /// The last whole-second value written to the countdown label, so the label is rewritten only
    /// when that value changes.
    /// </summary>
    private int nTime1 = -1;
    /// <summary>
    /// Deadline in DateTime ticks, as passed to the DateTime constructor in Update.
    /// </summary>
    private long m_LeaveTime = 0;

    string m_Str1;
    string m_Str2;
    string m_Str3;
    string m_Str4;
    string m_Str5;
    string m_Str6;

    public override void Awake()
    {
        m_Str1 = StrDictionary.GetClientDictionaryString(2003158);
        m_Str2 = StrDictionary.GetClientDictionaryString(2003159);
        m_Str3 = StrDictionary.GetClientDictionaryString(2003160);
        m_Str4 = StrDictionary.GetClientDictionaryString(2003161);
        m_Str5 = StrDictionary.GetClientDictionaryString(2003162);
        m_Str6 = StrDictionary.GetClientDictionaryString(2003163);

        m_CountDown = transform.Find("CountDown").gameObject;

        // Labels 0 to 7 are bound by position in the attribute list.
        List<UILabel> labelList = GetAttrList().m_lstLabel;
        m_Title = labelList[0];
        BrawlCSTarget = labelList[1];
        BrawlCSPlayerKill = labelList[2];
        BrawlCSMonsterKill = labelList[3];
        BrawlCSStage = labelList[4];
        BrawlCSScore = labelList[5];
        BrawlCSExp = labelList[6];
        m_CountDownNumLabel = labelList[7];
        // Runs the event registration and the first label fill after the strings and labels are in
        // place.
        OnEnable();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_ShowBrawlCountDown, ShowBrawlCountDown);//销魂窟阶段倒计时

        UpdateCopySceneStage();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_ShowBrawlCountDown, ShowBrawlCountDown);//销魂窟阶段倒计时
    }

    public override void Update()
    {
        if (m_CountDown.activeSelf == true)
        {
            DateTime dt = new DateTime(m_LeaveTime);
            TimeSpan ts1 = dt - ServerTimeHelper.GetCurDateTime();
            // The cast truncates toward zero, so 2.7 seconds left shows as 2.
            int nTime = (int)ts1.TotalSeconds;
            if (nTime1 != nTime)
            {
                nTime1 = nTime;
                // 0.5 seconds past the deadline still truncates to 0 and shows 0 for one more
                // tick; the countdown hides when the value reaches -1.
                if (nTime < 0)
                {
                    m_CountDown.SetActive(false);
                    return;
                }
                m_CountDownNumLabel.text = nTime.ToString();
            }
        }
    }

    private void UpdateCopySceneStage()
    {
        Tab_CopySceneLimit tabCSL = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(60);
        if (tabCSL != null)
            m_Title.text = tabCSL.Name;

        BrawlCSData data = GameManager.gameManager.PlayerDataPool.BrawlCSData;
        BrawlCSTarget.text = m_Str1;
        BrawlCSPlayerKill.text = string.Format(m_Str2, data.PlayerKillScore);
        BrawlCSMonsterKill.text = string.Format(m_Str3, data.MonsterKillScore);
        BrawlCSStage.text = string.Format(m_Str4, data.CurStage, data.TotalStage);
        // Caps the shown score at the total; a current score of 120 against a total of 100 is
        // shown as 100.
        int nScore = Mathf.Min(data.CurScore, data.TotalScore);
        BrawlCSScore.text = string.Format(m_Str5, nScore, data.TotalScore);
        BrawlCSExp.text = string.Format(m_Str6, Utils.GetExpString(data.Exp));
    }

    public void ShowBrawlCountDown(long leaveTime)
    {
        // Update picks up the new deadline on its next tick because the countdown object is now
        // active.
        m_CountDown.SetActive(true);
        m_LeaveTime = leaveTime;
    }
}
