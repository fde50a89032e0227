/*
 * Binds Tab_EquipRecast rows to DataInstance; adds no members of its own.
 */
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipRecastProvider : DataInstance<Tab_EquipRecast>
	{
	}
}
