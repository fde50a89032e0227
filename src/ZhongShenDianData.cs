/// <summary>
/// 众神殿数据: the player data pool keeps one per player (created with the pool); no code reads or
/// fills it yet.
/// </summary>
public class ZhongShenDianData
{
}
