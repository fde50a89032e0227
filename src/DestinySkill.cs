using UnityEngine;

/// <summary>
/// A skill slot on the destiny pages: the passive skill's icon, greyed with a lock while locked,
/// and (isNeedLevel) the destiny level that unlocks it. Children: Icon, Lock, UnlockLevel, Select,
/// Level, RedPoint.
/// </summary>
public class DestinySkill : ComponentBase
{
    private UISprite m_Icon;
    private GameObject m_Lock;
    private UILabel m_UnlockLevel;
    private GameObject m_Select;
    private UILabel m_Level;
    private GameObject m_RedPoint;
    private bool m_bInited;

    private void InitInspector()
    {
        if (m_bInited)
        {
            return;
        }
        m_bInited = true;
        m_Icon = transform.Find("Icon").GetComponent<UISprite>();
        m_Lock = transform.Find("Lock").gameObject;
        m_UnlockLevel = transform.Find("UnlockLevel").GetComponent<UILabel>();
        m_Select = transform.Find("Select").gameObject;
        m_Level = transform.Find("Level").GetComponent<UILabel>();
        m_RedPoint = transform.Find("RedPoint").gameObject;
    }

    public override void Awake()
    {
        InitInspector();
    }

    /// <summary>
    /// nIndex, nDestinyId and eType name the slot (skill nIndex of destiny nDestinyId on the
    /// eType page); the slot shows only what it is given. bSelected shows the select frame, nLevel (when not negative) the skill's level, bRedPoint
    /// the red point.
    /// </summary>
    public void InitSkill(string strIcon, bool bLock, int nIndex, int nDestinyId, DestinySkillType eType,
        bool isNeedLevel = false, int nUnlockLevel = -1, bool bSelected = false, int nLevel = -1, bool bRedPoint = false)
    {
        InitInspector();
        m_Icon.spriteName = strIcon;
        m_Icon.color = bLock ? Color.gray : Color.white;
        m_Lock.SetActive(bLock);

        bool bShowUnlock = bLock && isNeedLevel && nUnlockLevel >= 0;
        m_UnlockLevel.gameObject.SetActive(bShowUnlock);
        if (bShowUnlock)
        {
            m_UnlockLevel.text = nUnlockLevel.ToString();
        }

        m_Select.SetActive(bSelected);
        m_Level.gameObject.SetActive(nLevel >= 0);
        if (nLevel >= 0)
        {
            m_Level.text = nLevel.ToString();
        }
        m_RedPoint.SetActive(bRedPoint);
    }
}
