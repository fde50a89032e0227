/*
 * Applies a new maximum HP to a character and sets current HP to the same value, so the character
 * is at full health. Characters already in the scene are updated directly; otherwise the init data
 * of a showing NPC with that id is updated instead.
 */
using Games.LogicObj;

// Token: 0x02000C2C RID: 3116
public class GC_UpdateObjHpMax_Handler
{
	// Token: 0x06004198 RID: 16792 RVA: 0x002550FC File Offset: 0x002534FC
	public static void Execute(object msg)
	{
		Garrevex.GC_UpdateObjHpMax gc_UpdateObjHpMax = msg as Garrevex.GC_UpdateObjHpMax;
		if (gc_UpdateObjHpMax == null)
		{
			return;
		}
		Obj_Character obj_Character = Singleton<ObjManager>.Instance.FindObjCharacterInScene(gc_UpdateObjHpMax.ObjId);
		if (obj_Character == null)
		{
			Obj_Init_Data initDataFromShowingNpc = Singleton<ObjManager>.GetInstance().GetInitDataFromShowingNpc(gc_UpdateObjHpMax.ObjId);
			if (initDataFromShowingNpc != null)
			{
				// With HpMax 5000, both current and maximum HP become 5000.
				initDataFromShowingNpc.m_nCurHp = gc_UpdateObjHpMax.HpMax;
				initDataFromShowingNpc.m_nHpMax = gc_UpdateObjHpMax.HpMax;
			}
			// If there is neither a character nor NPC init data for the id, the message is
			// dropped.
			return;
		}
		obj_Character.BaseAttr.CurHp = gc_UpdateObjHpMax.HpMax;
		obj_Character.BaseAttr.HpMax = gc_UpdateObjHpMax.HpMax;
	}
}
