using System;
using System.Diagnostics;

/// <summary>
/// Times a named stretch of the start-up: made at its start in a using block, it logs the name and
/// the milliseconds taken when the block ends.
/// </summary>
public sealed class OcWatchDog : IDisposable
{
    private readonly string m_strName;
    private readonly Stopwatch m_Watch;
    private bool m_bDisposed;

    public OcWatchDog(string strName)
    {
        m_strName = strName;
        m_Watch = Stopwatch.StartNew();
    }

    public void Dispose()
    {
        if (m_bDisposed)
        {
            return;
        }
        m_bDisposed = true;
        m_Watch.Stop();
        UnityEngine.Debug.Log("OcWatchDog " + m_strName + ": " + m_Watch.ElapsedMilliseconds + " ms");
    }
}
