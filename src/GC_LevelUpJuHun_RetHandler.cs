using Garrevex;

/// <summary>
/// 聚魂升级返回: the soul (by guid, in the bag or in a hole) takes the unit's id and level, and the
/// soul views and red points refresh.
/// </summary>
public class GC_LevelUpJuHun_RetHandler
{
    public static void Execute(object msg)
    {
        GC_LevelUpJuHun_Ret vMsg = msg as GC_LevelUpJuHun_Ret;
        if (vMsg == null || vMsg.Unit == null)
        {
            return;
        }
        JuHunData juHunData = GameManager.gameManager.PlayerDataPool.JuHunData;
        WELTATROJuHunDataUnit juHun = juHunData.GetJuHunInBagByGuid(vMsg.Unit.Guid);
        if (juHun == null)
        {
            juHun = juHunData.GetEquipedJuHunByGuid(vMsg.Unit.Guid);
        }
        if (juHun == null)
        {
            return;
        }
        juHun.Id = vMsg.Unit.Id;
        juHun.Level = vMsg.Unit.Level;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdataJuHunExp);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJuHunRedPoint);
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
