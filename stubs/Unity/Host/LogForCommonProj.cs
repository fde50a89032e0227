// Stand-in for the log hook of the host's shared code (LogForCommonProj): the shared code's log lines go to the output the game sets, else to the Unity log.
using System;
using UnityEngine;

public static class LogForCommonProj
{
    private static Action<string> s_Output;

    public static void SetOutput(Action<string> output)
    {
        s_Output = output;
    }

    public static void Log(string strLog)
    {
        if (s_Output != null)
        {
            s_Output(strLog);
        }
        else
        {
            Debug.Log(strLog);
        }
    }
}
