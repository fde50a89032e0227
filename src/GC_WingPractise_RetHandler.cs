/*
 * Applies a wing training reply to WingData: a break reply goes straight to Break, and any other
 * type, only on success, sets Exp and calls Pratise with the new big and small level.
 */
using Games.GlobeDefine;
using Garrevex;

/// <summary>
/// 翅膀培养返回：进阶（BREAK）或使用道具培养
/// </summary>
public class GC_WingPractise_RetHandler
{
    public static void Execute(object msg)
    {
        GC_WingPractise_Ret vMsg = msg as GC_WingPractise_Ret;
        if (vMsg == null)
        {
            return;
        }
        WingData wingData = GameManager.gameManager.PlayerDataPool.WingData;
        if (vMsg.type == (int)OprType.BREAK)
        {
            // Break shows its own failure tips.
            wingData.Break(vMsg);
            return;
        }
        // A failed item training changes no data and shows nothing here.
        if (vMsg.result != (int)OpResultType.OPRESULT_SUCC)
        {
            return;
        }
        wingData.Exp = vMsg.exp;
        wingData.Pratise(vMsg.type, (eWingBigLevel)vMsg.wingBigLevel, (eWingSmallLevel)vMsg.wingSmallLevel, vMsg.exp, vMsg.addedExp);
    }
}
