// Stand-in for the host project's sound load (SoundLoadtask): the host queues it; the hot-fix code's handler does the loading.
using System;

public class SoundLoadtask : LoadTask
{
    public static Action<SoundLoadtask> _actExecute;

    public SoundLoadtask(string path)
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
