/*
 * Keeps the experience-recovery record pushed at login: UpdateExpBallData swaps in the server's
 * record and fires the data and red-point events, and CheckFindExpBall tests that record's mission
 * and monster experience.
 */
using Garrevex;

/// <summary>
/// 经验找回（悬赏怪经验池）：登录时服务器推送可找回的任务经验与怪物经验
/// </summary>
public class FindExpBallData
{
    private WELTATROExpGlobe m_ExpGlobeData = new WELTATROExpGlobe();

    /// <summary>
    /// 本次登录还没打开过找回界面，红点只在此时显示
    /// </summary>
    public bool bFirstLogin = true;

    public WELTATROExpGlobe ExpGlobeData
    {
        get { return m_ExpGlobeData; }
    }

    public void UpdateExpBallData(GC_LoginPushExpGlobe vMsg)
    {
        if (vMsg == null || vMsg.ExpGlobe == null)
        {
            return;
        }
        // A null message or ExpGlobe keeps the old record and fires no events.
        m_ExpGlobeData = vMsg.ExpGlobe;
        CEventManager.Instance.FireEvent(EEventType.Event_GetFindExpBallData);
        CEventManager.Instance.FireEvent(EEventType.Event_FindRedPoint);
    }

    /// <summary>
    /// 是否有经验可以找回。bRedPoint 为 true 时只在本次登录还没打开过时算；
    /// bCheckMonster 为 false 时只看任务经验。
    /// </summary>
    public bool CheckFindExpBall(bool bRedPoint, bool bCheckMonster = true)
    {
        if (m_ExpGlobeData == null)
        {
            return false;
        }
        bool bHasExp = m_ExpGlobeData.MissionExp > 0 || (bCheckMonster && m_ExpGlobeData.MonsterExp > 0);
        if (!bHasExp)
        {
            return false;
        }
        // Example: with experience left, bRedPoint true returns bFirstLogin, while bRedPoint false
        // returns true.
        return !bRedPoint || bFirstLogin;
    }
}
