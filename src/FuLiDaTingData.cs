/*
 * Server-opened welfare hall rows: FillFuLiDataList rebuilds the list from ids, and
 * IsFuLiDaTingActivity scans it linearly by ActivityId, so it returns false before the first fill.
 */
using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 福利大厅：服务器下发当前开放的福利大厅条目（Tab_FuLiDaTing 的 id）
/// </summary>
public class FuLiDaTingData
{
    private List<Tab_FuLiDaTing> m_FuLiDataList = new List<Tab_FuLiDaTing>();

    /// <summary>
    /// 当前开放的条目，按服务器下发的顺序
    /// </summary>
    public List<Tab_FuLiDaTing> FuLiDataList
    {
        get { return m_FuLiDataList; }
    }

    /// <summary>
    /// 用服务器下发的条目 id 重建列表，表里没有的 id 跳过
    /// </summary>
    public void FillFuLiDataList(List<int> lstId)
    {
        // The list is cleared before the null check, so a null id list empties the hall instead of
        // keeping the previous rows.
        m_FuLiDataList.Clear();
        if (lstId == null)
        {
            return;
        }
        for (int i = 0; i < lstId.Count; i++)
        {
            Tab_FuLiDaTing tabData = DataInstance<Tab_FuLiDaTing>.Instance.GetDataById(lstId[i]);
            // Duplicate ids are not filtered, so one row can appear twice.
            if (tabData != null)
            {
                m_FuLiDataList.Add(tabData);
            }
        }
    }

    /// <summary>
    /// 该活动是否是当前开放的福利大厅活动
    /// </summary>
    public bool IsFuLiDaTingActivity(int nActivityId)
    {
        for (int i = 0; i < m_FuLiDataList.Count; i++)
        {
            if (m_FuLiDataList[i].ActivityId == nActivityId)
            {
                return true;
            }
        }
        return false;
    }
}
