/*
 * Declares the Tab_WarPetTalent provider as an empty subclass of DataInstance.
 */
namespace Garrevex
{
	public class Tab_WarPetTalentProvider : DataInstance<Tab_WarPetTalent>
	{
	}
}
