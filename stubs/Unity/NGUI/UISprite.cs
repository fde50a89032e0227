// Stand-in for NGUI (Unity UI plug-in): a sprite from an atlas; keeps its atlas and sprite name.
using UnityEngine;

public class UISprite : UIBasicSprite
{
    private UIAtlas m_Atlas;

    private string m_SpriteName;

    public UIAtlas atlas
    {
        get { return m_Atlas; }
        set { m_Atlas = value; }
    }

    public string spriteName
    {
        get { return m_SpriteName; }
        set { m_SpriteName = value; }
    }

    /// <summary>The atlas's data for the current sprite, or null.</summary>
    public UISpriteData GetAtlasSprite()
    {
        return m_Atlas != null ? m_Atlas.GetSprite(m_SpriteName) : null;
    }

    public override int minWidth
    {
        get
        {
            if (m_Type == Type.Sliced || m_Type == Type.Advanced)
            {
                UISpriteData sp = GetAtlasSprite();
                if (sp != null)
                {
                    int min = sp.borderLeft + sp.borderRight;
                    return Mathf.Max(base.minWidth, (min & 1) == 1 ? min + 1 : min);
                }
            }
            return base.minWidth;
        }
    }

    public override int minHeight
    {
        get
        {
            if (m_Type == Type.Sliced || m_Type == Type.Advanced)
            {
                UISpriteData sp = GetAtlasSprite();
                if (sp != null)
                {
                    int min = sp.borderTop + sp.borderBottom;
                    return Mathf.Max(base.minHeight, (min & 1) == 1 ? min + 1 : min);
                }
            }
            return base.minHeight;
        }
    }

    /// <summary>Simple and filled sprites take their art's size; blank (missing) art has no size and keeps the widget's.</summary>
    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        if (m_Type != Type.Simple && m_Type != Type.Filled)
        {
            return;
        }
        UISpriteData sp = GetAtlasSprite();
        if (sp == null || sp.width <= 0 || sp.height <= 0)
        {
            return;
        }
        int x = sp.width + sp.paddingLeft + sp.paddingRight;
        int y = sp.height + sp.paddingTop + sp.paddingBottom;
        if ((x & 1) == 1)
        {
            ++x;
        }
        if ((y & 1) == 1)
        {
            ++y;
        }
        SetDimensions(x, y);
    }
}
