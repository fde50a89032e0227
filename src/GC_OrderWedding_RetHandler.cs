using Garrevex;

/// <summary>
/// 预约婚礼返回: the answer is kept in PlayerData, and a booked wedding (status 0) becomes the
/// player's own wedding id, which the wedding scene chat compares with the running wedding.
/// </summary>
public class GC_OrderWedding_RetHandler
{
    public static void Execute(object msg)
    {
        GC_OrderWedding_Ret vMsg = msg as GC_OrderWedding_Ret;
        if (vMsg == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.OrderWeddingRetType = vMsg.Ret_Type;
        if (vMsg.Ret_Type == (int)OpResultType.OPRESULT_SUCC)
        {
            playerData.MyHunLiId = vMsg.HunLiId;
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMarryScene);
        }
    }
}
