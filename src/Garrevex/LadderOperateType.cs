namespace Garrevex
{
    /// <summary>CG_LadderData.Type: the list the target player was picked from.</summary>
    public enum LadderOperateType
    {
        TianTi = 0,
        XinRuiSolo = 1,
    }
}
