using Garrevex;

/// <summary>
/// A mount skill was learnt or raised to Level; the skill and train panels redraw that skill.
/// </summary>
public class GC_LearnPetMountSkill_RetHandler
{
    public static void Execute(object msg)
    {
        GC_LearnPetMountSkill_Ret vMsg = msg as GC_LearnPetMountSkill_Ret;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.PetData.PetSkillLevelUp(vMsg.SkillId, vMsg.Level);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_PetSkillLevelUp, vMsg.SkillId);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePetRedPoint);
    }
}
