/*
 * Binds the generic DataInstance container to Tab_MarryXinWuBase rows, adding no members.
 */
namespace Garrevex
{
	public class Tab_MarryXinWuBaseProvider : DataInstance<Tab_MarryXinWuBase>
	{
	}
}
