/*
 * Binds the generic DataInstance container to Tab_MarryWuNvBase rows, adding no members.
 */
namespace Garrevex
{
	public class Tab_MarryWuNvBaseProvider : DataInstance<Tab_MarryWuNvBase>
	{
	}
}
