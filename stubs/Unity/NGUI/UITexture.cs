// Stand-in for NGUI (Unity UI plug-in): a widget that shows a whole texture; keeps its texture and material.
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

    /// <summary>The material set on the widget (null when none).</summary>
    public Material material
    {
        get { return m_Material; }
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
