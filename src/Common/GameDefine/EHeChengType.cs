namespace Games.GlobeDefine
{
    /// <summary>
    /// Tabs that a compound/treasure target opens with (UIManager.AddCacheUIInfoToUI); the values
    /// are TreasureUITag tabs of the treasure screen.
    /// </summary>
    public enum EHeChengType
    {
        EuipSearchTreasure = 9,
    }
}
