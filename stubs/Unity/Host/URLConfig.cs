// Stand-in for the host project's address settings (URLConfig): the CDN root and the server-list path; here the CDN points at 127.0.0.1, where none answers.
public class URLConfig
{
    private static URLConfig s_Instance;

    /// <summary>CDN root; the hot-fix code reads it by reflection (Utils.GetCDNURL).</summary>
    private static string m_CDNURL_1 = "http://127.0.0.1";

    public static URLConfig Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new URLConfig();
            }
            return s_Instance;
        }
    }

    /// <summary>Path of the server list under the CDN's version folder.</summary>
    public string SvrLstURL { get; set; } = "/fwqlist.txt";

    public string GetCDNURL()
    {
        return m_CDNURL_1;
    }
}
