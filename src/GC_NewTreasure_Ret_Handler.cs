/*
 * Turns a treasure draw result into CItem objects and hands them to the UI through events. A
 * single item goes to the select-item event. Several items go to the treasure show panel, together
 * with a score, a bless value read from mission data, and a once or ten-times flag. The show panel
 * is opened first if needed and filled from the ShowUI callback, so it exists when the event
 * fires. Draw type 1 also refreshes the treasure info and the red point.
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;

public class GC_NewTreasure_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_NewTreasure_Ret vMsg = msg as GC_NewTreasure_Ret;
        if (vMsg == null)
        {
            return;
        }

        // The lists come from MyListPool and are passed to the events by reference, so the
        // listeners receive these same instances.
        List<int> vStarNum = MyListPool<int>.Get();
        List<CItem> vItemList = MyListPool<CItem>.Get();
        // ItemCountList is read at the same index as ItemIdList, so it is expected to be at least
        // as long.
        int iItemCount = vMsg.ItemIdList.Count;
        for (int i = 0; i < iItemCount; ++i)
        {
            CItem tempItem = new CItem();
            tempItem.ItemId = vMsg.ItemIdList[i];
            tempItem.ItemCount = vMsg.ItemCountList[i];
            // Each item gets a star value of -1, which keeps vStarNum the same length as
            // vItemList.
            vStarNum.Add(-1);
            vItemList.Add(tempItem);
        }

        // With one item the show panel is skipped entirely, along with the score and bless value.
        if (iItemCount == 1)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ChaoFanTreasureSelectItem, vItemList);
        }
        else
        {
            int iBlessValue = GetBlessValue(vMsg.TreasureType);

            int iScore = 0;
            Tab_Treasure vTreasure = DataInstance<Tab_Treasure>.Instance.GetDataById(vMsg.TreasureType);
            if (vTreasure != null)
            {
                // The score scales with the draw count: a table Score of 20 and 10 items gives
                // 200. A missing table row leaves the score at 0.
                iScore = vTreasure.Score * iItemCount;
            }

            // Only exactly 10 items counts as a ten-times draw. Any other count above 1, such as
            // 5, is reported as once.
            int iTreasureType = (int)(iItemCount == 10 ? EItemTreasureType.ItemTreasureType_TenTimes : EItemTreasureType.ItemTreasureType_Once);

            // If the panel is already open, the event fires directly. Otherwise it fires from the
            // open callback. The fourth argument is 0 on both paths.
            if (UIManager.GetUIByUIInfo(EUIID.UI_NewTreasureShow) != null)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_InitTreasureShowPanel, vItemList, vStarNum, iScore, 0, iBlessValue, iTreasureType);
            }
            else
            {
                UIManager.ShowUI(EUIID.UI_NewTreasureShow, delegate (bool bSuccess, object[] param)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_InitTreasureShowPanel, vItemList, vStarNum, iScore, 0, iBlessValue, iTreasureType);
                });
            }
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateChaoFanTreasureInfo);
        }

        // For draw type 1 the treasure info update fires even for a single item. For several items
        // it fires again after the one above.
        if (vMsg.DrawType == 1)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateChaoFanTreasureInfo);
            CEventManager.Instance.FireEvent(EEventType.Event_RunesTreasureRedPoint);
        }
    }

    /// <summary>
    /// Maps treasure types 1 to 4 to their luck counters in mission data. Any other type yields a
    /// bless value of 0.
    /// </summary>
    static int GetBlessValue(int iTreasureType)
    {
        var vMissions = GameManager.gameManager.MissionManager.Missions;
        switch (iTreasureType)
        {
            case 1:
                return vMissions.GetMissionDataById(EMissionDataId.EMD_NewTreasureLuckCount);
            case 2:
                return vMissions.GetMissionDataById(EMissionDataId.EMD_NewTreasureHuaShenLuckCount);
            case 3:
                return vMissions.GetMissionDataById(EMissionDataId.EMD_NewTreasureLuckCountNew);
            case 4:
                return vMissions.GetMissionDataById(EMissionDataId.EMD_NewTreasureHuaShenLuckCountNew);
            default:
                return 0;
        }
    }
}
