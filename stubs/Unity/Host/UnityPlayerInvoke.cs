// Stand-in for the host project's player switches (UnityPlayerInvoke): per-step flags the host sets to turn each part of GameManager's frame update on or off.

/// <summary>
/// Every step runs unless the host turns it off, so all switches start on.
/// </summary>
public static class UnityPlayerInvoke
{
    public static bool IsUIUpdate = true;
    public static bool TimerCheck = true;
    public static bool IsRedUpdate = true;
    public static bool IsFrameCheck = true;
    public static bool IsActiveScene = true;
    public static bool CacheSEUPdate = true;
    public static bool IsNetworkTick = true;
    public static bool IsObjUpdate = true;
    public static bool CmpUPdate = true;
    public static bool IsEffectManager = true;
    public static bool IsMapAutoPath = true;
    public static bool AppBackCheck = true;
    public static bool IsWeatherUpdate = true;
    public static bool IsMissionUpdate = true;
    public static bool IsAutoPath = true;
    public static bool IsSoundUpdate = true;
    public static bool DelayOnItemDel = true;
    public static bool IsDelaItemDel = true;
    public static bool DelayOnItemAdd = true;
    public static bool MoBaiCheck = true;
    public static bool IsWuhunCheck = true;
    public static bool IsCameraLateUpdate = true;
    public static bool ObjLateUpdate = true;
    public static bool ActSceneLateUpdate = true;
    public static bool IsPoolUpdate = true;
}
