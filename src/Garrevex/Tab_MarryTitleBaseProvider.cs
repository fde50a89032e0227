/*
 * Binds the generic DataInstance container to Tab_MarryTitleBase rows, adding no members.
 */
namespace Garrevex
{
	public class Tab_MarryTitleBaseProvider : DataInstance<Tab_MarryTitleBase>
	{
	}
}
