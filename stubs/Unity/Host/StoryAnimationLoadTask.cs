// Stand-in for the host project's story animation load (StoryAnimationLoadTask): the host queues it; the hot-fix code's handler does the loading.
using System;

public class StoryAnimationLoadTask : LoadTask
{
    public static Action<StoryAnimationLoadTask> _actExecute;

    public StoryAnimationLoadTask(string path)
        : base(path, (int)ASSETBUNDLE_PRIORITY.AP_NORMAL)
    {
    }

    public override void Execute()
    {
        if (_actExecute != null)
        {
            _actExecute(this);
        }
    }
}
