// Stand-in for the host project's player-loop hook (UnityInvoke): a MonoBehaviour on the host's root object whose Unity callbacks run the hot-fix code's delegates.
using System;
using UnityEngine;

public class UnityInvoke : MonoBehaviour
{
    private static UnityInvoke s_Instance;

    /// <summary>The one instance, on a root GameObject made the first time it is asked for.</summary>
    public static UnityInvoke Instance
    {
        get
        {
            if (s_Instance == null)
            {
                GameObject root = new GameObject("GameManager");
                // The host's root lives through scene loads.
                DontDestroyOnLoad(root);
                s_Instance = root.AddComponent<UnityInvoke>();
            }
            return s_Instance;
        }
    }

    public Action ActUpdate;
    public Action ActLateUpdate;
    public Action ActOnApplicationQuit;
    public Action<bool> ActOnApplicationPause;

    /// <summary>Called by the player loop once a frame: runs the host's queued loads, then the game.</summary>
    public void Update()
    {
        GfxLogicBrige.Instance.ABManager.Update();
        if (ActUpdate != null)
        {
            ActUpdate();
        }
    }

    /// <summary>Called by the player loop once a frame, after every Update.</summary>
    public void LateUpdate()
    {
        if (ActLateUpdate != null)
        {
            ActLateUpdate();
        }
    }

    public void OnApplicationPause(bool paused)
    {
        if (ActOnApplicationPause != null)
        {
            ActOnApplicationPause(paused);
        }
    }

    public void OnApplicationQuit()
    {
        if (ActOnApplicationQuit != null)
        {
            ActOnApplicationQuit();
        }
    }
}
