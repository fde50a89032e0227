/*
 * Shows cached system notices one at a time. Each update tick, it hides the current notice once it
 * has been visible longer than SystemNoticeDuration. It then pulls the next notice from the chat
 * manager, fills the label, restarts the slide tween and records the start time. Awake must run
 * first, because it fills the label, tween and duration from the attached AttributeList before the
 * update timer starts.
 */
using UnityEngine;

class SystemNoticeLogic : ComponentBase
{
    public GameObject SystemNotice;

    public UILabel         SystemNoticeLabel;
    public TweenPosition   SystemNoticeTween;

    public float           SystemNoticeDuration = 3;

    private bool           isSystemNotice;
    private float          SystemNoticeStartTime;

    /// <summary>
    /// Init
    /// </summary>
    public override void Awake()
    {
        // 系统公告
        SystemNotice      = this.transform.Find("Panel").gameObject;
        var AttributeList = this.transform.GetComponent<AttributeList>();
        // The AttributeList order is fixed: object 0 must carry the UILabel, object 1 the
        // TweenPosition, and float 0 replaces the default of 3 seconds.
        SystemNoticeLabel = AttributeList.m_lstGameObj[0].GetComponent<UILabel>();
        SystemNoticeTween = AttributeList.m_lstGameObj[1].GetComponent<TweenPosition>();
        SystemNoticeDuration = AttributeList.m_lstFloatValue[0];

        Start();

        //主循环
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    ///Early initialization before Update
    /// </summary>
    void Start()
    {
        // Clearing the flag makes the first update go straight to fetching a notice.
        isSystemNotice = false;
    }

    /// <summary>
    /// Update logic
    /// </summary>
    public override void Update()
    {
        UpdateSystemNotice();
    }

    /// <summary>
    /// 更新系统公告
    /// </summary>
    void UpdateSystemNotice()
    {
        if (isSystemNotice)
        {
            // Example: with a duration of 3 and a start at time 10, a tick at 12.5 returns early,
            // while a tick at 13.2 hides the panel and falls through to fetch the next notice in
            // the same call.
            if ((Time.time - SystemNoticeStartTime) > SystemNoticeDuration)
            {
                isSystemNotice = false;
                UIChecker.SetActive(SystemNotice, false);
            }
            else
            {
                return;
            }
        }

        ChatInfo contents = ChatManager.GetSystemNoticeCache();
        if (null == contents)
        {
            // With no cached notice, the panel stays hidden whether one just expired or none was
            // showing.
            return;
        }

        UIChecker.SetActive(SystemNotice, true);
        UIManager.SetLabel(SystemNoticeLabel, contents.Contents);
        isSystemNotice       = true;

        // Resetting before PlayForward makes each notice slide in from the tween's start rather
        // than from where the last one stopped.
        SystemNoticeTween.ResetToBeginning();
        SystemNoticeTween.PlayForward();
        SystemNoticeStartTime = Time.time;
    }

    ChatManager ChatManager
    {
        get
        {
            return GameManager.gameManager.ChatManager;
        }
    }
}
