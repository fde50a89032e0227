/*
 * Drives one slot for an old-god diamond: icon, quality frame and effect, attack/defense type
 * badge, bind mark, star row, selection and new marks, and a count label. Either ChangeItem
 * overload fills m_ItemUnit and m_ItemBase and then reruns the same chain of update helpers, and
 * each helper blanks its part when either value is null. Clicks arrive in one of two modes. Either
 * the UIButton calls OnBtnOnClick directly, or, after SetDoubleClick, the UIEventListener records
 * clicks and Update holds back a single click until 0.35 seconds pass without a double click.
 * Handling a click deselects the previous slot in PlayerDataPool, stores this slot and its unit
 * there, and pops a tip beside the slot.
 */
using UnityEngine;
using Garrevex;
using System.Collections.Generic;

// 物品显示控制
public class GuShenDiamondItemCtrl : ComponentBase
{
    private UIAtlas m_Atlas;
    private UISprite m_Icon;            // 物品显示
    private UISprite m_Quality;         // 物品品质
    private UISprite m_TypeSpr;         // 物品类型
    public UILabel m_ItemCount;         // 物品数量
    private UILabel m_JieLabel;         // 显示坎数label
    private UILabel m_LevelLabel;       // 显示等级标签
    private GameObject[] m_StarCount;   // 显示星数0~4(一共3颗星)
    private Transform m_StarRoot;       // 显示星数root
    private GameObject m_Select;        // 显示选中
    private GameObject m_Combat;        // 显示可战
    private GameObject m_Bind;          // 显示绑定
    private GameObject m_QualityEffectPrefab;           // 显示品质prefab
    private GameObject m_NewTitle;      // 显示NEW标签
    private UIButton m_Button;
    /// <summary>
    /// Set by IsShowBtn and passed to the tip in OnBtnOnClick; the id overload of ChangeItem resets
    /// it to false.
    /// </summary>
    private bool m_bIsShowBtn;          // 是否显示按钮
    private bool m_bIsEquiped;          // 是否装备
    private bool m_IsSelect;            // select
    private bool m_IsGetPath;           // 是否显示获得途径
    private bool m_IsBind;              // 是否绑定
    private bool m_IsDouble;            // 是否双击
    /// <summary>
    /// True after the id overload of ChangeItem and false after the unit overload; it picks the
    /// branch taken in OnBtnOnClick.
    /// </summary>
    private bool m_IsSpecialClick;      // 点击特殊事件
    private WELTATROOldGodDiamondUnit m_ItemUnit;
    private Tab_OldGodDiamondBase m_ItemBase;
    private QualityEffect m_QualityEffect;
    private UIEventListener m_Listener;
    /// <summary>
    /// Optional single-click handler from SetDoubleClick; when it is null, deferred single clicks
    /// go to OnDefalutOneClick.
    /// </summary>
    private UIEventListener.VoidDelegate onOneClick;
    private UIEventListener.VoidDelegate onDoubleClick;

    private GameObject m_BagItemBg;
    /// <summary>
    /// Read only when a ChangeItem call finds no item, to decide whether the empty-slot background
    /// shows.
    /// </summary>
    public bool IsShowBagItemBg
    {
        get { return m_isShowBagItemBg; }
        set
        {
            m_isShowBagItemBg = value;
        }
    }

    private GuShenData GuShenData
    {
        get { return GameManager.gameManager.PlayerDataPool.GuShenData; }
    }

    public bool IsSelect
    {
        get { return m_IsSelect; }
    }

    public WELTATROOldGodDiamondUnit ItemUnit
    {
        get { return m_ItemUnit; }
    }

    public Tab_OldGodDiamondBase ItemBase
    {
        get { return m_ItemBase; }
    }

    private bool m_isShowBagItemBg;

    //-------------------------------------------------------------------------------------
    // 初始化物品属性
    private void InitAttr()
    {
        m_IsGetPath = true;
        // Must run before InitInspector, which fills this three-entry array from the star root's
        // children.
        m_StarCount = new GameObject[3];
    }

