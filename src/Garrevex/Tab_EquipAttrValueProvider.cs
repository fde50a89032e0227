namespace Garrevex
{
    /// <summary>
    /// Binds DataInstance to Tab_EquipAttrValue rows; declares no members of its own.
    /// </summary>
    public class Tab_EquipAttrValueProvider : DataInstance<Tab_EquipAttrValue>
    {
    }
}
