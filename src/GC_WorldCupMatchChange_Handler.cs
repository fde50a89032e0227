using Garrevex;

/// <summary>
/// 世界杯当前比赛变了（无字段）：重新请求比赛数据
/// </summary>
public class GC_WorldCupMatchChange_Handler
{
    public static void Execute(object msg)
    {
        GC_WorldCupMatchChange vMsg = msg as GC_WorldCupMatchChange;
        if (vMsg == null)
        {
            return;
        }
        // Data types follow the main tabs: 1 the match, 2 the shop, 3 the rank list.
        CG_RequestWorldCupData req = new CG_RequestWorldCupData();
        req.Type = 1;
        NetworkSystem.Instance.SendMessage(req);
    }
}
