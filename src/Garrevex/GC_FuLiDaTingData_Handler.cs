/*
 * For a GC_FuLiDaTingData, passes its List to FuLiDaTing.FillFuLiDataList in the player's data
 * pool; any other argument returns before touching the pool.
 */
using Garrevex;
using UnityEngine;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// 福利大厅数据
    /// </summary>
    public class GC_FuLiDaTingData_Handler
    {
        public static void Execute(object msg)
        {
            var vMsg = msg as GC_FuLiDaTingData;
            if (vMsg == null)
            {
                return;
            }
            GameManager.gameManager.PlayerDataPool.FuLiDaTing.FillFuLiDataList(vMsg.List);
        }
    }
}
