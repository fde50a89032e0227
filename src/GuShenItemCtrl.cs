/*
 * Drives one item slot for GuShen old-god items in an NGUI grid. ChangeItem fills the slot either
 * from a table id alone or from an owned item unit, then refreshes the icon, quality frame and
 * effect, stars, step label, name and marker flags. Awake binds child widgets by fixed index from
 * the attribute list and hooks a UIEventListener. Clicks reach OnBtnOnClick through the UIButton,
 * go to a caller's delegate, or in double-click mode are held for 0.35 seconds in Update so that a
 * second click can turn them into a double click. OnBtnOnClick records this slot as the selected
 * control in the shared player data pool and opens a tip or comparison window, chosen by the
 * item's component and by which windows are open.
 */
using UnityEngine;
using System.Collections.Generic;
using Garrevex;


/// <summary>
/// Only the deferred single-click check runs in Update, so per-frame work matters only after
/// SetDoubleClick has turned on double-click mode.
/// </summary>
public class GuShenItemCtrl : ComponentBase
{
    #region 对象
    //图集
    UIAtlas m_Atlas = null;
    //角色头像
    UISprite m_Icon = null;

    //背景颜色
    UISprite m_Quality = null;
    //装备数量
    UILabel m_ItemCount = null;
    //阶
    UILabel m_JieLabel = null;
    //等级
    UILabel m_LevelLabel = null;
    //星级
    private GameObject[] m_StarCount;

    /// <summary>
    /// Parent of the star sprites, taken from the "Star" child or from the parent of attribute
    /// object 1; its children fill m_StarCount in order, so star i lights when i is below the star
    /// count.
    /// </summary>
    private Transform m_StarRoot;
    //选中框
    GameObject m_Select = null;
    //战力符号
    GameObject m_Combat = null;
    //绑定符号
    GameObject m_Bind = null;

    //品质特效颜色
    GameObject m_QualityEffectPrefab = null;

    //新字符号
    GameObject m_NewTitle = null;
    //标志
    GameObject m_Better = null;

    //按钮
    UIButton m_Button = null;
    //默认背景
    GameObject m_BagItemBg;
    //物品名
    UILabel m_ItemName;
    #endregion

    /// <summary>
    /// Time of the last counted click in double-click mode; -1 means none is pending, and
    /// OnClickUpdate acts only while it is positive.
    /// </summary>
    private float ClickTime = -1;
    /// <summary>
    /// Read only when the slot is emptied, to choose whether the default background shows.
    /// </summary>
    bool m_isShowBagItemBg = false;
    public bool IsShowBagItemBg
    {
        get { return m_isShowBagItemBg; }
        set { m_isShowBagItemBg = value; }
    }

    #region 数据
    /// <summary>
    /// Passed to the equip tip as its button flag.
    /// </summary>
    bool m_bIsShowBtn = false;
    bool m_bIsEquiped = false;
    bool m_IsSelect = false;
    bool m_IsGetPath = false;
    /// <summary>
    /// Gates every click handler wired to the listener; only SetDoubleClick sets it to true.
    /// </summary>
    bool m_IsDouble = false;

    /// <summary>
    /// True when the slot was filled by table id alone, which sends OnBtnOnClick down its short
    /// tip-only path.
    /// </summary>
    bool m_IsSpecialClick = false;

    /// <summary>
    /// The unit carries instance data (Guid, StarCount); the base is its table row, looked up by
    /// the unit's Id.
    /// </summary>
    WELTATROOldGodItemUnit m_ItemUnit = null;
    Tab_OldGodItemBase m_ItemBase = null;
    QualityEffect m_QualityEffect = null;
    private UIEventListener m_Listener;
    #endregion
    /// <summary>
    /// Read from the pool on each access, so it always reflects the current player data.
    /// </summary>
    private GuShenData GuShenData
    {
        get { return GameManager.gameManager.PlayerDataPool.GuShenData; }
    }
    #region 属性方法

