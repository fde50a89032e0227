// Stand-in for NGUI (Unity UI plug-in): the UI event system; a host program clicks objects through UICamera.Click.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    /// <summary>The state of one touch (or the mouse).</summary>
    public class MouseOrTouch
    {
        public Vector2 pos;
        public Vector2 lastPos;
        public Vector2 delta;
        public GameObject current;
        public GameObject pressed;
        public float clickTime;
    }

    public delegate void VoidDelegate(GameObject go);

    /// <summary>Every enabled UI camera, the first one handling the events.</summary>
    public static readonly List<UICamera> list = new List<UICamera>();

    /// <summary>The touch being processed (the last one when none is).</summary>
    public static MouseOrTouch currentTouch = new MouseOrTouch();

    /// <summary>The last raycast hit of an event; its point is the clicked object's position.</summary>
    public static RaycastHit lastHit;

    public static Vector3 lastWorldPosition = Vector3.zero;

    /// <summary>Called with the clicked object after the click has been sent to it.</summary>
    public static VoidDelegate onClickAfter;

    /// <summary>A second click on an object within this many seconds also sends it OnDoubleClick.</summary>
    private const float DoubleClickTime = 0.35f;

    private static GameObject s_Selected;
    private static GameObject s_LastClicked;
    private static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_Handlers = new Dictionary<Type, Dictionary<string, MethodInfo>>();

    /// <summary>The camera of the first UI camera.</summary>
    public static Camera mainCamera
    {
        get
        {
            UICamera first = list.Count > 0 ? list[0] : null;
            return first != null ? first.GetComponent<Camera>() : null;
        }
    }

    /// <summary>The object that has the focus; changing it sends OnSelect(false) and OnSelect(true).</summary>
    public static GameObject selectedObject
    {
        get { return s_Selected; }
        set
        {
            if (s_Selected == value)
            {
                return;
            }
            GameObject old = s_Selected;
            s_Selected = value;
            if (old != null)
            {
                Notify(old, "OnSelect", false);
            }
            if (value != null)
            {
                Notify(value, "OnSelect", true);
            }
        }
    }

    /// <summary>
    /// Clicks the object as a touch would: OnPress(true), selection, OnPress(false), OnClick (and OnDoubleClick
    /// for a second click within 0.35 s of player-loop time), then onClickAfter. False when the object is missing or inactive.
    /// A button turned off (UIButton.isEnabled false, its Disabled state) or an object whose collider is off gets nothing: NGUI's
    /// isEnabled turns the collider off, and the touch misses it.
    /// </summary>
    public static bool Click(GameObject go)
    {
        if (go == null || !go.activeInHierarchy)
        {
            return false;
        }
        UIButton button;
        Collider collider;
        if ((go.TryGetComponent(out button) && button.state == UIButtonColor.State.Disabled) || (go.TryGetComponent(out collider) && !collider.enabled))
        {
            return true;
        }
        Vector3 world = go.transform.position;
        Camera cam = mainCamera;
        Vector2 screen = cam != null ? (Vector2)cam.WorldToScreenPoint(world) : Vector2.zero;
        MouseOrTouch touch = currentTouch;
        touch.lastPos = touch.pos;
        touch.pos = screen;
        touch.delta = Vector2.zero;
        touch.current = go;
        touch.pressed = go;
        lastWorldPosition = world;
        lastHit.point = world;

        Notify(go, "OnPress", true);
        selectedObject = go;
        Notify(go, "OnPress", false);

        float now = RealTime.time;
        bool isDouble = s_LastClicked == go && touch.clickTime > 0f && now - touch.clickTime < DoubleClickTime;
        touch.clickTime = now;
        s_LastClicked = go;
        Notify(go, "OnClick", null);
        if (isDouble)
        {
            Notify(go, "OnDoubleClick", null);
        }
        touch.pressed = null;
        if (onClickAfter != null)
        {
            onClickAfter(go);
        }
        return true;
    }

    /// <summary>Sends an event to every script of the object, as Unity's SendMessage does.</summary>
    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (go == null || !go.activeInHierarchy)
        {
            return;
        }
        MonoBehaviour[] scripts = go.FindComponents<MonoBehaviour>();
        for (int i = 0; i < scripts.Length; ++i)
        {
            MonoBehaviour script = scripts[i];
            if (script == null)
            {
                continue;
            }
            MethodInfo method = FindHandler(script.GetType(), funcName);
            if (method == null)
            {
                continue;
            }
            try
            {
                method.Invoke(script, method.GetParameters().Length == 0 ? null : new object[] { obj });
            }
            catch (TargetInvocationException e)
            {
                // As in Unity, a failing receiver is logged and the others still get the event.
                Debug.LogError(e.InnerException != null ? e.InnerException.ToString() : e.ToString());
            }
        }
    }

    private static MethodInfo FindHandler(Type type, string name)
    {
        Dictionary<string, MethodInfo> byName;
        if (!s_Handlers.TryGetValue(type, out byName))
        {
            byName = new Dictionary<string, MethodInfo>();
            s_Handlers[type] = byName;
        }
        MethodInfo found;
        if (byName.TryGetValue(name, out found))
        {
            return found;
        }
        const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
        {
            foreach (MethodInfo m in t.GetMethods(flags))
            {
                if (m.Name == name && m.GetParameters().Length <= 1)
                {
                    found = m;
                    break;
                }
            }
            if (found != null)
            {
                break;
            }
        }
        byName[name] = found;
        return found;
    }

    private void OnEnable()
    {
        if (!list.Contains(this))
        {
            list.Add(this);
        }
    }

    private void OnDisable()
    {
        list.Remove(this);
    }
}
