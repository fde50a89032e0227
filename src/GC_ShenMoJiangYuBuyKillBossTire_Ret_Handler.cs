/*
 * Reports the result of buying boss-kill tiredness. On success it shows tip 26814 and refreshes
 * both the buy-count UI and the boss info. On failure it only shows tip 26807 from the client
 * string dictionary.
 */
using Garrevex;

public class GC_ShenMoJiangYuBuyKillBossTire_Ret_Handler
{
	public static void Execute(object msg)
	{
		GC_ShenMoJiangYuBuyKillBossTire_Ret gC_ShenMoJiangYuBuyKillBossTire_Ret = msg as GC_ShenMoJiangYuBuyKillBossTire_Ret;
		if (gC_ShenMoJiangYuBuyKillBossTire_Ret == null)
		{
			return;
		}
		if (gC_ShenMoJiangYuBuyKillBossTire_Ret.IsSuccess)
		{
			MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(26814));
			CEventManager.Instance.FireEvent(EEventType.Event_InitShenMoJiangYuBuyCountUI);
			CEventManager.Instance.FireEvent(EEventType.Event_InitBossInfo);
		}
		else
		{
			MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(26807));
		}
	}
}
