/*
 * Binds the generic DataInstance container to Tab_MingGeBase rows, adding no members.
 */
namespace Garrevex
{
	public class Tab_MingGeBaseProvider : DataInstance<Tab_MingGeBase>
	{
	}
}
