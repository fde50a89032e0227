/*
 * Forwards the instance end message unchanged to CopySceneEndData.PushCopySceneEndMsg, just as the
 * other end handlers do.
 */
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;
using Games.LogicManager;

public class GC_TianDaoShengYuanEndHandler
{
    public static void Execute(object msg)
    {
        GC_TianDaoShengYuanEnd vMsg = msg as GC_TianDaoShengYuanEnd;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(vMsg);
    }
}
