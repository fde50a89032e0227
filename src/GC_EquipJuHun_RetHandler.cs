using Garrevex;

/// <summary>
/// 装备聚魂返回: the soul (Guid) moves from the ju hun bag into its hole (the core hole for a core
/// soul), and the ju hun red points refresh.
/// </summary>
public class GC_EquipJuHun_RetHandler
{
    public static void Execute(object msg)
    {
        GC_EquipJuHun_Ret vMsg = msg as GC_EquipJuHun_Ret;
        if (vMsg == null || !vMsg.GuidSpecified)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.JuHunData.EquipJuHun(vMsg.Guid);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJuHunRedPoint);
    }
}
