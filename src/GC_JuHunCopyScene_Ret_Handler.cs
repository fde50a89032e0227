using Garrevex;

/// <summary>
/// 聚魂副本请求返回: the answer (the request's type and whether it went through) is kept in
/// JuHunCSData beside the stage data the summon tip reads.
/// </summary>
public class GC_JuHunCopyScene_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_JuHunCopyScene_Ret vMsg = msg as GC_JuHunCopyScene_Ret;
        if (vMsg == null)
        {
            return;
        }
        JuHunCSData data = GameManager.gameManager.PlayerDataPool.JuHunCSData;
        data.LastRetType = vMsg.RetType;
        data.LastRetSuccess = vMsg.IsSuccessSpecified && vMsg.IsSuccess;
    }
}
