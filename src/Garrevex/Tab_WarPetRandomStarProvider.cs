/*
 * Declares the Tab_WarPetRandomStar provider as an empty subclass of DataInstance.
 */
namespace Garrevex
{
	public class Tab_WarPetRandomStarProvider : DataInstance<Tab_WarPetRandomStar>
	{
	}
}
