namespace Garrevex
{
    /// <summary>
    /// Binds DataInstance to Tab_EquipCollectSuit rows; declares no members of its own.
    /// </summary>
    public class Tab_EquipCollectSuitProvider : DataInstance<Tab_EquipCollectSuit>
    {
    }
}
