using System.Collections.Generic;
using Garrevex;

/// <summary>
/// A discount-shop purchase went through: stores the item's new purchase count (adding the entry
/// the first time) where the discount shop reads it.
/// </summary>
public class GC_BuyZheKouShangDianItem_RetHandler
{
    public static void Execute(object msg)
    {
        GC_BuyZheKouShangDianItem_Ret packet = msg as GC_BuyZheKouShangDianItem_Ret;
        if (packet == null || packet.Unit == null)
        {
            return;
        }

        List<WELTATROZheKouShangDianUnit> units = GameManager.gameManager.PlayerDataPool.ZheKouShangDianData;
        WELTATROZheKouShangDianUnit unit = GameManager.gameManager.PlayerDataPool.GetZheKouShangDianUnit(packet.Unit.Id);
        if (unit == null)
        {
            units.Add(packet.Unit);
        }
        else
        {
            unit.BuyCount = packet.Unit.BuyCount;
        }
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
