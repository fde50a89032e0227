/*
 * Stores the end-of-round player list first. It then opens UI 533 if that UI is not open; if it is
 * open, an update event makes it reload from the stored data.
 */
using Garrevex;

public class GC_ChickenLittlePlayerListHandler
{
	public static void Execute(object msg)
	{
		GC_ChickenLittlePlayerList gc_ChickenLittlePlayerList = msg as GC_ChickenLittlePlayerList;
		if (gc_ChickenLittlePlayerList == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.ChickenLittleEndUIData = gc_ChickenLittlePlayerList;
		if (UIManager.GetUIByUIInfo(533) == null)
		{
			UIManager.ShowUI(533, null, new object[0]);
			return;
		}
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateChickenLittleEndUi, null);
	}
}
