/*
 * Fills one effect button from its photo effect row and keeps its selected flag in step with its
 * frame node. Awake must run before Init, because Init writes into the sprites and label that
 * Awake looks up. Init then asks the manager for the id cached for the type to set the first
 * selection.
 */
using UnityEngine;
using Garrevex;
using Games.GlobeDefine;

/// <summary>
/// One effect button of the photo mode's effect grid (filter, frame, special effect or text),
/// drawn from its Tab_PhotoEffect row. Nodes: "Icon" (sprite), "Name" (label), "Select" (frame).
/// The button starts selected when its id is the one cached for its type.
/// </summary>
public class PhotoEffectItem : ComponentBase
{
    private UISprite m_Icon;
    private UISprite m_BtnBg;
    private UILabel m_Name;
    private GameObject m_Select;

    private PhotoEffectType m_EffectType = PhotoEffectType.Invalid_Type;
    private int m_CurEffectId = -1;
    private bool m_bSelect;

    public PhotoEffectType EffectType
    {
        get { return m_EffectType; }
    }

    public int CurEffectId
    {
        get { return m_CurEffectId; }
    }

    public bool BSelect
    {
        get { return m_bSelect; }
    }

    public override void Awake()
    {
        // The button's own sprite is the background; Init replaces it only when the row names one.
        m_BtnBg = gameObject.GetComponent<UISprite>();
        Transform icon = transform.Find("Icon");
        if (icon != null)
        {
            m_Icon = icon.GetComponent<UISprite>();
        }
        Transform name = transform.Find("Name");
        if (name != null)
        {
            m_Name = name.GetComponent<UILabel>();
        }
        Transform select = transform.Find("Select");
        if (select != null)
        {
            m_Select = select.gameObject;
        }
    }

    public void Init(PhotoEffectType eType, int nEffectId)
    {
        m_EffectType = eType;
        m_CurEffectId = nEffectId;
        // With no row, the icon, name and background stay as they were, but the type, id and
        // selection are still set.
        Tab_PhotoEffect tab = DataInstance<Tab_PhotoEffect>.Instance.GetDataById(nEffectId);
        if (tab != null)
        {
            UIManager.SetSprite(m_Icon, tab.IconPath);
            if (!string.IsNullOrEmpty(tab.BtnBgIconName))
            {
                UIManager.SetSprite(m_BtnBg, tab.BtnBgIconName);
            }
            UIManager.SetLabel(m_Name, tab.Name);
            if (m_Name != null && !string.IsNullOrEmpty(tab.BtnLabelColor))
            {
                UIManager.SetLabelColor(m_Name, tab.BtnLabelColor);
            }
        }
        // With nothing cached, the manager returns -1, so the button starts selected only if its
        // own id is -1.
        SetSelect(Singleton<PhotoEffectManager>.Instance.GetCaheEffectID(eType) == nEffectId);
    }

    public void SetSelect(bool bSelect)
    {
        // The flag is stored even without a Select child, so BSelect still reports it.
        m_bSelect = bSelect;
        if (m_Select != null)
        {
            m_Select.SetActive(bSelect);
        }
    }
}
