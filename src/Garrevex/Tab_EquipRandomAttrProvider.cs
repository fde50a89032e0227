/*
 * Binds Tab_EquipRandomAttr rows to DataInstance; adds no members of its own.
 */
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipRandomAttrProvider : DataInstance<Tab_EquipRandomAttr>
	{
	}
}
