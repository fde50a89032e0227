// Stand-in for the host project's widget list (AttributeList): the MonoBehaviour on a prefab that lists its widgets by index for the panel code. On a blank placeholder an index asked for gets a blank widget.
using System;
using System.Collections.Generic;
using UnityEngine;

public class AttributeList : MonoBehaviour
{
    private readonly BlankFillList<GameObject> m_GameObjs;
    private readonly BlankFillList<UILabel> m_Labels;
    private readonly BlankFillList<UIButton> m_UIButtons;
    private readonly BlankFillList<UISprite> m_Sprites;
    private readonly BlankFillList<UITexture> m_Textures;

    // A blank placeholder's lists hold as many blank widgets as the largest index the panel code
    // reads from each (m_lstGameObj[91], m_lstLabel[52], m_lstUIButton[24], m_lstSprite[11],
    // m_lstTexture[3]): code that copies a list into a plain List<T> indexes it without filling in.
    public BlankFillList<GameObject> m_lstGameObj { get { return Filled(m_GameObjs, 92); } }
    public BlankFillList<UILabel> m_lstLabel { get { return Filled(m_Labels, Described("labels", 53)); } }
    public BlankFillList<UIButton> m_lstUIButton { get { return Filled(m_UIButtons, 25); } }
    public BlankFillList<UISprite> m_lstSprite { get { return Filled(m_Sprites, 12); } }
    public BlankFillList<UITexture> m_lstTexture { get { return Filled(m_Textures, 4); } }
    private readonly List<Font> m_Fonts = new List<Font>();

    /// <summary>The prefab's fonts; a blank placeholder's list holds one dynamic font.</summary>
    public List<Font> m_lstFont
    {
        get
        {
            if (m_Fonts.Count == 0 && gameObject != null && gameObject.m_IsPlaceholder)
            {
                m_Fonts.Add(new Font("Font0"));
            }
            return m_Fonts;
        }
    }
    // The curve list gives a flat curve for an index past its end (the destiny pages read m_lstAnimCurve[0]).
    public readonly BlankFillList<AnimationCurve> m_lstAnimCurve = new BlankFillList<AnimationCurve>(i => new AnimationCurve());
    // The value lists give a zero for an index past their end (UIMoneyOpt reads m_lstIntValue[0..1]);
    // code that checks their Count first (MyChatLabel's sizes) finds them empty and keeps its defaults.
    public readonly BlankFillList<int> m_lstIntValue = new BlankFillList<int>(i => 0);
    public readonly BlankFillList<float> m_lstFloatValue = new BlankFillList<float>(i => 0f);

    public AttributeList()
    {
        m_GameObjs = new BlankFillList<GameObject>(i => NewChild("GameObj" + i));
        m_Labels = new BlankFillList<UILabel>(i => NewChild("Label" + i).AddComponent<UILabel>());
        // A list entry that the description makes another part (`same`) keeps that part's button, as the prefab's one button.
        m_UIButtons = new BlankFillList<UIButton>(i => { GameObject part = NewChild("Button" + i); return part.GetComponent<UIButton>() ?? part.AddComponent<UIButton>(); });
        m_Sprites = new BlankFillList<UISprite>(i => NewChild("Sprite" + i).AddComponent<UISprite>());
        m_Textures = new BlankFillList<UITexture>(i => NewChild("Texture" + i).AddComponent<UITexture>());
    }

    private BlankFillList<T> Filled<T>(BlankFillList<T> list, int count)
    {
        if (list.Count < count && gameObject != null && gameObject.m_IsPlaceholder && !gameObject.m_Destroyed)
        {
            list.FillTo(count);
        }
        return list;
    }

    /// <summary>A list's length that the prefab's description gives for this part (`GameObj4<TAB>labels<TAB>12`), as the prefab's list holds it; else the count.</summary>
    private int Described(string key, int count)
    {
        string described = gameObject != null ? PlaceholderPrefab.Value(gameObject, key) : null;
        return described != null ? int.Parse(described) : count;
    }

    private GameObject NewChild(string name)
    {
        GameObject child = new GameObject(name);
        if (gameObject != null)
        {
            child.transform.parent = transform;
            // A blank widget of a placeholder prefab stands for a part of it, so it fills in too.
            child.m_IsPlaceholder = gameObject.m_IsPlaceholder;
            PlaceholderPrefab.Describe(child);
            // The description can say that the list's entry is a part found elsewhere in the prefab
            // (`GameObj1<TAB>same<TAB>Right/TabBtns/RightTabBtns`), as a prefab's list holds its parts.
            Transform same = PlaceholderPrefab.Part<Transform>(child, "same");
            if (same != null)
            {
                child.transform.parent = null;
                GameObject.Destroy(child);
                return same.gameObject;
            }
        }
        return child;
    }
}

/// <summary>A list whose entries past its end are made blank the first time their index is asked for.</summary>
public class BlankFillList<T> : List<T>
{
    private readonly Func<int, T> m_MakeBlank;

    public BlankFillList(Func<int, T> makeBlank)
    {
        m_MakeBlank = makeBlank;
    }

    public void FillTo(int count)
    {
        while (Count < count)
        {
            Add(m_MakeBlank(Count));
        }
    }

    public new T this[int index]
    {
        get
        {
            FillTo(index + 1);
            return base[index];
        }
        set
        {
            FillTo(index + 1);
            base[index] = value;
        }
    }
}
