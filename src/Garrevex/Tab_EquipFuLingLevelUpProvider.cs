/*
 * Binds the generic DataInstance base to Tab_EquipFuLingLevelUp rows and adds no members.
 */
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipFuLingLevelUpProvider : DataInstance<Tab_EquipFuLingLevelUp>
	{
	}
}
