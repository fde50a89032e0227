namespace Games.GlobeDefine
{
    /// <summary>
    /// Panel ids (rows of the UI info table); kept apart from the other id holders, from 8001 on, in order
    /// of first use.
    /// </summary>
    public static class UIWindowId
    {
        public const int UW_1st_Recharge_NewVersion = 8001;
        // Not a panel id: the free boss page caches it as the boss window's tab to come back to (FreePerson, 3).
        public const int UW_Main_Copy = 3;
    }
}
