using Games.LogicObj;
using Garrevex;

/// <summary>
/// A buff's visual effect ended on a character: stops that effect on it (every copy of the effect
/// when IsStopAll is set).
/// </summary>
public class GC_EndBuff_Effect_Handler
{
    public static void Execute(object msg)
    {
        GC_EndBuff_Effect packet = msg as GC_EndBuff_Effect;
        if (packet == null)
        {
            return;
        }

        Obj_Character character = Singleton<ObjManager>.Instance.FindObjCharacterInScene(packet.targetId);
        if (character == null)
        {
            return;
        }
        character.StopEffect(packet.effectId, packet.IsStopAll);
    }
}
