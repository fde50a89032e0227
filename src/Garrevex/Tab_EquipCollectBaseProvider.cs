namespace Garrevex
{
    /// <summary>
    /// Binds DataInstance to Tab_EquipCollectBase rows; declares no members of its own.
    /// </summary>
    public class Tab_EquipCollectBaseProvider : DataInstance<Tab_EquipCollectBase>
    {
    }
}
