/*
 * Initializes the player's war pet data from the message's WarPetBaseData.
 */
using Garrevex;
using UnityEngine;

public class GC_WarPetHandler
{
	public static void Execute(object msg)
	{
		GC_WarPet magic = msg as GC_WarPet;
		if (magic == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.WarPetData.InitWarPetData(magic.WarPetBaseData);
	}
}
