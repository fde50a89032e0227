using Garrevex;

/// <summary>
/// 专精消耗变化（无字段）
/// </summary>
public class GC_ZhuanJingCostUpdateHandler
{
    public static void Execute(object msg)
    {
        GC_ZhuanJingCostUpdate vMsg = msg as GC_ZhuanJingCostUpdate;
        if (vMsg == null)
        {
            return;
        }
        // The costs come from tables and mission data; what can be afforded, and so the red
        // points, may have changed.
        CEventManager.Instance.FireEvent(EEventType.Event_CheckZhuanJingRedPoint);
    }
}
