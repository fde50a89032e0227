using System.Collections.Generic;
using Garrevex;

/// <summary>
/// A pet mount (Id) was taken away (its time ran out): the pet data drops the mount, its battle
/// skills and star data, and the mount views and red points refresh.
/// </summary>
public class GC_DelPetMount_RetHandler
{
    public static void Execute(object msg)
    {
        GC_DelPetMount vMsg = msg as GC_DelPetMount;
        if (vMsg == null)
        {
            return;
        }

        List<int> skillIds = new List<int>();
        Tab_PetMount petMount = DataInstance<Tab_PetMount>.Instance.GetDataById(vMsg.Id);
        if (petMount != null)
        {
            for (int i = 0; i < petMount.BattleSkillList.Count; i++)
            {
                if (petMount.BattleSkillList[i] > 0)
                {
                    skillIds.Add(petMount.BattleSkillList[i]);
                }
            }
        }
        GameManager.gameManager.PlayerDataPool.PetData.DelPetMount(vMsg.Id, skillIds);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateFittingView);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
