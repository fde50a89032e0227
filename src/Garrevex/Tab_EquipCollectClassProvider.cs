namespace Garrevex
{
    /// <summary>
    /// Binds DataInstance to Tab_EquipCollectClass rows; declares no members of its own.
    /// </summary>
    public class Tab_EquipCollectClassProvider : DataInstance<Tab_EquipCollectClass>
    {
    }
}
