/// <summary>
/// An enum with one member, InvestType, set to the value 0.
/// </summary>
public enum VIPInvestOptType
{
    InvestType = 0,
}
