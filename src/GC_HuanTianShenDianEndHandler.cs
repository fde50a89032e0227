/*
 * Forwards the instance end message unchanged to CopySceneEndData.PushCopySceneEndMsg, the same
 * entry point the other end handlers here use.
 */
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;
using Games.LogicManager;

public class GC_HuanTianShenDianEndHandler
{
    public static void Execute(object msg)
    {
        GC_HuanTianShenDianEnd vMsg = msg as GC_HuanTianShenDianEnd;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(vMsg);
    }
}
