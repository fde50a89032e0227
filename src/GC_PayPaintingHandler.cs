using Garrevex;

/// <summary>
/// The paid painting pass was bought: its id unlocks the paid rewards; the buy panel and the
/// painting red dot refresh.
/// </summary>
public class GC_PayPaintingHandler
{
    public static void Execute(object msg)
    {
        GC_PayPainting vMsg = msg as GC_PayPainting;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.ZhanJiaData.SysPaintingPayId(vMsg.PaintingPayId);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePaintBuyPanel);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckPaintRedPoint);
    }
}
