/*
 * Hands the server's title list to HonorData.TitleInit, ignoring any message that is not a
 * GC_RetTitle.
 */
using System;
using UnityEngine;
using Games.GlobeDefine;
using Garrevex;

using UIInfo = Garrevex.UIInfo;
using UnityObject = UnityEngine.Object;

public class GC_RetTitle_Handler
{
    public static void Execute(object msg)
    {
        GC_RetTitle vRecv = msg as GC_RetTitle;

        if (vRecv == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.HonorData.TitleInit(vRecv);
    }
}
