using Garrevex;

/// <summary>
/// 吃鸡入魔状态变化（无字段）: the skill bar is rebuilt for the main player's current state.
/// </summary>
public class GC_UpdateRuMoInfo_Handler
{
    public static void Execute(object msg)
    {
        GC_UpdateRuMoInfo vMsg = msg as GC_UpdateRuMoInfo;
        if (vMsg == null)
        {
            return;
        }
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateSkillInfo, false);
    }
}
