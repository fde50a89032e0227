using Garrevex;

/// <summary>
/// 增加婚礼宾客上限的结果. The new guest lists and counts come with the guest info messages, which refresh the guest panel; its result code has no client text, so it is only logged.
/// </summary>
public class GC_AddWeddingMaxNum_RetHandler
{
    public static void Execute(object msg)
    {
        GC_AddWeddingMaxNum_Ret vMsg = msg as GC_AddWeddingMaxNum_Ret;
        if (vMsg == null)
        {
            return;
        }
        LogModule.DebugLog("GC_AddWeddingMaxNum_Ret: " + vMsg.Ret_Type);
    }
}
