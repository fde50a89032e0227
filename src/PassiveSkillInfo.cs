/*
 * Drives a hidden detail popup for one passive-skill entry. Awake binds the widgets from the
 * attribute list and hides the panel, and the close button hides it again. UpdateSkillInfo places
 * the popup beside the given PassiveSkillItem and copies that item's name and icon. It looks up
 * the description text and sizes the background to fit.
 */
using UnityEngine;

public class PassiveSkillInfo : ComponentBase
{
    #region Transform
    private UILabel m_SkillName;
    private UISprite m_SkillIcon;
    private UILabel m_SkillTime;
    private UILabel m_SkillDesc;
    private UISprite m_SkillBg;
    #endregion

    private const int BgYOffset = 16;
    
    private PassiveSkillItem m_CurItem;
    public PassiveSkillItem CurItem
    {
        get { return m_CurItem; }
    }

    public override void Awake()
    {
        InitInspector();
        gameObject.SetActive(false);
    }

    private void InitInspector()
    {
        var attrList = GetAttrList();
        m_SkillName = attrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_SkillIcon = attrList.m_lstGameObj[1].GetComponent<UISprite>();
        m_SkillTime = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_SkillDesc = attrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_SkillBg = attrList.m_lstGameObj[4].GetComponent<UISprite>();
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseBtnOnClick));
    }

    /// <summary>
    /// Copies the name text and sprite name straight from the item's widgets, so the item must
    /// already have been filled by InitItem. The active state is left unchanged, so the panel that
    /// Awake hid has to be activated separately.
    /// </summary>
    public void UpdateSkillInfo(PassiveSkillItem vItem)
    {
        // Adds a fixed offset of 400 right and 36 up to the item's local position; both positions
        // are read as local coordinates.
        transform.localPosition = vItem.gameObject.transform.localPosition + new Vector3(400,36f,0);
        m_CurItem = vItem;
        m_SkillName.text = vItem.SkillName.text;
        m_SkillIcon.spriteName = vItem.SkillIcon.spriteName;
        m_SkillDesc.text = StrDictionary.GetClientDictionaryString(vItem.PassiveBase.SkillDescId);
        // The background height covers both labels plus BgYOffset, e.g. a description 60 high and
        // a name 24 high give 60 + 24 + 16 = 100.
        m_SkillBg.height = m_SkillDesc.height + m_SkillName.height + BgYOffset;
    }

    public void CloseBtnOnClick()
    {
        gameObject.SetActive(false);
    }
}
