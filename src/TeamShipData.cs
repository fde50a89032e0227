using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 组队船数据: the team ships the player owns, each with its expiry time, and the one selected.
/// The user base data fills it at login; the fitting room reads it.
/// </summary>
public class TeamShipData
{
    private readonly Dictionary<int, WELTATROTeamShipUnit> m_TeamShips = new Dictionary<int, WELTATROTeamShipUnit>();
    private int m_SelectedId = -1;

    public int SelectedId
    {
        get { return m_SelectedId; }
    }

    /// <summary>
    /// Adds (or replaces by ship id) the ships of the list.
    /// </summary>
    public void AddData(List<WELTATROTeamShipUnit> vList)
    {
        if (vList == null)
            return;
        for (int i = 0; i < vList.Count; i++)
        {
            if (vList[i] != null)
                m_TeamShips[vList[i].TeamShipId] = vList[i];
        }
    }

    public void SetSelectedIndex(int nTeamShipId)
    {
        m_SelectedId = nTeamShipId;
    }

    /// <summary>
    /// The expiry time of an owned ship, in the same form as the other fittings' ExpireTime; 0 when
    /// the ship is not owned.
    /// </summary>
    public long GetLeftTime(int nTeamShipId)
    {
        WELTATROTeamShipUnit unit;
        if (m_TeamShips.TryGetValue(nTeamShipId, out unit) && unit != null)
            return unit.ExpireTime;
        return 0;
    }
}
