/*
 * Binds the shared DataInstance base to Tab_WarPetEquipStarLevelUp rows without adding members.
 */
using UnityEngine;

namespace Garrevex
{
	public class Tab_WarPetEquipStarLevelUpProvider : DataInstance<Tab_WarPetEquipStarLevelUp>
	{
	}
}