    private void InitInspector()
    {
        AttributeList attrs = GetAttrList();
        List<GameObject> objs = attrs.m_lstGameObj;
        List<UILabel> labelList = attrs.m_lstLabel;
        List<UISprite > spriteList = attrs.m_lstSprite;
        // With no atlas object in slot 0, the item atlas is taken from UIManager instead.
        if (objs[0] == null)
        {
            m_Atlas = UIManager.GetAtlaByIndex(ATLAS_TYPE.ITEM, 3);
        }
        else
        {
            m_Atlas = objs[0].GetComponent<UIAtlas>();
        }
        // The star root is the parent of object 1; its children, in order, are the star objects,
        // and all of them start hidden.
        m_StarRoot = objs[1].transform.parent;
        m_StarRoot.gameObject.SetActive(true);
        for (int i = 0; i < m_StarRoot.childCount; i++)
        {
            m_StarCount[i] = m_StarRoot.transform.GetChild(i).gameObject;
            m_StarCount[i].SetActive(false);
        }
        m_Select = objs[2];
        m_Combat = objs[3];
        m_Bind = objs[4];
        m_QualityEffectPrefab = objs[5];
        m_NewTitle = objs[6];
        // Object 7 is optional; without it m_BagItemBg stays null and every background toggle is
        // skipped.
        if (objs.Count > 7 && objs[7] != null)
        {
            m_BagItemBg = objs[7];
        }

        m_Icon = spriteList[0];
        m_Quality = spriteList[1];
        m_TypeSpr = spriteList[2];
        m_JieLabel = labelList[0];
        m_ItemCount = labelList[1];
        if (m_Button == null)
        {
            m_Button = transform.GetComponent<UIButton>();
        }

        if (m_Listener == null)
        {
            m_Listener = transform.GetComponent<UIEventListener>();
            if (m_Listener == null)
            {
                m_Listener = gameObject.AddComponent<UIEventListener>();
            }
        }

        // The listener is wired here, but its handlers return at once until SetDoubleClick sets
        // m_IsDouble.
        if (m_Listener != null)
        {
            m_Listener.onClick = OnBtnOneClick;
            m_Listener.onDoubleClick = OnBtnDoubleClick;
        }
    }

    //------------------------------------------------------------------------------------------
    public override void Awake()
    {
        InitAttr();
        InitInspector();
    }
    //-----------------------------------------------------------------------------------------
    public override void Update()
    {
        // Polls every frame so that a pending single click can fire once its wait runs out.
        OnClickUpdate();
    }

    #region 双击逻辑
    /// <summary>
    /// A value of -1 marks no pending click; OnClickUpdate acts only when it is positive.
    /// </summary>
    private float ClickTime = -1;
    private GameObject ClickGameObject;
    private int ClickCount = 0; 			//total click count

    // 双击差异，滤除单击影响
    private void OnClickUpdate()
    {
        if (!m_IsDouble)
            return;
        // Fires the single-click handler once more than 0.35 seconds have passed since the last
        // recorded click with no double click consuming it. For example, a click at 1.00 fires on
        // the first frame after 1.35. The state is then cleared so the click fires only once.
        if (ClickTime > 0 && Time.time - ClickTime > 0.35f)
        {
            if (ClickGameObject != null)
            {
                if (onOneClick != null)
                    onOneClick(ClickGameObject);
                else
                    OnDefalutOneClick(ClickGameObject);
            }
            ClearItemClick();
        }
    }

    public void OnBtnOneClick(GameObject go)
    {
        if (!m_IsDouble)
            return;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Each click restarts the 0.35-second wait and raises the count that OnBtnDoubleClick
        // checks.
        ClickTime = Time.time;
        ClickGameObject = go;
        ClickCount++;
    }

    public void OnBtnDoubleClick(GameObject go)
    {
        if (!m_IsDouble)
            return;
        //处理双击事件
        if (ClickCount < 2)
        {
            // A double-click event with fewer than two recorded clicks is handled as a fresh
            // single click instead. With two or more, the pending state is cleared before the
            // handler runs, so Update does not also fire the single click.
            ClearItemClick();
            OnBtnOneClick(go);
            return;
        }
        ClearItemClick();
        onDoubleClick(go);
    }

