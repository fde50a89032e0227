/*
 * Helpers for common NGUI and Unity UI tasks: sprites, atlases, labels and colours, toggling
 * objects, reparenting with a reset local transform, single click handlers and scroll-view
 * offsets. Most helpers do nothing when their target is null. Parsed colours are cached in a
 * shared static dictionary keyed by the hex string, so repeat lookups skip parsing.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public static class UIChecker
{
    /// <summary>
    /// Filled by getColorByString the first time each string is parsed successfully.
    /// </summary>
    public static Dictionary<string, Color> colorDic = new Dictionary<string, Color>();

    public static void UpdateAnchors(UIRect uirect)
    {
        uirect?.UpdateAnchors();
    }

    public static void SetSprite(UISprite sp, string spriteName, UIAtlas atlas)
    {
        if (null != sp)
        {
            // A null atlas is passed through and clears the sprite's atlas before the name is set.
            SetAtlas(sp, atlas);
            sp.spriteName = spriteName;
        }
    }

    public static void SetSprite(UISprite sp, string spriteName)
    {
        if (null != sp)
        {
            sp.spriteName = spriteName;
        }
    }

    public static void SetAtlas(UISprite sprite, UIAtlas vAtlas = null)
    {
        if (sprite == null)
            return;
        if (null != vAtlas)
        {
            sprite.atlas = vAtlas;
        }
        else
        {
            sprite.atlas = null;
        }
    }

    public static void SetActive(GameObject obj, bool active = true)
    {
        if (obj == null)
            return;
        // SetActive is called only when the state differs, skipping redundant calls.
        if (obj.activeSelf != active)
            obj.SetActive(active);
    }

    public static void SetActive(Transform obj, bool active)
    {
        if (obj == null)
            return;
        SetActive(obj.gameObject, active);
    }

    /// <summary>
    /// Every SetParent overload converts its arguments to transforms and ends in the three-argument
    /// version; a null child or parent makes it do nothing.
    /// </summary>
    public static void SetParent(GameObject child, GameObject parent)
    {
        SetParent(child?.transform, parent?.transform);
    }

    public static void SetParent(Transform child, GameObject parent)
    {
        SetParent(child, parent == null ? null : parent.transform);
    }

    public static void SetParent(GameObject child, Transform parent)
    {
        SetParent(child?.transform, parent);
    }

    public static void SetParent(Transform childTr, Transform parent)
    {
        if (null == childTr || null == parent)
            return;
        SetParent(childTr, parent, true);
    }

    public static void SetParent(Transform childTr, Transform parent, bool active = true)
    {
        if (null == childTr || null == parent)
            return;
        childTr.SetParent(parent);
        // After reparenting, local position, rotation and scale are reset so the child sits at the
        // parent's origin with unit scale, then it is shown or hidden as asked.
        childTr.localPosition = Vector3.zero;
        childTr.localScale = Vector3.one;
        childTr.localEulerAngles = Vector3.zero;
        SetActive(childTr, active);
    }

    public static void AddClick(UIButton btn, EventDelegate.Callback onClick)
    {
        // Existing handlers are cleared first, so a button keeps only the latest callback.
        if (btn != null && btn.onClick.Count > 0 && btn != null)
            btn.onClick.Clear();
        if (btn != null)
            btn.onClick.Add(new EventDelegate(onClick));
    }

    public static void AddClick(UIButton btn, EventDelegate.CallbackWithGO onClick)
    {
        if (btn?.onClick.Count > 0)
            btn?.onClick.Clear();
        // The wrapper passes the button's own GameObject and skips a null callback.
        btn?.onClick.Add(new EventDelegate(() => { onClick?.Invoke(btn.gameObject); }));
    }

    public static UIButton AddBtnAndClick(GameObject go, EventDelegate.Callback onClick)
    {
        UIButton btn = go.GetComponent<UIButton>();
        if (null == btn)
            btn = go.AddComponent<UIButton>();
        AddClick(btn, onClick);
        return btn;
    }

    public static UIButton AddBtnAndClick(GameObject go, EventDelegate.CallbackWithGO onClick)
    {
        UIButton btn = go.GetComponent<UIButton>();
        if (null == btn)
            btn = go.AddComponent<UIButton>();
        // Here the callback receives go, the object given to this method.
        AddClick(btn, () => { onClick?.Invoke(go); });
        return btn;
    }

    public static UIButton AddBtnAndClick(Transform go, EventDelegate.Callback onClick)
    {
        return AddBtnAndClick(go.gameObject, onClick);
    }

    public static void SetEnable(UIButton btn, bool active)
    {
        if (null != btn)
            btn.isEnabled = active;
    }

    public static void SetLabel(UILabel label, string content)
    {
        if (label == null)
            return;
        // Null and empty content both leave the label with an empty string.
        if (String.IsNullOrEmpty(content))
        {
            label.text = string.Empty;
        }
        else
        {
            label.text = content;
        }
    }

    public static void SetLabelColor(UILabel label, string color)
    {
        if (label == null)
            return;
        // Drops the first and last characters, so a bracketed value such as [ff0000ff] becomes
        // ff0000ff before parsing.
        color = color.Substring(1, color.Length - 2);
        label.color = getColorByString(color);
    }

    /// <summary>
    /// Parses an 8-digit RRGGBBAA hex string, or a 10-character one whose first and last characters
    /// are skipped; any other length returns white and is not cached.
    /// </summary>
    public static Color getColorByString(string str)
    {
        Color color;
        if (colorDic.TryGetValue(str, out color) == true)
            return color;
        int iStart = 0;
        int iEnd = 0;
        if (str.Length == 10)
        {
            iStart = 1;
            iEnd = 9;
        }
        else if (str.Length == 8)
        {
            iStart = 0;
            iEnd = 8;
        }
        else
        {
            return Color.white;
        }
        int r = 0, g = 0, b = 0, a = 0;
        int count1 = 0;
        char c;
        for (int i = iStart; i < iEnd; i++)
        {
            c = str[i];
            // Lowercase subtracts 87 and uppercase 55 so both 'a' and 'A' map to 10; anything else
            // is read as a decimal digit.
            if (c >= 'a')
            {
                count1 = 16 * count1 + c - 87;
            }
            else if (c >= 'A')
            {
                count1 = 16 * count1 + c - 55;
            }
            else
            {
                count1 = 16 * count1 + c - '0';
            }
            // Digits build up in pairs, and at offsets 1, 3, 5 and 7 the pair is stored and reset;
            // for ff8000ff this gives r 255, g 128, b 0, a 255.
            switch (i - iStart)
            {
                case 1:
                    r = count1;
                    count1 = 0;
                    break;
                case 3:
                    g = count1;
                    count1 = 0;
                    break;
                case 5:
                    b = count1;
                    count1 = 0;
                    break;
                case 7:
                    a = count1;
                    count1 = 0;
                    break;
            }
        }
        // Channels are scaled from 0–255 to 0–1 before caching.
        color = new Color(r / 255f, g / 255f, b / 255f, a / 255f);
        colorDic.Add(str, color);
        return color;
    }

    public static void SetScrollViewOffset(UIScrollView sc, float offsetY, bool isNeedResetPosition = true,
        float offsetX = 0.0f)
    {
        if (sc == null)
            return;
        // Resetting first makes the shift apply from the view's reset position.
        if (isNeedResetPosition)
            sc.ResetPosition();
        var panel = sc.GetComponent<UIPanel>();
        if (panel == null)
            return;
        // The panel moves by the offset while its clip offset moves the opposite way, so the
        // visible window stays put and the content scrolls; offsetY 100 raises the panel 100 units
        // and lowers the clip offset by 100.
        panel.clipOffset = panel.clipOffset + new Vector2(-offsetX, -offsetY);
        panel.transform.localPosition = panel.transform.localPosition + new Vector3(offsetX, offsetY);
    }
}
