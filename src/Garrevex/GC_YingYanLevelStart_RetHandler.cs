/*
 * For a GC_YingYanLevelStart_Ret, fires Event_YingYanOnLevelStart with no arguments; no message
 * field is read, and other arguments fire nothing.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 开始萤烟任务分支剧情
    /// </summary>
    public class GC_YingYanLevelStart_RetHandler
    {
        public static void Execute(object msg)
        {
            var vMsg = msg as GC_YingYanLevelStart_Ret;
            if (vMsg == null)
            {
                return;
            }

            CEventManager.Instance.FireEvent(EEventType.Event_YingYanOnLevelStart);
        }
    }
}
