// Stand-in for the host project's preload (PreloadRsTask): loads an asset ahead of use and keeps it in its loader.
public class PreloadRsTask : BaseLoadTask
{
    public readonly int m_nLifeTime;

    public PreloadRsTask(string path, int lifeTime)
        : base(path, (int)ASSETBUNDLE_PRIORITY.AP_LOWEST)
    {
        m_nLifeTime = lifeTime;
    }

    /// <summary>True once the manager has run the task and its asset is loaded.</summary>
    public bool Finished { get; private set; }

    /// <summary>The loader that holds the preloaded asset; null until the task has run.</summary>
    public ABLoader ABLoader
    {
        get { return m_ABLoader; }
    }

    public override void Execute()
    {
        LoadAsset();
        Finished = true;
    }
}
