/// <summary>
/// Bit indexes of small functions in PlayerData.FunctionOpen.
/// </summary>
public enum SmallFunctionEnum
{
    占星术 = 0,
}
