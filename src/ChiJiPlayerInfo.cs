/// <summary>
/// 吃鸡（大逃杀）场景里的一个玩家：GC_InitChiJiPlayerList 的各个并列列表里同一位置的数据
/// </summary>
public class ChiJiPlayerInfo
{
    public long Guid;
    public string Name = string.Empty;
    public long CombatPower;
    /// <summary>
    /// 所在服务器名
    /// </summary>
    public string WorldName = string.Empty;
    public int KillNum;
    public bool IsDie;
    /// <summary>
    /// 是否入魔
    /// </summary>
    public bool IsRuMo;
}
