using Garrevex;

/// <summary>
/// A JiLing decompose went through; type 1 was asked by the QiLing decompose panel, type 2 by the
/// TianMing one, and that panel plays its effect and closes.
/// </summary>
public class GC_JiLingDecompose_RetHandler
{
    public static void Execute(object msg)
    {
        GC_JiLingDecompose vMsg = msg as GC_JiLingDecompose;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.type == 1)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_JLUpdateQiLingDecompose);
        }
        else if (vMsg.type == 2)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_JLUpdateTianMingDecompose);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_JiLingRedPoint);
    }
}
