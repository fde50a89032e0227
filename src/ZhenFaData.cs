using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 阵法数据: the team formations the player has learned (id, level, exp) and the one in use. The
/// user base data fills it at login; the learn, change and improve replies update it.
/// </summary>
public class ZhenFaData
{
    private readonly List<WELTATROZhenFa> m_ZhenFaList = new List<WELTATROZhenFa>();
    private int m_SelfZhenFaId = -1;

    public void InitData(List<WELTATROZhenFa> vList, int nSelfZhenFaId)
    {
        m_ZhenFaList.Clear();
        if (vList != null)
        {
            for (int i = 0; i < vList.Count; i++)
            {
                if (vList[i] != null)
                    m_ZhenFaList.Add(vList[i]);
            }
        }
        m_SelfZhenFaId = nSelfZhenFaId;
    }

    /// <summary>
    /// A newly learned formation starts at level 1 with no exp; learning one already known does
    /// nothing.
    /// </summary>
    public void LearnNewZhenFa(int nZhenFaId)
    {
        if (GetZhenFa(nZhenFaId) != null)
            return;
        WELTATROZhenFa zhenFa = new WELTATROZhenFa();
        zhenFa.Id = nZhenFaId;
        zhenFa.Level = 1;
        zhenFa.Exp = 0;
        m_ZhenFaList.Add(zhenFa);
    }

    public void ChangeZhenFa(int nZhenFaId)
    {
        m_SelfZhenFaId = nZhenFaId;
    }

    /// <summary>
    /// The improved formation replaces the entry of the same id (or is added).
    /// </summary>
    public void ImproveZhenFa(WELTATROZhenFa vZhenFa)
    {
        if (vZhenFa == null)
            return;
        for (int i = 0; i < m_ZhenFaList.Count; i++)
        {
            if (m_ZhenFaList[i].Id == vZhenFa.Id)
            {
                m_ZhenFaList[i] = vZhenFa;
                return;
            }
        }
        m_ZhenFaList.Add(vZhenFa);
    }

    private WELTATROZhenFa GetZhenFa(int nZhenFaId)
    {
        for (int i = 0; i < m_ZhenFaList.Count; i++)
        {
            if (m_ZhenFaList[i].Id == nZhenFaId)
                return m_ZhenFaList[i];
        }
        return null;
    }
}
