/*
 * Runs a two-level list of LingBao groups and items next to a detail pane for the selected entry.
 * The pane shows its model, level, base attributes, QiLing attributes, costs and red points, and
 * the panel sends unlock, level-up and QiLing requests. Awake fills the fields from the inspector
 * lists, builds the combat widget, runs OnEnable and then Start, whose InitContent fills the list
 * from Tab_LingBaoType and Tab_LingBaoBase and makes the first selection. Selecting an item sets
 * CurId and then runs ClearLabel, ShowLingBaoPanel (ending in ShowAttrInfo) and a tab switch.
 * Success events registered in OnEnable later refresh the same widgets. Table rows are keyed by
 * arithmetic on the id: the type row is id / 10 and the level rows are id * 1000 + level.
 */
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Garrevex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// All selection state lives in fields: CurId is the selected entry, LastClickGo the expanded
/// group, LastClickButton the selected item row, and mCurTabIndex picks which of the two right-hand
/// tabs is shown after each selection.
/// </summary>
public class LingBaoPanel : ComponentBase
{
    /// <summary>
    /// Its direct children are one group row per Tab_LingBaoType, each named by its type id and
    /// holding a ChildList of item rows named by Tab_LingBaoBase id. Every lookup in this class
    /// parses those names back into ids.
    /// </summary>
    private UITable m_LingBaoList;
    private UIScrollView m_ScrollView;
    private UIItemCtrl m_ItemCtrl;
    /// <summary>
    /// Cloned for group rows only when the table has fewer existing children than there are type
    /// rows.
    /// </summary>
    private GameObject m_LingBaoPrefab;

    // 左侧红点
    private GameObject m_UnlockGo;
    /// <summary>
    /// Together with m_UnlockGo these are the three bottom areas. ShowLingBaoPanel and
    /// OnUnLockSuccess turn one on and the other two off, for an unlocked entry, a level-gated
    /// locked entry and an item-gated locked entry.
    /// </summary>
    private GameObject m_LevelGo;
    private GameObject m_ItemGo;
    /// <summary>
    /// The two unlock red points are set only for locked entries. The next three are the tab and
    /// decompose indicators, and the two tab ones also decide the default tab in ShowLingBaoPanel.
    /// </summary>
    private GameObject m_UnLockLevelRedPoint;
    private GameObject m_UnLockItemRedPoint;
    private GameObject m_QiLingRedPoint;
    private GameObject m_LevelUpRedPoint;
    private GameObject m_DecomposeRedPoint;

    //战力相关
    private GameObject m_combatPrearfab;
    /// <summary>
    /// Init instantiates the combat prefab under this root once. Its CombatShow receives every
    /// later SetCombat call.
    /// </summary>
    private GameObject m_combatRoot;

    /// <summary>
    /// Holds the text explaining a level requirement. It is written only for level-gated locked
    /// entries.
    /// </summary>
    private UILabel m_InfoLabel;

    // 右侧Label
    private UILabel m_LingBaoLevelLabel;
    private UILabel m_LingBaoLevel;
    private UILabel m_lingBaoNextLevel;
    /// <summary>
    /// Three base-attribute slots and four QiLing slots. InitInspector fills them from consecutive
    /// label indices computed from these lengths, while the labels from index 22 on are fixed.
    /// Changing a size therefore changes which inspector labels land in which slot.
    /// </summary>
    private UILabel[] m_BaseAttrNames = new UILabel[3];
    private UILabel[] m_BaseAttrValues = new UILabel[3];
    private UILabel[] m_BaseAttrNextValues = new UILabel[3];
    private UILabel[] m_QiLingAttrNames = new UILabel[4];
    private UILabel[] m_QiLingAttrValues = new UILabel[4];
    /// <summary>
    /// Shows each QiLing slot's whole percent, or text 1663019 for slots that are not rolled or are
    /// locked.
    /// </summary>
    private UILabel[] m_QiLingRates = new UILabel[4];
    private UILabel m_lingBaoName;
    private UILabel m_PrivilegeStateLabel;

    /// <summary>
    /// Shows the fake-object camera's render texture. It is hidden while a locked model loads and
    /// shown by Update once that model is grayed.
    /// </summary>
    private UITexture m_TexFakeObj;
    private UITexture m_bgTexture;

    private UIButton m_LevelBtn;
    private UIButton m_ItemBtn;

    /// <summary>
    /// Scroll step per group row. Clicking the group at index 2 moves the scroll view by 2 * 70 =
    /// 140.
    /// </summary>
    private const int m_Offset = 70;
    /// <summary>
    /// Created by the first ShowBigIcon call and re-initialized for every later model. OnEnable,
    /// OnDisable and OnDestroy show or hide it.
    /// </summary>
    private FakeObject m_BigIcon;

    /// <summary>
    /// The currently expanded group row, or null when all are collapsed. Comparing a click against
    /// it makes a second click on the same group collapse it.
    /// </summary>
    private GameObject LastClickGo;
    /// <summary>
    /// Item button of the current selection. It is kept disabled as the selected look and
    /// re-enabled when another item is picked.
    /// </summary>
    private UIButton LastClickButton;

    /// <summary>
    /// m_CurModelId, m_IsUnLockModel and m_IsFindModelTrans are set together by ShowBigIcon. They
    /// drive the Update polling that grays a locked model once its transform exists;
    /// SetBigIconUnLock also reads m_CurModelId.
    /// </summary>
    private int m_CurModelId;
    private bool m_IsUnLockModel;
    private bool m_IsFindModelTrans;

    // 初始化完成
    private bool m_IsInitFinish;

    // 是否是初始化后自动选择第一个
    private bool m_IsAutoSelectFirst;

    // LockColor
    private const string m_LockColor = "818181";

    // BaseColor
    private const string m_BaseNameColor = "4E3831";
    /// <summary>
    /// Used for attribute text of unlocked entries and for the Combat label of item rows whenever
    /// the selection changes.
    /// </summary>
    private const string m_BaseAttrColor = "4E3831";

    // BaseColor
    private const string m_BaseAttrNextColor = "34BA45";

    // UnLockColor
    private const string m_UnLockColor_White = "FFFFFF";
    /// <summary>
    /// The five unlock colors grade a QiLing slot by its whole percent in ShowAttrInfo: 1-20 uses
    /// White, 21-40 Blue, 41-60 Purple, 61-80 Orange and above 80 Red.
    /// </summary>
    private const string m_UnLockColor_Blue = "34BA45";
    private const string m_UnLockColor_Purple = "AB3CDA";
    private const string m_UnLockColor_Orange = "EF7725";
    private const string m_UnLockColor_Red = "F93F4C";

    /// <summary>
    /// Group name of the unlock effect. StopUnLockEffect removes effects by this name when another
    /// entry is selected.
    /// </summary>
    private const string EFFECT_NAME_JIESUO = "WS_UI_lingbao_01_jiesuo";

    /// <summary>
    /// One property block is shared by every skinned renderer in Update and SetBigIconUnLock. Each
    /// renderer's current block is read into it before the gray values are written back.
    /// </summary>
    private MaterialPropertyBlock m_prop;
    private CombatShow m_combatShow;
    /// <summary>
    /// Computed once in Awake and passed to every UIItemCtrl.ChangeItem call in the panel.
    /// </summary>
    private int bitNum;
    private GameObject m_FakeObjEffectRoot;
    /// <summary>
    /// Holds the delayed un-gray coroutine started by OnUnLockSuccess, so that StopUnLockEffect can
    /// remove it if the selection changes before it fires.
    /// </summary>
    private IEnumerator m_unLockFakeObjCor;

    /// <summary>
    /// Selected and unselected tab sprites plus the two tab panels. QiangHuaBtnOnClick and
    /// QiLingBtnOnClick each set all six, so only one tab looks active at a time.
    /// </summary>
    private GameObject m_qiangHuaBtnUnSelect;
    private GameObject m_qiangHuaBtnSelect;
    private GameObject m_qiLingBtnUnSelect;
    private GameObject m_qiLingBtnSelect;
    private GameObject m_qiangHuaPanel;
    private GameObject m_qiLingPanel;
    private GameObject m_qiLingItemRoot;
    /// <summary>
    /// ShowAttrInfo shows either m_qiangHuaCost or m_qiangHuaMaxLevel. QiangHuaBtnOnClick reads
    /// m_qiangHuaMaxLevel.activeSelf to decide whether the level-up and decompose buttons appear.
    /// </summary>
    private GameObject m_qiangHuaCost;
    private GameObject m_qiangHuaMaxLevel;
    /// <summary>
    /// Set by SetQiLingGo. QiLingBtnOnClick reads it to keep the QiLing button hidden once QiLing
    /// is maxed.
    /// </summary>
    private GameObject m_qiLingMaxLevel;
    private UIItemCtrl m_qiLingItem;
    private GameObject m_qiLingItemEffectRoot;
    private GameObject m_qiLingBtnRedPoint;
    private GameObject m_qiangHuaBtnRedPoint;
    private UILabel m_qiangHuaCostLabel;
    private UISprite m_qiLingCostIcon;

    /// <summary>
    /// Costs cached for the current entry by ShowLingBaoPanel and UpdateLingBaoInfo.
    /// OnQiLingBtnClick checks the bag against m_ItemId and m_ItemCount.
    /// </summary>
    private int m_ItemId;
    private int m_ItemCount;
    private int m_MoneyType;
    private int m_MoneyCost;

    private UIButton m_decomposeBtn;
    private UIButton m_qiangHuaBtn;
    private UIButton m_qiLingBtn;

    /// <summary>
    /// Group names passed to CreateEffect so that StopEffectOnChangeTab and StopUnLockEffect can
    /// remove the effects by name. The load path is WSUIeffect/ followed by the name.
    /// </summary>
    private const string EFFECT_NAME_HENGXIAN = "WS_UI_shuxingtisheng_01";
    private const string EFFECT_NAME_ITEM = "WS_UI_lingbao_02";


    /// <summary>
    /// Evaluated through GameManager on every access, so each read sees the player data pool's
    /// current LingBaoData.
    /// </summary>
    LingBaoData LingBaoData => GameManager.gameManager.PlayerDataPool.LingBaoData;

#region Unity回调

