/*
 * Handles lucky rune treasure draw results. On success, a single item goes to the rune select
 * event with its seat and money gains. Several items are wrapped as CItem objects and shown in the
 * treasure show panel, which is opened first if needed. RetType 1 shows a tip, and other codes do
 * nothing.
 */
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Item;
using Garrevex;

public class GC_RunesTreasureHandler
{
    public static void Execute(object msg)
    {
        GC_RuensTreasure_Ret vMsg = msg as GC_RuensTreasure_Ret;
        if (vMsg == null)
        {
            return;
        }
        switch(vMsg.RetType)
        {
            //0成功返回道具id
            case 0:
				// Only exactly one item takes the select path. Zero items fall through to the
				// panel path with empty lists.
				if (vMsg.ItemList.Count == 1)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_RunesTreasureItemSelect, vMsg.Seat, vMsg.ItemList[0], vMsg.AddTreasureMoney, vMsg.AddRuneMoney);
                }
                else
                {
                    List<int> vStarNum = MyListPool<int>.Get();
                    List<CItem> vItemList = MyListPool<CItem>.Get();

                    for (int i = 0; i < vMsg.ItemList.Count; ++i)
                    {
                        CItem tempItem = new CItem();
                        // Only ItemId is set; ItemCount is never assigned here.
                        tempItem.ItemId = vMsg.ItemList[i];
                        vStarNum.Add(-1);
                        vItemList.Add(tempItem);
                    }
					// The money gains and TreasureValue fill the argument positions that the new
					// treasure handler uses for score, its zero slot and the bless value. The
					// event is tagged with the lucky rune type.
					if (UIManager.GetUIByUIInfo(EUIID.UI_NewTreasureShow) != null)
					{
						CEventManager.Instance.FireEvent(EEventType.Event_InitTreasureShowPanel, vItemList, vStarNum, vMsg.AddTreasureMoney, vMsg.AddRuneMoney, vMsg.TreasureValue, (int)EItemTreasureType.ItemTreasureType_LuckyRune);
					}
					else
					{
						// The callback captures vMsg and both lists, then fires the same event
						// through UpdateShowPanel once the panel has loaded.
						UIManager.ShowUI(EUIID.UI_NewTreasureShow, delegate (bool a, object[] b)
						{
							UpdateShowPanel(vItemList, vStarNum, vMsg.AddTreasureMoney, vMsg.AddRuneMoney, vMsg.TreasureValue, (int)EItemTreasureType.ItemTreasureType_LuckyRune);
						});
					}
                }
                break;
            //1没有此寻宝玩法
            case 1:
                MessageTipManager.ShowTips(7902);
                break;
        }
    }

    /// <summary>
    /// Fires the show panel event with the given values. It is called only from the ShowUI callback
    /// above.
    /// </summary>
    static void UpdateShowPanel(List<CItem> vItemList, List<int> vStarNum, int AddTreasureMoney, int AddRuneMoney, int TreasureValue, int iEItemTreasureType)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_InitTreasureShowPanel, vItemList, vStarNum, AddTreasureMoney, AddRuneMoney, TreasureValue, iEItemTreasureType);
    }
}
