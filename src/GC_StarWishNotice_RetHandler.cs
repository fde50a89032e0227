/*
 * Passes the message's global notice list to listeners through Event_UpdateStarWishNoticeList
 * without storing it.
 */
using Games;
using Games.Item;
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

public class GC_StarWishNotice_RetHandler
{
	public static void Execute(object msg)
	{
		GC_StarWishNotice_Ret msgData = msg as GC_StarWishNotice_Ret;
		if (msgData == null)
		{
			return;
		}
		CEventManager.Instance.FireEvent<List<StarWishNotice>>(EEventType.Event_UpdateStarWishNoticeList, msgData.GlobalList, null);
	}
}
