/*
 * On a ChongJiGift reply, fires two button-update events without reading any field of the message.
 */
using Garrevex;
using UnityEngine;
public class GC_ChongJiGift_Ret_RetHandler
{
    public static void Execute(object msg)
    {
        if (!(msg is Garrevex.GC_ChongJiGift_Ret))
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_ChongJiGiftBtnUpdate, null);
        CEventManager.Instance.FireEvent(EEventType.Event_BiChongBtnUpdate, null);
    }
}