    public bool IsSelect
    {
        get { return m_IsSelect; }
    }
    public WELTATROOldGodItemUnit ItemUnit
    {
        get { return m_ItemUnit; }
    }
    public Tab_OldGodItemBase ItemBase
    {
        get { return m_ItemBase; }
    }
    #endregion

    #region 加载
	void InitAttr()
	{
        m_IsGetPath = true;     
	}
    /// <summary>
    /// Attribute slots are read by fixed index: game objects 0 to 6 must exist (7 is optional),
    /// along with sprites 0 and 1 and labels 0 and 1, or the indexing throws.
    /// </summary>
    void InitInspector()
    {
        AttributeList vList = GetAttrList();
        List<GameObject> vLstGameObject = vList.m_lstGameObj;
        List<UILabel> vLstUILabel = vList.m_lstLabel;
        List<UISprite> vLstUISprite = vList.m_lstSprite;

        m_Atlas = vLstGameObject[0].GetComponent<UIAtlas>();
        m_StarRoot = transform.Find("Star");
        // Falls back to the parent of attribute object 1 when no child is named "Star".
        if (m_StarRoot == null && vLstGameObject[1] != null)
        {
            m_StarRoot = vLstGameObject[1].transform.parent;
        }
        if (m_StarRoot != null)
        {
            m_StarRoot.gameObject.SetActive(true);
            // The array size follows the child count, and every star starts hidden until an item
            // sets it.
            m_StarCount = new GameObject[m_StarRoot.childCount];
            for (int i = 0; i < m_StarRoot.childCount; i++)
            {
                m_StarCount[i] = m_StarRoot.GetChild(i).gameObject;
                m_StarCount[i].SetActive(false);
            }
        }
        m_Select = vLstGameObject[2];
        m_Combat = vLstGameObject[3];
        m_Bind = vLstGameObject[4];

        m_QualityEffectPrefab = vLstGameObject[5];

        m_NewTitle = vLstGameObject[6];

        //判断背景颜色
        if (vLstGameObject.Count > 7 && vLstGameObject[7] != null)
        {
            m_BagItemBg = vLstGameObject[7];
        }
        if (transform.Find("Better") != null)
        {
            m_Better = transform.Find("Better").gameObject;
        }

        //背景颜色
        m_Quality = vLstUISprite[1];
        m_Icon = vLstUISprite[0];
        m_JieLabel = vLstUILabel[0];
        //装备数量
        m_ItemCount = vLstUILabel[1];


        //判断显示物品名字
        if (transform.Find("ItemName") != null)
        {
            m_ItemName = transform.Find("ItemName").GetComponent<UILabel>();
        }

        if (m_Button == null)
        {
            //按钮
            m_Button = transform.GetComponent<UIButton>();
        }

        if (m_Listener == null)
        {
            // Reuses an existing listener or adds one.
            m_Listener = transform.GetComponent<UIEventListener>();
            if (m_Listener == null)
            {
                m_Listener = gameObject.AddComponent<UIEventListener>();
            }
        }

        if (m_Listener != null)
        {
            // Assigning rather than adding the delegates keeps repeated setup from stacking
            // handlers; they return at once unless double-click mode is on.
            m_Listener.onClick = new UIEventListener.VoidDelegate(OnBtnOneClick);
            m_Listener.onDoubleClick = new UIEventListener.VoidDelegate(OnBtnDoubleClick);
        }
    }

	public override void Awake()
	{
		// InitAttr and InitInspector must run before any ChangeItem call, which reads the widgets
		// bound here.
		InitAttr();
        InitInspector();

        CreateUpdateTimer(UpdateTimerType.FRAME);
	}

    public override void Update()
    {
        OnClickUpdate();
    }
    #endregion

