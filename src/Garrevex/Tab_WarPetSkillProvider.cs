/*
 * Declares the Tab_WarPetSkill provider as an empty subclass of DataInstance.
 */
namespace Garrevex
{
	public class Tab_WarPetSkillProvider : DataInstance<Tab_WarPetSkill>
	{
	}
}
