using Garrevex;

/// <summary>
/// 翅膀单元更新（获得或变化）
/// </summary>
public class GC_UpdateWingUnitHandler
{
    public static void Execute(object msg)
    {
        GC_UpdateWingUnit vMsg = msg as GC_UpdateWingUnit;
        if (vMsg == null || vMsg.WingUnit == null)
        {
            return;
        }
        // WingData stores the unit and raises the new-model and wing panel events itself.
        GameManager.gameManager.PlayerDataPool.WingData.UpdateWingUnit(vMsg.WingUnit);
    }
}
