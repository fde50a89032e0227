using Games.LogicObj;
using Garrevex;

/// <summary>
/// 吃鸡：the server puts the main player into the air (bFly, the drop into the arena) or back on
/// the ground; the fly panels switch with it.
/// </summary>
public class GC_ChiJiFly_Handler
{
    public static void Execute(object msg)
    {
        GC_ChiJiFly vMsg = msg as GC_ChiJiFly;
        if (vMsg == null)
        {
            return;
        }

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer == null)
        {
            return;
        }

        if (vMsg.bFly)
        {
            if (!mainPlayer.IsFlying)
            {
                mainPlayer.GoToFlyIdle(mainPlayer.Position);
            }
            CEventManager.Instance.FireEvent(EEventType.Event_FlyShowSkyUI);
        }
        else
        {
            mainPlayer.StopFly();
            CEventManager.Instance.FireEvent(EEventType.Event_FlyShowLandUI);
        }
    }
}
