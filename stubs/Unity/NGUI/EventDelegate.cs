// Stand-in for NGUI (Unity UI plug-in): a stored callback, kept in lists such as UIButton.onClick.
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();

    public delegate void CallbackWithGO(GameObject go);

    /// <summary>A one-shot delegate is removed from its list after it runs once.</summary>
    public bool oneShot;

    private Callback m_Callback;
    private CallbackWithGO m_CallbackWithGO;
    private GameObject m_Parameter;

    public EventDelegate()
    {
    }

    public EventDelegate(Callback call)
    {
        m_Callback = call;
    }

    /// <summary>A callback that receives the given GameObject when it runs.</summary>
    public EventDelegate(CallbackWithGO call, GameObject parameter)
    {
        m_CallbackWithGO = call;
        m_Parameter = parameter;
    }

    public bool isValid
    {
        get { return m_Callback != null || m_CallbackWithGO != null; }
    }

    /// <summary>
    /// Whether a copy (Instantiate) keeps the callback: NGUI serializes a delegate only as a host script's method
    /// (the prefab's wiring), so a callback of the game's own code is not copied and the copy holds an empty delegate.
    /// </summary>
    public bool isSerialized
    {
        get
        {
            System.Delegate call = m_Callback != null ? m_Callback : m_CallbackWithGO;
            return call == null || call.Method.Module.Assembly == typeof(EventDelegate).Assembly;
        }
    }

    /// <summary>Runs the callback; false when there is none.</summary>
    public bool Execute()
    {
        if (m_Callback != null)
        {
            m_Callback();
            return true;
        }
        if (m_CallbackWithGO != null)
        {
            m_CallbackWithGO(m_Parameter);
            return true;
        }
        return false;
    }

    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return !isValid;
        }
        Callback callback = obj as Callback;
        if (callback != null)
        {
            return callback.Equals(m_Callback);
        }
        EventDelegate other = obj as EventDelegate;
        if (other == null)
        {
            return false;
        }
        if (m_Callback != null)
        {
            return m_Callback.Equals(other.m_Callback);
        }
        if (m_CallbackWithGO != null)
        {
            return m_CallbackWithGO.Equals(other.m_CallbackWithGO) && ReferenceEquals(m_Parameter, other.m_Parameter);
        }
        return !other.isValid;
    }

    public override int GetHashCode()
    {
        if (m_Callback != null)
        {
            return m_Callback.GetHashCode();
        }
        return m_CallbackWithGO != null ? m_CallbackWithGO.GetHashCode() : 0;
    }

    /// <summary>
    /// Runs every delegate of the list in order; one-shot delegates leave the list. A callback that changes the
    /// list moves the run on to whatever then stands at the current place.
    /// </summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count;)
        {
            EventDelegate del = list[i];
            if (del != null)
            {
                del.Execute();
                if (i >= list.Count)
                {
                    break;
                }
                if (list[i] != del)
                {
                    continue;
                }
                if (del.oneShot)
                {
                    list.RemoveAt(i);
                    continue;
                }
            }
            ++i;
        }
    }

    public static bool IsValid(List<EventDelegate> list)
    {
        if (list == null)
        {
            return false;
        }
        for (int i = 0; i < list.Count; ++i)
        {
            EventDelegate del = list[i];
            if (del != null && del.isValid)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>Clears the list and puts in a single delegate.</summary>
    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null)
        {
            return null;
        }
        EventDelegate del = new EventDelegate(callback);
        list.Clear();
        list.Add(del);
        return del;
    }

    /// <summary>Clears the list and puts in the given delegate.</summary>
    public static void Set(List<EventDelegate> list, EventDelegate del)
    {
        if (list == null)
        {
            return;
        }
        list.Clear();
        list.Add(del);
    }

    /// <summary>Adds the callback unless the list has it already.</summary>
    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        return Add(list, callback, false);
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null)
        {
            return null;
        }
        for (int i = 0; i < list.Count; ++i)
        {
            EventDelegate existing = list[i];
            if (existing != null && existing.Equals(callback))
            {
                return existing;
            }
        }
        EventDelegate del = new EventDelegate(callback);
        del.oneShot = oneShot;
        list.Add(del);
        return del;
    }

    public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
    {
        if (list == null || ev == null)
        {
            return;
        }
        for (int i = 0; i < list.Count; ++i)
        {
            EventDelegate existing = list[i];
            if (existing != null && existing.Equals(ev))
            {
                return;
            }
        }
        ev.oneShot = oneShot;
        list.Add(ev);
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        if (list == null)
        {
            return false;
        }
        for (int i = 0; i < list.Count; ++i)
        {
            EventDelegate del = list[i];
            if (del != null && del.Equals(callback))
            {
                list.RemoveAt(i);
                return true;
            }
        }
        return false;
    }
}
