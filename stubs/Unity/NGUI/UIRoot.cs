// Stand-in for NGUI (Unity UI plug-in): the root of a UI tree, which fixes the virtual screen height.
using System.Collections.Generic;
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    /// <summary>Every enabled root.</summary>
    public static readonly List<UIRoot> list = new List<UIRoot>();

    public int manualWidth = 1280;
    public int manualHeight = 720;
    public bool fitWidth;
    public bool fitHeight = true;

    /// <summary>The height of the screen in UI pixels, following the fit settings.</summary>
    public int activeHeight
    {
        get
        {
            float aspect = Screen.height > 0 ? Screen.width / (float)Screen.height : 1f;
            float initialAspect = manualHeight > 0 ? manualWidth / (float)manualHeight : 1f;
            if (fitWidth && fitHeight)
            {
                return aspect < initialAspect ? Mathf.RoundToInt(manualWidth / aspect) : manualHeight;
            }
            if (fitWidth)
            {
                return Mathf.RoundToInt(manualWidth / aspect);
            }
            return manualHeight;
        }
    }

    /// <summary>The screen's size in UI pixels of the first root (in screen pixels when there is no root).</summary>
    internal static Vector2 GetScreenSize()
    {
        float w = Screen.width;
        float h = Screen.height;
        if (list.Count == 0 || h <= 0f)
        {
            return new Vector2(w, h);
        }
        float height = list[0].activeHeight;
        return new Vector2(height * w / h, height);
    }

    private void Awake()
    {
        Register();
    }

    private void OnEnable()
    {
        Register();
    }

    private void OnDisable()
    {
        list.Remove(this);
    }

    private void Register()
    {
        if (!list.Contains(this))
        {
            list.Add(this);
        }
    }
}
