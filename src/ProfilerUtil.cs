using UnityEngine.Profiling;

/// <summary>
/// Named profiler sections. Each BeginSample must be closed by one EndSample on the same thread;
/// the sections reach Unity's profiler only when the build uses it.
/// </summary>
public static class ProfilerUtil
{
    public static void BeginSample(string name)
    {
        if (EnvUtils.IsUseProfiler())
        {
            Profiler.BeginSample(name);
        }
    }

    public static void EndSample()
    {
        if (EnvUtils.IsUseProfiler())
        {
            Profiler.EndSample();
        }
    }
}
