/*
 * Binds the generic DataInstance base to Tab_EquipFusionAttr rows and adds no members.
 */
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipFusionAttrProvider : DataInstance<Tab_EquipFusionAttr>
	{
	}
}
