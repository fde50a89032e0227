/*
 * Applies a server sync of the selected target's attributes. The found character's CurHp is first
 * overwritten from the message. If that character is the main player's selected target and not a
 * King NPC, the HP, LingGang values, impact additions and removals and the wanted flag are then
 * forwarded to the target UI through events. Other players and normal roles get the generic
 * target-HP event, while roles whose ShowNameBoard is above 1 get the boss board update.
 */
using UnityEngine;
using Garrevex;
using Games.LogicObj;
using Games.GlobeDefine;

public class GC_SyncSelectTargetAttrHandler
{
    public static void Execute(object msg)
    {
        var rMsg = msg as GC_SyncSelectTargetAttr;
        if (rMsg == null)
        {
            return;
        }

        var targetChar = Singleton<ObjManager>.Instance.FindObjCharacterInScene(rMsg.ObjId);
        if (targetChar == null)
        {
            return;
        }

        // This runs before the CurHpSpecified check and the negative clamp below, so
        // BaseAttr.CurHp takes rMsg.CurHp as sent, for example -5, for any character found.
        targetChar.BaseAttr.OldHp = targetChar.BaseAttr.CurHp;
        targetChar.BaseAttr.CurHp = rMsg.CurHp;

        var selectTarget = Singleton<ObjManager>.Instance.MainPlayer.SelectTarget;
        if (selectTarget == null || selectTarget.ServerID != targetChar.ServerID)
        {
            return;
        }

        // 选择的是King类型的npc不处理
        if (selectTarget.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
        {
            var npc = selectTarget as Obj_NPC;
            if (npc == null || npc.NPCType == NPCType.NPCType_King)
            {
                return;
            }
        }

        if (rMsg.CurHpSpecified)
        {
            // Negative HP is clamped in the message itself, so the events below carry 0 instead of
            // a value such as -5.
            if (rMsg.CurHp < 0)
            {
                rMsg.CurHp = 0;
            }

            //目标血量为0时
            if (selectTarget.BaseAttr.CurHp <= 0)
            {
                selectTarget.BaseAttr.CurHp = 0;
            }

            if (targetChar is Obj_OtherPlayer)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateTargetHp_Other, targetChar.ServerID, rMsg.CurHp, rMsg.HpMax);
            }
            else
            {
                var baseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(selectTarget.BaseAttr.RoleBaseID);
                if (baseAttr != null)
                {
                    // Unlike the select-target reply, -1 and every other value at or below 0 share
                    // the generic path with 1; only values above 1 use the boss board.
                    if (baseAttr.ShowNameBoard <= 0 || baseAttr.ShowNameBoard == 1)
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTargetHp_Other, targetChar.ServerID, rMsg.CurHp, rMsg.HpMax);
                    }
                    else
                    {
                        // 更新boss血量
                        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBossTargetBoard, selectTarget, selectTarget.BaseAttr.OldHp, selectTarget.BaseAttr.CurHp, rMsg.HpMax);
                    }
                }
            }
        }

        // Max defaults to 0 when it is not specified, and the CD flag is true only when it is both
        // specified and set.
        if (rMsg.CurLingGangSpecified)
        {
            // 刷新灵纲
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateTargetLingGang, rMsg.CurLingGangSpecified ? rMsg.CurLingGang : 0,
                rMsg.MaxLingGangSpecified ? rMsg.MaxLingGang : 0, rMsg.IsLingGangCDSpecified && rMsg.IsLingGangCD);
        }
        if (rMsg.AddImpact != null)
        {
            // An added impact is forwarded together with the object id, whereas a deletion sends
            // only the impact id.
            CEventManager.Instance.FireEvent(EEventType.Event_AddTargetImpact, rMsg.ObjId, rMsg.AddImpact);
        }
        if (rMsg.DeleteImpactIdSpecified)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_DeleteTargetImpact, rMsg.DeleteImpactId);
        }

        // 是否通缉中
        if (rMsg.IsEnemyUserSpecified)
        {
            // Like the other updates after the early returns, this is reached only for the
            // selected, non-King target.
            targetChar.IsEnemyUser = rMsg.IsEnemyUser;
        }
    }
}
