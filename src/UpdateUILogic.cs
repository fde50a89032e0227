using System;
using System.Collections;
using UnityEngine.Networking;

/// <summary>
/// Start-up requests for the texts the login screen needs from the CDN: the server list, the
/// notice list and the maintenance info. Each answer lands in GfxLogicBrige's Txt... field that
/// HotFixStart checks; a failed request leaves its field empty, so HotFixStart retries and then
/// offers the retry box.
/// </summary>
public class UpdateUILogic
{
    private const string ServerListFile = "fwqlist.txt";
    private const string NoticeListFile = "gonggao.txt";
    private const string MaintainInfoFile = "maintain.txt";

    /// <summary>Whether this build fetches its configs from the CDN.</summary>
    public static bool CanVisitCDN()
    {
        return Utils.CanVisitCDN();
    }

    /// <summary>
    /// Requests every text that is still missing. The answers arrive later; HotFixStart waits a
    /// second between calls and checks the fields again.
    /// </summary>
    public static void RequestConfig()
    {
        if (string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtServerList))
        {
            StartCoroutineManager.inst.StartCoroutine(RequestText(ServerListFile, (string txt) => GfxLogicBrige.Instance.TxtServerList = txt));
        }
        if (string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtNoticeList))
        {
            StartCoroutineManager.inst.StartCoroutine(RequestText(NoticeListFile, (string txt) => GfxLogicBrige.Instance.TxtNoticeList = txt));
        }
        if (string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtMaintainInfo))
        {
            StartCoroutineManager.inst.StartCoroutine(RequestText(MaintainInfoFile, (string txt) => GfxLogicBrige.Instance.TxtMaintainInfo = txt));
        }
    }

    /// <summary>Development and editor builds read the dev folder, all others the multi folder.</summary>
    private static string GetCfgUrl(string strFile)
    {
        string strFolder = (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor()) ? "/Formal/dev/" : "/Formal/multi/";
        return Utils.GetCDNURL() + strFolder + strFile;
    }

    /// <summary>Fetches one text; only a successful, non-empty answer is handed on.</summary>
    private static IEnumerator RequestText(string strFile, Action<string> onLoaded)
    {
        string strUrl = GetCfgUrl(strFile);
        UnityWebRequest req = UnityWebRequest.Get(strUrl);
        yield return req.SendWebRequest();
        if (string.IsNullOrEmpty(req.error) && req.downloadHandler != null && !string.IsNullOrEmpty(req.downloadHandler.text))
        {
            onLoaded(req.downloadHandler.text);
        }
        else
        {
            LogModule.ErrorLog("### RequestConfig " + strUrl + " " + req.error);
        }
        req.Dispose();
    }
}
