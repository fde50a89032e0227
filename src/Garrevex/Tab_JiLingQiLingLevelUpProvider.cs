/*
 * Specialises DataInstance for Tab_JiLingQiLingLevelUp rows and adds no members.
 */
using UnityEngine;

namespace Garrevex
{
	public class Tab_JiLingQiLingLevelUpProvider:DataInstance<Tab_JiLingQiLingLevelUp>
	{
	}
}
