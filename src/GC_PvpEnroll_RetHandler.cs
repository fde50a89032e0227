using Garrevex;

/// <summary>
/// Reply to CG_PvpEnroll: on success the pvp type is kept for the contest panel; otherwise each
/// player who blocks the enrolment gets the copy-scene check tip of his reason, as for a team
/// entering a copy scene.
/// </summary>
public class GC_PvpEnroll_RetHandler
{
    public static void Execute(object msg)
    {
        GC_PvpEnroll_Ret vMsg = msg as GC_PvpEnroll_Ret;
        if (vMsg == null)
        {
            return;
        }
        if (vMsg.Result == (int)OpResultType.OPRESULT_SUCC)
        {
            GameManager.gameManager.PlayerDataPool.PvPContestData.PvpType = (EPvpType)vMsg.PvpType;
            return;
        }
        for (int i = 0; i < vMsg.Reasons.Count; i++)
        {
            WELTATROPvpFailureReason reason = vMsg.Reasons[i];
            if (reason == null)
            {
                continue;
            }
            GC_TeamResultHandler.ShowTips((ECSCheckResult)reason.Reason, reason.PlayerName, 0);
        }
    }
}
