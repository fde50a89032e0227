using Garrevex;

/// <summary>
/// The shop's free gifts and whether each can still be taken; the shop tab red dot reads them.
/// </summary>
public class GC_FreeGift_RetHandler
{
    public static void Execute(object msg)
    {
        GC_FreeGift_Ret vMsg = msg as GC_FreeGift_Ret;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.FreeGiftList = vMsg.GiftList;
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