    /// <summary>
    /// 清除当前物品点击状态
    /// </summary>
    public void ClearItemClick()
    {
        ClickTime = -1f;
        ClickGameObject = null;
        ClickCount = 0;
    }

    #endregion
    //--------------------更改数据显示物品-------------------------------------
    /// <summary>
    /// 更改物品信息
    /// </summary>
    /// <param name="nItemId"></param>
    /// <param name="nBind"></param>
    public void ChangeItem(int nItemId, bool nBind = false)
    {
        m_IsSpecialClick = true;                // 特殊处理，固定为佩戴中
        m_bIsEquiped = false;
        // The unit built here carries only Id and IsBind. When the id has no table row, m_ItemUnit
        // keeps its earlier value, but the null m_ItemBase makes each display helper show an empty
        // slot.
        m_ItemBase = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(nItemId);
        if (m_ItemBase != null)
        {
            m_ItemUnit = new WELTATROOldGodDiamondUnit();
            m_ItemUnit.Id = nItemId;
            m_ItemUnit.IsBind = nBind;
            if (m_BagItemBg != null)
            {
                m_BagItemBg.SetActive(false);
            }
        }
        else
        {
            if (m_BagItemBg != null)
            {
                if (IsShowBagItemBg)
                {
                    m_BagItemBg.SetActive(true);
                }
                else
                {
                    m_BagItemBg.SetActive(false);
                }
            }
        }

        // InitQualityEffect must come before UpdateQuality, because SetQualityEffect only works on
        // the QualityEffect child that InitQualityEffect finds or creates.
        InitQualityEffect();
        UpdateIcon();
        UpdateStarLevel();
        UpdateStepUp();
        UpdateNewTitle();
        UpdateQuality();
        // Unlike the unit overload, this one also resets the tip-button flag, hides the star row
        // and sets the bind mark from nBind.
        IsShowBtn(false);
        IsShowStarRoot(false);
        SetNewTitle(false);
        SetSelect(false);//可替换的闪光显示
        IsShowBind(nBind);
        UpdateTypeSpr();        //更新装备类型显示
    }

    public int GetQuality()
    {
        if (m_ItemBase != null)
            return m_ItemBase.Quality;
        // Returns 0 when the slot has no table row.
        return 0;
    }

    /// <summary>
    /// 更改物品信息
    /// </summary>
    /// <param name="vItem"></param>
    public void ChangeItem(WELTATROOldGodDiamondUnit vItem)
    {
        // A null unit clears the slot: both references end up null, the bind mark hides and the
        // background follows IsShowBagItemBg.
        m_IsSpecialClick = false;
        m_bIsEquiped = false;
        m_ItemBase = null;
        m_ItemUnit = vItem;
        if (vItem != null)
        {
            m_ItemBase = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(vItem.Id);
            m_bIsEquiped = GuShenData.IsEquiped(vItem.Guid);
            IsShowBind(vItem.IsBind);
            if (m_BagItemBg != null)
            {
                m_BagItemBg.SetActive(false);
            }
        }
        else
        {
            IsShowBind(false);
            if (m_BagItemBg != null)
            {
                if (IsShowBagItemBg)
                {
                    m_BagItemBg.SetActive(true);
                }
                else
                {
                    m_BagItemBg.SetActive(false);
                }
            }
        }
        InitQualityEffect();
        UpdateIcon();
        UpdateStarLevel();
        UpdateStepUp();
        UpdateNewTitle();
        UpdateQuality();
        SetSelect(false);
        UpdateTypeSpr();        //更新装备类型显示
    }

    /// <summary>
    /// 设置图标是否选中或者可替换
    /// </summary>
    /// <param name="bSelect"></param>
    public void SetSelect(bool bSelect)
    {
        // Selection is forced off for an empty slot, so m_IsSelect is never true without both a
        // unit and a table row.
        if ((m_ItemUnit == null) || (m_ItemBase == null)) bSelect = false;
        m_IsSelect = bSelect;
        if (m_Select != null)
        {
            m_Select.SetActive(m_IsSelect);
        }
    }

