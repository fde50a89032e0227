// Stand-in for the host's file logs (LogToFile): named log files that stay open while the game runs; DelAll closes them all at quit.
using System.Collections.Generic;
using System.IO;

public static class LogToFile
{
    private static readonly Dictionary<string, StreamWriter> s_Writers = new Dictionary<string, StreamWriter>();

    /// <summary>Appends a line to the log file at path, opening it on first use.</summary>
    public static void Write(string path, string line)
    {
        StreamWriter writer;
        if (!s_Writers.TryGetValue(path, out writer))
        {
            writer = new StreamWriter(path, true);
            s_Writers.Add(path, writer);
        }
        writer.WriteLine(line);
        writer.Flush();
    }

    /// <summary>Closes every open log file.</summary>
    public static void DelAll()
    {
        foreach (StreamWriter writer in s_Writers.Values)
        {
            writer.Dispose();
        }
        s_Writers.Clear();
    }
}
