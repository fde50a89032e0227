/*
 * Binds the generic DataInstance base to Tab_EquipAttr rows and adds no members.
 */
namespace Garrevex
{
	public class Tab_EquipAttrProvider : DataInstance<Tab_EquipAttr>
	{
	}
}
