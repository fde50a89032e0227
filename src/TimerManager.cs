/*
 * Runs game timing from calls to Update, which uses Time.deltaTime as the elapsed time. Components
 * registered per frame are updated on every call, and components registered per second run once
 * each accumulated second. Pooled Timer objects count down in seconds or frames and then call
 * back. CreateTimer takes a Timer from TimerPools, fills it and returns its id. Update counts it
 * down, calls the callback and resets the interval; after its last loop it runs the finish
 * callback and hands the Timer back to the pool through RemoveTimer.
 */
using UnityEngine;

/// <summary>
/// Unit of a Timer's countdown: Timer counts seconds of Time.deltaTime, and FRAME counts Update
/// calls.
/// </summary>
public enum timerType
{
    Timer,
    FRAME
}

/// <summary>
/// Selects the list CreateUpdateTimer adds to: FRAME entries are updated on every Update call, and
/// OneThousand entries each time at least one second has accumulated.
/// </summary>
public enum UpdateTimerType
{
    FRAME,
    OneThousand,
    /// <summary>No update timer: the state of a component that is registered for none.</summary>
    NotTimer
}

public class TimerManager
{
    /// <summary>
    /// Active timers in creation order; Update walks this list by index.
    /// </summary>
    System.Collections.Generic.List<Timer> allTimers = new System.Collections.Generic.List<Timer>();
    float delataTime;
    float checkTime_FiveHundred;
    /// <summary>
    /// Seconds accumulated since the per-second components last ran.
    /// </summary>
    float checkTime_OneThousand;

    System.Collections.Generic.List<ComponentBase> timerList_Frame = new System.Collections.Generic.List<ComponentBase>();
    System.Collections.Generic.List<ComponentBase> timerList_OneThousand = new System.Collections.Generic.List<ComponentBase>();

    static TimerManager inst = null;
    public static TimerManager Inst
    {
        get
        {
            if (inst == null)
            {
                inst = new TimerManager();
            }
            return inst;
        }
    }
    /// <summary>A timer that calls callback1 every delayOnceTime seconds until it is removed.</summary>
    public int CreateTimer(float delayStartTime, float delayOnceTime, Timer.ProcessOnceCallBack callback1)
    {
        return CreateTimer(delayStartTime, delayOnceTime, -1, false, callback1);
    }

