/*
 * Binds Tab_EquipPartZhuHunBaoShi rows to DataInstance; adds no members of its own.
 */
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipPartZhuHunBaoShiProvider : DataInstance<Tab_EquipPartZhuHunBaoShi>
	{
	}
}