    #region 单击和双击
    //OnClickUpdate
    void OnClickUpdate()
    {
        if (m_IsDouble == false) return;
        // Example: a click at t=10.00 sets ClickTime; an Update at 10.36 sees 0.36 > 0.35 and
        // fires the single click. A valid double click before then clears ClickTime to -1, so the
        // single click never fires.
        if (ClickTime > 0 && Time.time - ClickTime > 0.35f)
        {
            if (ClickGameObject != null)
            {
                // The caller's single-click delegate takes priority; without one, the default tip
                // opens.
                if (onOneClick != null)
                {
                    onOneClick(ClickGameObject);
                }
                else OnDefalutOneClick(ClickGameObject);
            }
            ClearItemClick();
        }
    }

    public void OnBtnOneClick(GameObject go)
    {
        // The sound plays on every click, even when double-click mode is off.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        if (m_IsDouble == false) return;
        ClickTime = Time.time;
        ClickGameObject = go;
        ClickCount++;
    }

    public void OnBtnDoubleClick(GameObject go)
    {
        if (m_IsDouble == false) return;
        // A double event arriving with fewer than two counted clicks is treated as a fresh single
        // click, so it is still deferred.
        if (ClickCount < 2)
        {
            ClearItemClick();
            OnBtnOneClick(go);
            return;
        }

        ClearItemClick();
        // Clearing first drops the pending single click, so only the double-click delegate runs.
        onDoubleClick(go);
    }

    GameObject ClickGameObject;
    int ClickCount = 0;
    UIEventListener.VoidDelegate onOneClick;//点击一次
    UIEventListener.VoidDelegate onDoubleClick;//双击

