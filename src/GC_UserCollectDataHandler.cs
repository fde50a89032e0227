/*
 * Stores the reply's collect data as the user's equip collection data, and points the equip
 * collection list at the list held inside that same data.
 */
using Garrevex;
public class GC_UserCollectDataHandler
{
    public static void Execute(object msg)
    {
        GC_UserCollectData gc_UserCollectData = msg as Garrevex.GC_UserCollectData;
        if (gc_UserCollectData == null) {
            return;
        }
        GameManager.gameManager.PlayerDataPool.EquipCollData.EquipCollectUserData = gc_UserCollectData.CollectData;
        GameManager.gameManager.PlayerDataPool.EquipCollData.EquipCollectList = gc_UserCollectData.CollectData.EquipCollectData;
    }
}
