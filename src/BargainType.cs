/// <summary>
/// Tab_IapGift2.Type of the bargain gifts that the artifact panel looks for.
/// </summary>
public enum BargainType
{
    NewYearOpenServerFund = 15,
}
