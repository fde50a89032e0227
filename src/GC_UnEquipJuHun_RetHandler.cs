using Garrevex;

/// <summary>
/// 卸下聚魂返回
/// </summary>
public class GC_UnEquipJuHun_RetHandler
{
    public static void Execute(object msg)
    {
        GC_UnEquipJuHun_Ret vMsg = msg as GC_UnEquipJuHun_Ret;
        if (vMsg == null)
        {
            return;
        }
        // The soul moves from its hole back into JuHunBagList.
        GameManager.gameManager.PlayerDataPool.JuHunData.UnEquipJuHun(vMsg.Guid);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJuHunRedPoint);
    }
}
