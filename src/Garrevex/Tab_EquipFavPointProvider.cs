/*
 * Binds the generic DataInstance base to Tab_EquipFavPoint rows and adds no members.
 */
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipFavPointProvider : DataInstance<Tab_EquipFavPoint>
	{
	}
}
