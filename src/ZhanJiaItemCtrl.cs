using Garrevex;
using UnityEngine;

/// <summary>
/// Slot for one season armour piece (神王战甲). A slot shows a config-only piece (SetItem(int)), a
/// piece the server sent (SetItem(WELTATROShenWangEquip ...)), or an empty slot of a component whose
/// click calls the panel's delegate with that component. Clicks open the armour tips; a slot set up
/// with SetEquipDoubleClick wears the piece on a double click.
/// Nodes under the slot: "Icon" (UISprite), "QualityIcon" (UISprite), "Add" (empty-slot mark),
/// "Select", "Combat" (better-than-worn mark), "RedPoint".
/// </summary>
public class ZhanJiaItemCtrl : ComponentBase
{
    public delegate void OnItemNullBtnClickWithComponent(int nComponent);

    private UISprite m_Icon;
    private UISprite m_Quality;
    private GameObject m_AddSprite;
    private GameObject m_Select;
    private GameObject m_Combat;
    private GameObject m_RedPoint;

    private WELTATROShenWangEquip m_Item;
    private Tab_ShenWangZhanJiaEquip m_EquipData;
    private int m_nComponent = -1;
    private int m_nSeasonId = -1;
    private OnItemNullBtnClickWithComponent m_NullDelegate;

    private bool m_bIsShowBtn = false;
    private bool m_bIsEquiped = false;
    private bool m_bIsShowCombat = true;
    private bool m_bIsShowRedPoint = false;
    private bool m_bIsPreview = false;

    private UIEventListener m_Listener;

    public Tab_ShenWangZhanJiaEquip EquipData
    {
        get { return m_EquipData; }
    }

    public WELTATROShenWangEquip Item
    {
        get { return m_Item; }
    }

    private ZhanJiaData ZhanJiaData
    {
        get { return GameManager.gameManager.PlayerDataPool.ZhanJiaData; }
    }

    public override void Awake()
    {
        InitBind();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    private void InitBind()
    {
        if (m_Listener != null)
            return;
        m_Icon = FindComp<UISprite>("Icon");
        m_Quality = FindComp<UISprite>("QualityIcon");
        m_AddSprite = FindObj("Add");
        m_Select = FindObj("Select");
        m_Combat = FindObj("Combat");
        m_RedPoint = FindObj("RedPoint");
        m_Listener = UIEventListener.Get(gameObject);
        m_Listener.onClick = OnBtnClick;
    }

    private GameObject FindObj(string strName)
    {
        Transform trans = transform.Find(strName);
        return trans != null ? trans.gameObject : null;
    }

    private T FindComp<T>(string strName) where T : Component
    {
        Transform trans = transform.Find(strName);
        return trans != null ? trans.GetComponent<T>() : null;
    }

    #region 设置物品
    /// <summary>
    /// Shows a config-only piece: clicks open the tips as a preview, with no buttons.
    /// </summary>
    public void SetItem(int nTabId)
    {
        InitBind();
        m_Item = null;
        m_nComponent = -1;
        m_NullDelegate = null;
        m_bIsPreview = true;
        m_EquipData = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(nTabId);
        if (m_EquipData != null)
        {
            m_Item = new WELTATROShenWangEquip();
            m_Item.TabId = m_EquipData.ID;
            m_Item.Component = m_EquipData.Component;
        }
        UpdateAll();
    }

    /// <summary>
    /// Shows a piece. A piece with no guid (built by the caller from a table id) is a preview.
    /// </summary>
    public void SetItem(WELTATROShenWangEquip vItem)
    {
        SetItem(vItem, vItem != null ? vItem.Component : -1, null, m_nSeasonId);
    }

    /// <summary>
    /// Shows a worn slot of a season. A null piece gives the empty slot of nComponent (0 means no
    /// slot at all); clicking it calls del with nComponent.
    /// </summary>
    public void SetItem(WELTATROShenWangEquip vItem, int nComponent, OnItemNullBtnClickWithComponent del, int nSeasonId)
    {
        InitBind();
        m_Item = vItem;
        m_nComponent = nComponent;
        m_NullDelegate = del;
        m_nSeasonId = nSeasonId;
        m_EquipData = vItem != null ? DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vItem.TabId) : null;
        m_bIsPreview = vItem != null && vItem.Guid <= 0;
        UpdateAll();
    }

    /// <summary>
    /// Shows a bag piece of season nSeasonId (the season a double click wears it into).
    /// </summary>
    public void SetItemWithSeason(WELTATROShenWangEquip vItem, int nSeasonId)
    {
        SetItem(vItem, vItem != null ? vItem.Component : -1, null, nSeasonId);
    }

    private void UpdateAll()
    {
        UpdateIcon();
        UpdateQuality();
        if (m_AddSprite != null)
            m_AddSprite.SetActive(m_Item == null && m_nComponent > 0);
        UpdateCombat();
        UpdateRedPoint();
        SetSelect(false);
    }

    private void UpdateIcon()
    {
        if (m_Icon == null)
            return;
        if (m_EquipData == null)
        {
            m_Icon.spriteName = "";
            m_Icon.enabled = false;
            return;
        }
        m_Icon.enabled = true;
        m_Icon.spriteName = m_EquipData.Icon;
    }

    private void UpdateQuality()
    {
        if (m_Quality == null)
            return;
        if (m_EquipData == null)
        {
            m_Quality.spriteName = "";
            return;
        }
        m_Quality.spriteName = "quality_" + m_EquipData.Quality.ToString();
    }

