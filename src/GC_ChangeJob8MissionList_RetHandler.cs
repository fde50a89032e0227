using Garrevex;

/// <summary>
/// Stores the eighth job change's mission progress list and refreshes the mission tip panel that lists it.
/// </summary>
public class GC_ChangeJob8MissionList_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ChangeJob8MissionList_Ret packet = msg as GC_ChangeJob8MissionList_Ret;
        if (packet == null)
        {
            return;
        }

        WELTATROChangeJobEightUserData data = GameManager.gameManager.PlayerDataPool.ChangeJobEightUserData;
        data.ChangeJobMissionList.Clear();
        data.ChangeJobMissionList.AddRange(packet.ChangeJobMissionList);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob8MissionTipPanel);
    }
}
