/*
 * Binds DataInstance to Tab_ArtifactBase rows and adds no members.
 */
namespace Garrevex
{
	public class Tab_ArtifactBaseProvider : DataInstance<Tab_ArtifactBase>
	{
	}
}
