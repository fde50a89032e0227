using System.Collections.Generic;
using Garrevex;

/// <summary>
/// The player's cooldowns by cooldown Id, as the server sends them (GC_UpdateCoolDown). Each unit
/// has its full time in milliseconds and its start in server time (milliseconds), so what is left
/// is measured against ServerTimeHelper.CurServerTime.
/// </summary>
public class CCoolDownData
{
    private readonly Dictionary<int, WELTATROCoolDownUnit> m_CoolDowns = new Dictionary<int, WELTATROCoolDownUnit>();

    /// <summary>Stores the units of the message; a unit replaces the one with the same Id.</summary>
    public void FillData(List<WELTATROCoolDownUnit> lstCdData)
    {
        if (lstCdData == null)
        {
            return;
        }
        for (int i = 0; i < lstCdData.Count; i++)
        {
            WELTATROCoolDownUnit unit = lstCdData[i];
            if (unit != null)
            {
                m_CoolDowns[unit.m_nCdId] = unit;
            }
        }
    }

    /// <summary>Forgets one cooldown; an unknown Id is ignored.</summary>
    public void RemoveCdTime(int nCdId)
    {
        m_CoolDowns.Remove(nCdId);
    }

    /// <summary>The unit of a cooldown Id, or null when the server has sent none.</summary>
    public WELTATROCoolDownUnit GetWELTATROCoolDown(int nCdId)
    {
        WELTATROCoolDownUnit unit;
        m_CoolDowns.TryGetValue(nCdId, out unit);
        return unit;
    }

    /// <summary>Full cooldown time in milliseconds; 0 for an unknown Id.</summary>
    public int GetCdTime(int nCdId)
    {
        WELTATROCoolDownUnit unit = GetWELTATROCoolDown(nCdId);
        return unit != null ? unit.m_nCdTime : 0;
    }

    /// <summary>Server time (milliseconds) at which the cooldown started; 0 for an unknown Id.</summary>
    public long GetCdStartTime(int nCdId)
    {
        WELTATROCoolDownUnit unit = GetWELTATROCoolDown(nCdId);
        return unit != null ? unit.m_nCdStartTime : 0L;
    }

    /// <summary>Milliseconds since the cooldown started, at most its full time; for an unknown Id, 0.</summary>
    public int GetCdTimeElapsed(int nCdId)
    {
        WELTATROCoolDownUnit unit = GetWELTATROCoolDown(nCdId);
        if (unit == null)
        {
            return 0;
        }
        long lElapsed = ServerTimeHelper.CurServerTime - unit.m_nCdStartTime;
        if (lElapsed < 0)
        {
            return 0;
        }
        return lElapsed > unit.m_nCdTime ? unit.m_nCdTime : (int)lElapsed;
    }

    /// <summary>Milliseconds left; 0 once the cooldown is over or for an unknown Id.</summary>
    public int GetCdTimeLeft(int nCdId)
    {
        WELTATROCoolDownUnit unit = GetWELTATROCoolDown(nCdId);
        if (unit == null)
        {
            return 0;
        }
        return unit.m_nCdTime - GetCdTimeElapsed(nCdId);
    }

    /// <summary>True when the cooldown is over (or was never started), so the skill or item can be used.</summary>
    public bool WhetherOutCd(int nCdId)
    {
        return GetCdTimeLeft(nCdId) <= 0;
    }
}
