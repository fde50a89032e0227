namespace Games.GlobeDefine
{
    /// <summary>
    /// Panel ids (rows of the UI info table); kept apart from the other id holders, from 9001 on, in order
    /// of first use.
    /// </summary>
    public static class UIWindowID
    {
        public const int TeamFormationType = 9001;
    }
}
