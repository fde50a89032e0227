/*
 * Handles three Monday lucky-draw replies. Receive and set-reward replies only fire refresh
 * events. A roll reply rebuilds two static lists shared with event listeners: RetType 0 fills them
 * from the reply, 1 and 2 show a tip and fire the roll-fail event, and any other value does
 * nothing.
 */
using System.Collections.Generic;
using Games.Item;

public class GC_MondayLuckDrawReceive_RetHandler
{
    public static void Execute(object msg)
    {
        if (msg is Garrevex.GC_MondayLuckDrawReceive_Ret)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_MondayLuckDrawMissionUpdate);
            CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
        }
    }
}
public class GC_MondayLuckDrawSetReward_RetHandler
{
    public static void Execute(object msg)
    {
        if (msg is Garrevex.GC_MondayLuckDrawSetReward_Ret)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_MondayLuckDrawItemsUpdate);
        }
    }
}

public class GC_MondayLuckDrawRoll_RetHandler
{
    //上阵物情况
    public static List<CItem> vItemList = new List<CItem>();
    //物品星级状况
    public static List<int> vStarNum = new List<int>();
    /// <summary>
    /// vItemList and vStarNum are cleared and refilled in place, never replaced, so any listener
    /// holding them sees the next successful roll's contents.
    /// </summary>
    public static void Execute(object msg)
    {
        Garrevex.GC_MondayLuckDrawRoll_Ret gmsg = msg as Garrevex.GC_MondayLuckDrawRoll_Ret;
        if (gmsg == null)
        {
            return;
        }
        int retType = gmsg.RetType;
        switch (retType)
        {
            case 0://成功
                vStarNum.Clear();
                vItemList.Clear();
                // ItemIDList and ItemCountList are read at the same index, with ItemIDList's count
                // as the bound. Each item adds a star value of -1, so both lists stay the same
                // length. Example: two ids give two CItems and stars [-1, -1].
                for (int i = 0; i < gmsg.ItemIDList.Count; i++)
                {
                    CItem _Item = new CItem();
                    _Item.ItemId = gmsg.ItemIDList[i];
                    _Item.ItemCount = gmsg.ItemCountList[i];
                    vItemList.Add(_Item);
                    vStarNum.Add(-1);
                }

                // The event passes the seat along with the shared lists themselves.
                CEventManager.Instance.FireEvent(EEventType.Event_MondayLuckDrawRollItem, gmsg.Seat, vItemList, vStarNum);
                break;
            case 1://卡中没有这种种类
                MessageTipManager.ShowTips(2011902);
                CEventManager.Instance.FireEvent(EEventType.Event_MondayLuckDrawRollFail);
                break;
            case 2://这个位置已满
                MessageTipManager.ShowTips(2011903);
                CEventManager.Instance.FireEvent(EEventType.Event_MondayLuckDrawRollFail);
                break;
        }
    }
}
