using Garrevex;

/// <summary>
/// The beast item Guid was put on (or, with IsUnEquip, taken off) the beast Id.
/// </summary>
public class GC_EquipShenShouItem_RetHandler
{
    public static void Execute(object msg)
    {
        GC_EquipShenShouItem_Ret vMsg = msg as GC_EquipShenShouItem_Ret;
        if (vMsg == null)
        {
            return;
        }

        ShenShouData shenShouData = GameManager.gameManager.PlayerDataPool.ShenShouData;
        if (vMsg.IsUnEquip)
        {
            shenShouData.UnEquipShenShouItem(vMsg.Guid, vMsg.Id);
        }
        else
        {
            shenShouData.EquipShenShouItem(vMsg.Guid, vMsg.Id);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_AddorDeleteShenShouItem);
        GameManager.gameManager.UpAndRedPointManager.CheckShenShou();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenShouRedPoint);
    }
}
