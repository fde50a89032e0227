/*
 * Binds the generic DataInstance base to Tab_EquipExtraAttr rows and adds no members.
 */
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipExtraAttrProvider : DataInstance<Tab_EquipExtraAttr>
	{
	}
}
