namespace Games.GlobeDefine
{
    /// <summary>
    /// Tab_SceneClass.Type of a copy scene: 2, as the twin checks of XuLingXianZhenEnter (tip 24018) and
    /// ZhanJiaCSMain (tip 24021) test it before a mop-up or an enter.
    /// </summary>
    public enum ECombatType
    {
        COMBAT_COPYSCENE = 2,
    }
}
