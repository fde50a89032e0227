/*
 * Passes the server's full list of obtained achievements to HonorData.AchieveInit; a message that
 * is not a GC_RetAchievement is ignored.
 */
using System;
using UnityEngine;
using Games.GlobeDefine;
using Garrevex;

using UIInfo = Garrevex.UIInfo;
using UnityObject = UnityEngine.Object;

/// <summary>
/// 荣誉
/// 返回所有已获得列表
/// </summary>
public class GC_RetAchievement_Handler
{
    public static void Execute(object msg)
    {
        GC_RetAchievement vRecv = msg as GC_RetAchievement;

        if (vRecv == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.HonorData.AchieveInit(vRecv);
    }
}
