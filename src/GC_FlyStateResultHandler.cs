using Games.LogicObj;
using Garrevex;

/// <summary>
/// Answer to the main player's take-off / landing request (CG_FLYSTATE): when it went through the
/// player goes into the air or back to the ground where it is, and the fly panels switch to the
/// sky or the land buttons.
/// </summary>
public class GC_FlyStateResultHandler
{
    public static void Execute(object msg)
    {
        GC_FlyStateResult vMsg = msg as GC_FlyStateResult;
        if (vMsg == null)
        {
            return;
        }

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer == null || !vMsg.Result)
        {
            return;
        }

        if (vMsg.IsFlying)
        {
            if (!mainPlayer.IsFlying)
            {
                mainPlayer.GoToFlyIdle(mainPlayer.Position);
            }
            CEventManager.Instance.FireEvent(EEventType.Event_FlyShowSkyUI);
        }
        else
        {
            if (mainPlayer.IsFlying)
            {
                mainPlayer.GoToLand(mainPlayer.Position);
            }
            CEventManager.Instance.FireEvent(EEventType.Event_FlyShowLandUI);
        }
    }
}
