/*
 * Finds a character in the scene by guid and plays effect 1450001 on it. If that character is the
 * main player, the handler first rebuilds BianShenSkillList and refreshes the skills. An unknown
 * guid does nothing.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class GC_ChickFightSkillUpHandler
{
	public static void Execute(object msg)
	{
		GC_ChickFightSkillUp magic = msg as GC_ChickFightSkillUp;
		if (magic == null)
		{
			return;
		}
		Obj_Character obj_Character = ObjManager.GetInstance().FindObjCharacterInScene((int)magic.PlayerGuid);
		if (obj_Character != null)
		{
			if (obj_Character.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
			{
				// The list is cleared first so that, when UpdateMenPaiSkills reads it, it holds
				// exactly the ExIds from this message, in message order.
				GameManager.gameManager.PlayerDataPool.BianShenSkillList.Clear();
				for (int i = 0; i < magic.OwnSkills.Count; i++)
				{
					GameManager.gameManager.PlayerDataPool.BianShenSkillList.Add(magic.OwnSkills[i].ExId);
				}
				GameManager.gameManager.PlayerDataPool.UpdateMenPaiSkills();
				CEventManager.Instance.FireEvent(EEventType.Event_UpdateKuaFuSkill, null);
			}
			obj_Character.PlayEffect(1450001, null, null, null);
		}
	}
}
