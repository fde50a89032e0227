/*
 * Keeps, per chat channel, when the player last spoke and turns that into a cooldown. ResetTimer
 * records a send time, GetLeftTime adds the channel's Tab_ChatLimit cooldown and subtracts the
 * current time, and CanChatByTime allows sending at zero or less. CleanUpTimer stores the VIP
 * level that chooses VIPTimeLimit over TimeLimit and forgets all send times.
 */
using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 聊天发言冷却：记录每个频道上次发言的时间（Time.time，秒），
/// 冷却时长取 Tab_ChatLimit：VIP 等级达到该行的 VIPLevel 时用 VIPTimeLimit，否则用 TimeLimit。
/// </summary>
public class ChatTimer
{
    /// <summary>
    /// A channel with no entry has no cooldown running.
    /// </summary>
    private Dictionary<EChannalType, float> m_LastSendTime = new Dictionary<EChannalType, float>();
    private int m_VipLevel;

    public ChatTimer(float nNowTime, int nOldVipLevel, int nNowVipLevel)
    {
        CleanUpTimer(nNowTime, nOldVipLevel, nNowVipLevel);
    }

    /// <summary>
    /// 登录或 VIP 等级变化时调用：按新的 VIP 等级重新计冷却，清掉之前的发言记录
    /// </summary>
    public void CleanUpTimer(float nNowTime, int nOldVipLevel, int nNowVipLevel)
    {
        m_VipLevel = nNowVipLevel;
        m_LastSendTime.Clear();
    }

    /// <summary>
    /// 本人在该频道发言后重新开始冷却
    /// </summary>
    public void ResetTimer(EChannalType eChannal, float fNowTime)
    {
        m_LastSendTime[eChannal] = fNowTime;
    }

    /// <summary>
    /// 冷却剩余的秒数；没有冷却时为负数
    /// </summary>
    public float GetLeftTime(float fNowTime, EChannalType eChannal)
    {
        float fLastTime;
        if (!m_LastSendTime.TryGetValue(eChannal, out fLastTime))
        {
            return -1f;
        }
        float fCoolDown = GetCoolDown(eChannal);
        if (fCoolDown <= 0f)
        {
            return -1f;
        }
        // Example: sent at 10 with cooldown 5, at 12 this gives 3 seconds left; at 15 it gives 0,
        // which CanChatByTime already accepts.
        return fLastTime + fCoolDown - fNowTime;
    }

    public bool CanChatByTime(float fNowTime, EChannalType eChannal)
    {
        return GetLeftTime(fNowTime, eChannal) <= 0f;
    }

    private float GetCoolDown(EChannalType eChannal)
    {
        Tab_ChatLimit tabLimit = DataInstance<Tab_ChatLimit>.Instance.GetDataById((int)eChannal);
        if (tabLimit == null)
        {
            // A channel without a row has no cooldown, which GetLeftTime reports as -1.
            return 0f;
        }
        // A VIPLevel of 0 leaves everyone on TimeLimit.
        if (tabLimit.VIPLevel > 0 && m_VipLevel >= tabLimit.VIPLevel)
        {
            return tabLimit.VIPTimeLimit;
        }
        return tabLimit.TimeLimit;
    }
}
