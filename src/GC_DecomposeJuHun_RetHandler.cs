using Garrevex;

/// <summary>
/// 分解聚魂返回: the decomposed souls (guids in List) leave the ju hun bag; the exp gained comes
/// with the money sync. The ju hun red points refresh.
/// </summary>
public class GC_DecomposeJuHun_RetHandler
{
    public static void Execute(object msg)
    {
        GC_DecomposeJuHun_Ret vMsg = msg as GC_DecomposeJuHun_Ret;
        if (vMsg == null || vMsg.List.Count == 0)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.JuHunData.DeleteJuHunFromBag(vMsg.List);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJuHunRedPoint);
    }
}