    /// <summary>
    /// 不影响新标记的设置
    /// </summary>
    /// <param name="active"></param>
    public void SetNewTitle(bool active)
    {
        // Forced off for an empty slot; unlike SetSelect, nothing is stored.
        if ((m_ItemUnit == null) || (m_ItemBase == null)) active = false;
        if (m_NewTitle != null)
        {
            m_NewTitle.SetActive(active);
        }
    }

    /// <summary>
    /// 设置是否显示星级
    /// </summary>
    /// <param name="active"></param>
    public void IsShowStarRoot(bool active, int star = 0)
    {
        // Shows the first star entries. For example, star 2 lights entries 0 and 1 and hides entry
        // 2; star 0 leaves the row visible with no star lit; any value above 3 lights all three.
        if ((m_ItemUnit == null) || (m_ItemBase == null)) active = false;
        if (m_StarRoot != null)
        {
            m_StarRoot.gameObject.SetActive(active);
            if (active)
            {
                for (int i = 0; i < m_StarCount.Length; i++)
                {
                    m_StarCount[i].SetActive(i < star);
                }
            }
        }
    }

    /// <summary>
    /// 是否显示阶数
    /// </summary>
    /// <param name="active"></param>
    public void SetStep(bool active)
    {
        if (m_ItemUnit == null || m_ItemBase == null) active = false;
        if (m_JieLabel != null)
        {
            m_JieLabel.gameObject.SetActive(active);
        }
    }

