/*
 * Specialises DataInstance for Tab_JiLingWuHunLevelUp rows and adds no members.
 */
using UnityEngine;

namespace Garrevex
{
	public class Tab_JiLingWuHunLevelUpProvider:DataInstance<Tab_JiLingWuHunLevelUp>
	{
	}
}
