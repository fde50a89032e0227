using System;
using System.Collections.Generic;

/// <summary>
/// Pool of reusable objects. Get/Alloc hand out a pooled object or a new one; Recycle puts it
/// back. The optional actions run on every hand-out and every return. Objects that implement
/// IPoolAllocatedObject learn their pool when handed out, so that they can recycle themselves.
/// </summary>
public class ObjectPool<T> where T : class, new()
{
    private readonly Stack<T> m_Stack = new Stack<T>();
    private readonly Action<T> m_ActionOnGet;
    private readonly Action<T> m_ActionOnRelease;

    public ObjectPool()
    {
    }

    public ObjectPool(Action<T> actionOnGet, Action<T> actionOnRelease)
    {
        m_ActionOnGet = actionOnGet;
        m_ActionOnRelease = actionOnRelease;
    }

    public int CountInactive
    {
        get { return m_Stack.Count; }
    }

    /// <summary>Fills the pool with nCount fresh objects.</summary>
    public void Init(int nCount)
    {
        for (int i = 0; i < nCount; i++)
        {
            m_Stack.Push(new T());
        }
    }

    public T Get()
    {
        T item = m_Stack.Count > 0 ? m_Stack.Pop() : new T();
        IPoolAllocatedObject<T> allocated = item as IPoolAllocatedObject<T>;
        if (allocated != null)
        {
            allocated.InitPool(this);
        }
        if (m_ActionOnGet != null)
        {
            m_ActionOnGet(item);
        }
        return item;
    }

    public T Alloc()
    {
        return Get();
    }

    /// <summary>Returns item to the pool; an item already in the pool is not added twice.</summary>
    public void Recycle(T item)
    {
        if (item == null || m_Stack.Contains(item))
        {
            return;
        }
        if (m_ActionOnRelease != null)
        {
            m_ActionOnRelease(item);
        }
        m_Stack.Push(item);
    }
}
