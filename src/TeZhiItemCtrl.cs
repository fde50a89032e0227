using Garrevex;
using UnityEngine;

/// <summary>
/// 【特质】图标控件: the icon of one trait (XingHunItemBase row) with its quality frame, an optional
/// level label and the select frame. Used by the trait tips and the strengthen panel.
/// </summary>
public class TeZhiItemCtrl : ComponentBase
{
    public UIAtlas m_Atlas;
    public UISprite m_Icon;
    public UISprite m_Quality;
    public UILabel m_LevelLabel;
    public GameObject m_Select;

    private Tab_XingHunItemBase m_TeZhiData;
    private bool m_IsBgIcon;
    private bool m_bIsShowBtn;
    private bool m_IsSelect;

    public Tab_XingHunItemBase TeZhiData
    {
        get { return m_TeZhiData; }
    }

    public override void Awake()
    {
        InitAttribute();
    }

    /// <summary>
    /// The attribute list is read by position: 0 atlas, 1 icon, 2 quality frame, 3 level label, 4
    /// select frame. Missing entries keep the values set in the inspector.
    /// </summary>
    private void InitAttribute()
    {
        AttributeList attr = GetAttrList();
        if (attr == null)
            return;
        var list = attr.m_lstGameObj;
        if (list[0] != null)
            m_Atlas = list[0].GetComponent<UIAtlas>();
        if (list[1] != null)
            m_Icon = list[1].GetComponent<UISprite>();
        if (list[2] != null)
            m_Quality = list[2].GetComponent<UISprite>();
        if (list[3] != null)
            m_LevelLabel = list[3].GetComponent<UILabel>();
        if (list[4] != null)
            m_Select = list[4];
    }

    /// <summary>
    /// Shows the trait of table id nItemId. bIsBgIcon shows the quality frame behind the icon;
    /// bIsShowBtn is kept for the tips that the slot opens. An unknown id clears the slot.
    /// </summary>
    public void ChangeItem(int nItemId, bool bIsBgIcon = true, bool bIsShowBtn = true)
    {
        m_TeZhiData = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(nItemId);
        m_IsBgIcon = bIsBgIcon;
        m_bIsShowBtn = bIsShowBtn;
        UpdateIcon();
        UpdateQuality();
        SetSelect(false);
    }

    public void SetLevelLabel(string strLevel)
    {
        if (m_LevelLabel == null)
            return;
        m_LevelLabel.gameObject.SetActive(!string.IsNullOrEmpty(strLevel));
        UIManager.SetLabel(m_LevelLabel, strLevel);
    }

    public void SetSelect(bool bSelect)
    {
        m_IsSelect = bSelect;
        if (m_Select != null)
            m_Select.SetActive(m_IsSelect);
    }

    private void UpdateIcon()
    {
        if (m_Icon == null)
            return;
        if (m_TeZhiData == null)
        {
            UIManager.SetAtlas(m_Icon, null);
            return;
        }
        UIManager.SetSprite(m_Icon, m_TeZhiData.Icon, m_Atlas);
    }

    private void UpdateQuality()
    {
        if (m_Quality == null)
            return;
        if (m_TeZhiData == null || !m_IsBgIcon)
        {
            m_Quality.enabled = false;
            return;
        }
        m_Quality.enabled = true;
        UIManager.SetItemQualityIcon(m_Quality, m_TeZhiData.Quality);
    }
}
