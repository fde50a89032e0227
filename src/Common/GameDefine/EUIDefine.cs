namespace Games.GlobeDefine
{
    public enum EUIDefine
    {
        CombatPetCopySceneEnter = 0,
        CopySceneAddCountWin = 1,
        MopUpNeedWin = 2,
    }
}
