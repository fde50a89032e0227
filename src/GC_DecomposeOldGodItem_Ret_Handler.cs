using Garrevex;

/// <summary>
/// Old-god (gu shen) equipment was decomposed: removes it from the gu shen bag, refreshes the gu
/// shen red points and the compound view that lists the bag.
/// </summary>
public class GC_DecomposeOldGodItem_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_DecomposeOldGodItem_Ret packet = msg as GC_DecomposeOldGodItem_Ret;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.GuShenData.DeleteGuShenItem(packet.GuidList);
        GameManager.gameManager.UpAndRedPointManager.CheckGuShenRedPoint();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuShenTabRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuShenEquipCompound);
    }
}
