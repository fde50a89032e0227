using Garrevex;

/// <summary>
/// 情缘：the list of ids the player may choose from. Nothing on this side reads the list yet, so
/// it is only logged.
/// </summary>
public class GC_ChooseListQingYuan_Handler
{
    public static void Execute(object msg)
    {
        GC_ChooseListQingYuan vMsg = msg as GC_ChooseListQingYuan;
        if (vMsg == null)
        {
            return;
        }
        LogModule.DebugLog("GC_ChooseListQingYuan: " + string.Join(",", vMsg.List));
    }
}
