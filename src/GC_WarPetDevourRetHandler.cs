/*
 * Updates one war pet from the devour reply, then fires the add-pet event and rechecks the war pet
 * tab and button red points.
 */
using Garrevex;

/// <summary>
/// 战宠吞噬返回：吞噬后的战宠数据
/// </summary>
public class GC_WarPetDevourRetHandler
{
    public static void Execute(object msg)
    {
        GC_WarPetDevourRet vMsg = msg as GC_WarPetDevourRet;
        // A reply without pet data changes nothing.
        if (vMsg == null || !vMsg.WarPetDataSpecified)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.WarPetData.UpdateWarPetData(vMsg.WarPetData);
        CEventManager.Instance.FireEvent(EEventType.Event_AddWarPet, true);
        CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab);
        GameManager.gameManager.UpAndRedPointManager.CheckWarPetBtnRedPoint();
    }
}
