/*
 * Handles the formation change reply. The local ZhenFaData switches to the returned formation only
 * when SelfRequestSpecified is set, and the change event fires either way. A missing message,
 * ZhenFaData or TeamManager ends handling with no event.
 */
using System;
using Garrevex;

/// <summary>
/// 更改阵法返回
/// </summary>
class GC_ChangeZhenFa_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_ChangeZhenFa_Ret retData = msg as GC_ChangeZhenFa_Ret;
        if (retData == null)
        {
            return;
        }

        ZhenFaData zhenFaData = GameManager.gameManager.PlayerDataPool.ZhenFaData;
        if (zhenFaData == null)
        {
            return;
        }

        TeamManager teamManager = GameManager.gameManager.TeamManager;
        if (teamManager == null)
        {
            return;
        }

        if (retData.SelfRequestSpecified)
        {
            zhenFaData.ChangeZhenFa(retData.ZhenFaId);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_ChangeZhenFa);
    }
}
