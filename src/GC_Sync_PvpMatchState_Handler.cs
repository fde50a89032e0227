using Garrevex;

/// <summary>
/// PVP匹配状态同步
/// </summary>
public class GC_Sync_PvpMatchState_Handler
{
    public static void Execute(object msg)
    {
        GC_Sync_PvpMatchState vMsg = msg as GC_Sync_PvpMatchState;
        if (vMsg == null)
        {
            return;
        }
        // A non-zero state means the player is in the match queue.
        bool isOnMatching = vMsg.Result != 0;
        GameManager.gameManager.PlayerDataPool.PvPContestData.IsOnMatching = isOnMatching;
        CEventManager.Instance.FireEvent(EEventType.Event_SetPvpMatchBtnState, isOnMatching);
    }
}
