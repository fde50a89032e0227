/*
 * For a GC_YingYanLevelEnd_Ret, fires Event_YingYanOnLevelEnd with the message's Count, Exp and
 * Money as arguments, in that order.
 */
using System;
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    public class GC_YingYanLevelEnd_RetHandler
    {
        public static void Execute(object msg)
        {
            var vMsg = msg as GC_YingYanLevelEnd_Ret;
            if (vMsg == null)
            {
                return;
            }

            CEventManager.Instance.FireEvent(EEventType.Event_YingYanOnLevelEnd, vMsg.Count, vMsg.Exp, vMsg.Money);
        }
    }
}
