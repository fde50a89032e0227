using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// GameObject helpers for the script-side behaviours: get or add a ComponentBase straight on an
/// object (tracked as a child of the nearest parent object's behaviour), and parent one object
/// under another.
/// </summary>
public static class GameObjectExtension
{
    /// <summary>
    /// The behaviour T on obj, created (and initialised when needInit) if it has none. An existing
    /// one is only flagged for init, as ComponentBase.CheckAndAddComp does. Null for a missing or
    /// destroyed object.
    /// </summary>
    public static T CheckAndAddComp<T>(this GameObject obj, bool needInit = true, GameObject preObj = null) where T : ComponentBase
    {
        if (!(bool)obj)
        {
            return null;
        }
        ComponentBase comp = ComponentFactory.Inst.GetComponent(obj, typeof(T).Name, preObj);
        if (comp != null)
        {
            if (needInit)
            {
                comp.bNeedInit = true;
            }
            return (T)comp;
        }
        comp = ComponentFactory.Inst.CheckAndCreateComponent(obj, typeof(T), needInit, preObj);
        comp.bNeedInit = needInit;
        // Handed as a child to the (first) behaviour of the nearest parent object that has one, as
        // ComponentBase.CheckAndAddComp does, so it is disposed with it and so with its window.
        for (Transform parent = obj.transform.parent; parent != null; parent = parent.parent)
        {
            Dictionary<string, ComponentBase> comps;
            if (ComponentFactory.allShowComponents.TryGetValue(parent.gameObject.GetInstanceID(), out comps))
            {
                comps.Values.First().AddComp2Comp(comp);
                break;
            }
        }
        return (T)comp;
    }

    /// <summary>The engine component T on obj, added when it has none.</summary>
    public static T GetAndAddComponent<T>(this GameObject obj) where T : Component
    {
        T comp = obj.GetComponent<T>();
        if (comp == null)
        {
            comp = obj.AddComponent<T>();
        }
        return comp;
    }

    /// <summary>A copy of prefab under parent (NGUITools.AddChild).</summary>
    public static GameObject AddChild(this GameObject parent, GameObject prefab)
    {
        return NGUITools.AddChild(parent, prefab);
    }

    /// <summary>A row object under parent, taken from hideRoot's hidden ones or made from prefab (NGUITools.GetChild).</summary>
    public static GameObject GetChild(this GameObject parent, GameObject hideRoot, GameObject prefab)
    {
        return NGUITools.GetChild(parent, hideRoot, prefab);
    }

    /// <summary>Puts obj under parent, keeping its local position, rotation and scale.</summary>
    public static void SetParent(this GameObject obj, GameObject parent)
    {
        if (obj == null)
        {
            return;
        }
        obj.transform.SetParent(parent != null ? parent.transform : null, false);
    }
}
