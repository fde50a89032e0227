// Stand-in for the host project's sorting layer helper (SortingLayerExposed): the MonoBehaviour on a mesh in a UI prefab that puts its renderer on a sorting layer and order.
using UnityEngine;

public class SortingLayerExposed : MonoBehaviour
{
    public string SortingLayerName = "Default";
    public int SortingOrder;
}
