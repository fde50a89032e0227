/*
 * Shows one fitting-type tab with normal and highlighted states. OnInitData stores the
 * Tab_FittingType row, sets both icons and names, adds the effect under the selected state and
 * refreshes the red point. SetItemSelect shows one state or the other by comparing types. The
 * new-icon is recomputed on enable and on every Event_UpdateAvatarRedPoint, which
 * NewFittingRightItem fires when a cell is selected.
 */
using UnityEngine;
using Garrevex;
using Games.GlobeDefine;

public class NewFittingTypeItem : ComponentBase
{
    GameObject m_unSelect = null;
    GameObject m_Select = null;
    GameObject m_NewIcon = null;
    GameObject m_Effect = null;
    GameObject m_RedPoint = null;
    UISprite m_NormalIcon = null;
    UISprite m_HighIcon = null;
    UILabel m_NormalItemName = null;
    UILabel m_HighItemName = null;
    Tab_FittingType m_Config;
    public Tab_FittingType Config
    {
        get { return m_Config; }
    }
    public override void Awake()
    {
        InitAttribute();
        OnEnable();
    }
    public override void OnEnable()
    {
        // Before OnInitData has set a config, this refresh returns at once. The new-icon then
        // updates only on a later event or re-enable.
        UpdateNewIcon();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAvatarRedPoint, UpdateNewIcon);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAvatarRedPoint, UpdateNewIcon);
    }
    void InitAttribute()
    {
        AttributeList attr = base.GetAttrList();

        this.m_unSelect = attr.m_lstGameObj[0];
        this.m_Select = attr.m_lstGameObj[1];
        this.m_NewIcon = attr.m_lstGameObj[2];
        this.m_Effect = attr.m_lstGameObj[3];
        this.m_RedPoint = attr.m_lstGameObj[4];

        this.m_NormalItemName = attr.m_lstLabel[0];
        this.m_HighItemName = attr.m_lstLabel[1];
        this.m_NormalIcon = attr.m_lstSprite[0];
        this.m_HighIcon = attr.m_lstSprite[1];
    }
    public void OnInitData(Tab_FittingType config)
    {
        if (config == null)
        {
            return;
        }
        m_Config = config;
        // The normal and highlighted sprite names are built from the same IconName, with suffix
        // "A" or "B".
        UIManager.SetSprite(this.m_NormalIcon, this.m_Config.IconName + "A");
        UIManager.SetSprite(this.m_HighIcon, this.m_Config.IconName + "B");
        UIManager.SetLabel(this.m_HighItemName, this.m_Config.Name);
        UIManager.SetLabel(this.m_NormalItemName, this.m_Config.Name);
        // NGUITools.AddChild instantiates a copy of m_Effect under the selected-state object, so
        // the effect is shown only while that state is active.
        NGUITools.AddChild(m_Select, m_Effect);
        UpdateRedPoint();
    }

    public void SetItemSelect(int bSelectType)
    {
        if (m_Config == null)
        {
            return;
        }
        // Exactly one of the two state objects is active. The selected one is active when this
        // tab's type equals the given type.
        this.m_Select.SetActive(this.m_Config.Type == bSelectType);
        this.m_unSelect.SetActive(this.m_Config.Type != bSelectType);
    }
    /// <summary>
    /// Hides object.GetType. It returns the config's type, or 0 before OnInitData.
    /// </summary>
    public int GetType()
    {
        if (m_Config != null)
        {
            return m_Config.Type;
        }
        return 0;
    }
    void UpdateNewIcon()
    {
        if (m_Config == null)
        {
            return;
        }
        var bIsShow = GameManager.gameManager.PlayerDataPool.AvatarData.CanShowGetNewAvatarRedPoint(m_Config.Type);
        m_NewIcon.SetActive(bIsShow);
    }
    public void UpdateRedPoint()
    {
        if (m_Config == null)
        {
            return;
        }
        var bIsShow = GameManager.gameManager.PlayerDataPool.AvatarData.CheckFittingTypeRedPoint(m_Config.Type);
        m_RedPoint.SetActive(bIsShow);
    }
}
