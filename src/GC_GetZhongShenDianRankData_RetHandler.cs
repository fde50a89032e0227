using Garrevex;

/// <summary>
/// 众神殿排行: the ranking list and the player's enter count go to ZhongShenDianData.
/// </summary>
public class GC_GetZhongShenDianRankData_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GetZhongShenDianRankData_Ret vMsg = msg as GC_GetZhongShenDianRankData_Ret;
        if (vMsg == null)
        {
            return;
        }
        ZhongShenDianData data = GameManager.gameManager.PlayerDataPool.ZhongShenDianData;
        data.SetPlayerList(vMsg.RankList);
        data.EnterCount = vMsg.EnterCount;
    }
}
