namespace Games.GlobeDefine
{
    /// <summary>
    /// Panel ids that wing panels open and close by, kept apart from the other id holders (13001 on).
    /// </summary>
    public static class UIPanelDefine
    {
        public enum UIPanelId
        {
            NewWingPanel = 13001,
            NewWingPanelNext = 13002,
        }
    }
}
