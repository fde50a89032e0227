/*
 * Each load method calls ResourceManager.LoadResource and passes the result straight to the
 * callback, so the callback runs before the method returns. The table handlers ignore their task
 * argument and start one DataProvider init stage, each with ResourceManager's reader and that
 * stage's finish handler.
 */
using System;
using Garrevex;
using UnityEngine;

/// <summary>
/// The loaders that HotFixStart and ResourceManager hand to the host's load tasks: assets by
/// path through ResourceManager, and the table pack stages through DataProvider.
/// </summary>
public static class ResourceLoadDel
{
    public static void OnLoadUI(string strPath, Action<UnityEngine.Object> onLoaded)
    {
        onLoaded(ResourceManager.LoadResource(strPath));
    }

    public static void OnLoadModel(string strPath, Action<UnityEngine.Object> onLoaded)
    {
        onLoaded(ResourceManager.LoadResource(strPath));
    }

    public static void OnLoadStoryAnimation(string strPath, Action<UnityEngine.Object> onLoaded)
    {
        onLoaded(ResourceManager.LoadResource(strPath));
    }

    public static void OnLoadSound(string strPath, Action<UnityEngine.Object> onLoaded)
    {
        // Sounds pass typeof(AudioClip) so the lookup is typed; the UI, model and story loaders
        // use the untyped overload.
        onLoaded(ResourceManager.LoadResource(strPath, typeof(AudioClip)));
    }

    public static void OnABPreGameTxt1Finish(TablesLoadTask task)
    {
        // The task argument is unused; the reader and the finish handler both come from
        // ResourceManager.
        DataProvider.Instance.PreGameTxtInit(ResourceManager.ReadTxtTable, ResourceManager.OnPreGameTxt1Finish);
    }

    public static void OnABPreGameTxt2Finish(TablesLoadTask task)
    {
        DataProvider.Instance.PreGameTxt2Init(ResourceManager.ReadTxtTable, ResourceManager.OnPreGameTxt2Finish);
    }

    public static void OnABPreGameTxt3Finish(TablesLoadTask task)
    {
        DataProvider.Instance.PreGameTxt3Init(ResourceManager.ReadTxtTable, ResourceManager.OnPreGameTxt3Finish);
    }

    public static void OnLoadTable(TablesLoadTask task)
    {
        // Same pattern for the client tables, which finish in OnLoadTablesFinish.
        DataProvider.Instance.ClientTxtInit(ResourceManager.ReadTxtTable, ResourceManager.OnLoadTablesFinish);
    }

    /// <summary>All pre-game tables are read.</summary>
    public static void OnReadFinish()
    {
        Debug.Log("### tables read");
    }
}
