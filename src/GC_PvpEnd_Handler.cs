using Garrevex;

/// <summary>
/// The PvP activity ended: nobody is matching any more and the entry button goes away.
/// </summary>
public class GC_PvpEnd_Handler
{
    public static void Execute(object msg)
    {
        GC_PvpEnd vMsg = msg as GC_PvpEnd;
        if (vMsg == null)
        {
            return;
        }

        if (!vMsg.end)
        {
            return;
        }

        PvPContestData pvpData = GameManager.gameManager.PlayerDataPool.PvPContestData;
        pvpData.IsOnMatching = false;
        // The setter fires Event_ClosePvpBtn for the menus.
        pvpData.IsShowPvpEntryBtn = false;
        CEventManager.Instance.FireEvent(EEventType.Event_PvpResetMatchBtn);
    }
}
