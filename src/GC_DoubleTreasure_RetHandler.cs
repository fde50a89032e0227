/*
 * Shows tip 2040467 and then fires Event_EDoubleTreasure. No field of the message is used.
 */
using Garrevex;
using UnityEngine;

public class GC_DoubleTreasure_RetHandler
{
    public static void Execute(object msg)
    {
        GC_DoubleTreasure_Ret serverMsg = msg as GC_DoubleTreasure_Ret;
        if (serverMsg == null)
        {
            return;
        }
        MessageTipManager.ShowTips(2040467);
        CEventManager.Instance.FireEvent(EEventType.Event_EDoubleTreasure);
    }
}
