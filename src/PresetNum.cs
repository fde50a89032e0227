/// <summary>
/// Preset counts named by their value.
/// </summary>
public static class PresetNum
{
    public const int Num2 = 2;
    public const int NumberSeven = 7;
}
