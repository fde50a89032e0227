namespace Garrevex
{
    /// <summary>
    /// Defaults shared by the tables: an int column left unset holds GlobalDefaultIntValue.
    /// </summary>
    public static class GlobalConst
    {
        public const int GlobalDefaultIntValue = -1;
    }
}
