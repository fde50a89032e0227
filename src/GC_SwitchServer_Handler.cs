using Garrevex;

/// <summary>
/// 切换到另一台服务器（跨服）
/// </summary>
public class GC_SwitchServer_Handler
{
    public static void Execute(object msg)
    {
        GC_SwitchServer vMsg = msg as GC_SwitchServer;
        if (vMsg == null || !vMsg.HostIpSpecified || !vMsg.portSpecified)
        {
            return;
        }
        // The session goes out again in CG_SwitchServer once the new connection is up.
        NetworkSystem.Instance.SwitchToGuestServer(vMsg.HostIp, vMsg.port, vMsg.HostSession);
    }
}
