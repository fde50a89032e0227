// Stand-in for the host project's resource recorder (ResTool): an editor aid that collects the resource paths a session loads and writes them to a list file on flush.
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class ResTool
{
    private static readonly List<string> s_Recorded = new List<string>();

    public static void RecordRes(string resPath)
    {
        if (!string.IsNullOrEmpty(resPath) && !s_Recorded.Contains(resPath))
        {
            s_Recorded.Add(resPath);
        }
    }

    /// <summary>Appends the recorded paths to ResRecord.txt under the data path; nothing recorded, nothing written.</summary>
    public static void FlushResToFile()
    {
        if (s_Recorded.Count == 0)
        {
            return;
        }
        File.AppendAllLines(Path.Combine(Application.dataPath, "ResRecord.txt"), s_Recorded);
        s_Recorded.Clear();
    }
}
