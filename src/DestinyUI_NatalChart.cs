/*
 * Drives the natal-chart screen: a grid of node items built from Tab_DestinyBase rows of Class 1,
 * and a detail view with three pages (MingPanPanel, MingHunPanel, MingYuanPanel) for the node
 * whose table id CurSelectId holds. Awake runs its setup in the destiny manager's load callback:
 * it binds widgets by list index, builds the grid and panels, then opens a cached or newly
 * openable node. Page methods read levels, temper and culture data from the destiny manager and
 * the bag, and send level-up, temper and culture requests; registered events call the same methods
 * again. UpDateRedPoint recomputes red points and, given true, picks the page to show.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Garrevex;
using Games.Item;

public class DestinyUI_NatalChart : ComponentBase
{
	#region 变量
	
	/// <summary>
	/// Filled once in InitPanel from Utils.GetBitNumOfItemShowTypeList(11000) and passed to the
	/// ChangeItem calls of both item controls; it stays -1 until InitPanel has run.
	/// </summary>
	private int BitNum = -1;
	
    //标记是否为最大值
    private bool NotMaxTemper = false;
    //是否正在关闭命魂
    private bool IsCloseingMingHun = false;
    //是否正在关闭命源
    private bool IsCloseingMingYuan = false;

    /// <summary>
    /// Set by ShowUIOfCommonItem for cached page 3. On its first pass RefreshCuiLianItem then
    /// records the first culture slot that is not unlocked, opens that slot's tips and clears this
    /// flag.
    /// </summary>
    private bool IsShowCuilianItemTips = false;

    //是否正在播放上一个下一个UE
    private bool IsShowingNextAndPreUE = false;

    /// <summary>
    /// Divisor that turns a stored temper value into a ratio: 7500 / 10000 gives 0.75, shown as
    /// 75.00% and used to scale the table value. ShowChuiLianSubPanel also compares previous values
    /// against it when it picks the arrow tags, and UpdateComabt uses it in the combat sum.
    /// </summary>
    private const float MaxValue = 10000;

    //面板枚举
    private enum OpenPanelType
    {
        MingPanPanel = 0,//命盘
        MingHunPanel = 1,//命魂
        MingYuanPanel = 2,//命源
    }

    /// <summary>
    /// Table id of the node the detail view shows; every page, request and red-point check reads
    /// it. It is set from the selected item, from a cached UI id (id / 1000), or stepped by one by
    /// the prev/next buttons between ChartFirstId and ChartLastId.
    /// </summary>
    private int CurSelectId = -1;//显示ID
    /// <summary>
    /// Node id of the last ShowChuiLianSubPanel draw. Status icons are switched on only when the
    /// same node is drawn again, so moving to another node does not show arrows computed against
    /// another node's data.
    /// </summary>
    private int LastSekectId = -1;//记录的打造ID
    private int LastSekectId2 = -1;//记录的命魂ID
    /// <summary>
    /// First and last ids of GetDestinyBaseList(1), taken in InitPanel; GoPreBtnClick and
    /// GoNextBtnClick keep CurSelectId between these two.
    /// </summary>
    private int ChartFirstId = -1;//命盘开始ID
    private int ChartLastId = -1;//命盘结束ID
    private int PeiYuanDefaultSelectId = -1;//培元初始选中ID
    private int CurTemperTotalCount = -1;//当前打造总和
    /// <summary>
    /// Culture slot whose tips RefreshCuiLianItem opens; -1 means no slot has been chosen, and only
    /// the first qualifying slot is stored.
    /// </summary>
    private int ShowCuiLianItemIndex = -1;//提示显示的打造Index

    /// <summary>
    /// One tag per temper attribute, rebuilt by each ShowChuiLianSubPanel call: 1 rose while
    /// already at or above MaxValue, 2 previous value in [MaxValue, 12000), 3 previous value below
    /// MaxValue or first positive value, 4 no arrow. Entries with no result stay 0.
    /// </summary>
    private int[] changeDataTagArr = new int[5]; //记录属性上升情况

	/// <summary>
	/// The first five children of m_MingHunSkillRoot in order. ShowMingHunPanel puts one skill item
	/// under each, and BreakOutBtnClick plays the milestone effect on slot 1 to 4 when the new
	/// level is 25, 50, 75 or 100.
	/// </summary>
	private GameObject[] skillParentArr = new GameObject[5];
	/// <summary>
	/// Five culture slot views, one per child of m_CuiLianRoot in child order. Index i matches
	/// culture row CurSelectId * 1000 + i + 1 and threshold LimitTemperCountList[i].
	/// </summary>
	private DestinyCuiLian[] CuiLianAttr = new DestinyCuiLian[5];

	/// <summary>
	/// Grid items keyed by Tab_DestinyBase.Id. Only Class 1 rows are added, so a key test tells
	/// whether an id is a chart node on this screen.
	/// </summary>
	private Dictionary<int, DestinyUI_NatalChartItem> natalChartItemDic = new Dictionary<int, DestinyUI_NatalChartItem>();

    /// <summary>
    /// Snapshot the manager stored at the end of the previous draw (SetPreviousTemperData);
    /// compared index by index with curDataList to choose each arrow tag.
    /// </summary>
    private List<int> preDataList; //打造上一次的打造数据
    /// <summary>
    /// UpdateComabt also overwrites this while it loops over every temper table, so
    /// ShowChuiLianSubPanel reloads it for CurSelectId after UpdateComabt has run.
    /// </summary>
    private List<int> curDataList; //打造这次的数据
    /// <summary>
    /// Per-attribute result list from the manager: an entry of 0 lets the previous/current
    /// comparison choose the tag, any other value gives tag 4.
    /// </summary>
    private List<int> isSuccessfulList; //打造每一项状态list
    private List<int> idList; //打造顺序id
    /// <summary>
    /// The five LimitTemperCount thresholds of the current node, refreshed by ShowMingYuanPanel.
    /// RefreshCuiLianItem treats slot i as reached once the temper total meets entry i, and draws
    /// progress between entries i - 1 and i.
    /// </summary>
    private List<int> LimitTemperCountList; //培元打造项总和

    /// <summary>
    /// Attribute values of the shown level and the next one, five entries each, filled by
    /// ShowMingHunPanel. BreakOutBtnClick reads them to decide which rows get the rise effect, so
    /// the MingHun page must have been drawn first.
    /// </summary>
    private int[] curAttrValue;
    private int[] nextAttrValue;

    /// <summary>
    /// Page currently shown; each Show*Panel method sets it. Prev/next, the title button,
    /// DelayShowMingPanPanel and ChangeTabCenterAni read it to choose their refresh path and
    /// rotation.
    /// </summary>
    private OpenPanelType openPanelType = OpenPanelType.MingPanPanel;
    
    /// <summary>
    /// Template tweens: ScaleOfCuiLianItem and ScaleOfCuiLianItemReverse copy their curve and
    /// duration onto each culture slot's own TweenScale.
    /// </summary>
    private TweenScale animationCurve;
    private TweenScale animationCurveRevert;

    /// <summary>
    /// TweenScale on the MingHun and MingYuan close buttons; SetTweenScaleValue reprograms it into
    /// a pulse each time that page opens.
    /// </summary>
    private TweenScale tweenScale1_minghun;
    private TweenScale tweenScale1_mingyuan;

    //天命面板缩放
    private TweenAlpha tweenAlpha_mingpan;

    /// <summary>
    /// Its alpha is set to 0 before the MingPan fade starts, so the page begins transparent when
    /// switching.
    /// </summary>
    private UIPanel m_MingPanUIPanel;

    /// <summary>
    /// Created in InitPanel under m_CombatParent; UpdateComabt writes the summed combat value into
    /// it.
    /// </summary>
    private CombatShow CombatList = null;
    /// <summary>
    /// Show the cost item and owned count for level-up (ItemCtrl) and temper (ChuiLianItemCtrl);
    /// the CItem each holds is reused, cleared and refilled on every draw.
    /// </summary>
    private UIItemCtrl ItemCtrl = null;
    private UIItemCtrl ChuiLianItemCtrl = null;

    #endregion

    #region Inspector

    //天命Lock
    private GameObject m_LockSeal;

    //战力
    private GameObject m_CombatParent = null;

    private GameObject m_CombatPrefab;

	
    //打造总列表 
	private GameObject m_CuiLianRoot;
	/// <summary>
	/// Cloned once under each child of m_CuiLianRoot by InitPanel.
	/// </summary>
	private GameObject m_CuiLianPrefab;
    
    /// <summary>
    /// Hidden when Tab_DestinyBase has no row for CurSelectId - 1; SetPreAndNextBtnState and
    /// ShowMingPanPanel both set it.
    /// </summary>
    private UIButton m_GoPreBtn;

    #region Left

    private UILabel m_LeftFragmentName;
    private UISprite m_MingHunSkillProgress;
    /// <summary>
    /// Roots of the MingPan, MingHun and MingYuan pages; SwitchPanel and the UE coroutines toggle
    /// them so one page root is active at a time.
    /// </summary>
    private GameObject m_SuiPianPanel;
	private GameObject m_MingHunPanel;
	private GameObject m_MingYuanPanel;

	#region 天命

    //解锁按钮特效位置根节点
    private GameObject m_ButtonEffectRoot1;

    //解锁按钮特效
    private GameObject m_ButtonEffectRoot2;

    private GameObject m_ButtonEffectRoot3;

    //技能界面
    private GameObject m_Skill;

    //属性List
    private GameObject m_AttrList;
    /// <summary>
    /// Child 0 is the level row; child i from 1 shows attribute i - 1 of the level table. Each
    /// child has CurValue and NextRoot/NextValue labels.
    /// </summary>
    private Transform m_AttrListTr;
    //属性突破框
    private GameObject m_SquareItem;
    //命魂技能根节点
    private GameObject m_MingHunSkillRoot;
    /// <summary>
    /// Template instantiated under a skill slot only when that slot has no child yet.
    /// </summary>
    private GameObject m_MingHunSkillItem;

    #endregion

    #region 打造

	private GameObject m_ChuiLianAttrList;
	/// <summary>
	/// Child i shows temper attribute i and has NameLabel, CurValue, NextValue and StateIcon
	/// children.
	/// </summary>
	private Transform m_ChuiLianAttrListTr;
	
	//左侧打造特效点
	private GameObject m_LeftEffectRoot01;

	private GameObject m_ChuiLianSquareItem;
    private GameObject m_SquareItemBg;
    /// <summary>
    /// Shown instead of the cost widgets when no next-level row exists.
    /// </summary>
    private GameObject m_MaxLevelBg; 

    //天命属性突破框空满状态
    private GameObject m_ChuiLianItemBg;
    /// <summary>
    /// Shown when every used temper attribute has reached MaxPercent.
    /// </summary>
    private GameObject m_ChuiLianMaxIcon;

    //解锁按钮特效
    private GameObject m_ButtonEffectPrefab;

    //已突破背景特效
    private GameObject m_AlreadyGetBg;

    #endregion

    #endregion

    #region Right

    //培元界面
    private UISprite m_MHProgress01;
    /// <summary>
    /// Together with m_MHProgress01 these are four bars of 25 levels each; ShowMingHunPanel sets
    /// their fill amounts.
    /// </summary>
    private UISprite m_MHProgress02;
    private UISprite m_MHProgress03;
    private UISprite m_MHProgress04;

    #region 天命

    private UILabel m_RightFragmentName;
    private UILabel m_FragmentDesc;
    //获得途经
    private UILabel m_GetPath01;
    private UILabel m_GetPath02;

    private UILabel m_SkillName;
    private UILabel m_SkillDesc;
	private UILabel m_PathName;
    private UILabel m_MingHunNeedLabel;
    /// <summary>
    /// Shows one of two strings, chosen by whether the next level is a multiple of 25.
    /// </summary>
    private UILabel m_BreakOutLabel;

    #endregion

    private UIButton m_GoNextBtn;
	//打造按钮
    private UIButton m_ChuiLianBtn;
    /// <summary>
    /// Rotation tween on the title sprite; ChangeTabCenterAni rewrites its from and to angles
    /// before each play.
    /// </summary>
    private TweenRotation tweenRotation;
    private UISprite m_TabCenter;

    /// <summary>
    /// Sends the same temper request as m_ChuiLianBtn with Auto set to 1.
    /// </summary>
    private UIButton m_AutoChuiLianBtn;

    #endregion

    #region 节点展示

    private GameObject itemPrefab;

    /// <summary>
    /// Only one of overviewPanel and detailPanel is active: the detail panel while a node is open,
    /// the overview otherwise.
    /// </summary>
    private GameObject overviewPanel;
    /// <summary>
    /// Entry tween of the overview; PlayEnterAni replays it and its finish calls TweenOver.
    /// </summary>
    private TweenPosition overviewPanelTP;
    private GameObject detailPanel;

	//天命面板红点
	private GameObject m_RedPoint7_Pan;
	//命魂可突破红点
	private GameObject m_RedPoint3;
	//命魂可升级红点
	private GameObject m_RedPoint4;
	//命源可解锁红点
	private GameObject m_RedPoint5;
	//命源可打造红点
	private GameObject m_RedPoint6;
    private GameObject m_RedPoint7;
    private GameObject m_RedPoint12;

    private GameObject m_RedPoint13;//护手上的红点

    #endregion

    //天命按钮
    private UIButton m_MingHunCloseShowBtn ;
    private  UIButton m_MingYuanCloseShowBtn ;
    private UIButton m_OpenMingHunDeActiveBtn ;
    private UIButton m_OpenMingYuanDeActiveBtn ;
    private UIButton m_GoGoChallengeBtn;
	private UIButton m_BreakOutBtn;
    /// <summary>
    /// These sprites replace the inactive buttons of the page that is open; SetSelectButtonState
    /// swaps each pair.
    /// </summary>
    private UISprite m_OpenMingHunActiveBtn;
	private UISprite m_OpenMingYuanActiveBtn;

    private UIGrid itemGrid;

    #endregion
    
    #region 变量 攻势1/最少10次点
    /// <summary>
    /// Its parity picks which half-turn the title rotation plays on the MingPanPanel page;
    /// ChangeTabCenterAni bumps it on each such step and whenever the prev/next direction flips.
    /// </summary>
    int UeCount = 0;//点击次数
    #endregion

    #region 变量 攻势2/最少10次点
    /// <summary>
    /// Same role for the MingHun and MingYuan pages; ChangeTabCenterAni sets it back to 1 when
    /// MingYuan closes.
    /// </summary>
    int UeCount2 = 0; //攻势第二未命魂点击次数
    /// <summary>
    /// UeCount2 as it stood at the end of the previous ChangeTabCenterAni call; case 4 compares
    /// against it to see whether this call flipped direction.
    /// </summary>
    int LastCount2 = 0;
    #endregion

    #region 初始化

    /// <summary>
    /// Setup order inside the callback matters: InitInspector binds every widget the rest reads,
    /// InitItemGrid fills natalChartItemDic, InitPanel builds the combat, skill and culture views,
    /// and CheckUnlock starts any pending unlock.
    /// </summary>
    public override void Awake()
    {
        GameManager.gameManager.TheDestinyManager.LoadPart_NatalChart01(delegate
        {
            InitInspector();
            InitItemGrid();
            InitPanel();
            CheckUnlock();

            //设置入场UE动画
            PlayEnterAni();

            //先隐藏技能特效
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowArtifactUIEffect, false);

            int uiId = UIManager.GetCacheUIInfo();       
            int mType;//满足条件类型
            int mId = IsMeetCondition(out mType);
            bool isHaveNewOpen = GameManager.gameManager.TheDestinyManager.GetMovOpenState();
            
            if(!GameManager.gameManager.TheDestinyManager.Unlocking)
            {
                // A cached UI id encodes node * 1000 + page, the form ShowMingHunPanel and
                // ShowChuiLianSubPanel write; 12002 reopens node 12 on page 2. Nothing is reopened
                // while an unlock is running.
                if (uiId > 0 && natalChartItemDic.ContainsKey(uiId / 1000))
                {
                    ShowUIOfCommonItem(uiId);
                }
                else if(isHaveNewOpen && mId > 0 && natalChartItemDic[mId].level <= 0)
                {
                    // Otherwise, when the manager reports a new opening and IsMeetCondition finds
                    // a node still at level 0, that node is clicked; the dictionary is indexed
                    // without a key test, so mId must be a grid key.
                    natalChartItemDic[mId].OnClick();
                }
            }
            
            GameManager.gameManager.TheDestinyManager.ChangeDestinyNatalChartDetail(false);
        });

        //创建每帧执行的Update函数
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void OnEnable()
    {
        // Each registration here has a matching UnRegisterEvent in OnDisable with the same type
        // arguments and handler; add or remove them in pairs.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_DestinyClickObj, ClickSceneObj);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyNatalUnLock, ShowMingPanPanel);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_DestinyNatalUpdateLevel, ShowMingHunPanel);
        CEventManager.Instance.RegisterEvent<bool, bool>(EEventType.Event_DestinyTemperLevelUp, ShowChuiLianSubPanel);
        CEventManager.Instance.RegisterEvent<bool,bool,bool>(EEventType.Event_DestinyCultureLevelUp, RefreshCuiLianItem);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_DestinyUpdateRedPoint, UpDateRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyUpdateCombat, UpdateComabt);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyStoryEnd, PlayEnterAni);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_DestinyCuiLianTipsBtnClick, PeiYuanBtnClick);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyCloseCommonItemTips, CloseCommonItemTips);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyTemperRedPoint, UpdatePageRedPoint);

        // Before the load callback has run, overviewPanelTP is still null and PlayEnterAni does
        // nothing.
        PlayEnterAni();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_DestinyClickObj, ClickSceneObj);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyNatalUnLock, ShowMingPanPanel);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_DestinyNatalUpdateLevel, ShowMingHunPanel);
        CEventManager.Instance.UnRegisterEvent<bool,bool,bool>(EEventType.Event_DestinyCultureLevelUp, RefreshCuiLianItem);
        CEventManager.Instance.UnRegisterEvent<bool,bool>(EEventType.Event_DestinyTemperLevelUp, ShowChuiLianSubPanel);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_DestinyUpdateRedPoint, UpDateRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyUpdateCombat, UpdateComabt);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyStoryEnd, PlayEnterAni);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_DestinyCuiLianTipsBtnClick, PeiYuanBtnClick);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyCloseCommonItemTips, CloseCommonItemTips);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyTemperRedPoint, UpdatePageRedPoint);

        // selectItem is static and shared across instances; it is unselected whenever the screen
        // is disabled.
        if (DestinyUI_NatalChartItem.selectItem != null)
        {
            DestinyUI_NatalChartItem.selectItem.Unselect();
        }
    }

    /// <summary>
    /// Called each frame through the timer created in Awake.
    /// </summary>
    public override void Update()
    {
        CheckToClose();
    }

    private void InitInspector()
    {
        // Widgets come from the prefab's AttributeList by fixed index into its object, sprite,
        // button, label and curve lists. Some indices are skipped; changing the order in the
        // prefab rebinds these fields to other objects.
        AttributeList attrlist = GetAttrList();

        m_SuiPianPanel = attrlist.m_lstGameObj[0];
        m_MingHunPanel = attrlist.m_lstGameObj[1];
        m_MingYuanPanel = attrlist.m_lstGameObj[2];

        m_LockSeal = attrlist.m_lstGameObj[4];

        m_Skill = attrlist.m_lstGameObj[5];

        m_AlreadyGetBg = attrlist.m_lstGameObj[6];

        m_CuiLianRoot = attrlist.m_lstGameObj[7];
        m_CuiLianPrefab = attrlist.m_lstGameObj[8];

        m_CombatParent = attrlist.m_lstGameObj[10];
        m_CombatPrefab = attrlist.m_lstGameObj[11];

        m_AttrList = attrlist.m_lstGameObj[12];
        m_AttrListTr = m_AttrList.transform;

        m_SquareItem = attrlist.m_lstGameObj[13];

        m_MingHunSkillRoot = attrlist.m_lstGameObj[14];
        m_MingHunSkillItem = attrlist.m_lstGameObj[15];

        animationCurve = attrlist.m_lstGameObj[16].GetComponent<TweenScale>();
        animationCurveRevert = attrlist.m_lstGameObj[17].GetComponent<TweenScale>();

        m_ChuiLianAttrList = attrlist.m_lstGameObj[18];
        m_ChuiLianAttrListTr = m_ChuiLianAttrList.transform;
        m_ChuiLianSquareItem = attrlist.m_lstGameObj[19];

        m_SquareItemBg = attrlist.m_lstGameObj[24];
        m_MaxLevelBg = attrlist.m_lstGameObj[25];

        //节点展示
        itemGrid = attrlist.m_lstGameObj[26].GetComponent<UIGrid>();
        itemPrefab = attrlist.m_lstGameObj[27];

        overviewPanelTP = attrlist.m_lstGameObj[29].GetComponent<TweenPosition>();
        // TweenOver runs each time the overview entry tween finishes.
        overviewPanelTP.SetOnFinished(TweenOver);

        //overview
        overviewPanel = attrlist.m_lstGameObj[30];
        //detail
        detailPanel = attrlist.m_lstGameObj[31];

		//命魂突破红点
		m_RedPoint3 = attrlist.m_lstGameObj[36];
		//命魂升级红点
		m_RedPoint4 = attrlist.m_lstGameObj[37];
		//命源解锁红点
		m_RedPoint5 = attrlist.m_lstGameObj[38];
		//命源升级红点
		m_RedPoint6 = attrlist.m_lstGameObj[39];

		//命盘面板红点
		m_RedPoint7_Pan = attrlist.m_lstGameObj[35];
        //命盘界面红点
        m_RedPoint7 = attrlist.m_lstGameObj[40];
        //护手上的红点
        m_RedPoint12 = attrlist.m_lstGameObj[45];

        m_ChuiLianItemBg = attrlist.m_lstGameObj[47];
        m_ChuiLianMaxIcon = attrlist.m_lstGameObj[48];

        m_ButtonEffectPrefab = attrlist.m_lstGameObj[50];
        m_ButtonEffectRoot1 = attrlist.m_lstGameObj[51];
        m_ButtonEffectRoot2 = attrlist.m_lstGameObj[52];

        //打造进度条特效
		m_LeftEffectRoot01 = attrlist.m_lstGameObj[54];

        //标题UI按钮
        m_TabCenter = attrlist.m_lstSprite[0];
        tweenRotation = attrlist.m_lstSprite[0].GetComponent<TweenRotation>();
        attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(TabCenterBtnClick));

        m_OpenMingHunActiveBtn = attrlist.m_lstSprite[1];
        m_OpenMingYuanActiveBtn = attrlist.m_lstSprite[2];

        m_OpenMingHunDeActiveBtn = attrlist.m_lstUIButton[1];
        m_OpenMingYuanDeActiveBtn = attrlist.m_lstUIButton[2];

        m_GoPreBtn = attrlist.m_lstUIButton[3];
        m_GoNextBtn = attrlist.m_lstUIButton[4];
        m_GoGoChallengeBtn = attrlist.m_lstUIButton[5];

        m_MingHunCloseShowBtn = attrlist.m_lstUIButton[6];
        m_MingYuanCloseShowBtn = attrlist.m_lstUIButton[7];

		m_BreakOutBtn = attrlist.m_lstUIButton[9];

        // Buttons 10 and 11 get the same close handlers that are also added to buttons 6 and 7
        // further down.
        attrlist.m_lstUIButton[10].onClick.Add(new EventDelegate(CloseMingHunShowBtnClick));
        attrlist.m_lstUIButton[11].onClick.Add(new EventDelegate(CloseMingYuanShowBtnClick));
        m_ChuiLianBtn = attrlist.m_lstUIButton[12];
        m_AutoChuiLianBtn = attrlist.m_lstUIButton[16];

        attrlist.m_lstUIButton[15].onClick.Add(new EventDelegate(CloseDetailPanel));

        m_LeftFragmentName = attrlist.m_lstLabel[0];
        m_RightFragmentName = attrlist.m_lstLabel[1];
        m_FragmentDesc = attrlist.m_lstLabel[2];
        m_GetPath01 = attrlist.m_lstLabel[3];
        m_GetPath02 = attrlist.m_lstLabel[4];
        m_MingHunNeedLabel = attrlist.m_lstLabel[5];
        m_BreakOutLabel = attrlist.m_lstLabel[6];
        m_SkillName = attrlist.m_lstLabel[8];
        m_SkillDesc = attrlist.m_lstLabel[9];
        m_PathName = attrlist.m_lstLabel[10];

        m_MHProgress01 = attrlist.m_lstSprite[5];
        m_MHProgress02 = attrlist.m_lstSprite[6];
        m_MHProgress03 = attrlist.m_lstSprite[7];
        m_MHProgress04 = attrlist.m_lstSprite[8];

        m_MingHunCloseShowBtn.onClick.Add(new EventDelegate(CloseMingHunShowBtnClick));
        m_MingYuanCloseShowBtn.onClick.Add(new EventDelegate(CloseMingYuanShowBtnClick));
        m_OpenMingHunDeActiveBtn.onClick.Add(new EventDelegate(OpenMingHunPanelDeActiveBtnClick));
        m_OpenMingYuanDeActiveBtn.onClick.Add(new EventDelegate(OpenMingYuanPanelDeActiveBtnClick));
        m_GoPreBtn.onClick.Add(new EventDelegate(GoPreBtnClick));
        m_GoNextBtn.onClick.Add(new EventDelegate(GoNextBtnClick));
        m_GoGoChallengeBtn.onClick.Add(new EventDelegate(GoChallengeBtnClick));
        m_BreakOutBtn.onClick.Add(new EventDelegate(BreakOutBtnClick));
        m_ChuiLianBtn.onClick.Add(new EventDelegate(ChuiLianBtnClick));
        m_AutoChuiLianBtn.onClick.Add(new EventDelegate(AudoChuiLianBtnClick));
        // Hands the prefab's first animation curve to the destiny manager, which keeps it in
        // m_Curve.
        GameManager.gameManager.TheDestinyManager.m_Curve = attrlist.m_lstAnimCurve[0];
    }
    #endregion


    #region 初始化部分函数

    //解锁检测
    private void CheckUnlock()
    {
        // When the manager reports an unlock of type 1 in progress, runs its UnlockNatalChart
        // coroutine for UnlockId and sets UnlockId to -1 so the same unlock is not started twice.
        DestinyManager destinyManager = GameManager.gameManager.TheDestinyManager;

        //解锁星盘
        if (destinyManager.IsUnlockingByType(1))
        {
            AddAndProcessCoroutine(destinyManager.UnlockNatalChart(destinyManager.UnlockId, 1));
            destinyManager.UnlockId = -1;
        }
    }

    //播放入场动画
    private void PlayEnterAni()
    {
        if (overviewPanelTP != null)
        {
            // The overview tween replays from its start only when the manager has a new opening
            // and no unlock is running.
            bool isHaveNewOpen = GameManager.gameManager.TheDestinyManager.GetMovOpenState();
            bool unLocking = GameManager.gameManager.TheDestinyManager.Unlocking;
            if (isHaveNewOpen && !unLocking)
            {
                //播放概览动画
                overviewPanelTP.ResetToBeginning();
                overviewPanelTP.PlayForward();
            }
        }
    }

    //入场动画播完后会调这里
    private  void TweenOver()
    {
        // When the guide manager has a delayed display pending, asks for the guide figure to be
        // shown once the entry tween ends.
        if (GameManager.gameManager.GuideManager.DelayShow)
        {
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_SetGuideBeautyVisible, true);
        }
    }

    private void InitItemGrid()
    {
        // Only Class 1 rows become grid items. Each object is named by its id and given
        // UpdateDetailPanel as callback; Dictionary.Add throws if two rows share an id.
        List<Tab_DestinyBase> itemList = DataInstance<Tab_DestinyBase>.Instance.ListData;
        for (int i = 0; i < itemList.Count; i++)
        {
            Tab_DestinyBase  tab = itemList[i];
            if(tab != null && tab.Class == 1)
            {
                GameObject itemObj = NGUITools.AddChild(itemGrid.gameObject, itemPrefab);
                itemObj.name = tab.Id.ToString();
                DestinyUI_NatalChartItem item = new DestinyUI_NatalChartItem(itemObj);
                item.Init(tab, UpdateDetailPanel);
                natalChartItemDic.Add(tab.Id,item);
            }
        }
        
        // Lays out the new children once, after all have been added.
        itemGrid.Reposition();
    }

    //显示UI打开的节点界面
    private void ShowUIOfCommonItem(int id) 
    {
        // Opens the detail view directly for a cached id. The static select flag is set before
        // OnClick, so ClickSceneObj ignores scene clicks while the view is open.
        overviewPanel.SetActive(false);
        detailPanel.SetActive(true);
        detailPanel.GetComponent<TweenAlpha>().ResetToBeginning();
        detailPanel.GetComponent<TweenAlpha>().Play();

        CEventManager.Instance.FireEvent<bool>(EEventType.Event_DestinyHideTab, false);
        CurSelectId = id / 1000;
        DestinyUI_NatalChartItem.select = true;
        natalChartItemDic[CurSelectId].OnClick();

        // Page 0 redraws the detail view with red points; 1 opens MingHun and hides the culture
        // slots; 2 opens MingYuan; 3 opens MingYuan and sets IsShowCuilianItemTips. An id such as
        // 2005 falls to default and only selects node 2.
        switch (id % 1000)
        {
            case 0:
                UpdateDetailPanel();
                break;
            case 1:
                OpenMingHunPanelDeActiveBtnClick();
                UpDateRedPoint(false);
                m_CuiLianRoot.SetActive(false);
                break;
            case 2:
                OpenMingYuanPanelDeActiveBtnClick();
                UpDateRedPoint(false);
                break;
            case 3:
                IsShowCuilianItemTips = true;
                OpenMingYuanPanelDeActiveBtnClick();
                UpDateRedPoint(false);
                break;
            default: break;
        }
    }

    /// <summary>
    /// Passed to every grid item in InitItemGrid. It reads the static selectItem, which must be
    /// set, then UpDateRedPoint(true) also chooses which page to show.
    /// </summary>
    public void UpdateDetailPanel()
    {
        overviewPanel.SetActive(false);
        detailPanel.SetActive(true);
        detailPanel.GetComponent<TweenAlpha>().ResetToBeginning();
        detailPanel.GetComponent<TweenAlpha>().Play();

        CEventManager.Instance.FireEvent<bool>(EEventType.Event_DestinyHideTab, false);
        //刷新UI
        CurSelectId = DestinyUI_NatalChartItem.selectItem.itemId;

        UpDateRedPoint(true);
    }

    //关闭详情界面
    private void CloseDetailPanel()
    {
        // Returns to the overview: restores the tab, clears the static select flag, points the
        // camera back, refreshes every grid item and fires the red-point and item refresh events.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        LastSekectId2 = -1;
        overviewPanel.SetActive(true);
        detailPanel.SetActive(false);
        UIPanel panel = detailPanel.GetComponent<UIPanel>();
        // Alpha 0 makes the next open of the detail panel fade in from transparent.
        panel.alpha = 0.0f;

        tweenRotation.ResetToBeginning();
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_DestinyHideTab, true);
        DestinyUI_NatalChartItem.select = false;

        //切换关闭镜头
        if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(DestinyUI_NatalChartItem.selectItem.itemId) > 0)
        {
            //镜头契合
            GameManager.gameManager.TheDestinyManager.ChangeState(DestinyCamera.CameraState.JUMP);
            // An activated node (level above 0) jumps the camera to the manager's default detail
            // id; a locked node keeps the camera focused on itself instead.
            int defaultItemId = GameManager.gameManager.TheDestinyManager.GetBackDetailParamId(1);
            //目标节点切换
            GameManager.gameManager.TheDestinyManager.ChangeTarget(defaultItemId, 3, -1);
        }
        else
        {
            //关闭界面切换
            GameManager.gameManager.TheDestinyManager.ChangeState(DestinyCamera.CameraState.FOCUS);
            //返回当前星图镜头
            GameManager.gameManager.TheDestinyManager.ChangeTarget(DestinyUI_NatalChartItem.selectItem.itemId, 3, -1);
        }


        //关闭光圈
        GameManager.gameManager.TheDestinyManager.SelectTarget(false);
        //关闭命盘
        GameManager.gameManager.TheDestinyManager.UnselectNatalChart(1);

        //通知节点刷新
        GameManager.gameManager.TheDestinyManager.ChangeDestinyNatalChartDetail(false);

        //关闭打造的Tips
        ResetCuiLianItemScale();

        // Each grid item refreshes its own state after the detail view closes.
        foreach (int id in natalChartItemDic.Keys)
        {
            natalChartItemDic[id].UpdateItem();
        }
        CEventManager.Instance.FireEvent(EEventType.Event_DestinyInitRedPointFunc);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateItem);
    }

    //当点击星盘上的点时
    private void ClickSceneObj(int id)
    {
        // Scene clicks are ignored while an unlock runs and while a node's detail view is open
        // (static select).
        if (GameManager.gameManager.TheDestinyManager.Unlocking)
        {
            return;
        }
        if (DestinyUI_NatalChartItem.select)
        {
            return;
        }
        // A direct id match clicks that grid item. Otherwise the id is divided by 10 and the
        // quotient tried, so scene object 125 maps to node 12; the assignment inside the condition
        // leaves id holding the quotient for the code below.
        if (natalChartItemDic.ContainsKey(id))
        {
            natalChartItemDic[id].OnClick();
        }
        else if(natalChartItemDic.ContainsKey(id = id / 10))
        {
            DestinyUI_NatalChartItem selectItem = DestinyUI_NatalChartItem.selectItem;
            // The node is clicked only if it is activated and either nothing is selected or the
            // selected node is activated too. Otherwise the selection is dropped and the camera
            // returns to target 10000 in NORMAL state.
            if (selectItem == null && natalChartItemDic[id].level > 0)
            {
                natalChartItemDic[id].OnClick();
            }
            else if (selectItem != null && selectItem.level > 0 && natalChartItemDic[id].level > 0)
            {
                natalChartItemDic[id].OnClick();
            }
            else
            {
                if (selectItem != null)
                {
                    selectItem.Unselect();
                }
                GameManager.gameManager.TheDestinyManager.ChangeTarget(10000, 2, -1);
                GameManager.gameManager.TheDestinyManager.ChangeState(DestinyCamera.CameraState.NORMAL);
                GameManager.gameManager.TheDestinyManager.SelectTarget(false);
            }
        }
    }

    //是否满足条件
    public static int IsMeetCondition()
    {
        // Overload that discards the type code.
        int mType;
        return IsMeetCondition(out mType);
    }


    //为了红点显示激活闪烁
    public static int IsMeetCondition(out int mType)
    {
        // Returns the first node in GetDestinyBaseList(1) order that IsMeetCondition(id) accepts,
        // with its type in mType; both are -1 when the destiny function bit is not open or no node
        // qualifies.
        bool openFlag = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.EBFO_Destiny);
        if (openFlag)
        {
            List<Tab_DestinyBase> tabList = GameManager.gameManager.TheDestinyManager.GetDestinyBaseList(1);
            for (int i = 0; i < tabList.Count; i++)
            {
                if (IsMeetCondition(tabList[i].Id, out mType))
                {
                    return tabList[i].Id;
                }
            }
        }

        mType = -1;
        return -1;
    }

    public static bool IsMeetCondition(int id)
    {
        int mType;
        return IsMeetCondition(id, out mType);
    }

    //是否满足条件
    public static bool IsMeetCondition(int id, out int mType)//点亮点条件
    {
        #region 1 是否是第一位频道
        // A node with no table row for id - 1 counts as the first node of its chain. It qualifies
        // as type 1 when the player has its mission, meets LevelLimit, and either the manager's
        // combat red flag is set or CombatValue reaches AttributeLessId; this test runs whatever
        // the node's level.
        if (DataInstance<Tab_DestinyBase>.Instance.GetDataById(id - 1) == null)
        {
            Tab_DestinyBase parentTable = DataInstance<Tab_DestinyBase>.Instance.GetDataById(id);
            if (parentTable != null
                 && GameManager.gameManager.MissionManager.IsHaveMission(parentTable.MissionID)
                 && GameManager.gameManager.PlayerDataPool.AttrData.Level >= parentTable.LevelLimit)
            {
                //战力达到
                if ((GameManager.gameManager.TheDestinyManager.IsCombatRedShow(parentTable.Id) || GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= parentTable.AttributeLessId))
                {
                    mType = 1;
                    return true;
                }
            }
        }
        #endregion

        // Type codes: 1 can be activated, 2 can level up, 3 can temper, 4 can unlock a culture
        // slot. The checks run in that order and the first hit returns.
        int LevelId = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(id);
        #region 2 命魂
        // At level 0 a later node qualifies as type 1 only if the node before it (id - 1) is
        // activated and the same level, mission and combat tests pass.
        if (LevelId == 0)
        {
            Tab_DestinyBase curTable = DataInstance<Tab_DestinyBase>.Instance.GetDataById(id);
            if (curTable != null)
            {
                if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(id - 1) > 0
                  && GameManager.gameManager.PlayerDataPool.AttrData.Level >= curTable.LevelLimit
                   && GameManager.gameManager.MissionManager.IsHaveMission(curTable.MissionID)
                   && (GameManager.gameManager.TheDestinyManager.IsCombatRedShow(curTable.Id)  || GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= curTable.AttributeLessId))
                {
                    mType = 1;
                    return true;
                }
            }
        }
        else
        {
            //物品数量打造突破
            Tab_DestinyBaseLevelUp LevelTable = DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(id * 1000 + LevelId + 1);
            // The level-up row id is id * 1000 + level + 1: node 12 at level 4 reads row 12005.
            // Only the first cost item is checked, and a missing row adds nothing.
            if (LevelTable != null)
            {
                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(LevelTable.CostItemIdList[0]) >= LevelTable.CostItemCountList[0])
                {
                    mType = 2;
                    return true;
                }
            }

            //打造
            Tab_DestinyTemperBase TemperTable = DataInstance<Tab_DestinyTemperBase>.Instance.GetDataById(id);
            // Temper (type 3) needs the cost items and either no temper data yet or some attribute
            // below MaxPercent; attributes whose AttrIdList entry is -1 are skipped.
            if (TemperTable != null && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(TemperTable.CostItemId) >= TemperTable.CostItemNum)
            {
                List<int> temp = GameManager.gameManager.TheDestinyManager.GetTemperData(id);
                if (temp != null)
                {
                    //从没打造过
                    if (temp.Count == 0)
                    {
                        mType = 3;
                        return true;
                    }
                    //打造没达到最大值
                    else
                    {
                        for (int i = 0; i < temp.Count; i++)
                        {
                            if (temp[i] < TemperTable.MaxPercent && TemperTable.AttrIdList[i] != -1)
                            {
                                mType = 3;
                                return true;
                            }
                        }
                    }
                }
            }

            //培元打造
            List<int> CultureLevelList = GameManager.gameManager.TheDestinyManager.GetCultureLevel(id);
            // Culture (type 4): for each slot at level 0, row id * 1000 + i + 1 must exist, the
            // temper total must reach its LimitTemperCount or temper must not be at max, and the
            // bag must hold its cost.
            int CurTemperTotalCount = GameManager.gameManager.TheDestinyManager.GetTemperTotalCount(id);
            if (CultureLevelList != null)
            {
                if (CultureLevelList.Count > 0)
                {
                    for (int i = 0; i < CultureLevelList.Count; i++)
                    {
                        if (CultureLevelList[i] == 0)
                        {
                            Tab_DestinyCultureLevelUp cultureLevelUpTable = DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(id * 1000 + i + 1);
                            if (cultureLevelUpTable != null)
                            {
                                if (CurTemperTotalCount >= cultureLevelUpTable.LimitTemperCount
                                     || !GameManager.gameManager.TheDestinyManager.GetTemperIsMax(id))
                                {
                                    if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(cultureLevelUpTable.CostItemId) >= cultureLevelUpTable.CostItemCount)
                                    {
                                        mType = 4;
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With an empty culture level list, slots 0 to 4 are all tested the same way.
                    for (int i = 0; i < 5; i++)
                    {
                        Tab_DestinyCultureLevelUp cultureLevelUpTable = DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(id * 1000 + i + 1);
                        if (cultureLevelUpTable != null)
                        {
                            if (CurTemperTotalCount >= cultureLevelUpTable.LimitTemperCount
                                  || !GameManager.gameManager.TheDestinyManager.GetTemperIsMax(id))
                            {
                                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(cultureLevelUpTable.CostItemId) >= cultureLevelUpTable.CostItemCount)
                                {
                                    mType = 4;
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        mType = -1;
        return false;
    }

    /// <summary>
    /// Starts by hiding every red point and both button effects, then re-enables those that apply
    /// to CurSelectId, so the result does not depend on what was shown before.
    /// </summary>
    private void UpDateRedPoint(bool isFirst = false)
    {
        //判断是否有红点，有则关闭
		if (m_RedPoint3 != null && m_RedPoint3.gameObject.activeSelf)
        {
			m_RedPoint3.SetActive(false);
		}
		if (m_RedPoint4 != null && m_RedPoint4.gameObject.activeSelf)
        {
			m_RedPoint4.SetActive(false);
		}
		if (m_RedPoint5 != null && m_RedPoint5.gameObject.activeSelf)
        {
			m_RedPoint5.SetActive(false);
		}
		if (m_RedPoint6 != null && m_RedPoint6.gameObject.activeSelf)
        {
			m_RedPoint6.SetActive(false);
		}
		if (m_RedPoint7 != null && m_RedPoint7.gameObject.activeSelf)
        {
			m_RedPoint7.SetActive(false);
		}
        if (m_RedPoint12 != null && m_RedPoint12.gameObject.activeSelf)
        {
            m_RedPoint12.SetActive(false);
        }

        if (m_ButtonEffectRoot1 != null && m_ButtonEffectRoot1.activeSelf)
        {
            m_ButtonEffectRoot1.SetActive(false);
        }
        if (m_ButtonEffectRoot2 != null && m_ButtonEffectRoot2.activeSelf)
        {
            m_ButtonEffectRoot2.SetActive(false);
        }

        if (m_RedPoint7_Pan != null && m_RedPoint7_Pan.activeSelf)
        {
            m_RedPoint7_Pan.SetActive(false);
        }

        //命魂是否可突破
        bool IsCanBreakMingHun = false;
        //命魂是否可升级
        bool IsCanUpGradeMingHun = false;
        //命源是否可打造
        bool IsCanUpCultivateMingYuan = false;

        //第一个节点显示天命红点
        //是否是第一个节点
        if (DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId - 1) == null)
        {
            // For the first node of a chain, mission and level alone mark it breakable; the panel
            // red point also needs the combat flag or enough CombatValue. This test ignores the
            // level, so an activated first node still counts as breakable.
            Tab_DestinyBase parentTable = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
            if (parentTable != null
                && GameManager.gameManager.MissionManager.IsHaveMission(parentTable.MissionID)
                && GameManager.gameManager.PlayerDataPool.AttrData.Level >= parentTable.LevelLimit)
            {
                IsCanBreakMingHun = true;

                bool cRed = GameManager.gameManager.TheDestinyManager.IsCombatRedShow(CurSelectId)
                               || GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= parentTable.AttributeLessId;

                //打开天命红点
                if (m_RedPoint7_Pan != null && m_RedPoint7_Pan.activeSelf != cRed)
                {
                    m_RedPoint7_Pan.SetActive(cRed);
                }

            }
        }

        //非第一个节点
        int levelId = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId);
        //命魂未激活状态
        if (levelId == 0)
        {
            // A later node at level 0 is breakable when its predecessor is activated and mission
            // and level are met; the same combat test drives the panel red point.
            Tab_DestinyBase curTable = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
            if (curTable != null)
            {
                if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId - 1) > 0
                     && GameManager.gameManager.PlayerDataPool.AttrData.Level >= curTable.LevelLimit
                     && GameManager.gameManager.MissionManager.IsHaveMission(curTable.MissionID))
                {
                    IsCanBreakMingHun = true;


                    bool cRed = GameManager.gameManager.TheDestinyManager.IsCombatRedShow(CurSelectId)
                                || GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= curTable.AttributeLessId;

                    //打开天命红点
                    if (m_RedPoint7_Pan != null && m_RedPoint7_Pan.activeSelf != cRed)
                    {
                        m_RedPoint7_Pan.SetActive(cRed);
                    }
                }
            }
        }

        //命魂激活状态
        else
        {
            //命魂计算
            Tab_DestinyBaseLevelUp LevelTable = DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(CurSelectId * 1000 + levelId + 1);
            // Enough of the first cost item for row CurSelectId * 1000 + level + 1 lights the
            // level-up points, the page button point and button effect 1.
            if (LevelTable != null)
            {
                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(LevelTable.CostItemIdList[0]) >= LevelTable.CostItemCountList[0])
                {
                    //升级
                    if (m_RedPoint3 != null)
                    {
                        m_RedPoint3.SetActive(true);
                    }
                    //升级
                    if (m_RedPoint4 != null)
                    {
                        m_RedPoint4.SetActive(true);
                    }
                    //底部护手红点
					if (m_RedPoint7 != null)
                    {
						m_RedPoint7.SetActive(true);
					}
                    if (m_ButtonEffectRoot1 != null)
                    {
                        m_ButtonEffectRoot1.SetActive(true);
                    }
					IsCanUpGradeMingHun = true;
				}
            }

            //命源计算
            Tab_DestinyTemperBase TemperTable = DataInstance<Tab_DestinyTemperBase>.Instance.GetDataById(CurSelectId);
            List<int> temp = GameManager.gameManager.TheDestinyManager.GetTemperData(CurSelectId);

            // NotMaxTemper is a field: it is reset only when temper data exists, so a null list
            // keeps the value from the previous call.
            if (temp != null)
            {
                NotMaxTemper = (temp.Count == 0);

                for (int i = 0; i < temp.Count; i++)
                {
                    if (TemperTable != null)
                    {
                        if (temp[i] < TemperTable.MaxPercent && TemperTable.AttrIdList[i] != -1)
                        {
                            NotMaxTemper = true;
                        }
                    }
                }
            }
            // When temper can continue and the cost is held, the MingYuan points, point 12 and
            // button effect 2 light up.
            if (NotMaxTemper)
            {
                if (TemperTable != null)
                {
                    //道具足够可以打造时
                    if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(TemperTable.CostItemId) >= TemperTable.CostItemNum)
                    {
                        if (m_RedPoint5 != null)
                        {
                            m_RedPoint5.SetActive(true);
                        }
                        if (m_RedPoint6 != null)
                        {
                            m_RedPoint6.SetActive(true);
                        }
						if (m_RedPoint12 != null)
						{
							m_RedPoint12.SetActive(true);
						}
                        if (m_ButtonEffectRoot2 != null)
                        {
                            m_ButtonEffectRoot2.SetActive(true);
                        }
                        IsCanUpCultivateMingYuan = true;
                    }
                }
            }

            // Culture checks mirror IsMeetCondition type 4 but light only points 5 and 6.
            List<int> CultureLevelList = GameManager.gameManager.TheDestinyManager.GetCultureLevel(CurSelectId);
            int CurTemperTotalCount = GameManager.gameManager.TheDestinyManager.GetTemperTotalCount(CurSelectId);
            if (CultureLevelList != null && CultureLevelList.Count > 0)
            {
                for (int i = 0; i < CultureLevelList.Count; i++)
                {
                    if (CultureLevelList[i] == 0)
                    {
                        Tab_DestinyCultureLevelUp cultureLevelUpTable = DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(CurSelectId * 1000 + i + 1);
                        if (cultureLevelUpTable != null)
                        {
                            if (CurTemperTotalCount >= cultureLevelUpTable.LimitTemperCount
                             || !GameManager.gameManager.TheDestinyManager.GetTemperIsMax(CurSelectId))
                            {
                                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(cultureLevelUpTable.CostItemId) >= cultureLevelUpTable.CostItemCount)
                                {
                                    if (m_RedPoint5 != null)
                                    {
                                        m_RedPoint5.SetActive(true);
                                    }
                                    if (m_RedPoint6 != null)
                                    {
                                        m_RedPoint6.SetActive(true);
                                    }
                                    IsCanUpCultivateMingYuan = true;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < 5; i++)
                {
                    Tab_DestinyCultureLevelUp cultureLevelUpTable = DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(CurSelectId * 1000 + i + 1);
                    if (cultureLevelUpTable != null)
                    {
                        if (CurTemperTotalCount >= cultureLevelUpTable.LimitTemperCount
                           || !GameManager.gameManager.TheDestinyManager.GetTemperIsMax(CurSelectId))
                        {
                            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(cultureLevelUpTable.CostItemId) >= cultureLevelUpTable.CostItemCount)
                            {
                                if (m_RedPoint5 != null)
                                {
                                    m_RedPoint5.SetActive(true);
                                }
                                if (m_RedPoint6 != null)
                                {
                                    m_RedPoint6.SetActive(true);
                                }
                                IsCanUpCultivateMingYuan = true;
                            }
                        }
                    }
                }
            }
        }

        // With isFirst one page is opened by priority: breakable goes to MingPanPanel, then
        // MingHun level-up, then MingYuan temper or culture, else MingPanPanel when levelId is not
        // negative. The page buttons call this without an argument, so they only refresh points.
        if (isFirst)
        {
            if (IsCanBreakMingHun)
            {
                OpenMingPanPanelDeActiveBtnClick();
                return;
            }
            if (IsCanUpGradeMingHun)
            {
                MingHunUeOfRedPoint();
                return;
            }
            
            if (IsCanUpCultivateMingYuan)
            {
                MingYuanUeOfRedPoint();
                return;
            }

            if (levelId >= 0)
            {
                //跳转设置命盘展示
                OpenMingPanPanelDeActiveBtnClick();
            }
        }
    }

    //刷新小红点
    private void UpdatePageRedPoint()
    {
        // Handler of Event_DestinyTemperRedPoint: asks each grid item to refresh itself.
        foreach (int id in natalChartItemDic.Keys)
        {
            natalChartItemDic[id].UpdateItem();
        }
    }

    private void InitPanel()
    {
        
        // The combat display is built once under m_CombatParent and kept in CombatList.
        GameObject comGo = NGUITools.AddChild(m_CombatParent, m_CombatPrefab);
        CombatList = CheckAndAddComp<CombatShow>(comGo);

        LimitTemperCountList = new List<int>();

        List<Tab_DestinyBase> datalist = GameManager.gameManager.TheDestinyManager.GetDestinyBaseList(1);
        // GetDestinyBaseList(1) must be non-empty; its first and last ids bound the prev/next
        // stepping.
        ChartFirstId = datalist[0].Id;
        ChartLastId = datalist[datalist.Count - 1].Id;

        tweenScale1_minghun = m_MingHunCloseShowBtn.GetComponent<TweenScale>();
        tweenScale1_mingyuan = m_MingYuanCloseShowBtn.GetComponent<TweenScale>();
        tweenAlpha_mingpan = m_SuiPianPanel.GetComponent<TweenAlpha>();
        m_MingPanUIPanel = m_SuiPianPanel.GetComponent<UIPanel>();

        ItemCtrl = CheckAndAddComp<UIItemCtrl>(m_SquareItem);
        ChuiLianItemCtrl = CheckAndAddComp<UIItemCtrl>(m_ChuiLianSquareItem);

        // The value is passed as the last argument to ChangeItem on both item controls.
        BitNum = Utils.GetBitNumOfItemShowTypeList(11000);

        //技能根节点初始化
        Transform root = m_MingHunSkillRoot.transform;
        // m_MingHunSkillRoot must have at least five children.
        for (int i = 0; i < 5; i++)
        {
            skillParentArr[i] = root.GetChild(i).gameObject;
        }

        //命源
        Transform CuiLianRoot_Tr = m_CuiLianRoot.transform;
        // One culture view per child of m_CuiLianRoot; CuiLianAttr holds five and later code
        // indexes 0 to 4, so the root needs exactly five children. Each index gets a fixed name
        // string and icon, with a shared background sprite.
        for (int i = 0; i < CuiLianRoot_Tr.childCount; i++)
        {
            string path = "";
            string iconPath = "";
            GameObject go = UnityEngine.Object.Instantiate(m_CuiLianPrefab, CuiLianRoot_Tr.GetChild(i));
            CuiLianAttr[i] = CheckAndAddComp<DestinyCuiLian>(go);
            CuiLianAttr[i].SetStar(i);
            path = "NC_CuiLianBg_houtian";
            switch (i)
            {
                case 0:
                    CuiLianAttr[i].SetName(StrDictionary.GetClientDictionaryString(160049));
                    iconPath = "NC_CuiLianIcon_houtian";
                    break;
                case 1:
                    CuiLianAttr[i].SetName(StrDictionary.GetClientDictionaryString(160050));
                    iconPath = "NC_CuiLianIcon_xiantian";
                    break;
                case 2:
                    CuiLianAttr[i].SetName(StrDictionary.GetClientDictionaryString(160051));
                    iconPath = "NC_CuiLianIcon_taiji";
                    break;
                case 3:
                    CuiLianAttr[i].SetName(StrDictionary.GetClientDictionaryString(160052));
                    iconPath = "NC_CuiLianIcon_wuji";
                    break;
                case 4:
                    CuiLianAttr[i].SetName(StrDictionary.GetClientDictionaryString(160053));
                    iconPath = "NC_CuiLianIcon_hundun";
                    break;
            }
            CuiLianAttr[i].SetSprite(path, iconPath);
        }
        
        //记录所有天命ID
        List<Tab_DestinyBase> natalChartDataList = GameManager.gameManager.TheDestinyManager.GetDestinyBaseList(1);
        // Stores every node's current temper data as its previous snapshot, so the first diff in
        // ShowChuiLianSubPanel compares against the data as it was when the screen opened.
        for (int i = 0; i < natalChartDataList.Count; i++)
        {
            GameManager.gameManager.TheDestinyManager.SetPreviousTemperData(natalChartDataList[i].Id,
                GameManager.gameManager.TheDestinyManager.GetTemperData(natalChartDataList[i].Id));
        }


        //技能按钮
        m_Skill.gameObject.GetComponent<UIButton>().isEnabled = false;

        //解锁按钮特效
        UnityEngine.Object.Instantiate(m_ButtonEffectPrefab, m_ButtonEffectRoot1.transform);
        UnityEngine.Object.Instantiate(m_ButtonEffectPrefab, m_ButtonEffectRoot2.transform);
    }

    //切换面板
    private void SwitchPanel(int index)
	{
		// 1 shows MingPanPanel and hides the culture slots and skill root; 2 shows MingHun with
		// its skills, open animation and close-button pulse and redraws it; 3 does the same for
		// MingYuan, collapses the culture slots and then scales them in. Other values do nothing.
		switch (index)
		{
			case 1:
				m_SuiPianPanel.SetActive(true);
				m_MingHunPanel.SetActive(false);
				m_MingYuanPanel.SetActive(false);
                m_CuiLianRoot.SetActive(false);
                m_MingHunSkillRoot.SetActive(false);
                ResetCuiLianItemScale();
				break;
			case 2:
				m_SuiPianPanel.SetActive(false);
				m_MingYuanPanel.SetActive(false);
				m_MingHunPanel.SetActive(true);
                m_MingHunSkillRoot.SetActive(true);
                UIAnimationUtil.Animation_ShowDestiny(m_MingHunPanel, 700f, 0.4f);
                SetTweenScaleValue(tweenScale1_minghun);
                ShowMingHunPanel();
                break;
			case 3:
				m_SuiPianPanel.SetActive(false);
				m_MingHunPanel.SetActive(false);
				m_MingYuanPanel.SetActive(true);
                m_MingHunSkillRoot.SetActive(false);
                ResetCuiLianItemScale();
                UIAnimationUtil.Animation_ShowDestiny(m_MingYuanPanel, 700f, 0.4f);
                SetTweenScaleValue(tweenScale1_mingyuan);

                ShowMingYuanPanel();

                //打造条绘制显示
                ShowCuiLianItem();
				break;
		}
    }
    #endregion

    #region 其他业务

    //检测关闭
    private void CheckToClose()
	{
        // Runs each frame from Update. Editor and standalone builds use a left mouse press; other
        // builds use touches.
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            //鼠标移动
            if(Input.GetMouseButtonDown(0))
            {
                bool isCheckToClose = true;
                Vector3 mousePosition = Input.mousePosition;
                // Any hit from the UI camera whose object has a BoxCollider on a layer other than
                // 21 cancels the refresh.
                RaycastHit[] hit = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(mousePosition));
                for (int i = 0; i < hit.Length; i++)
                {
                    RaycastHit hit_i = hit[i];                    

                    if (hit_i.collider.gameObject.GetComponent<BoxCollider>() != null 
                        && hit_i.collider.gameObject.layer != 21)
                    {
                        isCheckToClose = false;
                        break;
                    }

                }

                // An open attribute details UI or destiny item tips UI also cancels; otherwise
                // UpDateRedPoint(true) runs and may switch the page.
                if (UIManager.GetUIByUIInfo((int)EUIInfo.AttrDetailsUI) != null)
                {
                    isCheckToClose = false;
                }

                if (UIManager.GetUIByUIInfo((int)EUIInfo.DestinyCommonItemTipsUI) != null)
                {
                    isCheckToClose = false;
                }

                if (isCheckToClose)
                {
                    UpDateRedPoint(true);
                }
            }
        }
        else
        {
            //触摸屏移动
            if (Input.touchCount > 0)
            {
                // On touch builds any touch that is Moved, Ended or Stationary cancels, so only
                // frames where each touch is Began or Canceled and hits no BoxCollider, on any
                // layer, go on; the refresh is also held back while IsShowingNextAndPreUE is set.
                bool isCheckToClose = true;
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch t = Input.GetTouch(i);
                    if (t.phase == TouchPhase.Moved
                        || t.phase == TouchPhase.Ended
                        || t.phase == TouchPhase.Stationary)
                    {
                        isCheckToClose = false;
                        break;
                    }
                    RaycastHit[] hit = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(t.position));
                    for (int j = 0; j < hit.Length; j++)
                    {
                        RaycastHit hit_j = hit[j];

                        if (hit_j.collider.gameObject.GetComponent<BoxCollider>() != null)
                        {
                            isCheckToClose = false;
                            break;
                        }
                    }
                    //连续不为0直接跳出
                    if (!isCheckToClose)
                    {
                        break;
                    }
                }

                if (UIManager.GetUIByUIInfo((int)EUIInfo.AttrDetailsUI) != null)
                {
                    isCheckToClose = false;
                }

                if (UIManager.GetUIByUIInfo((int)EUIInfo.DestinyCommonItemTipsUI) != null)
                {
                    isCheckToClose = false;
                }

                if (isCheckToClose && !IsShowingNextAndPreUE)
                {
                    UpDateRedPoint(true);
                }
            }
        }
    }

    //命魂重新枚举，第二个面板UE进行中效果动画
    private IEnumerator ShowMingHunUE()
    {
        // Used when a red point leads into MingHun: it first refreshes the MingPan page, starts
        // its fade and zeroes the culture slots' scale, then after one frame swaps to the MingHun
        // page with its open animation and close-button pulse.
        m_SuiPianPanel.SetActive(false);
        m_MingYuanPanel.SetActive(false);
        m_MingHunPanel.SetActive(false);
        m_MingPanUIPanel.alpha = 0.0f;

        m_CuiLianRoot.gameObject.SetActive(false);
        ShowMingPanPanel();
        m_SuiPianPanel.gameObject.SetActive(true);
        tweenAlpha_mingpan.ResetToBeginning();
        tweenAlpha_mingpan.PlayForward();

        //先关闭Item
        ResetCuiLianItemScale();

        // Waits one frame between drawing the MingPan page and switching away from it.
        yield return null;

        m_SuiPianPanel.SetActive(false);
        ShowMingHunPanel();
        m_MingHunSkillRoot.SetActive(true);
        m_MingHunPanel.SetActive(true);
        UIAnimationUtil.Animation_ShowDestiny(m_MingHunPanel, 700f, 0.4f);

        SetTweenScaleValue(tweenScale1_minghun);
    }

    //命源重新枚举，第三个面板UE进行中效果动画
    private IEnumerator ShowMingYuanUE()
    {
        // Same sequence as ShowMingHunUE, ending on the MingYuan page with the culture slots
        // scaled in.
        m_SuiPianPanel.SetActive(false);
        m_MingYuanPanel.SetActive(false);

        m_MingHunPanel.SetActive(false);
        m_MingPanUIPanel.alpha = 0.0f;

        m_CuiLianRoot.gameObject.SetActive(false);
        ShowMingPanPanel();
        m_SuiPianPanel.gameObject.SetActive(true);
        tweenAlpha_mingpan.ResetToBeginning();
        tweenAlpha_mingpan.PlayForward();

        //先关闭Item
        ResetCuiLianItemScale();

        yield return null;

        m_SuiPianPanel.SetActive(false);
        ShowMingYuanPanel();
        ShowCuiLianItem();

        m_MingYuanPanel.SetActive(true);
        UIAnimationUtil.Animation_ShowDestiny(m_MingYuanPanel, 700f, 0.4f);

        SetTweenScaleValue(tweenScale1_mingyuan);
    }

	//选中按钮状态
	private void SetSelectButtonState(int index)
	{
		// Each page button has an inactive button and an active sprite: 2 or 3 shows the active
		// sprite of MingHun or MingYuan, 1 shows both as inactive.
		switch (index)
		{
			case 1:
				m_OpenMingHunDeActiveBtn.gameObject.SetActive(true);
				m_OpenMingHunActiveBtn.gameObject.SetActive(false);
				m_OpenMingYuanDeActiveBtn.gameObject.SetActive(true);
				m_OpenMingYuanActiveBtn.gameObject.SetActive(false);
				break;
			case 2:
				m_OpenMingHunDeActiveBtn.gameObject.SetActive(false);
				m_OpenMingHunActiveBtn.gameObject.SetActive(true);
				m_OpenMingYuanDeActiveBtn.gameObject.SetActive(true);
				m_OpenMingYuanActiveBtn.gameObject.SetActive(false);
				break;
			case 3:
				m_OpenMingHunDeActiveBtn.gameObject.SetActive(true);
				m_OpenMingHunActiveBtn.gameObject.SetActive(false);
				m_OpenMingYuanDeActiveBtn.gameObject.SetActive(false);
				m_OpenMingYuanActiveBtn.gameObject.SetActive(true);
				break;
		}
	}

    /// <summary>
    /// 设置上一个下一个按钮的显示状态
    /// </summary>
    private void SetPreAndNextBtnState()
    {
        // Both buttons are shown first, then hidden when Tab_DestinyBase has no row for
        // CurSelectId - 1 or + 1; this relies on node ids stepping by one.
        if (!m_GoPreBtn.gameObject.activeSelf)
            m_GoPreBtn.gameObject.SetActive(true);

        if (DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId - 1) == null)
        {
            m_GoPreBtn.gameObject.SetActive(false);
        }
        
        if (!m_GoNextBtn.gameObject.activeSelf)
            m_GoNextBtn.gameObject.SetActive(true);


        if (DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId + 1) == null)
        {
            m_GoNextBtn.gameObject.SetActive(false);
        }
    }

    //设置关闭按钮呼吸灯
    private void SetTweenScaleValue(TweenScale scale)
    {
        // Clears finish callbacks, then plays one 0.3 s pulse after a 0.5 s delay. The curve runs
        // 0, 1, 0, so the scale goes from 1 toward 0.8 and back; ShowBreathCloseBtn then turns the
        // same tween into a loop.
        scale.onFinished.Clear();

        scale.from = Vector3.one;
        scale.to = new Vector3(0.8f, 0.8f, 0.8f);
        scale.animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 0f), new Keyframe(0.5f, 1f, 0f, 0f), new Keyframe(1f, 0f, 0f, 0f));
        scale.style = (UITweener.Style.Once);
        scale.duration = 0.3f;
        scale.delay = 0.5f;
        scale.ResetToBeginning();
        scale.Play();

        AddAndProcessCoroutine(ShowBreathCloseBtn(scale));
    }

    private IEnumerator ShowBreathCloseBtn(TweenScale scale)
    {
        // After one second the same tween becomes a looping 2 s pulse toward 0.9 and back, with
        // the same curve and delay.
        yield return new WaitForSeconds(1f);

        scale.from = Vector3.one;
        scale.to = new Vector3(0.9f, 0.9f, 0.9f);
        scale.animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 0f), new Keyframe(0.5f, 1f, 0f, 0f), new Keyframe(1f, 0f, 0f, 0f));
        scale.style = (UITweener.Style.Loop);
        scale.duration = 2f;
        scale.delay = 0.5f;
        scale.ResetToBeginning();
        scale.Play();
    }
    #endregion
    #region 点击业务
    //延迟展示命盘
    private IEnumerator DelayShowMingPanPanel(bool isMingYuan = false)
    {
        //先隐藏打造节点
        if (openPanelType == OpenPanelType.MingYuanPanel)
        {
            // Leaving MingYuan first shrinks the culture slots; the 0.2 s wait lets the close
            // animation play before the MingPan page fades in.
            ShowCuiLianItemReverse();
        }
        yield return new WaitForSeconds(0.2f);

        // The closing flags are cleared only here, so further close clicks are ignored until the
        // wait ends.
        IsCloseingMingYuan = false;
        IsCloseingMingHun = false;

        ShowMingPanPanel();
        m_SuiPianPanel.gameObject.SetActive(true);
        tweenAlpha_mingpan.ResetToBeginning();
        tweenAlpha_mingpan.PlayForward();

        // true resets the MingHun button pair, false the MingYuan pair.
        if (isMingYuan)
        {
            m_OpenMingHunDeActiveBtn.gameObject.SetActive(true);
            m_OpenMingHunActiveBtn.gameObject.SetActive(false);
        }
        else
        {
            m_OpenMingYuanDeActiveBtn.gameObject.SetActive(true);
            m_OpenMingYuanActiveBtn.gameObject.SetActive(false);
        }
    }

    //标题按钮点击
    private void TabCenterBtnClick()
    {
        // The title button closes whichever of MingHun or MingYuan is open; on MingPanPanel it
        // does nothing.
        switch (openPanelType)
        {
            case OpenPanelType.MingHunPanel:
                CloseMingHunShowBtnClick();
                break;
            case OpenPanelType.MingYuanPanel:
                CloseMingYuanShowBtnClick();
                break;    
        }
    }

    //关闭天命
    private void CloseMingHunShowBtnClick()
	{
        // Guarded by IsCloseingMingHun; rotation case 3 plays 135 to 0 in reverse.
        if (IsCloseingMingHun)
        {
            return;
        }
        ChangeTabCenterAni(3);
        IsCloseingMingHun = true;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIAnimationUtil.Animation_CloseDestiny(m_MingHunPanel, 700f, 0.4f, 0.3f);
        m_MingPanUIPanel.alpha = 0.0f;
        AddAndProcessCoroutine(DelayShowMingPanPanel(true));
    }

    //关闭命源
    private void CloseMingYuanShowBtnClick()
	{
        // Passes 2 (MingYuanPanel) to ChangeTabCenterAni, which also resets UeCount2 to 1.
        if (IsCloseingMingYuan)
        {
            return;
        }
        IsCloseingMingYuan = true;
        ChangeTabCenterAni((int)OpenPanelType.MingYuanPanel);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIAnimationUtil.Animation_CloseDestiny(m_MingYuanPanel, 700f, 0.4f, 0.3f);
        m_MingPanUIPanel.alpha = 0.0f;
        AddAndProcessCoroutine(DelayShowMingPanPanel());
    }

    //命盘按钮点击
    private void OpenMingPanPanelDeActiveBtnClick()
    {            
        // Shows the MingPan root, marks both page buttons inactive and redraws the page for
        // CurSelectId.
        SwitchPanel(1);
        SetSelectButtonState(1);
        ShowMingPanPanel();
    }

    //命魂界面按钮点击
    private void OpenMingHunPanelDeActiveBtnClick()
	{
        // Uses rotation case 4, then collapses the culture slots when coming from MingYuan before
        // switching. UpDateRedPoint without an argument only refreshes points here.
        ChangeTabCenterAni(4, false);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        if (openPanelType == OpenPanelType.MingYuanPanel)
        {
            ShowCuiLianItemReverse();
        }

        SwitchPanel(2);
        SetSelectButtonState(2);
        ShowMingHunPanel();
        tweenRotation.PlayForward();

        UpDateRedPoint();
    }

    //通过红点进入命魂
    private void MingHunUeOfRedPoint()
    {
        // Unlike the button path, the panel swap runs as a coroutine through ShowMingHunUE.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        AddAndProcessCoroutine(ShowMingHunUE());
        SetSelectButtonState(2);
    }

    //命源按钮点击
    private void OpenMingYuanPanelDeActiveBtnClick()
    {      
        // MingYuan needs the EBFO_Destiny_2 function bit; without it the locked tip from
        // Tab_FunctionBase is shown and nothing else changes.
        bool openFlag = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.EBFO_Destiny_2);
        if (!openFlag)
        {
            Tab_FunctionBase functionBase = DataInstance<Tab_FunctionBase>.Instance.GetDataById((int)EFunctionOpen.EBFO_Destiny_2);
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(functionBase.LockedTipsID));
            return;
        }
        ChangeTabCenterAni(1);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        SwitchPanel(3);
        SetSelectButtonState(3);
        UpDateRedPoint();
    }
    
    //通过红点进入命源
    private void MingYuanUeOfRedPoint()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        AddAndProcessCoroutine(ShowMingYuanUE());
        SetSelectButtonState(3);
    }

	//上下一个
	private void GoPreBtnClick()
	{
        // Returns early if the component's game object reference compares equal to null.
        if (gameObject == null)
        {
            return;
        }
        ChangeTabCenterAni((int)OpenPanelType.MingPanPanel);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        //当不是最小的时候才能递减
        if (CurSelectId > ChartFirstId)
        {
            // At ChartFirstId the id stays put, but the page is still refreshed and the item
            // clicked again.
            CurSelectId--;
        }
        GoNextAndPreUE();
        if (natalChartItemDic.ContainsKey(CurSelectId))
        {
            natalChartItemDic[CurSelectId].OnClick();
        }
	}

    //下一个按钮
    private void GoNextBtnClick()
    {
        if (gameObject == null)
        {
            return;
        }
        // IsNext true makes ChangeTabCenterAni play the rotation in reverse.
        ChangeTabCenterAni((int)OpenPanelType.MingPanPanel, true);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        //当不是最大的时候才能递增
        if (CurSelectId < ChartLastId)
        {
            CurSelectId++;
        }
        GoNextAndPreUE();
        if (natalChartItemDic.ContainsKey(CurSelectId))
        {
            natalChartItemDic[CurSelectId].OnClick();
        }
    }

    private void GoNextAndPreUE()
    {
        // Redraws the open page for the new CurSelectId. For MingHun and MingYuan the MingPan root
        // is activated to start its fade and then deactivated in the same call; MingYuan also
        // collapses and re-expands the culture slots. UpDateRedPoint(true) at the end may move to
        // another page.
        switch (openPanelType)
        {
            //当是命盘面板的时候，数据改变后要相应的跳动界面
            case OpenPanelType.MingPanPanel:
                ShowMingPanPanel();
                break;

            //命魂面板是一直存在的，只是改变数据
            case OpenPanelType.MingHunPanel:
                ResetCuiLianItemScale();
                ShowMingHunPanel(false);
                m_MingPanUIPanel.alpha = 0.0f;
                m_CuiLianRoot.gameObject.SetActive(false);
                if (openPanelType == OpenPanelType.MingHunPanel)
                {
                    m_SuiPianPanel.gameObject.SetActive(true);
                    tweenAlpha_mingpan.ResetToBeginning();
                    tweenAlpha_mingpan.PlayForward();
                }
                m_SuiPianPanel.SetActive(false);
                SetTweenScaleValue(tweenScale1_minghun);
                break;

            //命源面板是一直存在的，只是改变数据
            case OpenPanelType.MingYuanPanel:
                openPanelType = OpenPanelType.MingYuanPanel;
                ShowCuiLianItemReverse();
                ShowMingYuanPanel();
                m_MingPanUIPanel.alpha = 0.0f;
                if (openPanelType == OpenPanelType.MingYuanPanel)
                {
                    m_SuiPianPanel.gameObject.SetActive(true);
                    tweenAlpha_mingpan.ResetToBeginning();
                    tweenAlpha_mingpan.PlayForward();
                }
                m_SuiPianPanel.SetActive(false);
                m_CuiLianRoot.gameObject.SetActive(true);
                ShowCuiLianItem();
                SetTweenScaleValue(tweenScale1_mingyuan);
                break;
        }

        UpDateRedPoint(true);
        IsShowingNextAndPreUE = false;
    }
    /// <summary>
    /// Direction of the previous ChangeTabCenterAni call; true after a next step.
    /// </summary>
    private bool PreNext = true;
    //记录次数
    private void ChangeTabCenterAni(int changeType, bool IsNext = false)
    {
        // Picks the title rotation's from and to angles by page and counter parity, so successive
        // steps carry on around the circle. A direction change since the last call bumps both
        // counters. Example: after a next step, opening MingHun passes IsNext false, UeCount2
        // rises, and case 4 no longer finds LastCount2 equal to it.
        if (PreNext != IsNext)
        {
            UeCount2++;
            UeCount++;
        }
        PreNext = IsNext;
        switch (changeType)
        {
            case (int)DestinyUI_NatalChart.OpenPanelType.MingPanPanel:
                {
                    switch(openPanelType)
                    {
                        case OpenPanelType.MingPanPanel:
                            
                            // Even UeCount turns -45 to 135 and odd turns 135 to 315; the counter
                            // then advances, so back-to-back steps alternate the halves.
                            if(UeCount % 2 == 0)
                            {
                                tweenRotation.from = new Vector3(0, 0, -45);
                                tweenRotation.to = new Vector3(0, 0, 135);
                            }
                            else
                            {
                                tweenRotation.from = new Vector3(0, 0, 135);
                                tweenRotation.to = new Vector3(0, 0, 315);
                            }
                            UeCount++;
                            break;
                        case OpenPanelType.MingHunPanel:
                        case OpenPanelType.MingYuanPanel:
                            if(UeCount2 % 2 == 0)
                            {
                                tweenRotation.from = new Vector3(0, 0, 0);
                                tweenRotation.to = new Vector3(0, 0, 180);
                            }
                            else
                            {
                                tweenRotation.from = new Vector3(0, 0, 180);
                                tweenRotation.to = new Vector3(0, 0, 360);
                            }
                            UeCount2++;
                            break;
                        default:
                            break;
                    }
                    // Next steps play the tween in reverse, previous steps forward.
                    if(IsNext)
                    {
                        tweenRotation.PlayReverse();
                    }
                    else
                    {
                        tweenRotation.PlayForward();
                    }
                    tweenRotation.ResetToBeginning();

                    break;
                }
            case (int)DestinyUI_NatalChart.OpenPanelType.MingHunPanel:
                // Opening MingYuan passes 1 and lands here: with the MingHun sprite active the
                // angles depend on UeCount2 parity, otherwise the turn runs 135 to 270.
                if(m_OpenMingHunActiveBtn.gameObject.activeSelf)
                {
                    if(UeCount2 % 2 == 1)
                    {
                        tweenRotation.from = new Vector3(0, 0, 0);
                        tweenRotation.to = new Vector3(0, 0, -90);
                    }else
                    {
                        tweenRotation.from = new Vector3(0, 0, 180);
                        tweenRotation.to = new Vector3(0, 0, 90);
                    }
                }else
                {
                    tweenRotation.from = new Vector3(0, 0, 135);
                    tweenRotation.to = new Vector3(0, 0, 270);
                }
                tweenRotation.PlayForward();
                tweenRotation.ResetToBeginning();

                break;
            case (int)DestinyUI_NatalChart.OpenPanelType.MingYuanPanel:

                // Closing MingYuan turns back to 135 from 270 or 360 by parity, then fixes
                // UeCount2 at 1.
                if(UeCount2 % 2 == 1)
                {
                    tweenRotation.from = new Vector3(0, 0, 270);
                    tweenRotation.to = new Vector3(0, 0, 135);
                }else
                {
                    tweenRotation.from = new Vector3(0, 0, 360);
                    tweenRotation.to = new Vector3(0, 0, 135);
                }
                UeCount2 = 1;

                tweenRotation.PlayForward();
                tweenRotation.ResetToBeginning();

                break;
            // Closing MingHun: 135 to 0, played in reverse.
            case 3:
                tweenRotation.from = new Vector3(0, 0, 135);
                tweenRotation.to = new Vector3(0, 0, 0);
                tweenRotation.PlayReverse();
                tweenRotation.ResetToBeginning();

                break;
            case 4:
                // Opening MingHun: with the MingYuan sprite active, -90 to 0 when no direction
                // flip happened in this call, else parity angles; otherwise 135 to 0.
                if(m_OpenMingYuanActiveBtn.gameObject.activeSelf)
                {
                    if(LastCount2 == UeCount2)
                    {
                        tweenRotation.from = new Vector3(0, 0, -90);
                        tweenRotation.to = new Vector3(0, 0, 0);
                    }else
                    {
                        if (UeCount2 % 2 == 1)
                        {
                            tweenRotation.from = new Vector3(0, 0, 90);
                            tweenRotation.to = new Vector3(0, 0, 180);
                        }
                        else
                        {
                            tweenRotation.from = new Vector3(0, 0, 0);
                            tweenRotation.to = new Vector3(0, 0, 90);
                        }
                    }
                    
                }else
                {
                    tweenRotation.from = new Vector3(0, 0, 135);
                    tweenRotation.to = new Vector3(0, 0, 0);
                }
                tweenRotation.PlayForward();
                tweenRotation.ResetToBeginning();
                break;
            default:
                break;
        }

        // Recorded after every call so the next case 4 can detect a flip.
        LastCount2 = UeCount2;
    }

    //挑战副本
    private void GoChallengeBtnClick()
	{
        // Requests the copy scene of CurSelectId from the server; no local checks are made.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_RequestArtifactCopyScene request = new CG_RequestArtifactCopyScene();
        request.ArtifactId = CurSelectId;
        NetworkSystem.Instance.SendMessage(request);
    }

	//命魂突破
	private void BreakOutBtnClick()
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // A level 0 node cannot level up; the tip names the copy scene from its CopySceneID.
        // Otherwise the next-level row and first cost item are checked before any effect or
        // request.
        int LevelId = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId);
        if(LevelId == 0)
        {
            Tab_DestinyBase destinyBsaeTab = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
            Tab_CopySceneLimit tabCopy = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(destinyBsaeTab.CopySceneID);
            MessageTipManager.ShowTips(160020, tabCopy.Name);
            return;
        }
        Tab_DestinyBaseLevelUp table = DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(CurSelectId * 1000 + LevelId + 1);
        if (table == null)
        {
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(table.CostItemIdList[0]) < table.CostItemCountList[0])
        {
            MessageTipManager.ShowTips(160021);
            return;
        }

        //突破粒子
        for (int i = 0; i < m_AttrListTr.childCount; i++)
        {
            // Rise effect on each visible attribute row; row 3 gets it only when attribute 2
            // actually grows, using the arrays ShowMingHunPanel filled.
            GameObject childGo = m_AttrListTr.GetChild(i).gameObject;
            if (childGo.activeSelf)
            {
                if (i == 3)
                {
                    if (nextAttrValue[i - 1] > curAttrValue[i - 1])
                    {
                        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", childGo, 0, "BSkillEffect", 2000);
                    }
                }
                else
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", childGo, 0, "BSkillEffect", 2000);
                }
            }
        }
        // Reaching level 25, 50, 75 or 100 plays the milestone effect and marks skill slot 1 to 4;
        // any other level plays the plain effect. The effects play before the server replies.
        switch (LevelId + 1)
        {
            case 25:
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_07", m_LeftEffectRoot01, 0, "LevelUpEffect", 1500);
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_014", skillParentArr[1], 0, "SkillEffect", 1500);
                break;
            case 50:
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_07", m_LeftEffectRoot01, 0, "LevelUpEffect", 1500);
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_014", skillParentArr[2], 0, "SkillEffect", 1500);
                break;
            case 75:
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_07", m_LeftEffectRoot01, 0, "LevelUpEffect", 1500);
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_014", skillParentArr[3], 0, "SkillEffect", 1500);
                break;
            case 100:
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_07", m_LeftEffectRoot01, 0, "LevelUpEffect", 1500);
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_014", skillParentArr[4], 0, "SkillEffect", 1500);
                break;
            default:
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_06", m_LeftEffectRoot01, 0, "LevelUpEffect", 1500);
                break;
        }
        CG_LevelUpDestiny request = new CG_LevelUpDestiny();
        request.tabId = CurSelectId;
        NetworkSystem.Instance.SendMessage(request);

    }

	//天命打造点击
	private void ChuiLianBtnClick()
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Same level 0 and cost checks as level-up, against the Tab_DestinyTemperBase row of
        // CurSelectId, then one temper request is sent.
        if(GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId) == 0)
        {
            Tab_DestinyBase destinyBsaeTab = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
            Tab_CopySceneLimit tabCopy = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(destinyBsaeTab.CopySceneID);
            MessageTipManager.ShowTips(160032, tabCopy.Name);
            return;
        }
        Tab_DestinyTemperBase tempTable = DataInstance<Tab_DestinyTemperBase>.Instance.GetDataById(CurSelectId);
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tempTable.CostItemId) < tempTable.CostItemNum)
        {
            MessageTipManager.ShowTips(160031);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(23035);
        CG_DestinyTemper request = new CG_DestinyTemper();
		request.TemperId = CurSelectId;
		NetworkSystem.Instance.SendMessage(request);
    }

    private void AudoChuiLianBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId) == 0)
        {
            Tab_DestinyBase destinyBsaeTab = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
            Tab_CopySceneLimit tabCopy = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(destinyBsaeTab.CopySceneID);
            MessageTipManager.ShowTips(160032, tabCopy.Name);
            return;
        }
        Tab_DestinyTemperBase tempTable = DataInstance<Tab_DestinyTemperBase>.Instance.GetDataById(CurSelectId);
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tempTable.CostItemId) < tempTable.CostItemNum)
        {
            MessageTipManager.ShowTips(160031);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(23035);
        CG_DestinyTemper request = new CG_DestinyTemper();
        request.TemperId = CurSelectId;
        // The only difference from ChuiLianBtnClick is the Auto field.
        request.Auto = 1;
        NetworkSystem.Instance.SendMessage(request);
    }

    //天命培元点击
    private void PeiYuanBtnClick(int index)
	{
        // Culture unlock for slot index, reached through the tips button event.
        if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId) == 0)
        {
            Tab_DestinyBase destinyBsaeTab = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
            Tab_CopySceneLimit tabCopy = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(destinyBsaeTab.CopySceneID);
            MessageTipManager.ShowTips(160033, tabCopy.Name);
            return;
        }
        // Row id is CurSelectId * 1000 + index + 1: node 12, slot 0 reads 12001.
        Tab_DestinyCultureLevelUp cuiLianTable = DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(CurSelectId * 1000 + index + 1);
        // Blocked with a tip when temper is at max and the temper total is still below the slot's
        // LimitTemperCount; a missing cost in the bag gives another tip.
        if (GameManager.gameManager.TheDestinyManager.GetTemperIsMax(CurSelectId) 
            && cuiLianTable != null
            && GameManager.gameManager.TheDestinyManager.GetTemperTotalCount(CurSelectId) < cuiLianTable.LimitTemperCount)
        {
            MessageTipManager.ShowTips(160034);
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(cuiLianTable.CostItemId) < cuiLianTable.CostItemCount)
        {
            MessageTipManager.ShowTips(160035);
            return;
        }
        // The unlock effect plays at once; the request follows 0.5 s later from
        // DelayUnLockCuiLianItem.
        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TM_mingyuan_05", CuiLianAttr[index].gameObject, 0, "UnLockEffect", 1500);
        AddAndProcessCoroutine(DelayUnLockCuiLianItem(index));
    }

    private IEnumerator DelayUnLockCuiLianItem(int index)
    {
        // CurSelectId is read before the wait, so a node change within those 0.5 s still sends
        // the request for the node that was clicked.
        int cultureId = CurSelectId;
        yield return new WaitForSeconds(0.5f);
        CG_DestinyCulture request = new CG_DestinyCulture();
        request.CultureId = cultureId;
        request.CultureIndex = index;
        NetworkSystem.Instance.SendMessage(request);
    }

    private void CloseCommonItemTips()
    {
        UIManager.CloseUI((int)EUIInfo.DestinyCommonItemTipsUI);
    }
    #endregion

    #region 展示

    //天命
    private void ShowMingPanPanel()
    {
        // Draws the MingPanPanel page: names, description, first skill, and, for a locked node,
        // one requirement line in m_GetPath02 chosen by mission, level and combat.
        UpdateComabt();
        SetPreAndNextBtnState();
        openPanelType = OpenPanelType.MingPanPanel;

        Tab_DestinyBase tab = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
        if (tab == null)
        {
            return;
        }

        m_GoGoChallengeBtn.gameObject.SetActive(false);
        //Next
        List<Tab_DestinyBase> datalist = GameManager.gameManager.TheDestinyManager.GetDestinyBaseList(1);
        if (datalist != null && datalist.Count > 0)
        {
            // The first and last nodes of the list hide the prev or next button.
            if (tab.Id == datalist[0].Id)
            {
                m_GoPreBtn.gameObject.SetActive(false);
            } else if (tab.Id == datalist[datalist.Count - 1].Id)
            {
                m_GoNextBtn.gameObject.SetActive(false);
            }
        }

        //Left
        UIManager.SetLabel(m_LeftFragmentName, tab.Name);
        //RIGHT
        UIManager.SetLabel(m_RightFragmentName, tab.SubTitle);

        UIManager.SetLabel(m_FragmentDesc, StrDictionary.GetClientDictionaryString(tab.DescId));

        int mingHunLevel = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId);

        //SkillBase 天命
        var skill = CheckAndAddComp<DestinySkill>(m_Skill);
        // The node's first passive skill is shown, locked while level is 0; its Tab_DestinySkill
        // row must exist.
        Tab_DestinySkill skillTable = DataInstance<Tab_DestinySkill>.Instance.GetDataById(tab.PassiveSkillList[0]);
        Tab_PassiveSkillBase baseSkill = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(skillTable.PassiveSkillId);
        if (baseSkill != null)
        {
            skill.InitSkill(baseSkill.Icon, mingHunLevel == 0, 0, CurSelectId, DestinySkillType.MingHunSkill, false, -1, false, -1, false);
            UIManager.SetLabel(m_SkillName, baseSkill.Name);
            UIManager.SetLabel(m_SkillDesc, StrDictionary.GetClientDictionaryString(baseSkill.SkillDescId));
        }

        //未激活，没有战力展示
        if (mingHunLevel == 0)
        {
            // Locked node: the seal and path labels show, and the challenge button appears only
            // when every entry condition holds.
            m_CombatParent.gameObject.SetActive(false);
            m_LockSeal.gameObject.SetActive(true);
            m_GetPath01.gameObject.SetActive(true);
            m_GetPath02.gameObject.SetActive(true);
	        m_PathName.gameObject.SetActive(true);
            m_AlreadyGetBg.SetActive(false);
            UIManager.SetLabel(m_GetPath01, tab.Getpath);
            // FrontTemp null marks the first node of a chain.
            Tab_DestinyBase FrontTemp = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId - 1);
            //无法激活情况 第一个
            if (FrontTemp == null)
            {
                //是否是激活
                bool isActive = GameManager.gameManager.MissionManager.IsHaveMission(tab.MissionID);
                // First node with its mission: at LevelLimit the challenge button shows and the
                // label states the required combat, with one string when CombatValue reaches it
                // and another when not; the combat red flag is cleared once seen.
                if (isActive)
                {
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= tab.LevelLimit)
                    {
                        m_GoGoChallengeBtn.gameObject.SetActive(true);

                        long Combat = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId).AttributeLessId;

                        if (GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= Combat)
                        {
                            UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160054, GetCombatString(Combat)));
                        }
                        else
                        {
                            UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160055, GetCombatString(Combat)));
                        }
                        GameManager.gameManager.TheDestinyManager.SetCombatRedShow(CurSelectId, false);
                    }
                    else
                    {
                        // Level limits of 350 and above use another string with LevelLimit - 350:
                        // 360 shows 10.
                        if (tab.LevelLimit < 350)
                        {
                            UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160039, tab.LevelLimit));
                        }
                        else
                        {
                            UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160040, tab.LevelLimit - 350));
                        }
                    }
                }
                else
                {
                    //打开主线任务，并返回一条记录
                    Tab_MissionBase missionTable = DataInstance<Tab_MissionBase>.Instance.GetDataById(tab.MissionID);
                    // Without the mission, the mission row picks the text: type 0 shows its
                    // LowLevel, type 1 its name; with no mission row the level and combat texts
                    // are used.
                    if (missionTable != null)
                    {
                        //等级
                        if (missionTable.MissionType == 0)
                        {
                            Tab_MissionLimit limitTable = DataInstance<Tab_MissionLimit>.Instance.GetDataById(missionTable.LimitID);
                            UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160042, limitTable.LowLevel));
                        }
                        else if (missionTable.MissionType == 1)
                        {
                            Tab_MissionDictionary missionDictionaryTable = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(tab.MissionID);
                            if (missionDictionaryTable != null)
                            {
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160043, missionDictionaryTable.MissionName));
                            }
                        }
                    }
                    else
                    {
                        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= tab.LevelLimit)
                        {
                            m_GoGoChallengeBtn.gameObject.SetActive(true);

                            long Combat = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId).AttributeLessId;

                            if (GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= Combat)
                            {
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160054, GetCombatString(Combat)));
                            }
                            else
                            {
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160055, GetCombatString(Combat)));
                            }
                            GameManager.gameManager.TheDestinyManager.SetCombatRedShow(CurSelectId, false);

                        }
                        else
                        {
                            if (tab.LevelLimit < 350)
                            {
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160039, tab.LevelLimit));
                            }
                            else
                            {
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160040, tab.LevelLimit - 350));
                            }
                        }
                    }
                }
            }
            //不是第一个
            else
            {
                //命魂
                int curLevel = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId - 1);
                //前一个未激活
                if (curLevel == 0)
                {
                    // Later node whose predecessor is still locked: the text names the
                    // predecessor.
                    UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160038, FrontTemp.Name));
                }
                else
                {
                    //是否拥有了突破天命主线
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= tab.LevelLimit)
                    {
                        // Predecessor active and level met: with the mission the challenge button
                        // and combat text show; without it, the mission row's text, or the
                        // challenge and combat text when no row exists.
                        bool isActive = GameManager.gameManager.MissionManager.IsHaveMission(tab.MissionID);
                        if (isActive)
                        {
                            //可激活状态
                            m_GoGoChallengeBtn.gameObject.SetActive(true);

                            long Combat;
                            Combat = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId).AttributeLessId;
                            if (GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= Combat)
                            {
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160054, GetCombatString(Combat)));
                            }
                            else
                            {
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160055, GetCombatString(Combat)));
                            }
                            GameManager.gameManager.TheDestinyManager.SetCombatRedShow(CurSelectId, false);
                        }
                        else
                        {
                            //打开主线任务，并返回一条记录
                            Tab_MissionBase missionTable = DataInstance<Tab_MissionBase>.Instance.GetDataById(tab.MissionID);
                            if (missionTable != null)
                            {
                                //等级
                                if (missionTable.MissionType == 0)
                                {
                                    Tab_MissionLimit limitTable = DataInstance<Tab_MissionLimit>.Instance.GetDataById(missionTable.LimitID);
                                    UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160042, limitTable.LowLevel));
                                }
                                //任务名
                                else if (missionTable.MissionType == 1)
                                {
                                    Tab_MissionDictionary missionDictionaryTable = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(tab.MissionID);
                                    if (missionDictionaryTable != null)
                                    {
                                        UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160043, missionDictionaryTable.MissionName));
                                    }
                                }
                            }
                            else
                            {
                                //可激活状态
                                m_GoGoChallengeBtn.gameObject.SetActive(true);

                                long Combat;
                                Combat = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId).AttributeLessId;
                                if (GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= Combat)
                                {
                                    UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160054, GetCombatString(Combat)));
                                }
                                else
                                {
                                    UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160055, GetCombatString(Combat)));
                                }
                                GameManager.gameManager.TheDestinyManager.SetCombatRedShow(CurSelectId, false);
                            }
                        }
                    }
                    else
                    {
                        //是否拥有前一个星象
                        bool isActiveFront = GameManager.gameManager.MissionManager.IsHaveMission(tab.MissionID - 1);
                        // Level not met: the text checks mission MissionID - 1 instead; having it
                        // shows the level requirement, otherwise that mission's text or the level
                        // text.
                        if (isActiveFront)
                        {
                            if (tab.LevelLimit < 350)
                            {
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160039, tab.LevelLimit));
                            }
                            else
                            {
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160040, tab.LevelLimit - 350));
                            }
                        }
                        else
                        {
                            //打开主线任务，并返回一条记录
                            Tab_MissionBase missionTable = DataInstance<Tab_MissionBase>.Instance.GetDataById(tab.MissionID - 1);
                            if (missionTable != null)
                            {
                                //等级
                                if (missionTable.MissionType == 0)
                                {
                                    Tab_MissionLimit limitTable = DataInstance<Tab_MissionLimit>.Instance.GetDataById(missionTable.LimitID);
                                    UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160042, limitTable.LowLevel));
                                }
                                //任务名
                                else if (missionTable.MissionType == 1)
                                {
                                    Tab_MissionDictionary missionDictionaryTable = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(tab.MissionID - 1);
                                    if (missionDictionaryTable != null)
                                    {
                                        UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160043, missionDictionaryTable.MissionName));
                                    }
                                }
                            }
                            else
                            {
                                if (tab.LevelLimit < 350)
                                {
                                    UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160039, tab.LevelLimit));
                                }
                                else
                                {
                                    UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160040, tab.LevelLimit - 350));
                                }
                            }

                        }
                    }
                }
            }
        }
        //已经激活隐藏Lock ,可进化部分隐藏
        else
        {
            // Activated node: seal and path texts hide, the combat value and the already-obtained
            // background show.
            m_LockSeal.gameObject.SetActive(false);
            m_CombatParent.gameObject.SetActive(true);

            m_GetPath01.gameObject.SetActive(false);
            m_GetPath02.gameObject.SetActive(false);
	        m_PathName.gameObject.SetActive(false);
            m_AlreadyGetBg.SetActive(true);
        }
    }

    //得到战力文字显示
    private string GetCombatString(long combatNum)
    {
        // From 100000000: combatNum / 100000 in whole units, then / 1000 as float with three
        // decimals, so 123456789 gives 1234 and then 1.234. From 100000: 250000 / 100 = 2500, /
        // 100 = 25.00. Below that the number is printed as is; N formats use the current culture's
        // separators.
        string combatNumStr = null;
        if (combatNum >= 100000000L)
        {
            combatNumStr = string.Format("{0:N3}", combatNum / 100000L / 1000f);
            combatNumStr = StrDictionary.GetClientDictionaryString(2003284, combatNumStr);
        } else if (combatNum >= 100000L)
        {
            combatNumStr = string.Format("{0:N2}", ((int)(combatNum / 100L)) / 100f);
            combatNumStr = StrDictionary.GetClientDictionaryString(2003285, combatNumStr);
        }
        else
        {
            combatNumStr = string.Format("{0}" , combatNum);
        }
        return combatNumStr;
    }

    //命魂
    private void ShowMingHunPanel(bool isLevelUp = false)
    {
        // isLevelUp comes from Event_DestinyNatalUpdateLevel and plays the item effect.
        if (isLevelUp)
        {
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01", m_SquareItem, 0, "ItemEffect", 1000);
        }
        UpdateComabt();
        SetPreAndNextBtnState();
        // Caches node * 1000 + 1 so the screen can reopen on this page.
        UIManager.AddCacheUIInfoToUI((int)EUIInfo.DestinyUI, CurSelectId * 1000 + 1);
        openPanelType = OpenPanelType.MingHunPanel;
        Tab_DestinyBase tab = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
        if (tab == null)
        {
            return;
        }

        //Left
        UIManager.SetLabel(m_LeftFragmentName, tab.Name);
        //RIGHT
        int LevelId = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId);
        int curLevel = LevelId;
        // A locked node is drawn with level 1 values and every next-value root moved off screen (x
        // 2000); curLevel keeps the real 0 for skills and bars.
        if (LevelId == 0)
        {
            m_LockSeal.gameObject.SetActive(true);
            m_CombatParent.gameObject.SetActive(false);

            for(int i = 1; i< m_AttrListTr.childCount ; i++)
            {
                Transform childTrans = m_AttrListTr.GetChild(i);
                if(childTrans.gameObject.activeSelf)
                {
                    childTrans.Find("NextRoot").gameObject.transform.localPosition = new Vector3(2000, 0, 0);
                }
            }

            LevelId = 1;
        }
        else
        {
            m_LockSeal.gameObject.SetActive(false);
            m_CombatParent.gameObject.SetActive(true);
        }
        // Fresh arrays each draw; BreakOutBtnClick reads them later.
        curAttrValue = new int[5];
        nextAttrValue = new int[5];

        //数值
        Tab_DestinyBaseLevelUp typeTable = DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(CurSelectId * 1000 + LevelId);
        // Row CurSelectId * 1000 + level gives current values; list row i is named after
        // AttrIdList[i - 1] and hidden when that id is -1.
        if (typeTable != null)
        {
            for (int i = 0; i < typeTable.AttrValueList.Count; i++)
            {
                curAttrValue[i] = typeTable.AttrValueList[i];

                //名称
                if (i > 0)
                {
                    if (typeTable.AttrIdList[i - 1] == -1)
                    {
                        m_AttrListTr.GetChild(i).gameObject.SetActive(false);
                    }
                    else
                    {
                        string name = StrDictionary.GetClientDictionaryString(typeTable.AttrIdList[i - 1]);
                        UILabel nameLabel = m_AttrListTr.GetChild(i).gameObject.transform.GetChild(0).GetComponent<UILabel>();
                        UIManager.SetLabel(nameLabel, name);
						UITool.AdjustLabelXSpace(nameLabel ,"：");
                    }
                }
            }
        }
        // tuPo, which shows next values, is true only when a next row exists and the node is
        // activated.
        bool tuPo = false;
        //当前数值   下一级数值
        Tab_DestinyBaseLevelUp dataTable = DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(CurSelectId * 1000 + LevelId + 1);
        if (dataTable != null)
        {
            if (curLevel > 0)
            {
                tuPo = true;
            }
            else
            {
                tuPo = false;
            }
            for (int i = 0; i < dataTable.AttrValueList.Count; i++)
            {
                nextAttrValue[i] = dataTable.AttrValueList[i];
            }
            m_SquareItem.gameObject.SetActive(true);
            m_BreakOutBtn.gameObject.SetActive(true);
            m_SquareItemBg.gameObject.SetActive(true);
            m_MingHunNeedLabel.gameObject.SetActive(true);
            m_MaxLevelBg.gameObject.SetActive(false);

            //突破物品需求
            CItem item = ItemCtrl.Item;
            // The control's CItem is reused when present; CleanUp clears it before id and owned
            // count are set.
            if (item == null)
            {
                item = new CItem();
            }
            item.CleanUp();
            item.ItemId = dataTable.CostItemIdList[0];
            item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataTable.CostItemIdList[0]);
            ItemCtrl.SetNeedCount(dataTable.CostItemCountList[0]);
            ItemCtrl.ChangeItem(item , BitNum);
            ItemCtrl.SetBtnOnClickNoneBtn();

        }
        else
        {
            tuPo = false;
            m_SquareItem.gameObject.SetActive(false);
            m_BreakOutBtn.gameObject.SetActive(false);
            m_SquareItemBg.gameObject.SetActive(false);
            m_MingHunNeedLabel.gameObject.SetActive(false);
            m_MaxLevelBg.gameObject.SetActive(true);
        }
        // When the next level is a multiple of 25 (24 to 25) the label uses its other string and
        // the need label is switched on, even when no next row exists.
        if ((LevelId + 1) % 25 == 0)
        {
            UIManager.SetLabel(m_BreakOutLabel, StrDictionary.GetClientDictionaryString(160018));
            m_MingHunNeedLabel.gameObject.SetActive(true);
        }
        else
        {
            UIManager.SetLabel(m_BreakOutLabel, StrDictionary.GetClientDictionaryString(160017));
            if (m_MingHunNeedLabel.gameObject.activeSelf)
            {
                m_MingHunNeedLabel.gameObject.SetActive(false);
            }
        }

        // Row 0 shows level and level + 1; its next root is moved off screen unless tuPo.
        Transform levelTransform = m_AttrListTr.GetChild(0);
        UIManager.SetLabel(levelTransform.transform.Find("CurValue").GetComponent<UILabel>(), LevelId + "");
        UIManager.SetLabel(levelTransform.transform.Find("NextRoot/NextValue").GetComponent<UILabel>(), (LevelId + 1) + "");

        if (tuPo)
        {
            levelTransform.transform.Find("NextRoot").gameObject.transform.localPosition = new Vector3(0, 0, 0);
        }
        else
        {
            levelTransform.transform.Find("NextRoot").gameObject.transform.localPosition = new Vector3(2000, 0, 0);
        }
        

        // With tuPo the current text uses curAttrValue[i - 1] and the next shows the difference
        // with a plus; the next root appears only when the value rises. Attribute types come from
        // the next row when tuPo, else the current row.
        for (int i = 1; i < m_AttrListTr.childCount; i++)
        {
            Transform childTrans = m_AttrListTr.GetChild(i);
            if (childTrans.gameObject.activeSelf)
            {
                if(tuPo)
                {
                    UIManager.SetLabel(childTrans.Find("CurValue").GetComponent<UILabel>(), UIManager.GetAttrValueTxt(curAttrValue[i-1], (EPropertyType)dataTable.AttrIdList[i - 1], 0));
                    UIManager.SetLabel(childTrans.Find("NextRoot/NextValue").GetComponent<UILabel>(), "+" + UIManager.GetAttrValueTxt(nextAttrValue[i-1] - curAttrValue[i-1], (EPropertyType)dataTable.AttrIdList[i - 1], 0));
                }
                else
                {
                    UIManager.SetLabel(childTrans.Find("CurValue").GetComponent<UILabel>(), UIManager.GetAttrValueTxt(curAttrValue[i-1], (EPropertyType)typeTable.AttrIdList[i - 1], 0));
                }

                if (tuPo && nextAttrValue[i-1] > curAttrValue[i-1])
                {
                    childTrans.Find("NextRoot").gameObject.transform.localPosition = new Vector3(0, 0, 0);
                }
                else
                {
                    childTrans.Find("NextRoot").gameObject.transform.localPosition = new Vector3(2000, 0, 0);
                }
            }
        }


        //技能处理 MinghunPanel
        for (int i = 0; i < 5; i++)
        {
            // Five skill slots: an item is instantiated only into an empty slot and reused
            // afterwards, shown locked while curLevel is below the skill's UnLockLevel.
            Tab_DestinySkill skillTable = DataInstance<Tab_DestinySkill>.Instance.GetDataById(tab.PassiveSkillList[i]);
            if (skillTable != null)
            {
                GameObject obj;
                Transform root = skillParentArr[i].transform;
                if (root.childCount > 0)
                {
                    obj = root.GetChild(0).gameObject;
                }
                else
                {
                    obj = UnityEngine.Object.Instantiate(m_MingHunSkillItem, root);
                }
                Tab_PassiveSkillBase baseSkillTable = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(skillTable.PassiveSkillId);
                var skill = CheckAndAddComp<DestinySkill>(obj);
                skill.InitSkill(baseSkillTable.Icon, curLevel < skillTable.UnLockLevel, i , CurSelectId,
                    DestinySkillType.MingHunSkill,true,skillTable.UnLockLevel,false,-1,false);

            }
        }

        //进度条展示
        int cur = curLevel / 25;
        // cur = curLevel / 25 picks the bar being filled and res its fraction: level 37 gives cur
        // 1 and res 0.48, so bar 1 is full and bar 2 at 0.48. Levels 100 to 124 fill all four; 125
        // and above match no case and leave the bars as they were.
        float res = ((float)(curLevel - cur * 25) / 25);
        switch (cur)
        {
            case 0:
                m_MHProgress01.fillAmount = res;
                m_MHProgress02.fillAmount = 0;
                m_MHProgress03.fillAmount = 0;
                m_MHProgress04.fillAmount = 0;
                break;
            case 1:
                m_MHProgress01.fillAmount = 1;
                m_MHProgress02.fillAmount = res;
                m_MHProgress03.fillAmount = 0;
                m_MHProgress04.fillAmount = 0;
                break;
            case 2:
                m_MHProgress01.fillAmount = 1;
                m_MHProgress02.fillAmount = 1;
                m_MHProgress03.fillAmount = res;
                m_MHProgress04.fillAmount = 0;
                break;
            case 3:
                m_MHProgress01.fillAmount = 1;
                m_MHProgress02.fillAmount = 1;
                m_MHProgress03.fillAmount = 1;
                m_MHProgress04.fillAmount = res;
                break;
            case 4:
                m_MHProgress01.fillAmount = 1;
                m_MHProgress02.fillAmount = 1;
                m_MHProgress03.fillAmount = 1;
                m_MHProgress04.fillAmount = 1;
                break;
        }
    }

 

    //刷新打造可解锁重点
    private void RefreshLimitTemperCount()
    {
        // Reads rows CurSelectId * 1000 + 1 to + 5; all five must exist, since each lookup result
        // is dereferenced.
        LimitTemperCountList.Clear();
        for(int i = 1; i <= 5; i++)
        {
            LimitTemperCountList.Add(DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(CurSelectId * 1000 + i).LimitTemperCount);
        }
    }
    //命源
    private void ShowMingYuanPanel()
    {
        // UpdateComabt runs first because it overwrites curDataList; ShowChuiLianSubPanel then
        // reloads it for this node.
        UpdateComabt();
        SetPreAndNextBtnState();
        RefreshLimitTemperCount();
        openPanelType = OpenPanelType.MingYuanPanel;
        if(GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId) == 0)
        {
            m_CombatParent.gameObject.SetActive(false);
        }else
        {
            m_CombatParent.gameObject.SetActive(true);
        }

        Tab_DestinyBase tab = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
        if (tab == null)
        {
            return;
        }

        // The seal shows while the node is at level 0.
        m_LockSeal.gameObject.SetActive(GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId) == 0);

        UIManager.SetLabel(m_LeftFragmentName, tab.Name);

        // Default arguments (true, true) draw values without arrows or effects.
        ShowChuiLianSubPanel();

        m_CuiLianRoot.gameObject.SetActive(true);
    }

    //展示打造分部面板
    private void ShowChuiLianSubPanel(bool isFirst = true , bool CuiLianFirst = true)

	{  
        //记录命源界面
        UIManager.AddCacheUIInfoToUI((int)EUIInfo.DestinyUI, CurSelectId * 1000 + 2);

        // Draws the temper rows for CurSelectId. isFirst true draws values only; false, from the
        // temper level-up event, also shows per-row arrows by comparing the manager's previous
        // snapshot with the current data.
        Tab_DestinyTemperBase typeTable = DataInstance<Tab_DestinyTemperBase>.Instance.GetDataById(CurSelectId);
        if (typeTable == null)
        {
            return;
        }


        //关闭状态
        for (int n = 0; n < m_ChuiLianAttrListTr.childCount; n++)
        {
            // All state icons start hidden; the diff below decides which ones reappear.
            m_ChuiLianAttrListTr.GetChild(n).gameObject.transform.Find("StateIcon").gameObject.SetActive(false);
        }

        //clear
        changeDataTagArr = new int[5];

        // The three lists are indexed together by attribute, so they are expected to have matching
        // lengths.
        preDataList = GameManager.gameManager.TheDestinyManager.GetPreviousTemperData(CurSelectId);
        curDataList = GameManager.gameManager.TheDestinyManager.GetTemperData(CurSelectId);
        isSuccessfulList = GameManager.gameManager.TheDestinyManager.GetTemperIsSuccessfulList(CurSelectId);

        if (curDataList != null && curDataList.Count > 0)
        {
            if (isSuccessfulList != null && isSuccessfulList.Count > 0)
            {
                // Example: previous 11000, current 11500, result 0 gives tag 1; previous 11000,
                // current 11000 gives 2; previous 12500 gives 4; previous 8000 gives 3. With no
                // previous data, a positive current value gives 3, else 4.
                for (int m = 0; m < isSuccessfulList.Count; m++)
                {
                    //连续
                    if (isSuccessfulList[m] == 0)
                    {
                        if(preDataList.Count > 0)
                        {
                            if (preDataList[m] >= MaxValue && curDataList[m] > preDataList[m])
                            {
                                changeDataTagArr[m] = 1;
                            }
                            else if (preDataList[m] >= MaxValue && preDataList[m] < 12000)
                            {
                                changeDataTagArr[m] = 2;
                            }
                            else if (preDataList[m] >= 12000)
                            {
                                changeDataTagArr[m] = 4;
                            }
                            else
                            {
                                changeDataTagArr[m] = 3;
                            }
                        }
                        else
                        {
                            if(curDataList[m] > 0)
                            {
                                changeDataTagArr[m] = 3;
                            }else
                            {
                                changeDataTagArr[m] = 4;
                            }
                        }
                        
                    }
                    //不连续
                    else
                    {
                        changeDataTagArr[m] = 4;
                    }
                }
            }

            bool isUp = false;
            for (int i = 0; i < m_ChuiLianAttrListTr.childCount; i++)
            {
                Transform childTrans = m_ChuiLianAttrListTr.GetChild(i);
                GameObject childGo = childTrans.gameObject;

                if (childGo.activeSelf && typeTable.AttrIdList[i] != -1)
                {
                    // dis is the stored value over MaxValue: 7500 gives 0.75, shown as 0.75 times
                    // AttrValueList[i] and as (75.00%), each coloured by FormatResult for 0.75.
                    float show = curDataList[i];

                    float dis = show / MaxValue;

                    
                    string name = StrDictionary.GetClientDictionaryString(typeTable.AttrIdList[i]);
					name=UITool.FormatAttrStr(name , "：");
                    UIManager.SetLabel(childTrans.Find("NameLabel").GetComponent<UILabel>(), FormatResult(dis, name));

                    //当前数值
                    string currentValue = UIManager.GetAttrValueTxt((long)(dis * typeTable.AttrValueList[i]), (EPropertyType)typeTable.AttrIdList[i], 0);

                    // All three labels of a row use the same colour band, so the band follows the
                    // ratio rather than the attribute.
                    UIManager.SetLabel(childTrans.Find("CurValue").GetComponent<UILabel>() , FormatResult(dis, currentValue));

                    //加成显示
                    string addValue = "(" + string.Format("{0:N2}", dis * 100) + "%)";
                    UIManager.SetLabel(childTrans.Find("NextValue").GetComponent<UILabel>(), FormatResult(dis, addValue));

                    if(!isFirst)
                    {
                        UISprite statusSprite = childTrans.Find("StateIcon").GetComponent<UISprite>();
                        // The icon is switched on only when the value is below MaxPercent and this
                        // node was also the last one drawn; the tag then sets its sprite.
                        if (show < typeTable.MaxPercent && CurSelectId == LastSekectId)
                        {
                            if (!statusSprite.gameObject.activeSelf)
                            {
                                statusSprite.gameObject.SetActive(true);
                            }
                        }
                        else
                        {
                            if (statusSprite.gameObject.activeSelf)
                            {
                                statusSprite.gameObject.SetActive(false);
                            }
                        }
                        // Tags 1 and 3 add a row effect and trigger the larger effect below; tag 2
                        // rotates the icon 270 degrees; tag 4 hides it.
                        switch (changeDataTagArr[i])
                        {
                            case 1:
                                UIManager.SetSprite(statusSprite, "NC_AttrUp_gold");
                                isUp = true;
                                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", childGo, 0, "AttrItemEffect", 1000);
                                break;
                            case 2:
                                UIManager.SetSprite(statusSprite, "NC_AttrUp_gray");
                                break;
                            case 3:
                                UIManager.SetSprite(statusSprite, "NC_AttrUp_green");
                                isUp = true;
                                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", childGo, 0, "AttrItemEffect", 1000);
                                break;
                            case 4:
                                statusSprite.gameObject.SetActive(false);
                                break;
                        }
                        if (changeDataTagArr[i] == 2)
                        {
                            statusSprite.gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
                        }
                        else
                        {
                            statusSprite.gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                        }
                    }
                }
            }

            // One larger effect per draw, when any row rose.
            if (isUp)
            {
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_13_chuilian", m_LeftEffectRoot01, 0, "LevelUpEffect", 2000);
            }
        }
        else
        {
            // No temper data yet: every visible row shows zero and the temper buttons and cost
            // widgets show.
            for (int i = 0; i < m_ChuiLianAttrListTr.childCount; i++)
            {
                Transform childTrans = m_ChuiLianAttrListTr.GetChild(i);
                if (childTrans.gameObject.activeSelf)
                {
                    string name = StrDictionary.GetClientDictionaryString(typeTable.AttrIdList[i]);
					name=UITool.FormatAttrStr(name , "：");
                    UIManager.SetLabel(childTrans.Find("NameLabel").GetComponent<UILabel>(), FormatResult(0, name));
                    //当前数值
                    string currentValue = UIManager.GetAttrValueTxt(0, (EPropertyType)typeTable.AttrIdList[i], 0);
                    UIManager.SetLabel(childTrans.Find("CurValue").GetComponent<UILabel>(), FormatResult(0, currentValue));
                    //加成显示
                    UIManager.SetLabel(childTrans.Find("NextValue").GetComponent<UILabel>(), FormatResult(0, "(0.00%)"));
                    childTrans.Find("StateIcon").gameObject.SetActive(false);
                }
            }
            m_ChuiLianMaxIcon.gameObject.SetActive(false);
            ChuiLianItemCtrl.gameObject.SetActive(true);
            m_ChuiLianBtn.gameObject.SetActive(true);
            m_AutoChuiLianBtn.gameObject.SetActive(true);
            m_ChuiLianItemBg.gameObject.SetActive(true);
        }


        // isNotMax is true when there is no data or some used attribute is below MaxPercent. At
        // max the arrows, cost and buttons hide and the max icon shows; a null list counts as not
        // max and leaves those widgets as they were.
        bool isNotMax = false;
        if (curDataList != null)
        {
            if (curDataList.Count == 0)
            {
                isNotMax = true;
            }
            else
            {
                for (int i = 0; i < curDataList.Count; i++)
                {
                    if (curDataList[i] < typeTable.MaxPercent && typeTable.AttrIdList[i] != -1)
                    {
                        isNotMax = true;
                    }
                }
            }
            if (!isNotMax)
            {
                //关闭连续
                for (int n = 0; n < m_ChuiLianAttrListTr.childCount; n++)
                {
                    Transform childTrans = m_ChuiLianAttrListTr.GetChild(n);
                    if (childTrans.gameObject.activeSelf)
                    {
                        childTrans.Find("StateIcon").gameObject.SetActive(false);
                    }
                }
            }
            ChuiLianItemCtrl.gameObject.SetActive(isNotMax);
            m_ChuiLianBtn.gameObject.SetActive(isNotMax);
            m_AutoChuiLianBtn.gameObject.SetActive(isNotMax);
            m_ChuiLianItemBg.gameObject.SetActive(isNotMax);
            m_ChuiLianMaxIcon.gameObject.SetActive(!isNotMax);
        }
        else
        {
            isNotMax = true;
        }

        //打造物品
        CItem item = ChuiLianItemCtrl.Item;
        if (item == null)
        {
            item = new CItem();
        }
        item.CleanUp();
        item.ItemId = typeTable.CostItemId;
        item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(typeTable.CostItemId);
        ChuiLianItemCtrl.SetNeedCount(typeTable.CostItemNum);
        ChuiLianItemCtrl.ChangeItem(item , BitNum );
        ChuiLianItemCtrl.SetBtnOnClickNoneBtn();
        
        // Records this node and stores the current data as the next previous snapshot, so the next
        // temper result is compared with what is on screen now.
        LastSekectId = CurSelectId;
        GameManager.gameManager.TheDestinyManager.SetPreviousTemperData(CurSelectId, curDataList);

        // isNotMax goes in as the max argument.
        RefreshCuiLianItem(isNotMax , CuiLianFirst);

    }

    //刷新培元打造
    private void RefreshCuiLianItem(bool max , bool isFirst = false , bool LevelUp = false)
    {
        // Also the handler of Event_DestinyCultureLevelUp. The item effect plays only on a plain
        // refresh, not on a first draw or a level-up.
        if (!isFirst && !LevelUp)
        {
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01", m_ChuiLianSquareItem, 0, "ItemEffect", 1000);
        }

        // Culture level per slot; an entry of 1 marks the slot unlocked.
        List<int> unlockCount = GameManager.gameManager.TheDestinyManager.GetCultureLevel(CurSelectId);
        //当前打造总点数
        int curTotalCount = GameManager.gameManager.TheDestinyManager.GetTemperTotalCount(CurSelectId);
        for (int i = 0; i < CuiLianAttr.Length; i++)
        {
            // A slot counts as reached when the temper total meets its threshold, or whenever max
            // is false; since max is the isNotMax flag, once every attribute is at max all slots
            // are reached.
            CuiLianAttr[i].SetSelectId(CurSelectId, i);
            //满足打造Max点数并且下一级也是Max的时候
            if (curTotalCount >= LimitTemperCountList[i] || !max)
            {
                //打造已解锁获取状态
                Tab_DestinyCultureLevelUp typeTable = DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(CurSelectId * 1000 + i + 1);
                // Unlocked slots show the culture skill icon; others show the unlock state and a
                // red point when the cost is held.
                if (unlockCount.Count > 0 && unlockCount[i] == 1)
                {
                    Tab_PassiveSkillBase baseSkill = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(typeTable.PassiveSkillId);
                    CuiLianAttr[i].SetAlreadyUnLock(baseSkill.Icon);
                }
                else
                {
                    CuiLianAttr[i].SetUnLockState();
                    // AllowUnLock is set once per slot view, and the effect plays only when the
                    // total equals one of the thresholds exactly.
                    if (!CuiLianAttr[i].AllowUnLock && !isFirst )
                    {
                        CuiLianAttr[i].AllowUnLock = true;
                        if (LimitTemperCountList.Contains( curTotalCount ))
                        {
                            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TM_mingyuan_07", CuiLianAttr[i].gameObject, 0, "UnLockEffect", 1500);
                        }
                    }

                    // Only the first such slot is recorded for the tips opened below.
                    if (isFirst && IsShowCuilianItemTips && ShowCuiLianItemIndex == -1)
                    {
                        ShowCuiLianItemIndex = i;
                    }

                    if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(typeTable.CostItemId) >= typeTable.CostItemCount)
                    {
                        CuiLianAttr[i].ShowRedPoint();
                    }
                }
            }
            //展示打造进度
            else
            {

                // Slot 0 fills total / threshold 0.
                if (i == 0 )
                {
                    CuiLianAttr[i].SetProgress((float)curTotalCount / LimitTemperCountList[0]);
                    if(!isFirst && curTotalCount != 0)
                    {
                        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TM_mingyuan_06", CuiLianAttr[0].gameObject, 0, "UnLockEffect", 1500);
                    }
                }
                else
                {
                    // Slot i fills between thresholds i - 1 and i: thresholds 10 and 30 with total
                    // 20 give (20 - 10) / (30 - 10) = 0.5.
                    float progress = (float)(curTotalCount - LimitTemperCountList[i - 1]) / (LimitTemperCountList[i] - LimitTemperCountList[i - 1]);
                    CuiLianAttr[i].SetProgress(progress);
                    if(!isFirst && curTotalCount - LimitTemperCountList[i - 1] != 0 && progress > 0 && !LevelUp)
                    {
                        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TM_mingyuan_06", CuiLianAttr[i].gameObject, 0, "UnLockEffect", 1500);
                    }

                }
            }
        }
        // The tips open once; clearing the flag stops later refreshes from opening them again.
        if (isFirst && IsShowCuilianItemTips && ShowCuiLianItemIndex != -1)
        {
            CuiLianAttr[ShowCuiLianItemIndex].OnSkillBtnClick();
            IsShowCuilianItemTips = false;
        }
    }

    #region Cuilian缩放
    private void ShowCuiLianItem()
	{
        // Scales the five slots in from zero with 0.1 s steps, slot 0 first.
        ScaleOfCuiLianItem(CuiLianAttr[0].gameObject, 0.0f);
        ScaleOfCuiLianItem(CuiLianAttr[1].gameObject, 0.1f);
        ScaleOfCuiLianItem(CuiLianAttr[2].gameObject, 0.2f);
        ScaleOfCuiLianItem(CuiLianAttr[3].gameObject, 0.3f);
        ScaleOfCuiLianItem(CuiLianAttr[4].gameObject, 0.4f);
	}

    private void ScaleOfCuiLianItem(GameObject go ,float delayTime)
    {
        // A TweenScale is added on first use; its settings are copied from the template each time.
        TweenScale scale = go.GetComponent<TweenScale>();
	    if (scale == null)
	    {
		    scale = go.AddComponent<TweenScale>();
	    }
    
        scale.from = Vector3.zero;
        scale.to = Vector3.one;
        scale.animationCurve = animationCurve.animationCurve;
        scale.style = (UITweener.Style.Once);
        scale.duration = animationCurve.duration;
        scale.delay = delayTime;
        scale.ResetToBeginning();
        scale.Play();
    }

    private void ShowCuiLianItemReverse()
    {
        // Slot 4 goes first; from and to are the same as the forward tween, so the shape comes
        // from the revert template's curve and duration.
        ScaleOfCuiLianItemReverse(CuiLianAttr[4].gameObject, 0.0f);
        ScaleOfCuiLianItemReverse(CuiLianAttr[3].gameObject, 0.1f);
        ScaleOfCuiLianItemReverse(CuiLianAttr[2].gameObject, 0.2f);
        ScaleOfCuiLianItemReverse(CuiLianAttr[1].gameObject, 0.3f);
        ScaleOfCuiLianItemReverse(CuiLianAttr[0].gameObject, 0.4f);
    }

    private void ScaleOfCuiLianItemReverse(GameObject go, float delayTime)
    {
        TweenScale scale = go.GetComponent<TweenScale>();
        if (scale == null)
        {
            scale = go.AddComponent<TweenScale>();
        }

        scale.from = Vector3.zero;
        scale.to = Vector3.one;
        scale.animationCurve = animationCurveRevert.animationCurve;
        scale.style = (UITweener.Style.Once);
        scale.duration = animationCurveRevert.duration;
        scale.delay = delayTime;
        scale.ResetToBeginning();
        scale.Play();
    }

    private void ResetCuiLianItemScale()
	{
		for (int i = 0; i < CuiLianAttr.Length; i++)
		{
			// Scale zero keeps the slots hidden until a scale tween runs.
			CuiLianAttr[i].gameObject.transform.localScale = Vector3.zero;
		}
	}
	#endregion

	private void UpdateComabt()
	{
        // Sums combat in two parts. First every temper table: AttrValueList[j] times Ratio times
        // stored value / MaxValue for each used attribute, so 500, 2 and 5000 add 500. Then the
        // current node's level row, each AttrValue times Ratio truncated to a whole number.
        // Attributes without a power row are skipped.
        float totalCount = 0f;
        //命源
		List<Tab_DestinyTemperBase> natalChartLevelUpTableList = DataInstance<Tab_DestinyTemperBase>.Instance.ListData;
		for(int i=0;i< natalChartLevelUpTableList.Count;i++)
		{
			Tab_DestinyTemperBase tempTable = DataInstance<Tab_DestinyTemperBase>.Instance.GetDataById(natalChartLevelUpTableList[i].Id);
			curDataList = GameManager.gameManager.TheDestinyManager.GetTemperData(natalChartLevelUpTableList[i].Id);
			if(curDataList!=null)
			{
				for(int j=0;j< curDataList.Count;j++)
				{
					if(tempTable.AttrIdList[j] != -1)
					{
						Tab_AttrPowerBase tab = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(tempTable.AttrIdList[j]);
						if(tab!=null)
						{
                            totalCount += tempTable.AttrValueList[j] * tab.Ratio * (curDataList[j] / MaxValue);
						}
					}
				}
			}
		}

        //命魂
        int curLevel = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId);
        // At level 0 row CurSelectId * 1000 is looked up; if it does not exist, the level part
        // adds nothing.
        Tab_DestinyBaseLevelUp mingHunTable = DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(CurSelectId * 1000 + curLevel);
        if (mingHunTable != null)
        {
            for (int i = 0; i < mingHunTable.AttrValueList.Count; i++)
            {
                Tab_AttrPowerBase tab = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(mingHunTable.AttrIdList[i]);
                if (tab != null)
                {
                    totalCount += (long)(mingHunTable.AttrValueList[i] * tab.Ratio);
                }
            }
        }
        if (CombatList != null)
        {
            CombatList.SetCombat((long)totalCount);
        }
	}
	#endregion

	
	#region Tools

	//改变点击按钮的值的颜色
	private  string FormatResult(float value, string str)
	{

        // Wraps str in an NGUI colour tag chosen by band: 0, (0, 0.25), [0.25, 0.5), [0.5, 0.7),
        // [0.7, 0.85), [0.85, 1) and 1 or more. A negative value matches no band and returns an
        // empty string. The pooled builder is recycled right after ToString, so it must not be
        // kept.
        StringBuilder stringBuilder = MyStrBuilder.Get();
        if(value == 0)
        {
            stringBuilder.Append("[FBFFFF]");
            stringBuilder.Append(str);
            stringBuilder.Append("[-]");
        }
		if (value > 0 && value < 0.25f)
		{
            stringBuilder.Append("[34BA45]");
			stringBuilder.Append(str);
		}
		else if (value >= 0.25f && value < 0.5f)
		{
			stringBuilder.Append("[4263DC]");
			stringBuilder.Append(str);
			stringBuilder.Append("[-]");
		}
		else if (value >= 0.5f && value < 0.7f)
		{
			stringBuilder.Append("[AB3CDA]");
			stringBuilder.Append(str);
			stringBuilder.Append("[-]");
		}
		else if (value >= 0.7f && value < 0.85f)
		{
			stringBuilder.Append("[EF7725]");
			stringBuilder.Append(str);
			stringBuilder.Append("[-]");
		}
		else if (value >= 0.85f && value < 1.0f)
		{
			stringBuilder.Append("[F93F4C]");
			stringBuilder.Append(str);
			stringBuilder.Append("[-]");
		}
		else if (value >= 1.0f)
		{
			stringBuilder.Append("[D9BB00]");
			stringBuilder.Append(str);
			stringBuilder.Append("[-]");
		}

        str = stringBuilder.ToString();
        MyStrBuilder.Recycle(stringBuilder);
        return str;
    }
	#endregion


}
