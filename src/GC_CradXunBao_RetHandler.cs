/*
 * Shows a card treasure-hunt result only while the server's current time is inside the configured
 * hunt window, with the start inclusive and the end exclusive; outside the window the message is
 * dropped. Inside it, needed-item info refreshes before the result event fires.
 */
using Garrevex;
using System;
using UnityEngine;

public class GC_CradXunBao_RetHandler
{
	public static void Execute(object msg)
	{
		GC_CradXunBao_Ret gc_CradXunBao_Ret = msg as GC_CradXunBao_Ret;
		if (gc_CradXunBao_Ret == null)
		{
			return;
		}
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		if (curDateTime >= serverCfg.CardTreasureHuntStartTime && curDateTime < serverCfg.CardTreasureHuntEndTime)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateNeedItemInformation, null);
			CEventManager.Instance.FireEvent(EEventType.Event_ShowCardTreasureResult, gc_CradXunBao_Ret.Type, gc_CradXunBao_Ret.ItemId, gc_CradXunBao_Ret.ItemCount);
		}
	}
}
