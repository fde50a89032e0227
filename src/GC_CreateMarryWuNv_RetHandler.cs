using Garrevex;

/// <summary>
/// 婚礼召唤舞女的结果. The dancers arrive as scene objects with their create messages; its result code has no client text, so it is only logged.
/// </summary>
public class GC_CreateMarryWuNv_RetHandler
{
    public static void Execute(object msg)
    {
        GC_CreateMarryWuNv_Ret vMsg = msg as GC_CreateMarryWuNv_Ret;
        if (vMsg == null)
        {
            return;
        }
        LogModule.DebugLog("GC_CreateMarryWuNv_Ret: " + vMsg.Ret_Type);
    }
}
