/*
 * Binds the generic DataInstance base to Tab_EquipExchange rows and adds no members.
 */
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipExchangeProvider : DataInstance<Tab_EquipExchange>
	{
	}
}
