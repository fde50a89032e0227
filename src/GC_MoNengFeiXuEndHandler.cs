/*
 * Queues the end message alongside the other instance end messages. When the server includes a
 * pass index, it also stores that index as FunctionOpen.
 */
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;
using Games.LogicManager;

public class GC_MoNengFeiXuEndHandler
{
    public static void Execute(object msg)
    {
        GC_MoNengFeiXuEnd vMsg = msg as GC_MoNengFeiXuEnd;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(vMsg);
        // Checking PassIndexSpecified keeps FunctionOpen from being overwritten with a default
        // value when the field is absent.
        if (vMsg.PassIndexSpecified)
        {
            GameManager.gameManager.PlayerDataPool.FunctionOpen = vMsg.PassIndex;
        }
    }
}
