/*
 * Turns the end of a group-point collection into a completion event carrying ObjId, chosen by the
 * running scene and the group point id. In scenes 999 and 114, ids 6005 and 6006 map to big and
 * small mine completions. In PiaoMiao scenes, ids 6021 and 6023 map to big chest completions and
 * 6022 and 6024 to small chest completions. Other scenes and ids fire nothing.
 */
using Garrevex;

public class GC_SkillOnGroupPointFinish_Handler
{
	public static void Execute(object msg)
	{
		if (!(msg is GC_SkillOnGroupPointFinish gC_SkillOnGroupPointFinish))
		{
			return;
		}
		if (GameManager.gameManager.RunningScene == 999 || GameManager.gameManager.RunningScene == 114)
		{
			_ = GameManager.Instance.GroupPointsManager.m_CurrentGroupPoint;
			if (gC_SkillOnGroupPointFinish.GroupPointId == 6005)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_BigMineCollectComplete, gC_SkillOnGroupPointFinish.ObjId);
			}
			else if (gC_SkillOnGroupPointFinish.GroupPointId == 6006)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_SmallMineCollectComplete, gC_SkillOnGroupPointFinish.ObjId);
			}
		}
		else if (Utils.IsInPiaoMiao(GameManager.gameManager.RunningScene))
		{
			_ = GameManager.Instance.GroupPointsManager.m_CurrentGroupPoint;
			if (gC_SkillOnGroupPointFinish.GroupPointId == 6021 || gC_SkillOnGroupPointFinish.GroupPointId == 6023)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_BigChestCollectComplete, gC_SkillOnGroupPointFinish.ObjId);
			}
			else if (gC_SkillOnGroupPointFinish.GroupPointId == 6022 || gC_SkillOnGroupPointFinish.GroupPointId == 6024)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_SmallChestCollectComplete, gC_SkillOnGroupPointFinish.ObjId);
			}
		}
	}
}
