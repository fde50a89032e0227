/*
 * Handles the reply to a session reconnect. Result 0 restores the login and asks the server to
 * recreate scene objects for the running scene. A failure during a guest login clears the guest
 * type, sends the same request and connects back to the server. Any other failure resets the
 * network system and shows the offline tip UI.
 */
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class GC_ReconnectWithSession_Ret_handler
{

    public static void Execute(object msg)
    {
        GC_ReconnectWithSession_Ret notify = msg as GC_ReconnectWithSession_Ret;
        if (notify == null)
        {
            return;
        }
        
        Debug.Log($"GC_ReconnectWithSession_Ret_handler result:{notify.result} m_GuestType:{NetworkSystem.Instance.m_GuestType}");

        // succeed, restore the game
        if (notify.result == 0 )
        {
			NetworkSystem.Instance.IsLogin = true;

			Debug.Log("GC_ReconnectWithSession_Ret_handler  reconnect to server!");

            // 掉线之前， 清除之前的对象
            Obj_MainPlayer _player = ObjManager.Instance.MainPlayer;
            // The main player gets OnReconnect before ClearSceneObj removes the scene objects.
            if (_player != null)
            {
                _player.OnReconnect();
            }

            ObjManager.Instance.ClearSceneObj();
            CG_ReconnectCreateObj_Ask netMsg = new CG_ReconnectCreateObj_Ask();
            netMsg.SceneId = GameManager.gameManager.RunningScene;
            NetworkSystem.Instance.SendMessage(netMsg);                      
        }
        // 离线重连， 断线了
        else if (NetworkSystem.Instance.m_GuestType == 1)//1是游客登录
        {
			// Result is tested before guest type, and clearing the guest type here sends a later
			// failure to the reset branch instead.
			NetworkSystem.Instance.m_GuestType = 0;

            CG_ReconnectCreateObj_Ask netMsg = new CG_ReconnectCreateObj_Ask();
            netMsg.SceneId = GameManager.gameManager.RunningScene;
            NetworkSystem.Instance.SendMessage(netMsg);     
            
            NetworkSystem.Instance.ConnectBackServer();

			Debug.Log("GC_ReconnectWithSession_Ret_handler ConnectBackServer " + GameManager.gameManager.RunningScene);
		}
        else
        {
			// reconnect failure, may receive notify from other places, e.g "kick out
			NetworkSystem.Instance.Reset(true);

			// 断线重连失败， 弹出离线玩家界面
			UIManager.ShowUI(UIInfo.OfflineTip);

			Debug.Log("GC_ReconnectWithSession_Ret_handler show offline ui");

		}
    }
}
