// Stand-in for the host project's widget list (AttributeList): the MonoBehaviour on a prefab that lists its widgets by index for the panel code. On a blank placeholder an index asked for gets a blank widget.
using System;
using System.Collections.Generic;
using UnityEngine;

public class AttributeList : MonoBehaviour
{
    public readonly BlankFillList<GameObject> m_lstGameObj;
    public readonly BlankFillList<UILabel> m_lstLabel;
    public readonly BlankFillList<UIButton> m_lstUIButton;
    public readonly BlankFillList<UISprite> m_lstSprite;
    public readonly BlankFillList<UITexture> m_lstTexture;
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
    public readonly List<AnimationCurve> m_lstAnimCurve = new List<AnimationCurve>();
    public readonly List<int> m_lstIntValue = new List<int>();
    public readonly List<float> m_lstFloatValue = new List<float>();

    public AttributeList()
    {
        m_lstGameObj = new BlankFillList<GameObject>(i => NewChild("GameObj" + i));
        m_lstLabel = new BlankFillList<UILabel>(i => NewChild("Label" + i).AddComponent<UILabel>());
        m_lstUIButton = new BlankFillList<UIButton>(i => NewChild("Button" + i).AddComponent<UIButton>());
        m_lstSprite = new BlankFillList<UISprite>(i => NewChild("Sprite" + i).AddComponent<UISprite>());
        m_lstTexture = new BlankFillList<UITexture>(i => NewChild("Texture" + i).AddComponent<UITexture>());
    }

    private GameObject NewChild(string name)
    {
        GameObject child = new GameObject(name);
        if (gameObject != null)
        {
            child.transform.parent = transform;
            // A blank widget of a placeholder prefab stands for a part of it, so it fills in too.
            child.m_IsPlaceholder = gameObject.m_IsPlaceholder;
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

    public new T this[int index]
    {
        get
        {
            while (index >= Count)
            {
                Add(m_MakeBlank(Count));
            }
            return base[index];
        }
        set
        {
            while (index >= Count)
            {
                Add(m_MakeBlank(Count));
            }
            base[index] = value;
        }
    }
}
