using Garrevex;

/// <summary>
/// 鉴宝（天行宝阁）返回: the prize (item id and count) goes to the TianXingBaoGe panel through
/// Event_JianBao, which plays the prize effects and, on the top prize or a failed draw (no item),
/// stops the automatic draw.
/// </summary>
public class GC_JianBao_RetHandler
{
    public static void Execute(object msg)
    {
        GC_JianBao_Ret vMsg = msg as GC_JianBao_Ret;
        if (vMsg == null)
        {
            return;
        }
        bool bOk = vMsg.ItemId > 0 && vMsg.ItemCount > 0;
        CEventManager.Instance.FireEvent<int, int, bool>(EEventType.Event_JianBao, vMsg.ItemId, vMsg.ItemCount, bOk);
    }
}
