using Garrevex;

/// <summary>
/// Reply to CG_PvpMatchCancel: on success the player left the queue; PvPContestPanel resets its
/// match button.
/// </summary>
public class GC_PvpMatchCancel_RetHandler
{
    public static void Execute(object msg)
    {
        GC_PvpMatchCancel_Ret vMsg = msg as GC_PvpMatchCancel_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.PvPContestData.IsOnMatching = false;
        CEventManager.Instance.FireEvent(EEventType.Event_PvpResetMatchBtn);
    }
}
