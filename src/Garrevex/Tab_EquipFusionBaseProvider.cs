/*
 * Binds the generic DataInstance base to Tab_EquipFusionBase rows and adds no members.
 */
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipFusionBaseProvider : DataInstance<Tab_EquipFusionBase>
	{
	}
}
