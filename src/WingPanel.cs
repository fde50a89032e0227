/*
 * Drives the wing panel. Awake binds UI objects from the prefab's attribute list by fixed index,
 * builds a table of wing transmog rows keyed by big level, reads the player's wing data, and then
 * calls OnEnable and Start itself. Start opens either the level-up tab or the fantasy-wing tab,
 * which is loaded as a separate prefab. On the level-up tab, UpdateLevel draws the stars, the cost
 * items, the break or promote controls and the property table. Events registered in OnEnable (and
 * removed in OnDisable) refresh these views, and a queue feeds newly unlocked wings one at a time
 * into an activation popup. A limited-time gift button with a countdown is also kept up to date
 * from Update.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Garrevex;
using Games.GlobeDefine;
using System;
using Games.Item;
using Games.Mission;
using Games.FakeObject;
using Games.Scene;
using Games.LogicObj;

/// <summary>
/// Awake does all setup in a fixed order and calls OnEnable and Start directly. Most handlers
/// depend on fields that SetAttributes fills from the attribute list, so they must not run before
/// Awake has finished.
/// </summary>
public class WingPanel : ComponentBase
{
    /// <summary>
    /// Only PLAY_INVALID is assigned in this class: at field initialisation, when the wing model is
    /// rebuilt in ShowKPJWing, and when switching to the fantasy tab.
    /// </summary>
    private enum ePlayState
    {
        PLAY_INVALID = 0,
        PLAY_IDLE = 1,
        PLAY_BORN_PLAY_OVER = 2,
        PLAY_DELAY = 3
    }

    #region UT components

    /// <summary>
    ///  left tab control
    /// </summary>
    private UICommonRightDiamondTabs m_tabsControl;

    /// <summary>
    /// 升级道具item控制
    /// </summary>
    private UIItemCtrl m_levelUpPropItemCtrl;

    /// <summary>
    /// 进阶属性显示表格
    /// </summary>
    private UIGrid m_promotePropertyGrid;


    /// <summary>
    /// 满级标记
    /// </summary>
    private GameObject m_maxLevelSign;


    /// <summary>
    /// 进阶的升星显示
    /// </summary>
    private GameObject m_star1;
    private GameObject m_star2;
    private GameObject m_star3;
    private GameObject m_star4;
    private GameObject m_star5;
    /// <summary>
    /// Filled in Awake from m_star1..m_star5. UpdateLevel indexes it with (int)smallLevel - 1 for
    /// FIRST through Max, so those enum values must map to indices 0..4.
    /// </summary>
    private GameObject[] starObjArr = new GameObject[5];

    /// <summary>
    /// 升星特效节点
    /// </summary>
    private GameObject m_starEffect1;
    private GameObject m_starEffect2;
    private GameObject m_starEffect3;
    private GameObject m_starEffect4;
    private GameObject m_starEffect5;

    //添加空星特效
    private GameObject[] starEmptyArr = new GameObject[5];
    /// <summary>
    /// Used only as an effect group name that OnDisable removes.
    /// </summary>
    private string EFFECT_NAME_REDRAW = "WS_UI_anniutishi_01";

    /// <summary>
    /// 升星特效对象
    /// </summary>
    private GameObject[] starEffectObjArr = new GameObject[5];

    private UISprite m_fantacyWingNameSprite;
    private GameObject m_leftArrowBtn;
    private GameObject m_rightArrowBtn;
    private GameObject m_unActivatedSprite;

    //得把他算进Awake初始化
    FakeObject m_nowWingShow = null;
    /// <summary>
    /// In Awake, its mainTexture is set to the target texture of the fake-object root camera, so
    /// the off-screen wing model is drawn inside the UI. ShowKPJWing and ChangeShader toggle this
    /// object to show or hide the model.
    /// </summary>
    private UITexture m_nowTexFakeObj;

    private UILabel m_WingName;
    private UILabel m_WingStep;
    private string WingIdleClipName = "ui_show_01";

    private CombatShow m_CombatShow;

    /// <summary>
    /// 自动请求幻翼动作的倒计时
    /// </summary>
    private UILabel m_timeLabel;

    private UIButton m_normalBreakBtn;
    private UIButton m_disableBreakBtn;

    /// <summary>
    /// 潜能丹材料控制
    /// </summary>
    private UIItemCtrl m_breakPropItemCtrl;
    /// <summary>
    /// Awake overwrites the initial value with Utils.GetBitNumOfItemShowTypeList(1401). The result
    /// is passed to ChangeItem on both the promote and break cost item controls.
    /// </summary>
    private int m_wingItemCtrlBitNum = 1048575;

    private GameObject m_promotePanel;

    /// <summary>
    /// 潜能丹材料不满足的时候显示的内部
    /// </summary>
    private GameObject m_breakBottomContainer;

    /// <summary>
    /// 底部的升级容器
    /// </summary>
    private GameObject m_promoteBottomContainer;
    private GameObject m_promoteTabPanel;
    private GameObject m_effectContainer;
    private GameObject RightTabBtns;
    private GameObject m_breakRedPoint;
    private GameObject m_activateRedPoint;
    private GameObject m_promoteRedPoint;

    private GameObject m_tabKPJRedPoint;
    private Vector3 m_offset = new Vector3(82, 0, 0);
    private GameObject m_levelUpItemShortage;

    private GameObject m_activateKPJPanel;

    private UIGrid m_activatePropertyGrid;

    /// <summary>
    /// 激活道具显示
    /// </summary>
    private UIItemCtrl m_activateItemCtrl;

    private GameObject m_activateItemShortage;
    private GameObject m_unLockItemShortage;

    private GameObject m_NameEffect;
    private UICommonTitle m_ComTitle;

    #endregion

    #region data

    /// <summary>
    /// 当前角色级别，这个根据翅膀进阶会变化
    /// </summary>
    private WingData m_wingData;

    /// <summary>
    /// 当前角色的钱，用于计算升级消耗
    /// </summary>
    private PlayerData.MONEY m_money;
    //是否解锁
    private int m_UnlockWingId = -1;

    /// <summary>
    /// 当前的大级数 客户端自己计算的
    /// </summary>
    private eWingBigLevel m_bigLevel;

    /// <summary>
    /// 小级数
    /// </summary>
    private eWingSmallLevel m_smallgLevel;

    /// <summary>
    /// 当前显示的tab
    /// </summary>
    private TabType m_currentTabIndex = TabType.LevelUpTab;

    /// <summary>
    /// The integer values are shared with other code. They are stored through
    /// UIManager.AddCacheUIInfo, cast back in Start, sent to m_tabsControl.SwitchTab, and received
    /// as tab ids in SwitchPanelActiveById. LevelUpTab is 0 and FantasyWingTab is 1.
    /// </summary>
    private enum TabType
    {
        InvalidTab = -1,
        LevelUpTab,
        FantasyWingTab
    }

    /// <summary>
    /// 进阶开启动态注释的起始ID
    /// </summary>
    private const int PROPERTY_STR_START_ID = 0;
    /// <summary>
    /// Reset to Invalid in Awake and written only by the Event_PanelsCall handler SetPanelCallType.
    /// </summary>
    private GameDefine_Globe.EPanelsCallType m_callType;

    private WELTATROWingUnit curSelectWing;
    private WingFantasyPanel mWingFantasyPanel;
    private OprType m_currentPractiseType;
    private GameObject SelectMainBtn;
    /// <summary>
    /// Throttle mark for Update. Update1s runs when the server time passes lastSecond + 1, after
    /// which the mark moves to the current time + 1.
    /// </summary>
    private long lastSecond;
    private SelectWingType m_CurType = SelectWingType.ALL;

    #endregion

    #region 幻翼

    private const int PAGE_WING_ITEM_COUNT = 3;
    private int m_levelUpItemId;
    private int m_breakItemId;
    private WingTableItem m_currentWingTableItem;

    private int m_totalExp;

    /// <summary>
    /// 星星特效名字
    /// </summary>
    private const string EFFECT_NAME_STAR = "WS_UI_shengxing_01";

    /// <summary>
    /// 翅膀激活特效
    /// </summary>
    private const string EFFECT_NAME_ACTIVATE = "WS_UI_3Dzhanshi_01";

    /// <summary>
    /// 是否按关闭按钮关闭, 如果是则关闭面板的时候不存数据
    /// </summary>
    private bool m_isCloseByCloseBtn = false;

    private Vector3 m_orgPos;
    /// <summary>
    /// FIFO of wing ids waiting for the activation popup. Together with m_isOnShowActivateWing, it
    /// makes sure at most one popup is started at a time. StartShowActivateWingPanel dequeues, and
    /// ConfirmWingBtnOnClick releases the busy flag.
    /// </summary>
    private Queue<int> m_showActivateQueue = null;
    private bool m_isOnShowActivateWing = false;

    /// <summary>
    /// Written by EnqueueActivateWing, and the latest call wins. When true, Start hides every tab's
    /// content, and confirming the activation popup closes the whole panel instead of refreshing
    /// it.
    /// </summary>
    private bool m_bIsPropUnLock = false;
    private Animation m_nowAnimation;
    /// <summary>
    /// Holds the Animation component that PlayWingAnim looks up under WingPath. The lookup is only
    /// repeated while this field is still null.
    /// </summary>
    private Animation m_wingAnimation;
    /// <summary>
    /// Position of the displayed wing inside m_onShowWingIdList. GetIdxByWingId uses IndexOf, so an
    /// id that is not in the list gives -1.
    /// </summary>
    private int m_currentWingIdIndex;
    /// <summary>
    /// Built by GetWingList: every owned wing in table order, followed by the first wing that is
    /// not yet owned.
    /// </summary>
    private List<int> m_onShowWingIdList;
    /// <summary>
    /// Maps a consecutive index to each Tab_WingTransmog row whose WingLevel is not -1.
    /// GetWingIdByBigLevel uses this index as the wing big level.
    /// </summary>
    private Dictionary<int, Tab_WingTransmog> m_KPJWingDict = null;

    private GameObject WingEffectRoot;
    private List<string> lstWingEffect;

    /// <summary>
    /// Ignores addTotalExp. It redraws with isInit false, so star effects, sounds and the delete
    /// effect replay for the new level.
    /// </summary>
    private void UpdatePromoteProgress(eWingBigLevel bigLevel, eWingSmallLevel smallLevel, int addTotalExp)
    {
        UpdateLevel(bigLevel, smallLevel, false);
    }

    /// <summary>
    /// j only advances on kept rows, so keys stay consecutive. For example, rows with WingLevel -1,
    /// 0, 1 become keys 0 and 1, mapping to the second and third rows.
    /// </summary>
    private void InitDict()
    {
        m_KPJWingDict = new Dictionary<int, Tab_WingTransmog>();
        List<Tab_WingTransmog> wingList = DataInstance<Tab_WingTransmog>.Instance.ListData;


        //不能使用i来表示索引，去掉的不算进索引
        for (int i = 0, j = 0; i < wingList.Count; i++)
        {
            if (wingList[i].WingLevel != -1 && !m_KPJWingDict.ContainsKey(j))
            {
                m_KPJWingDict.Add(j++, wingList[i]);
            }
        }

    }
    /// <summary>
    /// 当前的道具
    /// </summary>
    private CItemContainer MyBag
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.BackPack;
        }
    }
    private ePlayState m_state = ePlayState.PLAY_INVALID;

    #endregion

    #region 删除翅膀天翼

    private GameObject itemRoot01;
    #endregion

    #region 进阶开启功能相关

    private GameObject m_DelEffectParent;

    #endregion

    #region LingTong
    private GameObject m_ShengJiEffect;

    #endregion


    #region 特殊表现

    private GameObject m_PromoteRTweenRoot;

    #endregion

    #region Unity

    /// <summary>
    /// Order matters here. InitDict must run before GetWingIdByBigLevel. SetAttributes must run
    /// before the property grids, m_promoteBottomContainer and m_nowTexFakeObj are touched. The
    /// wing list must exist before the current index is computed.
    /// </summary>
    public override void Awake()
    {
        if (m_nowWingShow == null)
        {
            m_nowWingShow = new FakeObject();
        }

        InitDict();
        SetAttributes();
        CheckAndAddComp<FunctionOpen>(gameObject);

        // Adds a WingPropertyLine to every row of both property grids up front. SetProperty can
        // then call Init on each child.
        InitWiingPropertyLine(m_activatePropertyGrid.transform);
        InitWiingPropertyLine(m_promotePropertyGrid.transform);

        m_wingItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList(1401);


        m_onShowWingIdList = new List<int>();
        // Remembers the bottom container's starting local position before any tab logic runs.
        m_orgPos = m_promoteBottomContainer.transform.localPosition;
        m_isCloseByCloseBtn = false;
        m_showActivateQueue = new Queue<int>();

        lstWingEffect = new List<string>();
        m_isOnShowActivateWing = false;

        int indexOfInit = 0;
        m_callType = GameDefine_Globe.EPanelsCallType.Invalid;

        starObjArr[indexOfInit++] = m_star1;
        starObjArr[indexOfInit++] = m_star2;
        starObjArr[indexOfInit++] = m_star3;
        starObjArr[indexOfInit++] = m_star4;
        starObjArr[indexOfInit++] = m_star5;

        indexOfInit = 0;
        starEffectObjArr[indexOfInit++] = m_starEffect1;
        starEffectObjArr[indexOfInit++] = m_starEffect2;
        starEffectObjArr[indexOfInit++] = m_starEffect3;
        starEffectObjArr[indexOfInit++] = m_starEffect4;
        starEffectObjArr[indexOfInit++] = m_starEffect5;

        StringBuilder sqlstr = new StringBuilder();
        sqlstr.Remove(0, sqlstr.Length);

        m_wingData = GameManager.gameManager.PlayerDataPool.WingData;
        m_money = GameManager.gameManager.PlayerDataPool.Money;
        m_nowTexFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;

        // Lights the fantasy tab's red point (tab index 1) according to whether any wing can be
        // unlocked.
        ShowFantacyWingTabWingRedPoint(m_wingData.CheckUnLockWingBtnHint());

        m_onShowWingIdList = GetWingList();
        // Uses the server-side big level as the dictionary key. The key must exist in
        // m_KPJWingDict, or the indexer throws KeyNotFoundException.
        int currWingId = GetWingIdByBigLevel((int)m_wingData.WingBigLevel);
        m_currentWingIdIndex = GetIdxByWingId(currWingId);

        #region Spirit

        InitWingSpirit();

        #endregion

        GetCurrentConPurTab();
        UpdateBuyGiftObjState();
        // Calling OnEnable and Start here means event handlers are registered and the first tab is
        // built before Awake returns.
        OnEnable();
        Start();
        UIAnimationUtil.Animation_6(m_PromoteRTweenRoot, 280f, 0.3f);

        // Requests the one-second update timer from the base class.
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitWiingPropertyLine(Transform attrParent)
    {
        for (int i = 0; i < attrParent.childCount; i++)
        {
            CheckAndAddComp<WingPropertyLine>(attrParent.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// Every index refers to a fixed slot in the prefab's attribute list. If the prefab order
    /// changes, the wrong objects are bound, or an index throws. Button slot 8 is both the
    /// description-close button and m_disableBreakBtn.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList attributes = GetAttrList();

        m_levelUpPropItemCtrl = CheckAndAddComp<UIItemCtrl>(attributes.m_lstGameObj[1]);
        m_promotePropertyGrid = attributes.m_lstGameObj[2].GetComponent<UIGrid>();
        m_maxLevelSign = attributes.m_lstGameObj[3];

        m_star1 = attributes.m_lstGameObj[4];
        m_star2 = attributes.m_lstGameObj[5];
        m_star3 = attributes.m_lstGameObj[6];
        m_star4 = attributes.m_lstGameObj[7];
        m_star5 = attributes.m_lstGameObj[8];

        m_starEffect1 = attributes.m_lstGameObj[9];
        m_starEffect2 = attributes.m_lstGameObj[10];
        m_starEffect3 = attributes.m_lstGameObj[11];
        m_starEffect4 = attributes.m_lstGameObj[12];
        m_starEffect5 = attributes.m_lstGameObj[13];

        m_ComTitle = CheckAndAddComp<UICommonTitle>(attributes.m_lstGameObj[30]);

        m_ComTitle.Init((int)UIPanelDefine.UIPanelId.NewWingPanel, true, true, MONEYTYPE.MONEYTYPE_BindMoney,
      MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);

        m_tabsControl = CheckAndAddComp<UICommonRightDiamondTabs>(attributes.m_lstGameObj[15]);
        m_tabsControl.InitTabs(m_ComTitle, false);

        m_leftArrowBtn = attributes.m_lstGameObj[16];
        m_rightArrowBtn = attributes.m_lstGameObj[17];
        m_unActivatedSprite = attributes.m_lstGameObj[18];
        m_nowTexFakeObj = attributes.m_lstGameObj[19].GetComponent<UITexture>();

        m_WingName = attributes.m_lstGameObj[23].GetComponent<UILabel>();
        m_WingStep = attributes.m_lstGameObj[24].GetComponent<UILabel>();

        m_timeLabel = attributes.m_lstGameObj[27].GetComponent<UILabel>();
        m_normalBreakBtn = attributes.m_lstGameObj[33].GetComponent<UIButton>();
        m_CombatShow = CheckAndAddComp<CombatShow>(attributes.m_lstGameObj[35]);

        WingEffectRoot = attributes.m_lstGameObj[38];

        m_DelEffectParent = attributes.m_lstGameObj[40];
        // Clones slot 41 under m_DelEffectParent and then hides the parent. UpdateLevel turns the
        // parent off and on again to replay the cloned effect.
        NGUITools.AddChild(m_DelEffectParent, attributes.m_lstGameObj[41], false);
        m_DelEffectParent.SetActive(false);

        m_breakPropItemCtrl = CheckAndAddComp<UIItemCtrl>(attributes.m_lstGameObj[42]);

        m_NameEffect = attributes.m_lstGameObj[43];
        m_promotePanel = attributes.m_lstGameObj[44];
        m_breakBottomContainer = attributes.m_lstGameObj[45];
        m_promoteBottomContainer = attributes.m_lstGameObj[46];
        m_promoteTabPanel = attributes.m_lstGameObj[47];

        m_effectContainer = attributes.m_lstGameObj[52];
        RightTabBtns = attributes.m_lstGameObj[53];
        m_breakRedPoint = attributes.m_lstGameObj[55];
        m_activateRedPoint = attributes.m_lstGameObj[56];
        m_promoteRedPoint = attributes.m_lstGameObj[57];

        m_activateKPJPanel = attributes.m_lstGameObj[64];
        m_activatePropertyGrid = attributes.m_lstGameObj[65].GetComponent<UIGrid>();
        m_activateItemCtrl = CheckAndAddComp<UIItemCtrl>(attributes.m_lstGameObj[66]);

        m_ShengJiEffect = attributes.m_lstGameObj[76];
        m_ShengJiEffect.SetActive(false);

        m_PromoteRTweenRoot = attributes.m_lstGameObj[78];


        #region Spirit

        m_WSScrollView = attributes.m_lstGameObj[81].GetComponent<UIScrollView>();
        m_WSGrid = attributes.m_lstGameObj[82].GetComponent<UIGrid>();
        m_WingSpirit = attributes.m_lstGameObj[83];
        m_WingSpiritBtn = attributes.m_lstGameObj[84];

        starEmptyArr[0] = attributes.m_lstGameObj[85];
        starEmptyArr[1] = attributes.m_lstGameObj[86];
        starEmptyArr[2] = attributes.m_lstGameObj[87];
        starEmptyArr[3] = attributes.m_lstGameObj[88];
        starEmptyArr[4] = attributes.m_lstGameObj[89];

        #endregion
        #region 限购礼包

        m_BuyGiftObj = attributes.m_lstGameObj[91].GetComponent<UIButton>();
        // The null-conditional leaves m_BuyGiftTime null if the child path
        // "LabelPanelRoot/XianGouTimeLimit" is missing from the gift button.
        m_BuyGiftTime = m_BuyGiftObj.transform.Find("LabelPanelRoot/XianGouTimeLimit")?.GetComponent<UILabel>();
        m_BuyGiftObj.onClick.Add(new EventDelegate(BuyGiftBtnOnClick));
        #endregion

        m_leftArrowBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(LeftArrowBtnOnClick));
        m_rightArrowBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(RightArrowBtnOnClick));

        m_normalBreakBtn.onClick.Add(new EventDelegate(BreakBtnOnClick));

        attributes.m_lstUIButton[2].onClick.Add(new EventDelegate(ActivateBtnOnClick));
        attributes.m_lstUIButton[3].onClick.Add(new EventDelegate(PractiseByPropBtnOnClick));
        attributes.m_lstUIButton[8].onClick.Add(new EventDelegate(KPJDesctionCloseBtnOnClick));
        m_disableBreakBtn = attributes.m_lstUIButton[8];

        // itemRoot01 is created once and is handed, together with the spirit grid, to
        // NGUITools.HideChildren and NGUITools.GetChild in InitWingSpirit.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
    }

    /// <summary>
    /// Plays the click sound and forwards the close to the fantasy sub-panel. Nothing else happens
    /// if that prefab has not been loaded yet.
    /// </summary>
    public void KPJDesctionCloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);

        if (mWingFantasyPanel != null)
        {
            mWingFantasyPanel.KPJDesctionCloseBtnOnClick();
        }
    }

    public void ActivateBtnOnClick()
    {

    }

    /// <summary>
    /// Translates a big level into a transmog row id through m_KPJWingDict. For example, big level
    /// 2 returns the third row whose WingLevel is not -1.
    /// </summary>
    private int GetWingIdByBigLevel(int nBigLevel)
    {
        return m_KPJWingDict[nBigLevel].ID;
    }
    #endregion

    #region 1阶段（激活翅膀） = 通过任务等方式解锁后的1次进化
    /// <summary>
    /// Rebuilds the wing list and redraws the level with isInit true, so no star effects or delete
    /// effect are played. It then shows the model at m_currentWingIdIndex, which must be a valid
    /// index into the rebuilt list.
    /// </summary>
    private void PromoteInit()
    {
        m_onShowWingIdList = GetWingList();
        if (m_wingData == null)
        {
            return;
        }
        UpdateLevel(m_wingData.WingBigLevel, m_wingData.WingSmallLevel, true);

        int nWingId = m_onShowWingIdList[m_currentWingIdIndex];

        ShowKPJWing(true, nWingId);
        CheckRightArrowVisible(nWingId);
        ShowWingRedPoint(m_wingData.CheckWingBreakBtnHint());
    }

    /// <summary>
    /// 设置翅膀精灵的名字（刷新界面数据）
    /// </summary>
    /// <param name="spriteName"></param>
    private void SetCurWingSpriteNameById(int nWingId)
    {
        // Despite the summary above, this writes the name and step labels from the transmog row.
        // The row for nWingId must exist.
        Tab_WingTransmog trans = DataInstance<Tab_WingTransmog>.Instance.GetDataById(nWingId);
        UIManager.SetLabel(m_WingName, trans.Name);
        UIManager.SetLabel(m_WingStep, trans.WingStep);
    }

    /// <summary>
    /// The fake object is rebuilt only when the requested row's MenuFakeObjID differs from the
    /// model already shown. The name labels, current index and wing effect are refreshed only on
    /// that rebuild. Hiding hides both the model and its render texture.
    /// </summary>
    private void ShowKPJWing(bool bIsShow, int nWingId)
    {
        if (bIsShow)
        {
            Tab_WingTransmog wingTransLevel = DataInstance<Tab_WingTransmog>.Instance.GetDataById(nWingId);
            m_nowTexFakeObj.gameObject.SetActive(true);

            if (wingTransLevel != null && m_nowWingShow.FakeObjectById == null || (m_nowWingShow.FakeObjectById.Id != wingTransLevel.MenuFakeObjID))
            {
                m_nowWingShow.initFakeObject(wingTransLevel.MenuFakeObjID,
                                        GameManager.gameManager.ActiveScene.FakeObjTrans,
                                        GameDefine_Globe.EFakeObjType.MainPlayer,
                                        -1, -1, -1,
                                        -1, -1, -1, -1,
                                        EFakeObjActivityAvatarType.Type_UIShow);
                m_nowWingShow.HideWeapons();

                m_state = ePlayState.PLAY_INVALID;

                SetCurWingSpriteNameById(nWingId);

                m_currentWingIdIndex = GetIdxByWingId(nWingId);

                // Every effect group name created here is recorded once in lstWingEffect, so
                // OnDisable can remove each group by name.
                string wingEffect = wingTransLevel.FakeObjEffect;

                if (!string.IsNullOrEmpty(wingEffect))
                {
                    if (!lstWingEffect.Contains(wingEffect))
                    {
                        lstWingEffect.Add(wingEffect);
                    }

                    // The effect is loaded from "WSUIeffect/" plus the table's effect name and
                    // uses that name as its group. 2000 is passed as the last argument.
                    EffectManager.Instance.CreateEffect("WSUIeffect/" + wingEffect, WingEffectRoot, 0, wingEffect, 2000);
                }
            }
        }
        else if (m_nowWingShow != null)
        {
            m_nowWingShow.HideFakeObj();
            m_nowTexFakeObj.gameObject.SetActive(false);
        }
    }


    private int GetIdxByWingId(int nWingId)
    {
        return m_onShowWingIdList.IndexOf(nWingId);
    }

    /// <summary>
    /// Acts only when the locally tracked small level is at Max. It compares the given player level
    /// with the current row's LevelLimit. For example, with a LevelLimit of 60 and a level of 55,
    /// the disabled button is shown and its label is formatted from dictionary entry 1417 with 60.
    /// </summary>
    private void UpdateBreakBtnState(int level)
    {
        if (IsLocalCanBreak())
        {
            Tab_WingBase wData = WingData.GetWingDataByLevel(m_bigLevel, m_smallgLevel);

            if (wData == null)
            {
                return;
            }

            bool canBreak = level >= wData.LevelLimit;
            m_normalBreakBtn.enabled = canBreak;
            m_normalBreakBtn.gameObject.SetActive(canBreak);

            m_disableBreakBtn.enabled = !canBreak;
            m_disableBreakBtn.gameObject.SetActive(!canBreak);

            if (!canBreak)
            {
                UILabel text = m_disableBreakBtn.gameObject.transform.Find("Label").GetComponent<UILabel>();
                if (text != null)
                {
                    text.text = StrDictionary.GetClientDictionaryString(1417, wData.LevelLimit);
                }
            }
        }
    }

    private void ShowMaxLevelSign(bool isMaxLevel)
    {
    }

    //翅膀是否达到满级
    public bool IsLocalAllFullLevel()
    {
        // Uses the locally tracked m_bigLevel and m_smallgLevel, not the server-side levels that
        // m_wingData.IsAllFullLevel checks.
        return (int)m_bigLevel >= m_wingData.GetMaxLevel() && (int)m_smallgLevel >= (int)eWingSmallLevel.Max;
    }

    //周转的地方
    private bool IsLocalCanBreak()
    {
        // A wing can break through only once all stars of its big level are filled, meaning the
        // small level has reached Max.
        return (int)m_smallgLevel >= (int)eWingSmallLevel.Max;
    }

    /// <summary>
    /// Main redraw for the level-up tab, also reached through Event_UpdateWingPromoteLevel. It
    /// stores the new levels, redraws the stars, plays gain effects when not initialising, picks
    /// the max, break or promote bottom view, refreshes the cost items and finally the combat power
    /// and property table.
    /// </summary>
    private void UpdateLevel(eWingBigLevel bigLevel, eWingSmallLevel smallLevel, bool isInit = false)
    {
        GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;

        eWingSmallLevel preSmallLevel;

        StringBuilder sb = new StringBuilder();

        // The previous small level must be read before the fields are overwritten, because the
        // effect loop below starts from it.
        preSmallLevel = m_smallgLevel;

        m_bigLevel = bigLevel;
        m_smallgLevel = smallLevel;

        Tab_WingBase wCurData = WingData.GetWingDataByLevel(m_bigLevel, m_smallgLevel);

        // If there is no table row for these levels, the method returns right after storing them,
        // and the previous star display remains on screen.
        if (wCurData == null)
        {
            return;
        }


        // Lights every star up to smallLevel and the single empty-star hint on the next slot. At
        // Max, no empty hint matches, so none is shown.
        for (eWingSmallLevel i = eWingSmallLevel.FIRST; i <= eWingSmallLevel.Max; ++i)
        {
            starObjArr[(int)i - 1].SetActive((i <= smallLevel));
            starEffectObjArr[(int)i - 1].SetActive(false);

            starEmptyArr[(int)i - 1].SetActive(i == smallLevel + 1);
        }

        // Gain effects play only for a real change outside initialisation. For example, going from
        // 2 to 4 stars turns on the star effects for slots 3 and 4.
        if (!isInit && preSmallLevel != m_smallgLevel)
        {
            //全部关掉
            for (eWingSmallLevel i = eWingSmallLevel.FIRST; i <= preSmallLevel; ++i)
            {
                starEffectObjArr[(int)i - 1].SetActive(false);
            }

            // After a breakthrough, the previous level is Max while the new one is low. Resetting
            // to INVALID makes the loop start at INVALID + 1 instead of past Max.
            if (preSmallLevel >= eWingSmallLevel.Max)
            {
                preSmallLevel = eWingSmallLevel.INVALID;
            }

            sb.Remove(0, sb.Length);
            sb.Append("WSUIeffect/")
                .Append(EFFECT_NAME_STAR);


            //打开需要的
            for (eWingSmallLevel i = preSmallLevel + 1; i <= smallLevel; ++i)
            {
                GameObject obj = starEffectObjArr[(int)i - 1];
                obj.SetActive(true);

                // Turning the object off and then on restarts the level-up effect each time.
                m_ShengJiEffect.SetActive(false);
                m_ShengJiEffect.SetActive(true);

                // The gain sound is skipped when the new small level is FIRST.
                if (smallLevel != eWingSmallLevel.FIRST)
                {
                    GameManager.gameManager.SoundManager.PlaySoundEffect(22022);
                }

                // The star effect is instantiated only once per slot. Later gains just reactivate
                // the existing child.
                if (obj.transform.childCount == 0)
                {
                    EffectManager.Instance.CreateEffect(sb.ToString(), obj, 0, EFFECT_NAME_STAR, 2000);
                }
            }
        }

        // At the overall maximum, both bottom containers are hidden and the max sign is shown.
        // CommonSetProperty sets the max sign again afterwards.
        if ((int)bigLevel >= m_wingData.GetMaxLevel() && (int)smallLevel >= (int)eWingSmallLevel.Max)
        {
            m_breakBottomContainer.SetActive(false);
            m_promoteBottomContainer.SetActive(false);
            ShowWingRedPoint(m_wingData.CheckWingBreakBtnHint());
            GameManager.gameManager.UpAndRedPointManager.CheckWingLevelUp();

            m_promoteBottomContainer.SetActive(false);
            m_maxLevelSign.SetActive(true);
        }
        else
        {
            m_maxLevelSign.SetActive(false);
            // A full set of stars below the overall maximum switches the bottom area to the break
            // container and refreshes the break button against the player's level.
            if ((int)smallLevel >= (int)eWingSmallLevel.Max && IsLocalCanBreak())
            {
                UpdateBreakBtnState(GameManager.gameManager.PlayerDataPool.AttrData.Level);
                m_promoteBottomContainer.SetActive(false);
                m_breakBottomContainer.SetActive(true);
                ShowWingRedPoint(m_wingData.CheckWingBreakBtnHint());
                GameManager.gameManager.UpAndRedPointManager.CheckWingLevelUp();

            }
            else
            {
                m_promoteBottomContainer.SetActive(true);
                m_breakBottomContainer.SetActive(false);
            }
            UpdateCostItem(false);
            if (!isInit)
            {
                // Off-then-on replays the effect that SetAttributes cloned under
                // m_DelEffectParent.
                m_DelEffectParent.SetActive(false);
                m_DelEffectParent.SetActive(true);
            }
        }

        // CommonSetProperty runs last. It decides m_maxLevelSign from whether a next row exists,
        // overriding the earlier branches.
        int combat = WingFantasyPanel.CalcCombatPower(wCurData);
        m_CombatShow.SetCombat(combat, false, true);
        CommonSetProperty(wCurData, isInit);

        sb = null;
    }



    /// <summary>
    /// The next row is the next small level inside the same big level or, at Max, FIRST of the next
    /// big level. The table compares m_wingData.WinBaseData with that row, and a missing next row
    /// marks the wing as maxed.
    /// </summary>
    private void CommonSetProperty(Tab_WingBase wbCurrentSmallLevel, bool isInit)
    {
        ShowWingRedPoint(m_wingData.CheckWingBreakBtnHint());

        StringBuilder sb = new StringBuilder();
        Tab_WingBase wNextData = null;

        if ((int)m_smallgLevel < (int)eWingSmallLevel.Max)
        {
            wNextData = WingData.GetWingDataByLevel(m_bigLevel, (eWingSmallLevel)((int)m_smallgLevel + 1));
        }
        else
        {
            wNextData = WingData.GetWingDataByLevel((eWingBigLevel)((int)m_bigLevel + 1), eWingSmallLevel.FIRST);
        }

        SetProperty(m_wingData.WinBaseData, wNextData, m_promotePropertyGrid, null, isInit);

        bool canLevelUp = wNextData != null;
        m_maxLevelSign.SetActive(!canLevelUp);
    }

    /// <summary>
    /// Fills each grid row by child index. Rows 0 to 2 show attributes, rows 3 to 5 show fly speed,
    /// quicken speed and power max, and row 6 shows the transmog AvatarExp. Rows past 6 get empty
    /// text. When row 6 is reached with vWingTrans null, the method returns before Init and
    /// Reposition.
    /// </summary>
    public void SetProperty(Tab_WingBase vCurrWingBase, Tab_WingBase vNextWingBase, UIGrid vGridContainer, Tab_WingTransmog vWingTrans = null, bool isInit = true)
    {
        WingPropertyLine wingLine;
        string attrName = string.Empty;
        string valueText = string.Empty;
        string valueDifference = string.Empty;
        int nextDifference = 0;



        string timeStr = StrDictionary.GetClientDictionaryString(1312);



        for (int index = 0, count = vGridContainer.transform.childCount; index < count; index++)
        {
            attrName = string.Empty;
            valueText = string.Empty;
            valueDifference = string.Empty;

            wingLine = CheckAndAddComp<WingPropertyLine>(vGridContainer.transform.GetChild(index).gameObject);

            switch (index)
            {
                case 0:
                    attrName = UIManager.GetAttrNameById(vCurrWingBase.Attribute0ID);

                    valueText = UIManager.GetAttrValueTxt(vCurrWingBase.Attribute0Value, (EPropertyType)vCurrWingBase.Attribute0ID);

                    // A gain is shown only when the next value is strictly higher. For example,
                    // 100 becoming 130 shows "+" with 30 formatted for that attribute type. A drop
                    // or no change leaves the gain text empty.
                    if (vNextWingBase != null)
                    {
                        nextDifference = vNextWingBase.Attribute0Value - vCurrWingBase.Attribute0Value;

                        if (nextDifference > 0)
                        {
                            valueDifference = "+" + UIManager.GetAttrValueTxt(nextDifference, (EPropertyType)vCurrWingBase.Attribute0ID);
                        }
                    }


                    break;

                case 1:
                    attrName = UIManager.GetAttrNameById(vCurrWingBase.Attribute1ID);

                    valueText = UIManager.GetAttrValueTxt(vCurrWingBase.Attribute1Value, (EPropertyType)vCurrWingBase.Attribute1ID);

                    if (vNextWingBase != null)
                    {
                        nextDifference = vNextWingBase.Attribute1Value - vCurrWingBase.Attribute1Value;

                        if (nextDifference > 0)
                        {
                            valueDifference = "+" + UIManager.GetAttrValueTxt(nextDifference, (EPropertyType)vCurrWingBase.Attribute1ID);
                        }
                    }
                    break;

                case 2:
                    attrName = UIManager.GetAttrNameById(vCurrWingBase.Attribute2ID);

                    valueText = UIManager.GetAttrValueTxt(vCurrWingBase.Attribute2Value, (EPropertyType)vCurrWingBase.Attribute2ID);

                    if (vNextWingBase != null)
                    {
                        nextDifference = vNextWingBase.Attribute2Value - vCurrWingBase.Attribute2Value;

                        if (nextDifference > 0)
                        {
                            valueDifference = "+" + UIManager.GetAttrValueTxt(nextDifference, (EPropertyType)vCurrWingBase.Attribute2ID);
                        }
                    }
                    break;

                case 3:
                    attrName = StrDictionary.GetClientDictionaryString(1667111);

                    valueText = vCurrWingBase.FlySpeed.ToString();

                    if (vNextWingBase != null)
                    {
                        // The int cast drops any fractional part of the speed difference before it
                        // is compared and displayed.
                        nextDifference = (int)(vNextWingBase.FlySpeed - vCurrWingBase.FlySpeed);

                        if (nextDifference > 0)
                        {
                            valueDifference = "+" + nextDifference.ToString();
                        }
                    }
                    break;

                case 4:
                    attrName = StrDictionary.GetClientDictionaryString(1667112);

                    valueText = vCurrWingBase.QuickenFlySpeed.ToString();

                    if (vNextWingBase != null)
                    {
                        nextDifference = (int)(vNextWingBase.QuickenFlySpeed - vCurrWingBase.QuickenFlySpeed);

                        if (nextDifference > 0)
                        {
                            valueDifference = "+" + nextDifference.ToString();
                        }
                    }
                    break;


                case 5:
                    attrName = StrDictionary.GetClientDictionaryString(1667113);

                    valueText = vCurrWingBase.WingPowerMax.ToString();

                    if (vNextWingBase != null)
                    {
                        nextDifference = vNextWingBase.WingPowerMax - vCurrWingBase.WingPowerMax;

                        if (nextDifference > 0)
                        {
                            valueDifference = "+" + nextDifference.ToString();
                        }
                    }
                    break;

                case 6:
                    attrName = StrDictionary.GetClientDictionaryString(1667114);
                    if (vWingTrans == null)
                    {
                        return;
                    }
                    valueText = vWingTrans.AvatarExp.ToString();
                    break;
            }

            //没有箭头的添加彩色箭头
            if (!vGridContainer.transform.GetChild(index).Find("Arrow").gameObject.activeSelf &&
                !string.IsNullOrEmpty(valueDifference))
            {
                //播放箭头动画
                for (int i = 0; i < vGridContainer.transform.childCount; i++)
                {
                    TweenPosition tp = vGridContainer.transform.GetChild(i).Find("Arrow").GetComponent<TweenPosition>();
                    tp.enabled = false;
                    tp.tweenFactor = 0;
                    tp.enabled = true;
                }
            }

            wingLine.Init(attrName, valueText, valueDifference, isInit: isInit);
        }

        vGridContainer.Reposition();
    }
    #endregion

    #region 翅膀钻研阶段
    /// <summary>
    /// When the panel was not opened for a prop unlock, it restores the last cached tab or defaults
    /// to LevelUpTab. For a prop unlock, every content panel is hidden. The name effect is cloned
    /// under the wing name label in both cases.
    /// </summary>
    void Start()
    {
        if (!m_bIsPropUnLock)
        {
            int cacheUIInfo = UIManager.GetCacheUIInfo();
            if (cacheUIInfo >= 0)
            {
                SwitchTab((TabType)cacheUIInfo, true);
            }
            else
            {
                SwitchTab(TabType.LevelUpTab, true);
            }
        }
        else
        {
            m_promotePanel.SetActive(false);
            if (mWingFantasyPanel != null)
            {
                mWingFantasyPanel.Show(false);
            }
            m_activateKPJPanel.SetActive(false);
            m_promoteTabPanel.SetActive(false);
        }

        NGUITools.AddChild(m_WingName.gameObject, m_NameEffect, false);
    }

    private void SwitchTab(TabType type, bool bInit = false)
    {
        SetActiveContentTab(type, bInit);
    }

    private void SwitchPanelActiveById(int id)
    {
        SwitchTab((TabType)id);
    }

    #endregion

    #region UI响应

    /// <summary>
    /// The flag is set before CloseUI so that OnDisable can see the close came from the button and
    /// clear SelectedWingId. The fired Event_ChangeShader also reaches this panel's ChangeShader.
    /// </summary>
    public void CloseBtnOnClick()
    {
        m_isCloseByCloseBtn = true;

        CEventManager.Instance.FireEvent(EEventType.Event_ChangeShader);

        UIManager.CloseUI((int)UIPanelDefine.UIPanelId.NewWingPanel);

        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
    }

    /// <summary>
    /// Records the tab, then shows one tab's content and hides the other's. It then caches the tab
    /// index for the next open and syncs the tab control's highlight.
    /// </summary>
    void SetActiveContentTab(TabType tabIndex, bool bInit)
    {
        m_currentTabIndex = tabIndex;


        switch (tabIndex)
        {
            case TabType.LevelUpTab:
                {
                    if (mWingFantasyPanel != null)
                    {
                        mWingFantasyPanel.Show(false);
                    }
                    m_promoteTabPanel.SetActive(true);
                    SetWingSpiritActive(true);

                    // PromoteInit runs after m_promoteTabPanel is activated, because
                    // UpdateCostItem checks that panel's activeSelf to decide which cost view to
                    // refresh.
                    PromoteInit();

                    m_activateKPJPanel.SetActive(false);
                    m_promotePanel.SetActive(true);

                    break;
                }
            case TabType.FantasyWingTab:
                {
                    m_ShengJiEffect.SetActive(false);

                    m_promoteTabPanel.SetActive(false);
                    SetWingSpiritActive(false);

                    m_state = ePlayState.PLAY_INVALID;

                    if (mWingFantasyPanel != null)
                    {
                        mWingFantasyPanel.Show(true);
                        mWingFantasyPanel.FillScrollView(m_CurType);
                    }
                    else
                    {
                        // The resource path is the UI directory for "Wing/WingFantasyPanel"
                        // followed by "Wing/WingFantasyPanel". The builder is recycled once the
                        // string has been taken.
                        StringBuilder sb = MyStrBuilder.Get();

                        sb.Append(UIManager.GetUIDir("Wing/WingFantasyPanel"));

                        sb.Append("Wing/WingFantasyPanel");
                        string resName = sb.ToString();
                        MyStrBuilder.Recycle(sb);
                        // The prefab loads asynchronously. If a sub-panel has appeared in the
                        // meantime, the new instance is destroyed. Otherwise it is parented under
                        // this panel's first child and handed the shared effect root, combat
                        // display, name effect and wing model before its list is filled.
                        PrefabLoadTask task = new PrefabLoadTask(resName, (GameObject instGo, object arg1, object arg2, object warg3) =>
                        {
                            if (mWingFantasyPanel != null)
                            {
                                Destroy(instGo);
                                return;
                            }
                            UIChecker.SetParent(instGo, transform.GetChild(0).gameObject);

                            mWingFantasyPanel = CheckAndAddComp<WingFantasyPanel>(instGo);

                            mWingFantasyPanel.SetWingEffectRoot(WingEffectRoot);

                            mWingFantasyPanel.SetCombatShow(m_CombatShow);

                            mWingFantasyPanel.AddEffectToName(m_NameEffect);

                            mWingFantasyPanel.SetNowWingShow(m_nowWingShow);

                            mWingFantasyPanel.FillScrollView(m_CurType);


                        }, gameObject);

                        GameManager.gameManager.ABManager.AddLoadTask(task);
                    }

                    // Switching to the fantasy tab also starts any queued activation popup.
                    StartShowActivateWingPanel();

                    break;
                }
        }

        UIManager.AddCacheUIInfo((int)m_currentTabIndex);

        if (m_tabsControl != null)
        {
            m_tabsControl.SwitchTab((int)tabIndex);
        }

    }

    /// <summary>
    /// Maps a tab name to its TabType. Any other string gives InvalidTab.
    /// </summary>
    private TabType GetTabType(string tab_Name)
    {
        switch (tab_Name)
        {
            case "LevelUpTab": return TabType.LevelUpTab;

            case "FantasyWingTab": return TabType.FantasyWingTab;

            default: return TabType.InvalidTab;
        }
    }
    //点击潜能丹的时候，如果不满足条件，就提示 如果满足 直接发送   
    public void BreakBtnOnClick()
    {


        // The checks run in order against server-side levels. Full level shows tip 1309, and stars
        // below Max show 1307. Otherwise the BREAK request is sent if the bag holds at least
        // BreakItem of BreakItemID; for example, it needs 3 and owns 2, so the item control's
        // click is triggered instead.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        #region BreakCondition


        if (m_wingData.IsAllFullLevel())
        {
            MessageTipManager.ShowTips(1309);

            return;
        }

        if ((int)m_wingData.WingSmallLevel < (int)eWingSmallLevel.Max)
        {
            MessageTipManager.ShowTips(1307);
            return;
        }

        Tab_WingBase wData = WingData.GetWingDataByLevel(m_wingData.WingBigLevel, m_wingData.WingSmallLevel);
        if (wData != null)
        {
            //重申协议，满足洗练条件后 只有用户自己点击洗练进阶的时候才去判断潜能丹数量是否够 够就直接发走洗练进阶协议 不够的话就弹出引导购买潜能丹的提示
            if (MyBag.GetItemCountByDataId(wData.BreakItemID) >= wData.BreakItem)
            {
                SendPromoteMsg(OprType.BREAK); 
            }
            else
            {
                if (DataInstance<Tab_CommonItem>.Instance.GetDataById(wData.BreakItemID) == null)
                {
                    return;
                }
                m_breakPropItemCtrl.BtnOnClickNoneBtn();
            }
        }

        #endregion
    }

    //确认潜能丹材料不满足
    private void ConfirmBreakMaterialShortage()
    {
        // A bag with no free space shows tip 11624 and does not open the shop. Otherwise the shop
        // opens for the break item.
        if (MyBag.GetCanContainerSize() <= 0)
        {
            MessageTipManager.ShowTips(11624);
            return;
        }

        Tab_WingBase wData = WingData.GetWingDataByLevel(m_wingData.WingBigLevel, m_wingData.WingSmallLevel);

        if (wData != null)
        {
            int haveCount = MyBag.GetItemCountByDataId(wData.BreakItemID);

            ShopHelper.OpenShopBuyItemById(wData.BreakItemID);
        }

    }


    /// <summary>
    /// Both checks always run, so both tips can appear together. Promotion is allowed only when the
    /// wing is neither fully levelled nor waiting for a breakthrough.
    /// </summary>
    private bool CommonCheck()
    {
        #region PromoteCondition

        bool canPromote = true;

        //翅膀最大值
        if (m_wingData.IsAllFullLevel())
        {
            canPromote = false;
            MessageTipManager.ShowTips(1309);
        }

        //满级一阶
        if (m_wingData.IsCanBreak())
        {
            canPromote = false;
            MessageTipManager.ShowTips(1310);
        }
        #endregion

        return canPromote;
    }

    //主要协议发送
    private void SendPromoteMsg(OprType type)
    {
        // The request carries only the operation type, such as USE_PROP or BREAK. The item checks
        // before it happen only on the client.
        CG_WingPractise_Ask msg = new CG_WingPractise_Ask();     
        msg.type = (int)type;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void PlayBreakTipsEffect()
    {
    }

    /// <summary>
    /// Continues with the next queued activation popup, if any.
    /// </summary>
    private void BreakTipsPlayOver()
    {
        StartShowActivateWingPanel();
    }

    //点击进阶 协议相关
    public void PractiseByPropBtnOnClick()
    {
        // After CommonCheck, the bag count of PayItemID is compared with PayItem. When short, tip
        // 1305 is shown, and then either a gift purchase request is sent (gift button hidden but
        // gift boxes allowed) or the cost item's click is triggered.
        if (!CommonCheck())
        {
            return;
        }


        if (MyBag.GetItemCountByDataId(m_wingData.WinBaseData.PayItemID) < m_wingData.WinBaseData.PayItem)
        {
            MessageTipManager.ShowTips(1305);
            if (!CanShowBuyGift() && Utils.CanShowGiftBox())
            {
                SendBuyGiftMsg();
            }
            else
            {
                m_levelUpPropItemCtrl.BtnOnClickNoneBtn();
            }
        }
        else
        {
            SendPromoteMsg(OprType.USE_PROP);
        }


    }



    /// <summary>
    /// Opens the shop for the promotion cost item.
    /// </summary>
    private void ConfirmPractiseMaterialShortage()
    {
        MyBag.GetItemCountByDataId(m_wingData.WinBaseData.PayItemID);
        ShopHelper.OpenShopBuyItemById(m_wingData.WinBaseData.PayItemID);
    }


    /// <summary>
    /// Only the first parameter is used. It is multiplied by 10 to pick the exchange-shop tab; for
    /// example, 12 fires 120.
    /// </summary>
    private void OnShowShopPanel(bool bSucc, object[] param)
    {
        if (null != param && param.Length != 0)
        {
            int iID = Convert.ToInt32(param[0]);

            CEventManager.Instance.FireEvent<int>(EEventType.Event_ExShopBuyTab, iID * 10);
        }
    }

    private void HideIntroTipsPanel()
    {
    }

    #endregion

    #region 显示道具相关

    /// <summary>
    /// Builds an item view from the pay item's table row with the owned count, and sets PayItem as
    /// the needed amount. It returns early if the row is missing.
    /// </summary>
    private void UpdatePromoteCostItem()
    {
        Tab_CommonItem item = null;

        int itemCount = 0;

        item = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_wingData.WinBaseData.PayItemID);

        if (item == null)
        {
            return;
        }

        itemCount = MyBag.GetItemCountByDataId(m_wingData.WinBaseData.PayItemID);

        Games.Item.CItem infoNeed = new Games.Item.CItem();
        infoNeed.ItemId = item.Id;
        infoNeed.ItemCount = itemCount;

        m_levelUpPropItemCtrl.SetNeedCount(m_wingData.WinBaseData.PayItem, true, false);
        m_levelUpPropItemCtrl.ChangeItem(infoNeed, m_wingItemCtrlBitNum);
        m_levelUpPropItemCtrl.SetBtnOnClickNoneBtn();

        m_levelUpItemId = item.Id;
    }


    /// <summary>
    /// Updates only while the local small level is at Max. The break item's Tab_CommonItem row must
    /// exist, because item.Id is read without a check.
    /// </summary>
    private void UpdateBreakCostItem()
    {
        Tab_CommonItem item = null;
        CItem infoNeed;

        if (IsLocalCanBreak())
        {
            Tab_WingBase wData = WingData.GetWingDataByLevel(m_bigLevel, m_smallgLevel);

            if (wData != null)
            {
                item = DataInstance<Tab_CommonItem>.Instance.GetDataById(wData.BreakItemID);

                int itemCount = MyBag.GetItemCountByDataId(wData.BreakItemID);

                infoNeed = new Games.Item.CItem();
                infoNeed.ItemId = item.Id;
                infoNeed.ItemCount = itemCount;

                m_breakPropItemCtrl.SetShowGetWay(true);
                m_breakPropItemCtrl.SetNeedCount(wData.BreakItem, true, false);
                m_breakPropItemCtrl.ChangeItem(infoNeed, m_wingItemCtrlBitNum);
                m_breakPropItemCtrl.SetBtnOnClickNoneBtn();

                m_breakItemId = item.Id;
            }
        }
    }

    /// <summary>
    /// isUse is ignored. While the level-up tab is visible, both promote and break costs are
    /// refreshed. Otherwise, the loaded sub-panel is given m_currentWingTableItem.
    /// </summary>
    private void UpdateCostItem(bool isUse = false)
    {
        //右边的物品面板数据
        if (m_promoteTabPanel.activeSelf)
        {
            UpdatePromoteCostItem();
            //潜能丹
            UpdateBreakCostItem();
        }
        else if (mWingFantasyPanel != null)
        {
            mWingFantasyPanel.SetUnLockInfo(m_currentWingTableItem);
        }
    }

    #endregion

    #region 幻翼相关

    private int GetWingOrderId(int nWingId)
    {
        // Integer division removes the last two decimal digits before the modulo. For example,
        // 12345 gives 123.
        return (nWingId / 100) % 1076000;
    }

    private void SetPanelCallType(GameDefine_Globe.EPanelsCallType type)
    {
        m_callType = type;
    }

    private void PlayerBreakEffect()
    {
        CheckUnLockWingOnWingLvlUp();
    }

    //突破之后如果有属性解锁就提示玩家,通过监听进阶失败的通知事件处理
    private void CheckUnLockWingOnWingLvlUp()
    {
        // Enqueues the first transmog row that unlocks on reaching the player's current wing base
        // row, with the prop-unlock flag false. At most one wing is queued per call.
        List<Tab_WingTransmog> wingTransList = DataInstance<Tab_WingTransmog>.Instance.ListData;
        if (wingTransList == null || wingTransList.Count == 0)
        {
            return;
        }

        Tab_WingBase currWingInfo = m_wingData.WinBaseData;
        if (currWingInfo == null)
        {
            return;
        }
        for (int i = 0; i < wingTransList.Count; i++)
        {
            if (wingTransList[i].UnlockType == (int)WingData.eWingUnlockType.CondWingLvlUp && wingTransList[i].UnlockID == currWingInfo.ID)
            {
                EnqueueActivateWing(wingTransList[i].ID, false);
                break;
            }
        }
    }

    /// <summary>
    /// Overwrites m_bIsPropUnLock for the whole panel, then tries to start the popup immediately.
    /// </summary>
    private void EnqueueActivateWing(int nWingId, bool bIsPropUnLock)
    {
        m_bIsPropUnLock = bIsPropUnLock;
        m_showActivateQueue.Enqueue(nWingId);
        StartShowActivateWingPanel();
    }

    private void StartShowActivateWingPanel()
    {
        // Starts a popup only when none is showing. The busy flag stays set until
        // ConfirmWingBtnOnClick clears it. With an empty queue, it calls PlayBreakTipsEffect.
        if (!m_isOnShowActivateWing && m_showActivateQueue.Count > 0)
        {
            m_isOnShowActivateWing = true;

            int nextWingId = m_showActivateQueue.Dequeue();

            ShowActivateWingPanel(nextWingId);
        }
        else
        {
            PlayBreakTipsEffect();
        }
    }

    /// <summary>
    /// Counts down once per second, rewriting the label through dictionary entry 11173, then
    /// confirms. For example, a wait of 3 shows 3, 2, 1 and 0, and then calls
    /// ConfirmWingBtnOnClick.
    /// </summary>
    private IEnumerator AutoClickAfterWait(int WaitTime)
    {
        m_timeLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11173, WaitTime);
        int LeftTime = WaitTime;
        for (int i = 0; i < WaitTime; i++)
        {
            yield return new WaitForSeconds(1.0f);
            LeftTime--;
            m_timeLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11173, LeftTime);
        }

        ConfirmWingBtnOnClick();
    }

    /// <summary>
    /// Opens the popup panel, and only once it is shown fires the event that passes the wing id and
    /// ConfirmWingBtnOnClick as the close callback, which advances the queue. When reached directly
    /// through Event_ShowActivateWingPanel, the busy flag is not set.
    /// </summary>
    private void ShowActivateWingPanel(int nWingId)
    {
        UIManager.ShowUI((int)UIPanelDefine.UIPanelId.NewWingPanelNext, (flag, param) =>
        {
            CEventManager.Instance.FireEvent<int, GetNewModelType, GetNewModelUILogic.VoidDel>(EEventType.Event_ShowGetNewModelUI, nWingId, GetNewModelType.NewModel_Wing, ConfirmWingBtnOnClick);
        });
    }

    /// <summary>
    /// A request to show is ignored entirely once the wing is fully levelled. Tab 0's red point is
    /// also lit when type 4 soul stones have one. The break and promote points follow
    /// CheckWingBreakBtnHint, whatever isShow is.
    /// </summary>
    private void ShowWingRedPoint(bool isShow)
    {
        if (isShow)
        {
            if (m_wingData.IsAllFullLevel())
            {
                return;
            }
        }

        UIChecker.SetActive(m_tabKPJRedPoint, isShow);

        if (m_tabsControl != null)
        {
            bool showSoulStoneRedPoint = GameManager.gameManager.PlayerDataPool.m_PetSoulStoneData.CanShowRedPoint(4);
            m_tabsControl.SetRedPointState(0, isShow || showSoulStoneRedPoint);
        }

        if ((int)m_smallgLevel >= (int)eWingSmallLevel.Max)
        {
            m_breakRedPoint.SetActive(m_wingData.CheckWingBreakBtnHint());
        }
        else
        {
            m_promoteRedPoint.SetActive(m_wingData.CheckWingBreakBtnHint());
            m_breakRedPoint.SetActive(false);
        }
    }

    /// <summary>
    /// Ignored until the base class reports IsInited. After a prop unlock, it closes the panel.
    /// Otherwise it releases the busy flag, starts the next queued popup, and refreshes the current
    /// tab's wing view only if no new popup started. The fantasy branch needs the sub-panel to be
    /// loaded.
    /// </summary>
    public void ConfirmWingBtnOnClick()
    {
        if (!IsInited)
        {
            return;
        }

        if (m_bIsPropUnLock)
        {
            UIManager.CloseUI((int)UIPanelDefine.UIPanelId.NewWingPanel);
            return;
        }

        m_onShowWingIdList = GetWingList();

        m_isOnShowActivateWing = false;

        StartShowActivateWingPanel();

        if (m_currentTabIndex == TabType.LevelUpTab)
        {
            if (!m_isOnShowActivateWing)
            {
                int currWingId = GetWingIdByBigLevel((int)m_bigLevel);
                ShowKPJWing(true, currWingId);
                CheckRightArrowVisible(currWingId);
            }
        }
        else
        {
            if (!m_isOnShowActivateWing)
            {
                mWingFantasyPanel.ShowFantacyWing(true);
            }
        }
    }
    #endregion

    #region 按钮方法

    /// <summary>
    /// Example: rows A (owned), B (WingLevel -1), C (not owned), D (owned), E (not owned) give [A,
    /// D, C]. The last entry is the preview of the next wing still to unlock.
    /// </summary>
    private List<int> GetWingList()
    {
        List<Tab_WingTransmog> wingTransList = DataInstance<Tab_WingTransmog>.Instance.ListData;
        List<int> wingList = new List<int>();
        for (int i = 0; i < wingTransList.Count; i++)
        {
            if (wingTransList[i].WingLevel != -1 && m_wingData.GetWingUnit(wingTransList[i].ID) != null)
            {
                wingList.Add(wingTransList[i].ID);
            }
        }

        //获取下一个未解锁的翅膀
        for (int i = 0; i < wingTransList.Count; i++)
        {
            if (wingTransList[i].WingLevel != -1 && m_wingData.GetWingUnit(wingTransList[i].ID) == null)
            {
                wingList.Add(wingTransList[i].ID);
                break;
            }
        }

        return wingList;
    }

    public void LeftArrowBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Stops at the first entry. The click sound still plays on ignored clicks.
        if (m_currentWingIdIndex <= 0)
        {
            return;
        }

        if (m_onShowWingIdList.Count <= 0)
        {
            return;
        }

        m_currentWingIdIndex--;

        int nWingId = m_onShowWingIdList[m_currentWingIdIndex];
        ShowKPJWing(true, nWingId);
        CheckRightArrowVisible(nWingId);
    }

    /// <summary>
    /// An index of -1 also shows the left arrow. A wing that is not owned hides the right arrow and
    /// the spirit panel and shows the locked sprite. Since such a wing is always the last list
    /// entry, browsing cannot pass it.
    /// </summary>
    private void CheckRightArrowVisible(int nWingId)
    {
        m_leftArrowBtn.SetActive(m_currentWingIdIndex != 0);

        if (m_wingData.GetWingUnit(nWingId) == null)
        {
            m_rightArrowBtn.SetActive(false);
            m_unActivatedSprite.SetActive(true);

            SetWingSpiritActive(false);
        }
        else
        {
            m_unActivatedSprite.SetActive(false);

            SetWingSpiritActive(true);

            if (m_currentWingIdIndex == m_onShowWingIdList.Count - 1)
            {
                m_rightArrowBtn.SetActive(false);
            }
            else
            {
                m_rightArrowBtn.SetActive(true);
            }
        }

    }

    public void RightArrowBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_currentWingIdIndex < 0)
        {
            return;
        }

        if (m_onShowWingIdList.Count <= 0)
        {
            return;
        }

        // The last list entry is the furthest the right arrow can reach.
        if (m_currentWingIdIndex >= m_onShowWingIdList.Count - 1)
        {
            return;
        }

        m_currentWingIdIndex++;

        int nWingId = m_onShowWingIdList[m_currentWingIdIndex];
        ShowKPJWing(true, nWingId);
        CheckRightArrowVisible(nWingId);
    }
    #endregion

    #region 翅膀选择面板界面

    /// <summary>
    /// Tab 1 is the fantasy-wing tab. The sub-panel's wing display refreshes only while that tab is
    /// current and a wing table item is set.
    /// </summary>
    private void ShowFantacyWingTabWingRedPoint(bool bShow)
    {
        if (m_tabsControl != null)
        {
            m_tabsControl.SetRedPointState(1, bShow);
        }

        if (m_currentTabIndex == TabType.FantasyWingTab && null != m_currentWingTableItem)
        {
            mWingFantasyPanel.UpdateFantasyWingShow(m_currentWingTableItem.m_wtm.ID);
        }
    }
    #endregion

    /// <summary>
    /// Registers the panel's event handlers. OnDisable must remove the same list with the same
    /// delegate types, or handlers stay attached after the panel closes.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<eWingBigLevel, eWingSmallLevel, int>(EEventType.Event_UpdateWingPromoteProgress, UpdatePromoteProgress);
        CEventManager.Instance.RegisterEvent<eWingBigLevel, eWingSmallLevel, bool>(EEventType.Event_UpdateWingPromoteLevel, UpdateLevel);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_UpdateWingPromoteItemCost, UpdateCostItem);
        CEventManager.Instance.RegisterEvent<GameDefine_Globe.EPanelsCallType>(EEventType.Event_PanelsCall, SetPanelCallType);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateWingChange, OnUpdateWingChange);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateWingPanelBreakBtnState, UpdateBreakBtnState);
        CEventManager.Instance.RegisterEvent(EEventType.Event_WingPanelPlayBreakEffect, PlayerBreakEffect);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShowActivateWingPanel, ShowActivateWingPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckUnLockWing, CheckUnLockWingOnWingLvlUp);
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_EnQueueActivateWing, EnqueueActivateWing);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowRedPointOnWingBtn, ShowWingRedPoint); 
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowRedPointOnFantacyWingTabBtn, ShowFantacyWingTabWingRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeShader, this.ChangeShader);
        CEventManager.Instance.RegisterEvent(EEventType.Event_WingConPurUpdate,GetCurrentConPurTab);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ConPurchaseStateUpdate, UpdateBuyGiftObjState);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchPanelActiveById);

        // Shows the wing model again when the panel becomes active.
        if (m_nowWingShow != null)
        {
            m_nowWingShow.ShowFakeObj();
        }
    }

    /// <summary>
    /// Requires the fantasy sub-panel to be loaded when Event_UpdateWingChange arrives.
    /// </summary>
    private void OnUpdateWingChange(int currWingId)
    {
        mWingFantasyPanel.UpdateFantasyWingShow(currWingId);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<eWingBigLevel, eWingSmallLevel, int>(EEventType.Event_UpdateWingPromoteProgress, UpdatePromoteProgress);
        CEventManager.Instance.UnRegisterEvent<eWingBigLevel, eWingSmallLevel, bool>(EEventType.Event_UpdateWingPromoteLevel, UpdateLevel);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_UpdateWingPromoteItemCost, UpdateCostItem);
        CEventManager.Instance.UnRegisterEvent<GameDefine_Globe.EPanelsCallType>(EEventType.Event_PanelsCall, SetPanelCallType);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateWingChange, OnUpdateWingChange);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateWingPanelBreakBtnState, UpdateBreakBtnState);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_WingPanelPlayBreakEffect, PlayerBreakEffect);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShowActivateWingPanel, ShowActivateWingPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckUnLockWing, CheckUnLockWingOnWingLvlUp);
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_EnQueueActivateWing, EnqueueActivateWing);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowRedPointOnWingBtn, ShowWingRedPoint);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowRedPointOnFantacyWingTabBtn, ShowFantacyWingTabWingRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeShader, this.ChangeShader);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_WingConPurUpdate, GetCurrentConPurTab);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ConPurchaseStateUpdate, UpdateBuyGiftObjState);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchPanelActiveById);

        // SelectedWingId is cleared only when the panel was closed with the close button.
        if (m_isCloseByCloseBtn)
        {
            m_wingData.SelectedWingId = -1;
        }

        // Removes star, activation and redraw effect groups, plus every wing effect group
        // ShowKPJWing recorded.
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_STAR);
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_ACTIVATE);
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_REDRAW);

        if (lstWingEffect.Count > 0)
        {
            for (int i = 0; i < lstWingEffect.Count; i++)
            {
                EffectManager.Instance.RemoveByGroupName(lstWingEffect[i]);
            }
        }

        curSelectWing = null;
    }

    /// <summary>
    /// Each frame, it refreshes the gift countdown while the gift button is visible and keeps the
    /// wing's idle animation going. Update1s runs only when the server-time throttle in lastSecond
    /// allows it.
    /// </summary>
    public override void Update()
    {
        //阶段化时间
        if (m_BuyGiftObj.gameObject.activeSelf)
        {
            RefreshTime();
        }
        UpdateAnimation();
        if (ServerTimeHelper.CurServerTime > lastSecond + 1)
        {
            Update1s();
            lastSecond = ServerTimeHelper.CurServerTime + 1;
        }
    }
    private void Update1s()
    {
        if (mWingFantasyPanel != null)
        {
            mWingFantasyPanel.UpdateWingExpireTime();
        }
    }

    /// <summary>
    /// Hides the wing model and drops the activation queue and the effect name list.
    /// </summary>
    public override void OnDestroy()
    {
        curSelectWing = null;

        if (m_nowWingShow != null)
        {
            m_nowWingShow.HideFakeObj();
        }

        m_showActivateQueue.Clear();
        m_showActivateQueue = null;

        lstWingEffect.Clear();
        lstWingEffect = null;
    }

    #region mnimation显示属性变化

    /// <summary>
    /// On the first call with a model, searches WingPath under the model's animation root and
    /// caches the Animation through the ref parameter. It then plays the idle clip whenever nothing
    /// is playing, so the clip restarts each time it ends.
    /// </summary>
    private void PlayWingAnim(FakeObject vFakeObj, ref Animation vWingAnimation, string sActionName)
    {
        if (vFakeObj != null && vFakeObj.ObjAnim != null)
        {
            if (vWingAnimation == null)
            {
                // -_-b 模型层级太过随意，导致每次读取非常低效
                Transform tmpWingTrans = vFakeObj.ObjAnim.transform.Find(WingPath);

                if (tmpWingTrans != null)
                {
                    vWingAnimation = tmpWingTrans.GetComponentInChildren<Animation>();
                }
            }

            if (vWingAnimation != null && vWingAnimation.isPlaying != true)
            {
                vWingAnimation.Play(WingIdleClipName);
            }
        }
    }
    /// <summary>
    /// Bone path under the model's animation root where the wing's Animation component is searched
    /// for.
    /// </summary>
    string WingPath = "Model/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1";
    private void UpdateAnimation()
    {
        PlayWingAnim(m_nowWingShow, ref m_wingAnimation, WingIdleClipName);
    }

    #endregion

    /// <summary>
    /// Handler for Event_ChangeShader. It turns off the visible sub-panel's text object and hides
    /// the wing render texture while the level-up tab is shown.
    /// </summary>
    private void ChangeShader()
    {
        //如果进天翼界面 隐藏礼包界面 结束礼包界面
        if (mWingFantasyPanel != null && mWingFantasyPanel.gameObject.activeSelf)
        {
            mWingFantasyPanel.SetTextObjText(false);
        }
        //如果进升级界面 天翼模型隐藏
        if (m_promoteTabPanel.gameObject.activeSelf)
        {
            m_nowTexFakeObj.gameObject.SetActive(false);
        }
    }

    #region Spirit

    private UIScrollView m_WSScrollView;
    private UIGrid m_WSGrid;
    private GameObject m_WingSpirit;
    private GameObject m_WingSpiritBtn;
    /// <summary>
    /// Resets the scroll view, hides the grid's children, then creates or reuses one WingSpiritBtn
    /// child per type 4 soul stone row.
    /// </summary>
    private void InitWingSpirit()
    {
        m_WSScrollView.ResetPosition();
        List<Tab_PetSoulStone> wingSpirits = GetTbPetSoulStone();

        NGUITools.HideChildren(m_WSGrid, itemRoot01, 0);

        for (int i = 0; i < wingSpirits.Count; i++)
        {
            GameObject obj = NGUITools.GetChild(m_WSGrid.gameObject, itemRoot01, m_WingSpiritBtn);
            WingSpiritBtn info = CheckAndAddComp<WingSpiritBtn>(obj);
            info.InitWingSpiritItem(wingSpirits[i]);
        }


    }

    /// <summary>
    /// 获取妖精
    /// </summary>
    /// <returns></returns>
    private List<Tab_PetSoulStone> GetTbPetSoulStone()
    {
        // Keeps soul stone rows of type 4, the same type ShowWingRedPoint checks for its red
        // point.
        List<Tab_PetSoulStone> skinSprites = new List<Tab_PetSoulStone>();
        List<Tab_PetSoulStone> PetSoulStoneSprites = DataInstance<Tab_PetSoulStone>.Instance.ListData;

        for (int i = 0; i < PetSoulStoneSprites.Count; i++)
        {
            if (PetSoulStoneSprites[i].Type == 4)
            {
                skinSprites.Add(PetSoulStoneSprites[i]);
            }
        }

        return skinSprites;
    }

    //设置翅膀界面主按钮和妖精界面Spirit面板的状态
    private void SetWingSpiritActive(bool state)
    {
        // Skips SetActive when the panel is already in the requested state.
        if(m_WingSpirit.activeSelf == state)
        {
            return;
        }
  
        m_WingSpirit.SetActive(state);
    }

    #endregion

    #region 限时礼包相关

    private UIButton m_BuyGiftObj;
    private UILabel m_BuyGiftTime;
    private Tab_ContinuousGiftBags vConPurTab;
    private int m_lastSecond;
    /// <summary>
    /// Starts true. Only GetCurrentConPurTab changes it, and only to false, when it finds a buyable
    /// gift.
    /// </summary>
    private bool GiftHasAllBuy = true;
    private void SendBuyGiftMsg()
    {
        CG_ContinueBuy_Ask vNetMsg = new CG_ContinueBuy_Ask();
        // Uses the gift row picked by GetCurrentConPurTab, which must have found at least one wing
        // gift row.
        vNetMsg.Id = vConPurTab.Id;
        NetworkSystem.Instance.SendMessage(vNetMsg);
    }
    /// <summary>
    /// The server time is converted from milliseconds into DateTime ticks. The gift is visible only
    /// when its mission stamp is positive, the time is within ExistTime seconds of that stamp, gift
    /// boxes are allowed and not all gifts are bought. For example, an ExistTime of 3600 gives one
    /// hour.
    /// </summary>
    private bool CanShowBuyGift()
    {
        DateTime vDateTime = new DateTime(ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond);
        int createStamp = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vConPurTab.Mdid);

        if (createStamp > 0)
        {
            if (vDateTime <= Utils.GetAnsiDateTime(createStamp).AddSeconds(vConPurTab.ExistTime) && Utils.CanShowGiftBox() && !GiftHasAllBuy)
            {
                return true;
            }
        }
        return false;
    }

    private void BuyGiftBtnOnClick()
    {
        Utils.GoToConPurchaseUI((int)ConpurchaseType.ConpurchaseType_wing);
    }

    /// <summary>
    /// The default -1 only refreshes the button's visibility. A real type from
    /// Event_ConPurchaseStateUpdate also opens that purchase UI.
    /// </summary>
    private void UpdateBuyGiftObjState(int type = -1)
    {
        m_BuyGiftObj.gameObject.SetActive(CanShowBuyGift());
        if (type == -1)
        {
            return;
        }
        //跳转特惠购买
        Utils.GoToConPurchaseUI(type);

    }

    /// <summary>
    /// Counts down to the stamp plus ExistTime and rewrites the label only when the seconds
    /// component changes. Only units from the largest non-zero one down are shown. For example, 1h
    /// 0m 5s gives hours, minutes and seconds.
    /// </summary>
    private void RefreshTime()
    {
        if (vConPurTab == null)
        {
            return;
        }

        DateTime vDateTime = new DateTime(ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond);
        int createStamp = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vConPurTab.Mdid);
        if (vDateTime > Utils.GetAnsiDateTime(createStamp).AddSeconds(vConPurTab.ExistTime))
        {
            return;
        }
        TimeSpan span = Utils.GetAnsiDateTime(createStamp).AddSeconds(vConPurTab.ExistTime) - vDateTime;

        if (m_lastSecond != span.Seconds)
        {
            String TimeString = String.Empty;

            if (span.Days != 0)
            {
                TimeString = span.Days.ToString() + Utils.Day + span.Hours.ToString() + Utils.Hour + span.Minutes.ToString() + Utils.Minute + span.Seconds.ToString() + Utils.Second;
            }
            else if (span.Hours != 0)
            {
                TimeString = span.Hours.ToString() + Utils.Hour + span.Minutes.ToString() + Utils.Minute + span.Seconds.ToString() + Utils.Second;
            }
            else if (span.Minutes != 0)
            {
                TimeString = span.Minutes.ToString() + Utils.Minute + span.Seconds.ToString() + Utils.Second;
            }
            else
            {
                TimeString = span.Seconds.ToString() + Utils.Second;
            }

            m_BuyGiftTime.text = StrDictionary.GetClientDictionaryString(3201004, TimeString);
            m_lastSecond = span.Seconds;
        }
    }

    /// <summary>
    /// Picks the first wing gift row, where Id / 100 equals the wing type (for example, Id 1203
    /// gives 12), whose RMB entry is still buyable. Failing that, it falls back to the last such
    /// row, but only when nothing was picked before.
    /// </summary>
    private void GetCurrentConPurTab()
    {
        List<Tab_ContinuousGiftBags> vConPurList = new List<Tab_ContinuousGiftBags>();
        List<Tab_ContinuousGiftBags> vTabList = DataInstance<Tab_ContinuousGiftBags>.Instance.ListData;
        for (int i = 0; i < vTabList.Count; i++)
        {
            if (vTabList[i].Id / 100 == (int)ConpurchaseType.ConpurchaseType_wing)
            {
                vConPurList.Add(vTabList[i]);
            }
        }
        for (int i = 0; i < vConPurList.Count; i++)
        {
            if (CanBuyItemByRefresh(vConPurList[i].RMBID))
            {
                GiftHasAllBuy = false;
                vConPurTab = vConPurList[i];
                break;
            }
        }
        if (vConPurTab == null && vConPurList.Count > 0)
        {
            vConPurTab = vConPurList[vConPurList.Count - 1];
        }
    }
    //已有礼包界面才需要调用
    private bool CanBuyItemByRefresh(int vCurRMBID)
    {
        // Treats the mission value as packed. For example, 12345603 gives createStamp / 100 =
        // 123456, createStamp % 100 = 3 and createStamp / 1000 = 12345. When the /100 value equals
        // the refresh check result and the low digits reach LimitValue, the item is not buyable.
        Tab_RMB vTabRmb = DataInstance<Tab_RMB>.Instance.GetDataById(vCurRMBID);
        if (vTabRmb == null)
        {
            return false;
        }
        bool vBuyValue = true;
        int createStamp = -1;
        int vRmbValue = -1;
        int checkCreateStamp = -1;

        ERefreshType refreshType = (ERefreshType)vTabRmb.RefreshType;

        switch (refreshType)
        {
            case ERefreshType.Daily:
                {
                    //获取上次创建的时间
                    if (vTabRmb.MDId < 0)
                    {
                        vBuyValue = false;
                    }
                    else
                    {
                        vRmbValue = vTabRmb.LimitValue;

                        createStamp = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vTabRmb.MDId);
                        checkCreateStamp = TimeCheckHelp.CheckRefreshTime(createStamp / 1000, ERefreshType.Daily);

                        if (createStamp / 100 == checkCreateStamp)
                        {
                            int vConPurchaseVal = createStamp % 100;
                            if ((createStamp % 100) >= vTabRmb.LimitValue)
                            {
                                vBuyValue = false;
                            }
                        }
                    }

                    break;
                }
            case ERefreshType.Weekly:
                {
                    //获取上次创建的时间
                    if (vTabRmb.MDId < 0)
                    {
                        vBuyValue = false;
                    }
                    else
                    {
                        vRmbValue = vTabRmb.LimitValue;

                        createStamp = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vTabRmb.MDId);

                        checkCreateStamp = TimeCheckHelp.CheckRefreshTime(createStamp / 1000, ERefreshType.Weekly);

                        if (createStamp / 100 == checkCreateStamp)
                        {
                            int vConPurchaseVal = createStamp % 100;
                            if ((createStamp % 100) >= vTabRmb.LimitValue)
                            {
                                vBuyValue = false;
                            }
                        }
                    }

                    break;
                }
            case ERefreshType.Month:
                {
                    //获取上次创建的时间
                    if (vTabRmb.MDId < 0)
                    {
                        vBuyValue = false;
                    }
                    else
                    {
                        vRmbValue = vTabRmb.LimitValue;

                        createStamp = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vTabRmb.MDId);
                        checkCreateStamp = TimeCheckHelp.CheckRefreshTime(createStamp / 1000, ERefreshType.Month);

                        if (createStamp / 100 == checkCreateStamp)
                        {
                            int vConPurchaseVal = createStamp % 100;
                            if ((createStamp % 100) >= vTabRmb.LimitValue)
                            {
                                vBuyValue = false;
                            }
                        }
                    }

                    break;
                }
            // Both buy-count types compare the raw mission value directly with LimitValue. For
            // example, a value of 5 with a limit of 5 blocks the purchase.
            case ERefreshType.CanBuyTimesLess:
            case ERefreshType.CanBuyTimesMore:
                {
                    //获取上次创建的时间
                    if (vTabRmb.MDId < 0)
                    {
                        vBuyValue = false;
                    }
                    else
                    {
                        vRmbValue = vTabRmb.LimitValue;
                        createStamp = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vTabRmb.MDId);

                        if (createStamp >= vTabRmb.LimitValue)
                        {
                            vBuyValue = false;
                        }
                    }
                    break;
                }
            case ERefreshType.NeverRefresh:
                {
                    vBuyValue = true;
                    break;
                }
            // InValid and any type without a case leave the initial value, so the item counts as
            // buyable.
            case ERefreshType.InValid:
                break;
        }
        return vBuyValue;
    }
    #endregion
}
