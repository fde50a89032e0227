/*
 * Handles a diamond compound result by removing the diamonds listed in GuidList from GuShenData,
 * then fires the diamond compound update event. Messages of any other type are ignored.
 */
using Garrevex;

public class GC_OldGodDiamondCompound_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_OldGodDiamondCompound_Ret gc_OldGodDiamondCompound_Ret = msg as GC_OldGodDiamondCompound_Ret;
        if (gc_OldGodDiamondCompound_Ret == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.GuShenData.DeleteDiamondItem(gc_OldGodDiamondCompound_Ret.GuidList);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuShenDiamondCompound);
    }
}
