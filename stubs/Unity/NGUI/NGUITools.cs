// Stand-in for NGUI (Unity UI plug-in): helpers for the UI tree (children, pools of hidden children, components, layers).
using System.Collections.Generic;
using UnityEngine;

public static class NGUITools
{
    /// <summary>The screen size in pixels.</summary>
    public static Vector2 screenSize
    {
        get { return new Vector2(Screen.width, Screen.height); }
    }

    /// <summary>A new empty child of parent, at its origin, on its layer.</summary>
    public static GameObject AddChild(GameObject parent)
    {
        GameObject go = new GameObject();
        Attach(parent, go);
        return go;
    }

    /// <summary>A copy of prefab under parent, at its origin, on its layer.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        return AddChild(parent, prefab, false);
    }

    /// <summary>A copy of prefab under parent, at its origin; setLayer puts the whole copy (not only its root) on the parent's layer.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab, bool setLayer)
    {
        GameObject go = Object.Instantiate(prefab, parent != null ? parent.transform : null, false);
        go.name = prefab.name;
        Attach(parent, go);
        if (setLayer && parent != null)
        {
            SetChildLayer(go.transform, parent.layer);
        }
        return go;
    }

    private static void Attach(GameObject parent, GameObject go)
    {
        if (parent == null)
        {
            return;
        }
        Transform t = go.transform;
        t.SetParent(parent.transform, false);
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        go.layer = parent.layer;
    }

    /// <summary>
    /// A child for parent from a pool: a hidden child of hideRoot when there is one, else a copy of prefab. The child
    /// is moved under parent, put at the end and made active.
    /// </summary>
    public static GameObject GetChild(GameObject parent, GameObject hideRoot, GameObject prefab)
    {
        return GetChild(parent != null ? parent.transform : null, hideRoot, prefab);
    }

    public static GameObject GetChild(Component parent, GameObject hideRoot, GameObject prefab)
    {
        Transform parentTrans = parent != null ? parent.transform : null;
        GameObject go = null;
        if (hideRoot != null && hideRoot.transform.childCount > 0)
        {
            Transform pooled = hideRoot.transform.GetChild(hideRoot.transform.childCount - 1);
            go = pooled.gameObject;
            pooled.SetParent(parentTrans, false);
            pooled.localPosition = Vector3.zero;
            pooled.localRotation = Quaternion.identity;
            pooled.localScale = Vector3.one;
        }
        else if (prefab != null)
        {
            go = AddChild(parentTrans != null ? parentTrans.gameObject : null, prefab);
        }
        if (go != null)
        {
            go.transform.SetAsLastSibling();
            go.SetActive(true);
        }
        return go;
    }

    /// <summary>Moves the children of parent from index start on into hideRoot, inactive, for GetChild to reuse.</summary>
    public static void HideChildren(GameObject parent, GameObject hideRoot, int start = 0)
    {
        if (parent != null)
        {
            HideChildren(parent.transform, hideRoot, start);
        }
    }

    public static void HideChildren(Component parent, GameObject hideRoot, int start = 0)
    {
        if (parent == null || hideRoot == null)
        {
            return;
        }
        Transform t = parent.transform;
        for (int i = t.childCount - 1; i >= start && i >= 0; --i)
        {
            HideChild(hideRoot, t.GetChild(i).gameObject);
        }
    }

    /// <summary>Moves one object into hideRoot, inactive.</summary>
    public static void HideChild(GameObject hideRoot, GameObject go)
    {
        if (hideRoot == null || go == null)
        {
            return;
        }
        go.SetActive(false);
        go.transform.SetParent(hideRoot.transform, false);
    }

    /// <summary>The component of the object, added when it has none.</summary>
    public static T GetAndAddComponent<T>(GameObject go) where T : Component
    {
        if (go == null)
        {
            return null;
        }
        T comp = go.GetComponent<T>();
        if (comp == null)
        {
            comp = go.AddComponent<T>();
        }
        return comp;
    }

    public static T GetAndAddComponent<T>(Component comp) where T : Component
    {
        return comp != null ? GetAndAddComponent<T>(comp.gameObject) : null;
    }

    public static T AddMissingComponent<T>(GameObject go) where T : Component
    {
        return GetAndAddComponent<T>(go);
    }

    /// <summary>A new sprite child of parent.</summary>
    public static UISprite AddSprite(GameObject parent, UIAtlas atlas, string spriteName, int depth)
    {
        GameObject go = AddChild(parent);
        go.name = "Sprite";
        UISprite sprite = go.AddComponent<UISprite>();
        sprite.atlas = atlas;
        sprite.spriteName = spriteName;
        sprite.depth = depth;
        return sprite;
    }

    /// <summary>Gives the object a box collider the size of its widget (or of the widgets under it).</summary>
    public static void AddWidgetCollider(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        BoxCollider box = go.GetComponent<BoxCollider>();
        if (box == null)
        {
            box = go.AddComponent<BoxCollider>();
        }
        UIWidget widget = go.GetComponent<UIWidget>();
        if (widget != null)
        {
            widget.ResizeCollider();
            return;
        }
        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(go.transform, go.transform);
        box.center = b.center;
        box.size = new Vector3(b.size.x, b.size.y, 0f);
    }

    /// <summary>The depth at which events reach the object: its widget's depth, or the lowest depth of the widgets under it.</summary>
    public static int CalculateRaycastDepth(GameObject go)
    {
        UIWidget w = go.GetComponent<UIWidget>();
        if (w != null)
        {
            return w.raycastDepth;
        }
        UIWidget[] widgets = go.GetComponentsInChildren<UIWidget>();
        if (widgets.Length == 0)
        {
            return 0;
        }
        int depth = int.MaxValue;
        for (int i = 0; i < widgets.Length; ++i)
        {
            if (widgets[i].enabled)
            {
                depth = Mathf.Min(depth, widgets[i].raycastDepth);
            }
        }
        return depth;
    }

    /// <summary>The first component of type T on the object or one of its parents.</summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null)
        {
            return null;
        }
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            T comp = t.GetComponent<T>();
            if (comp != null)
            {
                return comp;
            }
        }
        return null;
    }

    /// <summary>Every component of type T on the object and under it, inactive ones included.</summary>
    public static List<T> FindInChildren<T>(GameObject go) where T : Component
    {
        List<T> found = new List<T>();
        if (go != null)
        {
            found.AddRange(go.GetComponentsInChildren<T>(true));
        }
        return found;
    }

    public static void SetActive(GameObject go, bool state)
    {
        SetActive(go, state, true);
    }

    /// <summary>Activates or deactivates the object; compatibilityMode also activates its children.</summary>
    public static void SetActive(GameObject go, bool state, bool compatibilityMode)
    {
        if (go == null)
        {
            return;
        }
        if (state && compatibilityMode)
        {
            Transform t = go.transform;
            for (int i = 0; i < t.childCount; ++i)
            {
                t.GetChild(i).gameObject.SetActive(true);
            }
        }
        go.SetActive(state);
    }

    /// <summary>Activates or deactivates every child of the object.</summary>
    public static void SetActiveChildren(GameObject go, bool state)
    {
        Transform t = go.transform;
        for (int i = 0; i < t.childCount; ++i)
        {
            t.GetChild(i).gameObject.SetActive(state);
        }
    }

    public static int GetActiveChildCount(Transform t)
    {
        int count = 0;
        for (int i = 0; i < t.childCount; ++i)
        {
            if (t.GetChild(i).gameObject.activeSelf)
            {
                ++count;
            }
        }
        return count;
    }

    /// <summary>Puts the object and everything under it on the layer.</summary>
    public static void SetChildLayer(Transform t, int layer)
    {
        if (t == null)
        {
            return;
        }
        t.gameObject.layer = layer;
        for (int i = 0; i < t.childCount; ++i)
        {
            SetChildLayer(t.GetChild(i), layer);
        }
    }

    /// <summary>Detaches and destroys every child.</summary>
    public static void DestroyChildren(this Transform t)
    {
        if (t == null)
        {
            return;
        }
        while (t.childCount > 0)
        {
            Transform child = t.GetChild(t.childCount - 1);
            child.SetParent(null, false);
            Object.Destroy(child.gameObject);
        }
    }

    /// <summary>Detaches the object from its parent and destroys it.</summary>
    public static void Destroy(Object obj)
    {
        if (obj == null)
        {
            return;
        }
        GameObject go = obj as GameObject;
        if (go != null)
        {
            go.transform.SetParent(null, false);
        }
        Object.Destroy(obj);
    }
}
