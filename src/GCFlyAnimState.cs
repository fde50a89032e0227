using Games.LogicObj;
using Garrevex;

/// <summary>
/// Another player's flight animation changed (e.g. climbing, diving, speeding): plays it on that
/// character.
/// </summary>
public class GCFlyAnimState
{
    public static void Execute(object msg)
    {
        GC_FLYANIMSTATE packet = msg as GC_FLYANIMSTATE;
        if (packet == null)
        {
            return;
        }

        Obj_OtherPlayer otherPlayer = Singleton<ObjManager>.Instance.FindObjCharacterInScene(packet.serverid) as Obj_OtherPlayer;
        if (otherPlayer == null || otherPlayer is Obj_MainPlayer || !otherPlayer.IsFlying)
        {
            return;
        }

        otherPlayer.PlayFlyAnim(packet.animId);
    }
}