    /// <summary>
    /// 创建一个计时器
    /// </summary>
    /// <param name="delayStartTime">开始计时前的延迟时间（秒或帧）.</param>
    /// <param name="delayOnceTime">一次计时经历的时间.如果想要循环计时，这个时间就是时间间隔</param>
    /// <param name="loopCount">回调次数超过这个值后清除计时器.-1表示无限计时</param>
    /// <param name="isFrame">是否按帧计时.</param>
    /// <param name="callback1">一次计时时间到了之后调用的回调.</param>
    /// <param name="o1">一次计时时间到了之后,所调用的回调的参数.</param>
    /// <param name="callback2">计时器清除之前调用.</param>
    /// <param name="o2">计时器清除之前调用的回调的参数.</param>
    public int CreateTimer(float delayStartTime, float delayOnceTime, int loopCount, bool isFrame, Timer.ProcessOnceCallBack callback1 = null, object o1 = null, Timer.FinishAllCallBack callback2 = null, object o2 = null)
    {
        // The interval is stored twice: delayTimeOrFrame counts down, and cachedelayTimeOrFrame
        // restores it after each callback. curCount is reset because a pooled Timer may still
        // carry a count from earlier use.
        Timer timer = TimerPools.Inst.GetOneTimer();
        timer.delayStartTimeOrFrame = delayStartTime;
        timer.delayTimeOrFrame = delayOnceTime;
        timer.cachedelayTimeOrFrame = delayOnceTime;
        timer.loopCount = loopCount;
        timer.curCount = 0;
        if (isFrame)
            timer.timerType = timerType.FRAME;
        else
            timer.timerType = timerType.Timer;
        timer.processOnceCallBack1 = callback1;
        timer.processOnePara = o1;
        timer.finishAllCallBack1 = callback2;
        timer.finishPara = o2;
        allTimers.Add(timer);
        return timer.id;
    }
    /// <summary>
    /// There is no duplicate check, so a component added twice is updated twice per tick; NotTimer
    /// adds nothing.
    /// </summary>
    public void CreateUpdateTimer(UpdateTimerType type, ComponentBase componentBase)
    {
        switch (type)
        {
            case UpdateTimerType.FRAME:
                timerList_Frame.Add(componentBase);
                break;
            case UpdateTimerType.OneThousand:
                timerList_OneThousand.Add(componentBase);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Position in the per-frame list. The loop runs it to the end, so afterwards it equals the
    /// count and the modulo sets it back to 0 for the next call; an empty list sets it to 0
    /// directly.
    /// </summary>
    int cacheUpdateIdx;
    public void Update()
    {
        delataTime = Time.deltaTime;
        {
            while (cacheUpdateIdx < timerList_Frame.Count)
            {
                timerList_Frame[cacheUpdateIdx].Update();
                cacheUpdateIdx++;
            }
            cacheUpdateIdx = timerList_Frame.Count > 0 ? cacheUpdateIdx % timerList_Frame.Count : 0;
        }

        // The per-second list runs once the sum reaches 1, and the sum is then reset to 0,
        // dropping any overshoot. With 0.3 s frames the sum reaches 1.2 on the fourth frame, and
        // the next run needs another full second from there.
        checkTime_OneThousand += delataTime;
        if (checkTime_OneThousand >= 1f)
        {
            for (int i = 0; i < timerList_OneThousand.Count; i++)
            {
                timerList_OneThousand[i].Update();
            }
            checkTime_OneThousand = 0;
        }


        // Timers finish when curCount exceeds loopCount, and loopCount -1 never finishes.
        for (int i = 0; i < allTimers.Count; i++)
        {
            Timer timer = allTimers[i];
            // The start delay is consumed first, in seconds or, for a frame timer, in frames. In
            // the frame where it runs out, the same deltaTime (or frame) also counts against the
            // interval.
            if (timer.delayStartTimeOrFrame > 0)
            {
                timer.delayStartTimeOrFrame -= timer.timerType == timerType.FRAME ? 1 : delataTime;
                if (timer.delayStartTimeOrFrame > 0)
                    continue;
            }
            if (timer.timerType == timerType.Timer)
            {
                // At most one callback fires per frame, because the interval is reset to its full
                // value instead of carrying the overshoot. Example: an interval of 0.5 with 0.3 s
                // frames goes to 0.2, then to -0.1, which fires and resets to 0.5, so the callback
                // runs every second frame, 0.6 s apart.
                timer.delayTimeOrFrame -= delataTime;
                if (timer.delayTimeOrFrame <= 0)
                {
                    timer.ProgressOneCallBack();
                    timer.curCount++;
                    timer.ReSetDelayTime();
                    if (timer.loopCount != -1)
                    {
                        if (timer.curCount > timer.loopCount)
                        {
                            timer.FinishCallBack();
                            // The finish callback runs before RemoveTimer clears and pools the
                            // Timer. RemoveTimer shifts the later timers down by one, which is why
                            // i is decreased afterward.
                            RemoveTimer(timer.id);
                            //数量减一
                            i--;
                        }
                    }
                }
            }
            else if (timer.timerType == timerType.FRAME)
            {
                timer.delayTimeOrFrame--;
                if (timer.delayTimeOrFrame <= 0)
                {
                    timer.ProgressOneCallBack();
                    timer.curCount++;
                    timer.ReSetDelayTime();
                    if (timer.loopCount != -1)
                    {
                        if (timer.curCount > timer.loopCount)
                        {
                            timer.FinishCallBack();
                            RemoveTimer(timer.id);
                            //数量减一
                            i--;
                        }
                    }
                }
            }

        }
    }

    /// <summary>
    /// Looks up the timer by id. An unknown id does nothing, and so does an id whose Timer was
    /// recycled, because a reused Timer gets a new id.
    /// </summary>
    public void RemoveTimer(int timerId)
    {
        Timer timer = allTimers.Find((a) => { return a.id == timerId; });
        if (timer != null)
        {
            allTimers.Remove(timer);
            TimerPools.Inst.Recycle(timer);
        }
    }


    /// <summary>
    /// Removes only one entry, the first one equal to componentBase, so a component added twice
    /// keeps one entry. Nothing happens if the component is not in the list.
    /// </summary>
    public void RemoveUpdateTimer(UpdateTimerType type, ComponentBase componentBase)
    {
        {
            ComponentBase temp = null;
            switch (type)
            {
                case UpdateTimerType.FRAME:
                    for (int i = 0; i < this.timerList_Frame.Count; i++)
                    {
                        if (timerList_Frame[i] == componentBase)
                        {
                            temp = timerList_Frame[i];
                        }
                    }

                    if (temp != null)
                    {
                        timerList_Frame.Remove(temp);
                    }
                    break;
                case UpdateTimerType.OneThousand:
                    for (int i = 0; i < this.timerList_OneThousand.Count; i++)
                    {
                        if (timerList_OneThousand[i] == componentBase)
                        {
                            temp = timerList_OneThousand[i];
                        }
                    }
                    if (temp != null)
                    {
                        timerList_OneThousand.Remove(temp);
                    }
                    break;
               
                default:
                    break;
            }
        }
    }
}
/// <summary>
/// Countdown record filled by CreateTimer and advanced by TimerManager.Update, then cleared and
/// reused through TimerPools.
/// </summary>
public class Timer
{
    public int id = -1;
    public string timerName = "";
    public timerType timerType = timerType.Timer;
    /// <summary>
    /// Seconds or frames, depending on timerType, still to wait before the interval starts
    /// counting.
    /// </summary>
    public float delayStartTimeOrFrame;
    public float delayTimeOrFrame;
    /// <summary>
    /// Full interval that ReSetDelayTime copies back into delayTimeOrFrame after each callback.
    /// </summary>
    public float cachedelayTimeOrFrame;
    /// <summary>
    /// The timer ends after loopCount + 1 callbacks, and -1 means it never ends. For example,
    /// loopCount 2 gives three callbacks (curCount 1, 2, then 3 &gt; 2), and loopCount 0 gives one.
    /// </summary>
    public int loopCount = -1;
    public int curCount;
    public delegate void FinishAllCallBack(object o);
    public delegate void ProcessOnceCallBack(object o);
    public delegate void UpdateOnceCallBack();
    public ProcessOnceCallBack processOnceCallBack1;
    public object processOnePara;
    public FinishAllCallBack finishAllCallBack1;
    public object finishPara;
    public void ProgressOneCallBack()
    {
        if (processOnceCallBack1 != null)
            this.processOnceCallBack1(processOnePara);
    }
    public void FinishCallBack()
    {
        if (finishAllCallBack1 != null)
            finishAllCallBack1(finishPara);
    }
    public void ReSetDelayTime()
    {
        this.delayTimeOrFrame = this.cachedelayTimeOrFrame;
    }
    /// <summary>
    /// Clears the id and callbacks so a recycled timer holds no references. Its counters are set
    /// again by CreateTimer when it is reused.
    /// </summary>
    public void Clear()
    {
        id = -1;
        finishAllCallBack1 = null;
        finishPara = null;
        processOnceCallBack1 = null;
        processOnePara = null;
    }
}
/// <summary>
/// Reuses Timer objects and hands out ids from a counter that only grows. Recycle keeps a cleared
/// Timer only while the pool holds no more than maxNumber, so the pool can reach 11: at 10 the
/// check 10 &gt; 10 fails and the timer is added, and at 11 it is dropped.
/// </summary>
public class TimerPools
{
    System.Collections.Generic.List<Timer> timers = new System.Collections.Generic.List<Timer>();
    int maxNumber = 10;
    int timerID = 0;
    static TimerPools inst;
    public static TimerPools Inst
    {
        get
        {
            if (inst == null)
            {
                inst = new TimerPools();
            }
            return inst;
        }
    }
    /// <summary>
    /// Takes from the front of the pool, or creates a Timer when the pool is empty; either way the
    /// Timer gets the next id from timerID.
    /// </summary>
    public Timer GetOneTimer()
    {
        if (timers.Count > 0)
        {
            Timer temp = timers[0];
            timers.RemoveAt(0);
            temp.id = timerID++;
            return temp;
        }
        else
        {
            Timer newTimer = new Timer();
            newTimer.id = timerID++;
            return newTimer;
        }
    }
    public void Recycle(Timer timer)
    {
        if (timer != null)
        {
            timer.Clear();
            if (timers.Count > maxNumber)
            {
                timer = null;
                return;
            }
            else
            {
                timers.Add(timer);
            }
        }
    }
}
