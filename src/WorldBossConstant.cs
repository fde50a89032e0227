/// <summary>
/// World boss constants the boss panels pass to WorldBossData.
/// </summary>
public static class WorldBossConstant
{
    /// <summary>
    /// Fatigue (tire) ids of WorldBossData.GetWorldBossTireCount, by the boss that spends them.
    /// Numbered in order of first use from the first handled id; nothing in the code names them.
    /// </summary>
    public static class ServerNPCKind
    {
        public const int SmallBossBaTieShen = 1;
        public const int BossSiGeSiBi = 2;
    }
}
