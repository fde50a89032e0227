/*
 * Fires Event_EChangeTreasure when an exchange reply arrives. No field of the message is read.
 */
using Garrevex;
using UnityEngine;

public class GC_ExchangeTreasure_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ExchangeTreasure_Ret serverMsg = msg as GC_ExchangeTreasure_Ret;
        if (serverMsg == null)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_EChangeTreasure);
    }
}
