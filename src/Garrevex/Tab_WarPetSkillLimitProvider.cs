/*
 * Declares the Tab_WarPetSkillLimit provider as an empty subclass of DataInstance.
 */
namespace Garrevex
{
	public class Tab_WarPetSkillLimitProvider : DataInstance<Tab_WarPetSkillLimit>
	{
	}
}
