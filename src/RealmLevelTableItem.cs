/*
 * Drives the look of one entry in a level table: a name label, a background sprite, one shared
 * frame sprite and four effect objects. The lit, half-lit and dark states each set the lit effect,
 * the achieve effect, the frames and the background sprite together, so callers pick a state
 * instead of toggling parts. Separate font methods set size, overflow and a fixed colour for big
 * or small levels. SetClipRect pushes one clip rectangle into the renderers of all four effects'
 * particle systems so the particles can be clipped to a region.
 */
using Garrevex;
using UnityEngine;

public class RealmLevelTableItem : ComponentBase
{
    public UILabel m_nameLabel;
    public UISprite m_bg;
    public UISprite m_frame;
    public GameObject m_lightenedEffect;
    public GameObject m_achieveEffect;
    public GameObject m_bigLevelFrameEffect;
    public GameObject m_smallLevelFrameEffect;
    /// <summary>
    /// Created on the first clip call and reused for every renderer, so clipping allocates only
    /// once per item.
    /// </summary>
    MaterialPropertyBlock m_prop;
    /// <summary>
    /// The level data stored on the item; nothing in this class reads these three properties.
    /// </summary>
    public eBigLevel BigLevel { get; set; }
    public eSmallLevel SmallLevel { get; set; }
    public bool IsBig { get; set; }

    public void SetName(string name)
    {
        m_nameLabel.text = name;
    }

    /// <summary>
    /// The lit state; a big level shows the big frame, while any other level hides both frames,
    /// since both hide calls turn off the same m_frame object.
    /// </summary>
    public void LightenEffect(bool isBigLighten)
    {
        m_lightenedEffect.SetActive(true);
        if (isBigLighten)
        {
            ShowBigFrame(true);
        }
        else
        {
            HideOnlyBigFrame();
            HideOnlySmallFrame();
        }
        ShowAchieveEffect(true);
        m_bg.spriteName = "1";
    }

    /// <summary>
    /// The four font methods differ only in colour; each sets size 32 and lets the label grow in
    /// height for long names.
    /// </summary>
    public void BigLevelLightenFont()
    {
        m_nameLabel.fontSize = 32;
        m_nameLabel.overflowMethod = UILabel.Overflow.ResizeHeight;

        m_nameLabel.color = new Color(253f / 255f, 164f / 255f, 69f / 255f);
    }

    public void BigLevelDarkFont()
    {
        m_nameLabel.fontSize = 32;
        m_nameLabel.overflowMethod = UILabel.Overflow.ResizeHeight;

        m_nameLabel.color = new Color(244f / 255f, 214f / 255f, 176f / 255f);
    }

    public void SmallLevelLightenFont()
    {
        m_nameLabel.fontSize = 32;
        m_nameLabel.overflowMethod = UILabel.Overflow.ResizeHeight;

        m_nameLabel.color = new Color(253f / 255f, 215f / 255f, 115f / 255f);
    }

    public void SmallLevelDarkFont()
    {
        m_nameLabel.fontSize = 32;
        m_nameLabel.overflowMethod = UILabel.Overflow.ResizeHeight;

        m_nameLabel.color = new Color(238f / 255f, 231f / 255f, 208f / 255f);
    }

    /// <summary>
    /// The partly lit state shows the small frame and its effect but leaves the lit and achieve
    /// effects off.
    /// </summary>
    public void HalfLightenEffect()
    {
        ShowSmallFrame(true);
        m_lightenedEffect.SetActive(false);
        ShowAchieveEffect(false);
        m_bg.spriteName = "2";
    }

    public void DarkenEffect()
    {
        m_lightenedEffect.SetActive(false);
        ShowAchieveEffect(false);
        HideOnlyBigFrame();
        HideOnlySmallFrame();
        m_bg.spriteName = "2";
    }

    public void ShutDownEffect()
    {
    }

    /// <summary>
    /// The big and small frame effects are always set opposite to each other, so
    /// ShowBigFrame(false) turns the small frame effect on while hiding the frame sprite.
    /// </summary>
    public void ShowBigFrame(bool isShow)
    {
        m_frame.gameObject.SetActive(isShow);
        m_frame.spriteName = "big_level_frame";
        m_bigLevelFrameEffect.SetActive(isShow);
        m_smallLevelFrameEffect.SetActive(!isShow);
    }

    public void HideOnlyBigFrame()
    {
        m_frame.gameObject.SetActive(false);
        m_bigLevelFrameEffect.SetActive(false);
    }

    public void HideOnlySmallFrame()
    {
        m_frame.gameObject.SetActive(false);
        m_smallLevelFrameEffect.SetActive(false);
    }

    /// <summary>
    /// The frame sprite is turned on whatever isShow is; only the two frame effects follow the
    /// flag, the same way round as in ShowBigFrame.
    /// </summary>
    public void ShowSmallFrame(bool isShow)
    {
        m_frame.gameObject.SetActive(true);
        m_frame.spriteName = "small_level_frame";
        m_bigLevelFrameEffect.SetActive(!isShow);
        m_smallLevelFrameEffect.SetActive(isShow);
    }

    public void ShowAchieveEffect(bool isShow)
    {
        m_achieveEffect.SetActive(isShow);
    }

    public void SetClipRect(float fStartX,float fStartY,float fEndX,float fEndY)
    {
        SetEffectClipRect(m_lightenedEffect, fStartX, fStartY, fEndX, fEndY);
        SetEffectClipRect(m_achieveEffect, fStartX, fStartY, fEndX, fEndY);
        SetEffectClipRect(m_bigLevelFrameEffect, fStartX, fStartY, fEndX, fEndY);
        SetEffectClipRect(m_smallLevelFrameEffect, fStartX, fStartY, fEndX, fEndY);

    }
    void SetEffectClipRect(GameObject m_objEffect, float fStartX, float fStartY, float fEndX, float fEndY)
    {
        // Includes every particle system below the effect, so nested sub-emitters are clipped as
        // well.
        ParticleSystem[] particleSystem = m_objEffect.GetComponentsInChildren<ParticleSystem>();
        if (m_prop == null) m_prop = new MaterialPropertyBlock();
        for (int i = 0; i < particleSystem.Length; i++)
        {
            var renderer = particleSystem[i].GetComponent<Renderer>();
            if (renderer != null)
            {
                // The renderer's current block is read first so its other properties survive; only
                // the four clip values are overwritten before it is written back.
                renderer.GetPropertyBlock(m_prop);
                m_prop.SetFloat(ShaderProp.MinX, fStartX);
                m_prop.SetFloat(ShaderProp.MinY, fStartY);
                m_prop.SetFloat(ShaderProp.MaxX, fEndX);
                m_prop.SetFloat(ShaderProp.MaxY, fEndY);

                renderer.SetPropertyBlock(m_prop);
            }
        }
    }
}
