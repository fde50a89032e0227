/*
 * For a GC_YingYanTimeOut, closes UI 222 and then shows tip 91014; no message field is read.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 活动超时
    /// </summary>
    public class GC_YingYanTimeOutHandler
    {
        public static void Execute(object msg)
        {
            var vMsg = msg as GC_YingYanTimeOut;
            if (vMsg == null)
            {
                return;
            }

            UIManager.CloseUI(222);
            MessageTipManager.ShowTips(91014);
        }
    }
}
