// Stand-in for the host project's event bus (GfxEventManager): handlers registered per GfxEventType, fired with 0 to 3 arguments.
using System;
using System.Collections.Generic;

public delegate void GfxMyEventHandler();
public delegate void GfxMyEventHandler<T>(T arg);
public delegate void GfxMyEventHandler<T1, T2>(T1 arg1, T2 arg2);
public delegate void GfxMyEventHandler<T1, T2, T3>(T1 arg1, T2 arg2, T3 arg3);

public class GfxEventManager
{
    private readonly Dictionary<GfxEventType, List<Delegate>> m_Handlers = new Dictionary<GfxEventType, List<Delegate>>();

    private void Add(GfxEventType type, Delegate handler)
    {
        if (handler == null)
        {
            return;
        }
        List<Delegate> list;
        if (!m_Handlers.TryGetValue(type, out list))
        {
            list = new List<Delegate>();
            m_Handlers.Add(type, list);
        }
        list.Add(handler);
    }

    private void Remove(GfxEventType type, Delegate handler)
    {
        List<Delegate> list;
        if (handler != null && m_Handlers.TryGetValue(type, out list))
        {
            // Delegates compare equal when they name the same method on the same target.
            int index = list.IndexOf(handler);
            if (index >= 0)
            {
                list.RemoveAt(index);
            }
        }
    }

    public void RegisterEvent(GfxEventType type, GfxMyEventHandler handler) { Add(type, handler); }
    public void RegisterEvent<T>(GfxEventType type, GfxMyEventHandler<T> handler) { Add(type, handler); }
    public void RegisterEvent<T1, T2>(GfxEventType type, GfxMyEventHandler<T1, T2> handler) { Add(type, handler); }
    public void RegisterEvent<T1, T2, T3>(GfxEventType type, GfxMyEventHandler<T1, T2, T3> handler) { Add(type, handler); }

    public void UnRegisterEvent(GfxEventType type, GfxMyEventHandler handler) { Remove(type, handler); }
    public void UnRegisterEvent<T>(GfxEventType type, GfxMyEventHandler<T> handler) { Remove(type, handler); }
    public void UnRegisterEvent<T1, T2>(GfxEventType type, GfxMyEventHandler<T1, T2> handler) { Remove(type, handler); }
    public void UnRegisterEvent<T1, T2, T3>(GfxEventType type, GfxMyEventHandler<T1, T2, T3> handler) { Remove(type, handler); }

    /// <summary>Calls every handler of the event whose parameters take the given arguments.</summary>
    public void FireEvent(GfxEventType type, params object[] args)
    {
        List<Delegate> list;
        if (!m_Handlers.TryGetValue(type, out list))
        {
            return;
        }
        if (args == null)
        {
            args = new object[] { null };
        }
        foreach (Delegate handler in list.ToArray())
        {
            if (Accepts(handler, args))
            {
                handler.DynamicInvoke(args);
            }
        }
    }

    private static bool Accepts(Delegate handler, object[] args)
    {
        var parameters = handler.Method.GetParameters();
        if (parameters.Length != args.Length)
        {
            return false;
        }
        for (int i = 0; i < parameters.Length; i++)
        {
            Type type = parameters[i].ParameterType;
            if (args[i] == null ? type.IsValueType : !type.IsInstanceOfType(args[i]))
            {
                return false;
            }
        }
        return true;
    }
}
