/// <summary>
/// The hotfix config that HotfixCfgMgr downloads from the CDN (hotfixcfg.txt, JSON read by LitJson
/// into the public fields by name): the server-list title art, whether client and public tables
/// load on a worker thread, whether logging is on, and the maintenance time text.
/// </summary>
public class HotFixCfg
{
    public SvrTitle[] SvrTitles;
    public bool ClientDataByThread;
    public bool PublicDataByThread;
    public bool OpenLog;
    public string MaintainSvrTime;
}
