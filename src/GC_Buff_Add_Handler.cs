using System.Collections.Generic;
using Games.ImpactModle;
using Garrevex;

/// <summary>
/// A buff started on the main player: stores it in the player's impact list (an entry with the
/// same impact id is replaced, so a refresh does not show twice) and refreshes the buff icons.
/// </summary>
public class GC_Buff_Add_Handler
{
    public static void Execute(object msg)
    {
        GC_Buff_Add packet = msg as GC_Buff_Add;
        if (packet == null)
        {
            return;
        }

        WELTATROImpactData impactData = new WELTATROImpactData();
        impactData.ImpactId = packet.ImpactId;
        impactData.StartTime = packet.StartTime;
        impactData.Duration = packet.Duration;
        impactData.OverLayCount = packet.OverLayCount;
        impactData.Attrs.AddRange(packet.Attrs);

        List<ClientImpactInfo> impactList = GameManager.gameManager.PlayerDataPool.ClientImpactInfo;
        for (int i = impactList.Count - 1; i >= 0; i--)
        {
            if (impactList[i].ImpactId == packet.ImpactId)
            {
                impactList.RemoveAt(i);
            }
        }
        impactList.Add(new ClientImpactInfo(impactData));

        CEventManager.Instance.FireEvent(EEventType.Event_AddImpact);
        CEventManager.Instance.FireEvent<List<ClientImpactInfo>>(EEventType.Event_UpdateImpactList, impactList);
    }
}
