using Garrevex;

/// <summary>
/// 神域单个旗帜变化：替换该位置的旗帜数据
/// </summary>
public class GC_ShenYuFlagChangeHandler
{
    public static void Execute(object msg)
    {
        GC_ShenYuFlagChange vMsg = msg as GC_ShenYuFlagChange;
        if (vMsg == null || vMsg.FlagData == null || vMsg.Index < 0)
        {
            return;
        }
        // An index past the known flags is ignored by AddFlagUnitData; the next full sync brings it.
        GameManager.gameManager.PlayerDataPool.ShenYuData.AddFlagUnitData(vMsg.FlagData, vMsg.Index);
    }
}
