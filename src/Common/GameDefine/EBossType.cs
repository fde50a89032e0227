namespace Games.GlobeDefine
{
    /// <summary>
    /// Tab_WorldBoss.Type: the same sort as YiLuoZhanJingUILogic's puts 2 (team) first, then 1, then 3;
    /// 0 is the world boss with its kill record (ShenMoJiangYuLogic, ShenYuBoss, TaiChuGuKuang).
    /// </summary>
    public enum EBossType
    {
        EBT_Country = 1,
        EBT_Group = 2,
        EBT_WorldBoss = 0,
        EBT_SceneBoss = 3,
    }
}
