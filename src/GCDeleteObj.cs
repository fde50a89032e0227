/*
 * Handles a server message that deletes an object from the client scene. If the id exists, the
 * type decides the path: a pickable drop item deletes itself and stops, another player unbinds its
 * children and may clear the focus panel, and a group point may be hidden now and removed later.
 * Otherwise the object is removed at once. Ids not in the scene are only dropped from the showing
 * list.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using UnityEngine;
using System.Collections;

public class GCDeleteObj
{
    /// <summary>
    /// Coroutine started through StartCoroutineManager. The group point is already hidden, but it
    /// stays registered in ObjManager for two seconds before it is removed by id.
    /// </summary>
    private static IEnumerator DelayDelete(int id)
    {
        yield return new WaitForSeconds(2);
        Singleton<ObjManager>.GetInstance().RemoveObj(id);
    }
    
    public static void Execute(object msg)
    {
        GC_DELETE_OBJ rMsg = msg as GC_DELETE_OBJ;

        if (rMsg == null)
            return;
        if (Singleton<ObjManager>.GetInstance().IsObjExist(rMsg.serverId))
        {
            Obj obj = Singleton<ObjManager>.GetInstance().FindObjInScene(rMsg.serverId);
            if (obj.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_DROP_ITEM)
            {
                Obj_DropItem dropItem = obj as Obj_DropItem;
                // Only a drop item that can be picked takes this branch. It sets CanDelete before
                // Delete and then returns, so RemoveObj and the selected-target hiding below are
                // skipped. Other drop items fall through to plain removal.
                if (dropItem != null && dropItem.IsCanPick)
                {
                    dropItem.CanDelete = true;
                    dropItem.Delete();
                    return;
                }
            }

            //其他玩家
            if (obj.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
            {
                Obj_OtherPlayer otherPlayer = obj as Obj_OtherPlayer;
                if (otherPlayer != null)
                {
                    otherPlayer.UnBindChildren();
                    // The focus panel is turned off only when the deleted player is the one
                    // currently focused.
                    if ((GameManager.gameManager.PlayerDataPool.FocusOtherPlayer != null) && (otherPlayer == GameManager.gameManager.PlayerDataPool.FocusOtherPlayer))
                        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowFocusOtherPlayer, false, null);
                }
            }

            if (obj.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_GROUPPOINT)
            {
                Obj_GroupPoint groupPoint = obj as Obj_GroupPoint;
                if (GameManager.gameManager.GroupPointsManager.CheckIfNeedDelayDelete())
                {
                    groupPoint.HideModel();
                    StartCoroutineManager.inst.StartCoroutine(DelayDelete(rMsg.serverId));
                }
                else
                    Singleton<ObjManager>.GetInstance().RemoveObj(rMsg.serverId);
            }
            else
            {
                Singleton<ObjManager>.GetInstance().RemoveObj(rMsg.serverId);
            }
            //当死亡对象选中对象相同时，hide选中目标
            Singleton<ObjManager>.GetInstance().MainPlayer.HideSelectedTargetBoardWhenTargetDead(rMsg.serverId);
        }
        else
        {
            Singleton<ObjManager>.GetInstance().RemoveObjInShowingList(rMsg.serverId);
        }

    }
}
