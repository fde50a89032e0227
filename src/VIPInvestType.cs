/// <summary>
/// An enum with one member, IVP1, set to the value 0.
/// </summary>
public enum VIPInvestType
{
    IVP1 = 0,
}
