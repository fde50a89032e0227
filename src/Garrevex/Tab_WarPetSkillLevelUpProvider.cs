/*
 * Declares the Tab_WarPetSkillLevelUp provider as an empty subclass of DataInstance.
 */
namespace Garrevex
{
	public class Tab_WarPetSkillLevelUpProvider : DataInstance<Tab_WarPetSkillLevelUp>
	{
	}
}
