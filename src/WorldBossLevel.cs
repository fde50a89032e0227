/// <summary>
/// Tab_WorldBoss ids of the boss tiers the free boss panel selects.
/// </summary>
public enum WorldBossLevel
{
    WBL_1 = 1,
}
