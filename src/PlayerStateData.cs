using System.Collections.Generic;
using Games.GlobeDefine;

/// <summary>
/// The main player's control-limit states (stun, silence, seal, confinement, frozen), each with the
/// server time (ms) at which it ends. A state holds while its end time is still ahead.
/// </summary>
public class PlayerStateData
{
    private readonly Dictionary<ELimitState, long> m_LimitEndTime = new Dictionary<ELimitState, long>();

    public bool IsLimitState(ELimitState eState)
    {
        return GetLimitEndTime(eState) > ServerTimeHelper.CurServerTime;
    }

    /// <summary>
    /// The end time of the state; -1 when the state was never set.
    /// </summary>
    public long GetLimitEndTime(ELimitState eState)
    {
        long lEnd;
        return m_LimitEndTime.TryGetValue(eState, out lEnd) ? lEnd : -1;
    }

    /// <summary>
    /// Sets when the state ends (server time, ms); -1 ends it now.
    /// </summary>
    public void SetLimitEndTime(ELimitState eState, long lEndTime)
    {
        m_LimitEndTime[eState] = lEndTime;
    }
}
