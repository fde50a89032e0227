// Stand-in for the host project's coroutine runner (StartCoroutineManager): a MonoBehaviour on a root that lives through scene loads, for code that is not a MonoBehaviour to start coroutines on.
using System.Collections;
using UnityEngine;

public class StartCoroutineManager : MonoBehaviour
{
    private static StartCoroutineManager s_Inst;

    public static StartCoroutineManager inst
    {
        get
        {
            if (s_Inst == null)
            {
                GameObject root = new GameObject("StartCoroutineManager");
                DontDestroyOnLoad(root);
                s_Inst = root.AddComponent<StartCoroutineManager>();
            }
            return s_Inst;
        }
    }

    /// <summary>Starts the routine; RemoveCoroute with the same enumerator stops it.</summary>
    public Coroutine ProcessFun(IEnumerator routine)
    {
        return StartCoroutine(routine);
    }

    public void RemoveCoroute(IEnumerator routine)
    {
        StopCoroutine(routine);
    }

    public void StopCor(Coroutine routine)
    {
        if (routine != null)
        {
            StopCoroutine(routine);
        }
    }
}
