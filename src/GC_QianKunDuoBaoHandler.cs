/*
 * Writes DuoBao data into one of two PlayerDataPool slots picked by Category: 0 for
 * QianKunDuoBaoData and 1 for GMHaoLiData. Type 1 replaces the whole slot with the message itself.
 * Types 2 and 3 replace only DuoBaoData, and type 4 only HistoryDuoBaoData, inside the object a
 * type 1 message stored. Each category fires its own data event with the Type.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using System;
using UnityEngine;

public class GC_QianKunDuoBaoHandler
{
	public static void Execute(object msg)
	{
		GC_QianKunDuoBao gc_QianKunDuoBao = msg as GC_QianKunDuoBao;
		if (gc_QianKunDuoBao == null)
		{
			return;
		}
		if (gc_QianKunDuoBao.Category == 0)
		{
			if (gc_QianKunDuoBao.Type == 1)
			{
				// The stored object is the message itself, and later partial messages overwrite
				// its fields.
				GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData = gc_QianKunDuoBao;
			}
			else if (gc_QianKunDuoBao.Type == 2 || gc_QianKunDuoBao.Type == 3)
			{
				GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData.DuoBaoData = gc_QianKunDuoBao.DuoBaoData;
			}
			else if (gc_QianKunDuoBao.Type == 4)
			{
				GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData.HistoryDuoBaoData = gc_QianKunDuoBao.HistoryDuoBaoData;
			}
			CEventManager.Instance.FireEvent(EEventType.Event_QianKunDuoBaoData, gc_QianKunDuoBao.Type);
			return;
		}
		// Categories other than 0 and 1 store nothing and fire no event; category 1 also refreshes
		// its red point.
		if (gc_QianKunDuoBao.Category == 1)
		{
			if (gc_QianKunDuoBao.Type == 1)
			{
				GameManager.gameManager.PlayerDataPool.GMHaoLiData = gc_QianKunDuoBao;
			}
			else if (gc_QianKunDuoBao.Type == 2 || gc_QianKunDuoBao.Type == 3)
			{
				GameManager.gameManager.PlayerDataPool.GMHaoLiData.DuoBaoData = gc_QianKunDuoBao.DuoBaoData;
			}
			else if (gc_QianKunDuoBao.Type == 4)
			{
				GameManager.gameManager.PlayerDataPool.GMHaoLiData.HistoryDuoBaoData = gc_QianKunDuoBao.HistoryDuoBaoData;
			}
			CEventManager.Instance.FireEvent(EEventType.Event_GMHaoLiData, gc_QianKunDuoBao.Type);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateGMHaoLiRedPoint, null);
		}
	}
}
