// Stand-in for NGUI (Unity UI plug-in): the on-screen debug log; its lines go to the Unity log.
using System.Collections.Generic;
using UnityEngine;

public class NGUIDebug : MonoBehaviour
{
    private static readonly List<string> s_Lines = new List<string>();

    public static void Log(string text)
    {
        s_Lines.Add(text);
        Debug.Log(text);
    }

    /// <summary>Empties the on-screen log.</summary>
    public static void Clear()
    {
        s_Lines.Clear();
    }
}
