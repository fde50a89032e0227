/*
 * Displays one JieYuan entry as a clickable cell. ChangeItem looks up the Tab_JieYuanBase row,
 * keeps the bag unit, and then refreshes the equipped flag, icon, level, quality frame, effects,
 * selection and new badge in a fixed order. InitQualityEffect creates or reuses a child named
 * QualityEffect, and the other effect methods find that child by name. The Set...OnClick methods
 * swap in click handlers, which share PlayerDataPool.JieYuanItemCtrl and TipJieYuanItem so the
 * previously clicked cell is deselected and the tips know which unit to show. When double-click is
 * enabled, Update times single taps and either opens tips or sends an equip or unequip request.
 */
using Garrevex;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// 【劫缘】作为按钮的控件
/// 劫缘头像，强化等级、是否出战 相关
/// </summary>
public class JieYuanItemCtrl : ComponentBase
{

    public UIAtlas m_Atlas;
    public UISprite m_Icon;
    public UISprite m_Quality;
    public UILabel m_LevelLabel;
    public TweenAlpha m_Better;
    public GameObject m_Select;
    public GameObject m_NewTitle;  //new头衔

    private Tab_JieYuanBase m_JieYuanData;     //  基础表数据
    /// <summary>
    /// The unit this cell shows. For the id overload of ChangeItem it is a placeholder built here
    /// with Guid -1.
    /// </summary>
    private WELTATROJieYuanItemUnit m_JieYuanItem;        //  背包里的数据
    private bool m_IsBgIcon;        //Iocn是否显示品质背景
    private bool m_IsSelect;
    private bool m_bIsEquiped;        //是否出战     

    private QualityEffect m_QualityEffect;	    //品质框特效
    public GameObject m_QualityEffectPrefab;		//品质框特效prefab
    /// <summary>
    /// Passed to the tips calls as their button flag. NoneBtnOnClick ignores it and always passes
    /// false.
    /// </summary>
    private bool m_bIsShowBtn;          //是否可以弹出装备按钮

    /// <summary>
    /// Gate for the double-click flow. Only SetBtnOnDoubleClick sets it true, and both ChangeItem
    /// overloads turn it off, so a reused cell drops back to plain clicks.
    /// </summary>
    private bool m_IsDouble;            //是否是双击

    /// <summary>
    /// Time.time of the last counted tap. It starts at -1 so Update's "&gt; 0" check stays false
    /// until the first tap. It is never reset, so m_bClicking is what actually ends a pending tap.
    /// </summary>
    private float ClickTime = -1.0f;        // 点击时间
    private bool m_bClicking;               // 是否点击中
    /// <summary>
    /// Scale handed to the quality effect. SetQualityEffect overwrites it from the icon width every
    /// time it runs with data.
    /// </summary>
    private float m_QuialityScale = 1f;     //资源框缩放值
    /// <summary>
    /// Forwarded to the tips calls as their last flag.
    /// </summary>
    public bool bIsGetPath = false;     //是否是双击获取途径
    /// <summary>
    /// Taps counted since the last ResetBtnClickParam. A value of 2 or more is treated as a double
    /// click.
    /// </summary>
    int m_ClickCount = 0;                // 点击次数
    public UIEventListener m_Listener;

