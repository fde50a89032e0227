using Garrevex;

/// <summary>
/// New gathered souls (ju hun) arrived: adds them to the ju hun bag and refreshes the ju hun red
/// points.
/// </summary>
public class GC_AddNewJuHunHandler
{
    public static void Execute(object msg)
    {
        GC_AddNewJuHun packet = msg as GC_AddNewJuHun;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.JuHunData.AddJuHunToBag(packet.List);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJuHunRedPoint);
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
