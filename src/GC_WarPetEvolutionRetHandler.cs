/*
 * Applies an evolution reply. Consumed pets are removed by guid first, then the evolved pet's data
 * is updated. Finally the pet list, tab red point, tactical panel and button red point are
 * refreshed.
 */
using Garrevex;

/// <summary>
/// 战宠进化返回：进化后的战宠与被消耗的战宠
/// </summary>
public class GC_WarPetEvolutionRetHandler
{
    public static void Execute(object msg)
    {
        GC_WarPetEvolutionRet vMsg = msg as GC_WarPetEvolutionRet;
        if (vMsg == null)
        {
            return;
        }
        WarPetData warPetData = GameManager.gameManager.PlayerDataPool.WarPetData;
        for (int i = 0; i < vMsg.DeletePetGuidList.Count; i++)
        {
            warPetData.RemoveWarPetData(vMsg.DeletePetGuidList[i]);
        }
        // Missing pet data still lets the removals and the refresh events run.
        if (vMsg.WarPetDataSpecified)
        {
            warPetData.UpdateWarPetData(vMsg.WarPetData);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_AddWarPet, true);
        CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTacticalLeftPanel, true);
        GameManager.gameManager.UpAndRedPointManager.CheckWarPetBtnRedPoint();
    }
}
