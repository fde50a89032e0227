using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;

/// <summary>
/// The blood-awaken (rage) button of the skill bar, also shown on the new-skill tip. "Fill" is
/// the charge sprite; "Effect/&lt;sect&gt;" holds one effect per sect, of which only the main
/// player's is shown; "AwakeEffect" plays while awake and "ReadyEffect" when the charge is full.
/// </summary>
public class BloodAwakenBtn : ComponentBase
{
    private UISprite m_FillSprite;
    private Transform m_MenPaiEffectRoot;
    private GameObject m_AwakeEffect;
    private GameObject m_ReadyEffect;

    private bool m_bIsAwake = false;
    private bool m_bIsReady = false;
    private bool m_bShowEffect = true;

    public override void Awake()
    {
        Transform tr = transform.Find("Fill");
        if (tr != null)
        {
            m_FillSprite = tr.GetComponent<UISprite>();
        }
        m_MenPaiEffectRoot = transform.Find("Effect");
        tr = transform.Find("AwakeEffect");
        if (tr != null)
        {
            m_AwakeEffect = tr.gameObject;
        }
        tr = transform.Find("ReadyEffect");
        if (tr != null)
        {
            m_ReadyEffect = tr.gameObject;
        }
    }

    /// <summary>Shows the effect of the main player's sect (all off when bShow is false).</summary>
    public void SetAwakenEffectByMenPai(bool bShow)
    {
        if (m_MenPaiEffectRoot == null)
        {
            return;
        }
        int nMenPai = -1;
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer != null)
        {
            nMenPai = mainPlayer.MenPai;
        }
        string strName = nMenPai.ToString();
        for (int i = 0; i < m_MenPaiEffectRoot.childCount; i++)
        {
            GameObject child = m_MenPaiEffectRoot.GetChild(i).gameObject;
            child.SetActive(bShow && child.name == strName);
        }
    }

    /// <summary>The tip shows a full, ready button.</summary>
    public void UpdateBloodAwaken(float fRatio)
    {
        UpdateBloodAwaken(fRatio, false);
    }

    /// <summary>
    /// While awake fRatio is the remaining share of the awake time; otherwise it is the charged
    /// share of the cool-down, and a full charge shows the ready effect.
    /// </summary>
    public void UpdateBloodAwaken(float fRatio, bool bIsAwake)
    {
        fRatio = Mathf.Clamp01(fRatio);
        if (m_FillSprite != null)
        {
            m_FillSprite.fillAmount = fRatio;
        }
        m_bIsAwake = bIsAwake;
        m_bIsReady = !bIsAwake && fRatio >= 1.0f;
        RefreshEffect();
    }

    /// <summary>In a ladder match the button's effects are kept off.</summary>
    public void ShowLadderMainUI()
    {
        m_bShowEffect = !GameManager.gameManager.IsLadderMatch;
        RefreshEffect();
    }

    /// <summary>
    /// Shows or hides the button's own effects. Returns true while awake, when the awake effect
    /// stands for the skill bar's effects; false leaves them to the caller.
    /// </summary>
    public bool ControlEffect(bool bIsShow)
    {
        m_bShowEffect = bIsShow;
        RefreshEffect();
        return m_bIsAwake;
    }

    private void RefreshEffect()
    {
        if (m_AwakeEffect != null)
        {
            m_AwakeEffect.SetActive(m_bShowEffect && m_bIsAwake);
        }
        if (m_ReadyEffect != null)
        {
            m_ReadyEffect.SetActive(m_bShowEffect && m_bIsReady);
        }
    }
}
