/*
 * Replaces the World Cup point shop data and the item use list in PlayerData with the reply's,
 * then fires Event_WorldCupShopRefresh so listeners re-read both.
 */
using Garrevex;

/// <summary>
/// 世界杯积分商店数据
/// </summary>
public class GC_WorldCupShopData_RetHandler
{
    public static void Execute(object msg)
    {
        GC_WorldCupShopData_Ret vMsg = msg as GC_WorldCupShopData_Ret;
        if (vMsg == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.WorldCupShopData = vMsg.WorldCupShopData;
        playerData.WorldCupItemUseList = vMsg.WorldCupItemUseList;
        CEventManager.Instance.FireEvent(EEventType.Event_WorldCupShopRefresh);
    }
}
