// Stand-in for the host project's scene load (SceneLoadTask): loads a scene by name and calls back; the stand-in world has no scene content to load.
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
        if (m_delLoad != null)
        {
            m_delLoad(m_strSceneName);
        }
    }
}
