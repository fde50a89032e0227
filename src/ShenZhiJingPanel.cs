/*
 * Drives a panel that lists ShenZhiJing ball units and shows the selected ball's attributes,
 * skill, level-up conditions and cost, and it sends a level-up request. Ball tiles, effect
 * containers and skill slots are named by numeric ID, and most methods get the ball or skill ID
 * back by parsing those names. Per-level data comes from Tab_ShenZhiJingItemLevelUp rows keyed by
 * ball ID plus level, and the player's progress comes from YuanShenData. Awake wires the widgets
 * and the update event, then OnShow fills the list and picks a default ball. A click sets
 * m_CurBallId, which every refresher reads, and the update event re-runs the same refreshers plus
 * effects and red points.
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

public class ShenZhiJingPanel : ComponentBase
{
    /// <summary>
    /// Read through the game manager on every access, so each refresher sees the player's ball
    /// levels as they are at that moment.
    /// </summary>
    private YuanShenData m_YuanShenData => GameManager.gameManager.PlayerDataPool.YuanShenData;
    /// <summary>
    /// Parent of the ball tiles. FillListInfo renames its children to ball IDs, and the selection,
    /// red-point and refresh code matches tiles back to table rows by those names.
    /// </summary>
    private GameObject m_BallList;
    private UILabel m_Name;
    private GameObject m_LevelUp;
    private UILabel m_LevelUpTitle;
    private UILabel m_SkillTitle;
    private UIScrollView m_LevelUpSV;
    private UIGrid m_CurAttrGrid;
    /// <summary>
    /// Five-slot arrays sized in InitVariables. Slot 0 shows the level and slots 1 to 4 show up to
    /// four properties of the level-up row.
    /// </summary>
    private UILabel[] m_CurAttrIdList;
    private UILabel[] m_CurAttrValueList;
    private UIGrid m_NextAttrGrid;
    /// <summary>
    /// Next-level counterparts of the value labels. Slot 0 holds the next level and the other slots
    /// hold the per-property gain.
    /// </summary>
    private UILabel[] m_NextAttrValueList;
    private GameObject m_Skill;
    private UIGrid m_SkillGrid;
    private GameObject m_SkillCur;
    private GameObject m_SkillNext;
    private GameObject m_SkillArrow;
    private UILabel m_NextSkillLabel;
    private GameObject m_Condition;
    private UILabel m_Condition1;
    private UILabel m_Condition2;
    private GameObject m_CostItem;
    private UIItemCtrl m_CostItemCtrl;
    private GameObject m_LevelUpBtn;
    private UILabel m_LevelUpBtnLabel;
    private GameObject m_IsMaxSprite;
    
    /// <summary>
    /// Effect paths and containers for the attribute, skill, line and ball animations. The
    /// Transform arrays are sized in InitVariables and filled by child index in InitInspector.
    /// </summary>
    private string m_AttrEffectPrefab;
    private Transform[] m_AttrEffectParent;
    private string m_SkillEffectPrefab;
    private GameObject m_SkillCurParent;
    private GameObject m_SkillNextParent;
    /// <summary>
    /// Twelve line containers, each named by a ball ID and shown only while the player owns that
    /// ball.
    /// </summary>
    private Transform[] m_LineEffectParent;
    private GameObject m_GoldLineEffectPrefab;
    private GameObject m_BlueLineEffectPrefab;
    /// <summary>
    /// Containers for the one-shot level-up effect, found by matching their names to the selected
    /// ball ID.
    /// </summary>
    private Transform[] m_BallEffectParent;
    private string m_LittleBallEffectPrefab;
    private string m_BigBallEffectPrefab;
    /// <summary>
    /// Containers for the persistent per-ball effect, switched on ownership by SetBallNormalEffect.
    /// </summary>
    private Transform[] m_NBallEffectParent;
    private GameObject m_NLittleBallEffectPrefab;
    private GameObject m_NBigBallEffectPrefab;
    /// <summary>
    /// Combat-power display, created from a template in InitInspector and fed the summed attribute
    /// power by SetBallAttr.
    /// </summary>
    private CombatShow CombatList;
    private GameObject m_BtnRedPoint;

    /// <summary>
    /// Must run before InitInspector, which fills these arrays by index and uses their lengths as
    /// loop bounds. It also resets the selection state so that the first OnShow handles a jump.
    /// </summary>
    private void InitVariables()
    {
        m_CurAttrIdList = new UILabel[5];
        m_CurAttrValueList = new UILabel[5];
        m_NextAttrValueList = new UILabel[5];
        m_AttrEffectPrefab = "UIEffect/BG_ui_huoyuedu_shuxingtisheng_01_clip";
        m_AttrEffectParent = new Transform[5];
        m_SkillEffectPrefab = "UIEffect/BG_UI_yaoshoujinengshengji_01";
        m_LineEffectParent = new Transform[12];
        m_LittleBallEffectPrefab = "UIEffect/BG_UI_ShenZhiJing_05_shengji";
        m_BigBallEffectPrefab = "UIEffect/BG_UI_ShenZhiJing_05_shengji_BIG";
        m_BallEffectParent = new Transform[16];
        m_NBallEffectParent = new Transform[16];
        m_IsFirst = true;
        m_JumpId = -1;
        m_CurBallId = -1;
        m_ShowList = new List<Tab_ShenZhiJingBase>();
    }
    
    /// <summary>
    /// Resolves widgets from the inspector lists by fixed index, so reordering those lists shifts
    /// every reference here. Grid and effect children are taken by position, so each container
    /// needs at least as many children as the matching array length, or GetChild throws.
    /// </summary>
    private void InitInspector()
    {
        var tAttrList = GetAttrList();
        var tLstObject = tAttrList.m_lstGameObj;
        var tLstLabel = tAttrList.m_lstLabel;
        var tLstUIButton = tAttrList.m_lstUIButton;
        m_BallList = tLstObject[0];
        m_Name = tLstObject[3].GetComponent<UILabel>();
        m_LevelUp = tLstObject[5];
        m_LevelUpTitle = tLstObject[6].GetComponent<UILabel>();
        m_LevelUpSV = tLstObject[7].GetComponent<UIScrollView>();
        m_CurAttrGrid = tLstObject[8].GetComponent<UIGrid>();
        // Each current-attribute row is a name label whose first child is its value label.
        for (int i = 0; i < m_CurAttrIdList.Length; i++)
        {
            m_CurAttrIdList[i] = m_CurAttrGrid.transform.GetChild(i).GetComponent<UILabel>();
            m_CurAttrValueList[i] = m_CurAttrGrid.transform.GetChild(i).GetChild(0).GetComponent<UILabel>();
        }

        m_NextAttrGrid = tLstObject[9].GetComponent<UIGrid>();
        for (int i = 0; i < m_NextAttrValueList.Length; i++)
        {
            m_NextAttrValueList[i] = m_NextAttrGrid.transform.GetChild(i).GetComponent<UILabel>();
        }

        m_Skill = tLstObject[10];
        m_SkillGrid = tLstObject[11].GetComponent<UIGrid>();
        m_SkillCur = tLstObject[12];
        // Both skill slots share one handler, which reads the skill ID that SetSkillUnit writes
        // into the slot's name.
        UIEventListener.Get(m_SkillCur).onClick = OnSkillBtnClick;
        m_SkillNext = tLstObject[13];
        UIEventListener.Get(m_SkillNext).onClick = OnSkillBtnClick;
        m_SkillArrow = tLstObject[14];
        m_NextSkillLabel = tLstObject[15].GetComponent<UILabel>();
        m_Condition = tLstObject[16];
        m_Condition1 = m_Condition.transform.GetChild(0).GetComponent<UILabel>();
        m_Condition2 = m_Condition.transform.GetChild(1).GetComponent<UILabel>();
        m_CostItem = tLstObject[17];
        // Reuses or adds the item control on the cost slot. Clicking the slot forwards to that
        // control's own handler.
        m_CostItemCtrl = this.CheckAndAddComp<UIItemCtrl>(m_CostItem);
        m_CostItem.GetComponent<UIButton>().onClick.Add(new EventDelegate(m_CostItemCtrl.BtnOnClickNoneBtn));
        m_LevelUpBtnLabel = tLstObject[19].GetComponent<UILabel>();
        m_IsMaxSprite = tLstObject[20];
        for (int i = 0; i < m_AttrEffectParent.Length; i++)
        {
            m_AttrEffectParent[i] = tLstObject[22].transform.GetChild(i);
        }

        m_SkillCurParent = tLstObject[23];
        m_SkillNextParent = tLstObject[24];
        // Line effects start hidden, and SetLineEffect later shows the ones whose ball is owned.
        for (int i = 0; i < m_LineEffectParent.Length; i++)
        {
            m_LineEffectParent[i] = tLstObject[2].transform.GetChild(i);
            m_LineEffectParent[i].gameObject.SetActive(false);
        }

        // This loop must finish before the next one, because the next one reads these transforms'
        // names.
        for (int i = 0; i < m_BallEffectParent.Length; i++)
        {
            m_BallEffectParent[i] = tLstObject[1].transform.GetChild(i);
        }
        
        // Each normal-effect container is paired by index with the level-up container at the same
        // position. When that container's name is a valid ball ID, the normal effect starts hidden
        // until SetBallNormalEffect checks ownership.
        for (int i = 0; i < m_NBallEffectParent.Length; i++)
        {
            m_NBallEffectParent[i] = tLstObject[30].transform.GetChild(i);
            int tBallId = -1;
            if (int.TryParse(m_BallEffectParent[i].name, out tBallId) && tBallId >= 0)
            {
                Tab_ShenZhiJingBase tData = DataInstance<Tab_ShenZhiJingBase>.Instance.GetDataById(tBallId);
                if (tData != null)
                {
                    m_NBallEffectParent[i].gameObject.SetActive(false);
                }
            }
        }

        m_BtnRedPoint = tLstObject[29];
        tLstUIButton[1].onClick.Add(new EventDelegate(OnLevelUpBtnClick));
        m_LevelUpBtn = tLstUIButton[1].gameObject;
        // Instantiates the combat template under its parent slot and attaches a CombatShow to the
        // copy instead of the template.
        GameObject tCombatList = NGUITools.AddChild(tLstObject[31], tLstObject[32]);
        CombatList = this.CheckAndAddComp<CombatShow>(tCombatList);
        // Caches the item display bits that SetBallCost passes when it shows the cost item.
        m_ItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList(15301);
    }

    /// <summary>
    /// Runs setup in a fixed order: variables, then widget lookup, then event registration, then
    /// the first OnShow through Start.
    /// </summary>
    public override void Awake()
    {
        InitVariables();
        InitInspector();
        OnEnable();
        Start();
    }

    private void Start()
    {
        OnShow();
    }

    public override void OnEnable()
    {
        // Pairs with the removal in OnDisable. OnDestroy also calls OnDisable, so the handler is
        // removed even when the panel is destroyed while still enabled.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShenZhiJingUnit, UpdateBallUnit);
    }

    public override void Update()
    {
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShenZhiJingUnit, UpdateBallUnit);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// True until the first default selection. Later OnShow calls only refresh the list, effects
    /// and red points, and they keep the current selection.
    /// </summary>
    private bool m_IsFirst;
    /// <summary>
    /// Ball ID decoded from the cached jump value. A value above zero selects that ball on first
    /// show.
    /// </summary>
    private int m_JumpId;
    /// <summary>
    /// Selected ball ID, or -1 before any selection. Every per-ball refresher returns early while
    /// it is negative.
    /// </summary>
    private int m_CurBallId;
    private List<Tab_ShenZhiJingBase> m_ShowList;
    private int m_ItemCtrlBitNum;
    /// <summary>
    /// Hex color strings passed to Utils.GetColorByString for locked and unlocked attribute text.
    /// </summary>
    private const string m_LockColor = "818181";
    private const string m_UnLockColor_White = "4E3831";
    private const string m_BaseNameColor = "4E3831";

    /// <summary>
    /// On the first call it splits the cached jump value into a function ID (the last two digits)
    /// and a ball ID (the rest). For example, 123405 gives function 5 and ball 1234. The cache is
    /// reset to -1 only when the function matches this panel, but m_JumpId keeps the decoded value
    /// in either case.
    /// </summary>
    public void OnShow()
    {
        if (m_IsFirst)
        {
            int gotoId = UIManager.GetCacheUIInfo();
            int funcId = gotoId % 100;
            m_JumpId = gotoId / 100;
            if (funcId == (int)EUIJump.ShenZhiJing)
            {
                UIManager.AddCacheUIInfo(-1);
            }
        }
        
        // The list must be filled first, because the effect, red-point and selection steps parse
        // the ball IDs it writes into the tile names.
        SetBallList();
        SetBallNormalEffect();
        SetLineEffect();
        SetListRedPoint();
        SetSelectDefaultUnit();
    }

    public void OnHide()
    {
    }

    /// <summary>
    /// Runs only once. A positive jump ID is used first, otherwise the first ball with a red point,
    /// and both of those fall back to the first tile.
    /// </summary>
    private void SetSelectDefaultUnit()
    {
        if (m_IsFirst)
        {
            m_IsFirst = false;
            if (m_JumpId > 0)
            {
                SetSelectIdUnit(m_JumpId);
            }
            else
            {
                SetSelectRedPointUnit();
            }
        }
    }

    /// <summary>
    /// Selects the first tile by calling its click handler directly, and does nothing when the list
    /// is empty.
    /// </summary>
    private void SetSelectFirstUnit()
    {
        if (m_BallList.transform.childCount > 0)
        {
            OnBallUnitBtnClick(m_BallList.transform.GetChild(0).gameObject);
        }
    }

    /// <summary>
    /// Scans tiles in order and stops at the first one whose name is not a non-negative integer,
    /// since only filled tiles carry ball IDs. If no tile matches vId, the first tile is selected
    /// instead.
    /// </summary>
    private void SetSelectIdUnit(int vId)
    {
        int tUnitId = -1;
        for (int i = 0; i < m_BallList.transform.childCount; i++)
        {
            if (!int.TryParse(m_BallList.transform.GetChild(i).gameObject.name, out tUnitId) || tUnitId < 0)
            {
                break;
            }

            if (tUnitId == vId)
            {
                OnBallUnitBtnClick(m_BallList.transform.GetChild(i).gameObject);
                return;
            }
        }
        SetSelectFirstUnit();
    }

    /// <summary>
    /// Same scan as SetSelectIdUnit, but it picks the first ball for which YuanShenData reports a
    /// red point.
    /// </summary>
    private void SetSelectRedPointUnit()
    {
        int tUnitId = -1;
        for (int i = 0; i < m_BallList.transform.childCount; i++)
        {
            if (!int.TryParse(m_BallList.transform.GetChild(i).gameObject.name, out tUnitId) || tUnitId < 0)
            {
                break;
            }

            if (m_YuanShenData.CanShowBallUnitRedPoint(tUnitId))
            {
                OnBallUnitBtnClick(m_BallList.transform.GetChild(i).gameObject);
                return;
            }
        }
        SetSelectFirstUnit();
    }
    

    private void SetBallList()
    {
        // Fills the list only when the tile count equals the table's row count. On a mismatch it
        // returns without renaming anything, so later ID parsing works on whatever names the tiles
        // already have.
        if (m_BallList.transform.childCount != DataInstance<Tab_ShenZhiJingBase>.Instance.GetData().Count)
        {
            return;
        }
        m_ShowList.Clear();
        // Rows are copied in table order, so tile i receives row i.
        List<Tab_ShenZhiJingBase> tBaseList = DataInstance<Tab_ShenZhiJingBase>.Instance.ListData;
        for (int i = 0; i < tBaseList.Count; i++)
        {
            m_ShowList.Add(tBaseList[i]);
        }
        FillListInfo(m_ShowList);
    }
    
    /// <summary>
    /// Tile i gets row i's ID as its name, plus its icon and level text and the shared click
    /// handler.
    /// </summary>
    private void FillListInfo(List<Tab_ShenZhiJingBase> vList)
    {
        for (int i = 0; i < vList.Count; i++)
        {
            Tab_ShenZhiJingBase tData = vList[i];
            GameObject tChildGo = m_BallList.transform.GetChild(i).gameObject;
            tChildGo.SetActive(true);
            tChildGo.name = tData.ID.ToString();
            SetBallUnitInfo(tChildGo.transform, tData);
            UIEventListener.Get(tChildGo).onClick = OnBallUnitBtnClick;
        }
    }

    /// <summary>
    /// After an update event, redraws only the selected ball's tile. Non-numeric names are skipped,
    /// and the scan stops at the first negative ID.
    /// </summary>
    private void ResetNewListInfo()
    {
        if (m_CurBallId < 0)
        {
            return;
        }

        GameObject tChildGo = null;
        for (int i = 0; i < m_BallList.transform.childCount; i++)
        {
            tChildGo = m_BallList.transform.GetChild(i).gameObject;
            int tBallId = -1;
            if (int.TryParse(tChildGo.name, out tBallId))
            {
                if (tBallId < 0)
                {
                    break;
                }

                if (tBallId == m_CurBallId)
                {
                    Tab_ShenZhiJingBase tData = DataInstance<Tab_ShenZhiJingBase>.Instance.GetDataById(tBallId);
                    if (tData != null)
                    {
                        SetBallUnitInfo(tChildGo.transform, tData);
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Level 0 means the player has no unit data for this ball, and that greys the icon. Main balls
    /// show the plain level. Other balls read the level-up row at ball ID plus level (ball 2000 at
    /// level 3 reads row 2003) and show its layer and step values. If that row is missing, the
    /// label keeps its old text.
    /// </summary>
    private void SetBallUnitInfo(Transform trans, Tab_ShenZhiJingBase vData)
    {
        if (vData == null)
        {
            return;
        }
        int tBallLevel = 0;
        WELTATROShenZhiJingUnit tWELTATROUnitData = m_YuanShenData.GetBallUnitById(vData.ID);
        if (tWELTATROUnitData != null)
        {
            tBallLevel = tWELTATROUnitData.Level;
        }
        Transform childTrans = trans.Find("Icon");
        if (childTrans != null)
        {
            GrayUISprite tIcon = childTrans.GetComponent<GrayUISprite>();
            UIManager.SetSprite(tIcon, vData.Icon);
            if (tBallLevel == 0)
            {
                tIcon.SetGray();
            }
            else
            {
                tIcon.ClearGray();
            }
        }
        childTrans = trans.Find("Level");
        if (childTrans != null)
        {
            UILabel tLevelLabel = childTrans.GetComponent<UILabel>();
            if (vData.Position == (int)EShenZhiJingUnitPosition.Main)
            {
                UIManager.SetLabel(tLevelLabel, StrDictionary.GetClientDictionaryString(3061014, tBallLevel));
            }
            else
            {
                Tab_ShenZhiJingItemLevelUp tLevelUpData = DataInstance<Tab_ShenZhiJingItemLevelUp>
                    .Instance.GetDataById(vData.ID + tBallLevel);
                if (tLevelUpData != null)
                {
                    UIManager.SetLabel(tLevelLabel, StrDictionary.GetClientDictionaryString(3061017, tLevelUpData.Layer, tLevelUpData.Steps));
                }
            }
        }
    }

    /// <summary>
    /// A selected tile has its button disabled, so clicking it again does nothing, and its Select
    /// child is shown.
    /// </summary>
    private void SetButtonSelect(Transform trans, bool bSelect)
    {
        UIButton tButton = trans.GetComponent<UIButton>();
        if (tButton != null)
        {
            tButton.isEnabled = !bSelect;
        }
        Transform tSelectTrans = trans.Find("Select");
        if (tSelectTrans != null)
        {
            tSelectTrans.gameObject.SetActive(bSelect);
        }
    }
    
    /// <summary>
    /// Clears the selected state on every tile, including unfilled ones, before a single tile is
    /// marked.
    /// </summary>
    private void ClearAllButtonSelect()
    {
        for (int i = 0; i < m_BallList.transform.childCount; i++)
        {
            Transform childTrans = m_BallList.transform.GetChild(i);
            SetButtonSelect(childTrans, false);
        }
    }

    /// <summary>
    /// Leaves the name label unchanged when no ball is selected or its row is missing.
    /// </summary>
    private void SetBallName()
    {
        if (m_CurBallId < 0)
        {
            return;
        }
        Tab_ShenZhiJingBase tData = DataInstance<Tab_ShenZhiJingBase>.Instance.GetDataById(m_CurBallId);
        if (tData == null)
        {
            return;
        }
        UIManager.SetLabel(m_Name, tData.Name);
    }
    
    /// <summary>
    /// A ball without unit data counts as level 1 and locked, so its first-level values are
    /// previewed in the lock color. Slot 0 shows the level, and slots 1 to 4 read property index
    /// i-1 from the row. A negative ID or value leaves that slot hidden. Combat power adds each
    /// shown value times its Tab_AttrPowerBase ratio and is then truncated: values 100 and 50 with
    /// ratios 2 and 0.5 give 225.
    /// </summary>
    private void SetBallAttr()
    {
        if (m_CurBallId < 0)
        {
            return;
        }
        Tab_ShenZhiJingBase tBaseData = DataInstance<Tab_ShenZhiJingBase>.Instance.GetDataById(m_CurBallId);
        if (tBaseData == null)
        {
            return;
        }
        int tBallLevel = 1;
        bool tIsLock = true;
        WELTATROShenZhiJingUnit tWELTATROUnitData = m_YuanShenData.GetBallUnitById(m_CurBallId);
        if (tWELTATROUnitData != null)
        {
            tBallLevel = tWELTATROUnitData.Level;
            tIsLock = false;
        } 
        // The row key is ball ID plus level, the same scheme every level-up lookup in this panel
        // uses.
        Tab_ShenZhiJingItemLevelUp tCurUpData = DataInstance<Tab_ShenZhiJingItemLevelUp>.Instance.GetDataById(m_CurBallId + tBallLevel);
        if (tCurUpData == null)
        {
            return;
        }

        float tCurCombat = 0;
        int tAddMax = tCurUpData.AddPropertyValueList.Count;
        int tCurCount = 0;
        //当前级别的属性
        for (int i = 0; i < m_CurAttrIdList.Length; i++)
        {
            // Each slot starts hidden and is shown only when it gets text, so a skipped property
            // leaves no stale row.
            m_CurAttrIdList[i].gameObject.SetActive(false);
            string tAttrIdTxt = null;
            string tAttrValueTxt = null;
            if (i == 0)
            {
                m_CurAttrIdList[i].gameObject.SetActive(true);
                if (tBaseData.Position == (int)EShenZhiJingUnitPosition.Main)
                {
                    tAttrIdTxt = StrDictionary.GetClientDictionaryString(3061024);
                }
                else
                {
                    tAttrIdTxt = StrDictionary.GetClientDictionaryString(3061023);
                }
                tAttrValueTxt = tBallLevel.ToString();
            }
            else
            {
                // The row's property lists must hold at least four entries, because slots 1 to 4
                // index them without a length check.
                if (tCurUpData.AddPropertyIDList[tCurCount] < 0 || tCurUpData.AddPropertyValueList[tCurCount] < 0)
                {
                    tCurCount += 1;
                    continue;
                }
                m_CurAttrIdList[i].gameObject.SetActive(true);
                tAttrIdTxt = UITool.GetFormatAttrName(tCurUpData.AddPropertyIDList[tCurCount], true) + "：";
                tAttrValueTxt = UIManager.GetAttrValueTxt(tCurUpData.AddPropertyValueList[tCurCount], (EPropertyType)tCurUpData.AddPropertyIDList[tCurCount]);
                tCurCombat = tCurCombat + tCurUpData.AddPropertyValueList[tCurCount] *
                    DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(tCurUpData.AddPropertyIDList[tCurCount]).Ratio;
                tCurCount += 1;
            }
            UIManager.SetLabel(m_CurAttrIdList[i], tAttrIdTxt);
            UIManager.SetLabel(m_CurAttrValueList[i], tAttrValueTxt);
            // The whole row takes the lock color while the player has no unit data for this ball.
            if (tIsLock)
            {
                SetLabelColor(m_CurAttrIdList[i], m_LockColor);
                SetLabelColor(m_CurAttrValueList[i], m_LockColor);
            }
            else
            {
                SetLabelColor(m_CurAttrIdList[i], m_UnLockColor_White);
                SetLabelColor(m_CurAttrValueList[i], m_UnLockColor_White);
            }
        }
        CombatList.SetCombat((int)tCurCombat);

        //下级的属性
        Tab_ShenZhiJingItemLevelUp tNextUpData = DataInstance<Tab_ShenZhiJingItemLevelUp>.Instance.GetDataById(m_CurBallId + tBallLevel + 1);
        // Locked balls and balls on their last row show the max marker instead of gains.
        // SetBallCost runs after this method in both refresh paths and sets the marker again, so
        // it decides the final state.
        if (tNextUpData == null || tWELTATROUnitData == null)
        {
            m_NextAttrGrid.gameObject.SetActive(false);
            m_IsMaxSprite.SetActive(true);
            return;
        }
        else
        {
            m_NextAttrGrid.gameObject.SetActive(true);
            m_IsMaxSprite.SetActive(false);
        }

        tCurCount = 0;
        for (int i = 0; i < m_NextAttrValueList.Length; i++)
        {
            m_NextAttrValueList[i].gameObject.SetActive(false);
            string tAttrValueTxt = null;
            if (i == 0)
            {
                m_NextAttrValueList[i].gameObject.SetActive(true);
                UIManager.SetLabel(m_NextAttrValueList[i], (tBallLevel + 1).ToString());
            }
            else
            {
                // The gain is the next row's value minus the current row's value at the same
                // index, so 150 against 100 shows +50. A zero or negative gain hides the slot.
                int tLevelUpValue = tNextUpData.AddPropertyValueList[tCurCount] - tCurUpData.AddPropertyValueList[tCurCount];
                tAttrValueTxt = UIManager.GetAttrValueTxt(tLevelUpValue, (EPropertyType)tNextUpData.AddPropertyIDList[tCurCount]);
                if (tNextUpData.AddPropertyIDList[tCurCount] < 0 || tNextUpData.AddPropertyValueList[tCurCount] < 0)
                {
                    tCurCount += 1;
                    continue;
                }
                m_NextAttrValueList[i].gameObject.SetActive(tLevelUpValue > 0);
                if (tLevelUpValue > 0)
                {
                    UIManager.SetLabel(m_NextAttrValueList[i], "+" + tAttrValueTxt);
                }
                tCurCount += 1;
            }
        }
    }

    private void SetLabelColor(UILabel nLabel, string nColor)
    {
        nLabel.color = Utils.GetColorByString(nColor);
    }

    /// <summary>
    /// Unlike SetBallAttr, a locked ball counts as level 0 here, so it reads the row at the ball ID
    /// itself. The skill slots, arrow and hint start hidden and are shown case by case. A row whose
    /// skill level is 0 shows the locked skill and how many levels remain until it unlocks. A row
    /// with no later unlock shows only the current skill. Otherwise the current and next skills are
    /// shown with the level gap between them.
    /// </summary>
    private void SetBallSkill()
    {
        if (m_CurBallId < 0)
        {
            return;
        }
        int tBallLevel = 0;
        WELTATROShenZhiJingUnit tWELTATROUnitData = m_YuanShenData.GetBallUnitById(m_CurBallId);
        if (tWELTATROUnitData != null)
        {
            tBallLevel = tWELTATROUnitData.Level;
        }
        Tab_ShenZhiJingBase tBaseData = DataInstance<Tab_ShenZhiJingBase>.Instance.GetDataById(m_CurBallId);
        if (tBaseData == null)
        {
            return;
        }
        m_SkillCur.SetActive(false);
        m_SkillNext.SetActive(false);
        m_SkillArrow.SetActive(false);
        m_NextSkillLabel.gameObject.SetActive(false);
        Tab_ShenZhiJingItemLevelUp tLevelUpData = DataInstance<Tab_ShenZhiJingItemLevelUp>.Instance.GetDataById(m_CurBallId + tBallLevel);
        if (tLevelUpData == null)
        {
            return;
        }
        if (tLevelUpData.SkillLevel == 0)
        {
            m_SkillCur.SetActive(true);
            m_NextSkillLabel.gameObject.SetActive(true);
            SetSkillUnit(m_SkillCur.transform, tLevelUpData.SkillID, tLevelUpData.SkillLevel);
            // Levels remaining are the row's unlock level minus its own level.
            UIManager.SetLabel(m_NextSkillLabel, 
                StrDictionary.GetClientDictionaryString(3061016, tLevelUpData.UnlockNextSkillLevel - tLevelUpData.Level));
        }
        else
        {
            if (tLevelUpData.UnlockNextSkillLevel <= 0)
            {
                m_SkillCur.SetActive(true);
                SetSkillUnit(m_SkillCur.transform, tLevelUpData.SkillID, tLevelUpData.SkillLevel);
            }
            else
            {
                // UnlockNextSkillLevel is used as a level, so the next skill's row is ball ID plus
                // that level. With level 4 and unlock level 6 it reads row ID+6 and the hint shows
                // 2.
                Tab_ShenZhiJingItemLevelUp tNextLevelUpData = DataInstance<Tab_ShenZhiJingItemLevelUp>.Instance.GetDataById(m_CurBallId + tLevelUpData.UnlockNextSkillLevel);
                if (tNextLevelUpData == null)
                {
                    return;
                }
                m_SkillCur.SetActive(true);
                m_SkillNext.SetActive(true);
                m_SkillArrow.SetActive(true);
                m_NextSkillLabel.gameObject.SetActive(true);;
                SetSkillUnit(m_SkillCur.transform, tLevelUpData.SkillID, tLevelUpData.SkillLevel);
                SetSkillUnit(m_SkillNext.transform, tNextLevelUpData.SkillID, tNextLevelUpData.SkillLevel);
                UIManager.SetLabel(m_NextSkillLabel, 
                    StrDictionary.GetClientDictionaryString(3061015, tNextLevelUpData.Level - tLevelUpData.Level));
            }
        }
        // Main balls never show the hint, whichever case was chosen above.
        if (tBaseData.Position == (int)EShenZhiJingUnitPosition.Main)
        {
            m_NextSkillLabel.gameObject.SetActive(false);
        }
        // Repositioning after the toggles lets the grid close the gap left by hidden slots.
        m_SkillGrid.Reposition();
    }

    /// <summary>
    /// Returns without changes when the passive skill has no table row, which leaves the slot's old
    /// name and icon. The skill ID written into the slot name is what OnSkillBtnClick parses. Skill
    /// level 0 shows the IsLock overlay and a level-1 label in quality color 5, previewing the
    /// level it unlocks at. Other levels use quality color 0.
    /// </summary>
    private void SetSkillUnit(Transform trans, int vSkillId, int vSkillLevel)
    {
        Tab_PassiveSkillBase tBaseData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vSkillId);
        if (tBaseData == null)
        {
            return;
        }
        trans.name = vSkillId.ToString();
        Transform childTrans = trans.Find("IsLock");
        if (childTrans != null)
        {
            childTrans.gameObject.SetActive(vSkillLevel == 0);
        }
        childTrans = trans.Find("Icon");
        if (childTrans != null)
        {
            UIManager.SetSkillIcon(childTrans.GetComponent<UISprite>(), tBaseData.Icon);
        }
        childTrans = trans.Find("Level");
        if (childTrans != null)
        {
            UILabel tLabel = childTrans.GetComponent<UILabel>();
            string tLevelStr = null;
            if (vSkillLevel == 0)
            {
                tLevelStr = ChatTool.SetTextColor(ColorManager.ItemQualityColor[5], StrDictionary.GetClientDictionaryString(3061013, 1.ToString()));
            }
            else
            {
                tLevelStr = ChatTool.SetTextColor(ColorManager.ItemQualityColor[0], StrDictionary.GetClientDictionaryString(3061013, vSkillLevel));
            }
            UIManager.SetLabel(tLabel, tLevelStr);
        }
    }

    /// <summary>
    /// Hides the whole condition block when the current or next row is missing, which is also how a
    /// maxed ball appears. The first line compares the YuanShen level with the row's
    /// HuaShenLevelLimit. The second line appears only when UnlockId is positive and compares
    /// another ball's level (0 if not owned) with UnlockValue. Unmet lines use quality color 5 and
    /// met lines use color 0.
    /// </summary>
    private void SetBallCondition()
    {
        if (m_CurBallId < 0)
        {
            return;
        }
        int tBallLevel = 0;
        WELTATROShenZhiJingUnit tWELTATROUnitData = m_YuanShenData.GetBallUnitById(m_CurBallId);
        if (tWELTATROUnitData != null)
        {
            tBallLevel = tWELTATROUnitData.Level;
        }
        Tab_ShenZhiJingItemLevelUp tLevelUpData = DataInstance<Tab_ShenZhiJingItemLevelUp>.Instance.GetDataById(m_CurBallId + tBallLevel);
        if (tLevelUpData == null)
        {
            m_Condition.SetActive(false);
            return;
        }
        Tab_ShenZhiJingItemLevelUp tNextLevelUpData = DataInstance<Tab_ShenZhiJingItemLevelUp>.Instance.GetDataById(m_CurBallId + tBallLevel + 1);
        if (tNextLevelUpData == null)
        {
            m_Condition.SetActive(false);
            return;
        }
        else
        {
            m_Condition.SetActive(true);
        }

        string tCondition1Str = null;
        string tCondition2Str = null;
        if (tLevelUpData.HuaShenLevelLimit > m_YuanShenData.YuanShenLevel)
        {
            tCondition1Str = ChatTool.SetTextColor(ColorManager.ItemQualityColor[5],
                StrDictionary.GetClientDictionaryString(3061020, m_YuanShenData.YuanShenLevel,
                    tLevelUpData.HuaShenLevelLimit));
        }
        else
        {
            tCondition1Str = ChatTool.SetTextColor(ColorManager.ItemQualityColor[0],
                StrDictionary.GetClientDictionaryString(3061020, m_YuanShenData.YuanShenLevel,
                    tLevelUpData.HuaShenLevelLimit));
        }
        UIManager.SetLabel(m_Condition1, tCondition1Str);
        if (tLevelUpData.UnlockId > 0)
        {
            m_Condition2.gameObject.SetActive(true);
            int tUnlockValue = 0;
            WELTATROShenZhiJingUnit tUnlockWeltatroUnitData = m_YuanShenData.GetBallUnitById(tLevelUpData.UnlockId);
            if (tUnlockWeltatroUnitData != null)
            {
                tUnlockValue = tUnlockWeltatroUnitData.Level;
            }

            Tab_ShenZhiJingBase tBaseData  = DataInstance<Tab_ShenZhiJingBase>.Instance.GetDataById(tLevelUpData.UnlockId);
            if (tBaseData == null)
            {
                // Returns with the second label shown but its text unchanged when the required
                // ball has no base row.
                return;
            }
            if (tLevelUpData.UnlockValue > tUnlockValue)
            {
                tCondition2Str = ChatTool.SetTextColor(ColorManager.ItemQualityColor[5],
                    StrDictionary.GetClientDictionaryString(3061022, tBaseData.Name, tUnlockValue, tLevelUpData.UnlockValue));
            }
            else
            {
                tCondition2Str = ChatTool.SetTextColor(ColorManager.ItemQualityColor[0],
                    StrDictionary.GetClientDictionaryString(3061022, tBaseData.Name, tUnlockValue, tLevelUpData.UnlockValue));
            }
            UIManager.SetLabel(m_Condition2, tCondition2Str);
        }
        else
        {
            m_Condition2.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Visibility is reset first so that a previous ball's max state does not carry over. A missing
    /// row or a negative CostItemId hides only the cost slot, and the button and titles stay as
    /// they were.
    /// </summary>
    private void SetBallCost()
    {
        if (m_CurBallId < 0)
        {
            return;
        }
        int tBallLevel = 0;
        WELTATROShenZhiJingUnit tWELTATROUnitData = m_YuanShenData.GetBallUnitById(m_CurBallId);
        if (tWELTATROUnitData != null)
        {
            tBallLevel = tWELTATROUnitData.Level;
        }
        m_IsMaxSprite.SetActive(false);
        m_CostItem.SetActive(true);
        m_LevelUpBtn.SetActive(true); 
        Tab_ShenZhiJingItemLevelUp tLevelUpData = DataInstance<Tab_ShenZhiJingItemLevelUp>.Instance.GetDataById(m_CurBallId + tBallLevel);
        if (tLevelUpData == null || tLevelUpData.CostItemId < 0)
        {
            m_CostItem.SetActive(false);
            return;
        }

        CItem tItemData = new CItem();
        string tCostCount = null;
        int tOwnCount = 0;
        // LevelUpType 0 to 3 selects the section title and button text. Any other value keeps the
        // previous texts.
        if (tLevelUpData.LevelUpType == 0)
        {
            UIManager.SetLabel(m_LevelUpTitle, StrDictionary.GetClientDictionaryString(3061028));
            UIManager.SetLabel(m_LevelUpBtnLabel, StrDictionary.GetClientDictionaryString(3061009));

        }
        else if (tLevelUpData.LevelUpType == 1)
        {
            UIManager.SetLabel(m_LevelUpTitle, StrDictionary.GetClientDictionaryString(3061026));
            UIManager.SetLabel(m_LevelUpBtnLabel, StrDictionary.GetClientDictionaryString(3061010));
        }
        else if (tLevelUpData.LevelUpType == 2)
        {
            UIManager.SetLabel(m_LevelUpTitle, StrDictionary.GetClientDictionaryString(3061025));
            UIManager.SetLabel(m_LevelUpBtnLabel, StrDictionary.GetClientDictionaryString(3061007));
        }
        else if (tLevelUpData.LevelUpType == 3)
        {
            UIManager.SetLabel(m_LevelUpTitle, StrDictionary.GetClientDictionaryString(3061027));
            UIManager.SetLabel(m_LevelUpBtnLabel, StrDictionary.GetClientDictionaryString(3061008));
        }

        // The titles are set before this check, so a maxed ball still shows its last row's title
        // while the cost and button are hidden.
        if (DataInstance<Tab_ShenZhiJingItemLevelUp>.Instance.GetDataById(m_CurBallId + tBallLevel + 1) == null)
        {
            m_IsMaxSprite.SetActive(true);
            m_CostItem.SetActive(false);
            m_LevelUpBtn.SetActive(false); 
            return;
        }
        // The count reads owned/needed: owning 3 of 5 gives 3/5, with the 3 colored by
        // UINeedGoldColor[1]. The item record carries the owned count, not the cost.
        tOwnCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tLevelUpData.CostItemId);
        tItemData.ItemId = tLevelUpData.CostItemId;
        tItemData.ItemCount = tOwnCount;
        if(tOwnCount < tLevelUpData.CostItemNum)
        {
            tCostCount = ChatTool.SetTextColor(ColorManager.UINeedGoldColor[1], tOwnCount.ToString());
        }
        else
        {
            tCostCount = tOwnCount.ToString();
        }
        m_CostItemCtrl.SetNeedCount(tLevelUpData.CostItemNum);
        m_CostItemCtrl.ChangeItem(tItemData, m_ItemCtrlBitNum);
        // The pooled builder is returned right after ToString so it can be reused.
        var tSbCount = MyStrBuilder.Get();
        tSbCount.Append(tCostCount);
        tSbCount.Append("/");
        tSbCount.Append(tLevelUpData.CostItemNum);
        var tStrCostCount = tSbCount.ToString();
        MyStrBuilder.Recycle(tSbCount);
        m_CostItemCtrl.SetCountLabel(tStrCostCount);
    }

    /// <summary>
    /// Only the update event calls this, so effects play after a level change and not when the
    /// player just selects a ball.
    /// </summary>
    private void SetBallEffect()
    {
        SetAttrEffect();
        SetLineEffect();
        SetBallNormalEffect();
        SetBallLevelUpEffect();
    }

    /// <summary>
    /// Plays one attribute effect over each visible attribute row, so it must run after SetBallAttr
    /// has switched those rows on or off.
    /// </summary>
    private void SetAttrEffect()
    {
        if (m_CurBallId < 0)
        {
            return;
        }
        for (int i = 0; i < m_AttrEffectParent.Length; i++)
        {
            if (i < m_CurAttrIdList.Length && m_CurAttrIdList[i].gameObject.activeSelf)
            {
                EffectManager.Instance.CreateEffect(m_AttrEffectPrefab, m_AttrEffectParent[i].gameObject, 0, "AttrEffect", 300);
            }
        }
    }

    /// <summary>
    /// Plays the skill effect only at the level where the previous row's skill level is 0 and the
    /// current row's is 1, the level that first unlocks the skill. Both rows must exist.
    /// </summary>
    private void SetSkillEffect()
    {
        if (m_CurBallId < 0)
        {
            return;
        }
        int tBallLevel = 0;
        WELTATROShenZhiJingUnit tWELTATROUnitData = m_YuanShenData.GetBallUnitById(m_CurBallId);
        if (tWELTATROUnitData != null)
        {
            tBallLevel = tWELTATROUnitData.Level;
        }
        Tab_ShenZhiJingItemLevelUp tCurLevelUpData = DataInstance<Tab_ShenZhiJingItemLevelUp>.Instance.GetDataById(m_CurBallId + tBallLevel);
        if (tCurLevelUpData == null)
        {
            return;
        }
        Tab_ShenZhiJingItemLevelUp tPreLevelUpData = DataInstance<Tab_ShenZhiJingItemLevelUp>.Instance.GetDataById(m_CurBallId + tBallLevel - 1);
        if (tPreLevelUpData == null)
        {
            return;
        }

        if (tPreLevelUpData.SkillLevel == 0 && tCurLevelUpData.SkillLevel == 1)
        {
            EffectManager.Instance.CreateEffect(m_SkillEffectPrefab, m_SkillCurParent, 0, "SkillEffect");
        }
    }

    /// <summary>
    /// Each line container is named by a ball ID and is shown when the player has unit data for
    /// that ball. The loop returns at the first non-numeric name, which leaves later lines as they
    /// are, and names with no table row are skipped.
    /// </summary>
    private void SetLineEffect()
    {
        for (int i = 0; i < m_LineEffectParent.Length; i++)
        {
            GameObject childGo = m_LineEffectParent[i].gameObject;
            int tBallId = -1;
            if (!int.TryParse(childGo.name, out tBallId))
            {
                return;
            }
            if (DataInstance<Tab_ShenZhiJingBase>.Instance.GetDataById(tBallId) != null)
            {
                if (m_YuanShenData.GetBallUnitById(tBallId) != null)
                {
                    childGo.SetActive(true);
                }
                else
                {
                    childGo.SetActive(false); 
                }
            }
        }
    }

    /// <summary>
    /// Same ownership toggle for the persistent ball effects. Names that are negative, non-numeric
    /// or missing from the table are skipped without ending the loop.
    /// </summary>
    private void SetBallNormalEffect()
    {
        int tBallId = -1;
        for (int i = 0; i < m_NBallEffectParent.Length; i++)
        {
            if (int.TryParse(m_NBallEffectParent[i].gameObject.name, out tBallId) && tBallId >= 0)
            {
                Tab_ShenZhiJingBase tData = DataInstance<Tab_ShenZhiJingBase>.Instance.GetDataById(tBallId);
                if (tData != null)
                {
                    WELTATROShenZhiJingUnit tWELTATROShenZhiJingUnit = m_YuanShenData.GetBallUnitById(tBallId);
                    m_NBallEffectParent[i].gameObject.SetActive(tWELTATROShenZhiJingUnit != null);
                }
            }
        }
    }
    
    /// <summary>
    /// Finds the level-up container named after the selected ball and plays the big effect for a
    /// Main ball or the little one otherwise. The search stops at the first name that is not a
    /// non-negative integer.
    /// </summary>
    private void SetBallLevelUpEffect()
    {
        if (m_CurBallId < 0)
        {
            return;
        }
        Tab_ShenZhiJingBase tBaseData = DataInstance<Tab_ShenZhiJingBase>.Instance.GetDataById(m_CurBallId);
        if (tBaseData == null)
        {
            return;
        }
        int tBallId = -1;
        GameObject tLvUpEffectGo = null;
        for (int i = 0; i < m_BallEffectParent.Length; i++)
        {
            tLvUpEffectGo = m_BallEffectParent[i].gameObject;
            if (!int.TryParse(tLvUpEffectGo.name, out tBallId) || tBallId < 0)
            {
                break;
            }
            if (tBallId == m_CurBallId)
            {
                if (tBaseData.Position == (int)EShenZhiJingUnitPosition.Main)
                {
                    EffectManager.Instance.CreateEffect(m_BigBallEffectPrefab, tLvUpEffectGo, 0, "LevelUp");
                }
                else
                {
                    EffectManager.Instance.CreateEffect(m_LittleBallEffectPrefab, tLvUpEffectGo, 0, "LevelUp"); 
                }
                break;
            }
        }
    }
    
    private void SetBallRedPoint()
    {
        SetListRedPoint();
        SetBtnRedPoint();
    }

    /// <summary>
    /// Each tile's RedPoint child mirrors CanShowBallUnitRedPoint for its ID. The scan returns at
    /// the first non-numeric name and skips negative IDs.
    /// </summary>
    private void SetListRedPoint()
    {
        GameObject tChildGo = null;
        for (int i = 0; i < m_BallList.transform.childCount; i++)
        {
            tChildGo = m_BallList.transform.GetChild(i).gameObject;
            int tBallId = -1;
            if (!int.TryParse(tChildGo.name, out tBallId))
            {
                return;
            }

            if (tBallId >= 0)
            {
                Transform childTrans = tChildGo.transform.Find("RedPoint");
                if (childTrans != null)
                {
                    childTrans.gameObject.SetActive(m_YuanShenData.CanShowBallUnitRedPoint(tBallId));
                }
            }
        }
    }

    /// <summary>
    /// The level-up button's red point follows the selected ball and stays hidden while nothing is
    /// selected.
    /// </summary>
    private void SetBtnRedPoint()
    {
        if (m_CurBallId < 0)
        {
            m_BtnRedPoint.SetActive(false);
        }
        else
        {
            m_BtnRedPoint.SetActive(m_YuanShenData.CanShowBallUnitRedPoint(m_CurBallId));
        }
    }

    /// <summary>
    /// Handler for Event_UpdateShenZhiJingUnit. SetBallAttr must come before SetBallEffect, which
    /// reads the attribute rows' visibility, and SetBallCost must follow SetBallAttr because both
    /// toggle the max marker. Unlike a click, this path does not change the selection or the name
    /// label.
    /// </summary>
    private void UpdateBallUnit()
    {
        ResetNewListInfo();
        SetBallAttr();
        SetBallSkill();
        SetBallCondition();
        SetBallCost();
        SetBallEffect();
        SetBallRedPoint();
    }

    /// <summary>
    /// Ignores tiles whose name is not a non-negative integer. m_CurBallId is set before the
    /// refreshers because each of them reads it, and no effects play on this path.
    /// </summary>
    private void OnBallUnitBtnClick(GameObject vGo)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int tBallId = -1;
        if (!int.TryParse(vGo.name, out tBallId))
        {
            return;
        }

        if (tBallId < 0)
        {
            return;
        }

        m_CurBallId = tBallId;
        ClearAllButtonSelect();
        SetButtonSelect(vGo.transform, true);
        SetBallName();
        SetBallAttr();
        SetBallSkill();
        SetBallCondition();
        SetBallCost();
        SetBtnRedPoint();
    }

    /// <summary>
    /// Opens the passive skill tip for the ID stored in the slot's name. The anchor is the slot
    /// position in UIRoot local space, moved half an icon width toward the center and raised half
    /// its height. A slot at x 200 with an 80-wide icon anchors at x 160.
    /// </summary>
    private void OnSkillBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        int tSkillId = -1;
        if (!int.TryParse(go.name, out tSkillId))
        {
            return;
        }

        if (m_CurBallId < 0)
        {
            return;
        }
        
        Vector3 tIconPos = UIRoot.list[0].transform.InverseTransformPoint((go.transform.position));
        UISprite tIcon = go.transform.Find("Icon").GetComponent<UISprite>();
        if (tIcon == null)
        {
            return;
        }
        if (tIconPos.x > 0)
        {
            tIconPos.x -= tIcon.width / 2f;
        }
        else
        {
            tIconPos.x += tIcon.width / 2f;
        }

        tIconPos.y += tIcon.height / 2f;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.PassiveSkill, tIconPos, tSkillId, bIsShop:false);
    }

    /// <summary>
    /// Sends only the selected ball ID, and the conditions and cost shown in the panel are not
    /// checked here. The panel refreshes through UpdateBallUnit when Event_UpdateShenZhiJingUnit is
    /// raised.
    /// </summary>
    private void OnLevelUpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_CurBallId < 0)
        {
            return;
        }
        CG_RequestShenZhiJingLevelUp_Ask tLevelUpMsg = new CG_RequestShenZhiJingLevelUp_Ask();
        tLevelUpMsg.Id = m_CurBallId;
        NetworkSystem.Instance.SendMessage(tLevelUpMsg);
    }
}