    // Use this for initialization
    public override void Awake()
    {
        base.Awake();
        // Runs before the timer is created, so the fields are filled from the attribute list as
        // soon as the object wakes.
        InitAttribute();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    private void InitAttribute()
    {
        // The list must hold at least eight entries, or indexing past its end throws. A null slot
        // leaves the matching field as it was, for example a value assigned in the inspector.
        List<GameObject> list = GetAttrList().m_lstGameObj;
        if (list[0] != null)
        {
            m_Atlas = list[0].GetComponent<UIAtlas>();
        }
        if (list[1] != null)
        {
            m_Icon = list[1].GetComponent<UISprite>();
        }
        if (list[2] != null)
        {
            m_Quality = list[2].GetComponent<UISprite>();
        }
        if (list[3] != null)
        {
            m_LevelLabel = list[3].GetComponent<UILabel>();
        }
        if (list[4] != null)
        {
            m_Better = list[4].GetComponent<TweenAlpha>();
        }
        if (list[5] != null)
        {
            m_Select = list[5];
        }
        if (list[6] != null)
        {
            m_NewTitle = list[6];
        }
        if (list[7] != null)
        {
            m_QualityEffectPrefab = list[7];
        }
    }

    public override void Update()
    {
        // Polled every frame so that a lone tap can be resolved once its double-click window has
        // passed.
        OnClickUpdate();
    }
    private void OnClickUpdate()
    {
        if (!m_IsDouble)
        {
            return;
        }
        //  如果在双击操作中
        if (ClickTime > 0f && m_bClicking)
        {
            //  当为双击时
            if ((Time.time - ClickTime) > 0.24f)
            {
                BtnOnDoubleClick(gameObject);
                // Clearing m_bClicking here stops the following frames from firing the same tap
                // again.
                ResetBtnClickParam();
            }
        }
    }
    /// <summary>
    /// 改变显示的劫缘
    /// </summary>
    /// <param name="nItemId"> </param>
    /// <param name="bIsBgIcon">   Icon是否显示品质背景 </param>
    public void ChangeItem(int nItemId, bool bIsBgIcon, bool bIsShowBtn = true)
    {
        m_IsDouble = false;
        // m_IsDouble is cleared before this lookup, so even an unknown id disables double-click.
        // All other state stays as it was when the row is missing.
        m_JieYuanData = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(nItemId);
        if(m_JieYuanData == null)
        {
            return;
        }
        // Builds a fresh unit that is not marked new, so the badge stays hidden and the level
        // depends only on the equip lookup for Guid -1.
        m_JieYuanItem = new WELTATROJieYuanItemUnit();
        m_JieYuanItem.Id = nItemId;      //  重置背包内数据
        m_JieYuanItem.Guid = -1;
        m_JieYuanItem.IsNew = false;
        m_IsBgIcon = bIsBgIcon;
        m_bIsShowBtn = bIsShowBtn;
        // Must come before UpdateLevel, which reads m_bIsEquiped. InitQualityEffect must come
        // before UpdateQuality, which uses m_QualityEffect.
        CheckEquipEd();
        UpdateIcon();
        UpdateLevel();
        InitQualityEffect();
        UpdateQuality();
        SetSelect(false);
        UpdateNewTitle();
        // This overload always rewires the button to NoneBtnOnClick, which opens tips without
        // action buttons.
        SetNoneBtnOnClick();
    }
    public void ChangeItem(WELTATROJieYuanItemUnit vItem, bool bIsBgIcon = true, bool bIsShowBtn = true)
    {
        m_IsDouble = false;
        // A null unit clears both the data and the unit, and every refresh below then takes its
        // empty branch: no icon, empty level text, grey frame and hidden badge.
        if (vItem != null)
        {
            m_JieYuanData = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vItem.Id);
            if (m_JieYuanData == null)
            {
                // An unknown unit id returns early and leaves the previous display untouched.
                return;
            }
            m_JieYuanItem = vItem;
            m_IsBgIcon = bIsBgIcon;
            m_bIsShowBtn = bIsShowBtn;
        }
        else
        {
            m_JieYuanData = null;
            m_JieYuanItem = null;
        }

        // Runs first so that UpdateQuality and ClearQualityEffect have a QualityEffect component
        // to work with.
        InitQualityEffect();

        CheckEquipEd();
        UpdateIcon();
        UpdateLevel();
        UpdateQuality();
        SetSelect(false);
        UpdateNewTitle();
    }
    /// <summary>
    /// 设置劫缘是否被选中(黄色边框)
    /// </summary>
    /// <param name="bSelect"></param>
    public void SetSelect(bool bSelect)
    {
        // Only toggles the highlight object. Click handlers store the shared current control
        // themselves.
        m_IsSelect = bSelect;
        if (m_Select != null)
        {
            m_Select.SetActive(m_IsSelect);
        }
    }

