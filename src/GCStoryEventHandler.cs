using Games.LogicObj;
using Garrevex;
using UnityEngine;

/// <summary>
/// A story event on an NPC (by server id, or by role base id when the id is not given): the
/// client story dialog, the NPC's animation, its bubble text and an effect on it, each only when
/// the message carries it.
/// </summary>
public class GCStoryEventHandler
{
    public static void Execute(object msg)
    {
        GC_StoryEvent vMsg = msg as GC_StoryEvent;
        if (vMsg == null)
        {
            return;
        }

        Obj_Character character = null;
        if (vMsg.ObjIdSpecified && vMsg.ObjId > 0)
        {
            character = Singleton<ObjManager>.Instance.FindObjCharacterInScene(vMsg.ObjId);
        }
        if (character == null && vMsg.ObjRoleBaseIdSpecified && vMsg.ObjRoleBaseId > 0)
        {
            character = Singleton<ObjManager>.Instance.FindObjCharacterInSceneByRoleBaseId(vMsg.ObjRoleBaseId, true);
        }
        Obj_NPC npc = character as Obj_NPC;

        if (vMsg.ClientStoryIdSpecified && vMsg.ClientStoryId > 0)
        {
            Singleton<DialogCore>.Instance.SetStoryDialog(npc, vMsg.ClientStoryId);
        }

        if (character == null)
        {
            return;
        }

        if (vMsg.NpcAnimationIdSpecified && vMsg.NpcAnimationId >= 0 && character.AnimLogic != null)
        {
            character.AnimLogic.Play(vMsg.NpcAnimationId);
        }

        if (npc != null && vMsg.NpcPaoPaoIdSpecified && vMsg.NpcPaoPaoId > 0)
        {
            Tab_NPCPaoPao paoPao = DataInstance<Tab_NPCPaoPao>.Instance.GetDataById(vMsg.NpcPaoPaoId);
            if (paoPao != null && paoPao.StrDescIdList.Count > 0)
            {
                int nStrId = paoPao.StrDescIdList[Random.Range(0, paoPao.StrDescIdList.Count)];
                if (nStrId > 0)
                {
                    npc.ShowPaoPao(StrDictionary.GetClientDictionaryString(nStrId), paoPao.LeftTime);
                }
            }
        }

        if (vMsg.EffectIdSpecified && vMsg.EffectId > 0)
        {
            character.PlayEffect(vMsg.EffectId);
        }
    }
}
