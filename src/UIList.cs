using UnityEngine;

/// <summary>
/// A list of UI items; the delegates of its callers: a click on an item and a change of the item
/// shown at an index.
/// </summary>
public class UIList
{
    public delegate void ListClickDelegate(GameObject item, int index);

    public delegate void ItemChangeDelegate(GameObject item, int index);
}