    /// <summary>
    /// 设置物品数量显示
    /// </summary>
    /// <param name="itemCount"></param>
    public void SetItemCount(int itemCount)
    {
        if (m_ItemCount != null)
        {
            // A count above 1 is shown, exactly 1 clears the text, and 0 or a negative count
            // leaves the label's previous text.
            if (itemCount > 1)
            {
                m_ItemCount.text = itemCount.ToString();
            }
            else if (itemCount == 1)
            {
                m_ItemCount.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// 升级eatNum颜色区分显示
    /// </summary>
    /// <param name="itemId">物品id</param>
    /// <param name="needCount">需要的数量</param>
    public void SetItemNum(int itemId, int needCount)
    {
        int curCount = GuShenData.GetItemCountByDiamondId(itemId);
        // The owned count gets an extra colour tag only when it falls short. Owning 3 of 5 wraps
        // the 3 in that tag, while owning 6 of 5 gives a plain 6/5. The whole string sits inside
        // the outer tag.
        string curColor = (curCount < needCount) ? "[F93F4C]" + curCount.ToString() + "[-]" : curCount.ToString();
        m_ItemCount.text = "[FBFFFF]" + curColor + "/" + needCount.ToString() + "[-]";
    }

    private void UpdateIcon()
    {
        // Clearing the atlas blanks the icon for an empty slot.
        if (m_ItemUnit == null || m_ItemBase == null)
        {
            UIManager.SetAtlas(m_Icon, null);
            return;
        }
        UIManager.SetItemIcon(m_Icon, m_ItemBase.Icon, 8);
    }

    private void UpdateStarLevel()
    {
        // Only hides stars; IsShowStarRoot decides which ones to show.
        if (m_StarCount == null)
        {
            return;
        }
        for (int i = 0; i < m_StarCount.Length; i++)
        {
            m_StarCount[i].SetActive(false);
        }
    }

    // 显示可叠加物品显示升阶情况
    public void UpdateStepUp()
    {
        if (m_JieLabel == null)
        {
            return;
        }
        // An empty slot keeps whatever step text it had; a filled slot always has it cleared.
        if (m_ItemBase == null)
        {
            return;
        }
        m_JieLabel.text = string.Empty;
    }

    private void UpdateNewTitle()
    {
        if (m_NewTitle != null)
        {
            m_NewTitle.SetActive(false);
        }
    }

    /// <summary>
    /// 更新物品品质显示
    /// </summary>
    private void UpdateQuality()
    {
        // With no item, the frame sprite is disabled and any running effect is cleared, rather
        // than the object being hidden.
        if (m_ItemUnit == null || m_ItemBase == null)
        {
            m_Quality.enabled = false;
            ClearQualityEffect();
            return;
        }
        m_Quality.enabled = true;
        UIManager.SetItemQualityIcon(m_Quality, m_ItemBase.Quality);
        SetQualityEffect();
    }

    /// <summary>
    /// 更新物品品质显示
    /// </summary>
    private void UpdateTypeSpr()
    {
        if (m_ItemUnit == null || m_ItemBase == null)
        {
            m_TypeSpr.gameObject.SetActive(false);
            return;
        }
        // Attack and defense stones get their badge, and any other type hides the sprite again.
        // The size is fixed at 24 by 24 after the sprite is set, whichever branch ran.
        m_TypeSpr.gameObject.SetActive(true);
        //装备类型        
        if (m_ItemBase.Type == (int)StoneType_OldGodDiamond.STONE_TYPE_ATT)
        {
            UIManager.SetSprite(m_TypeSpr, "sign_Diamond_01");
        }
        else if (m_ItemBase.Type == (int)StoneType_OldGodDiamond.STONE_TYPE_DEF)
        {
            UIManager.SetSprite(m_TypeSpr, "sign_Diamond_02");
        }
        else
        {
            m_TypeSpr.gameObject.SetActive(false);
        }
        m_TypeSpr.width = 24;
        m_TypeSpr.height = 24;
    }

    /// <summary>
    /// 穿戴时更新图标显示
    /// </summary>
    public void SetEquipTypeSpr()
    {
        // Acts only while the badge is visible, which UpdateTypeSpr allows only with a table row;
        // other types leave the sprite unchanged.
        if (m_TypeSpr.gameObject.activeSelf)
        {
            //装备类型
            if (m_ItemBase.Type == (int)StoneType_OldGodDiamond.STONE_TYPE_ATT)
            {
                UIManager.SetSprite(m_TypeSpr, "sign_Diamond_01");
            }
            else if (m_ItemBase.Type == (int)StoneType_OldGodDiamond.STONE_TYPE_DEF)
            {
                UIManager.SetSprite(m_TypeSpr, "sign_Diamond_02");
            }
        }
    }

    //--------------------------------------------------
    // 初始化品质特效
    private void InitQualityEffect()
    {
        if (m_QualityEffectPrefab != null)
        {
            // Reuses a child named QualityEffect when one exists, so repeated ChangeItem calls do
            // not stack copies; either way the effect is cleared before the slot is refilled.
            // Nothing happens without the prefab.
            Transform tranEffect = transform.Find("QualityEffect");
            if (tranEffect == null)
            {
                GameObject go = NGUITools.AddChild(gameObject, m_QualityEffectPrefab);
                go.name = "QualityEffect";
                m_QualityEffect = CheckAndAddComp<QualityEffect>(go);
                m_QualityEffect.ClearEffect();
            }
            else
            {
                m_QualityEffect = CheckAndAddComp<QualityEffect>(tranEffect.gameObject);
                m_QualityEffect.ClearEffect();
            }
        }
    }

    /// <summary>
    /// 清除品质特效
    /// </summary>
    private void ClearQualityEffect()
    {
        // Does nothing when the effect child was never created.
        Transform tranEffect = transform.Find("QualityEffect");
        if (tranEffect != null)
        {
            QualityEffect qEffect = CheckAndAddComp<QualityEffect>(tranEffect.gameObject);
            if (qEffect != null)
            {
                qEffect.ClearEffect();
            }
        }
    }

    /// <summary>
    ///  添加品质特效
    /// </summary>
    private void SetQualityEffect()
    {
        Transform tranEffect = transform.Find("QualityEffect");
        if (tranEffect != null)
        {
            QualityEffect qEffect = CheckAndAddComp<QualityEffect>(tranEffect.gameObject);
            if (qEffect != null && m_ItemBase != null)
            {
                UIManager.SetItemQualityIcon(m_Quality, m_ItemBase.Quality);
                // The effect is drawn at the icon's depth plus 3 so that it renders above the
                // icon; the quality frame is set again here as well.
                qEffect.SetQualityEffect(m_ItemBase.Quality, 0, m_Icon.depth + 3, 1f);
            }
        }
    }

    /// <summary>
    ///  显示品质特效
    /// </summary>
    public void ShowQualityEffect(bool isShow)
    {
        // Toggles only the effect object, and ChangeItem does not reactivate it.
        Transform tranEffect = transform.Find("QualityEffect");
        if (tranEffect != null)
        {
            tranEffect.gameObject.SetActive(isShow);
        }
    }

    /// <summary>
    /// 是否显示按钮
    /// </summary>
    /// <param name="bFlag"></param>
    public void IsShowBtn(bool bFlag)
    {
        m_bIsShowBtn = bFlag;
    }

    /// <summary>
    /// 是否显示获得途径
    /// </summary>
    /// <param name="bFlag"></param>
    public void SetGetPath(bool bFlag)
    {
        m_IsGetPath = bFlag;
    }

    /// <summary>
    /// 是否显示可战
    /// </summary>
    /// <param name="bFlag"></param>
    public void CanShowCombatArrow(bool bFlag)
    {
        m_Combat.SetActive(bFlag);
    }

    /// <summary>
    /// 是否显示右下装备类型标
    /// </summary>
    /// <param name="bFlag"></param>
    public void IsShowTypeSpr(bool bFlag)
    {
        if (m_TypeSpr != null)
        {
            m_TypeSpr.gameObject.SetActive(bFlag);
        }
    }

    /// <summary>
    /// 是否显示绑定标志
    /// </summary>
    /// <param name="bFlag"></param>
    public void IsShowBind(bool bFlag)
    {
        // Remembers the flag as well as toggling the mark, which may be absent.
        m_IsBind = bFlag;
        if (m_Bind != null)
        {
            m_Bind.SetActive(bFlag);
        }
    }

    public void SetDefaultButtonClick()
    {
        // Leaves double-click mode first, so the listener handlers go inert and the button is
        // re-enabled. It then makes OnBtnOnClick the button's only handler.
        ClearDoubleClick();
        if (m_Button != null)
        {
            m_Button.onClick.Clear();
            EventDelegate.Add(m_Button.onClick, OnBtnOnClick);
        }
    }
    
    // 双击操作，
    public void SetDoubleClick(UIEventListener.VoidDelegate vDelDoubleClick, UIEventListener.VoidDelegate vOnOneClick = null)
    {
        // UIEventListener.Get returns the existing listener or adds one. The UIButton is disabled
        // so that clicks reach this slot through the listener path instead.
        m_Listener = UIEventListener.Get(gameObject);
        m_Listener.onClick = OnBtnOneClick;
        m_Listener.onDoubleClick = OnBtnDoubleClick;
        onDoubleClick = vDelDoubleClick;
        onOneClick = vOnOneClick;
        if (m_Button != null)
            m_Button.enabled = false;
        m_IsDouble = true;
    }

    /// <summary>
    /// 清除双击操作
    /// </summary>
    public void ClearDoubleClick()
    {
        // Leaves the single-click handler in place; it is not called while m_IsDouble is false.
        onDoubleClick = null;
        if (m_Button != null)
            m_Button.enabled = true;
        m_IsDouble = false;

    }

    public void OnBtnOnClick()
    {
        // The sound plays even for an empty slot, which then returns before touching shared state.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_ItemBase == null) return;
        // PlayerDataPool holds one current slot at a time: the previous one is deselected before
        // this slot and its unit are stored there.
        if (GameManager.gameManager.PlayerDataPool.GuShenDiamondItemCtrl != null)
        {
            GameManager.gameManager.PlayerDataPool.GuShenDiamondItemCtrl.SetSelect(false);
        }
        GameManager.gameManager.PlayerDataPool.GuShenDiamondItemCtrl = this;
        GameManager.gameManager.PlayerDataPool.TipOldGodDiamondItem = m_ItemUnit;
        if (m_IsSpecialClick)
        {
            bool vIsLeft = true;
            // Places the tip beside the slot in UIRoot space. A slot right of centre shifts left
            // by half the frame width and sets vIsLeft false; otherwise it shifts right. The point
            // is then raised by half the frame height. For example, a frame 80 wide at x 200 gives
            // x 160 and vIsLeft false, while at x -150 it gives -110 and vIsLeft true.
            var pos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
            if (pos.x > 0)
            {
                pos.x -= m_Quality.width / 2.0f;
                vIsLeft = false;
            }
            else
            {
                pos.x += m_Quality.width / 2.0f;
            }
            pos.y += m_Quality.height / 2.0f;
            // In this mode a tip appears only for diamonds with a positive GodId, and it is popped
            // without the button flag.
            if (m_ItemBase.GodId > 0)
            {
                Singleton<TipsManager>.Instance.ToPopGuShenDiamondEquipTip(pos, vIsLeft);
            }
        }
        else
        {
            if (m_ItemBase.GodId <= 0)
            {
                var pos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
                if (pos.x > 0)
                {
                    pos.x -= m_Quality.width / 2.0f;
                }
                else
                {
                    pos.x += m_Quality.width / 2.0f;
                }
                pos.y += m_Quality.height / 2.0f;
            }
            else
            {
                //开启古神信息界面
                if (UIManager.GetUIByUIInfo(UIInfo.GuShenInfo) != null)
                {
                    // Both branches pop the tip with m_bIsShowBtn, whether or not the GuShenInfo
                    // window is open.
                    bool vIsLeft = true;
                    var pos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
                    if (pos.x > 0)
                    {
                        pos.x -= m_Quality.width / 2.0f;
                        vIsLeft = false;
                    }
                    else
                    {
                        pos.x += m_Quality.width / 2.0f;
                    }
                    pos.y += m_Quality.height / 2.0f;

                    Singleton<TipsManager>.Instance.ToPopGuShenDiamondEquipTip(pos, vIsLeft, m_bIsShowBtn);
                }
                else
                {
                    bool vIsLeft = true;
                    var pos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
                    if (pos.x > 0)
                    {
                        pos.x -= m_Quality.width / 2.0f;
                        vIsLeft = false;
                    }
                    else
                    {
                        pos.x += m_Quality.width / 2.0f;
                    }
                    pos.y += m_Quality.height / 2.0f;

                    Singleton<TipsManager>.Instance.ToPopGuShenDiamondEquipTip(pos, vIsLeft, m_bIsShowBtn);
                }
            }
        }
    }

    /// <summary>
    /// Fallback single-click target used when SetDoubleClick got no single-click handler.
    /// </summary>
    public void OnDefalutOneClick(GameObject go)
    {
        OnBtnOnClick();
    }

    /// <summary>
    /// 物品单击，显示唯一tip(只有展示没有任何按钮)
    /// </summary>
    public void SetNoneBtnOnClick()
    {
        // Replaces all existing button handlers with NoneBtnOnClick.
        UIButton btn = gameObject.GetComponent<UIButton>();
        btn.onClick.Clear();
        btn.onClick.Add(new EventDelegate(this.NoneBtnOnClick));
    }
    public void NoneBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_ItemBase == null) return;
        if (GameManager.gameManager.PlayerDataPool.GuShenDiamondItemCtrl != null)
        {
            GameManager.gameManager.PlayerDataPool.GuShenDiamondItemCtrl.SetSelect(false);
        }
        GameManager.gameManager.PlayerDataPool.GuShenDiamondItemCtrl = this;
        GameManager.gameManager.PlayerDataPool.TipOldGodDiamondItem = m_ItemUnit;
        // Uses the same placement rule as OnBtnOnClick, but pops the tip without the button flag
        // and for any GodId.
        bool vIsLeft = true;
        var pos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
        if (pos.x > 0)
        {
            pos.x -= m_Quality.width / 2.0f;
            vIsLeft = false;
        }
        else
        {
            pos.x += m_Quality.width / 2.0f;
        }
        pos.y += m_Quality.height / 2.0f;

        Singleton<TipsManager>.Instance.ToPopGuShenDiamondEquipTip(pos, vIsLeft);       // 不显示按钮
    }

    /// <summary>
    /// 拍卖
    /// </summary>
    public void AuctionBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_ItemBase == null) return;
        if (m_ItemUnit == null) return;
        // Only makes this slot the current one in PlayerDataPool; unlike the other handlers, it
        // neither deselects the previous slot nor opens a tip.
        GameManager.gameManager.PlayerDataPool.GuShenDiamondItemCtrl = this;
    }
}
