/*
 * Records the server's version in PlayerData and compares it with the version the client reports,
 * logging a warning when they differ.
 */
using Garrevex;

/// <summary>
/// 版本通知：服务器当前客户端版本
/// </summary>
public class GC_RefreshVersionInfo_Handler
{
    public static void Execute(object msg)
    {
        GC_RefreshVersionInfo vMsg = msg as GC_RefreshVersionInfo;
        if (vMsg == null || !vMsg.VersionSpecified)
        {
            return;
        }
        string clientVersion = GfxLogicBrige.Instance.GetClientVersion();
        GameManager.gameManager.PlayerDataPool.ServerVersion = vMsg.Version;
        // This is plain string inequality, so "1.2" and "1.2.0" count as different; a mismatch
        // only warns, and the version is already stored.
        if (clientVersion != vMsg.Version)
        {
            LogModule.WarningLog("client version " + clientVersion + " differs from server version " + vMsg.Version);
        }
    }
}
