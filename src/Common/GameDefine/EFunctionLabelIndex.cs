namespace Games.GlobeDefine
{
    /// <summary>
    /// Function-open bits of boss pages. The free personal boss red point is bit 513, as
    /// WorldBossData.CanShowFreePersonBossRedPoint, the twin of FreeBossPanelUILogic's, tests it.
    /// </summary>
    public enum EFunctionLabelIndex
    {
        OpenLabel_WorldBoss = 513,
    }
}
