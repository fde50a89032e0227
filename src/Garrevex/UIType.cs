namespace Garrevex
{
    /// <summary>
    /// Panel ids (rows of the UI info table); kept apart from the other id holders, from 11001 on, in order
    /// of first use.
    /// </summary>
    public static class UIType
    {
        public const int Panel_JiBan = 11001;
        public const int Panel_CardTable = 11002;
    }
}
