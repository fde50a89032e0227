using Garrevex;

/// <summary>
/// New mount skills became available; PetData adds them at level 0 and fires Event_GetNewPetSkill.
/// </summary>
public class GC_GetNewPetMoutSkillHandler
{
    public static void Execute(object msg)
    {
        GC_GetNewPetMoutSkill vMsg = msg as GC_GetNewPetMoutSkill;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.PetData.AddNewPetSkill(vMsg.SkillList);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePetRedPoint);
    }
}
