/*
 * Detaches the components under each child of a Transform from a root component, then destroys the
 * child GameObjects: deferred in play mode, immediately in the editor.
 */
using System.Collections.Generic;

using UnityEngine;

public static class ComponentTools
{
    //销毁一个子节点
    public static void DestroyChildrenComponents(Transform t, ComponentBase rootComp)
    {
        bool bPlaying = Application.isPlaying;
        // Walks backwards because unparenting or destroying a child takes it out of t and shifts
        // later indices.
        for (int i = t.childCount - 1; i >= 0; i--)
        {
            Transform child = t.GetChild(i);
            // includeInactive defaults to false, so components under self-inactive objects are not
            // detached here.
            List<ComponentBase> components = ComponentFactory.Inst.GetComponentsInChildren<ComponentBase>(child.gameObject);
            if (null != components)
            {
                for (int k = 0; k < components.Count; k++)
                {
                    ComponentBase comp = components[k];
                    if(comp != null)
                        rootComp.RemoveChildComponent(comp);
                }
            }
            components = null;
            /// UI层的child 销毁策略
            if (null == child.gameObject) return;
            {
                if (bPlaying)
                {
                    // Unparenting takes the child out of t at once, because Destroy acts only at
                    // the end of the frame.
                    child.parent = null;
                    GameObject.Destroy(child.gameObject);
                }
                else
                {
                    GameObject.DestroyImmediate(child.gameObject);
                }
            }
        }
    }
}
