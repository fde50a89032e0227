using Garrevex;

/// <summary>
/// 开启命格返回: the stage itself is kept in the mission data the server syncs; the list redraws
/// its red points as after a 魂格.
/// </summary>
public class GC_OpenMingGe_RetHandler
{
    public static void Execute(object msg)
    {
        GC_OpenMingGe_Ret vMsg = msg as GC_OpenMingGe_Ret;
        if (vMsg == null)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob4RedPoint);
    }
}
