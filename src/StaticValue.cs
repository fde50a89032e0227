/// <summary>
/// Shared constant values.
/// </summary>
public static class StaticValue
{
    public const int m_NumNegativeOne = -1;
}
