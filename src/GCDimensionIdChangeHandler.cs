/*
 * Applies a server-sent dimension change to the local player state and scene. The new id is stored
 * first. Id 0 puts the main player back into normal combat state, and any nonzero id turns the
 * diamond effect on. The mission event id then picks between two scene setups, and a camera effect
 * plays last in every case.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using UnityEngine;

// Token: 0x02000DA6 RID: 3494
public class GCDimensionIdChangeHandler
{
	// Token: 0x06004C5E RID: 19550 RVA: 0x00294FB8 File Offset: 0x002933B8
	public static void Execute(object msg)
	{
		Garrevex.GC_DimensionIdChange gc_DimensionIdChange = msg as Garrevex.GC_DimensionIdChange;
		if (gc_DimensionIdChange == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.DimensionId = gc_DimensionIdChange.DimensionId;
		// Only id 0 resets the combat state; a nonzero id leaves it as it was.
		if (gc_DimensionIdChange.DimensionId == 0)
		{
			Obj_Character mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
			mainPlayer.CombatState = Garrevex.ECombatState.EState_Normal;
			if (GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR == mainPlayer.CurObjAnimState)
			{
				mainPlayer.SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR, -1, true);
			}
		}
		// The flag is true for any nonzero id, so a change back to id 0 sends false.
		CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowDiamondEffect, gc_DimensionIdChange.DimensionId != 0, null);
		if (gc_DimensionIdChange.MissionEventIdSpecified)
		{
			GameManager.gameManager.PlayerDataPool.MissionEventId = gc_DimensionIdChange.MissionEventId;
		}
		else
		{
			// -1 marks an absent mission event; it lies outside 200..300 and so takes the else
			// branch below.
			GameManager.gameManager.PlayerDataPool.MissionEventId = -1;
		}
		// The range is inclusive: 200 and 300 both hide the group points, while 199 and 301 show
		// them.
		if (GameManager.gameManager.PlayerDataPool.MissionEventId >= 200 && GameManager.gameManager.PlayerDataPool.MissionEventId <= 300)
		{
			GameManager.gameManager.ActiveScene.GroupPoints.gameObject.SetActive(false);
			CEventManager.Instance.FireEvent(EEventType.Event_HideGuildGasRefiningUI, null);
			Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
		}
		else
		{
			GameManager.gameManager.ActiveScene.GroupPoints.gameObject.SetActive(true);
			CEventManager.Instance.FireEvent(EEventType.Event_HideGuildGasRefiningCountDown, null);
		}
		GameManager.gameManager.ShowCameraEffect(3);
	}
}
