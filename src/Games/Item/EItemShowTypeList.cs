namespace Games.Item
{
    /// <summary>
    /// Ids of the item show-type lists that Utils.GetBitNumOfItemShowTypeList takes; in order of
    /// first use.
    /// </summary>
    public static class EItemShowTypeList
    {
        public const int EISL_MarketAutoBuyingList = 1;
        public const int EISL_MarketRecordList = 2;
        public const int EISL_SystemMail = 3;
        public const int Colour = 4;
    }
}
