using System.Collections.Generic;
using Games.ImpactModle;
using Garrevex;

/// <summary>
/// A buff on the main player ended: removes it from the player's impact list and refreshes the
/// buff icons.
/// </summary>
public class GC_Buff_End_Handler
{
    public static void Execute(object msg)
    {
        GC_Buff_End packet = msg as GC_Buff_End;
        if (packet == null)
        {
            return;
        }

        List<ClientImpactInfo> impactList = GameManager.gameManager.PlayerDataPool.ClientImpactInfo;
        bool removed = false;
        for (int i = impactList.Count - 1; i >= 0; i--)
        {
            if (impactList[i].ImpactId == packet.impactId)
            {
                impactList.RemoveAt(i);
                removed = true;
            }
        }
        if (!removed)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_DeleteImpact);
        CEventManager.Instance.FireEvent<List<ClientImpactInfo>>(EEventType.Event_UpdateImpactList, impactList);
    }
}