    /// <summary>
    /// Order matters here. InitInspector fills every field that Init and later code dereference.
    /// OnEnable runs before Start while m_IsInitFinish is still false, so this first pass only
    /// registers events and checks the privilege. Start then builds the list and makes the first
    /// selection.
    /// </summary>
    public override void Awake()
    {
        // bitNum has to be ready before any item cell is filled in Start.
        bitNum = Utils.GetBitNumOfItemShowTypeList(11300);
        InitInspector();
        Init();
        OnEnable();
        Start();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    private void InitInspector()
    {
        // Game-object layout: 0 table, 1 scroll view, 2 unlock item cell, 3 group prefab, 4-5
        // combat prefab and root, 6 model effect root, 7-9 bottom areas, 10-14 red points, 16
        // strengthen cost, 17-20 strengthen effect points, 21 strengthen max mark, 22-25 QiLing
        // effect points, 26 QiLing max mark, 27-29 QiLing cell root, cell and effect root, 30-33
        // tab sprites, 34-35 tab panels, 36-37 tab button red points.
        AttributeList mAttrList = GetAttrList();
        var mLstGameObj = mAttrList.m_lstGameObj;
        var mLstLabel = mAttrList.m_lstLabel;
        var mLstSprite = mAttrList.m_lstSprite;
        var mLstTexture = mAttrList.m_lstTexture;
        var mLstButton = mAttrList.m_lstUIButton;

        m_prop = new MaterialPropertyBlock();
        m_LingBaoList = mLstGameObj[0].GetComponent<UITable>();
        m_ScrollView = mLstGameObj[1].GetComponent<UIScrollView>();
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(mLstGameObj[2]);
        m_LingBaoPrefab = mLstGameObj[3];
        m_combatPrearfab = mLstGameObj[4];
        m_combatRoot = mLstGameObj[5];
        m_FakeObjEffectRoot = mLstGameObj[6];
        m_UnlockGo = mLstGameObj[7];
        m_LevelGo = mLstGameObj[8];
        m_ItemGo = mLstGameObj[9];

        m_UnLockLevelRedPoint = mLstGameObj[10];
        m_UnLockItemRedPoint = mLstGameObj[11];
        m_QiLingRedPoint = mLstGameObj[12];
        m_LevelUpRedPoint = mLstGameObj[13];
        m_DecomposeRedPoint = mLstGameObj[14];

        m_qiangHuaCost = mLstGameObj[16];

        // Both effect-point arrays are four-element field initializers declared at the end of the
        // class. Initializers run before Awake, so these loops can fill them.
        for (int j = 0; j < m_QiangHuaEffectPoints.Length; j++)
        {
            m_QiangHuaEffectPoints[j] = mLstGameObj[17 + j];
        }

        m_qiangHuaMaxLevel = mLstGameObj[21];

        for (int j = 0; j < m_QiLingEffectPoints.Length; j++)
        {
            m_QiLingEffectPoints[j] = mLstGameObj[22 + j];
        }

        m_qiLingMaxLevel = mLstGameObj[26];
        m_qiLingItemRoot = mLstGameObj[27];
        m_qiLingItem = CheckAndAddComp<UIItemCtrl>(mLstGameObj[28]);
        m_qiLingItemEffectRoot = mLstGameObj[29];

        m_qiangHuaBtnUnSelect = mLstGameObj[30];
        m_qiangHuaBtnSelect = mLstGameObj[31];
        m_qiLingBtnUnSelect = mLstGameObj[32];
        m_qiLingBtnSelect = mLstGameObj[33];

        m_qiangHuaPanel = mLstGameObj[34];
        m_qiLingPanel = mLstGameObj[35];

        m_qiLingBtnRedPoint = mLstGameObj[36];
        m_qiangHuaBtnRedPoint = mLstGameObj[37];

        // Label layout: 0 name, 1 info, 2-3 level caption and value, 4-6 base names, 7-9 base
        // values, 10-13 QiLing names, 14-17 QiLing values, 18-21 QiLing rates, 22 next level,
        // 23-25 next values, 26 cost, 27 privilege state.
        m_lingBaoName = mLstLabel[0];
        m_InfoLabel = mLstLabel[1];

        m_LingBaoLevelLabel = mLstLabel[2];
        m_LingBaoLevel = mLstLabel[3];

        for (int j = 0; j < m_BaseAttrNames.Length; j++)
        {
            m_BaseAttrNames[j] = mLstLabel[4 + j];
        }

        for (int j = 0; j < m_BaseAttrValues.Length; j++)
        {
            // Offsets grow with the array lengths. With 3 and 4 slots this loop reads 7-9, and the
            // later loops start at 10, 14 and 18 and end at 21, just below the fixed index 22.
            m_BaseAttrValues[j] = mLstLabel[4 + m_BaseAttrNames.Length + j];
        }

        for (int j = 0; j < m_QiLingAttrNames.Length; j++)
        {
            m_QiLingAttrNames[j] = mLstLabel[4 + m_BaseAttrNames.Length + m_BaseAttrValues.Length + j];
        }

        for (int j = 0; j < m_QiLingAttrValues.Length; j++)
        {
            m_QiLingAttrValues[j] = mLstLabel[4 + m_BaseAttrNames.Length + m_BaseAttrValues.Length
                                              + m_QiLingAttrNames.Length + j];
        }

        for (int j = 0; j < m_QiLingRates.Length; j++)
        {
            m_QiLingRates[j] = mLstLabel[4 + m_BaseAttrNames.Length + m_BaseAttrValues.Length
                                         + m_QiLingAttrNames.Length + m_QiLingAttrValues.Length + j];
        }

        m_lingBaoNextLevel = mLstLabel[22];

        for (int j = 0; j < m_BaseAttrNextValues.Length; j++)
        {
            m_BaseAttrNextValues[j] = mLstLabel[23 + j];
        }

        m_qiangHuaCostLabel = mLstLabel[26];
        m_PrivilegeStateLabel = mLstLabel[27];

        // Button layout: 0 and 1 both request the unlock (level gate and item gate), 2 and 3
        // switch tabs, 4 decompose, 5 QiLing, 6 level up and 7 privilege. CheckPrivilege later
        // shows or hides button 7 by this same index.
        m_qiLingCostIcon = mLstSprite[0];
        m_TexFakeObj = mLstTexture[0];
        m_bgTexture = mLstTexture[1];
        m_LevelBtn = mLstButton[0];
        m_ItemBtn = mLstButton[1];

        mLstButton[0].onClick.Add(new EventDelegate(OnUnLockBtnClick));
        mLstButton[1].onClick.Add(new EventDelegate(OnUnLockBtnClick));

        mLstButton[2].onClick.Add(new EventDelegate(ChangeQianghuaTab));
        mLstButton[3].onClick.Add(new EventDelegate(ChangeQiLingTab));

        m_decomposeBtn = mLstButton[4];
        m_decomposeBtn.onClick.Add(new EventDelegate(OnDecomposeBtnClick));

        m_qiLingBtn = mLstButton[5];
        m_qiLingBtn.onClick.Add(new EventDelegate(OnQiLingBtnClick));

        m_qiangHuaBtn = mLstButton[6];
        m_qiangHuaBtn.onClick.Add(new EventDelegate(OnLevelUpBtnClick));

        mLstButton[7].onClick.Add(new EventDelegate(OnClickPrivilege));
    }

    /// <summary>
    /// Builds the list, then refreshes every red point. SetLeftListRedPoint needs the ChildList
    /// rows that InitContent has named.
    /// </summary>
    private void Start()
    {
        InitContent();
        SetLeftListRedPoint();
    }

    /// <summary>
    /// Works only while a locked model is shown and its transform has not been found. Each missing
    /// level of TransformOff/&lt;model id&gt;/Model returns, and the search is retried on the next
    /// call.
    /// </summary>
    public override void Update()
    {
        if (!m_IsUnLockModel && !m_IsFindModelTrans)
        {
            var trans = GameManager.gameManager.ActiveScene.FakeObjRoot.transform.Find("TransformOff");
            if (trans == null)
            {
                return;
            }

            // The model's node is named by the fake-object id given to ShowBigIcon; an
            // m_CurModelId of 305 looks up TransformOff/305/Model.
            trans = trans.Find("" + m_CurModelId);
            if (trans == null)
            {
                return;
            }

            trans = trans.Find("Model");
            if (trans == null)
            {
                return;
            }

            // Set before graying, so the search happens once per ShowBigIcon call even when
            // Bone001 is absent.
            m_IsFindModelTrans = true;
            var skinCmp = trans.GetComponentsInChildren<SkinnedMeshRenderer>(true);
            for (int i = 0; i < skinCmp.Length; i++)
            {
                skinCmp[i].GetPropertyBlock(m_prop);
                // GrayRange 1 grays the model. SetBigIconUnLock writes 0 to undo it.
                m_prop.SetFloat(ShaderProp.GrayRange, 1f);
                m_prop.SetFloat(ShaderProp.GrayPow, 0f);
                skinCmp[i].SetPropertyBlock(m_prop);
            }

            trans = trans.Find("Bone001");
            if (trans != null)
            {
                UIChecker.SetActive(trans.gameObject, false);
            }

            // The texture appears only after graying, so a locked model is not seen in its normal
            // colors first.
            UIChecker.SetActive(m_TexFakeObj.gameObject, true);
        }
    }

    /// <summary>
    /// The model is shown again on every enable. The list logic below runs only once InitContent
    /// has finished.
    /// </summary>
    public override void OnEnable()
    {
        if (m_BigIcon != null)
        {
            m_BigIcon.ShowFakeObj();
        }

        if (m_IsInitFinish)
        {
            // Collapses every group and forgets LastClickGo, so the next group click expands
            // rather than toggles.
            SetAllParentChildFalse(null);
            LastClickGo = null;

            // A pending ItemSelectId is used once and reset to -1. Otherwise the first entry with
            // an unlock red point is selected.
            if (GameManager.gameManager.PlayerDataPool.LingBaoData.ItemSelectId != -1)
            {
                ItemSelect(GameManager.gameManager.PlayerDataPool.LingBaoData.ItemSelectId);
                GameManager.gameManager.PlayerDataPool.LingBaoData.ItemSelectId = -1;
            }
            else
            {
                AutoSelectUnLock();
            }

            // Restored after the selection helpers, which clear it while picking a specific item,
            // so that later manual group clicks again select the group's first item.
            m_IsAutoSelectFirst = true;
            SetLeftListRedPoint();
        }

        // Each registration has a matching UnRegisterEvent in OnDisable, and adding a handler
        // means adding it to both places.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_LingBaoUnLockSuccess, OnUnLockSuccess);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_LingBaoLevelUpSuccess, OnLevelUpSuccess);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_LingBaoQiLingSuccess, OnQiLingSuccess);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateLingBaoRedPoint, SetLeftListRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateInfoAfterLingBaoDecompose, UpdateInfoAfterDecompose);
        // Runs on every enable, so button 7 and the privilege text follow the current server level
        // and mission data each time the panel is shown.
        CheckPrivilege();
    }

    /// <summary>
    /// Hides the model with false here, while OnDestroy passes true after calling this method.
    /// </summary>
    public override void OnDisable()
    {
        if (m_BigIcon != null)
        {
            m_BigIcon.HideFakeObj(false);
        }

        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_LingBaoUnLockSuccess, OnUnLockSuccess);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_LingBaoLevelUpSuccess, OnLevelUpSuccess);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_LingBaoQiLingSuccess, OnQiLingSuccess);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateLingBaoRedPoint, SetLeftListRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateInfoAfterLingBaoDecompose, UpdateInfoAfterDecompose);
    }

    /// <summary>
    /// Calls OnDisable first so the events are unregistered and the model hidden, then hides the
    /// model again with true and drops the widget references.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        if (m_BigIcon != null)
        {
            m_BigIcon.HideFakeObj(true);
        }

        m_LingBaoList = null;
        m_ScrollView = null;
        m_ItemCtrl = null;
        m_LingBaoPrefab = null;
        m_UnlockGo = null;
        m_LevelGo = null;
        m_ItemGo = null;

        m_UnLockLevelRedPoint = null;
        m_UnLockItemRedPoint = null;
        m_QiLingRedPoint = null;
        m_LevelUpRedPoint = null;
        m_DecomposeRedPoint = null;

        m_InfoLabel = null;
        m_LingBaoLevelLabel = null;
        m_LingBaoLevel = null;
        m_lingBaoNextLevel = null;
        m_BaseAttrNames = null;
        m_BaseAttrValues = null;
        m_BaseAttrNextValues = null;
        m_QiLingAttrNames = null;
        m_QiLingAttrValues = null;
        m_QiLingRates = null;

        m_TexFakeObj = null;
        m_LevelBtn = null;
        m_ItemBtn = null;
    }

    /// <summary>
    /// Starts with all three bottom areas hidden and all attribute text blank. ClearLabel needs the
    /// label arrays that InitInspector has filled.
    /// </summary>
    private void Init()
    {
        m_UnlockGo.SetActive(false);
        m_LevelGo.SetActive(false);
        m_ItemGo.SetActive(false);

        ClearLabel();

        // The combat widget is instantiated only here, and every later SetCombat writes to this
        // one instance.
        GameObject combatGo = NGUITools.AddChild(m_combatRoot, m_combatPrearfab);
        m_combatShow = CheckAndAddComp<CombatShow>(combatGo);
    }

    #endregion

    /// <summary>
    /// The first pass creates one group row per Tab_LingBaoType. It reuses the table's existing
    /// children in order and clones m_LingBaoPrefab for the rest. The second pass walks
    /// Tab_LingBaoBase and places each row under the group named by its Type.
    /// </summary>
    private void InitContent()
    {
        int nCount = 0;
        List<Tab_LingBaoType> lingbaoTypeList = DataInstance<Tab_LingBaoType>.Instance.ListData;
        for (int i = 0; i < lingbaoTypeList.Count; i++)
        {
            GameObject lingbaoGo = null;
            // Children beyond the number of type rows are left in place untouched.
            if (nCount < m_LingBaoList.transform.childCount)
            {
                lingbaoGo = m_LingBaoList.transform.GetChild(nCount).gameObject;
            }
            else
            {
                lingbaoGo = GameObject.Instantiate(m_LingBaoPrefab, m_LingBaoList.transform);
            }

            ResetLingBaoParent(lingbaoGo.transform, lingbaoTypeList[i]);
            // The group is named by its type id, which is how the second pass and every later
            // lookup find it.
            lingbaoGo.name = "" + lingbaoTypeList[i].Id;
            nCount++;
        }

        int type = -1;
        List<Tab_LingBaoBase> lingbaoBaseList = DataInstance<Tab_LingBaoBase>.Instance.ListData;
        for (int i = 0; i < lingbaoBaseList.Count; i++)
        {
            // A row whose Type has no group is skipped and does not update type, so the run
            // detection below ignores it.
            Transform trans = m_LingBaoList.transform.Find("" + lingbaoBaseList[i].Type);
            if (trans == null)
            {
                continue;
            }

            Transform list = trans.Find("ChildList");
            if (list != null)
            {
                // bNew is true on the first row of a run of equal Type values. That row overwrites
                // the template child 0, and later rows in the run clone child 0. Types [1,1,2]
                // give: row 1 reuses group 1's child 0, row 2 clones it, row 3 reuses group 2's
                // child 0. Rows of one type therefore have to be contiguous, or a type that
                // reappears overwrites its child 0 again.
                ResetLingBaoItem(list, lingbaoBaseList[i], (type != lingbaoBaseList[i].Type));
            }

            type = lingbaoBaseList[i].Type;
        }

        // Set here so that later OnEnable calls take the re-selection path.
        m_IsInitFinish = true;
        // 从回收页面带入
        if (GameManager.gameManager.PlayerDataPool.LingBaoData.ItemSelectId != -1)
        {
            ItemSelect(GameManager.gameManager.PlayerDataPool.LingBaoData.ItemSelectId);
            GameManager.gameManager.PlayerDataPool.LingBaoData.ItemSelectId = -1;
        }
        else if (GameManager.gameManager.PlayerDataPool.LingBaoData.AutoSelectLevelUp)
        {
            // Each m_isFromUpUI flag is true only during its call, so ShowLingBaoPanel forces tab
            // 0 here and tab 1 below instead of choosing by red points. The one-shot request flag
            // in LingBaoData is then cleared.
            m_isFromUpUI_LevelUp = true;
            AutoSelectLevelUp();
            m_isFromUpUI_LevelUp = false;
            GameManager.gameManager.PlayerDataPool.LingBaoData.AutoSelectLevelUp = false;
        }
        else if (GameManager.gameManager.PlayerDataPool.LingBaoData.AutoSelectQiLing)
        {
            m_isFromUpUI_QiLing = true;
            AutoSelectQiLing();
            m_isFromUpUI_QiLing = false;
            GameManager.gameManager.PlayerDataPool.LingBaoData.AutoSelectQiLing = false;
        }
        else
        {
            AutoSelectUnLock();
        }

        // After the first selection, a manual group click selects that group's first item.
        m_IsAutoSelectFirst = true;
    }

    /// <summary>
    /// Scans groups and items in display order for the first item with an unlock red point. On a
    /// match it clears m_IsAutoSelectFirst so the group click only expands, then clicks that item.
    /// A child whose name is not an integer ends the method with nothing selected. With no match,
    /// the first group is expanded with m_IsAutoSelectFirst true, which selects its first item.
    /// </summary>
    private void AutoSelectUnLock()
    {
        if (m_LingBaoList.transform.childCount > 0)
        {
            for (int i = 0; i < m_LingBaoList.transform.childCount; i++)
            {
                Transform parent = m_LingBaoList.transform.GetChild(i);
                if (parent != null)
                {
                    Transform list = parent.Find("ChildList");
                    if (list != null)
                    {
                        for (int j = 0; j < list.childCount; j++)
                        {
                            Transform child = list.GetChild(j);
                            int nId = -1;
                            if (!int.TryParse(child.name, out nId))
                            {
                                return;
                            }

                            // 可解锁
                            if (LingBaoData.CheckUnLockRedPoint(nId))
                            {
                                m_IsAutoSelectFirst = false;
                                OnLingBaoParentBtnClick(parent.gameObject);
                                OnLingBaoItemBtnClick(child.gameObject);
                                return;
                            }
                        }
                    }
                }
            }

            var first = m_LingBaoList.transform.GetChild(0);
            if (first != null)
            {
                m_IsAutoSelectFirst = true;
                OnLingBaoParentBtnClick(first.gameObject);
            }

            // The scroll view is clamped only on the fallback path, because the return after a
            // match skips this line.
            m_ScrollView.RestrictWithinBounds(true);
        }
    }

    /// <summary>
    /// Same scan as AutoSelectUnLock, matching the first item whose level-up red point is on.
    /// </summary>
    private void AutoSelectLevelUp()
    {
        if (m_LingBaoList.transform.childCount > 0)
        {
            for (int i = 0; i < m_LingBaoList.transform.childCount; i++)
            {
                Transform parent = m_LingBaoList.transform.GetChild(i);
                if (parent != null)
                {
                    Transform list = parent.Find("ChildList");
                    if (list != null)
                    {
                        for (int j = 0; j < list.childCount; j++)
                        {
                            Transform child = list.GetChild(j);
                            int nId = -1;
                            if (!int.TryParse(child.name, out nId))
                            {
                                return;
                            }

                            // 可升级
                            if (LingBaoData.CheckLevelUpRedPoint(nId))
                            {
                                m_IsAutoSelectFirst = false;
                                OnLingBaoParentBtnClick(parent.gameObject);
                                OnLingBaoItemBtnClick(child.gameObject);
                                return;
                            }
                        }
                    }
                }
            }

            var first = m_LingBaoList.transform.GetChild(0);
            if (first != null)
            {
                m_IsAutoSelectFirst = true;
                OnLingBaoParentBtnClick(first.gameObject);
            }

            m_ScrollView.RestrictWithinBounds(true);
        }
    }

    /// <summary>
    /// Same scan as AutoSelectUnLock, matching the first item whose QiLing red point is on.
    /// </summary>
    private void AutoSelectQiLing()
    {
        if (m_LingBaoList.transform.childCount > 0)
        {
            for (int i = 0; i < m_LingBaoList.transform.childCount; i++)
            {
                Transform parent = m_LingBaoList.transform.GetChild(i);
                if (parent != null)
                {
                    Transform list = parent.Find("ChildList");
                    if (list != null)
                    {
                        for (int j = 0; j < list.childCount; j++)
                        {
                            Transform child = list.GetChild(j);
                            int nId = -1;
                            if (!int.TryParse(child.name, out nId))
                            {
                                return;
                            }

                            // 可岐灵
                            if (LingBaoData.CheckQiLingRedPoint(nId))
                            {
                                m_IsAutoSelectFirst = false;
                                OnLingBaoParentBtnClick(parent.gameObject);
                                OnLingBaoItemBtnClick(child.gameObject);

                                return;
                            }
                        }
                    }
                }
            }

            var first = m_LingBaoList.transform.GetChild(0);
            if (first != null)
            {
                m_IsAutoSelectFirst = true;
                OnLingBaoParentBtnClick(first.gameObject);
            }

            m_ScrollView.RestrictWithinBounds(true);
        }
    }

    /// <summary>
    /// Selects the first item for which CheckUnLockItem accepts nItemId. Unlike the AutoSelect
    /// methods it has no fallback, so without a match nothing new is selected.
    /// </summary>
    private void ItemSelect(int nItemId)
    {
        if (m_LingBaoList.transform.childCount > 0)
        {
            for (int i = 0; i < m_LingBaoList.transform.childCount; i++)
            {
                Transform parent = m_LingBaoList.transform.GetChild(i);
                if (parent != null)
                {
                    Transform list = parent.Find("ChildList");
                    if (list != null)
                    {
                        for (int j = 0; j < list.childCount; j++)
                        {
                            Transform child = list.GetChild(j);
                            int nId = -1;
                            if (!int.TryParse(child.name, out nId))
                            {
                                return;
                            }

                            if (LingBaoData.CheckUnLockItem(nId, nItemId))
                            {
                                m_IsAutoSelectFirst = false;
                                OnLingBaoParentBtnClick(parent.gameObject);
                                OnLingBaoItemBtnClick(child.gameObject);
                                return;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Re-initializes the single FakeObject with the given fake-object id and points m_TexFakeObj
    /// at the target texture of the FakeObjRoot camera. For a locked entry the texture is hidden
    /// first and Update grays the model before showing it. For an unlocked entry m_IsUnLockModel
    /// keeps Update idle.
    /// </summary>
    private void ShowBigIcon(int nId, bool bIsUnLock)
    {
        if (m_BigIcon == null)
        {
            m_BigIcon = new FakeObject();
        }

        if (!bIsUnLock)
        {
            m_TexFakeObj.gameObject.SetActive(false);
        }

        m_BigIcon.initFakeObject(nId, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1,
                                 -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1,
                                 MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX);
        m_BigIcon.HideWeapons();

        m_TexFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;

        // Clearing m_IsFindModelTrans restarts the Update search for the new model.
        m_CurModelId = nId;
        m_IsUnLockModel = bIsUnLock;
        m_IsFindModelTrans = false;
    }

    /// <summary>
    /// Fills the detail pane for nId. Any missing table row returns early, which also skips the tab
    /// choice and ShowAttrInfo and leaves the text that the caller cleared.
    /// </summary>
    private void ShowLingBaoPanel(int nId)
    {
        bool bIsUnLock = false;
        WELTATROLingBaoUnit lingbaoUnit = LingBaoData.GetLingBaoUnitById(nId);
        if (lingbaoUnit == null)
        {
            bIsUnLock = false;
        }
        else
        {
            bIsUnLock = true;
        }

        Tab_LingBaoBase dataBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(nId);
        if (dataBase == null)
        {
            return;
        }

        // The type row is id / 10, so id 23 uses type row 2.
        Tab_LingBaoType dataType = DataInstance<Tab_LingBaoType>.Instance.GetDataById(nId / 10);
        if (dataType == null)
        {
            return;
        }

        if (bIsUnLock)
        {
            // For an unlocked entry, looks up the QiLing row by the base row's Type and the
            // current level row by id * 1000 + level (id 23 at level 5 uses 23005). It then caches
            // costs for the button handlers, refreshes the cost label, QiLing max state and
            // material cell, and records which QiLing slots are at exactly 10000.
            Tab_LingBaoQiLing qiLing = DataInstance<Tab_LingBaoQiLing>.Instance.GetDataById(dataBase.Type);
            if (qiLing == null)
            {
                return;
            }

            Tab_LingBaoLevelUp levelup =
                DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(lingbaoUnit.Id * 1000 + lingbaoUnit.Level);
            if (levelup == null)
            {
                return;
            }

            m_MoneyType = levelup.MoneyType;
            m_MoneyCost = levelup.MoneyCost;
            m_ItemId = qiLing.ItemId;
            m_ItemCount = qiLing.ItemCount;
            SetMoneyCount(levelup.MoneyType, levelup.MoneyCost);
            SetMoneyIcon(dataBase.Type);
            SetQiLingGo(lingbaoUnit);
            SetQiLingBtn(qiLing.ItemId, qiLing.ItemCount);
            for (int i = 0; i < lingbaoUnit.AttrList.Count; i++)
            {
                // A negative rate leaves that slot's flag unchanged. A rate of exactly 10000 sets
                // it, and any other non-negative rate clears it.
                int nRate = lingbaoUnit.AttrList[i].Rate;
                if (nRate >= 0)
                {
                    if (nRate == 10000)
                    {
                        if (!m_MaxRate[i])
                        {
                            m_MaxRate[i] = true;
                        }
                    }
                    else
                    {
                        m_MaxRate[i] = false;
                    }
                }
            }

            // Slots beyond the unit's attribute count are cleared; with two attributes, slots 2
            // and 3 become false.
            for (int i = 0; i < m_MaxRate.Length; i++)
            {
                if (i + 1 > lingbaoUnit.AttrList.Count)
                {
                    m_MaxRate[i] = false;
                }
            }
        }
        else
        {
            // Locked entries hide both the QiLing material cell and its max mark.
            m_qiLingItemRoot.SetActive(false);
            m_qiLingMaxLevel.SetActive(false);
        }

        m_lingBaoName.text = dataBase.Name;
        // Queues the background texture from Texture/LingBao/ plus the type row's BgSpriteName
        // into m_bgTexture.
        GameManager.gameManager.ABManager.AddLoadTask(
            new TexutrueLoadTask("Texture/LingBao/" + dataType.BgSpriteName, m_bgTexture));

        // 灵宝已经解锁
        if (CheckUnLock(nId))
        {
            //必须解锁后才能显示资质
            if (LingBaoData.GetLingBaoUnitById(nId) == null)
            {
                // CheckUnLock scans LingBaoList on its own, and the unit also has to be found by
                // id before the unlocked layout is shown.
                return;
            }

            m_UnlockGo.SetActive(true);
            m_LevelGo.SetActive(false);
            m_ItemGo.SetActive(false);

            // Passing true shows the model in color and leaves Update idle.
            ShowBigIcon(dataBase.FakeObjId, true);
            m_combatShow.SetCombat(LingBaoData.GetLingBaoCombatPower(nId));
        }
        // 灵宝没有解锁
        else
        {
            // Locked entries branch on UnlockType. For the level type, UnlockParam is a
            // prerequisite entry id and UnlockParamSec its required level. For the item type they
            // are the item id and the needed count. Other types change none of the bottom areas.
            int nType = dataBase.UnlockType;
            if (nType == (int)ELingBaoUnlockType.ELingBaoUnlockType_Level)
            {
                m_UnlockGo.SetActive(false);
                m_LevelGo.SetActive(true);
                m_ItemGo.SetActive(false);
                // 解锁类型 判断是否Lv
                Tab_LingBaoBase dataLock = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(dataBase.UnlockParam);
                if (dataLock == null)
                {
                    return;
                }

                WELTATROLingBaoUnit unit = LingBaoData.GetLingBaoUnitById(dataBase.UnlockParam);
                if (unit == null)
                {
                    // Without the prerequisite unit the button stays disabled, and text 25220
                    // shows the prerequisite's name and the required level.
                    m_LevelBtn.isEnabled = false;
                    // "前置灵宝[{0}]达到等级[{1}]后可解锁"
                    m_InfoLabel.text = StrDictionary.GetClientDictionaryString(25220, dataLock.Name,
                                                                               dataBase.UnlockParamSec);
                }
                else
                {
                    // The button is enabled once the prerequisite reaches UnlockParamSec. If 10 is
                    // needed, level 9 shows text 25220, while level 10 enables the button and
                    // shows 25228.
                    m_LevelBtn.isEnabled = unit.Level >= dataBase.UnlockParamSec;
                    if (unit.Level < dataBase.UnlockParamSec)
                    {
                        // "前置灵宝[{0}]达到等级[{1}]后可解锁"
                        m_InfoLabel.text = StrDictionary.GetClientDictionaryString(25220, dataLock.Name,
                                                                                   dataBase.UnlockParamSec);
                    }
                    else
                    {
                        // "已经激活前置灵宝[{0}]，灵宝达到等级[{1}]可解锁"
                        m_InfoLabel.text = StrDictionary.GetClientDictionaryString(25228, dataLock.Name,
                                                                                   dataBase.UnlockParamSec);
                    }
                }

                // Only the red point of the level-unlock button is set in this branch.
                m_UnLockLevelRedPoint.SetActive(LingBaoData.CheckUnLockRedPoint(nId));
            }
            else if (nType == (int)ELingBaoUnlockType.ELingBaoUnlockType_Item)
            {
                m_UnlockGo.SetActive(false);
                m_LevelGo.SetActive(false);
                m_ItemGo.SetActive(true);
                int nItemId = dataBase.UnlockParam;
                int nItemCount = dataBase.UnlockParamSec;
                if (nItemId < 0)
                {
                    return;
                }

                // 解锁类型 判断是否消耗道具
                int nCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId);

                // The cell shows the held count against the needed count. With 3 held and 5
                // needed, the button below is disabled.
                CItem item = new CItem();
                item.ItemId = nItemId;
                item.ItemCount = nCount;

                m_ItemCtrl.ChangeItem(item, bitNum);
                m_ItemCtrl.SetNeedCount(nItemCount, true);
                m_ItemCtrl.SetBtnOnClickNoneBtn();

                if (nCount < nItemCount)
                {
                    m_ItemBtn.isEnabled = false;
                }
                else
                {
                    m_ItemBtn.isEnabled = true;
                }

                m_UnLockItemRedPoint.SetActive(LingBaoData.CheckUnLockRedPoint(nId));
            }

            // Combat power is shown for locked entries too, using the same LingBaoData call as for
            // unlocked ones.
            m_combatShow.SetCombat(LingBaoData.GetLingBaoCombatPower(nId));

            ShowBigIcon(dataBase.FakeObjId, false);
            // Applies the same enable rules to the unlock buttons again through
            // UpdateUnLockBtnState.
            UpdateUnLockBtnState(nId);
        }

        // The tab buttons' own red points use only the QiLing or level-up check. The two below
        // also include unlock and decompose.
        m_qiLingBtnRedPoint.SetActive(LingBaoData.CheckQiLingRedPoint(nId));
        m_qiangHuaBtnRedPoint.SetActive(LingBaoData.CheckLevelUpRedPoint(nId));

        m_QiLingRedPoint.SetActive(IsShowQiLingRedPoint(nId));
        m_LevelUpRedPoint.SetActive(IsShowLevelUpRedPoint(nId));
        m_DecomposeRedPoint.SetActive(LingBaoData.CheckDecomposeRedPoint());

        // Default tab when the pane was not opened for a specific action. With both tab red points
        // on, the current tab is kept, or 0 if none has been chosen yet. Otherwise level-up alone
        // gives 0, QiLing alone gives 1, and with neither the previous tab stays. The caller then
        // switches to mCurTabIndex.
        if (!m_isFromUpUI_LevelUp && !m_isFromUpUI_QiLing)
        {
            if (m_QiLingRedPoint.activeSelf && m_LevelUpRedPoint.activeSelf)
            {
                if (mCurTabIndex < 0)
                {
                    mCurTabIndex = 0;
                }
            }
            else
            {
                if (m_LevelUpRedPoint.activeSelf)
                {
                    mCurTabIndex = 0;
                }

                if (m_QiLingRedPoint.activeSelf)
                {
                    mCurTabIndex = 1;
                }
            }
        }
        else
        {
            // Opened for a specific action, the matching tab is forced regardless of red points.
            if (m_isFromUpUI_LevelUp)
            {
                mCurTabIndex = 0;
            }

            if (m_isFromUpUI_QiLing)
            {
                mCurTabIndex = 1;
            }
        }

        ShowAttrInfo(nId);
    }

    /// <summary>
    /// The strengthen-tab red point also lights for a pending unlock and for the global decompose
    /// flag, which does not depend on nID.
    /// </summary>
    private bool IsShowLevelUpRedPoint(int nID)
    {
        return LingBaoData.CheckDecomposeRedPoint() || LingBaoData.CheckLevelUpRedPoint(nID) ||
               LingBaoData.CheckUnLockRedPoint(nID);
    }

    /// <summary>
    /// The QiLing-tab red point also lights for a pending unlock. A locked entry that can be
    /// unlocked therefore lights both tabs, and ShowLingBaoPanel keeps the current tab.
    /// </summary>
    private bool IsShowQiLingRedPoint(int nID)
    {
        return LingBaoData.CheckQiLingRedPoint(nID) || LingBaoData.CheckUnLockRedPoint(nID);
    }

    /// <summary>
    /// Recomputes only the enabled state of the two unlock buttons, with the rules used in
    /// ShowLingBaoPanel, and leaves text and red points alone. Unknown unlock types and a negative
    /// item id leave the buttons as they were.
    /// </summary>
    private void UpdateUnLockBtnState(int nId)
    {
        Tab_LingBaoBase dataBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(nId);
        if (dataBase == null)
        {
            return;
        }

        int nType = dataBase.UnlockType;
        if (nType == (int)ELingBaoUnlockType.ELingBaoUnlockType_Level)
        {
            WELTATROLingBaoUnit unit = LingBaoData.GetLingBaoUnitById(dataBase.UnlockParam);
            if (unit == null)
            {
                m_LevelBtn.isEnabled = false;
            }
            else
            {
                m_LevelBtn.isEnabled = unit.Level >= dataBase.UnlockParamSec;
            }
        }
        else if (nType == (int)ELingBaoUnlockType.ELingBaoUnlockType_Item)
        {
            int nItemId = dataBase.UnlockParam;
            int nItemCount = dataBase.UnlockParamSec;
            if (nItemId < 0)
            {
                return;
            }

            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId) < nItemCount)
            {
                m_ItemBtn.isEnabled = false;
            }
            else
            {
                m_ItemBtn.isEnabled = true;
            }
        }
    }

    /// <summary>
    /// Writes level and attribute text for nId: the unlocked layout when the unit exists, otherwise
    /// a locked level-1 preview. Every return inside a loop ends the whole method, so a row with
    /// fewer attribute ids than slots, or with a negative id or value, leaves all later sections
    /// unchanged. OnLingBaoItemBtnClick clears the labels first, but refreshes through
    /// UpdateLingBaoInfo keep the older text in those sections.
    /// </summary>
    private void ShowAttrInfo(int nId)
    {
        WELTATROLingBaoUnit unit = LingBaoData.GetLingBaoUnitById(nId);
        bool bIsMaxLevel = false;
        if (unit != null)
        {
            Tab_LingBaoBase info = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(unit.Id);
            if (info == null)
            {
                return;
            }

            Tab_LingBaoLevelUp levelInfo =
                DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level);
            // Without the current level row nothing is written.
            if (levelInfo == null)
            {
                bIsMaxLevel = true;
                return;
            }

            Tab_LingBaoQiLing qiLingInfo = DataInstance<Tab_LingBaoQiLing>.Instance.GetDataById(info.Type);
            if (qiLingInfo == null)
            {
                return;
            }

            // A missing next level row marks the entry as maxed. Id 23 at level 30 with no 23031
            // row hides the next-level label and the next values.
            Tab_LingBaoLevelUp nextinfo =
                DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level + 1);
            if (nextinfo == null)
            {
                bIsMaxLevel = true;
            }

            m_LingBaoLevel.text = "" + unit.Level;
            if (!bIsMaxLevel)
            {
                if (!m_lingBaoNextLevel.gameObject.activeSelf)
                {
                    m_lingBaoNextLevel.gameObject.SetActive(true);
                }

                m_lingBaoNextLevel.text = "" + (unit.Level + 1);
            }
            else
            {
                m_lingBaoNextLevel.gameObject.SetActive(false);
            }

            SetLabelColor(m_LingBaoLevelLabel, m_BaseAttrColor);
            SetLabelColor(m_LingBaoLevel, m_BaseAttrColor);
            SetLabelColor(m_lingBaoNextLevel, m_BaseAttrNextColor);

            // Fills the three base slots from the current level row. Values pass through
            // GetTeQuanAttrValue with the LingBao privilege tag before formatting.
            for (int i = 0; i < m_BaseAttrNames.Length; i++)
            {
                if (i >= levelInfo.AttrIdList.Count)
                {
                    return;
                }

                int nAttr = levelInfo.AttrIdList[i];
                int nValue = levelInfo.AttrValueList[i];
                if (nAttr < 0 || nValue < 0)
                {
                    return;
                }

                m_BaseAttrNames[i].text = UITool.GetFormatAttrName(nAttr) + ":";
                m_BaseAttrValues[i].text =
                    UIManager.GetAttrValueTxt(
                        Utils.GetTeQuanAttrValue((EPropertyType)nAttr, nValue, EPrivilegeTagType.LingBao), (EPropertyType)nAttr);
                SetLabelColor(m_BaseAttrNames[i], m_BaseAttrColor);
                SetLabelColor(m_BaseAttrValues[i], m_BaseAttrColor);
            }

            // At max level the cost gives way to the max mark, and the level-up and decompose
            // buttons are hidden. QiangHuaBtnOnClick later reads the max mark to keep them hidden.
            if (bIsMaxLevel)
            {
                for (int i = 0; i < m_BaseAttrNextValues.Length; i++)
                {
                    m_BaseAttrNextValues[i].gameObject.SetActive(false);
                }

                m_qiangHuaMaxLevel.SetActive(true);
                m_qiangHuaCost.SetActive(false);
                m_decomposeBtn.gameObject.SetActive(false);
                m_qiangHuaBtn.gameObject.SetActive(false);
            }
            else
            {
                m_qiangHuaMaxLevel.SetActive(false);
                m_qiangHuaCost.SetActive(true);
                Tab_LingBaoLevelUp nextLevelInfo =
                    DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level + 1);
                for (int i = 0; i < m_BaseAttrNextValues.Length; i++)
                {
                    if (i >= nextLevelInfo.AttrIdList.Count)
                    {
                        return;
                    }

                    int nAttr = nextLevelInfo.AttrIdList[i];
                    // The next value is the increase over the current level: current 120 and next
                    // 150 shows +30 after the privilege adjustment. A negative increase ends the
                    // method.
                    int nValue = nextLevelInfo.AttrValueList[i] - levelInfo.AttrValueList[i];
                    if (nAttr < 0 || nValue < 0)
                    {
                        return;
                    }

                    if (!m_BaseAttrNextValues[i].gameObject.activeSelf)
                    {
                        m_BaseAttrNextValues[i].gameObject.SetActive(true);
                    }

                    m_BaseAttrNextValues[i].text =
                        "+" + Utils.GetTeQuanAttrValue((EPropertyType)nAttr, nValue, EPrivilegeTagType.LingBao).ToString();
                    SetLabelColor(m_BaseAttrNextValues[i], m_BaseAttrNextColor);
                }
            }

            // Maps each base attribute id to its table value. On duplicate ids the first value is
            // kept.
            Dictionary<int, int> dicQiLingAttrList = new Dictionary<int, int>();
            for (int i = 0; i < info.AttrIdList.Count; i++)
            {
                int nAttr = info.AttrIdList[i];
                int nValue = info.AttrValueList[i];
                if (!dicQiLingAttrList.ContainsKey(nAttr))
                {
                    dicQiLingAttrList.Add(nAttr, nValue);
                }
            }

            int nCur = 0;
            // otherId collects the base attributes the unit does not hold, in table order. They
            // fill the slots after the unit's own.
            List<int> otherId = new List<int>();
            for (int i = 0; i < info.AttrIdList.Count; i++)
            {
                int nAttrTmp = info.AttrIdList[i];
                bool bIsHas = false;
                for (int j = 0; j < unit.AttrList.Count; j++)
                {
                    if (unit.AttrList[j].AttrId == nAttrTmp)
                    {
                        bIsHas = true;
                        break;
                    }
                }

                if (!bIsHas)
                {
                    otherId.Add(nAttrTmp);
                }
            }

            for (int i = 0; i < m_QiLingAttrNames.Length; i++)
            {
                // Slots 0 to AttrList.Count - 1 show the unit's attributes. Each unit attribute id
                // has to be a key of dicQiLingAttrList, or the indexer below throws.
                if (i < unit.AttrList.Count)
                {
                    // 岐灵的不一定都有 有可能过了开启时间 但当前战力更高
                    int nAttr = unit.AttrList[i].AttrId;
                    int nRate = unit.AttrList[i].Rate;
                    if (nAttr < 0 || nRate < 0)
                    {
                        return;
                    }

                    m_QiLingAttrNames[i].text = UITool.GetFormatAttrName(nAttr) + ":";
                    // Rate is in hundredths of a percent. Base 200 at rate 4550 shows +91 (200 *
                    // 4550 / 10000 with integer division) and (45%).
                    m_QiLingAttrValues[i].text = "+" + UIManager.GetAttrValueTxt(dicQiLingAttrList[nAttr] * nRate / 10000, (EPropertyType)nAttr);
                    m_QiLingRates[i].text = string.Format("({0}%)", nRate / 100);
                    // The color band uses the whole percent. A rate under 100 gives 0 and matches
                    // no band, so those labels keep the colors from the previous entry.
                    nRate /= 100;
                    if (nRate > 0 && nRate <= 20)
                    {
                        SetLabelColor(m_QiLingAttrNames[i], m_UnLockColor_White);
                        SetLabelColor(m_QiLingAttrValues[i], m_UnLockColor_White);
                        SetLabelColor(m_QiLingRates[i], m_UnLockColor_White);
                    }
                    else if (nRate > 20 && nRate <= 40)
                    {
                        SetLabelColor(m_QiLingAttrNames[i], m_UnLockColor_Blue);
                        SetLabelColor(m_QiLingAttrValues[i], m_UnLockColor_Blue);
                        SetLabelColor(m_QiLingRates[i], m_UnLockColor_Blue);
                    }
                    else if (nRate > 40 && nRate <= 60)
                    {
                        SetLabelColor(m_QiLingAttrNames[i], m_UnLockColor_Purple);
                        SetLabelColor(m_QiLingAttrValues[i], m_UnLockColor_Purple);
                        SetLabelColor(m_QiLingRates[i], m_UnLockColor_Purple);
                    }
                    else if (nRate > 60 && nRate <= 80)
                    {
                        SetLabelColor(m_QiLingAttrNames[i], m_UnLockColor_Orange);
                        SetLabelColor(m_QiLingAttrValues[i], m_UnLockColor_Orange);
                        SetLabelColor(m_QiLingRates[i], m_UnLockColor_Orange);
                    }
                    else if (nRate > 80)
                    {
                        SetLabelColor(m_QiLingAttrNames[i], m_UnLockColor_Red);
                        SetLabelColor(m_QiLingAttrValues[i], m_UnLockColor_Red);
                        SetLabelColor(m_QiLingRates[i], m_UnLockColor_Red);
                    }
                }
                else
                {
                    // The remaining slots each take the next unheld attribute starting at nCur and
                    // show it at DefaultAttrValue in the lock color with text 1663019. Base
                    // [A,B,C,D] with the unit holding only C shows C, then A, B and D.
                    for (int j = nCur; j < otherId.Count; j++)
                    {
                        int nAttr = otherId[j];
                        if (nAttr >= 0)
                        {
                            // 灵宝的初始属性
                            int nRate = qiLingInfo.DefaultAttrValue;

                            m_QiLingAttrNames[i].text = UITool.GetFormatAttrName(nAttr) + ":";
                            m_QiLingAttrValues[i].text =
                                "+" +  UIManager.GetAttrValueTxt(dicQiLingAttrList[nAttr] * nRate / 10000, (EPropertyType)nAttr);

                            m_QiLingRates[i].text =
                                StrDictionary.GetClientDictionaryString(1663019);

                            SetLabelColor(m_QiLingAttrNames[i], m_LockColor);
                            SetLabelColor(m_QiLingAttrValues[i], m_LockColor);
                            SetLabelColor(m_QiLingRates[i], m_LockColor);
                            nCur++;
                            break;
                        }
                    }
                }
            }

            return;
        }

        // Locked preview: hides the cost and max marks, shows level 1 in the lock color, hides the
        // next values and lists the base row's QiLing attributes at DefaultAttrValue.
        m_qiangHuaMaxLevel.SetActive(false);
        m_qiangHuaCost.SetActive(false);

        Tab_LingBaoBase data = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(nId);
        if (data == null)
        {
            return;
        }

        // The level-1 row is id * 1000 + 1, so id 23 uses 23001.
        Tab_LingBaoLevelUp levelData = DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(nId * 1000 + 1);
        if (levelData == null)
        {
            return;
        }

        Tab_LingBaoQiLing qiLingData = DataInstance<Tab_LingBaoQiLing>.Instance.GetDataById(data.Type);
        if (qiLingData == null)
        {
            return;
        }

        // 等级默认
        m_LingBaoLevel.text = "" + 1;
        m_lingBaoNextLevel.gameObject.SetActive(false);

        SetLabelColor(m_LingBaoLevelLabel, m_LockColor);
        SetLabelColor(m_LingBaoLevel, m_LockColor);

        for (int i = 0; i < m_BaseAttrNames.Length; i++)
        {
            if (i >= levelData.AttrIdList.Count)
            {
                return;
            }

            int nAttr = levelData.AttrIdList[i];
            int nValue = levelData.AttrValueList[i];
            if (nAttr < 0 || nValue < 0)
            {
                return;
            }

            m_BaseAttrNames[i].text = UITool.GetFormatAttrName(nAttr) + ":";
            m_BaseAttrValues[i].text =
                UIManager.GetAttrValueTxt(
                    Utils.GetTeQuanAttrValue((EPropertyType)nAttr, nValue, EPrivilegeTagType.LingBao), (EPropertyType)nAttr);
            SetLabelColor(m_BaseAttrNames[i], m_LockColor);
            SetLabelColor(m_BaseAttrValues[i], m_LockColor);
        }

        for (int i = 0; i < m_BaseAttrNextValues.Length; i++)
        {
            m_BaseAttrNextValues[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < m_QiLingAttrNames.Length; i++)
        {
            if (i >= data.AttrIdList.Count)
            {
                return;
            }

            int nAttr = data.AttrIdList[i];
            int nRate = qiLingData.DefaultAttrValue;
            if (nAttr < 0 || nRate < 0)
            {
                return;
            }

            m_QiLingAttrNames[i].text = UITool.GetFormatAttrName(nAttr) + ":";
            m_QiLingAttrValues[i].text = "+" + UIManager.GetAttrValueTxt(data.AttrValueList[i] * nRate / 10000, (EPropertyType)nAttr);
            m_QiLingRates[i].text = StrDictionary.GetClientDictionaryString(1663019);
            SetLabelColor(m_QiLingAttrNames[i], m_LockColor);
            SetLabelColor(m_QiLingAttrValues[i], m_LockColor);
            SetLabelColor(m_QiLingRates[i], m_LockColor);
        }
    }

    /// <summary>
    /// Refreshes the pane for the id carried by the event. It then plays the strengthen line effect
    /// on all four strengthen points with duration value 2000, and the item effect on the model
    /// root with 5000. Both use group names that StopEffectOnChangeTab removes.
    /// </summary>
    private void OnLevelUpSuccess(int id)
    {
        UpdateLingBaoInfo(id);

        // Builds WSUIeffect/<name> with a pooled StringBuilder that is recycled right after
        // ToString.
        StringBuilder sb = MyStrBuilder.Get();
        sb.Append("WSUIeffect/");
        sb.Append(EFFECT_NAME_HENGXIAN);
        string effectName = sb.ToString();

        MyStrBuilder.Recycle(sb);

        for (int i = 0; i < m_QiangHuaEffectPoints.Length; i++)
        {
            EffectManager.Instance.CreateEffect(effectName, m_QiangHuaEffectPoints[i], 0, EFFECT_NAME_HENGXIAN, 2000);
        }

        StringBuilder sb2 = MyStrBuilder.Get();
        sb2.Append("WSUIeffect/");
        sb2.Append(EFFECT_NAME_ITEM);
        effectName = sb2.ToString();
        MyStrBuilder.Recycle(sb2);
        EffectManager.Instance.CreateEffect(effectName, m_FakeObjEffectRoot, 0, EFFECT_NAME_ITEM, 5000);
    }

    /// <summary>
    /// Refreshes the pane, then plays per-slot effects through SetEffect, which compares against
    /// the m_MaxRate flags recorded on selection and by earlier SetEffect calls.
    /// </summary>
    private void OnQiLingSuccess(int id)
    {
        UpdateLingBaoInfo(id);

        WELTATROLingBaoUnit unit = LingBaoData.GetLingBaoUnitById(id);
        if (unit == null)
        {
            return;
        }

        SetEffect(unit.Id);
    }

    /// <summary>
    /// Refreshes the unlocked pane for nId after a level-up or QiLing. It updates the cached costs,
    /// cost and QiLing widgets, level labels, combat power, attributes, the item row's combat text,
    /// the unlock buttons and the red points. It needs the unit and its base, type, QiLing and
    /// current level rows, and returns before changing anything if one is missing. Unlike
    /// ShowLingBaoPanel it runs no ClearLabel and changes neither the tab nor m_MaxRate.
    /// </summary>
    private void UpdateLingBaoInfo(int nId)
    {
        WELTATROLingBaoUnit unit = LingBaoData.GetLingBaoUnitById(nId);
        bool bIsMaxLevel = false;
        if (unit == null)
        {
            return;
        }

        Tab_LingBaoBase info = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(unit.Id);
        if (info == null)
        {
            return;
        }

        Tab_LingBaoType typeInfo = DataInstance<Tab_LingBaoType>.Instance.GetDataById(unit.Id / 10);
        if (typeInfo == null)
        {
            return;
        }

        Tab_LingBaoQiLing qiLingInfo = DataInstance<Tab_LingBaoQiLing>.Instance.GetDataById(info.Type);
        if (qiLingInfo == null)
        {
            return;
        }

        // The next row is fetched before the current row is checked, but only the current row is
        // required.
        Tab_LingBaoLevelUp levelInfo =
            DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level);
        Tab_LingBaoLevelUp nextlevelInfo =
            DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level + 1);
        if (nextlevelInfo == null)
        {
            bIsMaxLevel = true;
        }

        if (levelInfo == null)
        {
            return;
        }

        m_MoneyType = levelInfo.MoneyType;
        m_MoneyCost = levelInfo.MoneyCost;
        m_ItemId = qiLingInfo.ItemId;
        m_ItemCount = qiLingInfo.ItemCount;
        SetMoneyCount(levelInfo.MoneyType, levelInfo.MoneyCost);
        SetMoneyIcon(info.Type);

        SetQiLingGo(unit);
        SetQiLingBtn(qiLingInfo.ItemId, qiLingInfo.ItemCount);
        m_LingBaoLevel.text = "" + unit.Level;

        if (!bIsMaxLevel)
        {
            if (!m_lingBaoNextLevel.gameObject.activeSelf)
            {
                m_lingBaoNextLevel.gameObject.SetActive(true);
            }

            m_lingBaoNextLevel.text = "" + (unit.Level + 1);
        }
        else
        {
            m_lingBaoNextLevel.gameObject.SetActive(false);
        }

        m_combatShow.SetCombat(LingBaoData.GetLingBaoCombatPower(unit.Id));

        ShowAttrInfo(nId);
        SetLingBaoItemCombatPower(nId);
        UpdateUnLockBtnState(nId);

        m_qiLingBtnRedPoint.SetActive(LingBaoData.CheckQiLingRedPoint(nId));
        m_qiangHuaBtnRedPoint.SetActive(LingBaoData.CheckLevelUpRedPoint(nId));

        m_QiLingRedPoint.SetActive(IsShowQiLingRedPoint(nId));
        m_LevelUpRedPoint.SetActive(IsShowLevelUpRedPoint(nId));
        m_DecomposeRedPoint.SetActive(LingBaoData.CheckDecomposeRedPoint());
    }

    /// <summary>
    /// Sets a group row's colored name, collapses its ChildList and sends its click through
    /// UIEventListener. onClick is cleared first, so only the listener handler runs.
    /// </summary>
    private void ResetLingBaoParent(Transform trans, Tab_LingBaoType data)
    {
        if (data == null)
        {
            return;
        }

        Transform mName = trans.Find("Name");
        if (mName != null)
        {
            // The name color comes from GetItemNameColor at the type id plus 2 (type 1 uses 3) and
            // wraps the name in an NGUI color tag.
            string nameColor = Utils.GetItemNameColor(data.Id + 2);
            string strColor = "[" + nameColor + "]" + data.Name;

            UIManager.SetLabel(mName.GetComponent<UILabel>(), strColor);
        }

        Transform childList = trans.Find("ChildList");
        if (childList != null)
        {
            childList.gameObject.SetActive(false);
        }

        // Routing through the Real handler is what adds the tap sound on user clicks.
        UIButton btn = trans.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.onClick.Clear();
            UIEventListener.Get(btn.gameObject).onClick = OnLingBaoParentBtnRealClick;
        }
    }

    /// <summary>
    /// Fills one item row under list. It reuses child 0 when bNew and clones child 0 otherwise,
    /// then names the row by its base id so later code can parse it back.
    /// </summary>
    private void ResetLingBaoItem(Transform list, Tab_LingBaoBase data, bool bNew)
    {
        if (data == null)
        {
            return;
        }

        GameObject go = null;
        if (bNew)
        {
            go = list.GetChild(0).gameObject;
        }
        else
        {
            go = GameObject.Instantiate(list.GetChild(0).gameObject, list);
        }

        go.name = "" + data.Id;

        Transform mName = go.transform.Find("Name");
        if (mName != null)
        {
            // Item names use the same color rule as their group, keyed by the row's Type.
            string nameColor = Utils.GetItemNameColor(data.Type + 2);
            string strColor = "[" + nameColor + "]" + data.Name;
            UIManager.SetLabel(mName.GetComponent<UILabel>(), strColor);
        }

        mName = go.transform.Find("Combat");
        if (mName != null)
        {
            // The Combat label shows text 1663020 followed by combat power for unlocked entries,
            // and an unlock hint otherwise: 1663021 for the level type, 1663022 for the item type.
            if (CheckUnLock(data.Id))
            {
                UIManager.SetLabel(mName.GetComponent<UILabel>(),
                                   StrDictionary.GetClientDictionaryString(1663020) + LingBaoData.GetLingBaoCombatPower(data.Id));
            }
            else
            {
                int nType = data.UnlockType;
                if (nType == (int)ELingBaoUnlockType.ELingBaoUnlockType_Level)
                {
                    UIManager.SetLabel(mName.GetComponent<UILabel>(),
                                       StrDictionary.GetClientDictionaryString(1663021));
                }
                else if (nType == (int)ELingBaoUnlockType.ELingBaoUnlockType_Item)
                {
                    UIManager.SetLabel(mName.GetComponent<UILabel>(),
                                       StrDictionary.GetClientDictionaryString(1663022));
                }
            }
        }

        UIButton btn = go.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.onClick.Clear();
            UIEventListener.Get(btn.gameObject).onClick = OnLingBaoItemBtnRealClick;
        }
    }

    /// <summary>
    /// Collapses every group and returns the index of go among the table's children. The result is
    /// 0 when go is null or not found, as in OnEnable.
    /// </summary>
    private int SetAllParentChildFalse(GameObject go)
    {
        int index = 0;
        for (int i = 0; i < m_LingBaoList.transform.childCount; i++)
        {
            Transform trans = m_LingBaoList.transform.GetChild(i);
            if (trans != null)
            {
                SetParentActive(trans, false);
                if (trans.gameObject == go)
                {
                    index = i;
                }
            }
        }

        return index;
    }

    /// <summary>
    /// Expanding shows ChildList and repositions its UIGrid, and Arrow is flipped vertically while
    /// the group is open.
    /// </summary>
    private void SetParentActive(Transform trans, bool bActive)
    {
        Transform child = trans.Find("ChildList");
        if (child != null)
        {
            child.gameObject.SetActive(bActive);
            if (bActive)
            {
                UIGrid grid = child.GetComponent<UIGrid>();
                if (grid != null)
                {
                    grid.Reposition();
                }
            }
        }

        child = trans.Find("Arrow");
        if (child != null)
        {
            child.GetComponent<UISprite>().flip = bActive ? UIBasicSprite.Flip.Vertically : UIBasicSprite.Flip.Nothing;
        }

        // Because expanding leaves HeightLight as it was, OnLingBaoParentBtnClick sets the
        // highlight itself after collapsing everything.
        if (!bActive)
        {
            // 只有收起时才隐藏光效 展开时什么不做
            child = trans.Find("HeightLight");
            if (child != null)
            {
                child.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Rewrites the Combat text of the row named nId. The break leaves only the inner loop, so the
    /// scan still runs through the later groups.
    /// </summary>
    private void SetLingBaoItemCombatPower(int nId)
    {
        for (int i = 0; i < m_LingBaoList.transform.childCount; i++)
        {
            Transform parent = m_LingBaoList.transform.GetChild(i);
            if (parent != null)
            {
                Transform list = parent.Find("ChildList");
                if (list != null)
                {
                    for (int j = 0; j < list.childCount; j++)
                    {
                        Transform child = list.GetChild(j);
                        if (child != null)
                        {
                            int ntmpId = -1;
                            if (int.TryParse(child.gameObject.name, out ntmpId))
                            {
                                if (ntmpId == nId)
                                {
                                    Transform combat = child.transform.Find("Combat");
                                    if (combat != null)
                                    {
                                        UIManager.SetLabel(combat.GetComponent<UILabel>(),
                                                           StrDictionary.GetClientDictionaryString(1663020) +
                                                           LingBaoData.GetLingBaoCombatPower(nId));
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Refreshes the tab red points for CurId and the list dots. An item row shows its RedPoint
    /// when unlock, level-up, QiLing or decompose applies, and a group row shows its own when any
    /// of its items does. Every row needs a RedPoint child, or Find returns null and the call
    /// throws. This method is also the Event_UpdateLingBaoRedPoint handler.
    /// </summary>
    private void SetLeftListRedPoint()
    {
        m_qiLingBtnRedPoint.SetActive(LingBaoData.CheckQiLingRedPoint(CurId));
        m_qiangHuaBtnRedPoint.SetActive(LingBaoData.CheckLevelUpRedPoint(CurId));

        m_QiLingRedPoint.SetActive(IsShowQiLingRedPoint(CurId));
        m_LevelUpRedPoint.SetActive(IsShowLevelUpRedPoint(CurId));
        m_DecomposeRedPoint.SetActive(LingBaoData.CheckDecomposeRedPoint());
        for (int i = 0; i < m_LingBaoList.transform.childCount; i++)
        {
            Transform parent = m_LingBaoList.transform.GetChild(i);
            if (parent != null)
            {
                Transform list = parent.Find("ChildList");
                if (list != null)
                {
                    bool bIsShow = false;
                    for (int j = 0; j < list.childCount; j++)
                    {
                        Transform child = list.GetChild(j);
                        if (child != null)
                        {
                            int ntmpId = -1;
                            if (int.TryParse(child.gameObject.name, out ntmpId))
                            {
                                bool bUnLock = LingBaoData.CheckUnLockRedPoint(ntmpId);
                                bool bLevelUp = LingBaoData.CheckLevelUpRedPoint(ntmpId);
                                bool bQiLing = LingBaoData.CheckQiLingRedPoint(ntmpId);
                                // The decompose dot uses one global flag but is limited to
                                // unlocked entries by the local CheckDecomposeRedPoint.
                                bool bdecompose = CheckDecomposeRedPoint(ntmpId);
                                child.Find("RedPoint").gameObject.SetActive(bUnLock || bLevelUp || bQiLing || bdecompose);
                                bIsShow = bIsShow || bUnLock || bLevelUp || bQiLing || bdecompose;
                            }
                        }
                    }

                    parent.Find("RedPoint").gameObject.SetActive(bIsShow);
                }
            }
        }
    }

    /// <summary>
    /// True only for an entry found in LingBaoList while the global decompose flag is on.
    /// </summary>
    private bool CheckDecomposeRedPoint(int nId)
    {
        if (!CheckUnLock(nId))
        {
            return false;
        }

        if (LingBaoData.CheckDecomposeRedPoint())
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Blanks the level and attribute text but leaves colors and visibility as they were.
    /// </summary>
    private void ClearLabel()
    {
        m_LingBaoLevel.text = "";
        m_lingBaoNextLevel.text = "";
        for (int i = 0; i < m_BaseAttrNames.Length; i++)
        {
            m_BaseAttrNames[i].text = "";
            m_BaseAttrValues[i].text = "";
        }

        for (int i = 0; i < m_BaseAttrNextValues.Length; i++)
        {
            m_BaseAttrNextValues[i].text = "";
        }

        for (int i = 0; i < m_QiLingAttrNames.Length; i++)
        {
            m_QiLingAttrNames[i].text = "";
            m_QiLingAttrValues[i].text = "";
            m_QiLingRates[i].text = "";
        }
    }

    /// <summary>
    /// Linear scan of LingBaoList for nId. A null or empty list gives false.
    /// </summary>
    private bool CheckUnLock(int nId)
    {
        if (LingBaoData.LingBaoList == null || LingBaoData.LingBaoList.Count == 0)
        {
            return false;
        }

        for (int i = 0; i < LingBaoData.LingBaoList.Count; i++)
        {
            WELTATROLingBaoUnit unit = LingBaoData.LingBaoList[i];
            if (unit == null)
            {
                // A null entry reached before a match ends the scan with false.
                return false;
            }

            if (unit.Id == nId)
            {
                return true;
            }
        }

        return false;
    }

    private void SetLabelColor(UILabel nLabel, string nColor)
    {
        nLabel.color = Utils.GetColorByString(nColor);
    }

    private void SetLingBaoParentColor(UILabel nLabel, int nId)
    {
        switch (nId)
        {
            case 1:
                SetLabelColor(nLabel, m_UnLockColor_Purple);
                break;
            case 2:
                SetLabelColor(nLabel, m_UnLockColor_Orange);
                break;
            case 3:
                SetLabelColor(nLabel, m_UnLockColor_Red);
                break;
            case 4:
                SetLabelColor(nLabel, "D9BB00");
                break;
            case 5:
                SetLabelColor(nLabel, "D9BB00");
                break;
        }
    }

    /// <summary>
    /// Click entry for group rows set by ResetLingBaoParent. The tap sound plays only here, so
    /// calls from the AutoSelect methods are silent.
    /// </summary>
    private void OnLingBaoParentBtnRealClick(GameObject go)
    {
        OnLingBaoParentBtnClick(go);
        GameManager.gameManager.SoundManager.PlaySoundEffect(EUISoundId.EUISoundID_Tap);
    }

    /// <summary>
    /// Collapses all groups, then expands go unless it was the last one clicked. A second click on
    /// the same group therefore leaves it collapsed and clears LastClickGo. When
    /// m_IsAutoSelectFirst is set, expanding also selects the group's first item. The clicked group
    /// keeps its highlight in both cases.
    /// </summary>
    public void OnLingBaoParentBtnClick(GameObject go)
    {
        int index = SetAllParentChildFalse(go);
        if (LastClickGo != go)
        {
            SetParentActive(go.transform, true);
            // 如果是初始化第一个 那么第一个组应该默认选择子组的第一个
            if (m_IsAutoSelectFirst)
            {
                Transform childList = go.transform.Find("ChildList");
                if (childList != null)
                {
                    if (childList.childCount > 0)
                    {
                        OnLingBaoItemBtnClick(childList.GetChild(0).gameObject);
                    }
                }
            }
        }

        // 光效特效
        if (LastClickGo != null)
        {
            // The previous group's highlight is already hidden by the collapse above, so this
            // covers the case where it has no ChildList.
            Transform child = LastClickGo.transform.Find("HeightLight");
            if (child != null)
            {
                child.gameObject.SetActive(false);
            }
        }

        Transform last = go.transform.Find("HeightLight");
        if (last != null)
        {
            last.gameObject.SetActive(true);
        }

        m_LingBaoList.Reposition();
        // Scrolls by the group's index times m_Offset; the third group (index 2) scrolls by 140.
        UIManager.SetScrollViewOffset(m_ScrollView, index * m_Offset);
        // 收起
        if (LastClickGo == go)
        {
            LastClickGo = null;
        }
        else
        {
            LastClickGo = go;
        }

        m_ScrollView.RestrictWithinBounds(true);
    }

    /// <summary>
    /// Click entry for item rows set by ResetLingBaoItem. As with groups, the tap sound plays only
    /// on user clicks.
    /// </summary>
    private void OnLingBaoItemBtnRealClick(GameObject go)
    {
        OnLingBaoItemBtnClick(go);
        GameManager.gameManager.SoundManager.PlaySoundEffect(EUISoundId.EUISoundID_Tap);
    }

    /// <summary>
    /// Ignores rows whose name is not a known Tab_LingBaoBase id. It moves the disabled look from
    /// LastClickButton to this row, then sets CurId, clears and refills the pane, and shows the tab
    /// chosen in ShowLingBaoPanel, where -1 falls to the strengthen tab.
    /// </summary>
    public void OnLingBaoItemBtnClick(GameObject go)
    {
        int nId = -1;
        if (!int.TryParse(go.name, out nId))
        {
            return;
        }

        if (DataInstance<Tab_LingBaoBase>.Instance.GetDataById(nId) == null)
        {
            return;
        }

        // Removing the coroutine here keeps a pending SetBigIconUnLock from un-graying the next
        // model, which it would find through m_CurModelId.
        StopUnLockEffect();

        // The previous row's Combat color is reset as well as its enabled state.
        if (LastClickButton != null)
        {
            LastClickButton.isEnabled = true;
            LastClickButton.transform.Find("Combat").GetComponent<UILabel>().color =
                Utils.GetColorByString(m_BaseAttrColor);
        }

        UIButton btn = go.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.isEnabled = false;
            LastClickButton = btn;
            go.transform.Find("Combat").GetComponent<UILabel>().color = Utils.GetColorByString(m_BaseAttrColor);
        }

        CurId = nId;
        ClearLabel();
        ShowLingBaoPanel(nId);

        switch (mCurTabIndex)
        {
            case -1:
            case 0:
                QiangHuaBtnOnClick();
                break;
            case 1:
                QiLingBtnOnClick();
                break;
        }
    }

    /// <summary>
    /// Clears the unlock and item effects and the pending un-gray started by OnUnLockSuccess.
    /// </summary>
    private void StopUnLockEffect()
    {
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_JIESUO);
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_ITEM);
        RemoveCoroutine(m_unLockFakeObjCor);
    }

    /// <summary>
    /// Removes the strengthen line, item and tip effects by group name. It runs at the start of
    /// every tab switch, including the one after each selection.
    /// </summary>
    private void StopEffectOnChangeTab()
    {
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_HENGXIAN);
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_ITEM);
        EffectManager.Instance.RemoveByGroupName("WS_UI_djshiyong_01_Tip");
    }

    /// <summary>
    /// Acts only when the unlocked id is the current selection. It switches to the unlocked layout
    /// and refreshes costs, QiLing state, attributes, level labels, combat power and red points. It
    /// then plays the unlock effect and starts StartUnLockFakeObj, so the gray model already loaded
    /// turns to color after a short wait.
    /// </summary>
    private void OnUnLockSuccess(int nId)
    {
        if (CurId == nId)
        {
            if (LingBaoData.GetLingBaoUnitById(nId) == null)
            {
                return;
            }

            m_UnlockGo.SetActive(true);
            m_LevelGo.SetActive(false);
            m_ItemGo.SetActive(false);

            WELTATROLingBaoUnit unit = LingBaoData.GetLingBaoUnitById(nId);
            if (unit == null)
            {
                return;
            }

            SetQiLingGo(unit);

            Tab_LingBaoBase lingbaoBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(unit.Id);
            if (lingbaoBase != null)
            {
                Tab_LingBaoQiLing qiLing = DataInstance<Tab_LingBaoQiLing>.Instance.GetDataById(lingbaoBase.Type);
                if (qiLing != null)
                {
                    SetQiLingBtn(qiLing.ItemId, qiLing.ItemCount);
                }

                SetMoneyIcon(lingbaoBase.Type);
            }

            Tab_LingBaoLevelUp levelUp =
                DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level);
            if (levelUp != null)
            {
                SetMoneyCount(levelUp.MoneyType, levelUp.MoneyCost);
            }

            Tab_LingBaoLevelUp nextLevelInfo =
                DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level + 1);
            bool bIsMaxLevel = nextLevelInfo == null;

            ShowAttrInfo(nId);
            SetLingBaoItemCombatPower(nId);

            m_LingBaoLevel.text = "" + unit.Level;
            if (!bIsMaxLevel)
            {
                if (!m_lingBaoNextLevel.gameObject.activeSelf)
                {
                    m_lingBaoNextLevel.gameObject.SetActive(true);
                }

                m_lingBaoNextLevel.text = "" + (unit.Level + 1);
            }
            else
            {
                m_lingBaoNextLevel.gameObject.SetActive(false);
            }

            m_combatShow.SetCombat(LingBaoData.GetLingBaoCombatPower(unit.Id));

            m_qiLingBtnRedPoint.SetActive(LingBaoData.CheckQiLingRedPoint(nId));
            m_qiangHuaBtnRedPoint.SetActive(LingBaoData.CheckLevelUpRedPoint(nId));

            m_QiLingRedPoint.SetActive(IsShowQiLingRedPoint(nId));
            m_LevelUpRedPoint.SetActive(IsShowLevelUpRedPoint(nId));
            m_DecomposeRedPoint.SetActive(LingBaoData.CheckDecomposeRedPoint());

            // Plays under EFFECT_NAME_JIESUO so that StopUnLockEffect can remove it.
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_lingbao_01_jiesuo", m_FakeObjEffectRoot, 0,
                                                EFFECT_NAME_JIESUO, 1900);
            m_unLockFakeObjCor = StartUnLockFakeObj();
            AddAndProcessCoroutine(m_unLockFakeObjCor);
        }
    }

    /// <summary>
    /// Waits 0.6 seconds of scaled time, then calls SetBigIconUnLock.
    /// </summary>
    public IEnumerator StartUnLockFakeObj()
    {
        yield return new WaitForSeconds(0.6f);
        SetBigIconUnLock();
    }

    /// <summary>
    /// Reverses the gray that Update applied to the current model (GrayRange 0), shows Bone001
    /// again and turns the fake-object model off and on. A missing transform returns with no
    /// change.
    /// </summary>
    private void SetBigIconUnLock()
    {
        var trans = GameManager.gameManager.ActiveScene.FakeObjRoot.transform.Find("TransformOff");
        if (trans == null)
        {
            return;
        }

        trans = trans.transform.Find("" + m_CurModelId);
        if (trans == null)
        {
            return;
        }

        trans = trans.transform.Find("Model");
        if (trans == null)
        {
            return;
        }

        var skinCmp = trans.GetComponentsInChildren<SkinnedMeshRenderer>(true);
        for (int i = 0; i < skinCmp.Length; i++)
        {
            skinCmp[i].GetPropertyBlock(m_prop);
            m_prop.SetFloat(ShaderProp.GrayRange, 0f);
            m_prop.SetFloat(ShaderProp.GrayPow, 0f);
            skinCmp[i].SetPropertyBlock(m_prop);
        }

        trans = trans.Find("Bone001");
        if (trans != null)
        {
            trans.gameObject.SetActive(true);

            if (m_BigIcon != null)
            {
                m_BigIcon.FakeObjModel.SetActive(false);
                m_BigIcon.FakeObjModel.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Shared by both unlock buttons. It sends the request only when CanUnLockLingBao accepts
    /// CurId, and the pane changes only when Event_LingBaoUnLockSuccess reaches OnUnLockSuccess.
    /// </summary>
    public void OnUnLockBtnClick()
    {
        if (!LingBaoData.CanUnLockLingBao(CurId, true))
        {
            return;
        }

        CG_UnlockLingBao_Ask ask = new CG_UnlockLingBao_Ask();
        ask.Id = CurId;
        NetworkSystem.Instance.SendMessage(ask);
    }

    /// <summary>
    /// Opens the UILingBaoReturn UI. Its effects come back through
    /// Event_UpdateInfoAfterLingBaoDecompose.
    /// </summary>
    public void OnDecomposeBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(EUISoundId.EUISoundID_Tap);
        UIManager.ShowUI(UIS.UILingBaoReturn);
    }

    private void ChangeQianghuaTab()
    {
        QiangHuaBtnOnClick();
        GameManager.gameManager.SoundManager.PlaySoundEffect(EUISoundId.EUISoundID_Tap);
    }

    private void ChangeQiLingTab()
    {
        QiLingBtnOnClick();
        GameManager.gameManager.SoundManager.PlaySoundEffect(EUISoundId.EUISoundID_Tap);
    }

    /// <summary>
    /// Shows the strengthen tab. The level-up and decompose buttons follow the max mark set by
    /// ShowAttrInfo, so this has to run after ShowAttrInfo for the current entry. The QiLing button
    /// is always hidden here.
    /// </summary>
    public void QiangHuaBtnOnClick()
    {
        StopEffectOnChangeTab();
        mCurTabIndex = 0;
        m_qiangHuaBtnUnSelect.SetActive(false);
        m_qiangHuaBtnSelect.SetActive(true);
        m_qiLingBtnUnSelect.SetActive(true);
        m_qiLingBtnSelect.SetActive(false);
        if (m_qiangHuaMaxLevel.activeSelf)
        {
            m_decomposeBtn.gameObject.SetActive(false);
            m_qiangHuaBtn.gameObject.SetActive(false);
        }
        else
        {
            m_decomposeBtn.gameObject.SetActive(true);
            m_qiangHuaBtn.gameObject.SetActive(true);
        }


        m_qiLingBtn.gameObject.SetActive(false);
        m_qiangHuaPanel.SetActive(true);
        m_qiLingPanel.SetActive(false);
    }

    /// <summary>
    /// Shows the QiLing tab, hides the strengthen buttons and shows the QiLing button unless the
    /// max mark from SetQiLingGo is active.
    /// </summary>
    public void QiLingBtnOnClick()
    {
        StopEffectOnChangeTab();
        mCurTabIndex = 1;
        m_qiangHuaBtnUnSelect.SetActive(true);
        m_qiangHuaBtnSelect.SetActive(false);
        m_qiLingBtnUnSelect.SetActive(false);
        m_qiLingBtnSelect.SetActive(true);
        m_decomposeBtn.gameObject.SetActive(false);
        m_qiangHuaBtn.gameObject.SetActive(false);
        if (m_qiLingMaxLevel.activeSelf)
        {
            m_qiLingBtn.gameObject.SetActive(false);
        }
        else
        {
            m_qiLingBtn.gameObject.SetActive(true);
        }

        m_qiangHuaPanel.SetActive(false);
        m_qiLingPanel.SetActive(true);
    }

    /// <summary>
    /// Checks the bag against the material id and count cached by the last ShowLingBaoPanel or
    /// UpdateLingBaoInfo. It returns without a message when the player is short, and otherwise
    /// requests QiLing for CurId.
    /// </summary>
    public void OnQiLingBtnClick()
    {
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_ItemId) < m_ItemCount)
        {
            return;
        }

        CG_LingBaoQiLing_Ask ask = new CG_LingBaoQiLing_Ask();
        ask.Id = CurId;
        NetworkSystem.Instance.SendMessage(ask);
    }

    /// <summary>
    /// Reads the current level row again instead of using the cached cost. Tip 1663018 is shown
    /// when money is short, and otherwise a level-up is requested for CurId.
    /// </summary>
    public void OnLevelUpBtnClick()
    {
        WELTATROLingBaoUnit unit = LingBaoData.GetLingBaoUnitById(CurId);
        if (unit == null)
        {
            return;
        }

        Tab_LingBaoLevelUp levelInfo =
            DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level);
        if (levelInfo == null)
        {
            return;
        }

        // Money is read as a long and compared as a long.
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(levelInfo.MoneyType) < levelInfo.MoneyCost)
        {
            MessageTipManager.ShowTips(1663018);
            return;
        }

        CG_LingBaoLevelUp_Ask ask = new CG_LingBaoLevelUp_Ask();
        ask.Id = CurId;
        NetworkSystem.Instance.SendMessage(ask);
    }

    /// <summary>
    /// Writes held over needed into the cost label and enables the level-up button only when the
    /// money covers the cost. 500 held and 800 needed gives "[F93F4C]500[-]/800" and a disabled
    /// button. A negative value on either side leaves the label and button unchanged.
    /// </summary>
    private void SetMoneyCount(int nType, int nNeed)
    {
        long nCur = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(nType);
        if (nCur < 0 || nNeed < 0)
        {
            return;
        }

        if (nCur < nNeed)
        {
            m_qiangHuaCostLabel.text = String.Format("[F93F4C]{0}[-]/{1}", nCur, nNeed);
            m_qiangHuaBtn.isEnabled = false;
        }
        else
        {
            m_qiangHuaCostLabel.text = String.Format("[FFFFFFFF]{0}[-]/{1}", nCur, nNeed);
            m_qiangHuaBtn.isEnabled = true;
        }
    }

    /// <summary>
    /// Treats QiLing as maxed when the unit has as many attributes as the base row and each rate is
    /// at least 20000. Rates of 20000, 20000, 20000 and 15000 are not maxed. Maxed hides the
    /// material cell and the QiLing button. Otherwise the cell is shown and the button's visibility
    /// is left to QiLingBtnOnClick.
    /// </summary>
    private void SetQiLingGo(WELTATROLingBaoUnit vUnit)
    {
        Tab_LingBaoBase baseUnit = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(vUnit.Id);
        if (baseUnit == null)
        {
            return;
        }

        if (baseUnit.AttrIdList.Count == vUnit.AttrList.Count)
        {
            int nCount = 0;
            for (int i = 0; i < vUnit.AttrList.Count; i++)
            {
                if (vUnit.AttrList[i].Rate >= 20000)
                {
                    nCount++;
                }
            }

            if (nCount == vUnit.AttrList.Count)
            {
                m_qiLingItemRoot.SetActive(false);
                m_qiLingMaxLevel.SetActive(true);
                m_qiLingBtn.gameObject.SetActive(false);
            }
            else
            {
                m_qiLingItemRoot.SetActive(true);
                m_qiLingMaxLevel.SetActive(false);
            }
        }
        else
        {
            m_qiLingItemRoot.SetActive(true);
            m_qiLingMaxLevel.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the QiLing material with held over needed count and enables the button only when the
    /// held count reaches the needed count; 2 held and 3 needed disables it.
    /// </summary>
    private void SetQiLingBtn(int nItemId, int nItemCount)
    {
        CItem item = new CItem();
        item.ItemId = nItemId;
        int nHasCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId);
        if (nHasCount < nItemCount)
        {
            m_qiLingBtn.isEnabled = false;
        }
        else
        {
            m_qiLingBtn.isEnabled = true;
        }

        item.ItemCount = nHasCount;

        m_qiLingItem.ChangeItem(item, bitNum);
        m_qiLingItem.SetNeedCount(nItemCount, true);
        m_qiLingItem.SetBtnOnClickNoneBtn();
    }

    /// <summary>
    /// Plays the line effect on each QiLing slot with a non-negative rate whose m_MaxRate flag is
    /// false. A slot that is now at exactly 10000 gets one effect and is flagged, and slots already
    /// flagged get none. The tip effect on the material cell and the item effect on the model play
    /// whenever the unit exists.
    /// </summary>
    private void SetEffect(int nId)
    {
        WELTATROLingBaoUnit unit = LingBaoData.GetLingBaoUnitById(nId);
        StringBuilder sb = MyStrBuilder.Get();
        sb.Append("WSUIeffect/");
        sb.Append(EFFECT_NAME_HENGXIAN);
        string effectName = sb.ToString();
        MyStrBuilder.Recycle(sb);

        if (unit != null)
        {
            for (int i = 0; i < unit.AttrList.Count; i++)
            {
                int nValue = unit.AttrList[i].Rate;
                if (nValue >= 0)
                {
                    if (nValue == 10000)
                    {
                        if (!m_MaxRate[i])
                        {
                            m_MaxRate[i] = true;

                            EffectManager.Instance.CreateEffect(effectName, m_QiLingEffectPoints[i], 0,
                                                                EFFECT_NAME_HENGXIAN, 2000);
                        }
                    }

                    if (!m_MaxRate[i])
                    {
                        EffectManager.Instance.CreateEffect(effectName, m_QiLingEffectPoints[i], 0,
                                                            EFFECT_NAME_HENGXIAN, 2000);
                    }
                }
            }

            StringBuilder sb2 = MyStrBuilder.Get();
            sb2.Append("WSUIeffect/");
            sb2.Append(EFFECT_NAME_ITEM);
            effectName = sb2.ToString();
            MyStrBuilder.Recycle(sb2);
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01_Tip", m_qiLingItemEffectRoot, 0,
                                                "WS_UI_djshiyong_01_Tip", 1000);
            EffectManager.Instance.CreateEffect(effectName, m_FakeObjEffectRoot, 0, EFFECT_NAME_ITEM, 5000);
        }
    }

    /// <summary>
    /// Picks the cost icon by comparing the value passed in, which callers take from the base row's
    /// Type, with EMoneyType values. A value that matches none leaves the previous sprite.
    /// </summary>
    private void SetMoneyIcon(int nType)
    {
        switch (nType)
        {
            case (int)EMoneyType.EMoneyType_Gold:
                m_qiLingCostIcon.spriteName = "gold_030";
                break;
            case (int)EMoneyType.EMoneyType_Coupon:
                m_qiLingCostIcon.spriteName = "gold_031";
                break;
            case (int)EMoneyType.EMoneyType_GangTie:
                m_qiLingCostIcon.spriteName = "gold_032";
                break;
            case (int)EMoneyType.EMoneyType_ShengWang:
                m_qiLingCostIcon.spriteName = "gold_033";
                break;
            case (int)EMoneyType.EMoneyType_MiLing:
                m_qiLingCostIcon.spriteName = "gold_034";
                break;
        }
    }

    /// <summary>
    /// Re-evaluates only the level-up cost label and button for CurId against the current money.
    /// </summary>
    private void UpdateInfoAfterDecompose()
    {
        WELTATROLingBaoUnit unit = LingBaoData.GetLingBaoUnitById(CurId);
        if (unit == null)
        {
            return;
        }

        Tab_LingBaoLevelUp levelInfo =
            DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level);
        if (levelInfo == null)
        {
            return;
        }

        SetMoneyCount(levelInfo.MoneyType, levelInfo.MoneyCost);
    }


    /// <summary>
    /// Uses the first Tab_IapGift2 row of type Guanghuan. Its first RMB id leads to a mission data
    /// id, and a value above 0 selects text 40000032, otherwise 40000031. The RMB row and both
    /// WorldLvList entries have to exist; only a missing gift row returns early.
    /// </summary>
    private void CheckPrivilege()
    {
        Tab_IapGift2 iapGift = null;
        List<Tab_IapGift2> ListIapGift = DataInstance<Tab_IapGift2>.Instance.ListData;
        for (int i = 0; i < ListIapGift.Count; i++)
        {
            Tab_IapGift2 mIapGift = ListIapGift[i];
            if (mIapGift.Type == (int)EPrivilegeType.Guanghuan)
            {
                iapGift = mIapGift;
                break;
            }
        }

        if (iapGift == null)
        {
            return;
        }


        Tab_RMB mMRB = DataInstance<Tab_RMB>.Instance.GetDataById(iapGift.RmbIdList[0]);

        var task = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)mMRB.MDId);
        //是否激活：0：未激活，>0：激活
        m_PrivilegeStateLabel.text = task > 0
            ? StrDictionary.GetClientDictionaryString(40000032)
            : StrDictionary.GetClientDictionaryString(40000031);

        var serverLevel = GameManager.gameManager.PlayerDataPool.ServerLevel;
        // Inclusive range: with 30 and 80, server level 50 shows button 7 and 81 hides it.
        bool isOpenServerLevel = iapGift.WorldLvList[0] <= serverLevel && serverLevel <= iapGift.WorldLvList[1];

        //开启服务器等级可见
        var btnList = GetAttrList().m_lstUIButton;
        // Index 7 is the privilege button wired in InitInspector.
        btnList[7].gameObject.SetActive(isOpenServerLevel);
    }

    private void OnClickPrivilege()
    {
        UIManager.AddCacheUIInfoToUI(UIS.UIPrivilege, 6);
        UIManager.ShowUI(UIS.UIPrivilege);
    }


    /// <summary>
    /// Id of the selected entry, -1 until the first selection. Only OnLingBaoItemBtnClick sets it,
    /// and the request and refresh handlers read it.
    /// </summary>
    private int CurId = -1;
    /// <summary>
    /// Four effect targets each for the strengthen and QiLing rows, filled by InitInspector from
    /// inspector indices 17-20 and 22-25.
    /// </summary>
    private GameObject[] m_QiangHuaEffectPoints = new GameObject[4];
    private GameObject[] m_QiLingEffectPoints = new GameObject[4];

    /// <summary>
    /// default=QiangHua
    /// 0=QiangHua,1=QiLing;
    /// </summary>
    private int mCurTabIndex = -1;

    /// <summary>
    /// Each flag is true only while InitContent runs the matching auto-select, so ShowLingBaoPanel
    /// forces that tab.
    /// </summary>
    private bool m_isFromUpUI_LevelUp = false;
    private bool m_isFromUpUI_QiLing = false;
    /// <summary>
    /// For each QiLing slot, whether its rate was exactly 10000 when last recorded by
    /// ShowLingBaoPanel or SetEffect. SetEffect reads it to decide which slots get effects.
    /// </summary>
    private bool[] m_MaxRate = new bool[4];
}
