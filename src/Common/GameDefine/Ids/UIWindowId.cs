namespace Games.GlobeDefine
{
    /// <summary>
    /// Panel ids (rows of the UI info table); kept apart from the other id holders, from 8001 on, in order
    /// of first use.
    /// </summary>
    public static class UIWindowId
    {
        public const int UW_1st_Recharge_NewVersion = 8001;
        public const int UW_Main_Copy = 8002;
    }
}
