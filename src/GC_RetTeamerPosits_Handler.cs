/*
 * Forwards the teammate-position message unchanged as the event payload for the minimap listeners;
 * nothing is stored here.
 */
using Garrevex;

/// <summary>
/// 队友位置返回：小地图（含吃鸡地图）刷新队友点
/// </summary>
public class GC_RetTeamerPosits_Handler
{
    public static void Execute(object msg)
    {
        GC_RetTeamerPosits vMsg = msg as GC_RetTeamerPosits;
        if (vMsg == null)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMiniMapTeamerPosits, vMsg);
    }
}
