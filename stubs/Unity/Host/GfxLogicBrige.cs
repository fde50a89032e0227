// Stand-in for the host project's bridge (GfxLogicBrige): the host's data and services handed to the hot-fix code.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GfxLogicBrige
{
    private static GfxLogicBrige s_Instance;
    private static readonly GfxEventManager s_EventManager = new GfxEventManager();

    public static GfxLogicBrige Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new GfxLogicBrige();
            }
            return s_Instance;
        }
    }

    /// <summary>The host's event bus.</summary>
    public static GfxEventManager GfxEventManager
    {
        get { return s_EventManager; }
    }

    /// <summary>True only in the host's demo build; the stand-in host is no demo.</summary>
    public static bool IsInDemo
    {
        get { return false; }
    }

    /// <summary>Read by the hot-fix code through reflection: whether debug distance logs show.</summary>
    public static bool IsShowDisLog()
    {
        return false;
    }

    private readonly AssetBundleManager m_ABManager = new AssetBundleManager();
    private readonly List<Type> m_HotfixTypes = new List<Type>();

    public AssetBundleManager ABManager
    {
        get { return m_ABManager; }
    }

    public CameraEffectManager CameraEffectManager { get; set; }
    public SceneLogic SceneLogic { get; set; }

    // Host data: the texts the host fetched for the game (server list, secondary server list,
    // notices, maintenance message). The host (the example) sets them; the hot-fix code reads them
    // once and clears them to null.
    public string TxtServerList { get; set; }
    public string TxtSecServerList { get; set; }
    public string TxtNoticeList { get; set; }
    public string TxtMaintainInfo { get; set; }

    public string GameVersion { get; set; } = "1.0.0";
    public string ClientVersion { get; set; } = "1.0.0";
    public int CodeVersion { get; set; }
    public float GameStartTime { get; set; }
    public string DeviceSN { get; set; } = string.Empty;
    public string Idfa { get; set; } = string.Empty;
    public string MacAddr { get; set; } = string.Empty;
    public string UMID { get; set; } = string.Empty;
    public bool UseTcp { get; set; } = true;
    public bool IsTiShen { get; set; }
    public bool AutoGongGao { get; set; }
    public List<float> SceneCullParams { get; set; } = new List<float>();

    // State the hot-fix code pushes to the host.
    public string ServerName { get; set; }
    public int CurSceneId { get; set; }
    public int CurMainMissionId { get; set; }
    public float ButtonSoundVolume { get; set; } = 1f;
    public bool IsAutocombat { get; set; }
    public bool IsFitting { get; set; }
    public bool IsSceneLoading { get; set; }
    public bool MainPlayerDie { get; set; }
    public bool OutOfAutoOnMainMissionLevel { get; set; }
    public string FirstLightMap { get; set; }
    public string SecLightMap { get; set; }
    public bool IsDynamicBone { get; private set; }

    /// <summary>The hot-fix code's sound volume query, for the host's own sounds.</summary>
    public Func<float> GetSoundVolume { get; set; }

    public string GetClientVersion()
    {
        return ClientVersion;
    }

    public int GetCodeVersion()
    {
        return CodeVersion;
    }

    /// <summary>True in the review build that hides paid features; the stand-in host is the normal build.</summary>
    public bool IsTiShenFu()
    {
        return IsTiShen;
    }

    public bool IsAutoGongGao()
    {
        return AutoGongGao;
    }

    public void SetIsDynamicBone(bool value)
    {
        IsDynamicBone = value;
    }

    /// <summary>The types of the hot-fix assembly: the stand-in takes them from the loaded assembly named "Garrevex".</summary>
    public List<Type> GetHotfixTypes()
    {
        if (m_HotfixTypes.Count == 0)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.GetName().Name == "Garrevex")
                {
                    m_HotfixTypes.AddRange(assembly.GetTypes());
                    break;
                }
            }
        }
        return m_HotfixTypes;
    }

    /// <summary>Called when the hot-fix code has registered its types; the stand-in keeps one domain.</summary>
    public void ResetAppDomin()
    {
    }
}
