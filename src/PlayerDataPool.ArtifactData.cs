/*
 * Handles three server messages about artifacts: a newly gained artifact, a level-up result and a
 * selection toggle. Each one updates PlayerDataPool.ArtifactData and fires Event_ArtifactLevelUp
 * with the artifact id.
 */
using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 通知添加获得神器
/// </summary>
public class GC_AddNewArtifactHandler
{
	public static void Execute(object msg)
	{
		var recv = msg as GC_AddNewArtifact;

		if (recv == null)
		{
			return;
		}

		GameManager.gameManager.PlayerDataPool.ArtifactData.AddNewArtifact(recv.Unit);

		// The new artifact is set as the one to show before the event fires and the artifact
		// camera is initialised.
		GameManager.gameManager.PlayerDataPool.ArtifactData.ShowArtifactId = recv.Unit.Id;
		CEventManager.Instance.FireEvent<int>(EEventType.Event_ArtifactLevelUp, recv.Unit.Id);

		GameManager.gameManager.ActiveScene.ArtifactCameraLogic.Init(true);
	}
}


/// <summary>
/// 返回增强神器
/// </summary>
public class GC_ArtifactLevelUp_RetHandler
{
	public static void Execute(object msg)
	{
		var recv = msg as GC_ArtifactLevelUp_Ret;

		if (recv == null)
		{
			return;
		}

		// The level before the update is read first, with 0 for an unknown artifact, so it can be
		// compared after ArtifactLevelUp stores the new unit.
		int vCurLv = 0;
		var vCurLevel = GameManager.gameManager.PlayerDataPool.ArtifactData.GetArtifactUnitById(recv.vUnit.Id);
        if (vCurLevel != null)
        {
			vCurLv = vCurLevel.Level;
		}

		GameManager.gameManager.PlayerDataPool.ArtifactData.ArtifactLevelUp(recv.vUnit);

		CEventManager.Instance.FireEvent<int>(EEventType.Event_ArtifactLevelUp, recv.vUnit.Id);

		var vTableData = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(recv.vUnit.Id);
		// The chat message is added only for LevelUpType 2 when the level rose. For example, old
		// level 3 and new level 4 add it; a repeated level 4 does not.
		if (vTableData != null && vTableData.LevelUpType == 2 && recv.vUnit.Level > vCurLv)
		{
			GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_BaGuaLu, recv.vUnit.Level);
        }
    }
}

/// <summary>
/// 返回玩家选择神器
/// </summary>
public class GC_SelectArtifact_RetHandler
{
	public static void Execute(object msg)
	{
		var recv = msg as GC_SelectArtifact_Ret;

		if (recv == null)
		{
			return;
		}

		if (recv.IsSelectSpecified)
		{
			GameManager.gameManager.PlayerDataPool.ArtifactData.SelectList.Add(recv.Id);
		}
		else
		{
			GameManager.gameManager.PlayerDataPool.ArtifactData.SelectList.Remove(recv.Id);
		}

		CEventManager.Instance.FireEvent(EEventType.Event_SelectArtifact);
		CEventManager.Instance.FireEvent<int>(EEventType.Event_ArtifactLevelUp, recv.Id);
	}
}
