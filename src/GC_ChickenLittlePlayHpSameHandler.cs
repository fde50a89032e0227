/*
 * Each index in ChickenLittleObjIdList that matches PlayerObjId gets PlayerIdentity written at the
 * same index of ChickenLittlePlayerIdentityList. The two lists must therefore stay index-aligned.
 */
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

public class GC_ChickenLittlePlayHpSameHandler
{
	public static void Execute(object msg)
	{
		GC_ChickenLittlePlayHpSame magic = msg as GC_ChickenLittlePlayHpSame;
		if (magic == null)
		{
			return;
		}
		PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
		List<int> chickenLittleObjIdList = playerDataPool.ChickenLittleObjIdList;
		for (int i = 0; i < chickenLittleObjIdList.Count; i++)
		{
			if (chickenLittleObjIdList[i] == magic.PlayerObjId)
			{
				playerDataPool.ChickenLittlePlayerIdentityList[i] = magic.PlayerIdentity;
			}
		}
	}
}
