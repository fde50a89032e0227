/*
 * Downloads a JSON hotfix configuration from the CDN and exposes its fields through getters.
 * GetHotfixCfgFromCDN starts a coroutine that fetches the file. On success, InitHotFixCfg parses
 * the text into mHotFixCfg, the one field every getter reads. Until a parse succeeds, each getter
 * returns a fixed default: null titles, false for threaded loading, true for logging and an empty
 * maintenance time.
 */
using System;
using System.Collections;
using UnityEngine;
using LitJson;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
public class HotfixCfgMgr
{
    string cfgName = "hotfixcfg.txt";
    /// <summary>
    /// Stays null until a download parses; a later failed download or parse leaves any earlier
    /// value in place.
    /// </summary>
    HotFixCfg mHotFixCfg;
    public SvrTitle[] GetSvrTitles()
    {
        if (mHotFixCfg == null)
        {
            return null;
        }
        return mHotFixCfg.SvrTitles;
    }
    public bool IsLoadClientDataByThread()
    {
        if (mHotFixCfg == null)
        {
            return false;
        }

        return mHotFixCfg.ClientDataByThread;
    }
    public bool IsLoadPublicDataByThread()
    {
        if (mHotFixCfg == null)
        {
            return false;
        }

        return mHotFixCfg.PublicDataByThread;
    }
    public bool IsOpenLog()
    {
        if (mHotFixCfg == null)
        {
            // Logging defaults to on before the config arrives.
            return true;
        }

        return mHotFixCfg.OpenLog;
    }

    public string GetMainSvrTime()
    {
        if (mHotFixCfg == null)
        {
            return string.Empty;
        }

        return mHotFixCfg.MaintainSvrTime;
    }
    string GetCfgUrl()
    {
        string cfgUrl = string.Empty;
        // Development and editor builds read the dev folder and other builds read multi, giving
        // for example the CDN root plus "/Formal/dev/hotfixcfg.txt".
        if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
        {
            cfgUrl = Utils.GetCDNURL()+ "/Formal/dev/" + cfgName;
        }
        else
        {
            cfgUrl = Utils.GetCDNURL() + "/Formal/multi/" + cfgName;
        }
        return cfgUrl;
    }
    /// <summary>
    /// 是否从CDN拉取配置
    /// </summary>
    /// <returns></returns>
    public bool IsInit()
    {
        return mHotFixCfg != null;
    }

    public void GetHotfixCfgFromCDN()
    {
        // Returns at once and the config arrives later, so callers poll IsInit.
        StartCoroutineManager.inst.StartCoroutine(DownSvrTitleCfgCo());
    }
    IEnumerator DownSvrTitleCfgCo()
    {
        string cfgUrl = GetCfgUrl();
        UnityWebRequest req = UnityWebRequest.Get(cfgUrl);
        yield return req.SendWebRequest();
        // A null or empty error means the request succeeded.
        if (string.IsNullOrEmpty(req.error))
        {
            if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
            {
                Debug.Log("<color=green>### " + cfgUrl + " DownSvrTitleCfgCo : " + req.downloadHandler.text + "</color>");
            }
            InitHotFixCfg(req.downloadHandler.text);
        }
        else
        {
            LogModule.ErrorLog("### DownSvrTitleCfgCo  " + cfgUrl + " " + req.error + " " + cfgUrl);
        }
        req.Dispose();
    }
 
    void InitHotFixCfg(string jsonStr)
    {
        try
        {
            JsonData jd = JsonMapper.ToObject(jsonStr);
            if (jd != null)
            {
                // The text is parsed twice: first into a generic tree, which is then re-serialized
                // and mapped to HotFixCfg; a null tree leaves mHotFixCfg unchanged.
                mHotFixCfg = JsonMapper.ToObject<HotFixCfg>(jd.ToJson());
            }
        }
        catch (Exception ex)
        {
            LogModule.ErrorLog("### " + ex.ToString() + " " + jsonStr);
        }
    }
}
