using Garrevex;

/// <summary>
/// Stores the server's configuration (open date, activity windows, world levels, direct-purchase
/// lists ...) on GameManager.ServerCfg, where the activity panels read it, and tells the activity
/// menu to rebuild from it.
/// </summary>
public class GCServerConfigHandler
{
    public static void Execute(object msg)
    {
        GC_ServerConfig packet = msg as GC_ServerConfig;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.ServerCfg.SetServerConfig(packet);
        // The egg and apple activities keep their triggers (id, base, world level, group, times) there too.
        GameManager.gameManager.PlayerDataPool.ActivityZaDanData.SetZaDanActivitysByMessage(packet.ZaDanActivitys);
        // The red bag's schedule rows (Tab_TianCiHongFuBase) are those of the configuration's red bag type.
        GameManager.gameManager.PlayerDataPool.AcRedBagData.SetAcRedBagType(packet.TianCiHongFuactType);
        CEventManager.Instance.FireEvent(EEventType.Event_OnGCServerConfigBack);
    }
}
