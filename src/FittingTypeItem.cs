/*
 * Drives one tab button of the appearance panel. Init maps a slot index to a fitting type, and
 * InitItem fills the icons and labels for that type. SetItemSelect swaps between the highlighted
 * and normal child objects. A red-point icon follows the avatar data's new-item state. Awake
 * resolves the child objects before anything reads them, and the red point refreshes whenever
 * Event_UpdateAvatarRedPoint fires while the item is enabled.
 */
using Garrevex;
using UnityEngine;

/// <summary>
/// 外观item基类
/// </summary>
public class FittingTypeItem : ComponentBase
{
    public EFittingType m_eFittingType;

    private GameObject m_Select;
    private GameObject m_unSelect;
    private GameObject m_NewIcon;
    private UILabel m_NormalItemName;
    private UILabel m_HighItemName;
    private UISprite m_NormalIcon;
    private UISprite m_HighIcon;
    private GameObject m_Effect;
    private TweenPosition m_Tween;
    private Vector3 m_FromPos;
    private Vector3 m_ToPos;
    private const float fStartdelay = 1.0f;
    /// <summary>
    /// Slide-in start x; InitTween keeps the current position as the end point and moves only x to
    /// this value.
    /// </summary>
    private const float fStartPosX = -410f;
    private const float fDuration = 0.2f;

    #region MeoHook
    /// <summary>
    /// Refreshes at once, then listens for updates; OnDisable removes the same handler, so a hidden
    /// item stops reacting.
    /// </summary>
    public override void OnEnable()
    {
        UpdateRedPint();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAvatarRedPoint, UpdateRedPint);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAvatarRedPoint, UpdateRedPint);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public override void Awake()
    {
        // InitAttribute must run first, because UpdateRedPint, reached through OnEnable, reads
        // m_NewIcon.
        InitAttribute();
        OnEnable();
    }

    /// <summary>
    /// Index 0 to 4 means Hair, Cloth, Weapon, Wing and Mount in that order; any other index keeps
    /// the current type.
    /// </summary>
    public void Init(int index)
    {
        switch(index)
        {
            case 0:
                m_eFittingType = EFittingType.Hair;
                break;
            case 1:
                m_eFittingType = EFittingType.Cloth;
                break;
            case 2:
                m_eFittingType = EFittingType.Weapon;
                break;
            case 3:
                m_eFittingType = EFittingType.Wing;
                break;
            case 4:
                m_eFittingType = EFittingType.Mount;
                break;
        }

        InitItem(m_eFittingType);
    }

    private void InitAttribute()
    {
        // The child paths HeightLight, Normal and NewIcon must exist under this transform,
        // otherwise gameObject is read from null.
        m_Select = transform.Find("HeightLight").gameObject;
        m_unSelect = transform.Find("Normal").gameObject;
        m_NewIcon = transform.Find("NewIcon").gameObject;
        m_NormalItemName = transform.Find("Normal/Label").GetComponent<UILabel>();
        m_HighItemName = transform.Find("HeightLight/Label").GetComponent<UILabel>();
        m_NormalIcon = transform.Find("Normal/Icon").GetComponent<UISprite>();
        m_HighIcon = transform.Find("HeightLight/Icon").GetComponent<UISprite>();
        AttributeList vAttrs = GetAttrList();
        // The effect prefab is the first GameObject in the component's attribute list.
        m_Effect = vAttrs.m_lstGameObj[0];
    }

    private void Start()
    {
        // m_Tween stays null until InitTween has run, and Start does nothing while it is null.
        if(m_Tween != null)
        {
            StartTween();
        }
    }

    private void StartTween()
    {
        // Plays forward, then resets the tween to its start.
        m_Tween.PlayForward();
        m_Tween.ResetToBeginning();
    }

    private void InitTween()
    {
        m_ToPos = transform.localPosition;
        m_FromPos = transform.localPosition;
        m_FromPos.x = fStartPosX;

        m_Tween = gameObject.GetComponent<TweenPosition>();
        if(m_Tween == null)
        {
            m_Tween = gameObject.AddComponent<TweenPosition>();
        }
        // The tween is left disabled until StartTween plays it.
        m_Tween.enabled = false;
    }

    /// <summary>
    /// 初始化item
    /// </summary>
    public void InitItem(EFittingType nFittingType)
    {
        int tabTypeID = -1;
        string btnName = string.Empty;
        int StrDictionaryID = -1;
        // The switch reads m_eFittingType, which Init sets just before calling. Each type picks a
        // client string id for the label and a number for the icon name. Cloth, for example, gives
        // SZ_Icon01_A for the normal icon and SZ_Icon01_B for the highlight.
        switch (m_eFittingType)
        {

            case EFittingType.Cloth:
                StrDictionaryID = 2000111;
                tabTypeID = 1;
                break;
            case EFittingType.Weapon:
                StrDictionaryID = 2000112;
                tabTypeID = 2;
                break;
            case EFittingType.Wing:
                StrDictionaryID = 2000113;
                tabTypeID = 3;
                break;
            case EFittingType.Mount:
                StrDictionaryID = 2000114;
                tabTypeID = 4;
                break;
            case EFittingType.Hair:
                StrDictionaryID = 2000115;
                tabTypeID = 5;
                break;
        }

        btnName = StrDictionary.GetClientDictionaryString(StrDictionaryID);
        string strIconName = string.Format("SZ_Icon0{0}_", tabTypeID);
        UIManager.SetSprite(m_NormalIcon, strIconName + "A");
        UIManager.SetSprite(m_HighIcon, strIconName + "B");
        UIManager.SetLabel(m_HighItemName, btnName);
        UIManager.SetLabel(m_NormalItemName, btnName);
        // The effect is added under the highlight object, so it is visible only while the item is
        // selected.
        NGUITools.AddChild(m_Select, m_Effect);
    }
    #endregion

    /// <summary>
    /// 是不是选中状态
    /// </summary>    
    public void SetItemSelect(bool bSelect)
    {
        m_Select.SetActive(bSelect);
        m_unSelect.SetActive(!bSelect);
    }

    #region Private
    private void UpdateRedPint()
    {
        // The fitting type is passed as an int to ask the avatar data whether this slot has
        // something new to show.
        m_NewIcon.SetActive(GameManager.gameManager.PlayerDataPool.AvatarData.CanShowGetNewAvatarRedPoint((int)m_eFittingType));
    }
    #endregion
}
