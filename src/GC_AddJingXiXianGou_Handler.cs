using System.Collections.Generic;
using Garrevex;

/// <summary>
/// A surprise limited offer appeared (or was renewed): stores it in the offer list, replacing an
/// entry with the same id, shows the offer button and makes it shake.
/// </summary>
public class GC_AddJingXiXianGou_Handler
{
    public static void Execute(object msg)
    {
        GC_AddJingXiXianGou packet = msg as GC_AddJingXiXianGou;
        if (packet == null)
        {
            return;
        }

        List<WELTATROJingXiXianGouUnit> offers = GameManager.gameManager.PlayerDataPool.JingXiXianGouData;
        WELTATROJingXiXianGouUnit unit = null;
        for (int i = 0; i < offers.Count; i++)
        {
            if (offers[i].Id == packet.Id)
            {
                unit = offers[i];
                break;
            }
        }
        if (unit == null)
        {
            unit = new WELTATROJingXiXianGouUnit();
            offers.Add(unit);
        }
        unit.Id = packet.Id;
        unit.DelTime = packet.DelTime;
        unit.Type = packet.Type;

        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowJingXiXianGouButton, true);
        CEventManager.Instance.FireEvent(EEventType.Event_ChangeJingXiXianGouYPos);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_JingXiXianGouAnimator, true);
    }
}
