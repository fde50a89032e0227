/*
 * Binds the shared DataInstance base to Tab_WarPetBase rows without adding members.
 */
using UnityEngine;

namespace Garrevex
{
	public class Tab_WarPetBaseProvider : DataInstance<Tab_WarPetBase>
	{
	}
}
