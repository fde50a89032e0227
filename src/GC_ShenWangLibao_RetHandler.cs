/*
 * Updates the ShenWang gift-pack state from a reply whose fields are optional, then runs a full
 * red-point check.
 */
using Garrevex;

/// <summary>
/// 神王礼包领取状态
/// </summary>
public class GC_ShenWangLibao_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ShenWangLibao_Ret vMsg = msg as GC_ShenWangLibao_Ret;
        if (vMsg == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        // Only a field marked as specified overwrites the cached value; an absent one keeps its
        // old value.
        if (vMsg.isTakeAddSpecified)
        {
            playerData.ShenWangLibaoTakeAdd = vMsg.isTakeAdd;
        }
        if (vMsg.indexDataSpecified)
        {
            playerData.ShenWangLibaoIndex = vMsg.indexData;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
