/*
 * Exposes a static Execute(object) matching MessageDispatch.MsgHandler; its body is empty.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    public class GC_UnEquipAvater_RetHandler
    {
        public static void Execute(object msg)
        {
        }
    }
}
