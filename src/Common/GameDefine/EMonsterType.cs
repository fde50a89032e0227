namespace Games.GlobeDefine
{
    /// <summary>
    /// Tab_WorldBoss.Type. PersonalDrop is 2: the twin boss panels (BingShanMoYuPanelUILogic, ShenYuBoss,
    /// TaiChuGuKuang) give type 2 rows the same special unit that never shows dead; 0 is the world boss.
    /// </summary>
    public enum EMonsterType
    {
        PersonalDrop = 2,
    }
}
