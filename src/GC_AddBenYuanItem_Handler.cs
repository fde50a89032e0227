/*
 * Records newly added BenYuan items and rechecks the BenYuan red point. It then shows an item tip
 * and a system chat line for each equip in the message.
 */
using Garrevex;

// Token: 0x02000CB8 RID: 3256
public class GC_AddBenYuanItem_Handler
{
	// Token: 0x060044E0 RID: 17632 RVA: 0x002654C9 File Offset: 0x002638C9
	public static void Execute(object msg)
	{
		GC_AddBenYuanItem gc_AddBenYuanItem = msg as GC_AddBenYuanItem;
		if (gc_AddBenYuanItem == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.BenYuanData.AddBenYuanItem(gc_AddBenYuanItem);
		GameManager.gameManager.UpAndRedPointManager.CheckBenYuanRedPoint();
		// Each entry is reported with a count of 1; an empty list produces no tips or chat lines.
		for (int i = 0; i < gc_AddBenYuanItem.EquipList.Count; i++)
		{
			int itemId = gc_AddBenYuanItem.EquipList[i].Id;
			MessageTipManager.ShowItemTips(itemId, 1);
			GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Item, itemId, 1, null);
		}
	}
}
