using Garrevex;

/// <summary>
/// 聚魂升级（合成）返回: the soul's new state (Unit, found by its guid in the bag or in a hole)
/// replaces the old one in JuHunData, and the ju hun red points refresh.
/// </summary>
public class GC_ComposeJuHun_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ComposeJuHun_Ret vMsg = msg as GC_ComposeJuHun_Ret;
        if (vMsg == null || vMsg.Unit == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.JuHunData.UpdateJuHun(vMsg.Unit);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJuHunRedPoint);
    }
}