    /// <summary>
    /// The better-gear mark: an owned piece not worn whose slot in its season is still empty.
    /// </summary>
    private void UpdateCombat()
    {
        if (m_Combat == null)
            return;
        bool bShow = false;
        if (m_bIsShowCombat && !m_bIsEquiped && !m_bIsPreview && m_Item != null && m_nSeasonId > 0)
        {
            bShow = ZhanJiaData.GetEquipedZhanJiaByComponent(m_nSeasonId, m_Item.Component) == null;
        }
        m_Combat.SetActive(bShow);
    }

    private void UpdateRedPoint()
    {
        if (m_RedPoint != null)
            m_RedPoint.SetActive(m_bIsShowRedPoint);
    }
    #endregion

    #region 状态
    public void IsShowBtn(bool bFlag)
    {
        m_bIsShowBtn = bFlag;
    }

    public void IsEquiped(bool bFlag)
    {
        m_bIsEquiped = bFlag;
        UpdateCombat();
    }

    public void IsShowCombat(bool bFlag)
    {
        m_bIsShowCombat = bFlag;
        UpdateCombat();
    }

    public void IsShowRedPoint(bool bFlag)
    {
        m_bIsShowRedPoint = bFlag;
        UpdateRedPoint();
    }

    public void SetSelect(bool bSelect)
    {
        if (m_Item == null)
            bSelect = false;
        if (m_Select != null)
            m_Select.SetActive(bSelect);
    }
    #endregion

    #region 点击
    /// <summary>
    /// The slot no longer reacts to clicks.
    /// </summary>
    public void SetBtnOnClickNone()
    {
        InitBind();
        m_Listener.Clear();
        m_bIsDouble = false;
    }

    /// <summary>
    /// A click shows the tips with no buttons (display only).
    /// </summary>
    public void SetNoneBtnOnClick()
    {
        InitBind();
        m_bIsShowBtn = false;
        m_bIsDouble = false;
        m_Listener.onDoubleClick = null;
        m_Listener.onClick = OnBtnClick;
    }

    public void SetButtonClick(UIEventListener.VoidDelegate del)
    {
        InitBind();
        m_bIsDouble = false;
        m_Listener.onDoubleClick = null;
        m_Listener.onClick = del;
    }

    private bool m_bIsDouble;
    private float m_fClickTime = -1f;
    private int m_nClickCount = 0;
    private GameObject m_ClickObj;
    private const float DoubleClickTime = 0.24f;

    /// <summary>
    /// One click shows the tips after the double-click window; two clicks wear the piece.
    /// </summary>
    public void SetEquipDoubleClick()
    {
        InitBind();
        m_Listener.onClick = OnBtnOneClick;
        m_Listener.onDoubleClick = OnBtnDoubleClick;
        m_bIsDouble = true;
    }

    private void OnBtnOneClick(GameObject go)
    {
        if (!m_bIsDouble)
            return;
        m_fClickTime = Time.time;
        m_ClickObj = go;
        m_nClickCount++;
    }

    private void OnBtnDoubleClick(GameObject go)
    {
        if (!m_bIsDouble)
            return;
        if (m_nClickCount < 2)
        {
            ClearItemClick();
            OnBtnOneClick(go);
            return;
        }
        ClearItemClick();
        OnEquipDoubleClick();
    }

    public override void Update()
    {
        if (!m_bIsDouble)
            return;
        if (m_fClickTime > 0 && Time.time - m_fClickTime > DoubleClickTime)
        {
            if (m_ClickObj != null)
                OnBtnClick(m_ClickObj);
            ClearItemClick();
        }
    }

    private void ClearItemClick()
    {
        m_fClickTime = -1f;
        m_ClickObj = null;
        m_nClickCount = 0;
    }

    private void OnEquipDoubleClick()
    {
        if (m_Item == null || m_Item.Guid <= 0 || m_nSeasonId <= 0)
            return;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Wearing into a taken slot needs room in the armour bag for the piece that comes off.
        if (ZhanJiaData.GetEquipedZhanJiaByComponent(m_nSeasonId, m_Item.Component) != null &&
            ZhanJiaData.IsShenWangZhanJiaBagFull(1))
        {
            MessageTipManager.ShowTips(1150054);
            return;
        }
        CG_WearShenWangEquip msg = new CG_WearShenWangEquip();
        msg.SeasonId = m_nSeasonId;
        msg.Guid = m_Item.Guid;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void OnBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_Item == null)
        {
            if (m_NullDelegate != null)
                m_NullDelegate(m_nComponent);
            return;
        }
        if (m_EquipData == null)
            return;

        if (GameManager.gameManager.PlayerDataPool.ZhanJiaEquipItemCtrl != null &&
            GameManager.gameManager.PlayerDataPool.ZhanJiaEquipItemCtrl != this)
            GameManager.gameManager.PlayerDataPool.ZhanJiaEquipItemCtrl.SetSelect(false);
        GameManager.gameManager.PlayerDataPool.ZhanJiaEquipItemCtrl = this;
        GameManager.gameManager.PlayerDataPool.TipZhanJiaEquipItem = m_Item;
        GameManager.gameManager.PlayerDataPool.m_ZhanJiaEquipId = m_EquipData.ID;
        SetSelect(true);

        // A slot on the right half of the screen shows the tips to its left.
        bool isLeftShow = true;
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
        float fHalfWidth = m_Quality != null ? m_Quality.width / 2f : 0f;
        float fHalfHeight = m_Quality != null ? m_Quality.height / 2f : 0f;
        if (pos.x > 0)
        {
            pos.x -= fHalfWidth;
            isLeftShow = false;
        }
        else
        {
            pos.x += fHalfWidth;
        }
        pos.y += fHalfHeight;
        Singleton<TipsManager>.Instance.ShowZhanJiaEquipTips(pos, isLeftShow, m_bIsShowBtn && !m_bIsPreview, m_bIsEquiped, null, m_bIsPreview);
    }
    #endregion
}
