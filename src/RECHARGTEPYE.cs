/// <summary>
/// Rows of the recharge-and-consume table (Tab_RechargeAndConsumeBase) that the merge recharge
/// panel opens on.
/// </summary>
public enum RECHARGTEPYE
{
    /// <summary>The recharge row, the table's first, which the panel opens on by default.</summary>
    RECHARGTEPYE_CHANGE = 1,
}
