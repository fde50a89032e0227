using Garrevex;

/// <summary>
/// Reply to CG_LadderData: the player's ladder record (score, honour, missions, combat counts),
/// read by the ladder panels and LadderUtils.
/// </summary>
public class GC_LadderData_Handler
{
    public static void Execute(object msg)
    {
        GC_LadderData vMsg = msg as GC_LadderData;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Data != null)
        {
            GameManager.gameManager.PlayerDataPool.LadderData = vMsg.Data;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateLadderRedPoint);
    }
}
