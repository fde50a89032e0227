/*
 * Declares the Tab_WarPetStar provider as an empty subclass of DataInstance.
 */
namespace Garrevex
{
	public class Tab_WarPetStarProvider : DataInstance<Tab_WarPetStar>
	{
	}
}
