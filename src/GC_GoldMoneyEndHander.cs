/*
 * Pushes the end message into the copy scene end data and does nothing else here.
 */
using Garrevex;
using UnityEngine;

public class GC_GoldMoneyEndHander
{
	public static void Execute(object msg)
	{
		GC_GoldMoneyEnd magic = msg as GC_GoldMoneyEnd;
		if (magic == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(magic);
	}
}
