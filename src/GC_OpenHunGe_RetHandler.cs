using Garrevex;

/// <summary>
/// 开启魂格返回: the stage itself is kept in the mission data the server syncs; the 四转 list
/// redraws its red points.
/// </summary>
public class GC_OpenHunGe_RetHandler
{
    public static void Execute(object msg)
    {
        GC_OpenHunGe_Ret vMsg = msg as GC_OpenHunGe_Ret;
        if (vMsg == null)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob4RedPoint);
    }
}
