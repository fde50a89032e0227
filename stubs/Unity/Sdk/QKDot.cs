// Stand-in for the start-up funnel tracker (QKDot): records which start-up steps were reached; kept locally, nothing is sent.
using System.Collections.Generic;

public class QKDot
{
    private static QKDot s_Instance;

    public static QKDot Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new QKDot();
            }
            return s_Instance;
        }
    }

    private readonly List<string> m_Dots = new List<string>();

    /// <summary>The steps recorded so far, in order.</summary>
    public IList<string> Dots
    {
        get { return m_Dots.AsReadOnly(); }
    }

    public void RecordDot(string step)
    {
        m_Dots.Add(step);
    }
}
