using Garrevex;

/// <summary>
/// 世界杯竞猜：当前比赛与下注数据
/// </summary>
public class GC_WorldCupData_RetHandler
{
    public static void Execute(object msg)
    {
        GC_WorldCupData_Ret vMsg = msg as GC_WorldCupData_Ret;
        if (vMsg == null)
        {
            return;
        }
        // The hot-game and last-round pages read WorldCupData when they are shown.
        GameManager.gameManager.PlayerDataPool.FillWorldCupData(vMsg);
    }
}
