using System.Collections.Generic;
using Garrevex;

/// <summary>
/// A pet soul stone (Id) reached Level: its entry in PetSoulStoneData takes the level (or is
/// added), and the soul stone views refresh.
/// </summary>
public class GC_AddPetSoulStone_RetHandler
{
    public static void Execute(object msg)
    {
        GC_AddPetSoulStone_Ret vMsg = msg as GC_AddPetSoulStone_Ret;
        if (vMsg == null)
        {
            return;
        }

        List<WELTATROPetSoulStoneUnit> list = GameManager.gameManager.PlayerDataPool.PetSoulStoneData.PetSoulStoneList;
        WELTATROPetSoulStoneUnit unit = null;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].Id == vMsg.Id)
            {
                unit = list[i];
                break;
            }
        }
        if (unit == null)
        {
            unit = new WELTATROPetSoulStoneUnit();
            unit.Id = vMsg.Id;
            list.Add(unit);
        }
        unit.Level = vMsg.Level;
        CEventManager.Instance.FireEvent(EEventType.Event_AddPetSoulStone);
    }
}
