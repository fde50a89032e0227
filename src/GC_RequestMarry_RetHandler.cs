using Garrevex;

/// <summary>
/// 求婚的答复
/// </summary>
public class GC_RequestMarry_RetHandler
{
    public static void Execute(object msg)
    {
        GC_RequestMarry_Ret vMsg = msg as GC_RequestMarry_Ret;
        if (vMsg == null)
        {
            return;
        }
        // A wedding that goes ahead is announced by GC_MarrySuccess; the answer itself is kept
        // and the marry-player picker is closed.
        GameManager.gameManager.PlayerDataPool.TemporaryMarryType = vMsg.Ret_Type;
        CEventManager.Instance.FireEvent(EEventType.Event_CloseMarryPlayer, true);
    }
}
