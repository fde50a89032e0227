/*
 * On any shop-exchange reply, notifies exchange listeners and rechecks equipment-exchange red
 * points; the reply's contents are never read.
 */
using Garrevex;

public class GC_CSShopExchange_RetHandler
{
	public static void Execute(object msg)
	{
		if (!(msg is GC_CSShopExchange_Ret))
		{
			return;
		}
		CEventManager.Instance.FireEvent(EEventType.Event_CsShopEChange, null);
		GameManager.gameManager.UpAndRedPointManager.CheckEquipExchange(true);
	}
}
