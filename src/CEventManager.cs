/*
 * Routes game events by enum key to lists of handler delegates kept in one shared singleton
 * dictionary. Registering adds a handler to its event type's list, taking a list from a pool the
 * first time that type is seen. Unregistering removes the handler and returns the list to the pool
 * once it is empty. Firing copies the current list and calls, newest first, each handler whose
 * delegate type fits the arguments given, then runs an optional completion callback. Clear drops
 * the list of every event type not marked resident, so resident handlers survive a reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Garrevex;

public sealed class CEventManager
{
    /// <summary>
    /// The constructor is private, so every registration and fire in the program goes through this
    /// one dictionary.
    /// </summary>
    public static readonly CEventManager Instance = new CEventManager();
    /// <summary>
    /// Lists of different Action shapes can sit under one key, and firing filters them by cast. An
    /// entry is created on first registration and removed when its last handler is unregistered, or
    /// by Clear.
    /// </summary>
    private Dictionary<EEventType, List<Delegate>> m_EventDict;
    /// <summary>
    /// Event types whose handlers Clear keeps. The list is created lazily from the pool by
    /// AddResidentEventList, and nothing shown ever removes from it.
    /// </summary>
    List<EEventType> m_ResidentEvent;

    CEventManager()
    {
        m_EventDict = new Dictionary<EEventType, List<Delegate>>();
    }

    /// <summary>
    /// Works on a ToList snapshot because removing keys while enumerating the dictionary itself
    /// would throw. Example: with keys A and B and only B resident, A's list is removed and
    /// recycled, while B keeps its handlers.
    /// </summary>
    public void Clear()
    {
        List<KeyValuePair<EEventType, List<Delegate>>> removeEvtDelgtLst = m_EventDict.ToList();
        for (int i = 0; i < removeEvtDelgtLst.Count; i++)
        {
            // A null resident list means nothing was marked resident, so every key is removed.
            if (null == m_ResidentEvent || !m_ResidentEvent.Contains(removeEvtDelgtLst[i].Key))
            {
                List<Delegate> delgtLstRemove = m_EventDict[removeEvtDelgtLst[i].Key];
                m_EventDict.Remove(removeEvtDelgtLst[i].Key);
                MyListPool<Delegate>.Recycle(delgtLstRemove);
            }
        }
    }

    /// <summary>
    /// Marks a type so Clear leaves its handlers in place. Adding the same type twice has no
    /// effect.
    /// </summary>
    public void AddResidentEventList(EEventType type)
    {
        if (null == m_ResidentEvent)
        {
            m_ResidentEvent = MyListPool<EEventType>.Get();
        }
        if (!m_ResidentEvent.Contains(type))
        {
            m_ResidentEvent.Add(type);
        }
    }

    /// <summary>
    /// Makes sure the key has a list before the caller adds to it. Returns false when an equal
    /// delegate is already in that list, so duplicates are refused. Delegate equality compares
    /// target and method, so registering the same method on the same object twice adds it only
    /// once.
    /// </summary>
    private bool PreRegisterEvent(EEventType eType, Delegate handlerAdding)
    {
        bool bRegister = true;
        //事件注册规范检查        
        if (!m_EventDict.ContainsKey(eType))
        {
            m_EventDict.Add(eType, MyListPool<Delegate>.Get());
        }
        else
        {
            // In the editor only, logs an error when an entry with the same target and method name
            // already exists. This log does not decide anything. Registration still depends only
            // on the Contains check below, so an overload with the same name but a different
            // Action shape is reported yet still added.
            if (EnvUtils.IsUnity_Editor())
            {
                List<System.Delegate> delegateList = m_EventDict[eType];
                if (null != delegateList)
                {
                    for (int i = 0; i < delegateList.Count; ++i)
                    {
                        if ((delegateList[i].Target == handlerAdding.Target) && (delegateList[i].Method.Name == handlerAdding.Method.Name))
                        {
                            LogModule.ErrorLog("Event has registed. type = " + eType.ToString() + "--Method is " + handlerAdding.Method.Name);
                            break;
                        }
                    }
                }
            }
        }
        // Runs on every platform, whatever the editor check found.
        List<Delegate> d = m_EventDict[eType];
        if ((d.Count > 0) && d.Contains(handlerAdding))
        {
            bRegister = false;
        }

        return bRegister;
    }

    /// <summary>
    /// The overloads differ only in the Action shape, and that shape decides which FireEvent
    /// overload can reach the handler.
    /// </summary>
    public void RegisterEvent(EEventType eType, Action handlerAdding)
    {
        if (PreRegisterEvent(eType, handlerAdding))
        {
            m_EventDict[eType].Add(handlerAdding);
        }
    }

    public void RegisterEvent<T>(EEventType eType, Action<T> handlerAdding)
    {
        if (PreRegisterEvent(eType, handlerAdding))
        {
            m_EventDict[eType].Add(handlerAdding);
        }
    }

    public void RegisterEvent<T1, T2>(EEventType eType, Action<T1, T2> handlerAdding)
    {
        if (PreRegisterEvent(eType, handlerAdding))
        {
            m_EventDict[eType].Add(handlerAdding);
        }
    }

    public void RegisterEvent<T1, T2, T3>(EEventType eType, Action<T1, T2, T3> handlerAdding)
    {
        if (PreRegisterEvent(eType, handlerAdding))
        {
            m_EventDict[eType].Add(handlerAdding);
        }
    }

    public void RegisterEvent<T1, T2, T3, T4>(EEventType eType, Action<T1, T2, T3, T4> handlerAdding)
    {
        if (PreRegisterEvent(eType, handlerAdding))
        {
            m_EventDict[eType].Add(handlerAdding);
        }
    }

    public void RegisterEvent<T1, T2, T3, T4, T5>(EEventType eType, Action<T1, T2, T3, T4, T5> handlerAdding)
    {
        if (PreRegisterEvent(eType, handlerAdding))
        {
            m_EventDict[eType].Add(handlerAdding);
        }
    }

    public void RegisterEvent<T1, T2, T3, T4, T5, T6>(EEventType eType, Action<T1, T2, T3, T4, T5, T6> handlerAdding)
    {
        if (PreRegisterEvent(eType, handlerAdding))
        {
            m_EventDict[eType].Add(handlerAdding);
        }
    }

    public void RegisterEvent<T1, T2, T3, T4, T5, T6, T7>(EEventType eType, Action<T1, T2, T3, T4, T5, T6, T7> handlerAdding)
    {
        if (PreRegisterEvent(eType, handlerAdding))
        {
            m_EventDict[eType].Add(handlerAdding);
        }
    }


    /// <summary>
    /// Returns true only when the key exists and its list is nonempty and contains the handler.
    /// Otherwise unregistering does nothing and reports nothing.
    /// </summary>
    private bool PreUnRegisterEvent(EEventType eType, Delegate handlerRemoving)
    {
        //事件移除规范检查
        bool bUnRegister = true;
        List<Delegate> l;
        if (m_EventDict.TryGetValue(eType, out l))
        {
            if (l == null || l.Count == 0)
            {
                bUnRegister = false;
                return bUnRegister;
            }
            if (!l.Contains(handlerRemoving))
            {
                bUnRegister = false;
            }

            return bUnRegister;
        }
        bUnRegister = false;

        return bUnRegister;
    }

    private void PostUnRegisterEvent(EEventType eType)
    {
    }

    /// <summary>
    /// Once the last handler is gone, returns the list to the pool and drops the key. After that,
    /// FireEvent on this type does nothing, and the next registration takes a fresh list. The key
    /// must exist, and the callers shown ensure this through PreUnRegisterEvent.
    /// </summary>
    void CheckerAndRecleDelegeLst(EEventType eType)
    {
        if (m_EventDict[eType].Count <= 0)
        {
            MyListPool<Delegate>.Recycle(m_EventDict[eType]);
            m_EventDict.Remove(eType);
        }
    }

    /// <summary>
    /// Removes one matching entry. Registration refuses duplicates, so there is at most one.
    /// </summary>
    public void UnRegisterEvent(EEventType eType, Action handlerRemoving)
    {
        if (PreUnRegisterEvent(eType, handlerRemoving))
        {
            m_EventDict[eType].Remove(handlerRemoving);
            CheckerAndRecleDelegeLst(eType);
        }
        PostUnRegisterEvent(eType);
    }

    public void UnRegisterEvent<T>(EEventType eType, Action<T> handlerRemoving)
    {
        if (PreUnRegisterEvent(eType, handlerRemoving))
        {
            m_EventDict[eType].Remove(handlerRemoving);
            CheckerAndRecleDelegeLst(eType);
        }
        PostUnRegisterEvent(eType);
    }

    public void UnRegisterEvent<T1, T2>(EEventType eType, Action<T1, T2> handlerRemoving)
    {
        if (PreUnRegisterEvent(eType, handlerRemoving))
        {
            m_EventDict[eType].Remove(handlerRemoving);
            CheckerAndRecleDelegeLst(eType);
        }
        PostUnRegisterEvent(eType);
    }

    public void UnRegisterEvent<T1, T2, T3>(EEventType eType, Action<T1, T2, T3> handlerRemoving)
    {
        if (PreUnRegisterEvent(eType, handlerRemoving))
        {
            m_EventDict[eType].Remove(handlerRemoving);
            CheckerAndRecleDelegeLst(eType);
        }
        PostUnRegisterEvent(eType);
    }

    public void UnRegisterEvent<T1, T2, T3, T4>(EEventType eType, Action<T1, T2, T3, T4> handlerRemoving)
    {
        if (PreUnRegisterEvent(eType, handlerRemoving))
        {
            m_EventDict[eType].Remove(handlerRemoving);
            CheckerAndRecleDelegeLst(eType);
        }
        PostUnRegisterEvent(eType);
    }

    public void UnRegisterEvent<T1, T2, T3, T4, T5>(EEventType eType, Action<T1, T2, T3, T4, T5> handlerRemoving)
    {
        if (PreUnRegisterEvent(eType, handlerRemoving))
        {
            m_EventDict[eType].Remove(handlerRemoving);
            CheckerAndRecleDelegeLst(eType);
        }
        PostUnRegisterEvent(eType);
    }

    public void UnRegisterEvent<T1, T2, T3, T4, T5, T6>(EEventType eType, Action<T1, T2, T3, T4, T5, T6> handlerRemoving)
    {
        if (PreUnRegisterEvent(eType, handlerRemoving))
        {
            m_EventDict[eType].Remove(handlerRemoving);
            CheckerAndRecleDelegeLst(eType);
        }
        PostUnRegisterEvent(eType);
    }

    public void UnRegisterEvent<T1, T2, T3, T4, T5, T6, T7>(EEventType eType, Action<T1, T2, T3, T4, T5, T6, T7> handlerRemoving)
    {
        if (PreUnRegisterEvent(eType, handlerRemoving))
        {
            m_EventDict[eType].Remove(handlerRemoving);
            CheckerAndRecleDelegeLst(eType);
        }
        PostUnRegisterEvent(eType);
    }


    private bool PreFireEvent(EEventType eType)
    {
        bool bFire = true;
        if (!m_EventDict.ContainsKey(eType))
        {

            bFire = false;
        }

        return bFire;
    }

    /// <summary>
    /// Calls only parameterless handlers, since handlers registered with arguments fail the cast.
    /// fFunish runs whenever the key exists, even if no handler matched, and does not run when the
    /// key is absent.
    /// </summary>
    public void FireEvent(EEventType eType, Action fFunish = null)
    {
        List<Delegate> l;
        if (m_EventDict.TryGetValue(eType, out l))
        {
            if (l != null)
            {
                // Iterates a copy, so a handler that registers, unregisters or calls Clear cannot
                // disturb the loop. A handler removed during firing is still called if it was in
                // the copy.
                l = new List<Delegate>(l);
                // Runs from last to first, so the newest handler is called first. Example:
                // handlers registered as H1, H2, H3 run as H3, H2, H1.
                for (int i = l.Count - 1; i >= 0; --i)
                {
                    Action del = l[i] as Action;
                    if (del != null)
                    {
                        del();
                    }
                }
            }

            if (fFunish != null)
            {
                fFunish();
            }
        }
    }

    /// <summary>
    /// Returns true if at least one handler was called through the Action&lt;T&gt; cast. Returns
    /// false when the key is missing, or when only handlers of other shapes are registered; in that
    /// second case fFunish still runs.
    /// </summary>
    public bool FireEvent<T>(EEventType eType, T arg, Action fFunish = null)
    {
        bool bFired = false;
        List<Delegate> l;
        if (m_EventDict.TryGetValue(eType, out l))
        {
            if (m_EventDict[eType] == null)
            {                
                return bFired;
            }
            if (l != null)
            {
                l = new List<Delegate>(l);
                for (int i = l.Count - 1; i >= 0; --i)
                {
                    // A handler whose delegate does not convert to Action<T>, for example one of
                    // another arity, fails the cast and is skipped without notice.
                    Action<T> del = l[i] as Action<T>;
                    if (null != del)
                    {
                        del(arg);
                        bFired = true;
                    }
                }
            }

            if (fFunish != null)
            {
                fFunish();
            }
        }

        return bFired;
    }
    /// <summary>
    /// Same copy, reverse-order and cast pattern as the one-argument overload, matching on
    /// Action&lt;T1, T2&gt;. The return value and the rules for fFunish are the same.
    /// </summary>
    public bool FireEvent<T1,T2>(EEventType eType, T1 arg1, T2 arg2, Action fFunish = null)
    {
        bool bFired = false;
        List<Delegate> l;
        if (m_EventDict.TryGetValue(eType, out l))
        {
            if (m_EventDict[eType] == null)
            {                
                return bFired;
            }
            if (l != null)
            {
                l = new List<Delegate>(l);
                for (int i = l.Count - 1; i >= 0; --i)
                {
                    Action<T1, T2> del = l[i] as Action<T1, T2>;
                    if (null != del)
                    {
                        del(arg1, arg2);
                        bFired = true;
                    }
                }
            }

            if (fFunish != null)
            {
                fFunish();
            }
        }

        return bFired;
    }
    /// <summary>
    /// Three-argument form of the same pattern. Only handlers that convert to Action&lt;T1, T2,
    /// T3&gt; are called.
    /// </summary>
    public bool FireEvent<T1, T2, T3>(EEventType eType, T1 arg1, T2 arg2, T3 arg3, Action fFunish = null)
    {
        bool bFired = false;
        List<Delegate> l;
        if (m_EventDict.TryGetValue(eType, out l))
        {
            if (m_EventDict[eType] == null)
            {
                return bFired;
            }
            if (l != null)
            {
                l = new List<Delegate>(l);
                for (int i = l.Count - 1; i >= 0; --i)
                {
                    Action<T1, T2, T3> del = l[i] as Action<T1, T2, T3>;
                    if (null != del)
                    {
                        del(arg1, arg2, arg3);
                        bFired = true;
                    }
                }
            }

            if (fFunish != null)
            {
                fFunish();
            }
        }

        return bFired;
    }
    /// <summary>
    /// Four-argument form. Returns false if no handler that converts to Action&lt;T1, T2, T3,
    /// T4&gt; was found.
    /// </summary>
    public bool FireEvent<T1, T2, T3, T4>(EEventType eType, T1 arg1, T2 arg2, T3 arg3, T4 arg4, Action fFunish = null)
    {
        bool bFired = false;
        List<Delegate> l;
        if (m_EventDict.TryGetValue(eType, out l))
        {
            if (m_EventDict[eType] == null)
            {
                return bFired;
            }
            if (l != null)
            {
                l = new List<Delegate>(l);
                for (int i = l.Count - 1; i >= 0; --i)
                {
                    Action<T1, T2, T3, T4> del = l[i] as Action<T1, T2, T3, T4>;
                    if (null != del)
                    {
                        del(arg1, arg2, arg3, arg4);
                        bFired = true;
                    }
                }
            }

            if (fFunish != null)
            {
                fFunish();
            }
        }

        return bFired;
    }

    /// <summary>
    /// Five-argument form of the same filtering and reverse-order loop.
    /// </summary>
    public bool FireEvent<T1, T2, T3, T4, T5>(EEventType eType, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, Action fFunish = null)
    {
        bool bFired = false;
        List<Delegate> l;
        if (m_EventDict.TryGetValue(eType, out l))
        {
            if (m_EventDict[eType] == null)
            {
                return bFired;
            }
            if (l != null)
            {
                l = new List<Delegate>(l);
                for (int i = l.Count - 1; i >= 0; --i)
                {
                    Action<T1, T2, T3, T4, T5> del = l[i] as Action<T1, T2, T3, T4, T5>;
                    if (null != del)
                    {
                        del(arg1, arg2, arg3, arg4, arg5);
                        bFired = true;
                    }
                }
            }

            if (fFunish != null)
            {
                fFunish();
            }
        }

        return bFired;
    }

    /// <summary>
    /// Six-argument form. fFunish runs after the loop whenever the key exists.
    /// </summary>
    public bool FireEvent<T1, T2, T3, T4, T5, T6>(EEventType eType, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, Action fFunish = null)
    {
        bool bFired = false;
        List<Delegate> l;
        if (m_EventDict.TryGetValue(eType, out l))
        {
            if (m_EventDict[eType] == null)
            {
                return bFired;
            }
            if (l != null)
            {
                l = new List<Delegate>(l);
                for (int i = l.Count - 1; i >= 0; --i)
                {
                    Action<T1, T2, T3, T4, T5, T6> del = l[i] as Action<T1, T2, T3, T4, T5, T6>;
                    if (null != del)
                    {
                        del(arg1, arg2, arg3, arg4, arg5, arg6);
                        bFired = true;
                    }
                }
            }

            if (fFunish != null)
            {
                fFunish();
            }
        }

        return bFired;
    }

    /// <summary>
    /// Seven-argument form, the widest shape these register, unregister and fire overloads handle.
    /// </summary>
    public bool FireEvent<T1, T2, T3, T4, T5, T6, T7>(EEventType eType, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7, Action fFunish = null)
    {
        bool bFired = false;
        List<Delegate> l;
        if (m_EventDict.TryGetValue(eType, out l))
        {
            if (m_EventDict[eType] == null)
            {
                return bFired;
            }
            if (l != null)
            {
                l = new List<Delegate>(l);
                for (int i = l.Count - 1; i >= 0; --i)
                {
                    Action<T1, T2, T3, T4, T5, T6, T7> del = l[i] as Action<T1, T2, T3, T4, T5, T6, T7>;
                    if (null != del)
                    {
                        del(arg1, arg2, arg3, arg4, arg5, arg6, arg7);
                        bFired = true;
                    }
                }
            }

            if (fFunish != null)
            {
                fFunish();
            }
        }

        return bFired;
    }
}
