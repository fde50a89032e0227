namespace Games.GlobeDefine
{
    /// <summary>
    /// Panel ids (UI info table rows) of the combat-pet copy-scene enter panel and the panels it
    /// opens: the buy-count window is row 228 (opened for the same Event_InitBuyCopySceneCountUI
    /// elsewhere), the mop-up window UIInfo.MopUpNeedUI.
    /// </summary>
    public enum EUIDefine
    {
        CombatPetCopySceneEnter = 0,
        CopySceneAddCountWin = 228,
        MopUpNeedWin = Garrevex.UIInfo.MopUpNeedUI,
    }
}
