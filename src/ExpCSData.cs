/// <summary>
/// 经验副本的当前数据，由 GC_SyncExpCSData / GC_ExpPotion_Ret 同步，副本阶段界面读取
/// </summary>
public class ExpCSData
{
    /// <summary>
    /// 当前阶段
    /// </summary>
    public int Stage;

    /// <summary>
    /// 已击杀怪物数
    /// </summary>
    public int MonsterKillNum;

    /// <summary>
    /// 已获得经验
    /// </summary>
    public long Exp;

    /// <summary>
    /// 经验药水加成（百分比）
    /// </summary>
    public int ExpPotion;

    /// <summary>
    /// 组队经验加成
    /// </summary>
    public int ExpTeam;

    /// <summary>
    /// 阶段时间
    /// </summary>
    public int StageTime;

    /// <summary>
    /// 损失的经验
    /// </summary>
    public long ExpLost;

    /// <summary>
    /// 化身（元神）获得的经验
    /// </summary>
    public long HuaShenExp;

    /// <summary>
    /// 化身（元神）经验药水加成
    /// </summary>
    public long HuaShenExpPotion;

    /// <summary>
    /// 第一阶段提示的字典 id，-1 表示显示第二阶段的提示
    /// </summary>
    public int Stage1Str;

    /// <summary>
    /// 第二阶段上、下两行提示的字典 id
    /// </summary>
    public int Stage2TopStr;
    public int Stage2ButtomStr;
}
