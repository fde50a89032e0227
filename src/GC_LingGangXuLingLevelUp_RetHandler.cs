using Garrevex;

/// <summary>
/// 灵罡蓄灵升级返回: on success the XuLing level of the type (Id, the Tab_LingGangXuLing row, which
/// is read by level) and the LingWu count go to LingGangData; the accumulate items of that type
/// redraw on Event_LingGangXLingLvUp and the red points are checked.
/// </summary>
public class GC_LingGangXuLingLevelUp_RetHandler
{
    public static void Execute(object msg)
    {
        GC_LingGangXuLingLevelUp_Ret vMsg = msg as GC_LingGangXuLingLevelUp_Ret;
        if (vMsg == null || !vMsg.Success)
        {
            return;
        }
        LingGangData lingGangData = GameManager.gameManager.PlayerDataPool.LingGangData;
        int index = vMsg.Type - 1;
        if (index < 0)
        {
            return;
        }
        while (lingGangData.XuLingList.Count <= index)
        {
            lingGangData.XuLingList.Add(0);
        }
        lingGangData.XuLingList[index] = vMsg.Id;
        lingGangData.LingWuCount = vMsg.LingWuCount;
        CEventManager.Instance.FireEvent<int>(EEventType.Event_LingGangXLingLvUp, vMsg.Type);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
