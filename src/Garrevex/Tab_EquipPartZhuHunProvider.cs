/*
 * Binds Tab_EquipPartZhuHun rows to DataInstance; adds no members of its own.
 */
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipPartZhuHunProvider : DataInstance<Tab_EquipPartZhuHun>
	{
	}
}
