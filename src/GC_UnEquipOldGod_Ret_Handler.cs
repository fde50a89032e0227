using Garrevex;

/// <summary>
/// 卸下古神装备返回
/// </summary>
class GC_UnEquipOldGod_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_UnEquipOldGod_Ret vMsg = msg as GC_UnEquipOldGod_Ret;
        if (vMsg == null)
        {
            return;
        }
        // The piece leaves the equipped list of its god (GetEquipListById) and returns to the bag.
        GameManager.gameManager.PlayerDataPool.GuShenData.OnUnEquipRefresh(vMsg.Guid);
        GameManager.gameManager.UpAndRedPointManager.CheckGuShenRedPoint();
        CEventManager.Instance.FireEvent(EEventType.Event_DiamondBagUpdate);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuShenPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuShenTabRedPoint);
    }
}
