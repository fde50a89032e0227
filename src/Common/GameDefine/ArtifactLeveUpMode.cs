namespace Games.GlobeDefine
{
    /// <summary>
    /// Tab_ArtifactBase.LevelUpType: the eight-trigram furnace is 2, the type whose level-up the
    /// artifact level-up answer (PlayerDataPool.ArtifactData) announces as System_BaGuaLu.
    /// </summary>
    public enum ArtifactLeveUpMode
    {
        BaGuaLu = 2,
    }
}
