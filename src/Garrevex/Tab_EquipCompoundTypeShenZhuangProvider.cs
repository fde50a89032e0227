/*
 * Binds the generic DataInstance base to Tab_EquipCompoundTypeShenZhuang rows, adding no members.
 */
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipCompoundTypeShenZhuangProvider : DataInstance<Tab_EquipCompoundTypeShenZhuang>
	{
	}
}
