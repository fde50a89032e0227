// Stand-in for the host project's asset-bundle manager (AssetBundleManager): queues load tasks and runs them on the player loop.
using System.Collections.Generic;
using UnityEngine;

public class AssetBundleManager
{
    private readonly List<BaseLoadTask> m_Tasks = new List<BaseLoadTask>();
    private readonly List<ABLoader> m_Loaders = new List<ABLoader>();

    /// <summary>True when loads go through asset bundles; the stand-in loads through Resources either way.</summary>
    public bool IsABMod { get; set; }

    /// <summary>True while tasks wait or run.</summary>
    public bool isCurrentLoading
    {
        get { return m_Tasks.Count > 0; }
    }

    public void AddLoadTask(BaseLoadTask task)
    {
        if (task == null)
        {
            return;
        }
        // Lower priority numbers run first; equal priorities keep their order.
        int index = m_Tasks.Count;
        while (index > 0 && m_Tasks[index - 1].m_nPriority > task.m_nPriority)
        {
            index--;
        }
        m_Tasks.Insert(index, task);
    }

    /// <summary>Loads ahead of use: queued like any other task.</summary>
    public void PreLoadTask(BaseLoadTask task)
    {
        AddLoadTask(task);
    }

    /// <summary>Takes back an instance made from a loaded prefab.</summary>
    public void Recycle(GameObject obj)
    {
        if (obj != null)
        {
            Object.Destroy(obj);
        }
    }

    /// <summary>Forgets a loader and what it loaded.</summary>
    public void RemoveLoader(ABLoader loader)
    {
        m_Loaders.Remove(loader);
    }

    /// <summary>Called by the player loop once a frame: runs the tasks queued so far.</summary>
    public void Update()
    {
        if (m_Tasks.Count == 0)
        {
            return;
        }
        // Tasks queued while these run wait for the next frame.
        BaseLoadTask[] tasks = m_Tasks.ToArray();
        foreach (BaseLoadTask task in tasks)
        {
            try
            {
                task.Execute();
                if (task.m_ABLoader != null)
                {
                    m_Loaders.Add(task.m_ABLoader);
                }
            }
            catch (System.Exception e)
            {
                Debug.LogError("load task " + task.m_strPath + " failed: " + e);
            }
            finally
            {
                m_Tasks.Remove(task);
            }
        }
    }
}
