using Games.Item;
using Games.LogicObj;
using Garrevex;

/// <summary>
/// Removes the given count of an item stack from the bag (the whole stack when the count reaches
/// it) and lets the main player schedule its item-change refresh.
/// </summary>
public class GCDeleteItemHandler
{
    public static void Execute(object msg)
    {
        GC_Delet_ITEM packet = msg as GC_Delet_ITEM;
        if (packet == null)
        {
            return;
        }

        CItemContainer backPack = GameManager.gameManager.PlayerDataPool.BackPack;
        if (backPack.DeleteItem(packet.m_nItemGuid, packet.m_nItemCount) == null)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnBlood);

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer != null)
        {
            mainPlayer.OnItemChange();
        }
    }
}
