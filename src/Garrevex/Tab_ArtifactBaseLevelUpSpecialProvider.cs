/*
 * Binds DataInstance to Tab_ArtifactBaseLevelUpSpecial rows and adds no members.
 */
namespace Garrevex
{
	public class Tab_ArtifactBaseLevelUpSpecialProvider : DataInstance<Tab_ArtifactBaseLevelUpSpecial>
	{
	}
}
