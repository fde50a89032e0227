/*
 * Builds and shows an item tooltip for one CItem: it fills the name, quality, level and time
 * fields, then stacks one body section (rune, JuHun or a generic explanation), an optional
 * getting-path block, a skill list, a guild warehouse score line and an optional button list. Each
 * public Init variant resets the running height nHeight to 198 and calls the builders in a fixed
 * order. Each builder adds its own height, and several place their root at a y offset taken from
 * the height reached so far, so reordering the calls moves sections. ChangePos runs last: it sizes
 * the background from the final height, looks up a 3D model or title preview, and clamps the panel
 * position. The preview type it stores drives the wing idle animation in Update, which also closes
 * the tooltip when a click or touch lands outside the background, a button item or a guide-tagged
 * collider.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Text;
using Garrevex;
using Games.Item;
using System.Collections.Generic;

public class CommonItemTipsUILogic : ComponentBase
{
    private Transform m_ItemRoot;
    /// <summary>
    /// Icon control bound to object 12 of the attribute list. InitBase refreshes it with m_BitNum,
    /// and CheckTimeLab grays it once the item has expired.
    /// </summary>
    private UIItemCtrl m_ItemCtrl;

    private GameObject m_ItemExplainRoot;
    private Transform m_ItemExplainRootTr;
    private GameObject m_GettingPathRoot;
    private GameObject m_BtnListRoot;
    private GameObject m_SkillListRoot;
    private GameObject m_RuneRoot;
    private Transform m_RuneRootTr;
    private GameObject m_JuHunRoot;
    /// <summary>
    /// Running layout height in UI units. Every Init resets it to 198, each section adds to it, and
    /// getting path, skill list and guild score use nHeight - 198 to offset their roots downward.
    /// ChangePos finally copies it into the background height.
    /// </summary>
    private int nHeight = 198;
    private GameObject m_ItemExplain;
    private GameObject m_GettingPath;
    private GameObject m_SkillListPrefab;
    private GameObject m_RunePrefab;
    private GameObject m_JuHunPrefab;
    /// <summary>
    /// Optional widget taken from object 14; it stays null when that slot is empty. InitSkillList
    /// moves and resizes it under a shown skill list.
    /// </summary>
    private UIWidget m_StarSoulControl;

    private GameObject m_LeftRoot;
    private GameObject m_BtnList;
    private GameObject m_Panel;
    private GameObject m_GuildWarehouseRoot;
    private UILabel m_GuildWarehouseScoreLab;

    private UILabel m_NameLab;
    private UILabel m_TypeLab;
    private UILabel m_LevelLab;
    private UILabel m_LevelDescLab;
    private UILabel m_TypeDescLab;
    private UILabel m_TimeLabel;
    private UISprite m_QualitySpr;
    private Transform m_QualitySprTr;
    private UISprite m_BG;
    /// <summary>
    /// Optional sprite that exists only when the sprite list has more than three entries.
    /// IsShowSpecialBgByQuality does nothing while it is null.
    /// </summary>
    private UISprite m_SpecialBgNew;

    /// <summary>
    /// Bound once by InitAttr; the null check there keeps repeated Init calls from rebinding every
    /// field.
    /// </summary>
    private AttributeList attriList;

    /// <summary>
    /// Set from outside. OnCloseBtnClick clears its selection when the tooltip closes, so the
    /// caller's highlighted slot does not stay selected.
    /// </summary>
    public UIItemCtrl closeSelectItem { get; set; }

    /// <summary>
    /// Item currently shown. Every Init assigns it, and InitBase, the builders and ChangePos read
    /// it, so it must be set before them.
    /// </summary>
    private CItem m_SelectItem;

    /// <summary>
    /// Five empty nodes created in Awake, each passed as the second argument to
    /// NGUITools.HideChildren and GetChild for one section: 01 getting path, 02 item explanation,
    /// 03 rune, 04 button list, 05 JuHun.
    /// </summary>
    private GameObject itemRoot01;
    private GameObject itemRoot02;
    private GameObject itemRoot03;
    private GameObject itemRoot04;
    private GameObject itemRoot05;


    #region 模型
    private GameObject m_ShowModel;
    private UIModel m_UIModel;
    private UIModel m_HairUIModel;
    private GameObject m_HairModel;
    /// <summary>
    /// Clip name replayed by PlayWingAnim whenever the wing model's Animation is not playing.
    /// </summary>
    private string WingIdleClipName = "ui_show_01";
    #endregion

    #region 称号
    private GameObject m_ShowTitle;
    private UILabel m_TitleNameLabel;
    private UISprite m_TitleSprite;
    private GameObject m_TitleEffectPoint;
    /// <summary>
    /// Effect prefix last applied to the title animation. TipsPreview compares against it so the
    /// atlas and namePrefix are only reassigned when the effect name changes.
    /// </summary>
    private string m_CurTitleEffectName;
    #endregion

    /// <summary>
    /// Display bit set for the common item tips show type, computed once in Awake and passed to
    /// every m_ItemCtrl.ChangeItem call.
    /// </summary>
    private int m_BitNum;

    #region Tween
    private TweenPosition m_UIModelTweenPos;
    private TweenPosition m_TitleTweenPos;
    #endregion

    #region Effect
    //暂时称号采用硬性替换 
    private UISprite m_effectSprite;
    private UISpriteAnimation m_effectAnimation;
    #endregion

    /// <summary>
    /// Preview type of the last table row found by TipsPreview. It is only assigned after the panel
    /// checks and the table lookup succeed, so an early return keeps the previous value, which
    /// Update still reads.
    /// </summary>
    private TipsPreviewType m_Type;
    /// <summary>
    /// Animation found under the first child of m_UIModel. PlayWingAnim caches it on first
    /// discovery and reuses it on later frames.
    /// </summary>
    private Animation WingAnim;

    /// <summary>
    /// Effect prefabs bound from objects 28 to 35. SetQualityEffect instantiates the matching
    /// prefab under the quality sprite.
    /// </summary>
    private GameObject m_QualityEffect_Cheng;
    private GameObject m_QualityEffect_Hong;
    private GameObject m_QualityEffect_Jin;
    private GameObject m_QualityEffect_TGHong;
    private GameObject m_QualityEffect_TGJin;
    private GameObject m_QualityEffect_Pink;
    private GameObject m_QualityEffect_CaiLow;
    private GameObject m_QualityEffect_CaiHigh;

    /// <summary>
    /// Child names given to the instantiated quality effects. SetQualityEffect finds an existing
    /// effect by this name before creating a new one.
    /// </summary>
    private string m_QualityEffect_Cheng_Name;
    private string m_QualityEffect_Hong_Name;
    private string m_QualityEffect_Jin_Name;
    private string m_QualityEffect_TGHong_Name;
    private string m_QualityEffect_TGJin_Name;
    private string m_QualityEffect_Pink_Name;
    private string m_QualityEffect_CaiLow_Name;
    private string m_QualityEffect_CaiHigh_Name;
    public override void Awake()
    {
        // Each name is set to a fixed string so that later Transform.Find calls on the quality
        // sprite match the child created by SetQualityEffect.
        m_QualityEffect_Cheng_Name = "m_QualityEffect_Cheng_Name";
        m_QualityEffect_Hong_Name = "m_QualityEffect_Hong_Name";
        m_QualityEffect_Jin_Name = "m_QualityEffect_Jin_Name";
        m_QualityEffect_TGHong_Name = "m_QualityEffect_TGHong_Name";
        m_QualityEffect_TGJin_Name = "m_QualityEffect_TGJin_Name";
        m_QualityEffect_Pink_Name = "m_QualityEffect_Pink_Name";
        m_QualityEffect_CaiLow_Name = "m_QualityEffect_CaiLow_Name";
        m_QualityEffect_CaiHigh_Name = "m_QualityEffect_CaiHigh_Name";
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)eItemShowType.CommonItemTips);
        // Binds every UI reference before the section roots are created. The Init methods call
        // InitAttr again, but the null guard makes that a no-op.
        InitAttr();
        // Creates each section's node only once, so re-running Awake logic on the same object does
        // not add duplicate nodes.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        }
        if (itemRoot03 == null)
        {
            itemRoot03 = UIManager.CreateEmptyNode(gameObject);
        }
        if (itemRoot04 == null)
        {
            itemRoot04 = UIManager.CreateEmptyNode(gameObject);
        }
        if (itemRoot05 == null)
        {
            itemRoot05 = UIManager.CreateEmptyNode(gameObject);
        }
        // Registers a FRAME-type update timer with the base class. Nothing here depends on any
        // Init call having run first.
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Maps the inspector-filled attribute list onto fields by fixed index: game objects 0 to 22
    /// and 26 to 35, labels 0 to 7, and sprites 0 to 2 plus an optional 3. Reordering the list in
    /// the prefab breaks every later lookup. CheckAndAddComp is used wherever a script component
    /// must exist on the bound object.
    /// </summary>
    private void InitAttr()
    {
        if (attriList == null)
        {
            attriList = GetAttrList();
            m_ItemExplainRoot = attriList.m_lstGameObj[0];
            m_ItemExplainRootTr = m_ItemExplainRoot.transform;
            m_GettingPathRoot = attriList.m_lstGameObj[1];
            m_BtnListRoot = attriList.m_lstGameObj[2];
            m_ItemExplain = attriList.m_lstGameObj[3];
            m_GettingPath = attriList.m_lstGameObj[4];
            m_BtnList = attriList.m_lstGameObj[5];
            m_Panel = attriList.m_lstGameObj[6];
            m_ItemRoot = attriList.m_lstGameObj[7].transform;
            m_SkillListRoot = attriList.m_lstGameObj[8];
            m_SkillListPrefab = attriList.m_lstGameObj[9];
            m_RuneRoot = attriList.m_lstGameObj[10];
            m_RuneRootTr = m_RuneRoot.transform;
            m_RunePrefab = attriList.m_lstGameObj[11];
            m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(attriList.m_lstGameObj[12]);
            m_GuildWarehouseRoot = attriList.m_lstGameObj[13];
            // Slot 14 may be empty, so the widget is only read when the object exists.
            if (attriList.m_lstGameObj[14] != null)
            {
                m_StarSoulControl = attriList.m_lstGameObj[14].GetComponent<UIWidget>();
            }
            //模型
            m_ShowModel = attriList.m_lstGameObj[15];
            m_UIModel = this.CheckAndAddComp<UIModel>(attriList.m_lstGameObj[16]);
            //称号
            m_ShowTitle = attriList.m_lstGameObj[17];
            //称号特效
            m_TitleEffectPoint = attriList.m_lstGameObj[18];
            m_LeftRoot = attriList.m_lstGameObj[19];
            m_HairModel = attriList.m_lstGameObj[20];
            m_HairUIModel = this.CheckAndAddComp<UIModel>(attriList.m_lstGameObj[21]);
            //特效
            m_effectSprite = attriList.m_lstGameObj[22].GetComponent<UISprite>();
            m_effectAnimation = attriList.m_lstGameObj[22].GetComponent<UISpriteAnimation>();
            m_JuHunRoot = attriList.m_lstGameObj[26];
            m_JuHunPrefab = attriList.m_lstGameObj[27];
            // Either tween may be absent. TipsPreview checks each one for null before enabling it
            // or resetting its position.
            m_UIModelTweenPos = m_UIModel.gameObject.GetComponent<TweenPosition>();
            m_TitleTweenPos = m_ShowTitle.GetComponent<TweenPosition>();
            m_QualityEffect_Cheng = attriList.m_lstGameObj[28];
            m_QualityEffect_Hong = attriList.m_lstGameObj[29];
            m_QualityEffect_Jin = attriList.m_lstGameObj[30];
            m_QualityEffect_TGHong = attriList.m_lstGameObj[31];
            m_QualityEffect_TGJin = attriList.m_lstGameObj[32];
            m_QualityEffect_Pink = attriList.m_lstGameObj[33];
            m_QualityEffect_CaiLow = attriList.m_lstGameObj[34];
            m_QualityEffect_CaiHigh = attriList.m_lstGameObj[35];
            

            // Label and sprite indices are independent of the game object indices above.
            m_NameLab = attriList.m_lstLabel[0];
            m_TypeLab = attriList.m_lstLabel[1];
            m_LevelLab = attriList.m_lstLabel[2];
            m_LevelDescLab = attriList.m_lstLabel[3];
            m_TypeDescLab = attriList.m_lstLabel[4];
            m_GuildWarehouseScoreLab = attriList.m_lstLabel[5];
            m_TitleNameLabel = attriList.m_lstLabel[6];
            m_TimeLabel = attriList.m_lstLabel[7];

            m_BG = attriList.m_lstSprite[0];
            m_QualitySpr = attriList.m_lstSprite[1];
            m_QualitySprTr = m_QualitySpr.transform;
            m_TitleSprite = attriList.m_lstSprite[2];
            // The fourth sprite is optional, so this guard avoids an index error on prefabs with
            // only three sprites.
            if (attriList.m_lstSprite.Count > 3)
            {
                m_SpecialBgNew = attriList.m_lstSprite[3];
            }
        }
    }

    /// <summary>
    /// Runs the wing animation check only while the last found preview type is Wing, and checks for
    /// a close gesture on every call.
    /// </summary>
    public override void Update()
    {
        if (m_Type == TipsPreviewType.Wing)
        {
            PlayWingAnim();
        }
        CheckToClose();
    }

    //高炉、宠物背包
    public void Init(CItem nCItem, bool isRight, Vector3 pos, bool bNeedBtn, bool bShowGetPath = true, bool bWarehouse = false, List<WarehouseBtnType> warehouseList = null)
    {
        // Entry point that can also add a warehouse button set. It resets the height, binds the
        // fields, and returns early (with no layout and no ChangePos) when the item or its common
        // item row is missing. It then builds the base fields, one body section, the getting path
        // or a line adjustment, the skill list, the guild score and the buttons, in that order.
        nHeight = 198;
        m_SelectItem = nCItem;
        InitAttr();
        if (m_SelectItem == null)
        {
            LogModule.ErrorLog("Error");
            return;
        }
        Tab_CommonItem tbl = m_SelectItem.GetCommonItemTab;
        if (tbl == null)
        {
            return;
        }
        InitBase(nCItem, tbl);

        // Rune items get the rune section; every other class gets the generic explanation section.
        // This variant has no JuHun branch.
        if (tbl.ClassID == (int)eThingsClass.EquipRune)
        {
            TipsRuneUILogic tmpRuneUILogic = InitRuneRoot(m_SelectItem);
            Tab_GetPathInfo tblPath = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(tbl.GetPathID);
            // Clears the previous getting-path child before deciding whether a new one is built.
            NGUITools.HideChildren(m_GettingPathRoot, itemRoot01);
            // With no getting-path row, the section's separator line is hidden. Height drops by 12
            // in most cases, but by 22 when the item is STAR_SOUL, has a star soul row, and that
            // row's skill list is empty after default entries are removed. For example, a star
            // soul row whose SkillList holds only defaults gives 198 + section height - 22.
            if (tblPath == null)
            {
                if (tmpRuneUILogic != null)
                {
                    Tab_StarSoulUnitBase tmpTab = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(nCItem.GetCommonItemTab.UseParamSec);
                    if (tmpTab == null || m_SelectItem.GetCommonItemTab.ClassID != (int)EGoodCategory.STAR_SOUL)
                    {
                        tmpRuneUILogic.HideLine();
                        nHeight -= 12;
                    }
                    else
                    {
                        List<int> listSkill = Utils.RejectDefaultOnList(tmpTab.SkillList);
                        if (listSkill.Count <= 0)
                        {
                            tmpRuneUILogic.HideLine();
                            nHeight -= 22;
                        }
                        Utils.RejectDefaultRecycleList(listSkill);
                    }
                }
            }
            else
            {
                // When the caller suppresses the getting path, the same line and height adjustment
                // is used as for a missing path row.
                if (bShowGetPath)
                {
                    List<int> listPath = Utils.RejectDefaultOnList(tblPath.GetPathInfoIDList);
                    // A path block is built if at least one non-default path id remains, or if
                    // NoPathID differs from the global default.
                    if (listPath.Count > 0 || tblPath.NoPathID != GlobalConst.GlobalDefaultIntValue)
                    {
                        InitGettingPath(tblPath, m_SelectItem);
                    }
                    // The filtered list comes from a Utils pool and is handed back once its count
                    // has been read.
                    Utils.RejectDefaultRecycleList(listPath);
                }
                else
                {
                    if (tmpRuneUILogic != null)
                    {
                        Tab_StarSoulUnitBase tmpTab = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(nCItem.GetCommonItemTab.UseParamSec);
                        if (tmpTab == null || m_SelectItem.GetCommonItemTab.ClassID != (int)EGoodCategory.STAR_SOUL)
                        {
                            tmpRuneUILogic.HideLine();
                            nHeight -= 12;
                        }
                        else
                        {
                            List<int> listSkill = Utils.RejectDefaultOnList(tmpTab.SkillList);
                            if (listSkill.Count <= 0)
                            {
                                tmpRuneUILogic.HideLine();
                                nHeight -= 22;
                            }
                            Utils.RejectDefaultRecycleList(listSkill);
                        }
                    }
                }
            }
        }
        else
        {
            // Generic branch; it follows the same path and line rules as the rune branch, applied
            // to the explanation section.
            ItemExplainTipsUILogic tmpItemEplainUILogic = InitItemExplain(tbl);
            Tab_GetPathInfo tblPath = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(tbl.GetPathID);
            NGUITools.HideChildren(m_GettingPathRoot, itemRoot01);
            if (tblPath == null)
            {
                if (tmpItemEplainUILogic != null)
                {
                    Tab_StarSoulUnitBase tmpTab = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(nCItem.GetCommonItemTab.UseParamSec);
                    if (tmpTab == null || m_SelectItem.GetCommonItemTab.ClassID != (int)EGoodCategory.STAR_SOUL)
                    {
                        tmpItemEplainUILogic.HideLine();
                        nHeight -= 12;
                    }
                    else
                    {
                        List<int> listSkill = Utils.RejectDefaultOnList(tmpTab.SkillList);
                        if (listSkill.Count <= 0)
                        {
                            tmpItemEplainUILogic.HideLine();
                            nHeight -= 22;
                        }
                        Utils.RejectDefaultRecycleList(listSkill);
                    }
                }
            }
            else
            {
                if (bShowGetPath)
                {
                    List<int> listPath = Utils.RejectDefaultOnList(tblPath.GetPathInfoIDList);
                    if (listPath.Count > 0 || tblPath.NoPathID != GlobalConst.GlobalDefaultIntValue)
                    {
                        InitGettingPath(tblPath, m_SelectItem);
                    }
                    Utils.RejectDefaultRecycleList(listPath);
                }
                else
                {
                    if (tmpItemEplainUILogic != null)
                    {
                        Tab_StarSoulUnitBase tmpTab = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(nCItem.GetCommonItemTab.UseParamSec);
                        if (tmpTab == null || m_SelectItem.GetCommonItemTab.ClassID != (int)EGoodCategory.STAR_SOUL)
                        {
                            tmpItemEplainUILogic.HideLine();
                            nHeight -= 12;
                        }
                        else
                        {
                            List<int> listSkill = Utils.RejectDefaultOnList(tmpTab.SkillList);
                            if (listSkill.Count <= 0)
                            {
                                tmpItemEplainUILogic.HideLine();
                                nHeight -= 22;
                            }
                            Utils.RejectDefaultRecycleList(listSkill);
                        }
                    }
                }
            }
        }
        InitSkillList(m_SelectItem);
        InitGuildScore(m_SelectItem);
        
        // Buttons are shown only if the caller asked for them and CommonItemCanShowBtnList finds
        // at least one action.
        if (CommonItemCanShowBtnList(m_SelectItem) && bNeedBtn)
        {
            bNeedBtn = true;
        }
        else
        {
            bNeedBtn = false;
        }
        // The warehouse flag forces a button list even when bNeedBtn was cleared above. ChangePos
        // still receives the cleared bNeedBtn, so the horizontal layout follows the no-button
        // offsets.
        if (bWarehouse)
        {
            InitBtnList(m_SelectItem, bWarehouse, warehouseList);
        }
        else if (bNeedBtn)
        {
            InitBtnList(m_SelectItem);
        }
        else
        {
            m_BtnListRoot.SetActive(false);
        }
        // Must run last, because it reads the final nHeight for the background and the vertical
        // clamp.
        ChangePos(pos, isRight, bNeedBtn);
    }

    //战甲
    public void InitZhanJia(CItem nCItem, bool isRight, Vector3 pos, bool bNeedBtn, int seasonId, WELTATROShenWangEquip vZhanJia)
    {
        // Entry point for ZhanJia equipment. Unlike the other variants, it passes the season to
        // the explanation section and hides the line with a fixed 12 whenever no path row exists.
        // It also skips CommonItemCanShowBtnList and lets the season and ZhanJia data choose the
        // buttons.
        nHeight = 198;
        InitAttr();
        m_SelectItem = nCItem;
        if (m_SelectItem == null)
        {
            LogModule.ErrorLog("Error");
            return;
        }
        Tab_CommonItem tbl = m_SelectItem.GetCommonItemTab;
        if (tbl == null)
        {
            return;
        }
        InitBase(nCItem, tbl);
        // seasonId is forwarded so the explanation section can call InitSeasonData; the default of
        // -1 skips that call.
        ItemExplainTipsUILogic tmpItemEplainUILogic = InitItemExplain(tbl, seasonId);
        Tab_GetPathInfo tblPath = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(tbl.GetPathID);
        NGUITools.HideChildren(m_GettingPathRoot, itemRoot01);
        // Here a missing path row always removes 12, with no star soul check.
        if (tblPath == null)
        {
            if (tmpItemEplainUILogic != null)
            {
                tmpItemEplainUILogic.HideLine();
                nHeight -= 12;
            }
        }
        else
        {
            List<int> listPath = Utils.RejectDefaultOnList(tblPath.GetPathInfoIDList);
            // With a path row, the block is built when paths or a NoPathID exist; otherwise the
            // same star soul height rule as elsewhere applies.
            if (listPath.Count > 0 || tblPath.NoPathID != GlobalConst.GlobalDefaultIntValue)
            {
                InitGettingPath(tblPath, m_SelectItem);
            }
            else
            {
                if (tmpItemEplainUILogic != null)
                {
                    Tab_StarSoulUnitBase tmpTab = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(nCItem.GetCommonItemTab.UseParamSec);
                    if (tmpTab == null || m_SelectItem.GetCommonItemTab.ClassID != (int)EGoodCategory.STAR_SOUL)
                    {
                        tmpItemEplainUILogic.HideLine();
                        nHeight -= 12;
                    }
                    else
                    {
                        List<int> listSkill = Utils.RejectDefaultOnList(tmpTab.SkillList);
                        if (listSkill.Count <= 0)
                        {
                            tmpItemEplainUILogic.HideLine();
                            nHeight -= 22;
                        }
                        Utils.RejectDefaultRecycleList(listSkill);
                    }
                }
            }
            Utils.RejectDefaultRecycleList(listPath);
        }
        InitSkillList(m_SelectItem);
        InitGuildScore(m_SelectItem);
        //战甲购买界面
        if (bNeedBtn && seasonId == GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurrSeasonId && nCItem.ItemId == (int)ESpecialItemType.ZhanJiaExpAddItem)
        {
            // Buttons are hidden when the tooltip shows the ZhanJia experience item for the
            // player's current season.
            bNeedBtn = false;
        }
        if (bNeedBtn)
        {
            // Passing both seasonId and vZhanJia makes InitBtnList choose the ZhanJia button set.
            InitBtnList(m_SelectItem, false, null, seasonId, vZhanJia);
        }
        else
        {
            m_BtnListRoot.SetActive(false);
        }
        ChangePos(pos, isRight, bNeedBtn);
    }


    //铁匠铺、影院-预显
    public void Init(CItem nCItem, bool isRight, Vector3 pos, bool bNeedBtn)
    {
        // Four-argument entry point with no path flag: a getting-path block is built whenever the
        // row has content. It is the only variant besides the six-argument one with a JuHun
        // section.
        nHeight = 198;
        InitAttr();
        m_SelectItem = nCItem;
        if (m_SelectItem == null)
        {
            LogModule.ErrorLog("Error");
            return;
        }
        Tab_CommonItem tbl = m_SelectItem.GetCommonItemTab;
        if (tbl == null)
        {
            return;
        }
        InitBase(nCItem, tbl);
        // Rune branch; when a path row exists but is empty, the line and height rule is applied
        // instead of building a block.
        if (tbl.ClassID == (int)eThingsClass.EquipRune)
        {
            TipsRuneUILogic tmpRuneUILogic = InitRuneRoot(m_SelectItem);
            Tab_GetPathInfo tblPath = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(tbl.GetPathID);
            NGUITools.HideChildren(m_GettingPathRoot, itemRoot01);
            if (tblPath == null)
            {
                if (tmpRuneUILogic != null)
                {
                    Tab_StarSoulUnitBase tmpTab = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(nCItem.GetCommonItemTab.UseParamSec);
                    if (tmpTab == null || m_SelectItem.GetCommonItemTab.ClassID != (int)EGoodCategory.STAR_SOUL)
                    {
                        tmpRuneUILogic.HideLine();
                        nHeight -= 12;
                    }
                    else
                    {
                        List<int> listSkill = Utils.RejectDefaultOnList(tmpTab.SkillList);
                        if (listSkill.Count <= 0)
                        {
                            tmpRuneUILogic.HideLine();
                            nHeight -= 22;
                        }
                        Utils.RejectDefaultRecycleList(listSkill);
                    }
                }
            }
            else
            {
                List<int> listPath = Utils.RejectDefaultOnList(tblPath.GetPathInfoIDList);
                if (listPath.Count > 0 || tblPath.NoPathID != GlobalConst.GlobalDefaultIntValue)
                {
                    InitGettingPath(tblPath, m_SelectItem);
                }
                else
                {
                    if (tmpRuneUILogic != null)
                    {
                        Tab_StarSoulUnitBase tmpTab = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(nCItem.GetCommonItemTab.UseParamSec);
                        if (tmpTab == null || m_SelectItem.GetCommonItemTab.ClassID != (int)EGoodCategory.STAR_SOUL)
                        {
                            tmpRuneUILogic.HideLine();
                            nHeight -= 12;
                        }
                        else
                        {
                            List<int> listSkill = Utils.RejectDefaultOnList(tmpTab.SkillList);
                            if (listSkill.Count <= 0)
                            {
                                tmpRuneUILogic.HideLine();
                                nHeight -= 22;
                            }
                            Utils.RejectDefaultRecycleList(listSkill);
                        }
                    }
                }
                Utils.RejectDefaultRecycleList(listPath);
            }
        }
        else if (tbl.ClassID == (int)eThingsClass.JuHun)
        {
            // In this variant the JuHun line is hidden without any height change, because
            // InitJuHunRoot already added the height reported by the section.
            TipsJuHunUILogic tmpJuHunUILogic = InitJuHunRoot(m_SelectItem);
            Tab_GetPathInfo tblPath = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(tbl.GetPathID);
            NGUITools.HideChildren(m_GettingPathRoot, itemRoot01);
            if (tblPath == null)
            {
                tmpJuHunUILogic.HideLine();
            }
            else
            {
                List<int> listPath = Utils.RejectDefaultOnList(tblPath.GetPathInfoIDList);
                if (listPath.Count > 0 || tblPath.NoPathID != GlobalConst.GlobalDefaultIntValue)
                {
                    InitGettingPath(tblPath, m_SelectItem);
                }
                else
                {
                    tmpJuHunUILogic.HideLine();
                }
                Utils.RejectDefaultRecycleList(listPath);
            }
        }
        else
        {
            ItemExplainTipsUILogic tmpItemEplainUILogic = InitItemExplain(tbl);
            Tab_GetPathInfo tblPath = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(tbl.GetPathID);
            NGUITools.HideChildren(m_GettingPathRoot, itemRoot01);
            if (tblPath == null)
            {
                if (tmpItemEplainUILogic != null)
                {
                    Tab_StarSoulUnitBase tmpTab = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(nCItem.GetCommonItemTab.UseParamSec);
                    if (tmpTab == null || m_SelectItem.GetCommonItemTab.ClassID != (int)EGoodCategory.STAR_SOUL)
                    {
                        tmpItemEplainUILogic.HideLine();
                        nHeight -= 12;
                    }
                    else
                    {
                        List<int> listSkill = Utils.RejectDefaultOnList(tmpTab.SkillList);
                        if (listSkill.Count <= 0)
                        {
                            tmpItemEplainUILogic.HideLine();
                            nHeight -= 22;
                        }
                        Utils.RejectDefaultRecycleList(listSkill);
                    }
                }
            }
            else
            {
                List<int> listPath = Utils.RejectDefaultOnList(tblPath.GetPathInfoIDList);
                if (listPath.Count > 0 || tblPath.NoPathID != GlobalConst.GlobalDefaultIntValue)
                {
                    InitGettingPath(tblPath, m_SelectItem);
                }
                else
                {
                    if (tmpItemEplainUILogic != null)
                    {
                        Tab_StarSoulUnitBase tmpTab = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(nCItem.GetCommonItemTab.UseParamSec);
                        if (tmpTab == null || m_SelectItem.GetCommonItemTab.ClassID != (int)EGoodCategory.STAR_SOUL)
                        {
                            tmpItemEplainUILogic.HideLine();
                            nHeight -= 12;
                        }
                        else
                        {
                            List<int> listSkill = Utils.RejectDefaultOnList(tmpTab.SkillList);
                            if (listSkill.Count <= 0)
                            {
                                tmpItemEplainUILogic.HideLine();
                                nHeight -= 22;
                            }
                            Utils.RejectDefaultRecycleList(listSkill);
                        }
                    }
                }
                Utils.RejectDefaultRecycleList(listPath);
            }
        }
        InitSkillList(m_SelectItem);
        InitGuildScore(m_SelectItem);

        // Button decision and layout finish the same way as the first Init.
        if (CommonItemCanShowBtnList(m_SelectItem) && bNeedBtn)
        {
            bNeedBtn = true;
        }
        else
        {
            bNeedBtn = false;
        }
        if (bNeedBtn)
        {
            InitBtnList(m_SelectItem);
        }
        else
        {
            m_BtnListRoot.SetActive(false);
        }
        ChangePos(pos, isRight, bNeedBtn);
    }

    //背包专用
    public void Init(CItem nCItem, bool isRight, Vector3 pos, bool bNeedBtn, bool bShowGetPath, int getPathItemId)
    {
        // Bag entry point. It lets the caller pick which getting-path row to show through
        // getPathItemId, and otherwise follows the first Init, adding a JuHun branch.
        nHeight = 198;
        InitAttr();
        m_SelectItem = nCItem;
        if (m_SelectItem == null)
        {
            LogModule.ErrorLog("Error");
            return;
        }
        Tab_CommonItem tbl = m_SelectItem.GetCommonItemTab;
        if (tbl == null)
        {
            return;
        }
        InitBase(nCItem, tbl);
        // Any negative id falls back to the item's own GetPathID; for example -1 uses
        // tbl.GetPathID, while 0 or a positive id is looked up as given.
        if (getPathItemId < 0)
        {
            getPathItemId = tbl.GetPathID;
        }
        // The path row is fetched once before branching, so all three sections use the same row.
        Tab_GetPathInfo tblPath = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(getPathItemId);
        if (tbl.ClassID == (int)eThingsClass.EquipRune)
        {
            TipsRuneUILogic tmpRuneUILogic = InitRuneRoot(m_SelectItem);
            NGUITools.HideChildren(m_GettingPathRoot, itemRoot01);
            if (tblPath == null)
            {
                if (tmpRuneUILogic != null)
                {
                    Tab_StarSoulUnitBase tmpTab = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(nCItem.GetCommonItemTab.UseParamSec);
                    if (tmpTab == null || m_SelectItem.GetCommonItemTab.ClassID != (int)EGoodCategory.STAR_SOUL)
                    {
                        tmpRuneUILogic.HideLine();
                        nHeight -= 12;
                    }
                    else
                    {
                        List<int> listSkill = Utils.RejectDefaultOnList(tmpTab.SkillList);
                        if (listSkill.Count <= 0)
                        {
                            tmpRuneUILogic.HideLine();
                            nHeight -= 22;
                        }
                        Utils.RejectDefaultRecycleList(listSkill);
                    }
                }
            }
            else
            {
                if (bShowGetPath)
                {
                    List<int> listPath = Utils.RejectDefaultOnList(tblPath.GetPathInfoIDList);
                    if (listPath.Count > 0 || tblPath.NoPathID != GlobalConst.GlobalDefaultIntValue)
                    {
                        InitGettingPath(tblPath, m_SelectItem);
                    }
                    Utils.RejectDefaultRecycleList(listPath);
                }
                else
                {
                    if (tmpRuneUILogic != null)
                    {
                        Tab_StarSoulUnitBase tmpTab = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(nCItem.GetCommonItemTab.UseParamSec);
                        if (tmpTab == null || m_SelectItem.GetCommonItemTab.ClassID != (int)EGoodCategory.STAR_SOUL)
                        {
                            tmpRuneUILogic.HideLine();
                            nHeight -= 12;
                        }
                        else
                        {
                            List<int> listSkill = Utils.RejectDefaultOnList(tmpTab.SkillList);
                            if (listSkill.Count <= 0)
                            {
                                tmpRuneUILogic.HideLine();
                                nHeight -= 22;
                            }
                            Utils.RejectDefaultRecycleList(listSkill);
                        }
                    }
                }
            }
        }
        else if (tbl.ClassID == (int)eThingsClass.JuHun)
        {
            TipsJuHunUILogic tmpJuHunUILogic = InitJuHunRoot(m_SelectItem);
            NGUITools.HideChildren(m_GettingPathRoot, itemRoot01);
            // A suppressed or missing path hides the JuHun line and removes 22; an existing but
            // empty row does the same below.
            if(!bShowGetPath || tblPath == null)
            {
                tmpJuHunUILogic.HideLine();
                nHeight -= 22;
            }
            else
            {
                List<int> listPath = Utils.RejectDefaultOnList(tblPath.GetPathInfoIDList);
                if (listPath.Count > 0 || tblPath.NoPathID != GlobalConst.GlobalDefaultIntValue)
                {
                    InitGettingPath(tblPath, m_SelectItem);
                }
                else
                {
                    tmpJuHunUILogic.HideLine();
                    nHeight -= 22;
                }
                Utils.RejectDefaultRecycleList(listPath);
            }
        }
        else
        {
            ItemExplainTipsUILogic tmpItemEplainUILogic = InitItemExplain(tbl);
            NGUITools.HideChildren(m_GettingPathRoot, itemRoot01);
            if (tblPath == null)
            {
                if (tmpItemEplainUILogic != null)
                {
                    Tab_StarSoulUnitBase tmpTab = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(nCItem.GetCommonItemTab.UseParamSec);
                    if (tmpTab == null || m_SelectItem.GetCommonItemTab.ClassID != (int)EGoodCategory.STAR_SOUL)
                    {
                        tmpItemEplainUILogic.HideLine();
                        nHeight -= 12;
                    }
                    else
                    {
                        List<int> listSkill = Utils.RejectDefaultOnList(tmpTab.SkillList);
                        if (listSkill.Count <= 0)
                        {
                            tmpItemEplainUILogic.HideLine();
                            nHeight -= 22;
                        }
                        Utils.RejectDefaultRecycleList(listSkill);
                    }
                }
            }
            else
            {
                if (bShowGetPath)
                {
                    List<int> listPath = Utils.RejectDefaultOnList(tblPath.GetPathInfoIDList);
                    if (listPath.Count > 0 || tblPath.NoPathID != GlobalConst.GlobalDefaultIntValue)
                    {
                        InitGettingPath(tblPath, m_SelectItem);
                    }
                    Utils.RejectDefaultRecycleList(listPath);
                }
                else
                {
                    if (tmpItemEplainUILogic != null)
                    {
                        Tab_StarSoulUnitBase tmpTab = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(nCItem.GetCommonItemTab.UseParamSec);
                        if (tmpTab == null || m_SelectItem.GetCommonItemTab.ClassID != (int)EGoodCategory.STAR_SOUL)
                        {
                            tmpItemEplainUILogic.HideLine();
                            nHeight -= 12;
                        }
                        else
                        {
                            List<int> listSkill = Utils.RejectDefaultOnList(tmpTab.SkillList);
                            if (listSkill.Count <= 0)
                            {
                                tmpItemEplainUILogic.HideLine();
                                nHeight -= 22;
                            }
                            Utils.RejectDefaultRecycleList(listSkill);
                        }
                    }
                }
            }
        }
        InitSkillList(m_SelectItem);
        InitGuildScore(m_SelectItem);

        if (CommonItemCanShowBtnList(m_SelectItem) && bNeedBtn)
        {
            bNeedBtn = true;
        }
        else
        {
            bNeedBtn = false;
        }
        if (bNeedBtn)
        {
            InitBtnList(m_SelectItem);
        }
        else
        {
            m_BtnListRoot.SetActive(false);
        }
        ChangePos(pos, isRight, bNeedBtn);
    }

    /// <summary>
    /// Fills the fields shared by every variant. The rune and JuHun roots are switched off first
    /// and re-enabled only for the matching class, so a previous item's section does not stay
    /// visible. It reads m_SelectItem, so the caller must assign it before calling.
    /// </summary>
    private void InitBase(CItem nCItem, Tab_CommonItem vCommonItem)
    {
        m_RuneRoot.SetActive(false);
        m_JuHunRoot.SetActive(false);
        m_ItemCtrl.ChangeItem(nCItem, m_BitNum);
        m_NameLab.text = m_SelectItem.GetName();
        // The name color comes from the item quality through the fellow name color table and is
        // converted to a Color.
        string colorStr = Utils.GetFellowNameColor(m_SelectItem.GetCommonItemTab.Quality);
        m_NameLab.color = Utils.GetColorByString(colorStr);
        m_TypeLab.text = m_SelectItem.GetCommonItemTab.TipsType;
        // The quality frame sprite, the special background and the quality effect are all
        // refreshed from the same item row.
        m_QualitySpr.spriteName = m_SelectItem.GetTipQualityBg();
        IsShowSpecialBgByQuality(vCommonItem);
        SetQualityEffect(vCommonItem);
        if (m_LevelLab != null)
        {
            // For a rune, the level shown is the rune unit's own level rather than a requirement.
            if (vCommonItem.ClassID == (int)eThingsClass.EquipRune)
            {
                m_RuneRoot.SetActive(true);
                m_LevelDescLab.text = StrDictionary.GetClientDictionaryString(2010005);
                m_TypeDescLab.text = StrDictionary.GetClientDictionaryString(2010008);
                int runeLevel = 1;
                // Looks up the rune by GUID in the bag first, then in the equipped list; if
                // neither has it, level 1 is shown.
                WELTATRORuneDataUnit tmpRuneUnit = GameManager.gameManager.PlayerDataPool.RuneData.GetRuneUnitInBagByGuid(m_SelectItem.ItemGuid);
                if (tmpRuneUnit == null)
                {
                    tmpRuneUnit = GameManager.gameManager.PlayerDataPool.RuneData.GetRuneUnitInEquipedRuneList(m_SelectItem.ItemGuid);
                    if(tmpRuneUnit == null)
                    {
                        runeLevel = 1;
                    }
                    else
                    {
                        runeLevel = tmpRuneUnit.Level;
                    }
                }
                else
                {
                    runeLevel = tmpRuneUnit.Level;
                }

                m_LevelLab.color = Utils.GetColorByString("d8e4e5");
                // A negative stored level is shown as 0.
                if (runeLevel < 0)
                {
                    runeLevel = 0;
                }
                m_LevelLab.text = runeLevel.ToString();
            }
            else if(vCommonItem.ClassID == (int)eThingsClass.JuHun)
            {
                // JuHun uses the same lookup order (bag, then equipped, then default 1) and the
                // same clamp, against JuHun data.
                m_JuHunRoot.SetActive(true);
                m_LevelDescLab.text = StrDictionary.GetClientDictionaryString(2010005);
                m_TypeDescLab.text = StrDictionary.GetClientDictionaryString(2003168);
                int runeLevel = 1;
                JuHunData tmpJuHunData = GameManager.gameManager.PlayerDataPool.JuHunData;
                WELTATROJuHunDataUnit tmpRuneUnit = tmpJuHunData.GetJuHunInBagByGuid(m_SelectItem.ItemGuid);
                if (tmpRuneUnit == null)
                {
                    tmpRuneUnit = tmpJuHunData.GetEquipedJuHunByGuid(m_SelectItem.ItemGuid);
                    if (tmpRuneUnit == null)
                    {
                        runeLevel = 1;
                    }
                    else
                    {
                        runeLevel = tmpRuneUnit.Level;
                    }
                }
                else
                {
                    runeLevel = tmpRuneUnit.Level;
                }

                m_LevelLab.color = Utils.GetColorByString("d8e4e5");
                if (runeLevel < 0)
                {
                    runeLevel = 0;
                }
                m_LevelLab.text = runeLevel.ToString();
            }
            else
            {
                m_LevelDescLab.text = StrDictionary.GetClientDictionaryString(2010006);
                m_TypeDescLab.text = StrDictionary.GetClientDictionaryString(2010009);

                // For other items, a requirement of 1 or less shows dictionary entry 2010004.
                // Otherwise the requirement is shown with one of two colors depending on whether
                // the player has reached it; for example, requirement 30 with player level 25
                // takes the second color.
                int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
                //-- ItemLvl_No_Limit 意思就是物品没有等级限制
                if (vCommonItem.MinLevelRequire <= 1)
                {
                    m_LevelLab.color = Utils.GetColorByString("34BA45");
                    m_LevelLab.text = StrDictionary.GetClientDictionaryString(2010004);
                }
                else
                {
                    if (level >= vCommonItem.MinLevelRequire)
                    {
                        m_LevelLab.color = Utils.GetColorByString("34BA45");
                        m_LevelLab.text = Utils.GetLvlString(vCommonItem.MinLevelRequire, true) + Utils.Ji;
                    }
                    else
                    {
                        m_LevelLab.color = Utils.GetColorByString("F93F4C");
                        m_LevelLab.text = Utils.GetLvlString(vCommonItem.MinLevelRequire, true) + Utils.Ji;
                    }
                }
            }
        }

        // Three cases: a positive ExistTime on an item with a non-negative GUID shows the
        // countdown; any other non-negative or INFINITY value hides the label; and a negative,
        // non-INFINITY value shows the label, which InitItemExplain then fills through
        // InitCostMoneyAndTime. A positive ExistTime with a negative GUID falls into the hidden
        // case.
        if (vCommonItem.ExistTime > 0 && nCItem.ItemGuid >= 0)
        {
            if (!m_TimeLabel.gameObject.activeSelf)
            {
                m_TimeLabel.gameObject.SetActive(true);
            }
            CheckTimeLab(nCItem);
        }
        else if (vCommonItem.ExistTime == (int)ETREASURE_EXIST_TIME.INFINITY || vCommonItem.ExistTime >= 0)
        {
            if (m_TimeLabel.gameObject.activeSelf)
            {
                m_TimeLabel.gameObject.SetActive(false);
            }
        }
        else if (vCommonItem.ExistTime < 0)
        {
            // Only reached for negative values other than INFINITY, because every non-negative
            // value was handled above.
            if (!m_TimeLabel.gameObject.activeSelf)
            {
                m_TimeLabel.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Hides every child of the quality sprite, then shows one effect for a matching quality tier.
    /// Qualities below Cheng, or values matching none of the listed tiers, end with no effect
    /// shown.
    /// </summary>
    private void SetQualityEffect(Tab_CommonItem vCommonItem)
    {
        if (vCommonItem == null || m_QualitySpr == null)
        {
            return;
        }
        // Clearing first ensures an effect from a previous item does not stay visible.
        for (int i = 0; i < m_QualitySprTr.childCount; i++)
        {
            m_QualitySprTr.GetChild(i).gameObject.SetActive(false);
        }
        int quality = vCommonItem.Quality;
        if (quality < (int)EquipmentQualityLev.Cheng)
        {
            return;
        }

        Transform trEffect = null;
        if (quality == (int)EquipmentQualityLev.Cheng)
        {
            // An effect made on an earlier call is found by its assigned name and simply
            // reactivated.
            trEffect = m_QualitySprTr.Find(m_QualityEffect_Cheng_Name);
            if (trEffect != null)
            {
                trEffect.gameObject.SetActive(true);
                return;
            }
            // First use of this tier: the prefab is instantiated under the quality sprite and
            // renamed so the Find above matches it next time.
            trEffect = NGUITools.AddChild(m_QualitySpr.gameObject, m_QualityEffect_Cheng).transform;
            trEffect.name = m_QualityEffect_Cheng_Name;
            trEffect.gameObject.SetActive(true);
        }
        else if (quality == (int)EquipmentQualityLev.Hong)
        {
            trEffect = m_QualitySprTr.Find(m_QualityEffect_Hong_Name);
            if (trEffect != null)
            {
                trEffect.gameObject.SetActive(true);
                return;
            }
            trEffect = NGUITools.AddChild(m_QualitySpr.gameObject, m_QualityEffect_Hong).transform;
            trEffect.name = m_QualityEffect_Hong_Name;
            trEffect.gameObject.SetActive(true);
        }
        else if (quality == (int)EquipmentQualityLev.Jin)
        {
            trEffect = m_QualitySprTr.Find(m_QualityEffect_Jin_Name);
            if (trEffect != null)
            {
                trEffect.gameObject.SetActive(true);
                return;
            }
            trEffect = NGUITools.AddChild(m_QualitySpr.gameObject, m_QualityEffect_Jin).transform;
            trEffect.name = m_QualityEffect_Jin_Name;
            trEffect.gameObject.SetActive(true);
        }
        else if (quality == (int)EquipmentQualityLev.Pink)
        {
            trEffect = m_QualitySprTr.Find(m_QualityEffect_Pink_Name);
            if (trEffect != null)
            {
                trEffect.gameObject.SetActive(true);
                return;
            }
            trEffect = NGUITools.AddChild(m_QualitySpr.gameObject, m_QualityEffect_Pink).transform;
            trEffect.name = m_QualityEffect_Pink_Name;
            trEffect.gameObject.SetActive(true);
        }
        else if (quality == (int)EquipmentQualityLev.CaiLow)
        {
            trEffect = m_QualitySprTr.Find(m_QualityEffect_CaiLow_Name);
            if (trEffect != null)
            {
                trEffect.gameObject.SetActive(true);
                return;
            }
            trEffect = NGUITools.AddChild(m_QualitySpr.gameObject, m_QualityEffect_CaiLow).transform;
            trEffect.name = m_QualityEffect_CaiLow_Name;
            trEffect.gameObject.SetActive(true);
        }
        else if (quality == (int)EquipmentQualityLev.CaiHigh)
        {
            trEffect = m_QualitySprTr.Find(m_QualityEffect_CaiHigh_Name);
            if (trEffect != null)
            {
                trEffect.gameObject.SetActive(true);
                return;
            }
            trEffect = NGUITools.AddChild(m_QualitySpr.gameObject, m_QualityEffect_CaiHigh).transform;
            trEffect.name = m_QualityEffect_CaiHigh_Name;
            trEffect.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Shows the extra background for qualities from Hong upward and hides it below that.
    /// </summary>
    private void IsShowSpecialBgByQuality(Tab_CommonItem vCommonItem)
    {
        if(vCommonItem == null || m_SpecialBgNew == null)
        {
            return;
        }
        if(vCommonItem.Quality >= (int)EquipmentQualityLev.Hong)
        {
            if(!m_SpecialBgNew.gameObject.activeSelf)
            {
                m_SpecialBgNew.gameObject.SetActive(true);
            }
            // The sprite name is built from the quality number; quality 6 gives
            // "tip_qualityNew_6".
            UIManager.SetSprite(m_SpecialBgNew, "tip_qualityNew_" + vCommonItem.Quality.ToString());
        }
        else
        {
            if (m_SpecialBgNew.gameObject.activeSelf)
            {
                m_SpecialBgNew.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Builds the generic explanation section and returns its logic, or null when its roots are
    /// unbound; in that case callers skip their line and height adjustments. It adds the section's
    /// m_Height to nHeight.
    /// </summary>
    private ItemExplainTipsUILogic InitItemExplain(Tab_CommonItem vCommonItem, int seasonId = -1)
    {
        ItemExplainTipsUILogic tmpItemEplainUILogic = null;
        if (m_ItemExplainRoot != null && m_ItemExplain != null)
        {
            // Rune children are hidden so only the explanation section shows under a non-rune
            // item.
            if (m_RuneRoot != null)
            {
                for (int i = 0; i < m_RuneRootTr.childCount; i++)
                {
                    m_RuneRootTr.GetChild(i).gameObject.SetActive(false);
                }
            }
            NGUITools.HideChildren(m_ItemExplainRoot, itemRoot02);
            GameObject obj = NGUITools.GetChild(m_ItemExplainRoot, itemRoot02, m_ItemExplain);
            tmpItemEplainUILogic = this.CheckAndAddComp<ItemExplainTipsUILogic>(obj);
            tmpItemEplainUILogic.Init(vCommonItem);
            // Cost and time are filled only for negative ExistTime values other than INFINITY,
            // which matches the case where InitBase left the time label visible without a
            // countdown.
            if (vCommonItem.ExistTime < 0 && vCommonItem.ExistTime != (int)ETREASURE_EXIST_TIME.INFINITY)
            {
                tmpItemEplainUILogic.InitCostMoneyAndTime(vCommonItem, m_TimeLabel, m_SelectItem);
            }
            if (seasonId != -1)
            {
                tmpItemEplainUILogic.InitSeasonData(seasonId);
            }
            // The section's height is read after its Init calls, so it reflects the filled
            // content.
            nHeight += tmpItemEplainUILogic.m_Height;
        }
        return tmpItemEplainUILogic;
    }

    /// <summary>
    /// Adds a getting-path block below the current content and grows nHeight by a fixed gap plus
    /// the block's height.
    /// </summary>
    private void InitGettingPath(Tab_GetPathInfo vData, CItem item)
    {
        if (m_GettingPathRoot != null && m_GettingPath != null)
        {
            GameObject tmpObj = NGUITools.GetChild(m_GettingPathRoot, itemRoot01, m_GettingPath);
            GettingPathTipsUILogic tmpGettingPathUILogic = this.CheckAndAddComp<GettingPathTipsUILogic>(tmpObj);
            // The 12-unit gap is added before positioning, so the block sits below the content
            // plus the gap.
            nHeight += 2 + 10;
            tmpGettingPathUILogic.Init(vData, item);
            // Offset from the starting height of 198: with nHeight 270, the root goes to y = -175
            // - 72 = -247, and the block's own height is added afterward.
            m_GettingPathRoot.transform.localPosition = new Vector3(0, -175 - (nHeight - 198));
            nHeight += tmpGettingPathUILogic.Height;
        }
    }

    /// <summary>
    /// Shows a skill strip for three item classes, each resolving its skill ids from a different
    /// table through UseParamSec, and hides the prefab for every other class. A shown strip adds 19
    /// plus its own height and realigns the optional white background.
    /// </summary>
    private void InitSkillList(CItem vItem)
    {
        if (m_SkillListRoot != null && m_SkillListPrefab != null)
        {
            if(vItem.GetCommonItemTab.ClassID == (int)EGoodCategory.STAR_SOUL)
            {
                // A missing star soul row hides the strip and returns before any height change.
                Tab_StarSoulUnitBase tmpTab = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(vItem.GetCommonItemTab.UseParamSec);
                if (tmpTab == null)
                {
                    m_SkillListPrefab.SetActive(false);
                    return;
                }
                List<int> listSkill = Utils.RejectDefaultOnList(tmpTab.SkillList);
                if (listSkill.Count > 0)
                {
                    m_SkillListPrefab.SetActive(true);
                    SkillListTipsUILogic tmpSkillListTipsUILogic = this.CheckAndAddComp<SkillListTipsUILogic>(m_SkillListPrefab);
                    if (vItem.GetCommonItemTab.ClassID == (int)EGoodCategory.STAR_SOUL)
                    {
                        tmpSkillListTipsUILogic.Init(listSkill);
                    }
                    // Example: entering with nHeight 300 gives 319, so the root goes to y = -175 -
                    // 121 = -296; then the strip height is added.
                    nHeight += 10 + 9;
                    m_SkillListRoot.transform.localPosition = new Vector3(0, -175 - (nHeight - 198));
                    nHeight += tmpSkillListTipsUILogic.SkillListHeight;
                    //纯白色底的重定位
                    if (m_StarSoulControl != null)
                    {
                        // The background is centred between y = -164 and the content bottom and
                        // sized to the remaining height; with nHeight 400 it sits at y = -282 and
                        // is 400 - 186 = 214 high.
                        m_StarSoulControl.transform.localPosition = new Vector3(0, -(164 + (nHeight - 164) / 2));
                        m_StarSoulControl.height = nHeight - 2 - 164 - 20;
                    }
                }
                else
                {
                    m_SkillListPrefab.SetActive(false);
                }
                Utils.RejectDefaultRecycleList(listSkill);
            }
            else if(vItem.GetCommonItemTab.ClassID == (int)EGoodCategory.BATTLE_PET)
            {
                // War pets show the passive skill and the fixed talent from the pet row, in that
                // order.
                Tab_WarPetBase tab = DataInstance<Tab_WarPetBase>.Instance.GetDataById(vItem.GetCommonItemTab.UseParamSec);
                if (tab == null)
                {
                    m_SkillListPrefab.SetActive(false);
                    return;
                }
                
                List<int> listSkill = new List<int>();
                listSkill.Add(tab.PassiveSkilId);
                listSkill.Add(tab.FixedTalent);
                if (listSkill.Count > 0)
                {
                    m_SkillListPrefab.SetActive(true);
                    SkillListTipsUILogic tmpSkillListTipsUILogic = this.CheckAndAddComp<SkillListTipsUILogic>(m_SkillListPrefab);
                    
                    tmpSkillListTipsUILogic.InitWarPetSkill(listSkill);
                    nHeight += 10 + 9;
                    m_SkillListRoot.transform.localPosition = new Vector3(0, -175 - (nHeight - 198));
                    nHeight += tmpSkillListTipsUILogic.SkillListHeight;
                    //纯白色底的重定位
                    if (m_StarSoulControl != null)
                    {
                        m_StarSoulControl.transform.localPosition = new Vector3(0, -(164 + (nHeight - 164) / 2));
                        m_StarSoulControl.height = nHeight - 2 - 164 - 20;
                    }
                }
                
            }
            else if (vItem.GetCommonItemTab.ClassID == (int)EGoodCategory.SHENWANGDIAN_FETTER_ITEM)
            {
                Tab_HuanJingBase tab = DataInstance<Tab_HuanJingBase>.Instance.GetDataById(vItem.GetCommonItemTab.UseParamSec);
                if (tab == null)
                {
                    m_SkillListPrefab.SetActive(false);
                    return;
                }

                // The fetter item's UseParamSec doubles as the hero id, and a skill level of 0 is
                // treated as level 1.
                int heroId = vItem.GetCommonItemTab.UseParamSec;
                int heroSkillLv =GameManager.Instance.PlayerDataPool.ShenWangDianData.GetGroupHeroBaseSkillLevel(heroId);
                if(heroSkillLv == 0)
                {
                    heroSkillLv = 1;
                }
                // The skill row id packs hero and level: hero 12 at level 3 gives 1203.
                Tab_HuanJingSkill tab2 = DataInstance<Tab_HuanJingSkill>.Instance.GetDataById(heroId * 100 + heroSkillLv);
                if(tab2 == null)
                {
                    m_SkillListPrefab.SetActive(false);
                    return;
                }

                // Only the first passive skill id is used, and the strip is shown only when it is
                // positive.
                if (tab2.PassiveSkillIdList[0]>0)
                {
                    m_SkillListPrefab.SetActive(true);
                    SkillListTipsUILogic tmpSkillListTipsUILogic = this.CheckAndAddComp<SkillListTipsUILogic>(m_SkillListPrefab);
                    if (vItem.GetCommonItemTab.ClassID == (int)EGoodCategory.SHENWANGDIAN_FETTER_ITEM)
                    {
                        tmpSkillListTipsUILogic.InitShenWangDianFetterSkill(tab2.PassiveSkillIdList[0]);
                    }
                    nHeight += 10 + 9;
                    m_SkillListRoot.transform.localPosition = new Vector3(0, -175 - (nHeight - 198));
                    nHeight += tmpSkillListTipsUILogic.SkillListHeight;
                    //纯白色底的重定位
                    if (m_StarSoulControl != null)
                    {
                        m_StarSoulControl.transform.localPosition = new Vector3(0, -(164 + (nHeight - 164) / 2));
                        m_StarSoulControl.height = nHeight - 2 - 164 - 20;
                    }
                }
                else
                {
                    m_SkillListPrefab.SetActive(false);
                    return;
                }
                
            }
            else
            {
                m_SkillListPrefab.SetActive(false);
            }
            
        }
    }

    /// <summary>
    /// Adds a cost line only while the guild warehouse panel is open, then reserves 50 units below
    /// it.
    /// </summary>
    private void InitGuildScore(CItem vItem)
    {
        if (m_GuildWarehouseRoot != null && m_GuildWarehouseScoreLab != null)
        {
            if (vItem.GetCommonItemTab == null)
            {
                m_GuildWarehouseRoot.SetActive(false);
            }
            if (UIManager.GetUIByUIInfo(UIInfo.GuildWarehousePanel))
            {
                m_GuildWarehouseRoot.SetActive(true);
                // The NGUI color tag prefix is chosen by whether the warehouse money covers
                // UseParam; the guildBagMark flag overrides either choice.
                string colorStr = "[F93F4C]";
                if (GameManager.gameManager.PlayerDataPool.GuildWarehouseMoney >= vItem.GetCommonItemTab.UseParam)
                {
                    colorStr = "[34BA45]";
                }
                if (GuildWarehousePanel.guildBagMark)
                {
                    colorStr = "[FBFFFF]";
                }
                m_GuildWarehouseScoreLab.text = colorStr + vItem.GetCommonItemTab.UseParam.ToString();
                // Placed at the current height before the 50 is added, so it sits below every
                // earlier section.
                m_GuildWarehouseRoot.transform.localPosition = new Vector3(0, -175 - (nHeight - 198));
                nHeight += 50;
            }
            else
            {
                m_GuildWarehouseRoot.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Builds the rune section, hides the explanation children so only one body shows, and adds a
    /// fixed 110 to the height. It returns null when the rune roots are unbound.
    /// </summary>
    private TipsRuneUILogic InitRuneRoot(CItem nItem)
    {
        if (m_RunePrefab != null && m_RuneRoot != null)
        {
            if (m_ItemExplainRoot != null)
            {
                for (int i = 0; i < m_ItemExplainRootTr.childCount; i++)
                {
                    m_ItemExplainRootTr.GetChild(i).gameObject.SetActive(false);
                }
            }
            NGUITools.HideChildren(m_RuneRoot, itemRoot03);
            GameObject obj = NGUITools.GetChild(m_RuneRoot, itemRoot03, m_RunePrefab);
            TipsRuneUILogic tmpTipsRuneUILogic = this.CheckAndAddComp<TipsRuneUILogic>(obj);
            tmpTipsRuneUILogic.Init(nItem);
            nHeight += 110;
            return tmpTipsRuneUILogic;
        }
        return null;
    }

    private TipsJuHunUILogic InitJuHunRoot(CItem nItem)
    {
        if (m_JuHunPrefab != null && m_JuHunRoot != null)
        {
            if (m_ItemExplainRoot != null)
            {
                for (int i = 0; i < m_ItemExplainRootTr.childCount; i++)
                {
                    m_ItemExplainRootTr.GetChild(i).gameObject.SetActive(false);
                }
            }
            NGUITools.HideChildren(m_JuHunRoot, itemRoot05);
            GameObject obj = NGUITools.GetChild(m_JuHunRoot, itemRoot05, m_JuHunPrefab);
            TipsJuHunUILogic tmpTipsRuneUILogic = this.CheckAndAddComp<TipsJuHunUILogic>(obj);
            int height = 0;
            // Unlike the rune section, the JuHun section reports its own height through the out
            // parameter.
            tmpTipsRuneUILogic.Init(nItem, out height);
            nHeight += height;
            return tmpTipsRuneUILogic;
        }
        return null;
    }

    /// <summary>
    /// Activates the button root and fills one button set. A season id other than -1 with ZhanJia
    /// data takes the ZhanJia set; otherwise the set is chosen by the item's TipItemBtnListType.
    /// For any other type, no init method is called on the component.
    /// </summary>
    private void InitBtnList(CItem vCItem, bool bWarehouse = false, List<WarehouseBtnType> warehouseList = null, int seasonId = -1, WELTATROShenWangEquip vZhanJia = null)
    {
        if (m_BtnListRoot != null)
        {
            m_BtnListRoot.SetActive(true);
            NGUITools.HideChildren(m_BtnListRoot, itemRoot04);
            GameObject obj = NGUITools.GetChild(m_BtnListRoot, itemRoot04, m_BtnList);
            TipsBtnListUILogic tmpBtnListUILogic = this.CheckAndAddComp<TipsBtnListUILogic>(obj);
            if (seasonId != -1 && vZhanJia != null)
            {
                tmpBtnListUILogic.InitZhanJiaBtn(seasonId, vZhanJia);
            }
            else
            {
                // ShenWangEquip type uses the equipment buttons when the item has an equipment
                // attribute row, and the plain item buttons otherwise; both receive the warehouse
                // flag and list.
                if (vCItem.GetCommonItemTab.TipItemBtnListType == (int)ItemTipListType.ShenWangEquip)
                {
                    if(vCItem.GetEquipAttrTab != null)
                    {
                        tmpBtnListUILogic.InitEquip(vCItem, bWarehouse, warehouseList);
                    }
                    else
                    {
                        tmpBtnListUILogic.InitItem(vCItem, bWarehouse, warehouseList);
                    }        
                }
                else if (vCItem.GetCommonItemTab.TipItemBtnListType == (int)ItemTipListType.SoulMark)
                {
                    tmpBtnListUILogic.InitRuneItem(vCItem);
                }
                else if (vCItem.GetCommonItemTab.TipItemBtnListType == (int)ItemTipListType.JuHun)
                {
                    tmpBtnListUILogic.InitJuHunItem(vCItem);
                }
            }
        }
    }

    /// <summary>
    /// Writes the remaining lifetime into the time label, or an expired text in red with the icon
    /// grayed.
    /// </summary>
    private void CheckTimeLab(CItem nCommonItem)
    {
        // The ×10000 scaling below maps milliseconds to 100-nanosecond DateTime ticks, so both
        // values are treated as millisecond counts.
        long activeTime = nCommonItem.ActiveTime;
        long currTime = (long)ServerTimeHelper.CurServerTime;
        //无限制
        if (activeTime == -1)
        {
            // -1 marks no limit: the end is set 7,200,000 units (two hours after scaling) past
            // now, so the label shows a positive remaining time.
            activeTime = (currTime + 7200000) * 10000;
        }
        else
        {
            activeTime = activeTime * 10000;
        }
        DateTime timeConvert = new DateTime(activeTime);
        DateTime currTImeConvert = new DateTime((long)(currTime * 10000));
        if (timeConvert.Subtract(currTImeConvert) > TimeSpan.Zero) //说明没有过期
        {
            m_TimeLabel.color = Utils.GetColorByString("d8e4e5");
            // Only the largest non-zero unit is shown: 26 hours left shows Days = 1, 45 minutes
            // shows 45, and 30 seconds shows "1" with the same string as the minute case.
            TimeSpan Result = new TimeSpan(timeConvert.Ticks);
            TimeSpan AfterTime = new TimeSpan(currTImeConvert.Ticks);
            TimeSpan LastTime = Result.Subtract(AfterTime).Duration();
            if (LastTime.Days > 0)
            {
                m_TimeLabel.text = LastTime.Days.ToString() + StrDictionary.GetClientDictionaryString(1662160);
            }
            else if (LastTime.Hours > 0)
            {
                m_TimeLabel.text = LastTime.Hours.ToString() + StrDictionary.GetClientDictionaryString(1662161);
            }
            else if (LastTime.Minutes > 0)
            {
                m_TimeLabel.text = LastTime.Minutes.ToString() + StrDictionary.GetClientDictionaryString(1662162);
            }
            else if (LastTime.Seconds > 0)
            {
                m_TimeLabel.text = "1" + StrDictionary.GetClientDictionaryString(1662162);
            }
        }
        else
        {
            // Zero or negative remaining time counts as expired.
            m_TimeLabel.color = Utils.GetColorByString("F93F4C");
            m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1662163);
            //变灰
            m_ItemCtrl.SetGray();
        }
    }

    /// <summary>
    /// Closes the tooltip when input lands outside it. The editor and standalone builds check a
    /// left mouse press; other builds check touches. A hit on the background, on an object named
    /// TipsBtnItem, or on a Guide-tagged collider keeps the tooltip open.
    /// </summary>
    private void CheckToClose()
    {
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                Vector3 point = Input.mousePosition;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(point);
                // RaycastAll collects every collider on the ray, so any matching hit keeps the
                // tooltip open, even under other colliders.
                RaycastHit[] hits = Physics.RaycastAll(ray);
                bool bToClose = true;
                for (int i = 0; i < hits.Length; i++)
                {
                    RaycastHit hit = hits[i];
                    if (hit.collider.gameObject == m_BG.gameObject
                        || hit.collider.transform.name == "TipsBtnItem"
                        || hit.collider.CompareTag(ETagType.Guide.ToString()) == true)
                    {
                        bToClose = false;
                        break;
                    }
                }
                if (bToClose)
                {
                    OnCloseBtnClick();
                }
            }
        }
        else
        {
            if (Input.touchCount > 0)
            {
                bool bShouldClose = true;
                for (int i = 0; i < Input.touchCount; ++i)
                {
                    Touch touch = Input.GetTouch(i);
                    // Any touch in the Ended, Stationary or Moved phase cancels closing
                    // immediately, so closing happens only when every touch is in another phase
                    // and none hits an exempt collider.
                    if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved)
                    {
                        bShouldClose = false;
                        break;
                    }
                    // Each remaining touch is cast separately; one hit on an exempt collider ends
                    // both loops.
                    RaycastHit[] hits = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay((Vector3)touch.position));
                    for (int j = 0; j < hits.Length; j++)
                    {
                        if (hits[j].collider.gameObject == m_BG.gameObject
                        || hits[j].collider.transform.name == "TipsBtnItem"
                        || hits[j].collider.CompareTag(ETagType.Guide.ToString()) == true)
                        {
                            bShouldClose = false;
                            break;
                        }
                    }
                    if (bShouldClose == false)
                    {
                        break;
                    }
                }
                if (bShouldClose)
                {
                    OnCloseBtnClick();
                }
            }
        }
    }

    /// <summary>
    /// Returns true at the first action the item supports. Rune and JuHun classes always qualify;
    /// otherwise it checks an item button row whose id is not Null, a money bag with its function
    /// open, batch use, auction, a sell price, a stack above one, and throwing. It returns false
    /// only when every check fails.
    /// </summary>
    private bool CommonItemCanShowBtnList(CItem vCItem)
    {
        //符文CItem Tab中的使用按钮类型，不是装备tips的逻辑
        if (vCItem.GetCommonItemTab.ClassID == (int)EGoodCategory.EquipRune)
        {
            return true;
        }
        if (vCItem.GetCommonItemTab.ClassID == (int)EGoodCategory.JuHun)
        {
            return true;
        }
        Tab_ItemButtonLogic tab = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(vCItem.GetCommonItemTab.ItemButtonID);
        if (tab != null && tab.Id != (int)eCommonLogicTipType.Null)
        {
            return true;
        }

        // Money bag chests qualify only after the MoneyBag function bit is set for the player.
        if (vCItem.GetCommonItemTab.ClassID == (int)EGoodCategory.MoneyBagChest && BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenIndex.MoneyBag))
        {
            return true;
        }

        if (vCItem.GetCommonItemTab.IsCanBatchUse)
        {
            return true;
        }
        if (vCItem.IsCanAuction())
        {
            return true;
        }
        if (vCItem.GetCommonItemTab.SellPrice > 0)
        {
            return true;
        }
        if (vCItem.ItemCount > 1)
        {
            return true;
        }
        if (vCItem.GetCommonItemTab.CanThrow == true)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Clears the caller's selection, then closes both tip panels, with a 0.1-second delay when the
    /// acquire path panel is open.
    /// </summary>
    private void OnCloseBtnClick()
    {
        if(closeSelectItem != null)
        {
            closeSelectItem.SetSelect(false);
        }
        //为了防止关闭消息计算层级错误，延迟一帧关闭
        if (UIManager.GetUIByUIInfo(UIInfo.AcquirePathPanel) != null)
        {
            AddAndProcessCoroutine(WaitCloseTipUI());
        }
        else
        {
            UIManager.CloseUI(UIInfo.CommonItemTipPanel);
            UIManager.CloseUI(UIInfo.TipPreviewPanel);
        }
    }


    /// <summary>
    /// Coroutine started by OnCloseBtnClick; it closes the same two panels as the direct path after
    /// the wait.
    /// </summary>
    private IEnumerator WaitCloseTipUI()
    {
        yield return new WaitForSeconds(0.1f);
        UIManager.CloseUI(UIInfo.CommonItemTipPanel);
        UIManager.CloseUI(UIInfo.TipPreviewPanel);
    }

    #region 预显

    /// <summary>
    /// Decides whether a model or title preview appears for item id nId and shows it; it returns
    /// true only when something was shown. A listed open panel, or a missing preview row, hides the
    /// preview root and returns false.
    /// </summary>
    private bool TipsPreview(int nId)
    {
        if (UIManager.GetUIByUIInfo(UIInfo.GuildSignUpPanel))
        {
            m_ShowModel.SetActive(false);
            return false;
        }
        if (UIManager.GetUIByUIInfo(UIInfo.GuildWarehousePanel))
        {
            m_ShowModel.SetActive(false);
            return false;
        }
       
        if (UIManager.GetUIByUIInfo(UIInfo.ArenaForm))
        {
            m_ShowModel.SetActive(false);
            return false;
        }
        if (UIManager.GetUIByUIInfo(UIInfo.RankingPanel))
        {
            m_ShowModel.SetActive(false);
            return false;
        }
        if (UIManager.GetUIByUIInfo(UIInfo.TeamWarehousePanel))
        {
            m_ShowModel.SetActive(false);
            return false;
        }
        if (UIManager.GetUIByUIInfo(UIInfo.TeamPanel))
        {
            m_ShowModel.SetActive(false);
            return false;
        }
        if (UIManager.GetUIByUIInfo(UIInfo.RandomDungeon))
        {
            m_ShowModel.SetActive(false);
            return false;
        }
        if (UIManager.GetUIByUIInfo(UIInfo.ZhanjiaBuyAwardPanel))
        {
            m_ShowModel.SetActive(false);
            return false;
        }
        if (UIManager.GetUIByUIInfo(UIInfo.ZhanJiaSelfSupply))
        {
            m_ShowModel.SetActive(false);
            return false;
        }
        // Daily sign and recharge gift panels block the preview only while the matching player
        // flag is also set.
        if (UIManager.GetUIByUIInfo(UIInfo.DailySignPannel) && GameManager.gameManager.PlayerDataPool.IsInDailySignPanel)
        {
            m_ShowModel.SetActive(false);
            return false;
        }
        if (UIManager.GetUIByUIInfo(UIInfo.RechargeGiftPackPanel) && GameManager.gameManager.PlayerDataPool.IsRechargeGiftPanel)
        {
            m_ShowModel.SetActive(false);
            return false;
        }

        if (UIManager.GetUIByUIInfo(UIInfo.FamousSkillTipsPanel))
        {
            m_ShowModel.SetActive(false);
            return false;
        }

        Tab_TipsPreview tbl = DataInstance<Tab_TipsPreview>.Instance.GetDataById(nId);
        if (tbl == null)
        {
            m_ShowModel.SetActive(false);
            return false;
        }
        // Once a row is found, the root is shown and every preview child is hidden, so only the
        // case below chooses what appears. If the case cannot find its data, the method returns
        // false with the root still active but empty.
        m_ShowModel.SetActive(true);
        m_UIModel.gameObject.SetActive(false);
        m_ShowTitle.SetActive(false);
        m_HairModel.SetActive(false);
        m_Type = (TipsPreviewType)tbl.Type;
        int _Output = 0;
        int defaultChar = 0;

        switch ((TipsPreviewType)tbl.Type)
        {
            // Pet, star soul and wing previews share one path: the tween is stopped and reset
            // before the model loads.
            case TipsPreviewType.Pet:
            case TipsPreviewType.StarSoul:
            case TipsPreviewType.Wing:

                if (m_UIModelTweenPos != null)
                {
                    m_UIModelTweenPos.enabled = false;
                    m_UIModelTweenPos.transform.localPosition = Vector3.zero;
                }
                Tab_CharModel tmpTab = DataInstance<Tab_CharModel>.Instance.GetDataById(tbl.UIModelId);
                if (tmpTab != null)
                {
                    m_UIModel.gameObject.SetActive(true);
                    m_UIModel.ShowUIModel(tmpTab.ResPath, tbl.UIModelId, (int)GlobalConst.GlobalDefaultIntValue);
                    return true;
                }
                break;
            case TipsPreviewType.FitWeapon:

                // The weapon tween only plays when the row asks for it; otherwise it is stopped
                // and its position reset.
                if (m_UIModelTweenPos != null && tbl.Type == (int)TipsPreviewType.FitWeapon && tbl.PlayTweenAnim)
                {
                    m_UIModelTweenPos.enabled = true;
                }
                else if (m_UIModelTweenPos != null)
                {
                    m_UIModelTweenPos.enabled = false;
                    m_UIModelTweenPos.transform.localPosition = Vector3.zero;
                }

                // Boy characters use the row's CharModelId and UIModelId; other sexes use the
                // Woman columns.
                if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == (int)SexType.Boy)
                {
                    defaultChar = tbl.CharModelId;
                    _Output = tbl.UIModelId;
                }
                else
                {
                    defaultChar = tbl.WomanCharModelId;
                    _Output = tbl.WomanUIModelId;
                }
                Tab_CharModel tmpTab2 = DataInstance<Tab_CharModel>.Instance.GetDataById(_Output);
                Tab_WeaponModel Tab = DataInstance<Tab_WeaponModel>.Instance.GetDataById(defaultChar);
                if (tmpTab2 != null && Tab != null)
                {
                    m_UIModel.gameObject.SetActive(true);
                    // The weapon path comes from the first entry of the weapon row's ResPathList;
                    // the pooled builder is returned right after ToString.
                    StringBuilder tempStrBuilder = MyStrBuilder.Get();
                    tempStrBuilder.Append("Prefab/Model/Weapon/");
                    tempStrBuilder.Append(Tab.ResPathList[0]);
                    string tmp = tempStrBuilder.ToString();
                    MyStrBuilder.Recycle(tempStrBuilder);
                    m_UIModel.ShowUIModel(tmp, _Output, (int)GlobalConst.GlobalDefaultIntValue);
                    return true;
                }
                break;
            case TipsPreviewType.Title:

                if (m_TitleTweenPos != null && tbl.Type == (int)TipsPreviewType.Title && tbl.PlayTweenAnim)
                {
                    m_TitleTweenPos.enabled = true;
                }
                else if (m_TitleTweenPos != null)
                {
                    m_TitleTweenPos.enabled = false;
                    m_TitleTweenPos.transform.localPosition = Vector3.zero;
                }


                // The title row is looked up with the preview row's Id, not with a model id.
                Tab_TitleBase tmpTab3 = DataInstance<Tab_TitleBase>.Instance.GetDataById(tbl.Id);
                if (tmpTab3 != null)
                {
                    m_ShowTitle.SetActive(true);
                    m_TitleNameLabel.gameObject.SetActive(false);

                    if (!string.IsNullOrEmpty(tmpTab3.EffectName))
                    {
                        // An effect title shows the animated sprite; a plain title shows the icon
                        // sprite at pixel-perfect size.
                        if (m_CurTitleEffectName != tmpTab3.EffectName)
                        {
                            UIManager.SetTitleAtlas(m_effectSprite, tmpTab3.AtlasId);
                            m_effectAnimation.namePrefix = tmpTab3.EffectName;
                            m_CurTitleEffectName = tmpTab3.EffectName;
                        }
                        m_TitleEffectPoint.SetActive(true);
                        m_TitleSprite.gameObject.SetActive(false);
                    }
                    else
                    {
                        m_TitleEffectPoint.SetActive(false);
                        m_TitleSprite.spriteName = tmpTab3.Icon;
                        m_TitleSprite.MakePixelPerfect();
                        m_TitleSprite.gameObject.SetActive(true);
                    }
                    return true;
                }
                break;
            case TipsPreviewType.Fit:
                // Fit previews load the player model with the chosen default character so the
                // outfit is shown on it.
                if (m_UIModelTweenPos != null)
                {
                    m_UIModelTweenPos.enabled = false;
                    m_UIModelTweenPos.transform.localPosition = Vector3.zero;
                }
                Tab_CharModel tmpTab4 = null;
                if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == (int)SexType.Boy)
                {
                    tmpTab4 = DataInstance<Tab_CharModel>.Instance.GetDataById(tbl.UIModelId);
                    defaultChar = tbl.CharModelId;
                    _Output = tbl.UIModelId;
                }
                else
                {
                    tmpTab4 = DataInstance<Tab_CharModel>.Instance.GetDataById(tbl.WomanUIModelId);
                    defaultChar = tbl.WomanCharModelId;
                    _Output = tbl.WomanUIModelId;
                }
                if (tmpTab4 != null)
                {
                    m_UIModel.gameObject.SetActive(true);
                    m_HairModel.SetActive(false);
                    m_UIModel.ShowMainPlayerUIModel(tmpTab4.ResPath, _Output, TipsPreviewType.Fit, defaultChar);
                    return true;
                }
                break;
            case TipsPreviewType.Hair:

                // Hair previews use the separate hair model and hide the main one; no tween is
                // touched here.
                Tab_CharModel tmpTab5 = null;
                if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == (int)SexType.Boy)
                {
                    tmpTab5 = DataInstance<Tab_CharModel>.Instance.GetDataById(tbl.UIModelId);
                    defaultChar = tbl.CharModelId;
                    _Output = tbl.UIModelId;
                }
                else
                {
                    tmpTab5 = DataInstance<Tab_CharModel>.Instance.GetDataById(tbl.WomanUIModelId);
                    defaultChar = tbl.WomanCharModelId;
                    _Output = tbl.WomanUIModelId;
                }
                if (tmpTab5 != null)
                {
                    m_HairModel.SetActive(true);
                    m_UIModel.gameObject.SetActive(false);
                    m_HairUIModel.ShowMainPlayerUIModel(tmpTab5.ResPath, _Output, TipsPreviewType.Hair, defaultChar);
                    return true;
                }
                break;
            case TipsPreviewType.ShouHu:
            case TipsPreviewType.ShenWangDianHero:


                // Model-only types load the row's UIModelId regardless of sex.
                Tab_CharModel tmpTab6 = DataInstance<Tab_CharModel>.Instance.GetDataById(tbl.UIModelId);
                if (tmpTab6 != null)
                {
                    m_HairModel.SetActive(false);
                    m_UIModel.gameObject.SetActive(true);
                    m_UIModel.ShowUIModel(tmpTab6.ResPath, tbl.UIModelId, (int)GlobalConst.GlobalDefaultIntValue);
                    return true;
                }
                break;
        }
        return false;
    }

    /// <summary>
    /// Keeps the wing idle clip looping. The Animation is searched for until the loaded model has
    /// at least one child, then cached.
    /// </summary>
    private void PlayWingAnim()
    {
        if (WingAnim == null && m_UIModel.transform.childCount > 0)
        {
            Transform tran = m_UIModel.transform.GetChild(0);
            WingAnim = tran.GetComponentInChildren<Animation>();
        }
        if (WingAnim != null)
        {
            // Play is only called when the Animation is idle, so a running clip is not restarted
            // every frame.
            if (!WingAnim.isPlaying)
            {
                WingAnim.Play(WingIdleClipName);
            }
        }
    }

    #endregion

    /// <summary>
    /// Triggers the preview and sets the background height. It then picks x offsets for the side
    /// content, the button list and the preview from the side, the button flag and the preview
    /// flag, clamps the panel so the tooltip stays on screen, and applies all positions.
    /// </summary>
    private void ChangePos(Vector3 pos, bool isRight, bool bNeedBtn)
    {
        // The preview is evaluated here, so it follows whatever item the last Init assigned.
        bool bHavePre = TipsPreview(m_SelectItem.ItemId);
        // The background takes the content height before the preview minimum of 502 is applied;
        // that minimum only raises the vertical clamp below, and it remains in nHeight until the
        // next Init resets it.
        m_BG.height = nHeight;
        if(bHavePre && nHeight<502)
        {
            nHeight = 502;
        }
        int left = 0;
        int right = 0;
        int preView = 0;
        // Left-hand placement: the whole block shifts right by 170 when there are no buttons,
        // whether or not a preview is shown.
        if (isRight == false)
        {
            left = -357;
            right = -84;
            preView = -742;
            if (!bNeedBtn)
            {
                left += 170;
                right += 170;
                preView += 170;
            }
        }
        else
        {
            // Right-hand placement: the whole block shifts left by 375 when there is no preview,
            // whether or not buttons are shown.
            left = 573;
            right = 846;
            preView = 188;
            if (!bHavePre)
            {
                left -= 375;
                right -= 375;
                preView -= 375;
            }
        }

        // Raises a low position so the tooltip bottom stays in view: with a preview (nHeight 502)
        // y is at least 152, and a 300-high tooltip without one is at least -50.
        if (pos.y < nHeight - 350)
        {
            pos.y = nHeight - 350;
        }

        // Horizontal clamps apply only when a preview is shown. On the left, x is at least 295
        // with buttons or 125 without; on the right, x is at most -295 or -125.
        if (bHavePre)
        {
            if (isRight == false)
            {
                if (bNeedBtn)
                {
                    if (pos.x < 295)
                    {
                        pos.x = 295;
                    }
                }
                else
                {
                    if (pos.x < 125)
                    {
                        pos.x = 125;
                    }
                }
            }
            else
            {
                if (bNeedBtn)
                {
                    if (pos.x > -295)
                    {
                        pos.x = -295;
                    }
                }
                else
                {
                    if (pos.x > -125)
                    {
                        pos.x = -125;
                    }
                }
            }
        }
        
        // Each section keeps its current y and only has its x replaced, while the panel takes the
        // clamped position.
        m_Panel.transform.localPosition = pos;
        m_LeftRoot.transform.localPosition = new Vector3(left, m_LeftRoot.transform.localPosition.y);
        m_BtnListRoot.transform.localPosition = new Vector3(right, m_BtnListRoot.transform.localPosition.y);
        m_ShowModel.transform.localPosition = new Vector3(preView, m_ShowModel.transform.localPosition.y);
    }
}
