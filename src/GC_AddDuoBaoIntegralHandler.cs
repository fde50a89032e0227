/*
 * Copies the integral and fun-integral count from the message into one of two DuoBao data sets,
 * chosen by Category: 0 selects QianKunDuoBaoData and 1 selects GMHaoLiData. A store is written
 * only if it already exists, so this message updates data that an earlier GC_QianKunDuoBao type 1
 * message installed. No event fires here.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class GC_AddDuoBaoIntegralHandler
{
	public static void Execute(object msg)
	{
		GC_AddDuoBaoIntegral gc_AddDuoBaoIntegral = msg as GC_AddDuoBaoIntegral;
		if (gc_AddDuoBaoIntegral == null)
		{
			return;
		}
		// Any other category, or a missing store, leaves everything unchanged.
		if (gc_AddDuoBaoIntegral.Category == 0)
		{
			if (GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData != null)
			{
				GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData.DuoBaoData.Integral = gc_AddDuoBaoIntegral.Integral;
				GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData.DuoBaoData.FunIntegralCount = gc_AddDuoBaoIntegral.FunIntegralCount;
				return;
			}
		}
		else if (gc_AddDuoBaoIntegral.Category == 1 && GameManager.gameManager.PlayerDataPool.GMHaoLiData != null)
		{
			GameManager.gameManager.PlayerDataPool.GMHaoLiData.DuoBaoData.Integral = gc_AddDuoBaoIntegral.Integral;
			GameManager.gameManager.PlayerDataPool.GMHaoLiData.DuoBaoData.FunIntegralCount = gc_AddDuoBaoIntegral.FunIntegralCount;
		}
	}
}
