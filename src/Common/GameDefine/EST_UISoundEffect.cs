namespace Games.GlobeDefine
{
    /// <summary>
    /// The default button sound: 22003, as ActivityItem.GoBtnOnClick plays it for the same activity click.
    /// </summary>
    public enum EST_UISoundEffect
    {
        ButtonClickDefalut = 22003,
    }
}
