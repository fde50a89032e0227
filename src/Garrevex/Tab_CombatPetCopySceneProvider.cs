/*
 * Binds Tab_CombatPetCopyScene rows to DataInstance<T>, adding no members.
 */
namespace Garrevex
{
	public class Tab_CombatPetCopySceneProvider : DataInstance<Tab_CombatPetCopyScene>
	{
	}
}
