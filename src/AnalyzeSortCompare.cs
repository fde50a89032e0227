/*
 * Orders goals by GoalNum ascending. Ties are ordered by ID, so equal goals always sort the same
 * way.
 */
using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 目标按 GoalNum 从小到大排，相同时按 ID
/// </summary>
public class AnalyzeSortCompare : IComparer<Tab_StrengthenBase>
{
    public int Compare(Tab_StrengthenBase x, Tab_StrengthenBase y)
    {
        if (x.GoalNum != y.GoalNum)
        {
            return x.GoalNum.CompareTo(y.GoalNum);
        }
        return x.ID.CompareTo(y.ID);
    }
}
