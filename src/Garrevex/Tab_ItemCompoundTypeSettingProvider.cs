/*
 * Binds DataInstance to Tab_ItemCompoundTypeSetting rows and adds no members of its own.
 */
namespace Garrevex
{
    public class Tab_ItemCompoundTypeSettingProvider : DataInstance<Tab_ItemCompoundTypeSetting>
    {
    }
}
