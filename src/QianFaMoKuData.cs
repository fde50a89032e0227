/*
 * Holds one player's boss and damage figures plus a rank list, zeroed by the constructor through
 * Clear.
 */
using Garrevex;
using System.Collections.Generic;


public class QianFaMoKuData
{
    public int NormalBossNum;
    public int SmallBossNum;
    public int Buff;
    public long Damage;
    public int Rank;
    public int BossHP;
    public List<WELTATRORankUnit> m_list;

    public QianFaMoKuData()
    {
        Clear();
    }

    void Clear()
    {
        NormalBossNum = 0;
        SmallBossNum = 0;
        Buff = 0;
        Damage = 0;
        // Rank resets to -1, while the counters reset to 0.
        Rank = -1;
        m_list = new List<WELTATRORankUnit>();
    }
}
