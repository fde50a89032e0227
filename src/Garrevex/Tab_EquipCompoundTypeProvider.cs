/*
 * Binds the generic DataInstance base to Tab_EquipCompoundType rows and adds no members.
 */
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipCompoundTypeProvider : DataInstance<Tab_EquipCompoundType>
	{
	}
}
