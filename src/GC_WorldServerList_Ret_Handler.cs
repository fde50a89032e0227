using Garrevex;

/// <summary>
/// 异界（跨服）服务器列表
/// </summary>
public class GC_WorldServerList_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_WorldServerList_Ret vMsg = msg as GC_WorldServerList_Ret;
        if (vMsg == null)
        {
            return;
        }
        // The other-world page builds one OtherWorldItem per server from this list.
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.WorldServerList.Clear();
        playerData.WorldServerList.AddRange(vMsg.WorldServerList);
        CEventManager.Instance.FireEvent(EEventType.Event_OnOpenWorldServerUI);
    }
}
