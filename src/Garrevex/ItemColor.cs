namespace Garrevex
{
    /// <summary>
    /// Item quality by colour, the Quality column of the common item table (5 is orange).
    /// </summary>
    public enum ItemColor
    {
        Orange = 5,
    }
}
