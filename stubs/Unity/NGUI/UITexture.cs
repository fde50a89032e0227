// Stand-in for NGUI (Unity UI plug-in): a widget that shows a whole texture; keeps its texture and material (on a blank placeholder, a blank material).
using UnityEngine;

public class UITexture : UIBasicSprite
{
    private Texture m_Texture;

    private Material m_Material;

    public Texture mainTexture
    {
        get { return m_Texture; }
        set { m_Texture = value; }
    }

    /// <summary>The material set on the widget (null when none); a texture of a blank placeholder
    /// prefab has a blank one, standing for the prefab's own.</summary>
    public Material material
    {
        get
        {
            if (m_Material == null && gameObject != null && gameObject.m_IsPlaceholder)
            {
                m_Material = new Material((Shader)null);
            }
            return m_Material;
        }
        set { m_Material = value; }
    }

    /// <summary>Simple and filled textures take the texture's size.</summary>
    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        if (m_Type != Type.Simple && m_Type != Type.Filled)
        {
            return;
        }
        Texture tex = m_Texture;
        if (tex == null || tex.width <= 0 || tex.height <= 0)
        {
            return;
        }
        int x = tex.width;
        int y = tex.height;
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
