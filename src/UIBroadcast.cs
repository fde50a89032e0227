/*
 * Drives a broadcast banner through three states. Sleeping waits until there is a current message,
 * then moves to Waitting with the show timer preset. Waitting hides the container until more than
 * C_ShowDeltaTime seconds pass, then shows it and moves to Showing. Showing scrolls the label left
 * each frame until Show reports arrival. It then either waits to show the same message again or
 * moves on to the next queued message. The queue mTask and lastMsg are static, so all instances
 * share them, and currentShow is only ever set from the head of that queue or cleared.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIBroadcast : ComponentBase
{
    private enum WorkState
    {
        Showing,
        Waitting,
        Sleeping
    }

    private WorkState mState = WorkState.Sleeping;

    public MyChatLabel     noticeLabel;
    public GameObject      container;

    /// <summary>
    /// Being static, this queue is shared by all instances, and Reset on any one of them clears it
    /// for all.
    /// </summary>
    private static List<ChatInfo> mTask      = new List<ChatInfo>();
    private static ChatInfo       lastMsg    = null;

    private float totalTime_Get  = 0;
    private float totalTime_Show = 0;
    private int   leftShowCount  = 0;
    private ChatInfo currentShow;
    private bool isInitShow = false;
    const float C_GetDeltaTime  = 1;
    const float C_ShowDeltaTime = 1;
    const int   C_ShowTimes     = 1;

    const float C_BeginX  = 380;
    const float C_Length  = 764;
    const float C_RollSpeed = 150;
    float destPositionX = 0;

    public override void Awake()
    {
        Start();

        //主循环
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    ///Early initialization before Update
    /// </summary>
    void Start()
    {
        mState = WorkState.Sleeping;
    }

    /// <summary>
    /// Restores every field to its starting value and empties the shared queue, leaving the banner
    /// in Sleeping.
    /// </summary>
    private void Reset()
    {
        mTask.Clear();
        lastMsg = null;
        totalTime_Get  = 0;
        totalTime_Show = 0;
        leftShowCount  = 0;
        currentShow    = null;
        mState         = WorkState.Sleeping;
        isInitShow     = false;
        destPositionX  = 0;
    }

    public override void Update()
    {
        // Example: once the accumulated time passes 1 second, for instance at 1.02, it resets to
        // 0, polls for messages and, if nothing is showing, takes the queue head.
        totalTime_Get += Time.deltaTime;
        if (totalTime_Get > C_GetDeltaTime)
        {
            totalTime_Get = 0;
            GetMessage();

            if (currentShow == null && mTask.Count > 0)
            {
                currentShow = mTask[0];
            }
        }

        switch (mState)
        {
            case WorkState.Sleeping:
                if (currentShow != null)
                {
                    mState           = WorkState.Waitting;
                    // Presetting the timer to C_ShowDeltaTime means the first Waitting frame
                    // already exceeds it, for example 1 + 0.016 > 1, so the first pass starts
                    // after one frame instead of after a one-second pause.
                    totalTime_Show   = C_ShowDeltaTime;
                    leftShowCount    = C_ShowTimes;
                }
                break;

            case WorkState.Showing:
                // 显示状态
                if (Show(currentShow))
                {
                    leftShowCount--;
                    // With C_ShowTimes at 1 the count reaches 0 after the first arrival, so the
                    // message is always replaced; the other two branches only matter for larger
                    // counts.
                    if (leftShowCount < 1)
                    {
                        ChangeToNextMsg();
                    }
                    else if (mTask.Count > 0 && currentShow != mTask[0])
                    {
                        // A repeat is cut short when a different message has reached the head of
                        // the queue.
                        ChangeToNextMsg();
                    }
                    else
                    {
                        mState = WorkState.Waitting;
                    }
                }
                break;

            case WorkState.Waitting:
                // 等待一定时间
                totalTime_Show += Time.deltaTime;
                if (totalTime_Show > C_ShowDeltaTime)
                {
                    totalTime_Show = 0;
                    mState         = WorkState.Showing;

                    // 初始化显示
                    isInitShow = false;

                    // 显示容器
                    if (container != null)
                    {
                        UIChecker.SetActive(container, true);
                    }
                }
                else
                {
                    // 隐藏
                    if (container != null)
                    {
                        // The container stays hidden for the whole wait between passes.
                        UIChecker.SetActive(container, false);
                    }
                }
                break;

            default:
                break;
        }
    }

    private bool Show(ChatInfo msg)
    {
        if (noticeLabel == null || msg == null)
        {
            return false;
        }

        if (!isInitShow)
        {
            InitShow(msg);

            // Waitting clears isInitShow before each pass, so InitShow runs once per pass.
            isInitShow = true;
        }

        Vector3 pos = noticeLabel.transform.localPosition;
        // Arrival is when the label's x falls below destPositionX; until then it moves left by
        // C_RollSpeed per second, for example 2.5 units per frame at 60 frames per second.
        if (pos.x < destPositionX)
        {
            return true;
        }
        float delt = C_RollSpeed * Time.deltaTime;
        noticeLabel.transform.localPosition = new Vector3(pos.x - delt, pos.y, pos.z);
        return false;
    }

    private void InitShow(ChatInfo msg)
    {
    }

    private void ChangeToNextMsg()
    {
        // Removes currentShow from the shared queue by reference. If the queue is left empty, the
        // container is hidden and the state returns to Sleeping.
        mTask.Remove(currentShow);
        if (mTask.Count > 0)
        {
            currentShow   = mTask[0];
            leftShowCount = C_ShowTimes;

            mState = WorkState.Waitting;
        }
        else
        {
            if (container != null)
            {
                container.SetActive(false);
            }

            currentShow = null;
            mState      = WorkState.Sleeping;
        }
    }

    private void AddTaskRange(IEnumerable<ChatInfo> collection)
    {
    }

    private void GetMessage()
    {
    }
}
