/*
 * Turns a held pointer into repeated press events. OnPointerDown arms the trigger. Update then
 * raises onPress once the first-press delay has passed, and again each time the shorter repeat
 * interval elapses. OnPointerUp or OnPointerExit disarms the trigger and raises onRelease once per
 * press. With invokeOnce set, only the first onPress of each press is raised.
 */
using UnityEngine;
using UnityEngine.Events;

public class RepeatPressEventTrigger : ComponentBase
{
    public bool invokeOnce;
    private bool hadInvoke;
    public float m_frameInterval;
    public float m_firstPressTimeDelay;
    private bool m_isFirstPress;
    //初始化为false
    private bool isPointerDown;
    private float recordTime;
    public UnityEvent onPress;
    public UnityEvent onRelease;
    /// <summary>
    /// Awake overwrites any inspector values with a 0.3 second first delay and a 0.01 second repeat
    /// interval, and it creates fresh event objects, so listeners must be added after Awake.
    /// </summary>
    public override void Awake()
    {
        m_frameInterval = 0.01f;
        m_firstPressTimeDelay = 0.3f;
        onPress = new UnityEvent();
        onRelease = new UnityEvent();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void Update()
    {
        if (invokeOnce && hadInvoke)
        {
            return;
        }
        if (isPointerDown)
        {
            if (m_isFirstPress)
            {
                // Example: pressed at t=2.0, the first onPress comes on the first Update after
                // t=2.3. Later ones come on each Update more than 0.01 s after the previous one,
                // so there is at most one per Update.
                if (Time.time - recordTime > m_firstPressTimeDelay)
                {
                    recordTime = Time.time;
                    onPress.Invoke();
                    hadInvoke = true;
                    m_isFirstPress = false;
                }
            }
            else if (Time.time - recordTime > m_frameInterval)
            {
                recordTime = Time.time;
                onPress.Invoke();
                hadInvoke = true;
            }
        }
    }

    public void OnPointerDown()
    {
        isPointerDown = true;
        m_isFirstPress = true;
        recordTime = Time.time;
    }

    public void OnPointerUp()
    {
        // An up or exit without a matching down is ignored, so a press followed by both exit and
        // up raises onRelease only once.
        if (!isPointerDown)
        {
            return;
        }
        isPointerDown = false;
        m_isFirstPress = false;
        hadInvoke = false;
        onRelease.Invoke();
    }

    public void OnPointerExit()
    {
        if (!isPointerDown)
        {
            return;
        }
        isPointerDown = false;
        m_isFirstPress = false;
        hadInvoke = false;
        onRelease.Invoke();
    }
}
