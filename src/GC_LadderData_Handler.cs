using Garrevex;

/// <summary>
/// Reply to CG_LadderData: the player's ladder record (score, honour, missions, combat counts),
/// read by the ladder panels and LadderUtils. The activity entries ask with LadderType 1 (the
/// activity search with 0); their answer opens the ladder window.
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
        if (vMsg.LadderType == 1 || vMsg.LadderType == (int)EKaiFuDate.EKD_Ladder_Other)
        {
            UIManager.ShowUI(UIInfo.LadderMatchUI);
        }
    }
}
