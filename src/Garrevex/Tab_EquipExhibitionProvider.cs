/*
 * Binds the generic DataInstance base to Tab_EquipExhibition rows and adds no members.
 */
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipExhibitionProvider : DataInstance<Tab_EquipExhibition>
	{
	}
}
