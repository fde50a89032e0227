using Garrevex;

/// <summary>
/// The JieYuan item with Guid went from the bag to its slot (the one it replaces goes back to the bag).
/// </summary>
public class GC_EquipJieYuan_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_EquipJieYuan_Ret vMsg = msg as GC_EquipJieYuan_Ret;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.JieYuanData.RefreshEquip(vMsg.Guid);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJieYuanBagList);
        GameManager.gameManager.UpAndRedPointManager.CheckJieYuanRedPoint();
    }
}
