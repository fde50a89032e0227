using Garrevex;

/// <summary>
/// A copy scene's item box was opened: each item it gave shows its tip and a chat line (the exp and
/// money it gave come with their own messages).
/// </summary>
public class GC_OpenCSItemBox_RetHandler
{
    public static void Execute(object msg)
    {
        GC_OpenCSItemBox_Ret vMsg = msg as GC_OpenCSItemBox_Ret;
        if (vMsg == null)
        {
            return;
        }
        for (int i = 0; i < vMsg.ItemId.Count; i++)
        {
            int count = i < vMsg.ItemCount.Count ? vMsg.ItemCount[i] : 1;
            if (vMsg.ItemId[i] <= 0 || count <= 0)
            {
                continue;
            }
            MessageTipManager.ShowItemTips(vMsg.ItemId[i], count);
            GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Item, vMsg.ItemId[i], count);
        }
    }
}
