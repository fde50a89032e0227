/*
 * Binds the generic DataInstance base to Tab_EquipCollectSuitInfo rows and adds no members.
 */
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipCollectSuitInfoProvider : DataInstance<Tab_EquipCollectSuitInfo>
	{
	}
}
