using Garrevex;

/// <summary>
/// 战宠物品合成返回：得到的物品
/// </summary>
public class GC_WarPetCompoundRetHandler
{
    public static void Execute(object msg)
    {
        GC_WarPetCompoundRet vMsg = msg as GC_WarPetCompoundRet;
        if (vMsg == null)
        {
            return;
        }
        // The items reach the bag through the item messages; each result is announced once.
        for (int i = 0; i < vMsg.ItemIdList.Count; i++)
        {
            MessageTipManager.ShowItemTips(vMsg.ItemIdList[i]);
            GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Item, vMsg.ItemIdList[i], 1);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab);
        GameManager.gameManager.UpAndRedPointManager.CheckWarPetBtnRedPoint();
    }
}
