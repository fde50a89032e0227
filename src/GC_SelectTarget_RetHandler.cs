/*
 * Applies a server reply with target info. The found character's CurHp is overwritten, keeping the
 * previous value in OldHp. If that character is the main player's selected target, the matching
 * target panel is opened and filled through events. Player data, marked by a specified Guid, goes
 * to the player info board. For other targets, Tab_RoleBaseAttr.ShowNameBoard chooses between the
 * player board and the boss board.
 */
using UnityEngine;
using Garrevex;
using Games.LogicObj;
using Games.GlobeDefine;

public class GC_SelectTarget_RetHandler
{
    public static void Execute(object msg)
    {
        var rMsg = msg as GC_SelectTarget_Ret;
        if (rMsg == null)
        {
            return;
        }

        var targetChar = Singleton<ObjManager>.Instance.FindObjCharacterInScene(rMsg.ObjId);
        if (targetChar == null)
        {
            return;
        }

        // OldHp and CurHp are written for any character found, even when it is not the selected
        // target and the method returns right after.
        targetChar.BaseAttr.OldHp = targetChar.BaseAttr.CurHp;
        targetChar.BaseAttr.CurHp = rMsg.CurHp;

        var selectTarget = Singleton<ObjManager>.Instance.MainPlayer.SelectTarget;
        if (selectTarget == null || selectTarget.ServerID != targetChar.ServerID)
        {
            return;
        }

        if (Singleton<ObjManager>.Instance.MainPlayer.GUID == rMsg.Guid)
        {
            // 自己的数据通知不走这里移动信息，会导致移动异常
            return;
        }

        //目标血量为0时
        if (selectTarget.BaseAttr.CurHp <= 0)
        {
            selectTarget.BaseAttr.CurHp = 0;
        }

        // 选择的是King类型的npc不处理
        if (selectTarget.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
        {
            var obj_NPC = selectTarget as Obj_NPC;
            if (obj_NPC == null || obj_NPC.NPCType == NPCType.NPCType_King)
            {
                return;
            }
        }

        if (rMsg.GuidSpecified)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_CloseTargetBossBoard);
            CEventManager.Instance.FireEvent(EEventType.Event_ShowTargetInfoBoard_Player);
            // 有Guid表示是玩家的数据
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateTargetInfo_Other, targetChar, rMsg, true);
        }
        else
        {
            // If RoleBaseID has no table row, no panel event is fired.
            var baseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(selectTarget.BaseAttr.RoleBaseID);
            if (baseAttr != null)
            {
                // Values 0 and 1 open the player board with false as the last argument, and -1
                // opens it with true. Any other value, such as 2, switches to the boss board
                // seeded with OldHp, CurHp and the message's HpMax.
                if (baseAttr.ShowNameBoard == 0 || baseAttr.ShowNameBoard == 1)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_CloseTargetBossBoard);
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowTargetInfoBoard_Player);
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateTargetInfo_Other, selectTarget, rMsg, false);
                }
                else if (baseAttr.ShowNameBoard == -1)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_CloseTargetBossBoard);
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowTargetInfoBoard_Player);
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateTargetInfo_Other, selectTarget, rMsg, true);
                }
                else
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_CloseTargetInfoBoard_Player);
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowTargetBossBoard);
                    CEventManager.Instance.FireEvent(EEventType.Event_InitBossTargetBoard, selectTarget, selectTarget.BaseAttr.OldHp, selectTarget.BaseAttr.CurHp, rMsg.HpMax);
                }
            }
        }

        // 是否通缉中
        if (rMsg.IsEnemyUserSpecified)
        {
            // Because of the early returns above, the wanted flag is set only for the selected,
            // non-King target, and never for messages carrying the main player's own GUID.
            targetChar.IsEnemyUser = rMsg.IsEnemyUser;
        }
    }
}
