using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 众神殿数据: the player data pool keeps one per player (created with the pool). The rank
/// answers fill it: the ranked players and how often the player has entered.
/// </summary>
public class ZhongShenDianData
{
    private readonly List<ZhongShenDianPlayerData> m_PlayerList = new List<ZhongShenDianPlayerData>();

    public int EnterCount { get; set; }

    /// <summary>The ranked players, replaced by the list of the latest answer.</summary>
    public void SetPlayerList(List<ZhongShenDianPlayerData> list)
    {
        m_PlayerList.Clear();
        if (list != null)
        {
            m_PlayerList.AddRange(list);
        }
    }
}
