using Garrevex;

/// <summary>
/// A war-pet equipment piece arrived: adds it to the war-pet equipment bag and refreshes the war-pet red points.
/// </summary>
public class GC_AddWarPetEquipHandler
{
    public static void Execute(object msg)
    {
        GC_AddWarPetEquip packet = msg as GC_AddWarPetEquip;
        if (packet == null)
        {
            return;
        }

        if (packet.EquipData == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.WarPetData.BagEquipList.Add(packet.EquipData);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePetRedPoint);
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
