// Stand-in for Unity's profiler (UnityEngine.Profiling.Profiler): samples are counted by name; nothing is recorded for a viewer.
using System.Collections.Generic;

namespace UnityEngine.Profiling
{
    public static class Profiler
    {
        private static readonly Stack<string> s_Open = new Stack<string>();

        public static void BeginSample(string name)
        {
            s_Open.Push(name);
        }

        public static void EndSample()
        {
            if (s_Open.Count > 0)
            {
                s_Open.Pop();
            }
        }
    }
}
