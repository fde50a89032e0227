// Stand-in for the host project's scene load (SceneLoadTask): loads a scene by name and calls back; of the scene's content the stand-in world has only the host's scene script (SceneLogic), which the scene carries once it is activated.
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoadTask : BaseLoadTask
{
    public delegate void OnSceneLoadDelegate(string sceneName);

    public readonly OnSceneLoadDelegate m_delLoad;
    public readonly string m_strSceneName;

    public SceneLoadTask(string path, OnSceneLoadDelegate delLoad, string sceneName)
        : base(path, (int)ASSETBUNDLE_PRIORITY.AP_HIGHEST)
    {
        m_delLoad = delLoad;
        m_strSceneName = sceneName;
    }

    public override void Execute()
    {
        m_ABLoader = new ABLoader(m_strPath);
        SceneManager.sceneLoaded += OnSceneActivated;
        if (m_delLoad != null)
        {
            m_delLoad(m_strSceneName);
        }
    }

    private void OnSceneActivated(Scene scene, LoadSceneMode mode)
    {
        if (scene.name != m_strSceneName)
        {
            return;
        }
        SceneManager.sceneLoaded -= OnSceneActivated;
        new GameObject("SceneLogic").AddComponent<SceneLogic>();
    }
}
