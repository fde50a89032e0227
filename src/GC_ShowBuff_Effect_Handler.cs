using Games.LogicObj;
using Garrevex;

/// <summary>
/// 在目标身上播放buff特效
/// </summary>
public class GC_ShowBuff_Effect_Handler
{
    public static void Execute(object msg)
    {
        GC_ShowBuff_Effect vMsg = msg as GC_ShowBuff_Effect;
        if (vMsg == null || !vMsg.effectIdSpecified || !vMsg.targetIdSpecified)
        {
            return;
        }
        // A target not in view has nothing to show the effect on.
        Obj_Character character = ObjManager.GetInstance().FindObjCharacterInScene(vMsg.targetId);
        if (character == null)
        {
            return;
        }
        character.PlayEffect(vMsg.effectId, null, null, null);
    }
}
