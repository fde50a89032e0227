// Stand-in for the host project's asset loading (BaseLoadTask, ABLoader): a queued load of one resource path that the AssetBundleManager runs.
using UnityEngine;

public abstract class BaseLoadTask
{
    public string m_strPath;
    public int m_nPriority;
    public ABLoader m_ABLoader;

    protected BaseLoadTask()
    {
    }

    protected BaseLoadTask(string path, int priority)
    {
        m_strPath = path;
        m_nPriority = priority;
    }

    /// <summary>Runs once when the manager reaches the task on the player loop.</summary>
    public abstract void Execute();

    /// <summary>Loads the asset at the task's path through Resources (a blank placeholder when it does not exist).</summary>
    protected Object LoadAsset()
    {
        m_ABLoader = new ABLoader(m_strPath);
        return m_ABLoader.bundleInfo.mainObject;
    }

    /// <summary>Loads the task's prefab and makes an instance of it under the given parent.</summary>
    protected GameObject Instantiate(GameObject parent)
    {
        GameObject prefab = LoadAsset() as GameObject;
        if (prefab == null)
        {
            return null;
        }
        GameObject inst = Object.Instantiate(prefab) as GameObject;
        if (inst != null && parent != null)
        {
            inst.transform.parent = parent.transform;
        }
        return inst;
    }
}

/// <summary>The loader of one bundle: what it loaded.</summary>
public class ABLoader
{
    public readonly string path;
    public readonly BundleInfo bundleInfo;

    public ABLoader(string path)
    {
        this.path = path;
        bundleInfo = new BundleInfo(Resources.Load(path));
    }

    /// <summary>True once the owner has let go of the bundle.</summary>
    public bool released { get; private set; }

    /// <summary>The owner no longer needs the bundle; it may be unloaded once its life time is over.</summary>
    public void Release()
    {
        released = true;
    }
}

public class BundleInfo
{
    public readonly Object mainObject;

    /// <summary>Seconds the bundle stays loaded at least, after its last use.</summary>
    public float minLifeTime;

    /// <summary>Seconds the bundles this one depends on stay loaded after a preload (0: their own setting).</summary>
    public float childLifeTime { get; private set; }

    public BundleInfo(Object mainObject)
    {
        this.mainObject = mainObject;
    }

    /// <summary>After a preload the dependent bundles keep only the given life time.</summary>
    public void ResetChildLifeTimeAfterPreload(float lifeTime = 0f)
    {
        childLifeTime = lifeTime;
    }
}

public enum ASSETBUNDLE_PRIORITY
{
    AP_HIGHEST = 0,
    AP_NORMAL = 15,
    AP_LOWEST = 30,
}
