/*
 * Teleports the main player on a server transmit message unless there is no main player or it is
 * dead. A posY of 0 means a ground move placed at terrain height at (posX, posZ); any other posY
 * is applied as an exact 3D position only while the player is flying, and ignored otherwise. Both
 * paths stop motion, resync the camera's 3D mode with the stored preference and start the
 * auto-pathing camera.
 */
using Garrevex;
using Games.LogicObj;
using Games.GlobeDefine;
using UnityEngine;

public class GCTransmitHandler
{
	public static void Execute(object msg)
	{
		GC_TRANSMIT transmit = msg as GC_TRANSMIT;
		if (transmit == null)
		{
			return;
		}

		Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;

		if (mainPlayer == null)
		{
			return;
		}

        if (mainPlayer.IsDie())
        {
            return;
        }

		if (transmit.posY == 0f)
		{
            // The navigation agent stays off while Position and rotation are written and is turned
            // back on afterwards.
            mainPlayer.NavAgent.enabled = false;
            // The height comes from the scene terrain, not from the message.
            mainPlayer.Position = Games.Scene.ActiveScene.GetTerrainPosition(new Vector3(transmit.posX, 0, transmit.posZ));
            mainPlayer.ObjTransform.rotation = Utils.DirServerToClient(transmit.faceDir);
            mainPlayer.NavAgent.enabled = true;
            mainPlayer.StopMove();

            if (null != CameraLogic.Instance)
            {
                // The mode is switched and Event_Update3DView fired only when the saved preference
                // differs from the camera's current mode.
                if (PlayerPreferenceData.IsSet3DView != CameraLogic.Is3DMode)
                {
                    CameraLogic.Set3DMode(PlayerPreferenceData.IsSet3DView);
                    CEventManager.Instance.FireEvent(EEventType.Event_Update3DView);
                }
                CameraLogic.Instance.StartAutoPathingCamera();
            }

        }
        else
        {
			// do fly work
			if (mainPlayer.IsFlying)
			{
				mainPlayer.Position = new Vector3(transmit.posX, transmit.posY, transmit.posZ);
				mainPlayer.ObjTransform.rotation = Utils.DirServerToClient(transmit.faceDir);
				mainPlayer.StopFly();

                if (null != CameraLogic.Instance)
                {
                    if (PlayerPreferenceData.IsSet3DView != CameraLogic.Is3DMode)
                    {
                        CameraLogic.Set3DMode(PlayerPreferenceData.IsSet3DView);
                        CEventManager.Instance.FireEvent(EEventType.Event_Update3DView);
                    }
                    CameraLogic.Instance.StartAutoPathingCamera();
                }
            }
            else
            {
				return;
			}
		}
	}
}
