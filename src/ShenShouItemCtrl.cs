/*
 * Drives one equipment slot in a beast-equipment UI. InitBind pulls child widgets from the
 * attribute list by fixed index. Each SetItem overload then fills the icon, level label, quality
 * frame and effect, stars, empty-slot hint and upgrade marker, using either a config row alone or
 * an owned item plus its row. Clicks go straight to OnBtnClick, or, after SetEquipDoubleClick or
 * SetUnEquipDoubleClick, through a per-frame timer that tells single from double clicks. Single
 * clicks record this slot and its item as the global selection in PlayerDataPool and open tips or
 * a compare panel, while double clicks send equip or unequip requests.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Games.Item;
using UnityEngine;
using Garrevex;

/// <summary>
/// Inventory slot for one mythical-beast equipment item. A slot shows a config-only item
/// (SetItem(int)), an owned item (SetItem(WELTATROShenShouItem...)), or an empty slot for a component;
/// clicks open tips, compare, or send equip/unequip requests.
/// </summary>
public class ShenShouItemCtrl : ComponentBase
{
    /// <summary>
    /// Set by InitBind only while isAddBtnFunc holds; the double-click setters create it on demand
    /// if it is still null.
    /// </summary>
    public UIEventListener m_Listener;
    
    /// <summary>
    /// Filled by InitBind from m_lstGameObj by index 0 to 11; some may stay null, and most Update
    /// methods check for that before use.
    /// </summary>
    private UIAtlas Atlas;
    private UISprite Icon;
    private UILabel Strengthen;
    private GameObject m_strengthenBg;
    private UISprite Quality;
    private GameObject AddSprite;
    private UILabel EquipDesc;
    private Transform Star;
    private GameObject Select;
    private GameObject Combat;
    private GameObject m_QualityEffectPrefab;
    private GameObject SelectComponent;
    private UILabel m_ItemName;

    /// <summary>
    /// InitBind reassigns the backing field from index 9 on every call, so a value set through this
    /// property is replaced by the next SetItem.
    /// </summary>
    public GameObject QualityEffectPrefab
    {
        get { return m_QualityEffectPrefab; }
        set { m_QualityEffectPrefab = value; }
    }

    /// <summary>
    /// Owned item shown by the slot; null for a config-only or empty slot, and most display and
    /// click paths branch on it.
    /// </summary>
    private WELTATROShenShouItem m_Item;
    /// <summary>
    /// Beast id used to look up its Tab_ShenShouBase row and the owned unit; SetItem defaults it to
    /// -1.
    /// </summary>
    private int UnitId;
    /// <summary>
    /// Called with CurComponent when a slot without an item is clicked.
    /// </summary>
    private OnItemNullBtnClick Delegate;
    private bool m_IsSelect;

    private bool m_IsSelectComponent;
    private QualityEffect m_QualityEffect;
    private bool m_bIsShowBtn = false;
    private bool m_bIsEquiped = false;
    /// <summary>
    /// 1-based component of an empty slot; code reads EquipQualityList[CurComponent - 1] only when
    /// it is above 0.
    /// </summary>
    private int CurComponent = -1;

    /// <summary>
    /// Cleared by SetBtnOnCkickNone so that later InitBind calls stop hooking OnBtnClick.
    /// </summary>
    private bool isAddBtnFunc = true;

    private AttributeList m_attrlist;
    private Tab_ShenShouEquipBase m_EquipData;
    #region 状态判断
    public bool IsSelect
    {
        get { return m_IsSelect; }
    }

    public bool IsSelectComponent
    {
        get { return m_IsSelectComponent; }
    }
    #endregion
    public Tab_ShenShouEquipBase EquipData
    {
        get { return m_EquipData; }
    }

    public WELTATROShenShouItem Item
    {
        get { return m_Item; }
    }

    public int ShenShouUnitId
    {
        get { return UnitId; }
    }

    /// <summary>
    /// Read from the shared player pool on every access rather than cached.
    /// </summary>
    public ShenShouData ShenShouData
    {
        get { return GameManager.gameManager.PlayerDataPool.ShenShouData; }
    }

    /// <summary>
    /// OnEnable is called directly after binding, and the frame timer is created so that Update,
    /// and with it the pending-click check, keeps running.
    /// </summary>
    public override void Awake()
    {
        InitBind();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Indices 0, 4, 8, 9 and 10 are read without a null check, so the list needs at least 11
    /// entries; index 11 is optional. This runs again on every SetItem and reassigns onClick to
    /// OnBtnClick while isAddBtnFunc holds, so a handler from SetEquipDoubleClick or
    /// SetBtnOnClickSelect must be set after SetItem.
    /// </summary>
    private void InitBind()
    {
        m_attrlist = GetAttrList();
        Atlas = m_attrlist.m_lstGameObj[0].GetComponent<UIAtlas>();
        if (m_attrlist.m_lstGameObj[1] != null)
        {
            Icon = m_attrlist.m_lstGameObj[1].GetComponent<UISprite>();
        }

        if (m_attrlist.m_lstGameObj[2] != null)
        {
            Strengthen = m_attrlist.m_lstGameObj[2].GetComponent<UILabel>();
            // The level label's first child, if any, is its background and is shown or hidden
            // together with the text.
            if (Strengthen.transform.childCount > 0)
                m_strengthenBg = Strengthen.transform.GetChild(0).gameObject;
        }

        if (m_attrlist.m_lstGameObj[3] != null)
        {
            Quality = m_attrlist.m_lstGameObj[3].GetComponent<UISprite>();
        }

        AddSprite = m_attrlist.m_lstGameObj[4];

        if (m_attrlist.m_lstGameObj[5] != null)
        {
            EquipDesc = m_attrlist.m_lstGameObj[5].GetComponent<UILabel>();
        }

        if (m_attrlist.m_lstGameObj[6] != null)
        {
            Star = m_attrlist.m_lstGameObj[6].transform;
        }

        if (m_attrlist.m_lstGameObj[7] != null)
        {
            Select = m_attrlist.m_lstGameObj[7];
        }

        Combat = m_attrlist.m_lstGameObj[8];

        m_QualityEffectPrefab = m_attrlist.m_lstGameObj[9];
        SelectComponent = m_attrlist.m_lstGameObj[10];
        if (m_attrlist.m_lstGameObj.Count > 11)
        {
            m_ItemName = m_attrlist.m_lstGameObj[11].GetComponent<UILabel>();
        }
        if(isAddBtnFunc)
        {
            m_Listener = UIEventListener.Get(gameObject);
            m_Listener.onClick = OnBtnClick;
        }
    }

    #region 设置双击事件
    /// <summary>
    /// onOneClick and onDoubleClick are the handlers fired once the timer decides; m_IsDouble gates
    /// every double-click path.
    /// </summary>
    private UIEventListener.VoidDelegate onOneClick;
    private UIEventListener.VoidDelegate onDoubleClick;
    private bool m_IsDouble;
    // **1 设置双击事件
    public void SetEquipDoubleClick()
    {
        if (m_Listener == null)
        {
            m_Listener = UIEventListener.Get(gameObject);
        }
        m_Listener.onClick = OnBtnOneClick;
        m_Listener.onDoubleClick = OnBtnDoubleClick;
        onDoubleClick = OnTheBtnEquipDoubleClick;
        onOneClick = OnBtnClick;
        m_IsDouble = true;
    }


    // **2. 设置未装备的双击事件
    public void SetUnEquipDoubleClick()
    {
        if (m_Listener == null)
        {
            m_Listener = UIEventListener.Get(gameObject);
        }
        m_Listener.onClick = OnBtnOneClick;
        m_Listener.onDoubleClick = OnBtnDoubleClick;
        onDoubleClick = OnTheBtnUnEquipDoubleClick;
        onOneClick = OnBtnClick;
        m_IsDouble = true;
    }

    /// <summary>
    /// -1 means no click is pending; otherwise it holds the time of the latest raw click, compared
    /// against the 0.24 second window.
    /// </summary>
    private float ClickTime = -1f;
    private const float DoubleClickTime = 0.24f;
    private const int DoubleClickCount = 2;

    // **3. 单击时间计算
    public void OnBtnOneClick(GameObject go)
    {
        if (!m_IsDouble)
        {
            return;
        }
        ClickTime = Time.time;
        ClickGameObject = go;
        ClickCount++;
    }

    //  **4. 双击事件
    public void OnBtnDoubleClick(GameObject go)
    {
        if (!m_IsDouble)
        {
            return;
        }
        if (ClickCount < DoubleClickCount) // 小于2次都视为单击
        {
            ClearItemClick();
            OnBtnOneClick(go);
            return;
        }
        ClearItemClick();
        onDoubleClick(go);
    }

    /// <summary>
    /// The listener still points at OnBtnOneClick and OnBtnDoubleClick, which now return at once,
    /// so clicks do nothing until handlers are reassigned.
    /// </summary>
    public void ClearDoubleClick()
    {
        onDoubleClick = null;
        m_IsDouble = false;
    }

    #region 物品点击事件
    public override void Update()
    {
        OnClickUpdate();
    }

    /// <summary>
    /// 单双击判断
    /// </summary>
    private void OnClickUpdate()
    {
        if (!m_IsDouble)
        {
            return;
        }
        if (ClickTime > 0 && Time.time - ClickTime > DoubleClickTime)
        {
            if (ClickGameObject != null)
            {
                if (onOneClick != null)
                {
                    onOneClick(ClickGameObject);
                }
                else
                {
                    OnBtnClick(ClickGameObject);
                }
            }
            ClearItemClick();
        }
    }

    /// <summary>
    /// Setting ClickTime to -1 makes the ClickTime &gt; 0 test in OnClickUpdate fail until the next
    /// click.
    /// </summary>
    public void ClearItemClick()
    {
        ClickTime = -1;
        ClickGameObject = null;
        ClickCount = 0;
    }

    #endregion

    #endregion

    /// <summary>
    /// Removes every listener delegate, and the flag stops later InitBind calls from adding
    /// OnBtnClick back.
    /// </summary>
    public void SetBtnOnCkickNone()
    {
        UIEventListener.Get(gameObject).Clear();
        isAddBtnFunc = false;
    }

    /// <summary>
    /// Only binds the config row and the tip click handler; no visuals are refreshed. For an
    /// unknown id, onClick stays as InitBind left it.
    /// </summary>
    public void SetItemOnClick(int nEquipId)
    {
        InitBind();
        m_EquipData = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(nEquipId);
        if(m_EquipData == null)
        {
            return;
        }
        UIEventListener.Get(gameObject).onClick = NoWELTATROBtnOnClick;
    }

    public void SetBtnOnClickSelect(UIEventListener.VoidDelegate del)
    {
        UIEventListener.Get(gameObject).onClick = del;
    }

    /// <summary>
    /// Shows a config row without an owned item. m_Item, UnitId and CurComponent are not reset
    /// here, so values from an earlier SetItem still reach the level label, stars and selection. An
    /// unknown id returns before any refresh.
    /// </summary>
    public void SetItem(int nEquipId)
    {
        InitBind();
        m_EquipData = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(nEquipId);
        if (m_EquipData == null)
        {
            return;
        }
        UpdateName();
        InitQualityEffect();
        UpdateIcon();
        UpdateStrengthen();
        UpdateQuality();
        UpdateAddSprite();
        UpdateStar();
        UpdateCombat();
        SetSelectComponent(-1);
        SetSelect(false);
    }
    /// <summary>
    /// A null vItem with a component above 0 gives an empty slot showing the add sprite and the
    /// minimum quality for that component. m_EquipData is cleared first so a null item cannot keep
    /// an earlier row.
    /// </summary>
    public void SetItem(WELTATROShenShouItem vItem, int nId = -1, int nComponend = -1, OnItemNullBtnClick del = null)
    {
        InitBind();
        m_EquipData = null;
        m_Item = vItem;
        UnitId = nId;
        CurComponent = nComponend;
        Delegate = del;
        if (vItem != null)
        {
            m_EquipData = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
        }
        UpdateName();
        InitQualityEffect();
        UpdateIcon();
        UpdateStrengthen();
        UpdateQuality();
        UpdateAddSprite();
        UpdateStar();
        UpdateCombat();
        SetSelectComponent(-1);
        SetSelect(false);
    }

    /// <summary>
    /// Forced to false unless both the item and its row exist, so config-only and empty slots never
    /// show the highlight.
    /// </summary>
    public void SetSelect(bool bSelect)
    {
        if (m_Item == null || m_EquipData == null)
        {
            bSelect = false;
        }
        m_IsSelect = bSelect;
        if (Select != null)
        {
            Select.SetActive(m_IsSelect);
        }
    }

    /// <summary>
    /// Marks the slot when the item's component matches nComponent. Values of 0 or below never
    /// match. The mark follows the component match.
    /// </summary>
    public void SetSelectComponent(int nComponent)
    {
        bool bComponent = false;
        if (m_Item != null)
        {
            if(nComponent > 0)
            {
                Tab_ShenShouEquipBase EquipData = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(m_Item.Id);
                if(EquipData != null && nComponent == EquipData.Component)
                {
                    bComponent = true;
                }
            }
        }
        m_IsSelectComponent = bComponent;
        if (SelectComponent != null)
        {
            SelectComponent.SetActive(m_IsSelectComponent);
        }
    }

    public void SetStrengLabel(String str)
    {
        UIManager.SetLabel(Strengthen, str);
    }

    /// <summary>
    /// Colours the name by the row's quality; with no label or no row, the text is left as it was.
    /// </summary>
    private void UpdateName()
    {
        if (m_ItemName != null && m_EquipData != null)
        {
            m_ItemName.text = m_EquipData.Name;
            m_ItemName.color = Utils.GetColorByString(null,true, m_EquipData.Quality);
        }
    }

    /// <summary>
    /// 图标
    /// </summary>
    private void UpdateIcon()
    {
        if (m_Item == null && m_EquipData == null)
        {
            UIManager.SetAtlas(Icon, null);
            return;
        }
        UIManager.SetSprite(Icon, m_EquipData.Icon, Atlas);
    }

    private void UpdateStrengthen()
    {
        if (Strengthen != null)
        {
            // A level of 0 or below hides the label and its background; level 3 shows "+3".
            if (Item == null || Item.Level <= 0)
            {
                UIManager.SetLabel(Strengthen, "");
                if (m_strengthenBg != null)
                    m_strengthenBg.SetActive(false);
                return;
            }

            StringBuilder sb = MyStrBuilder.Get();
            sb.Append("+");
            sb.Append(Item.Level);
            var str = sb.ToString();
            // The pooled builder is returned before its string is used; only the copied string
            // reaches the label.
            MyStrBuilder.Recycle(sb);
            UIManager.SetLabel(Strengthen, str);
            if (m_strengthenBg != null)
                m_strengthenBg.SetActive(true);
        }
    }

    /// <summary>
    /// Quality must be bound, since it is used without a null check. An empty slot hides the frame
    /// and clears the effect; otherwise SetQualityEffect also refreshes the star effect.
    /// </summary>
    private void UpdateQuality()
    {
        if (m_Item == null && m_EquipData == null)
        {
            Quality.enabled = false;
            ClearQualityEffect();
            return;
        }
        Quality.enabled = true;
        UIManager.SetItemQualityIcon(Quality, m_EquipData.Quality);
        SetQualityEffect();
    }

    /// <summary>
    /// The add sprite and the description show only while no item is set; the description text
    /// needs a known beast row and a component above 0.
    /// </summary>
    private void UpdateAddSprite()
    {
        if (AddSprite != null)
        {
            AddSprite.SetActive(m_Item == null);
        }
        if (EquipDesc != null)
        {
            EquipDesc.gameObject.SetActive(m_Item == null);
            
            if (m_Item == null)
            {
                Tab_ShenShouBase data = DataInstance<Tab_ShenShouBase>.Instance.GetDataById(UnitId);
                if (data != null && CurComponent > 0)
                {
                    // For component 2, this reads EquipQualityList[1], and the text key is offset
                    // by the component number.
                    int nQuality = data.EquipQualityList[CurComponent - 1];
                    UIManager.SetLabel(EquipDesc, Utils.GetQualityName(nQuality) + StrDictionary.GetClientDictionaryString(7111 + CurComponent));
                    UIManager.SetLabelColorByQuality(EquipDesc, nQuality);
                }
            }
        }
    }

    /// <summary>
    /// An owned item's star count overrides the row's. Child i is shown when star &gt; i, so 2
    /// stars with 5 children shows the first two. The container is only switched on here, never
    /// off.
    /// </summary>
    private void UpdateStar()
    {
        if (Star == null)
        {
            return;
        }
        int star = 0;
        if (m_EquipData != null)
        {
            star = m_EquipData.StarCount;
        }
        if(m_Item != null)
        {
            star = m_Item.StarCount;
        }
        for (int i = 0; i < Star.childCount; ++i)
        {
            Star.GetChild(i).gameObject.SetActive(star > i);
        }
        if (star >= 1)
        {
            Star.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// The marker shows when the owned item meets the beast's minimum quality for its component and
    /// one of three cases holds: the beast is not owned, nothing is equipped in that component, or
    /// the equipped piece there has a lower combat value. It stays hidden when this item is itself
    /// the equipped one.
    /// </summary>
    private void UpdateCombat()
    {
        if (Combat != null)
        {
            Combat.SetActive(false);
            if (m_Item == null)
            {
                return;
            }
            Tab_ShenShouBase data = DataInstance<Tab_ShenShouBase>.Instance.GetDataById(UnitId);
            if (data == null)
            {
                return;
            }
            Tab_ShenShouEquipBase equipData = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(m_Item.Id);
            if (equipData == null)
            {
                return;
            }
            // Checked before the list lookup below, so a component of -1 is never used as an
            // index.
            if(equipData.Component == -1)
            {
                return;
            }
            if (equipData.Quality < data.EquipQualityList[equipData.Component - 1])
            {
                return;
            }
            WELTATROShenShouUnit unit = ShenShouData.GetShenShouUnitById(UnitId);
            if (unit == null)
            {
                Combat.SetActive(true);
                return;
            }

            WELTATROShenShouItem item = null;
            Tab_ShenShouEquipBase data1 = null;
            for (int i = 0; i < unit.Equipment.Count; ++i)
            {
                data1 = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(unit.Equipment[i].Id);
                if (data1 != null && data1.Component == equipData.Component)
                {
                    item = unit.Equipment[i];
                    break;
                }
            }
            if(item == null)
            {
                Combat.SetActive(true);
                return;
            }
            if (item.Guid == m_Item.Guid)
            {
                return;
            }
            if (ShenShouData.GetEquipCombat(item) < ShenShouData.GetEquipCombat(m_Item))
            {
                Combat.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Reuses a child named "QualityEffect" or clones the prefab under that name, so repeated
    /// SetItem calls do not pile up clones; both paths clear the effect. With no prefab,
    /// m_QualityEffect is left unchanged.
    /// </summary>
    public void InitQualityEffect()
    {
        if (m_QualityEffectPrefab != null)
        {
            var qualityEffect = transform.Find("QualityEffect");
            if (qualityEffect == null)
            {
                GameObject go = NGUITools.AddChild(gameObject, m_QualityEffectPrefab, false);
                m_QualityEffect = CheckAndAddComp<QualityEffect>(go);
                m_QualityEffect.gameObject.name = "QualityEffect";
                m_QualityEffect.ClearEffect();
            }
            else
            {
                m_QualityEffect = CheckAndAddComp<QualityEffect>(qualityEffect.gameObject);
                m_QualityEffect.ClearEffect();
            }

        }
    }

    /// <summary>
    /// 设置装备特效
    /// </summary>
    private void UpdateQualityEffect()
    {
        if (m_QualityEffect == null)
        {
            InitQualityEffect();
        }
        if (m_QualityEffect != null)
        {
            int nQuality = 0;
            if (m_Item != null && !m_IsSelectComponent)
            {
                Tab_ShenShouEquipBase TmpEquipBase = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(m_Item.Id);
                if (TmpEquipBase != null)
                {
                    nQuality = TmpEquipBase.Quality;
                }
            }
            m_QualityEffect.SetQualityEffect(nQuality, false, Icon.depth + 3, 0.9f);
        }
    }

    #region 提示框事件
    /// <summary>
    /// Receives the 1-based component of the empty slot that was clicked.
    /// </summary>
    public delegate void OnItemNullBtnClick(int nComponent);

    /// <summary>
    /// When UI info 291 is closed, the previous global slot is always deselected; when it is open,
    /// the previous slot is deselected only if it is another slot. This slot then becomes the tip
    /// target.
    /// </summary>
    public void NoWELTATROBtnOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        
        if (GameManager.gameManager.PlayerDataPool.ShenShouEquipItemCtrl != null)
        {
            if (UIManager.GetUIByUIInfo(291) == null)
                GameManager.gameManager.PlayerDataPool.ShenShouEquipItemCtrl.SetSelect(false);
            else if (GameManager.gameManager.PlayerDataPool.ShenShouEquipItemCtrl != this)
                GameManager.gameManager.PlayerDataPool.ShenShouEquipItemCtrl.SetSelect(false);
        }

        GameManager.gameManager.PlayerDataPool.ShenShouEquipItemCtrl = this;
        GameManager.gameManager.PlayerDataPool.TipShenShouEquipItem = m_Item;

        bool isLeftShow = true;
        // Converts the slot into the first UIRoot's local space. A slot right of centre, for
        // example x=200 with width 80, moves to x=160 with isLeftShow false; the tip point is also
        // raised by half the frame height.
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
        
        if (m_EquipData != null && m_EquipData.Component == -1)
        {
            if (pos.x > 0)
            {
                pos.x -= Quality.width / 2f;
                isLeftShow = false;
            }
            else
            {
                pos.x += Quality.width / 2f;
            }
            pos.y += Quality.height * 0.5f;
            Games.Item.CItem item = new CItem();
            item.ItemId = m_EquipData.ID;
            Singleton<TipsManager>.Instance.ShowCommonItemTips(item, isLeftShow, pos, false);
        }
        else
        {
            if (pos.x > 0)
            {
                pos.x -= Quality.width / 2f;
                isLeftShow = false;
            }
            else
            {
                pos.x += Quality.width / 2f;
            }
            pos.y += Quality.height * 0.5f;
            Singleton<TipsManager>.Instance.ShowShenShouEquipTips(pos, isLeftShow, false, m_bIsEquiped, UnitId,null);
        }
    }
    /// <summary>
    /// Closes every tip window and drops the highlight on both the general item slot and the
    /// beast-equipment slot held in PlayerDataPool.
    /// </summary>
    public static void ClosePopUI()
    {
        UIManager.CloseAllTipUI();

        if (GameManager.gameManager.PlayerDataPool.ItemCtrl != null)
            GameManager.gameManager.PlayerDataPool.ItemCtrl.SetSelect(false);

        if (GameManager.gameManager.PlayerDataPool.ShenShouEquipItemCtrl != null)
            GameManager.gameManager.PlayerDataPool.ShenShouEquipItemCtrl.SetSelect(false);
    }

    /// <summary>
    /// 装备编辑框双击事件
    /// </summary>
    /// <param name="go"></param>
    public void OnTheBtnEquipDoubleClick(GameObject go)
    {
        if (m_Item == null)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        ClosePopUI();
        Tab_ShenShouBase data = DataInstance<Tab_ShenShouBase>.Instance.GetDataById(UnitId);
        if (data == null)
        {
            return;
        }
        Tab_ShenShouEquipBase equipData = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(m_Item.Id);
        if (equipData == null)
        {
            return;
        }
        // A component of -1 marks an item that is no gear (the beast essence), which is not
        // equipped.
        if (equipData.Component == -1)
        {
            return;
        }
        if (data.EquipQualityList[equipData.Component -1] > equipData.Quality)
        {
            MessageTipManager.ShowTips(7103, Utils.GetQualityName(data.EquipQualityList[equipData.Component - 1]));
            return;
        }
        CG_EquipShenShouItem_Ask AskInfo = new CG_EquipShenShouItem_Ask();
        AskInfo.Guid = m_Item.Guid;
        AskInfo.Id = UnitId;
        Garrevex.NetworkSystem.Instance.SendMessage(AskInfo);
    }

    /// <summary>
    /// 卸下装备编辑框双击事件
    /// </summary>
    /// <param name="go"></param>
    public void OnTheBtnUnEquipDoubleClick(GameObject go)
    {
        if (m_Item == null)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        if(GameManager.gameManager.PlayerDataPool.ShenShouData.IsSelect(UnitId))
        {
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(7100), null, UnEquipShenShouEquip, null);
        }
        else
        {
            UnEquipShenShouEquip();
        }

        ClosePopUI();
    }

    /// <summary>
    /// Refused with tip 7108 once the bag list count reaches the limit checked here; otherwise it
    /// sends the request with IsUnEquip set.
    /// </summary>
    private void UnEquipShenShouEquip()
    {
        if (GameManager.gameManager.PlayerDataPool.ShenShouData.ShenShouBagList.Count >= 99999)
        {
            MessageTipManager.ShowTips(7108);
            return;
        }
        CG_EquipShenShouItem_Ask AskInfo = new CG_EquipShenShouItem_Ask();
        AskInfo.Guid = m_Item.Guid;
        AskInfo.Id = UnitId;
        AskInfo.IsUnEquip = true;
        Garrevex.NetworkSystem.Instance.SendMessage(AskInfo);
    }
    
    //装备按钮点击
    public void OnBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        if (m_Item == null)
        {
            //为空
            if (Delegate != null)
                Delegate(CurComponent);
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.ShenShouEquipItemCtrl != null)
            GameManager.gameManager.PlayerDataPool.ShenShouEquipItemCtrl.SetSelect(false);

        GameManager.gameManager.PlayerDataPool.ShenShouEquipItemCtrl = this;
        GameManager.gameManager.PlayerDataPool.TipShenShouEquipItem = m_Item;

        SetSelect(true);
        WELTATROShenShouItem vshenshuequip;
        if (m_EquipData != null && m_EquipData.Component == -1)
        {
            bool isLeftShow = true;
            Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
            if (pos.x > 0)
            {
                pos.x -= Quality.width / 2f;
                isLeftShow = false;
            }
            else
            {
                pos.x += Quality.width / 2f;
            }
            pos.y += Quality.height * 0.5f;
            Games.Item.CItem item = new CItem();
            item.ItemId = m_EquipData.ID;
            Singleton<TipsManager>.Instance.ShowCommonItemTips(item, isLeftShow, pos, false);
        }
        else if (IsEquipSame(out vshenshuequip))
        {
            if (vshenshuequip != null)
            {
                Singleton<TipsManager>.Instance.ShowShenShouCompareTips(vshenshuequip, m_Item, UnitId);
            }
           
        }
        else
        {
            bool isLeftShow = true;
            Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
            if (pos.x > 0)
            {
                pos.x -= Quality.width / 2f;
                isLeftShow = false;
            }
            else
            {
                pos.x += Quality.width / 2f;
            }
            pos.y += Quality.height * 0.5f;

            Singleton<TipsManager>.Instance.ShowShenShouEquipTips(pos, isLeftShow, m_bIsShowBtn, m_bIsEquiped, UnitId, null);
        }
    }

    /// <summary>
    /// Needs only a config row, not an owned item, so config-only slots can open equip tips with
    /// the current button and equipped flags.
    /// </summary>
    public void PreviewBtnOnClick()
    {
        if (m_EquipData != null)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

            if(GameManager.gameManager.PlayerDataPool.ShenShouEquipItemCtrl != null)
                GameManager.gameManager.PlayerDataPool.ShenShouEquipItemCtrl.SetSelect(false);

            GameManager.gameManager.PlayerDataPool.ShenShouEquipItemCtrl = this;
            GameManager.gameManager.PlayerDataPool.TipShenShouEquipItem = m_Item;

            bool isLeftShow = true;
            Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
            if (pos.x > 0)
            {
                pos.x -= Quality.width / 2f;
                isLeftShow = false;
            }
            else
            {
                pos.x += Quality.width / 2f;
            }
            pos.y += Quality.height * 0.5f;
            Singleton<TipsManager>.Instance.ShowShenShouEquipTips(pos, isLeftShow, m_bIsShowBtn, m_bIsEquiped, UnitId, null);
        }
    }

    #endregion

    /// <summary>
    /// Works from the named child and adds a QualityEffect component if it is missing; with no such
    /// child nothing happens.
    /// </summary>
    public void ClearQualityEffect()
    {
        var qualityEffect = transform.Find("QualityEffect");
        if (qualityEffect != null)
        {
            QualityEffect effect = CheckAndAddComp<QualityEffect>(qualityEffect.gameObject);
            if (effect != null)
            {
                effect.ClearEffect();
            }
        }
    }

    /// <summary>
    /// The star count comes from the owned item, or from the row when there is none. The quality
    /// frame is set again here, and nothing happens without the "QualityEffect" child or a row.
    /// </summary>
    public void SetQualityEffect()
    {
        var qualityEffect = transform.Find("QualityEffect");
        if (qualityEffect != null)
        {
            QualityEffect effect = CheckAndAddComp<QualityEffect>(qualityEffect.gameObject);
            if (effect!=null && m_EquipData!=null)
            {
                int star = m_Item == null ? m_EquipData.StarCount : m_Item.StarCount ;
                UIManager.SetItemQualityIcon(Quality, m_EquipData.Quality);
                effect.SetQualityEffect(m_EquipData.Quality, star, Icon.depth + 3, 1f);
            }
        }
    }

    /// <summary>
    /// Read by OnBtnClick and PreviewBtnOnClick when they open equip tips.
    /// </summary>
    public void IsShowBtn(bool bFlag)
    {
        m_bIsShowBtn = bFlag;
    }

    /// <summary>
    /// Passed to every equip-tips call as the equipped flag.
    /// </summary>
    public void IsEquiped(bool bFlag)
    {
        m_bIsEquiped = bFlag;
    }

    //判定是否是相同装备类型，选取神兽装备类型的不同部位
    private bool IsEquipSame(out WELTATROShenShouItem vSameEquip)
    {
        bool bSame = false;
        vSameEquip = null;
        WELTATROShenShouUnit unit = GameManager.gameManager.PlayerDataPool.ShenShouData.GetShenShouUnitById(UnitId);
        if (unit != null)
        {
            List<WELTATROShenShouItem> vlist = unit.Equipment;
            for (int i = 0; i < vlist.Count; i++)
            {
                WELTATROShenShouItem temp = vlist[i];
                Tab_ShenShouEquipBase tiitembase = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(temp.Id);
                Tab_ShenShouEquipBase titembase = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(m_Item.Id);
                if (tiitembase != null && titembase != null)
                {
                    if (tiitembase.Component == titembase.Component && temp.Guid != m_Item.Guid)
                    {
                        vSameEquip = temp;
                        bSame = true;
                        break;
                    }
                }
            }
        }
        return bSame;
    }
    #region 双击处理
    /// <summary>
    /// ClickGameObject is the object from the latest raw click, handed to the single-click handler;
    /// ClickCount counts raw clicks since the last ClearItemClick.
    /// </summary>
    private GameObject ClickGameObject;    //双击检测
    private int ClickCount = 0;
    #endregion
}
