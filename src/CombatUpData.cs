/*
 * Holds the IDs of finished targets. InitData replaces the list and turns null into an empty list.
 * AddFinishId adds an ID only once. GetFinishList returns the stored list itself.
 */
using System.Collections.Generic;

public class CombatUpData
{
    private List<int> m_FinishList;

    public void InitData(List<int> list)
    {
        m_FinishList = list;
        if (m_FinishList == null)
        {
            m_FinishList = new List<int>();
        }    
    }
    
    public void AddFinishId(int nTargetId)
    {
        if (m_FinishList == null) 
        {
            m_FinishList = new List<int>();
            LogModule.ErrorLog("CombatUpData m_FinishList Is Null");
        }
        if (!m_FinishList.Contains(nTargetId)) 
        {
            m_FinishList.Add(nTargetId);
        }
    }

    public List<int> GetFinishList()
    {
        return m_FinishList;
    }
}
