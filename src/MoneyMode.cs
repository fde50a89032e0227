using Garrevex;

/// <summary>
/// Money kinds by their slot in the player's money list.
/// </summary>
public enum MoneyMode
{
    /// <summary>Copper coins (铜钱), the plain money slot.</summary>
    Tael = (int)MONEYTYPE.MONEYTYPE_Money,
}