    /// <summary>
    /// 更新头像
    /// </summary>
    private void UpdateIcon()
    {
        // The icon sprite comes from the table row, not from the unit.
        if (m_JieYuanData == null && m_JieYuanItem == null)
        {
            UIManager.SetAtlas(m_Icon,null);
            return;
        }
        UIManager.SetSprite(m_Icon, m_JieYuanData.Icon, m_Atlas);
    }

    /// <summary>
    /// 更新等级
    /// </summary>
    public void UpdateLevel()
    {
        if (m_LevelLabel != null)
        {
            if (m_JieYuanItem == null && m_JieYuanData == null)
            {
                m_LevelLabel.text = string.Empty;
                return;
            }

            // A level is shown only for an equipped unit whose strengthen level is above 0.
            // Example: a row whose Component has strengthen level 5 shows "Lv.5", and level 0
            // shows nothing.
            if (m_bIsEquiped)
            {
                // 获取劫缘等级
                if (GameManager.gameManager.PlayerDataPool.JieYuanData.StrengthenLevel.Count > 0)
                {
                    // Strengthen level is read per Component of the table row, not per unit Guid.
                    int strengthenLevel = GameManager.gameManager.PlayerDataPool.JieYuanData.GetJieYuanStrengthenLevel(m_JieYuanData.Component);
                    if (strengthenLevel > 0)
                    {
                        StringBuilder lSb = MyStrBuilder.Get();
                        lSb.Append("Lv.");
                        lSb.Append(strengthenLevel);
                        // The string is taken before the pooled builder is returned to
                        // MyStrBuilder, because the builder may be reused after Recycle.
                        string strLv = lSb.ToString();
                        MyStrBuilder.Recycle(lSb);
                        m_LevelLabel.text = strLv;
                    }
                    else
                    {
                        m_LevelLabel.text = string.Empty;
                    }
                }
                else
                {
                    m_LevelLabel.text = string.Empty;
                }
            }
            else
            {
                m_LevelLabel.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Overwrites the label directly. Any later UpdateLevel call replaces this text.
    /// </summary>
    public void SetLevelLabel(string vStr)
    {
        if (m_LevelLabel != null)
        {
            m_LevelLabel.text = vStr;
        }
    }

    private void CheckEquipEd()
    {
        if (m_JieYuanItem == null)
        {
            m_bIsEquiped = false;
        }
        else
        {
            // Equipped means the player's equip data returns a unit for this Guid.
            m_bIsEquiped = (GameManager.gameManager.PlayerDataPool.JieYuanData.GetJieYuanItemInEquipByGuid(m_JieYuanItem.Guid) != null);
        }
    }
    /// <summary>
    /// 更新品质框
    /// </summary>
    private void UpdateQuality()
    {        
        // 设置品质、特效相关
        if (m_JieYuanItem == null && m_JieYuanData == null)
        {
            // Empty cell: grey frame, with the effect and the special symbol cleared.
            m_Quality.spriteName = "common_border_0";   // 灰色品质
            ClearQualityEffect();
            m_QualityEffect.ClearJieYuanSymbol();
            return;
        }
        
        // 设置劫缘品质边框
        if (m_IsBgIcon)
        {
            m_Quality.enabled = true;
            UIManager.SetItemQualityIcon(m_Quality, m_JieYuanData.Quality);
            SetQualityEffect();
        }
        else 
        {
            m_Quality.enabled = false;
            ClearQualityEffect();
            m_QualityEffect.ClearJieYuanSymbol();
            Transform QualityEffectTrans = transform.Find("QualityEffect");
            if(QualityEffectTrans != null)
            {
                QualityEffect qualityEffect = CheckAndAddComp<QualityEffect>(QualityEffectTrans.gameObject);
                if (qualityEffect != null && m_JieYuanData != null)
                    qualityEffect.SetJieYuanSymbol(m_JieYuanData.SpecialSymbol,m_Icon.depth +4);                
            }
        }
    }

    /// <summary>
    /// 初始化品质特效
    /// </summary>
    public void InitQualityEffect()
    {
        if (m_QualityEffectPrefab != null)
        {
            // The child is named QualityEffect so that later transform.Find calls in this class
            // locate the same object. Reusing an existing child avoids stacking a duplicate on
            // cells that are refreshed repeatedly.
            Transform QualityEffectTrans = transform.Find("QualityEffect");
            if (QualityEffectTrans == null)
            {
                m_QualityEffect = CheckAndAddComp<QualityEffect>(NGUITools.AddChild(this.gameObject, m_QualityEffectPrefab));
                m_QualityEffect.gameObject.name = "QualityEffect";

                // Both branches clear the effect and the symbol, so a reused cell never keeps the
                // previous entry's visuals until UpdateQuality sets new ones.
                m_QualityEffect.ClearEffect();
                m_QualityEffect.ClearJieYuanSymbol();
            }
            else
            {
                
                m_QualityEffect = CheckAndAddComp<QualityEffect>(QualityEffectTrans.gameObject);
                m_QualityEffect.ClearEffect();
                m_QualityEffect.ClearJieYuanSymbol();
            }
        }
        
    }
    /// <summary>
    ///清除品质特效 
    /// </summary>
    public void ClearQualityEffect()
    {
        Transform QualityEffectTrans = transform.Find("QualityEffect");
        if (QualityEffectTrans != null)
        {
            // The effect is cleared on the found child, while the symbol is cleared through the
            // cached m_QualityEffect field.
            QualityEffect qualityEffect = CheckAndAddComp<QualityEffect>(QualityEffectTrans.gameObject);
            if (qualityEffect != null)
            {
                qualityEffect.ClearEffect();
                m_QualityEffect.ClearJieYuanSymbol();
            }
        }
    }

    /// <summary>
    /// The stored value only lasts until SetQualityEffect recomputes it from the icon width.
    /// </summary>
    public void SetQualityScale(float nScale)
    {
        m_QuialityScale = nScale;
    }

    public void SetQualityEffect()
    {
        // 设置品质、特效相关
        Transform QualityEffectTrans = transform.Find("QualityEffect");
        if (QualityEffectTrans != null)
        {
            QualityEffect qualityEffect = CheckAndAddComp<QualityEffect>(QualityEffectTrans.gameObject);
            if (qualityEffect != null && m_JieYuanData != null)
            {                
                // Icons at least 76 wide use full scale, and narrower ones use 0.87. Example: a
                // 64-wide icon gives 0.87.
                if (m_Icon.width >= 76)
                {//大小设置确定
                    m_QuialityScale = 1.0f;
                }
                else
                {
                    m_QuialityScale = 0.87f;
                }
                UIManager.SetItemQualityIcon(m_Quality, m_JieYuanData.Quality);
                // The effect is drawn at icon depth + 3 and the symbol at depth + 4, so the symbol
                // sits above the effect, which sits above the icon.
                qualityEffect.SetQualityEffect(m_JieYuanData.Quality, 0, m_Icon.depth + 3,m_QuialityScale);
                qualityEffect.SetJieYuanSymbol(m_JieYuanData.SpecialSymbol, m_Icon.depth + 4);
            }
        }
    }

    /// <summary>
    /// 根据是否为新 切换new头衔的显隐
    /// </summary>
    public void UpdateNewTitle()
    {
        if(m_NewTitle != null)
        {
            if(m_JieYuanItem != null)
            {
                // The badge follows the unit's IsNew flag. Setup of the first child runs even
                // while the badge is hidden.
                m_NewTitle.SetActive(m_JieYuanItem.IsNew);
                if (m_NewTitle.transform.childCount > 0)
                {
                    if (m_NewTitle.transform.GetChild(0) != null)
                    {
                        //重置new头衔状态
                        UISprite uiNew = m_NewTitle.transform.GetChild(0).GetComponent<UISprite>();
                        // Resets the first child's sprite and size each refresh, so a reused badge
                        // always starts from the same look.
                        uiNew.spriteName = "JieYuanSymbol_03";
                        uiNew.type = UIBasicSprite.Type.Simple;
                        uiNew.MakePixelPerfect();
                        TweenScale uiscale = uiNew.GetComponent<TweenScale>();
                        // Adds a TweenScale only when none exists, so refreshes reuse one tween
                        // instead of piling up components.
                        if (uiscale == null)
                            uiscale = uiNew.gameObject.AddComponent<TweenScale>();
                        if (uiscale)
                        {
                            uiscale.from = Vector3.one;
                            uiscale.to = Vector3.one * 0.8f;
                            uiscale.updateTable = false;
                            // Loops a 3-second scale pulse between 1 and 0.8. ignoreTimeScale
                            // keeps it running when Time.timeScale is 0.
                            uiscale.duration = 3;
                            uiscale.style = UITweener.Style.Loop;
                            uiscale.delay = 0;
                            uiscale.ignoreTimeScale = true;
                            uiscale.animationCurve = new AnimationCurve(new Keyframe[] { new Keyframe(0.0f, 0.0f, 0.0f, 0.0f), new Keyframe(0.0575f, 1.0f, 1.000017f, 1.000017f), new Keyframe(0.115f, 0.0f, 0.3916025f, 0.3916025f), new Keyframe(0.1725f, 1.0f, 0.7933006f, 0.7933006f), new Keyframe(0.23f, 0.0f, -0.0974769f, float.PositiveInfinity), new Keyframe(1.047363f, 0.0375061f, 1.0f, 1.0f) });
                        }
                    }
                }                
            }
            else
            {
                m_NewTitle.SetActive(false);
            }            
        }
    }

    /// <summary>
    /// 是否显示新头衔
    /// </summary>
    /// <param name="bIsShow"></param>
    public void ShowNewTitle(bool bIsShow = true)
    {
        // Only toggles visibility and does not change the unit's IsNew flag, so a later
        // UpdateNewTitle can override it.
        if(m_NewTitle != null)
        {
            m_NewTitle.SetActive(bIsShow);                
        }
    }

    /// <summary>
    /// 获取劫缘基础ID
    /// </summary>
    /// <returns></returns>
    public int GetJieYuanBaseId()
    {
        // Reads the table row directly, so a cell that was cleared or never filled throws here.
        return m_JieYuanData.ID;
    }

    /// <summary>
    /// 获取劫缘物品数据
    /// </summary>
    /// <returns></returns>
    public WELTATROJieYuanItemUnit GetJieYuanItem()
    {
        return m_JieYuanItem;
    }

    public void SetNoneBtnOnClick()
    {
        UIButton btn = transform.GetComponent<UIButton>();
        if(btn == null)
        {
            return;
        }
        // Clearing first keeps exactly one handler on the button, however many times the cell is
        // rewired.
        btn.onClick.Clear();
        btn.onClick.Add(new EventDelegate(NoneBtnOnClick));
    }
    public void ClearBtnOnClick()
    {
        UIButton btn = transform.GetComponent<UIButton>();
        if (btn == null)
        {
            return;
        }
        btn.onClick.Clear();
        // Also disables the collider, so the cell stops receiving any input, not just UIButton
        // clicks.
        BoxCollider box = transform.GetComponent<BoxCollider>();
        if(box != null)
        {
            box.enabled = false;
        }
    }
    public void NoneBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        // The click sound plays even on an empty cell, but nothing else happens there.
        if (m_JieYuanData == null)
        {
            return;
        }

        // 取消先前选中的控件
        if (GameManager.gameManager.PlayerDataPool.JieYuanItemCtrl != null)
        {
            GameManager.gameManager.PlayerDataPool.JieYuanItemCtrl.SetSelect(false);
        }
        GameManager.gameManager.PlayerDataPool.JieYuanItemCtrl = this;
        GameManager.gameManager.PlayerDataPool.TipJieYuanItem = m_JieYuanItem;
        bool isMajor = true;
        // Position in UIRoot space. A cell right of centre anchors the tip at its left frame edge
        // with isMajor false, otherwise at its right edge. Example: frame width 80 at x=200 gives
        // x=160, and at x=-200 gives x=-160. y is raised by half the frame height.
        Vector3 worldPos = UIRoot.list[0].transform.InverseTransformPoint(this.transform.position);    // 世界坐标
        if (worldPos.x > 0f)
        {
            worldPos.x -= m_Quality.width / 2f;
            isMajor = false;
        }
        else
        {
            worldPos.x += m_Quality.width / 2f;
        }
        worldPos.y += m_Quality.height / 2f;
        // Passes false for the button flag, so these tips open without action buttons whatever
        // m_bIsShowBtn holds.
        Singleton<TipsManager>.Instance.ShowCommonJieYuanTips(worldPos, isMajor, m_JieYuanItem, false, bIsGetPath);
    }
  
    public void SetAuctionItemBtnOnClick()
    {
        UIButton btn = transform.GetComponent<UIButton>();
        if (btn == null)
        {
            return;
        }
        btn.onClick.Clear();
        // Clears the button first, so the auction handler replaces any earlier handler.
        btn.onClick.Add(new EventDelegate(AuctionBtnOnClick));
    }

    /// <summary>
    /// 按钮点击(拍卖)
    /// </summary>
    public void AuctionBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_JieYuanData == null)
        {
            return;
        }
        // Unlike the other handlers, this one does not deselect the previous control before
        // storing itself.
        GameManager.gameManager.PlayerDataPool.JieYuanItemCtrl = this;
        GameManager.gameManager.AuctionManager.ToPopAuctionItemTip(m_JieYuanItem, EAuctionItemType.JieYuan);
    }
    /// <summary>
    /// 按钮点击(拍卖)
    /// </summary>
    public void BtnOnClickByAuction()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_JieYuanData == null)
        {
            return;
        }

        // 取消先前选中的控件
        if (GameManager.gameManager.PlayerDataPool.JieYuanItemCtrl != null)
        {
            GameManager.gameManager.PlayerDataPool.JieYuanItemCtrl.SetSelect(false);
        }
        GameManager.gameManager.PlayerDataPool.JieYuanItemCtrl = this;
        GameManager.gameManager.PlayerDataPool.TipJieYuanItem = m_JieYuanItem;
        WELTATROJieYuanItemUnit EquipedAway;
        // When another equipped unit shares this Component, the compose tip opens with action
        // buttons turned on.
        if (IsEquipSame(out EquipedAway))
        {
            if(EquipedAway != null)
            {
                Singleton<TipsManager>.Instance.ShowJieYuanCompose(m_JieYuanItem, EquipedAway, true, bIsGetPath);
            }            
        }
        else
        {
            Vector3 worldPos = UIRoot.list[0].transform.InverseTransformPoint(this.transform.position);    // 世界坐标
            if (worldPos.x > 0f)
            {
                worldPos.x -= m_Quality.width / 2f;
            }
            else
            {
                worldPos.x += m_Quality.width / 2f;
            }
            worldPos.y += m_Quality.height / 2f;
        }
    }
    public void SetBtnOnClick()
    {
        UIButton btn = transform.GetComponent<UIButton>();
        if (btn == null)
        {
            return;
        }
        btn.onClick.Clear();
        // The cell's own gameObject is bound as the argument, so BtnOnClick always receives this
        // cell.
        btn.onClick.Add(new EventDelegate(BtnOnClick, gameObject));
    }
    public void BtnOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_JieYuanData == null)
        {
            return;
        }

        // 取消先前选中的控件
        if (GameManager.gameManager.PlayerDataPool.JieYuanItemCtrl != null)
        {
            GameManager.gameManager.PlayerDataPool.JieYuanItemCtrl.SetSelect(false);
        }
        GameManager.gameManager.PlayerDataPool.JieYuanItemCtrl = this;
        GameManager.gameManager.PlayerDataPool.TipJieYuanItem = m_JieYuanItem;
        // A Component of 0 is treated as essence and gets its own tips. Any other value is checked
        // against equipped units that share the same Component.
        if (m_JieYuanData.Component == 0)
        {
            // 精华点击出现tips
            bool isMajor = true;
            Vector3 worldPos = UIRoot.list[0].transform.InverseTransformPoint(this.transform.position);    // 世界坐标
            if (worldPos.x > 0f)
            {
                worldPos.x -= m_Quality.width / 2f;
                isMajor = false;
            }
            else
            {
                worldPos.x += m_Quality.width / 2f;
            }
            worldPos.y += m_Quality.height / 2f;
            Singleton<TipsManager>.Instance.ShowJieYuanJingHuaTips(worldPos, isMajor, m_JieYuanItem);
        }
        else
        {
            // 若是劫缘碎片，有两种情况 1.有同类型碎片- 提示合成 2.没有
            WELTATROJieYuanItemUnit EquipedAway;
            if (IsEquipSame(out EquipedAway))
            {
                if (EquipedAway != null)
                {
                    // Compares this unit with the equipped unit of the same Component. The button
                    // flag comes from ChangeItem.
                    Singleton<TipsManager>.Instance.ShowJieYuanCompose(m_JieYuanItem, EquipedAway, m_bIsShowBtn, bIsGetPath);
                }
            }
            else
            {
                bool isMajor = true;
                Vector3 worldPos = UIRoot.list[0].transform.InverseTransformPoint(this.transform.position);    // 世界坐标
                if (worldPos.x > 0f)
                {
                    worldPos.x -= m_Quality.width / 2f;
                    isMajor = false;
                }
                else
                {
                    worldPos.x += m_Quality.width / 2f;
                }
                worldPos.y += m_Quality.height / 2f;
                // No equipped unit shares the Component, so normal tips open, placed the same way
                // as in NoneBtnOnClick.
                Singleton<TipsManager>.Instance.ShowCommonJieYuanTips(worldPos, isMajor, m_JieYuanItem, m_bIsShowBtn, bIsGetPath);
            }
        }
    }

    public void SetBtnOnDoubleClick()
    {
        UIButton btn = transform.GetComponent<UIButton>();
        if (btn == null)
        {
            return;
        }

        // The UIButton click list is cleared so that only the listener callbacks below react to
        // taps.
        btn.onClick.Clear();
        // Reads m_JieYuanData without a null check, so ChangeItem must have loaded a valid row
        // first. Essence (Component 0) keeps a plain single click.
        if (m_JieYuanData.Component == 0)
        {
            btn.onClick.Add(new EventDelegate(BtnOnClick, gameObject));
            return;
        }
        
        if (m_Listener == null)
        {
            m_Listener = UIEventListener.Get(gameObject);
        }

        if (m_Listener == null)
        {
            return;
        }
        m_Listener.onClick = OnBtnOneClickFunc;
        m_Listener.onDoubleClick = BtnOnDoubleClickFunc;
        // Turned on only after both listener callbacks are attached.
        m_IsDouble = true;
    }

    public void OnBtnOneClickFunc(GameObject go)
    {
        if (!m_IsDouble)
        {
            return;
        }
        // Each tap restarts the 0.24 s window that Update measures from ClickTime.
        ClickTime = Time.time;
        m_ClickCount ++;
        m_bClicking = true;
    }

    public void BtnOnDoubleClickFunc(GameObject go)
    {
        if (!m_IsDouble)
        {
            return;
        }

        // Fewer than two counted taps is handled as a single click. Two or more toggles equip.
        if (m_ClickCount < 2)
        {// 单击
            // In the single-click path the reset runs before BtnOnClick, and in the double-click
            // path after the request is sent. Either way the count is back to 0 before the next
            // tap.
            ResetBtnClickParam();
            BtnOnClick(go);
        }
        else
        {// 双击
            BtnOnDoubleClick(go);
            ResetBtnClickParam();
        }
    }
    private void ResetBtnClickParam()
    {
        m_ClickCount = 0;
        m_bClicking = false;
    }

    private void BtnOnDoubleClick(GameObject go)
    {
        // Update also routes lone taps here, so this count check decides between tips and the
        // equip toggle.
        if (m_ClickCount < 2)
            BtnOnClick(gameObject);
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            if (m_JieYuanItem != null)
            {
                // Toggles equip state: a unit currently equipped gets an unequip request,
                // otherwise an equip request, both keyed by Guid. The display changes only when
                // the rest of the program refreshes the cell.
                if (GameManager.gameManager.PlayerDataPool.JieYuanData.GetJieYuanItemInEquipByGuid(m_JieYuanItem.Guid) != null)
                {
                    CG_UnEquipJieYuan_Ask ask = new CG_UnEquipJieYuan_Ask();
                    ask.Guid = m_JieYuanItem.Guid;
                    NetworkSystem.Instance.SendMessage(ask);
                }
                else
                {
                    CG_EquipJieYuan_Ask ask = new CG_EquipJieYuan_Ask();
                    ask.Guid = m_JieYuanItem.Guid;
                    NetworkSystem.Instance.SendMessage(ask);
                }
            }
        }
    }

    /// <summary>
    /// 已佩戴的装备中是否有同类型装備
    /// </summary>
    /// <returns></returns>
    bool IsEquipSame(out WELTATROJieYuanItemUnit vSameEquip)
    {
        bool isSame = false;
        vSameEquip = null;
        //遍历已佩戴的装备，查看是否有同类型装備
        List<WELTATROJieYuanItemUnit> equipList = GameManager.gameManager.PlayerDataPool.JieYuanData.EquipList;
        // Returns the first equipped unit with the same Component but a different Guid. Equipped
        // units with no table row are skipped. Example: this Guid 101 with Component 2, and
        // equipped Guid 55 with Component 2, returns true with unit 55. If the only match is Guid
        // 101 itself, it returns false.
        for(int i = 0; i < equipList.Count; i++)
        {
            WELTATROJieYuanItemUnit unit = equipList[i];
            Tab_JieYuanBase data = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(unit.Id);
            // With no row or unit loaded on this cell, nothing matches and the result is false.
            if(data != null && m_JieYuanData != null && m_JieYuanItem != null)
            {
                if(data.Component == m_JieYuanData.Component && m_JieYuanItem.Guid != unit.Guid)
                {
                    vSameEquip = unit;
                    isSame = true;
                    break;
                }
            }
        }
        return isSame;
    }
    public void ShowBetterEffect(bool bShow)
    {
        if(m_Better != null)
        {
            m_Better.gameObject.SetActive(bShow);
            if (bShow)
            {// 关掉品质效果
                // While the better highlight is shown, the quality effect is cleared but the
                // symbol is kept. Hiding the highlight later leaves the effect cleared.
                Transform QualityEffectTrans = transform.Find("QualityEffect");
                if (QualityEffectTrans != null)
                {
                    QualityEffect qualityEffect = CheckAndAddComp<QualityEffect>(QualityEffectTrans.gameObject);
                    if (qualityEffect != null)
                    {
                        qualityEffect.ClearEffect();
                    }
                }
                // 播放
                m_Better.PlayForward();
                m_Better.ResetToBeginning();
            }
            // The Combat child follows the same visibility as the highlight, but only when
            // m_Better is assigned.
            Transform Combat = transform.Find("Combat");
            if (Combat != null)
            {
                Combat.gameObject.SetActive(bShow);
            }
        }
    }

    public void SetSmallQualityEffect()
    {      

    }
}
