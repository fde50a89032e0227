using Garrevex;

/// <summary>
/// Item-side rules shared by the tips.
/// </summary>
public static class GameDefineItem
{
    /// <summary>
    /// Value of a level-dependent RMB attribute at nLevel, from the Tab_RMBAttribute row of that
    /// level (rows are levels 1..N; a higher level reads the last row). Column 0 holds the HP
    /// recovered per attack, column 1 the extra attack damage. eOutType is the attribute the
    /// value belongs to; EProperty_Invalid and "0" when the type or row is unknown.
    /// </summary>
    public static string GetRMBAttrValue(EPropertyType eType, int nLevel, out EPropertyType eOutType)
    {
        eOutType = EPropertyType.EProperty_Invalid;
        int nColumn;
        switch (eType)
        {
            case EPropertyType.EProperty_RMB_AttackRecoverHpPerLvl:
                nColumn = 0;
                break;
            case EPropertyType.EProperty_RMB_AttackIncDamage:
                nColumn = 1;
                break;
            default:
                return "0";
        }

        int nMaxLevel = DataInstance<Tab_RMBAttribute>.Instance.GetData().Count;
        Tab_RMBAttribute row = DataInstance<Tab_RMBAttribute>.Instance.GetDataById(nLevel > nMaxLevel ? nMaxLevel : nLevel);
        if (row == null || row.ParamList.Count <= nColumn)
        {
            return "0";
        }
        eOutType = eType;
        return row.ParamList[nColumn].ToString();
    }
}
