using Garrevex;

/// <summary>
/// Reply to CG_PvpMatch: on success the player is in the match queue and PvPContestPanel shows
/// the matching state.
/// </summary>
public class GC_PvpMatch_RetHandler
{
    public static void Execute(object msg)
    {
        GC_PvpMatch_Ret vMsg = msg as GC_PvpMatch_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.PvPContestData.IsOnMatching = true;
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_SetPvpMatchBtnState, true);
    }
}
