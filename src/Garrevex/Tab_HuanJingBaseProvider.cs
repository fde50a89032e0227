/*
 * Binds the shared DataInstance base to Tab_HuanJingBase, adding no members.
 */
namespace Garrevex
{
	public class Tab_HuanJingBaseProvider : DataInstance<Tab_HuanJingBase>
	{
	}
}
