/*
 * Binds the generic DataInstance base to Tab_EquipFuLingAttr rows and adds no members.
 */
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipFuLingAttrProvider : DataInstance<Tab_EquipFuLingAttr>
	{
	}
}
