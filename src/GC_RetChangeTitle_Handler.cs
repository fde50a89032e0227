/*
 * Forwards the server's title-change reply to HonorData.ChangeTitle; a message that is not a
 * GC_RetChangeTitle is dropped without effect.
 */
using System;
using UnityEngine;
using Games.GlobeDefine;
using Garrevex;

using UIInfo = Garrevex.UIInfo;
using UnityObject = UnityEngine.Object;

/// <summary>
/// 称号
/// 返回更换称号
/// </summary>
public class GC_RetChangeTitle_Handler
{
    public static void Execute(object msg)
    {
        GC_RetChangeTitle vRecv = msg as GC_RetChangeTitle;

        if (vRecv == null)
        {
            return;
        }
        
        GameManager.gameManager.PlayerDataPool.HonorData.ChangeTitle(vRecv);
    }
}
