namespace Garrevex
{
    /// <summary>
    /// Typed provider for Tab_ShenShiKuangMaiMonster rows; every member comes from DataInstance.
    /// </summary>
    public class Tab_ShenShiKuangMaiMonsterProvider : DataInstance<Tab_ShenShiKuangMaiMonster>
    {
    }
}
