using System.Collections.Generic;
using Garrevex;

/// <summary>
/// War-pet equipment was decomposed: removes the pieces from the war-pet equipment bag and
/// refreshes the war-pet red points.
/// </summary>
public class GC_DecomposeWarPetEquipHandler
{
    public static void Execute(object msg)
    {
        GC_DecomposeWarPetEquip packet = msg as GC_DecomposeWarPetEquip;
        if (packet == null)
        {
            return;
        }

        List<WELTATROWarPetEquipData> bag = GameManager.gameManager.PlayerDataPool.WarPetData.BagEquipList;
        for (int i = bag.Count - 1; i >= 0; i--)
        {
            if (bag[i] != null && packet.DecomposeList.Contains(bag[i].Guid))
            {
                bag.RemoveAt(i);
            }
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePetRedPoint);
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
