/*
 * Declares the Tab_WarPetLevelUp provider as an empty subclass of DataInstance.
 */
namespace Garrevex
{
	public class Tab_WarPetLevelUpProvider : DataInstance<Tab_WarPetLevelUp>
	{
	}
}
