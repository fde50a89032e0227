/*
 * Updates the WuShuangLibao claim fields in PlayerData from the reply, then fires
 * Event_CheckAllRedPoint.
 */
using Garrevex;

/// <summary>
/// 无双礼包领取状态
/// </summary>
public class GC_WuShuangLibao_RetHandler
{
    public static void Execute(object msg)
    {
        GC_WuShuangLibao_Ret vMsg = msg as GC_WuShuangLibao_Ret;
        if (vMsg == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        // Only fields the reply marks as specified are written; an absent one keeps its previous
        // value.
        if (vMsg.isTakeAddSpecified)
        {
            playerData.WuShuangLibaoTakeAdd = vMsg.isTakeAdd;
        }
        if (vMsg.indexDataSpecified)
        {
            playerData.WuShuangLibaoIndex = vMsg.indexData;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
