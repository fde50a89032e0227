using Garrevex;

/// <summary>
/// Stores the totem's refresh and life times that the server sends (the message keeps its CG
/// name) on the world-boss data, where the map panels read TuTengRefreshTime and TuTengLifeTime.
/// </summary>
public class CG_RefreshTuTengTimeHandler
{
    public static void Execute(object msg)
    {
        CG_RefreshTuTengTime packet = msg as CG_RefreshTuTengTime;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.WorldBossData.SetTuTengTime(packet.RefreshTime, packet.LifeTime);
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshTuTeng);
    }
}
