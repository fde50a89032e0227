namespace Games.GlobeDefine
{
    /// <summary>
    /// Panel ids (rows of the UI info table); kept apart from the other id holders, from 14001 on, in order
    /// of first use.
    /// </summary>
    public static class UIWindowType
    {
        public const int SECTIONREWARDPANEL = 14001;
    }
}
