/// <summary>
/// 虚灵仙阵副本进度：已击杀的小怪、精英数，最近倒下的boss与下个boss的出场倒计时
/// </summary>
public class XuLingXianZhenData
{
    public int KillLittleMonster;
    public int KillMiddleMonster;
    /// <summary>
    /// Starts at -1 until set; the two kill counts start at 0.
    /// </summary>
    public int DeadBossId = -1;
    public long BossCountDown;
}
