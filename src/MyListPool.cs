/*
 * Static pools of reusable List<T> and StringBuilder objects, with a separate pool for each closed
 * type such as MyListPool<int>. Get takes an object from the shared ObjectPool and Recycle hands
 * it back; lists are cleared by the callback given to their pool, and builders by both callbacks.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.Events;


class MyListPool<T>
{
    static readonly ObjectPool<List<T>> s_ListPool = new ObjectPool<List<T>>(null, l => l.Clear());

    public static List<T> Get()
    {
        return s_ListPool.Get();
    }

    public static void Recycle(List<T> toRelease)
    {
        if (null != toRelease)
        {
            s_ListPool.Recycle(toRelease);
            toRelease = null;
        }
    }
}
class MyStrBuilder
{
    static readonly ObjectPool<StringBuilder> s_ListPool = new ObjectPool<StringBuilder>(g => g.Clear(), r => r.Clear());

    public static StringBuilder Get()
    {
        return s_ListPool.Get();
    }

    public static void Recycle(StringBuilder toRelease)
    {
        if (null != toRelease)
        {
            s_ListPool.Recycle(toRelease);
            toRelease = null;
        }
    }

    /// <summary>The parts one after another, built in a pooled builder.</summary>
    public static string Concat(params object[] parts)
    {
        StringBuilder sb = Get();
        for (int i = 0; i < parts.Length; i++)
        {
            sb.Append(parts[i]);
        }
        // The string is taken before Recycle, so clearing the builder cannot change the result.
        string result = sb.ToString();
        Recycle(sb);
        return result;
    }
}
