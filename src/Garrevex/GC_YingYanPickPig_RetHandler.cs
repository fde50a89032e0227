/*
 * Provides a static Execute(object) matching MessageDispatch.MsgHandler; the body is empty.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 萤烟跳舞的猪猪
    /// </summary>
    public class GC_YingYanPickPig_RetHandler
    {
        public static void Execute(object msg)
        {
        }
    }
}
