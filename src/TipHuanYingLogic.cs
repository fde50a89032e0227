/*
 * Runs a welcome panel that counts down and closes itself, or closes when either button is
 * pressed. Opening the panel marks the welcome panel as not closed and sends behaviour log 3.
 * Closing it fades the panel out over 0.4 s, then closes UI 317, accepts mission 10 if it is not
 * done, and sends log 4. Last, it marks the panel closed and fires the mini-map tip event.
 */
using Garrevex;

public class TipHuanYingLogic : ComponentBase
{
    /// <summary>
    /// Counts down by one on each Update call, starting from 10.
    /// </summary>
    private float m_TotalTime = 10;
    private UILabel m_TimeLabel;
    private int m_Time;
    private bool m_bIsSend;

    public override void Awake()
    {
        var attrList = GetAttrList();
        m_TimeLabel = attrList.m_lstLabel[0];

        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseUI));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(CloseUI));
        GameManager.gameManager.PlayerDataPool.IsWelcomePanelClose = false;

        //发送客户端埋点
        var msg = new CG_PrintBehaviorLog();
        msg.LogId = 3;
        NetworkSystem.Instance.SendMessage(msg);

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void Update()
    {
        // Starting from 10, the first call shows 9. The tenth call reaches 0 and closes the panel.
        m_TotalTime--;
        if (m_TotalTime > 0)
        {
            // The label is rebuilt only when the whole-number value changes.
            if (m_Time != (int)m_TotalTime)
            {
                m_Time = (int)m_TotalTime;
                m_TimeLabel.text = StrDictionary.GetClientDictionaryString(2011200, new object[] { m_Time.ToString() });
            }
        }
        else
        {
            CloseUI();
        }
    }

    private void CloseUI()
    {
        // Update keeps calling this during the fade once the count is at or below zero. The flag
        // ensures the fade and ClosePanel run only once, whatever the trigger.
        if (m_bIsSend)
        {
            return;
        }

        m_bIsSend = true;
        var tween = gameObject.GetComponent<TweenAlpha>();
        if (tween == null)
        {
            tween = gameObject.AddComponent<TweenAlpha>();
        }

        tween.duration = 0.4f;
        tween.from = 1;
        tween.to = 0;
        tween.SetOnFinished(ClosePanel);
        tween.ResetToBeginning();
        tween.PlayForward();
    }

    private void ClosePanel()
    {
        UIManager.CloseUI(317);
        //没有做过该任务才接
        if (!GameManager.gameManager.MissionManager.IsMissionHaveDone(10))
        {
            GameManager.Instance.MissionManager.AcceptFirstMission(10);
        }

        //客户端埋点
        var msg = new CG_PrintBehaviorLog();
        msg.LogId = 4;
        NetworkSystem.Instance.SendMessage(msg);

        GameManager.gameManager.PlayerDataPool.IsWelcomePanelClose = true;
        CEventManager.Instance.FireEvent(EEventType.Event_InitMiniMapTip);
    }
}
