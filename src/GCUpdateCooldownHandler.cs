/*
 * Refreshes cooldown data and the card-game automatic status from a GC_UpdateCoolDown message,
 * then fires Event_UpdateItemCD for item-cooldown listeners.
 */
using Garrevex;

public class GCUpdateCooldownHandler
{
    public static void Execute(object msg)
    {
        GC_UpdateCoolDown msg2 = msg as GC_UpdateCoolDown;
        if (msg2 == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.CoolDownData.FillData(msg2.m_CdData);
        GameManager.gameManager.PlayerDataPool.CardGameData.AutoMaticStatu = msg2.AutomaticStatu;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateItemCD);
    }
}
