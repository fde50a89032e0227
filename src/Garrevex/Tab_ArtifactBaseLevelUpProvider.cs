/*
 * Binds DataInstance to Tab_ArtifactBaseLevelUp rows and adds no members.
 */
namespace Garrevex
{
	public class Tab_ArtifactBaseLevelUpProvider : DataInstance<Tab_ArtifactBaseLevelUp>
	{
	}
}
