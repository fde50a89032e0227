/*
 * Hands the whole push settings reply to GameSettingManager.InitPushSetData and does nothing else.
 */
using Garrevex;
using UnityEngine;

public class GC_PushSet_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_PushSet_Ret vMsg = msg as GC_PushSet_Ret;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.GameSettingManager.InitPushSetData(vMsg);
    }
}
