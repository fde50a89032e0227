/*
 * Shows a floating board for an attribute hint over the main player or, when a nonzero object id
 * is given, over that character in the scene.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;

// Token: 0x02000C40 RID: 3136
public class GC_AttributeHint_Handler
{
	// Token: 0x060041EA RID: 16874 RVA: 0x00258CA8 File Offset: 0x002570A8
	public static void Execute(object msg)
	{
		GC_AttributeHint gc_AttributeHint = msg as GC_AttributeHint;
		if (gc_AttributeHint != null)
		{
			Obj_Character obj_Character = Singleton<ObjManager>.GetInstance().MainPlayer;
			GameDefine_Globe.DAMAGEBOARD_TYPE dtype = GameDefine_Globe.DAMAGEBOARD_TYPE.SKILL_UPGRADE;
			if (gc_AttributeHint.objIdSpecified && gc_AttributeHint.objId != 0)
			{
				// An id that matches no character in the scene drops the hint entirely.
				obj_Character = Singleton<ObjManager>.GetInstance().FindObjCharacterInScene(gc_AttributeHint.objId);
				if (obj_Character == null)
				{
					return;
				}
				// Boards over anyone but the main player use the debuff style.
				if (obj_Character.ServerID != Singleton<ObjManager>.GetInstance().MainPlayer.ServerID)
				{
					dtype = GameDefine_Globe.DAMAGEBOARD_TYPE.SKILL_DEBUFF;
				}
			}
			// A skill id with no table row leaves the name null rather than throwing.
			string name = DataInstance<Tab_SkillEx>.Instance.GetDataById(gc_AttributeHint.skillId)?.Name;
			// This is integer division: an attrValue of 250 shows as 2, and values below 100 show
			// as 0.
			int num = gc_AttributeHint.attrValue / 100;
			obj_Character.ShowDamageBoard(dtype, num, name, 0, -1, -1);
		}
	}
}
