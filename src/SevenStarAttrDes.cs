/*
 * Shows one attribute or passive skill line on the seven star screen, made of a name label, a
 * value label and an effect object. Awake reads the three references from the attached attribute
 * list and then registers for Event_RefreshSevenStarUI, which replays the effect. The owner fills
 * the line through one of the two SetAtt overloads. Both overloads switch the effect off first and
 * hide the whole line when given an id of -1.
 */
using Garrevex;
using UnityEngine;

/// <summary>
/// 属性显示条目脚本
/// </summary>
internal class SevenStarAttrDes : ComponentBase
{
    private GameObject m_EffectRoot;
    private UILabel m_LabAttrName;
    private UILabel m_LabAttrValue;

    public override void Awake()
    {
        InitInspector();
        OnEnable();
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshSevenStarUI, PlaySSActiveEffect);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshSevenStarUI, PlaySSActiveEffect);
    }
    public override void OnDestroy()
    {
        ResetInspector();
    }

    private void InitInspector()
    {
        AttributeList attList = GetAttrList();
        if (attList == null)
        {
            return;
        }
       
        // Object slot 0 is the effect root, label slot 0 is the name and label slot 1 is the
        // value; without an attribute list all three stay null.
        m_EffectRoot = attList.m_lstGameObj[0];
        m_LabAttrName = attList.m_lstLabel[0];
        m_LabAttrValue = attList.m_lstLabel[1];
    }

    private void ResetInspector()
    {
        m_EffectRoot = null;
        m_LabAttrName = null;
        m_LabAttrValue = null;
    }
    /// <summary>
    /// 设置被动属性文本
    /// </summary>
    /// <param name="attrId"></param>
    /// <param name="attrVal"></param>
    /// <param name="isGray"></param>
    public void SetAtt(int attrId, int attrVal = -1, bool isGray = false)
    {
        // The effect is turned off on every fill, so it only shows when PlaySSActiveEffect replays
        // it.
        if (m_EffectRoot.activeSelf)
        {
            m_EffectRoot.SetActive(false);
        }
        // An id of -1 marks an empty slot in the configuration lists, so the whole line is hidden
        // and no label is touched.
        if (attrId == -1)
        {
            if (gameObject.activeSelf)
            {
                gameObject.SetActive(false);
            }
            return;
        }
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }

        // This overload writes both labels, so it needs both; the passive overload below only
        // needs the name label.
        if (m_LabAttrName == null || m_LabAttrName.gameObject == null ||
            m_LabAttrValue == null || m_LabAttrValue.gameObject == null)
        {
            return;
        }

        m_LabAttrName.text = StrDictionary.GetClientDictionaryString(attrId);
        // The value is formatted for the property type that the same id maps to, and it is
        // prefixed with a plus sign.
        m_LabAttrValue.text = "+" + UIManager.GetAttrValueTxt(attrVal, (EPropertyType)attrId);

        UITool.AdjustLabelXSpace(m_LabAttrName, "");

        // When isGray is set, both labels share one code; otherwise the value and the name each
        // get their own colour.
        m_LabAttrValue.color = Utils.GetColorByString(isGray ? "818181" : "34BA45");
        // Re-enabled here because the passive overload disables the value label on the same
        // component.
        m_LabAttrValue.enabled = true;
        m_LabAttrName.color = Utils.GetColorByString(isGray ? "818181" : "4E3831");
    }
    /// <summary>
    /// 设置七星被动技能属性文本
    /// </summary>
    /// <param name="attrId"></param>
    /// <param name="valBase"></param>
    /// <param name="valAdd"></param>
    /// <param name="ssLv"></param>
    /// <param name="isGray"></param>
    public void SetAtt(int attrId, int valBase = -1, int valAdd = -1, int ssLv = 0, bool isGray = false)
    {
        if (m_EffectRoot.activeSelf)
        {
            m_EffectRoot.SetActive(false);
        }
        if (attrId == -1)
        {
            if (gameObject.activeSelf)
            {
                gameObject.SetActive(false);
            }
            return;
        }
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }

        if (m_LabAttrName == null || m_LabAttrName.gameObject == null)
        {
            return;
        }
        // Level 0 (not activated) is treated as level 1. Example: with base 50 and add 10, level 0
        // or 1 gives 50, and level 3 gives 50 + 2 × 10 = 70.
        ssLv = ssLv == 0 ? 1 : ssLv;
        Tab_PassiveSkillBase data = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(attrId);
        if (data == null)
        {
            return;
        }
        int ss_val = valBase + (ssLv - 1) * valAdd;
        // The computed value goes into the skill description text, so the value label is disabled
        // instead of being filled.
        m_LabAttrName.text = StrDictionary.GetClientDictionaryString(data.SkillDescId, ss_val);
        if (m_LabAttrValue != null && m_LabAttrValue.gameObject != null)
        {
            m_LabAttrValue.enabled = false;
        }
        m_LabAttrName.color = Utils.GetColorByString(isGray ? "818181" : "4E3831");
    }

    /// <summary>
    /// 播放激活特效
    /// </summary>
    private void PlaySSActiveEffect()
    {
        if (m_EffectRoot == null)
        {
            return;
        }
        // Switching the object off before on makes it go through activation again, so an effect
        // that is already showing restarts.
        if (m_EffectRoot.activeSelf)
        {
            m_EffectRoot.SetActive(false);
        }
        m_EffectRoot.SetActive(true);
    }
}
