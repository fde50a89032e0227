using Garrevex;

/// <summary>
/// The divine-power (shen tong) plans changed: replaces the plans (name and active skills each)
/// with the server's list and refreshes the shen tong red point.
/// </summary>
public class GC_ChangeActiveChangeShenTongHandler
{
    public static void Execute(object msg)
    {
        GC_ChangeActiveChangeShenTong packet = msg as GC_ChangeActiveChangeShenTong;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.InitChangeShenTongInfo(packet.ChangeShenTongInfo);
        CEventManager.Instance.FireEvent(EEventType.Event_ShenTongRed);
    }
}
