using Garrevex;

/// <summary>
/// 切换婚礼场景的结果. The move itself arrives as the scene change; its result code has no client text, so it is only logged.
/// </summary>
public class GC_ChangeMarryScene_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ChangeMarryScene_Ret vMsg = msg as GC_ChangeMarryScene_Ret;
        if (vMsg == null)
        {
            return;
        }
        LogModule.DebugLog("GC_ChangeMarryScene_Ret: " + vMsg.Ret_Type);
    }
}
