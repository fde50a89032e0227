/*
 * Handles an item compound result by removing the items in GuidList through DeleteGuShenItem, then
 * fires the equip compound update event. Messages of any other type are ignored.
 */
using Garrevex;

public class GC_OldGodItemCompound_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_OldGodItemCompound_Ret gc_OldGodItemCompound_Ret = msg as GC_OldGodItemCompound_Ret;
        if (gc_OldGodItemCompound_Ret == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.GuShenData.DeleteGuShenItem(gc_OldGodItemCompound_Ret.GuidList);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuShenEquipCompound);
    }
}
