/*
 * Binds the shared DataInstance base to Tab_HuanJingEquip, adding no members.
 */
namespace Garrevex
{
	public class Tab_HuanJingEquipProvider : DataInstance<Tab_HuanJingEquip>
	{
	}
}
