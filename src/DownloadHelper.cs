using System;
using System.Collections;
using UnityEngine.Networking;

/// <summary>
/// Downloads from the CDN as a coroutine and hands the finished request to a callback.
/// </summary>
public static class DownloadHelper
{
    /// <summary>
    /// Gets url and calls onDone with the request once it has finished, successful or not (the
    /// caller checks error). bNoCache appends a time stamp so that a CDN cache is bypassed;
    /// bLog writes failures to the error log. The request is disposed after onDone returns.
    /// </summary>
    public static IEnumerator GetCDNWWW(string url, Action<UnityWebRequest> onDone, bool bNoCache, bool bLog)
    {
        if (bNoCache)
        {
            url += (url.Contains("?") ? "&" : "?") + "t=" + DateTime.UtcNow.Ticks;
        }
        using (UnityWebRequest req = UnityWebRequest.Get(url))
        {
            yield return req.SendWebRequest();
            if (bLog && !string.IsNullOrEmpty(req.error))
            {
                LogModule.ErrorLog("### GetCDNWWW " + url + " " + req.error);
            }
            if (onDone != null)
            {
                onDone(req);
            }
        }
    }
}
