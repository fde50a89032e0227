// Stand-in for the host project's table pack load (TablesLoadTask): loads the table pack, then runs the hot-fix code's handler for it.
using System;

public class TablesLoadTask : BaseLoadTask
{
    /// <summary>The hot-fix code's handler, set before each pack load.</summary>
    public static Action<TablesLoadTask> _actExecute;
    /// <summary>The loader of the last pack loaded.</summary>
    public static ABLoader m_abLoader;

    public TablesLoadTask(string path)
        : base(path, (int)ASSETBUNDLE_PRIORITY.AP_HIGHEST)
    {
    }

    public override void Execute()
    {
        m_abLoader = new ABLoader(m_strPath);
        m_ABLoader = m_abLoader;
        if (_actExecute != null)
        {
            _actExecute(this);
        }
    }
}
