// Stand-in for Unity's engine (UnityEngine): log output goes to stdout and to Application.logMessageReceived.
using System;

namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4,
    }

    public static partial class Debug
    {
        /// <summary>False: the stand-in player runs as a release build.</summary>
        public static bool isDebugBuild { get { return false; } }

        public static void Log(object message)
        {
            Write(LogType.Log, ToText(message), null);
        }

        public static void LogFormat(string format, params object[] args)
        {
            Write(LogType.Log, string.Format(format, args), null);
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, ToText(message), null);
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, ToText(message), null);
        }

        public static void LogErrorFormat(string format, params object[] args)
        {
            Write(LogType.Error, string.Format(format, args), null);
        }

        public static void LogException(Exception exception)
        {
            if (exception == null)
            {
                Write(LogType.Exception, "Null", null);
                return;
            }
            Write(LogType.Exception, exception.GetType().FullName + ": " + exception.Message, exception.StackTrace ?? string.Empty);
        }

        private static string ToText(object message)
        {
            return message != null ? message.ToString() : "Null";
        }

        private static void Write(LogType type, string condition, string stackTrace)
        {
            switch (type)
            {
                case LogType.Warning:
                    Console.WriteLine("Warning: " + condition);
                    break;
                case LogType.Error:
                case LogType.Assert:
                    Console.WriteLine("Error: " + condition);
                    break;
                case LogType.Exception:
                    Console.WriteLine("Exception: " + condition);
                    if (!string.IsNullOrEmpty(stackTrace))
                    {
                        Console.WriteLine(stackTrace);
                    }
                    break;
                default:
                    Console.WriteLine(condition);
                    break;
            }
            // Log, Warning and Error pass no stack trace, so handlers of
            // Application.logMessageReceived get an empty string; Unity by default passes the
            // script call stack for these types too.
            Application.RaiseLogMessage(condition, stackTrace ?? string.Empty, type);
        }
    }
}
