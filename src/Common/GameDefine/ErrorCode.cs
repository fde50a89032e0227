namespace Games.GlobeDefine
{
    /// <summary>
    /// Tip ids of client-side errors, shown with MessageTipManager.ShowTips.
    /// </summary>
    public enum ErrorCode
    {
        TIPS_TARGET_IS_DEATH = 0,
    }
}
