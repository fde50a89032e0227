using Garrevex;

/// <summary>
/// 申请参加婚礼的结果. A guest who is let in gets the wedding through its own messages (guest list, scene values, scene change); its result code has no client text, so it is only logged.
/// </summary>
public class GC_ApplyJoinHunLi_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ApplyJoinHunLi_Ret vMsg = msg as GC_ApplyJoinHunLi_Ret;
        if (vMsg == null)
        {
            return;
        }
        LogModule.DebugLog("GC_ApplyJoinHunLi_Ret: " + vMsg.Ret_Type);
    }
}
