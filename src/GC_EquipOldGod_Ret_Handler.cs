using Garrevex;

/// <summary>
/// The bag item Guid was put on artifact GodId (the item it replaces goes back to the bag).
/// </summary>
class GC_EquipOldGod_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_EquipOldGod_Ret vMsg = msg as GC_EquipOldGod_Ret;
        if (vMsg == null)
        {
            return;
        }

        GuShenData guShenData = GameManager.gameManager.PlayerDataPool.GuShenData;
        guShenData.OnEquipRefresh(vMsg.Guid);
        GameManager.gameManager.UpAndRedPointManager.CheckGuShenRedPoint();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuShenTabRedPoint);
        // The slot effect is looked up on the artifact after the refresh, once the item is worn.
        guShenData.OnEquipEffect(vMsg.GodId, vMsg.Guid);
    }
}