    public void ClearItemClick()
    {
        ClickTime = -1;
        ClickGameObject = null;
        ClickCount = 0;
    }
    #endregion
    #region 更新
    /// <summary>
    /// Previews an item by table id. An unknown id leaves both fields null and the slot renders
    /// empty; this overload also resets the upgrade button, new marker, selection, bind and
    /// highlight.
    /// </summary>
    public void ChangeItem(int nItemId)
    {
        m_IsSpecialClick = true;
        m_bIsEquiped = false;
        m_ItemBase = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(nItemId);
        m_ItemUnit = null;
        if (m_ItemBase != null)
        {
            // A unit carrying only the id is built so that the checks requiring both unit and base
            // pass for a preview.
            m_ItemUnit = new WELTATROOldGodItemUnit();
            m_ItemUnit.Id = nItemId;
            if (m_BagItemBg != null)
            {
                m_BagItemBg.SetActive(false);
            }
        }
        else if (m_BagItemBg != null)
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
        // This must precede UpdateQuality, whose SetQualityEffect looks up the "QualityEffect"
        // child that InitQualityEffect creates.
        InitQualityEffect();
        UpdateIcon();
        UpdateStarLevel();
        UpdateStepUp();

        IsShowNewTitle();
        UpdateQuality();
        IsShowBtn(false);

        SetNewTitle(false);
        SetSelect(false);
        UpdateBind(false);
        SetLight(false);
        // Stars here come from the table's StarCount, since the unit built above carries only the
        // id. Example: StarCount 3 with five star children lights stars 0 to 2.
        if (m_ItemBase != null && m_ItemBase.StarCount > 0)
        {
            IsShowStarRoot(true, m_ItemBase.StarCount);
        }
        else
            IsShowStarRoot(false);
        if (m_ItemName != null)
        {
            if (m_ItemBase != null)
            {
                m_ItemName.text = m_ItemBase.Name;
                m_ItemName.color = Utils.GetColorByString(null, true, m_ItemBase.Quality);
            }
            else
            {
                m_ItemName.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Returns 0 for an empty slot.
    /// </summary>
    public int GetQuality()
    {
        if (m_ItemBase != null)
            return m_ItemBase.Quality;
        return 0;
    }

    //设置节点
    public void ChangeItem(WELTATROOldGodItemUnit vItem)
    {
        m_IsSpecialClick = false;
        m_bIsEquiped = false;

        m_ItemBase = null;
        m_ItemUnit = vItem;
        if (vItem != null)
        {
            m_ItemBase = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(vItem.Id);
            // Equipped status is found by Guid in the player's GuShen data.
            m_bIsEquiped = GuShenData.IsEquiped(vItem.Guid);
            if (m_BagItemBg != null)
            {
                m_BagItemBg.SetActive(false);
            }
        }
        else if (m_BagItemBg != null)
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
        InitQualityEffect();
        UpdateIcon();
        UpdateStarLevel();
        UpdateStepUp();
        IsShowNewTitle();
        UpdateQuality();
        SetSelect(false);
        UpdateBind(false);
        SetLight(false);
        if (m_ItemName != null)
        {
            if (m_ItemBase != null)
            {
                m_ItemName.text = m_ItemBase.Name;
                m_ItemName.color = Utils.GetColorByString(null, true, m_ItemBase.Quality);
            }
            else
            {
                m_ItemName.text = string.Empty;
            }
        }
    }

    //设置物品选中
    public void SetSelect(bool bSelect)
    {
        //没有物品，则不用选中
        if (m_ItemUnit == null || m_ItemBase == null)
        {
            bSelect = false;
        }
        m_IsSelect = bSelect;
        if (m_Select != null)
        {
            m_Select.SetActive(m_IsSelect);
        }
    }

    public void SetNewTitle(bool active)
    {
        //没有物品，则不用选中
        if (m_ItemUnit == null || m_ItemBase == null)
        {
            active = false;
        }

      if (m_NewTitle != null)
        {
            m_NewTitle.SetActive(active);
        }
    }
    public void IsShowStarRoot(bool active, int star = 0)
    {
        //没有物品，则不用选中
        if (m_ItemUnit == null || m_ItemBase == null)
        {
            // The star root stays hidden for an empty slot, whatever is passed in.
            active = false;
        }

        if (m_StarRoot != null)
        {
            m_StarRoot.gameObject.SetActive(active);
            if (active)
            {
                for (int i = 0; i < m_StarCount.Length; i++)
                {
                    // Shows exactly the first star children; an active call with the default star
                    // of 0 shows the root with every star off.
                    m_StarCount[i].SetActive(i < star);
                }
            }
        }
    }
    public void SetStep(bool active)
    {
        //没有物品，则不用选中
        if (m_ItemUnit == null || m_ItemBase == null)
        {
            active = false;
        }

        if (m_JieLabel != null)
        {
            m_JieLabel.gameObject.SetActive(active);
        }
    }

    public void SetItemCount(int itemCount)
    {
        if (m_ItemCount != null)
        {
            // A count above 1 shows the number and exactly 1 blanks the label; 0 or a negative
            // count leaves the previous text unchanged.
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

    //显示道具的头像
    void UpdateIcon()
    {
        //没有物品
        if (m_ItemUnit == null && m_ItemBase == null)
        {
            // An empty slot clears the icon's atlas instead of setting a sprite.
            UIManager.SetAtlas(this.m_Icon, null);
            return;
        }

        //设置头像
        UIManager.SetItemIcon(m_Icon, m_ItemBase.Icon, 8);
    }
    //显示道具的星级
    void UpdateStarLevel()
    {    
        // Hides every star, then lights the first StarCount of them; the unit's StarCount must not
        // exceed the number of star children, since the array is indexed directly.
        if (m_StarCount == null) { return; }

        for (int i = 0; i < m_StarCount.Length; i++)
        {
            m_StarCount[i].SetActive(false);
        }

        if (m_ItemUnit == null || m_ItemBase == null)
            return;

        if (m_ItemUnit.StarCount > 0)
        {
            for (int i = 0; i < m_ItemUnit.StarCount; i++)
            {
                m_StarCount[i].SetActive(true);
            }
        }
    }
    //显示阶
    public void UpdateStepUp()
    {
        if (m_JieLabel == null) { return; }
        // The step label is always blanked here; SetStep only toggles its visibility.
        m_JieLabel.text = string.Empty;
    }

    //是否显示新字
    private void IsShowNewTitle()
    {
        if (m_NewTitle != null)
        {
            m_NewTitle.SetActive(false);
        }
    }

    public void UpdateNewTitle()
    {
        if (m_NewTitle != null)
        {
            if (m_ItemUnit != null)
            {
                // The marker shows only when this unit's Guid is in the data's new-item list.
                bool bIsNew = GuShenData.NewItemList.Contains(m_ItemUnit.Guid);
                m_NewTitle.SetActive(bIsNew);
                // The first child sprite is restyled on each call. An existing TweenScale is
                // reused, so repeated calls do not add components, and the tween loops between
                // full and 0.8 scale over 3 seconds, ignoring time scale.
                if (m_NewTitle.transform.childCount > 0 && m_NewTitle.transform.GetChild(0) != null)
                {
                    UISprite vSprite = m_NewTitle.transform.GetChild(0).GetComponent<UISprite>();
                    vSprite.spriteName = "JieYuanSymbol_03";
                    vSprite.transform.localPosition = new Vector3(10f, 0f, 0f);
                    vSprite.type = UIBasicSprite.Type.Simple;
                    vSprite.MakePixelPerfect();
                    TweenScale vTween = vSprite.GetComponent<TweenScale>();
                    if (vTween == null)
                    {
                        vTween = vSprite.gameObject.AddComponent<TweenScale>();
                    }
                    if (vTween)
                    {
                        vTween.from = Vector3.one;
                        vTween.to = Vector3.one * 0.8f;
                        vTween.updateTable = false;
                        vTween.duration = 3f;
                        vTween.style = UITweener.Style.Loop;
                        vTween.delay = 0f;
                        vTween.ignoreTimeScale = true;
                        vTween.animationCurve = new AnimationCurve(new Keyframe[]
                        {
                            new Keyframe(0f, 0f, 0f, 0f),
                            new Keyframe(0.0575f, 1f, 1.000017f, 1.000017f),
                            new Keyframe(0.115f, 0f, 0.3916025f, 0.3916025f),
                            new Keyframe(0.1725f, 1f, 0.7933006f, 0.7933006f),
                            new Keyframe(0.23f, 0f, -0.0974769f, float.PositiveInfinity),
                            new Keyframe(1.047363f, 0.0375061f, 1f, 1f)
                        });
                    }
                }
            }
            else
            {
                m_NewTitle.SetActive(false);
            }
        }
    }

    void UpdateQuality()
    {
        // An empty slot hides the quality frame and clears the effect; otherwise the frame and
        // effect follow the table's Quality.
        if (m_ItemUnit == null && m_ItemBase == null)
        {
            m_Quality.enabled = false;
            //清除品质特效
            ClearQualityEffect();
            return;
        }
        m_Quality.enabled = true;
        UIManager.SetItemQualityIcon(this.m_Quality, m_ItemBase.Quality);
        SetQualityEffect();
    }
    //是否绑定
    public void UpdateBind(bool isShow)
    {
        if (m_Bind != null)
        {
            m_Bind.SetActive(isShow);
        }
    }

    //品质特效
    #region
    void InitQualityEffect()
    {
        if (m_QualityEffectPrefab != null)
        {
            // The effect child is created once from the prefab and named "QualityEffect", the name
            // every later lookup finds. ClearEffect drops any effect left by the slot's previous
            // item.
            Transform vTransform = transform.Find("QualityEffect");
            if (vTransform == null)
            {
                GameObject qualityEffect = NGUITools.AddChild(this.gameObject, m_QualityEffectPrefab, false);
                qualityEffect.name = "QualityEffect";
                m_QualityEffect = CheckAndAddComp<QualityEffect>(qualityEffect);
                m_QualityEffect.ClearEffect();
            }
            else
            {
                m_QualityEffect = CheckAndAddComp<QualityEffect>(vTransform.gameObject);
                m_QualityEffect.ClearEffect();
            }
        }
    }
    //清楚品质特效
    void ClearQualityEffect()
    {
        Transform vTransform = transform.Find("QualityEffect");
        if (vTransform != null)
        {
            QualityEffect vQualityEffect = CheckAndAddComp<QualityEffect>(vTransform.gameObject);
            if (vQualityEffect != null)
            {
                vQualityEffect.ClearEffect();
            }
        }
    }
    //设置品质特效
    void SetQualityEffect()
    {
        Transform vTransform = transform.Find("QualityEffect");
        if (vTransform != null)
        {
            QualityEffect vQualityEffect = CheckAndAddComp<QualityEffect>(vTransform.gameObject);
            if (vQualityEffect != null && m_ItemBase != null)
            {
                UIManager.SetItemQualityIcon(this.m_Quality, m_ItemBase.Quality);
                // The effect depth is 3 above the icon's depth so that it draws over the icon.
                vQualityEffect.SetQualityEffect(m_ItemBase.Quality, 0, m_Icon.depth + 3, 1f);
            }
        }
    }
    public void ShowQualityEffect(bool isShow)
    {
        Transform vTransform = transform.Find("QualityEffect");
        if (vTransform != null)
        {
            // Toggles the whole effect child, not only the effect state.
            vTransform.gameObject.SetActive(isShow);
        }
    }

    #endregion

    //显示升级按钮
    public void IsShowBtn(bool bFlag)
    {
        m_bIsShowBtn = bFlag;
    }

    //是否已装备
    public void IsEquiped(bool bFlag)
    {
        m_bIsEquiped = bFlag;
    }

    //获取途径
    public void SetGetPath(bool bFlag)
    {
        m_IsGetPath = bFlag;
    }

    //显示战力箭头
    public void CanShowCombatArrow(bool bFlag)
    {
        // There is no null check, so attribute object 3 must exist.
        m_Combat.SetActive(bFlag);
    }


    //最优装备亮
    public void SetLight(bool bFlag)
    {
        if (m_Better == null)
        {
            return;
        }
        m_Better.SetActive(bFlag);
    }

    //item自身的点击
    public void SetDefaultButtonClick()
    {
        // Leaves double-click mode and replaces the button's handlers with OnBtnOnClick.
        ClearDoubleClick();
        if (m_Button != null)
        {
            m_Button.onClick.Clear();       
            EventDelegate.Add(m_Button.onClick, OnBtnOnClick);
        }
    }
    //交给使用设置点击事件
    public void SetBtnOnClickSelect(UIEventListener.VoidDelegate del)
    {
        ClearDoubleClick();
        if (m_Button != null)
        {
            m_Button.onClick.Clear();
            // m_Button sits on this object, so UIEventListener.Get returns the same listener Awake
            // set up, and del replaces OnBtnOneClick as its click handler.
            UIEventListener.Get(m_Button.gameObject).onClick = del;
        }
    }

    //将按钮脚本切割
    public void SetDoubleClick(UIEventListener.VoidDelegate vDelDoubleClick,
        UIEventListener.VoidDelegate vOnOneClick = null)
    {
        // Rewires the listener, stores the callbacks and disables the UIButton so that a click
        // does not also fire the button's own OnBtnOnClick. A null vOnOneClick means single clicks
        // open the default tip.
        m_Listener = UIEventListener.Get(this.gameObject);
        m_Listener.onClick = OnBtnOneClick;
        m_Listener.onDoubleClick = OnBtnDoubleClick;

        onDoubleClick = vDelDoubleClick;
        onOneClick = vOnOneClick;

        if (m_Button != null)
        {
            m_Button.enabled = false;
        }

        m_IsDouble = true;
    }

    public void ClearDoubleClick()
    {
        // Re-enables the button and turns off gating; the listener keeps its handlers, but they
        // now return at once.
        onDoubleClick = null;

        if (m_Button != null)
        {
            m_Button.enabled = true;
        }
        m_IsDouble = false;
    }

    /// <summary>
    /// Does nothing for an empty slot. Otherwise it deselects the previously recorded control,
    /// records this one and its unit for the tip, then picks a path. In id-preview mode it shows a
    /// tip at once. Otherwise an item without a component gets the item tip. An equipment item gets
    /// the equip tip if the equip mount window is open, the compare window if another equipped unit
    /// shares its component, and otherwise the equip tip.
    /// </summary>
    public void OnBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        if (m_ItemBase == null)
        {
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.GuShenItemCtrl != null)
        {
            if (UIManager.GetUIByUIInfo((int)eUIName.TipGuShen) == null)
            {
                GameManager.gameManager.PlayerDataPool.GuShenItemCtrl.SetSelect(false);
            }
            else
            {
                if (GameManager.gameManager.PlayerDataPool.GuShenItemCtrl != this)
                    GameManager.gameManager.PlayerDataPool.GuShenItemCtrl.SetSelect(false);
                if (GameManager.gameManager.PlayerDataPool.GuShenItemCtrl != null)
                {
                    GameManager.gameManager.PlayerDataPool.GuShenItemCtrl.SetSelect(false);
                }
            }
        }

        GameManager.gameManager.PlayerDataPool.GuShenItemCtrl = this;

        GameManager.gameManager.PlayerDataPool.TipOldGodItem = m_ItemUnit;

        if (m_IsSpecialClick)
        {
            bool bIsShow = true;
            // The anchor is the slot's position in the first UI root's space. On the right half (x
            // > 0) it moves to the frame's left edge and bIsShow becomes false; on the left half
            // it moves to the right edge. y moves to the top edge. Example: x=200 and a frame
            // width of 100 give x=150.
            Vector3 vPos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);

            if (vPos.x > 0)
            {
                vPos.x -= m_Quality.width / 2f;
                bIsShow = false;
            }
            else
            {
                vPos.x += m_Quality.width / 2f;
            }

            vPos.y += m_Quality.height / 2f;
            // Component of 0 or below selects the item tip; anything above selects the equip tip.
            if (m_ItemBase.Component <= 0)
            {
                Singleton<TipsManager>.Instance.ToPopGuShenItemTip(vPos, bIsShow, true, false);
            }
            else
            {
                Singleton<TipsManager>.Instance.ToPopGuShenEquipTip(vPos, bIsShow, false);
            }
            return;
        }

        if(m_ItemBase.Component <= 0)
        {
            {
                bool bIsShow = true;
                Vector3 vPos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);

                if (vPos.x > 0)
                {
                    vPos.x -= m_Quality.width / 2f;
                    bIsShow = false;
                }
                else
                {
                    vPos.x += m_Quality.width / 2f;
                }

                vPos.y += m_Quality.height / 2f;

                Singleton<TipsManager>.Instance.ToPopGuShenItemTip(vPos, bIsShow, true, true);
            }
        }
        else
        {
            if (UIManager.GetUIByUIInfo((int)eUIName.TipGuShenEquipMount) != null)
            {
                bool bIsShow = true;
                Vector3 vPos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);

                if (vPos.x > 0)
                {
                    vPos.x -= m_Quality.width / 2f;
                    bIsShow = false;
                }
                else
                {
                    vPos.x += m_Quality.width / 2f;
                }

                vPos.y += m_Quality.height / 2f;

                Singleton<TipsManager>.Instance.ToPopGuShenEquipTip(vPos, bIsShow, m_bIsShowBtn);
            }
            else
            {
                WELTATROOldGodItemUnit vSameEquip = null;
                // Looks for a different equipped unit in the same component slot, to compare
                // against.
                bool isSame = IsEquipSame(out vSameEquip);
                if (isSame)
                {
                    if (vSameEquip != null)
                    {
                        // The window loads through a callback, which captures the found unit and
                        // this slot's unit and passes both to the compare panel.
                        UIManager.ShowUI((int)eUIName.TipGuShenEquipCompare, (bool bSync, object[] vParam) =>
                        {
                            GameObject vgoUI = UIManager.GetUIByUIInfo((int)eUIName.TipGuShenEquipCompare);
                            if (vgoUI != null)
                            {
                                TipGuShenEquipCompare vComp = this.CheckAndAddComp<TipGuShenEquipCompare>(vgoUI, true);
                                if (vComp != null)
                                {
                                    vComp.InitCompare(vSameEquip, this.m_ItemUnit,true);
                                }
                            }
                        });

                    }
                }
                else
                {
                    {
                        bool bIsShow = true;
                        Vector3 vPos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);

                        if (vPos.x > 0)
                        {
                            vPos.x -= m_Quality.width / 2f;
                            bIsShow = false;
                        }
                        else
                        {
                            vPos.x += m_Quality.width / 2f;
                        }

                        vPos.y += m_Quality.height / 2f;

                        Singleton<TipsManager>.Instance.ToPopGuShenEquipTip(vPos, bIsShow, m_bIsShowBtn);
                    }
                }
            }
        }
    }

