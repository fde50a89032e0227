/*
 * Applies an experience-potion reply. On Result 0 it stores both potion values and fires the
 * stage, sub-panel close, potion and auto-equip events; any other result shows one tip. The
 * YuanShen value is stored divided by 100 with integer division, e.g. 250 becomes 2.
 */
using Garrevex;

public class GC_ExpPotion_RetHandler
{
	public static void Execute(object msg)
	{
		GC_ExpPotion_Ret gc_ExpPotion_Ret = msg as GC_ExpPotion_Ret;
		if (gc_ExpPotion_Ret == null)
		{
			return;
		}
		if (gc_ExpPotion_Ret.Result == 0)
		{
			GameManager.gameManager.PlayerDataPool.ExpCSData.ExpPotion = gc_ExpPotion_Ret.ExpPotion;
			GameManager.gameManager.PlayerDataPool.ExpCSData.HuaShenExpPotion = gc_ExpPotion_Ret.YuanShenExpPotion / 100L;
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateCopySceneStage, null);
			CEventManager.Instance.FireEvent(EEventType.Event_CloseExpSubUI, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateExpPotion, null);
			CEventManager.Instance.FireEvent(EEventType.Event_InitAutoEquip, null);
			return;
		}
		MessageTipManager.ShowTips(7902, new object[0]);
	}
}
