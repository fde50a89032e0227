using System.Collections.Generic;
using Games.ImpactModle;
using Garrevex;

/// <summary>
/// A running buff on the main player changed its attribute values or its timing: the entry is
/// rebuilt with the new values (keeping its stack count) and the buff icons refresh.
/// </summary>
public class GC_Buff_UpdateAttr_Handler
{
    public static void Execute(object msg)
    {
        GC_Buff_UpdateAttr packet = msg as GC_Buff_UpdateAttr;
        if (packet == null)
        {
            return;
        }

        List<ClientImpactInfo> impactList = GameManager.gameManager.PlayerDataPool.ClientImpactInfo;
        for (int i = 0; i < impactList.Count; i++)
        {
            if (impactList[i].ImpactId != packet.ImpactId)
            {
                continue;
            }

            WELTATROImpactData impactData = new WELTATROImpactData();
            impactData.ImpactId = packet.ImpactId;
            impactData.StartTime = packet.StartTime;
            impactData.Duration = packet.Duration;
            impactData.OverLayCount = impactList[i].OverLayCount;
            impactData.Attrs.AddRange(packet.Attrs);
            impactList[i] = new ClientImpactInfo(impactData);

            CEventManager.Instance.FireEvent<List<ClientImpactInfo>>(EEventType.Event_UpdateImpactList, impactList);
            return;
        }
    }
}
