namespace ProtoTable
{
    /// <summary>
    /// Item table enums: the show position types whose ids pick the item show type lists.
    /// </summary>
    public static class ItemTable
    {
        public enum eShowPosType
        {
            ShowPos_8003 = 8003,
        }
    }
}
