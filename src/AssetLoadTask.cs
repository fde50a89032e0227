using UnityEngine;

/// <summary>
/// Loads one asset by path (no instance) and hands it with its parameter to the callback. If the
/// owner was given and destroyed meanwhile, the callback is not called.
/// </summary>
public class AssetLoadTask : BaseLoadTask
{
    public delegate void OnAssetLoadDelegate(UnityEngine.Object asset, object param1);

    public OnAssetLoadDelegate m_delAssetLoad;
    public GameObject m_Owner;
    public object m_Param1;

    private readonly bool m_bHasOwner;

    /// <param name="nPriority">queue priority; below 0 means ASSETBUNDLE_PRIORITY.AP_NORMAL</param>
    public AssetLoadTask(string strPath, OnAssetLoadDelegate delFun, GameObject owner, object param1 = null, int nPriority = -1)
    {
        m_strPath = strPath;
        m_delAssetLoad = delFun;
        m_Owner = owner;
        m_bHasOwner = owner != null;
        m_Param1 = param1;
        m_nPriority = nPriority < 0 ? (int)ASSETBUNDLE_PRIORITY.AP_NORMAL : nPriority;
    }

    public override void Execute()
    {
        UnityEngine.Object asset = ResourceManager.LoadResource(m_strPath);
        if (asset == null)
        {
            LogModule.ErrorLog("AssetLoadTask: no asset at " + m_strPath);
            return;
        }
        if (m_bHasOwner && m_Owner == null)
        {
            return;
        }
        if (m_delAssetLoad != null)
        {
            m_delAssetLoad(asset, m_Param1);
        }
    }
}
