// Stand-in for NGUI (Unity UI plug-in): the common part of sprites and textures (type, flip, fill).
using UnityEngine;

public abstract class UIBasicSprite : UIWidget
{
    public enum Type
    {
        Simple,
        Sliced,
        Tiled,
        Filled,
        Advanced,
    }

    public enum Flip
    {
        Nothing,
        Horizontally,
        Vertically,
        Both,
    }

    protected Type m_Type = Type.Simple;
    protected Flip m_Flip = Flip.Nothing;
    protected float m_FillAmount = 1f;

    public Type type
    {
        get { return m_Type; }
        set { m_Type = value; }
    }

    public Flip flip
    {
        get { return m_Flip; }
        set { m_Flip = value; }
    }

    /// <summary>How much of a Filled sprite shows, from 0 to 1.</summary>
    public float fillAmount
    {
        get { return m_FillAmount; }
        set { m_FillAmount = Mathf.Clamp01(value); }
    }
}
