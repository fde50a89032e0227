/*
 * Restores the main player's state after a reconnect from the server snapshot, step by step. It
 * covers death, mount, position and facing, blood awakening, missions and HP. It stops early when
 * there is no main player.
 */
using Garrevex;

using UnityEngine;

/// <summary>
/// 断线重连数据同步.
/// </summary>
public class GC_ReconnectSyncDataHandler
{
	public static void Execute(object msg)
	{
		GC_ReconnectSyncData serverMsg = msg as GC_ReconnectSyncData;
		if (serverMsg == null)
		{
			return;
		}

		Games.LogicObj.Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
		if (player == null)
		{
			return;
		}

		#region 死亡状态

		if (serverMsg.IsDie != player.IsDie())
		{
			if (serverMsg.IsDie)
			{
				player.OnCorpse();
			}
			else
			{
				player.OnRelife();
			}
		}

		#endregion

		#region 骑乘状态

		if (serverMsg.MountId != player.MountID)
		{
			// A team leader already in a team ship keeps the current mount even when the server's
			// id differs.
			if (!player.IsTeamLeader() || !player.IsInTeamShip())
			{
				player.RideOrUnMount(serverMsg.MountId);
			}
		}

		#endregion

		#region 同步位置和朝向

		if (serverMsg.IsFlying)
		{
			player.GoToFlyIdle(new Vector3(
				serverMsg.PosX,
				serverMsg.PosY,
				serverMsg.PosZ), Vector3.zero, Vector3.zero, 0f, -1, false);
		}
		else
		{
			if (player.IsFlying)
			{
				player.GoToLand(new Vector3(
					serverMsg.PosX,
					serverMsg.PosY,
					serverMsg.PosZ));
			}
			else
			{
				// When the server says the player is moving, position is left alone. A missing
				// isMoving flag counts as not moving.
				if (!(serverMsg.isMovingSpecified && serverMsg.isMoving))
				{
					Vector3 position = new Vector3(
						serverMsg.PosX,
						0,
						serverMsg.PosZ);

					// Y is set to 0 and the position goes through the scene's terrain lookup; PosY
					// from the server is not used.
					position = Games.Scene.ActiveScene.GetTerrainPosition(position);

					player.ObjTransform.position = position;
					player.ObjTransform.rotation = Utils.DirServerToClient(serverMsg.FaceDir);
				}
			}
		}

		#endregion

		#region 血脉觉醒状态

		// Only a missing blood-awake field clears an active awakening (id > 0) with -1. When the
		// field is present, nothing changes here.
		if (!serverMsg.isBloodAwakeSpecified)
		{
			if (player.BloodAwakenId > 0)
			{
				player.OnBloodAwaken(-1);
			}
		}

		#endregion

		GameManager.gameManager.MissionManager.SyncMissionDict(serverMsg.MissionData);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionShortcut);

		GameManager.gameManager.PlayerDataPool.AttrData.CurHp = serverMsg.Hp;
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPlayerHp);
	}
}
