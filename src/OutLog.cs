using UnityEngine;

/// <summary>
/// Plain output log: the text goes to Unity's log as it is (no formatting), under a colour or an
/// output type that the caller names.
/// </summary>
public static class OutLog
{
    public enum EOutPutColor
    {
        EOC_None = 0,
    }

    public enum Type
    {
        eAll = 0,
    }

    public static void Log(EOutPutColor eColor, string strText)
    {
        Debug.Log(strText);
    }

    public static void Log(Type eType, string strText)
    {
        Debug.Log(strText);
    }
}
