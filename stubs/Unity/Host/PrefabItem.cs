// Stand-in for the host project's pooled-prefab entry (PrefabItem): one prefab of a prefab collection, how many copies the pool makes of it and the script type those copies get.
using System;
using UnityEngine;

[Serializable]
public class PrefabItem
{
    public GameObject mPrefab;
    public int nCount;
    /// <summary>Full name of the ComponentBase type each pooled copy gets; empty for none.</summary>
    public string compName;
    /// <summary>Pool node that holds the copies; set by the pool, not serialized.</summary>
    [NonSerialized]
    public Transform mRootTr;
}
