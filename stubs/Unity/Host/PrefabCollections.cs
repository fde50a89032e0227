// Stand-in for the host project's prefab collection script (PrefabCollections): the MonoBehaviour on the object-pool prefab that lists the prefabs the pool pre-builds.
using System.Collections.Generic;
using UnityEngine;

public class PrefabCollections : MonoBehaviour
{
    public List<PrefabItem> mItems = new List<PrefabItem>();
}
