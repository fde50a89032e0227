/*
 * Forwards the instance end message unchanged to the shared CopySceneEndData.PushCopySceneEndMsg
 * entry point.
 */
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;
using Games.LogicManager;

public class GC_XiLianFuBenEndHandler
{
    public static void Execute(object msg)
    {
        GC_XiLianFuBenEnd vMsg = msg as GC_XiLianFuBenEnd;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(vMsg);
    }
}