    //物品默认点击处理
    public void OnDefalutOneClick(GameObject go)
    {
        OnBtnOnClick();
    }

    //没有信息的面板
    public void NoneBtnOnClick()
    {
        // Behaves like OnBtnOnClick without the window checks or comparison. It has no empty-slot
        // guard, so m_ItemBase must be set, and it tests Component == 0, so a negative component
        // goes to the equip tip.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);


        if (GameManager.gameManager.PlayerDataPool.GuShenItemCtrl != null)
        {
            GameManager.gameManager.PlayerDataPool.GuShenItemCtrl.SetSelect(false);
        }
        GameManager.gameManager.PlayerDataPool.GuShenItemCtrl = this;

        GameManager.gameManager.PlayerDataPool.TipOldGodItem = m_ItemUnit;

        bool bIsShow = true;
        Vector3 vPos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);

        if (vPos.x > 0)
        {
            vPos.x -= m_Quality.width / 2f;
            bIsShow = false;
        }
        else
        {
            vPos.x += m_Quality.width / 2f;
        }

        vPos.y += m_Quality.height / 2f;

        if (m_ItemBase.Component == 0)
        {
            Singleton<TipsManager>.Instance.ToPopGuShenItemTip(vPos, bIsShow, m_bIsShowBtn, true);
        }
        else
        {
            Singleton<TipsManager>.Instance.ToPopGuShenEquipTip(vPos, bIsShow, m_bIsShowBtn);
        }
    }

    //比较装备
    private bool IsEquipSame(out WELTATROOldGodItemUnit vSameEquip)
    {
        // Scans the equipped list for this item's GodId and returns the first unit whose table
        // Component matches this item's but whose Guid differs. Example: with this item in
        // component 2 and an equipped unit in component 2 under another Guid, it returns true with
        // that unit. A null list or null base returns false with a null unit.
        bool vResult = false;
        vSameEquip = null;

        //物品信息
        if (m_ItemBase == null)
        {
            return vResult;
        }

        //主角装备信息
        List<WELTATROOldGodItemUnit> vList = GuShenData.GetEquipListById(m_ItemBase.GodId);
        if (vList == null)
        {
            return vResult;
        }

        for (int i = 0; i < vList.Count; i++)
        {
            WELTATROOldGodItemUnit vTempEquip = vList[i];

            Tab_OldGodItemBase vEquipInfo = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(vTempEquip.Id);
            if (vEquipInfo != null)
            {
                if (vEquipInfo.Component == m_ItemBase.Component && m_ItemUnit.Guid != vTempEquip.Guid)
                {
                    vSameEquip = vTempEquip;

                    vResult = true;
                    break;
                }
            }
        }
        return vResult;
    }
    #endregion
}
