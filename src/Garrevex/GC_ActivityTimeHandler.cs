/*
 * Takes a server message object and, only when it is a GC_ActivityTime, passes the whole message
 * to ActivityTimeManager.AddActivityTimeDic; other objects are ignored.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 返回活动配置时间
    /// </summary>
    public class GC_ActivityTimeHandler
    {
        public static void Execute(object msg)
        {
            var vMsg = msg as GC_ActivityTime;
            if (vMsg == null)
                return;
            GameManager.gameManager.PlayerDataPool.ActivityTimeManager.AddActivityTimeDic(vMsg);
        }
    }
}
