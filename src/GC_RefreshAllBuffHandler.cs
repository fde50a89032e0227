using System.Collections.Generic;
using Games.ImpactModle;
using Garrevex;

/// <summary>
/// 主角全部buff刷新：整表替换
/// </summary>
public class GC_RefreshAllBuffHandler
{
    public static void Execute(object msg)
    {
        GC_RefreshAllBuff vMsg = msg as GC_RefreshAllBuff;
        if (vMsg == null)
        {
            return;
        }
        // The list is the whole set the server holds, so every server impact goes first; the
        // client's own level entries (IsServerLevel, e.g. 11100) are not part of it and stay.
        List<ClientImpactInfo> impactList = GameManager.gameManager.PlayerDataPool.ClientImpactInfo;
        impactList.RemoveAll(info => !info.IsServerLevel);
        for (int i = 0; i < vMsg.BuffList.Count; i++)
        {
            GC_Buff_Add_Handler.Execute(vMsg.BuffList[i]);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_DeleteImpact);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateImpactList, impactList);
    }
}
