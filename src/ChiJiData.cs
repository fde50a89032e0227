/// <summary>
/// 吃鸡（大逃杀）场景的进行状态：缩圈（当前圈、下一圈、服务器时间）和比赛阶段，
/// 由 GC_UpdateChiJiSuoQuan / GC_UpdateChiJiGameStage 同步
/// </summary>
public class ChiJiData
{
    public int NowQuanId = -1;
    public int NextQuanId = -1;
    /// <summary>
    /// 缩圈同步时的服务器时间
    /// </summary>
    public long SuoQuanServerTime;

    public int Stage;
    /// <summary>
    /// 当前阶段的时间
    /// </summary>
    public long StageTime;

    /// <summary>
    /// 比赛结束时的结算（排名、奖励），结算界面打开时读取
    /// </summary>
    public Garrevex.GC_ShowChiJiEndPanel EndInfo;

    public void SetEndInfo(Garrevex.GC_ShowChiJiEndPanel vMsg)
    {
        EndInfo = vMsg;
    }
}
