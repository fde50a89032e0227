using Games.LogicObj;
using Garrevex;

/// <summary>
/// A flying player's speed-up switched on or off. For the main player the wing power that is left
/// is stored too and the fly buttons show the new state.
/// </summary>
public class GCFlySpeedUpRetHandler
{
    public static void Execute(object msg)
    {
        GC_FlySpeedUpRet packet = msg as GC_FlySpeedUpRet;
        if (packet == null)
        {
            return;
        }

        Obj_OtherPlayer player = Singleton<ObjManager>.Instance.FindObjCharacterInScene(packet.ObjId) as Obj_OtherPlayer;
        if (player == null)
        {
            return;
        }

        player.IsSpeedup = packet.IsSpeedUp;
        Obj_MainPlayer mainPlayer = player as Obj_MainPlayer;
        if (mainPlayer != null)
        {
            if (packet.WingPowSpecified)
            {
                mainPlayer.CurWingPower = packet.WingPow;
            }
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateFlySpeedup, packet.IsSpeedUp);
        }
    }
}
