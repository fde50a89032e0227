using Garrevex;

/// <summary>
/// The player's battlefield (qing xuan) camp state: stores the camp, its level, its build count
/// and its members' states, then refreshes the camp submit panel.
/// </summary>
public class GC_BattlefieldCampDataHandler
{
    public static void Execute(object msg)
    {
        GC_BattlefieldCampData packet = msg as GC_BattlefieldCampData;
        if (packet == null)
        {
            return;
        }

        CSQingXuanData data = GameManager.gameManager.PlayerDataPool.CSQingXuanData;
        data.BattleCamp = packet.BattleCamp;
        if (packet.BattlefieldCampData != null)
        {
            data.CampLevel = packet.BattlefieldCampData.CampLevel;
            data.BuildNum = packet.BattlefieldCampData.BuildNum;
            data.SetCampRoleDataList(packet.BattlefieldCampData.BattlefieldCampRoleDataList);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_GC_BattlefieldCampData);
    }
}
