namespace Games.GlobeDefine
{
    /// <summary>
    /// Panel ids (UI info table rows) whose title rows the boss copy-scene windows read: each
    /// window's own row, as it is opened (UIInfo.BossCopyScene, UIInfo.BossCopySceneInfo).
    /// </summary>
    public static class PattenID
    {
        public const int PATTEN_BOSSCOPESCENE = Garrevex.UIInfo.BossCopyScene;
        public const int PATTEN_BOSSCOPESCENIINFO = Garrevex.UIInfo.BossCopySceneInfo;
    }
}
