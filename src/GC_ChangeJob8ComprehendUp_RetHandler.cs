using Garrevex;

/// <summary>
/// Stores the eighth job change's comprehension ids after a comprehension step and refreshes the job-change views and red points.
/// </summary>
public class GC_ChangeJob8ComprehendUp_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ChangeJob8ComprehendUp_Ret packet = msg as GC_ChangeJob8ComprehendUp_Ret;
        if (packet == null)
        {
            return;
        }

        WELTATROChangeJobEightUserData data = GameManager.gameManager.PlayerDataPool.ChangeJobEightUserData;
        data.ComprehendDataIdList.Clear();
        data.ComprehendDataIdList.AddRange(packet.ComprehendList);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob);
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
