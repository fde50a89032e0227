/*
 * Handles a team invite. With auto-accept on, the invite is answered at once. Otherwise it goes to
 * the function event manager under id 3: it updates the current entry if one with that id is
 * already listed, and is queued in the cache if not.
 */
using Garrevex;
using Games.LogicObj;
using UnityEngine;

/// <summary>
/// 组队邀请处理
/// </summary>
class GC_TeamInviteHandler
{
    public static void Execute(object msg)
    {
        GC_TeamInvite inviteReq = msg as GC_TeamInvite;
        if (inviteReq == null)
        {
            return;
        }

        TeamManager teamManager = GameManager.gameManager.TeamManager;
        if (teamManager == null)
        {
            return;
        }

        if (PlayerPreferenceData.AutoAcceptTeamInvite)
        {
            teamManager.ReturnAcceptInvite(inviteReq);
            return;
        }

        //弹出对话框
        if (GameManager.gameManager.FuncEventManager.IsContainsCurList(3))
        {
            GameManager.gameManager.FuncEventManager.UpdateCurList_Common(3, inviteReq);
        }
        else
        {
            GameManager.gameManager.FuncEventManager.AddCacheEventQueue(3, inviteReq);
        }
    }
}
