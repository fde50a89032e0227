/*
 * Binds DataInstance to Tab_AttrPowerBase rows and adds no members.
 */
namespace Garrevex
{
	public class Tab_AttrPowerBaseProvider : DataInstance<Tab_AttrPowerBase>
	{
	}
}
