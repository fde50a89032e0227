using Garrevex;

/// <summary>
/// Reply to a ShenWang trial claim (a goal or the final bonus). The claimed bits live in mission
/// data, so ShenWangLiLian rebuilds its list.
/// </summary>
public class GC_OpenShenWangShiLian_Handler
{
    public static void Execute(object msg)
    {
        GC_OpenShenWangShiLian vMsg = msg as GC_OpenShenWangShiLian;
        if (vMsg == null)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenWangLiLian);
    }
}
