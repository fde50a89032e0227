using UnityEngine;

/// <summary>
/// The project's log front: messages go to Unity's log with their level. Extra arguments, when
/// given, are formatted into the message with string.Format.
/// </summary>
public static class LogModule
{
    public static void DebugLog(string msg, params object[] args)
    {
        Debug.Log(Format(msg, args));
    }

    /// <summary>A value that is not text (a count, a position ...) is logged as its ToString.</summary>
    public static void DebugLog(object msg)
    {
        Debug.Log(msg != null ? msg.ToString() : "Null");
    }

    public static void WarningLog(string msg, params object[] args)
    {
        Debug.LogWarning(Format(msg, args));
    }

    public static void ErrorLog(string msg, params object[] args)
    {
        Debug.LogError(Format(msg, args));
    }

    private static string Format(string msg, object[] args)
    {
        if (msg == null || args == null || args.Length == 0)
        {
            return msg;
        }
        try
        {
            return string.Format(msg, args);
        }
        catch (System.FormatException)
        {
            return msg;
        }
    }
}
