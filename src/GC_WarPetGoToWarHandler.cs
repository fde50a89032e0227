using Garrevex;

/// <summary>
/// 战宠出战
/// </summary>
public class GC_WarPetGoToWarHandler
{
    public static void Execute(object msg)
    {
        GC_WarPetGoToWar vMsg = msg as GC_WarPetGoToWar;
        if (vMsg == null)
        {
            return;
        }
        // SelectId is the fighting pet: the main player shows it and the skill bar takes its
        // skills.
        GameManager.gameManager.PlayerDataPool.WarPetData.SelectId = vMsg.Guid;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainUIWarPetSkillIcon);
        CEventManager.Instance.FireEvent(EEventType.Event_AddWarPet, true);
        CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab);
    }
}
