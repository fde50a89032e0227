/*
 * Edits a dyed part's colour through three sliders in HSV form. Init and OnColorChange load an int
 * colour into the sliders without notifying, then refresh the percentage labels and the hue
 * swatch. Each change handler reads its slider, clamps the value and stores it. SetPartColor then
 * rebuilds an int colour from the three stored components, sends it to FittingDyeLogic and marks
 * the part unit as custom-coloured. The handlers are attached one frame late through a coroutine,
 * and Init has to run before any user change because SetPartColor calls the dye logic.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class AvatarCustomColor : ComponentBase
{
    private UISlider m_HProgress;
    private UISlider m_LProgress;
    private UISlider m_SProgress;
    private UILabel m_LLabel;
    private UILabel m_SLabel;
    private UISprite m_SSprite;

    private FittingDyeLogic m_FittingDyeLogic;
    private AvatarPartUnit m_AvatarPartUnit;

    /// <summary>
    /// True until the first change event, so the sound is skipped for the change each slider sends
    /// when it first starts, which the code rather than the player makes.
    /// </summary>
    bool m_bInitH = true;
    bool m_bInitL = true;
    bool m_bInitS = true;

    /// <summary>
    /// These are the components SetPartColor combines. Init fills all three from the unit's colour,
    /// and each handler overwrites only its own component with the clamped slider value.
    /// </summary>
    float m_fH = 0.0f;
    float m_fS = 0.0f;
    float m_fL = 0.0f;

    void Start()
    {
        StartCoroutineManager.inst.StartCoroutine(RegisterProgressBar());
    }

    public override void Awake()
    {
        m_LLabel = transform.Find("lProgressbar/Label").GetComponent<UILabel>();
        m_SLabel = transform.Find("sProgressbar/Label").GetComponent<UILabel>();
        m_SSprite = transform.Find("sProgressbar/Sprite (1)").GetComponent<UISprite>();

        m_HProgress = transform.Find("hProgressbar").GetComponent<UISlider>();
        m_LProgress = transform.Find("lProgressbar").GetComponent<UISlider>();
        m_SProgress = transform.Find("sProgressbar").GetComponent<UISlider>();
        OnEnable();

        StartCoroutineManager.inst.StartCoroutine(RegisterProgressBar());
    }

    /// <summary>
    /// Yields one frame, then appends the three onChange handlers.
    /// </summary>
    IEnumerator RegisterProgressBar()
    {
        yield return null;

        EventDelegate.Add(m_HProgress.onChange, OnHValueChange);
        EventDelegate.Add(m_LProgress.onChange, OnLValueChange);
        EventDelegate.Add(m_SProgress.onChange, OnSValueChange);
    }

    public void Init(FittingDyeLogic vFittingDyeLogic, AvatarPartUnit vUnit)
    {
        m_FittingDyeLogic = vFittingDyeLogic;
        m_AvatarPartUnit = vUnit;

        // OnColorChange keeps its HSV values in locals. The second RGBToHSV call is therefore what
        // fills m_fH, m_fS and m_fL, which SetPartColor reads later.
        OnColorChange(vUnit.Color);
        Color.RGBToHSV(FittingTool.ConvetIntToColor(vUnit.Color), out m_fH, out m_fS, out m_fL);
        SetLLabelValue(m_fL);
        SetSLabelValue(m_fS);
        SetSColor(m_fH);
    }

    public void OnColorChange(int nColor)
    {
        float fH;
        float fS;
        float fV;

        Color.RGBToHSV(FittingTool.ConvetIntToColor(nColor), out fH, out fS, out fV);
        // Passing false means onChange is not raised, so loading a colour neither plays the sound
        // nor writes a new colour back to the part.
        m_HProgress.Set(fH, false);
        m_SProgress.Set(fS, false);
        m_LProgress.Set(fV, false);

        SetLLabelValue(fV);
        SetSLabelValue(fS);
        SetSColor(fH);
    }

    public void OnHValueChange()
    {
        if (!m_bInitH)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(23030);
        }
        else
        {
            m_bInitH = false;
        }

        m_fH = m_HProgress.value;

        // Traced for a slider at 1.0: the swatch gets 0.999, then the clamp gives the part colour
        // a hue of 0.99. A slider at 0.0 leaves the swatch at 0 and gives the part 0.01.
        if (m_fH >= 1.0f)
        {
            m_fH = 0.999f;
        }

        SetSColor(m_fH);
        m_fH = Mathf.Clamp(m_fH, 0.01f, 0.99f);
        SetPartColor();

    }

    public void OnLValueChange()
    {
        if (!m_bInitL)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(23030);
        }
        else
        {
            m_bInitL = false;
        }

        // The lProgressbar slider holds the V component that RGBToHSV returns.
        m_fL = m_LProgress.value;

        SetLLabelValue(m_fL);
        // The label shows the raw value while the colour uses the clamped one. For example, 0.95
        // shows as "95%" but colours the part with 0.9, and 0.05 shows "5%" but uses 0.1.
        m_fL = Mathf.Clamp(m_fL, 0.1f, 0.9f);
        SetPartColor();
    }

    public void OnSValueChange()
    {
        if (!m_bInitS)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(23030);
        }
        else
        {
            m_bInitS = false;
        }

        m_fS = m_SProgress.value;

        SetSLabelValue(m_fS);
        m_fS = Mathf.Clamp(m_fS, 0.01f, 0.99f);
        SetPartColor();
    }

    void SetLLabelValue(float value)
    {
        // The cast truncates rather than rounds, so 0.996 shows as "99%".
        m_LLabel.text = ((int)(value * 100.0f)).ToString() + "%";
    }

    void SetSLabelValue(float value)
    {
        m_SLabel.text = ((int)(value * 100.0f)).ToString() + "%";
    }

    void SetSColor(float value)
    {
        Color nc = Color.HSVToRGB(value, 1.0f, 1.0f);
        // Shows the hue at full saturation and value, with the red channel raised to at least 0.1.
        m_SSprite.color = new Color(Mathf.Max(nc.r, 0.1f), nc.g, nc.b);
    }

    /// <summary>
    /// If the part has a skin-part row, the unit's ColorId becomes that row's CustomColorID, the
    /// unit is flagged ColorChanged, and the dye logic is asked to set the cost for that id.
    /// Without a row, only the colour is applied.
    /// </summary>
    void SetPartColor()
    {
        int nColor = FittingTool.ConvertColorToInt(Color.HSVToRGB(m_fH, m_fS, m_fL));
        m_FittingDyeLogic.SetPartColor(nColor);

        if (m_AvatarPartUnit != null)
        {
            Garrevex.Tab_PlayerSkinPart partItem = Garrevex.DataInstance<Garrevex.Tab_PlayerSkinPart>.Instance.GetDataById(m_AvatarPartUnit.PartId);
            if (partItem != null)
            {
                m_AvatarPartUnit.ColorId = partItem.CustomColorID;
                m_AvatarPartUnit.ColorOpt = EColorOptType.ColorChanged;

                m_FittingDyeLogic.SetPartCost(partItem.CustomColorID);    
            }
        }
    }
}
