using Games.LogicObj;
using Garrevex;

/// <summary>
/// 重置摄像机设置：1.重置摄像机法术 2.重置摄像机至战斗 3.重置摄像机至默认状态
/// </summary>
public class GC_ResetCamera_Handler
{
    public static void Execute(object msg)
    {
        GC_ResetCamera vMsg = msg as GC_ResetCamera;
        if (vMsg == null || CameraLogic.Instance == null)
        {
            return;
        }
        Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;
        if (vMsg.Type == 2 && mainPlayer != null)
        {
            // Battle view: behind the player, the way a teleport with resetCamera sets it.
            CameraLogic.Instance.FastRecoverCamera(mainPlayer.gameObject.transform.rotation.eulerAngles.y);
        }
        else
        {
            CameraLogic.Instance.ResetCameraPos();
        }
    }
}
