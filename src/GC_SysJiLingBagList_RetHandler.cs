using Garrevex;

/// <summary>
/// 祭灵分身背包：单个物品数量变化
/// </summary>
public class GC_SysJiLingBagList_RetHandler
{
    public static void Execute(object msg)
    {
        GC_SysJiLingBagList vMsg = msg as GC_SysJiLingBagList;
        if (vMsg == null || !vMsg.JiLingBagUnitSpecified)
        {
            return;
        }
        // The unit's Num replaces the count that GetCountInFenShenBag returns for its item Id.
        GameManager.gameManager.PlayerDataPool.JiLingData.UpdateJiLingBagUnit(vMsg.JiLingBagUnit);
        CEventManager.Instance.FireEvent(EEventType.Event_JiLingRedPoint);
    }
}
