// Stand-in for the host project's preload (PreloadRsTask): loads an asset ahead of use and keeps it in its loader.
public class PreloadRsTask : BaseLoadTask
{
    public readonly int m_nLifeTime;

    public PreloadRsTask(string path, int lifeTime)
        : base(path, (int)ASSETBUNDLE_PRIORITY.AP_LOWEST)
    {
        m_nLifeTime = lifeTime;
    }

    public override void Execute()
    {
        LoadAsset();
    }
}
