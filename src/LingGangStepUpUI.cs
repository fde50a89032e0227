/*
 * Shows the current LingGang step: its four attribute slots and the gains at the next step, an
 * experience bar, the star row, and the unlock item at eight stars. It also sends step-up requests
 * and animates the server's reply. Awake binds scene objects by fixed list index, creates every
 * effect instance once, registers the step-up and decompose handlers, then fills the view from
 * PlayerLingGangData. The handlers refresh the Old* snapshot and set IsShowExpEffect,
 * m_LingGangStepTable and Speed. Update then moves UpdateOldStepExp toward the pool's experience
 * each frame until the bar catches up.
 */
using UnityEngine;
using Games.Item;
using Garrevex;

public class LingGangStepUpUI : ComponentBase
{
    #region Property
    private int OldLevel { set; get; }
    /// <summary>
    /// Step id used as the key into Tab_LingGangStepBase. A missing OldStep + 1 row means the last
    /// step is reached. It is -1 until the first snapshot.
    /// </summary>
    private int OldStep { set; get; }
    /// <summary>
    /// Step the running animation started from. When the pool's step level is above it,
    /// UpdateStepExpEffect treats that as a step gained.
    /// </summary>
    private int UpdateOldStep { set; get; }
    /// <summary>
    /// Experience captured at the last snapshot. A decompose animation starts from this value,
    /// because the pool already holds the new amount.
    /// </summary>
    private int OldStepExp { set; get; }
    /// <summary>
    /// Experience value the bar currently draws. Each frame it grows by Speed * deltaTime,
    /// truncated to int, and it is clamped to the pool's experience.
    /// </summary>
    private int UpdateOldStepExp { set; get; }
    /// <summary>
    /// Gate for the per-frame bar animation. Event handlers set it, and OnEnable and the end of the
    /// animation clear it.
    /// </summary>
    private bool IsShowExpEffect { set; get; }
    private bool IsDecompose { set; get; }
    /// <summary>
    /// Experience units per second for the animation, set to 1.5 times the step's Exp so a full bar
    /// fills in about 0.67 s. Example: Exp 2000 gives Speed 3000, so at 60 fps each frame adds
    /// (int)(3000 * 0.0167) = 50.
    /// </summary>
    private float Speed { set; get; }
    /// <summary>
    /// Step row captured by the event handlers. It supplies the bar maximum for the animation, and
    /// while it is null no animation runs.
    /// </summary>
    private Tab_LingGangStepBase m_LingGangStepTable { set; get; }
    /// <summary>
    /// Read from the pool on every access, so it reflects server updates while the Old* fields
    /// still hold the previous values.
    /// </summary>
    private LingGangData PlayerLingGangData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.LingGangData;
        }
    }
    #endregion

    #region Inspector属性
    /// <summary>
    /// Slot i of this array and the two below match index i of the step row's AttrIdList and
    /// AttrValueList.
    /// </summary>
    private UILabel[] LingGangCurStepAttrList;          //当前等级属性

    private UILabel[] LingGangCurStepAttrValueList;    //当前等级属性值

    private UILabel[] LingGangNextStepAttrValueList;   //下阶属性值

    private GameObject LingGangNextStepAttrQuality;    //下阶品质

    private UILabel CurAttrDesc;     //灵戒属性描述

    private GameObject MaxLevelSprite;  //灵戒已满级标题

    private GameObject StepUpButton;

    private GameObject TuPoBtn;

    private GameObject ResolveButton;

    private UIProgressBar ExpBar;

    private UISprite LingGangCurStepExp;

    private UILabel LingGangStepExpLabel;//经验进度条上的文字

    private GameObject Star;//lable

    private GameObject StarIcon;//星标

    private GameObject LevelUpEffect;

    private GameObject LevelUpEffectPrefab;

    private Transform LevelUpEffectParent;

    private GameObject[] AttrEffect;

    private GameObject AttrEffectPrefab;

    private Transform[] AttrEffectParent;

    private GameObject StarEffectRoot;

    private GameObject[] StarEffect;

    private GameObject StarEffectPrefab;

    private Transform[] StarEffectParent;

    private GameObject FenJieRedPoint;

    private GameObject StepUpRedPoint;

    private GameObject TuPoRedPoint;

    private GameObject m_CurExpJinDuEffectRoot;

    private GameObject m_CurExpJinDuEffectPrefab;

    private GameObject m_xingXingJinShengEffectRoot;  // 进阶的特效的父节点

    private GameObject m_xingXingJinShengEffectPrefab;

    private GameObject m_xingXingJinShengEffect;

    private GameObject m_modelJinShengEffectRoot;  // 进阶的特效的父节点

    private GameObject m_modelJinShengEffectPrefab;

    private GameObject m_modelJinShengEffect;

    private GameObject m_setupTitle;//灵戒激活

    private GameObject m_itemBg;

    private GameObject m_itemRoot;

    private GameObject m_itemDelEffectRoot;

    private GameObject m_itemDelEffectPrefab;

    private GameObject m_expBarRoot;   //激活灵戒 阶级 经验条

    /// <summary>
    /// Item display bit for this function's show type, passed to UIItemCtrl.ChangeItem when the
    /// unlock item is drawn.
    /// </summary>
    private int m_BitNum;

    /// <summary>
    /// Marker instance placed at the tip of the bar's fill.
    /// </summary>
    private GameObject LingGangExpEffect;

    private GameObject m_levelPanel;//阶级面板

    private GameObject RightPanel;

    #endregion

    /// <summary>
    /// InitVariables must run before InitInspector because it allocates the arrays that
    /// InitInspector fills. Events are registered before Start populates the view. Start is called
    /// directly here.
    /// </summary>
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)ItemFunctionShowTypeList.lingjie);
        InitVariables();
        InitInspector();
        HandleOnEnable();
        Start();

        UIAnimationUtil.Animation_6(RightPanel, 280f, 0.3f);
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Sets -1 sentinels for the snapshot fields. The array sizes fix the loop counts used later:
    /// four attribute slots and eight star slots.
    /// </summary>
    private void InitVariables()
    {
        OldLevel = -1;
        OldStep = -1;
        UpdateOldStep = -1;
        OldStepExp = -1;
        UpdateOldStepExp = 0;
        IsShowExpEffect = false;
        IsDecompose = false;
        Speed = 1000f;
        m_LingGangStepTable = null;
        LingGangCurStepAttrList = new UILabel[4];
        LingGangCurStepAttrValueList = new UILabel[4];
        LingGangNextStepAttrValueList = new UILabel[4];
        LingGangNextStepAttrQuality = null;
        CurAttrDesc = null;
        MaxLevelSprite = null;
        StepUpButton = null;
        ResolveButton = null;
        ExpBar = null;
        LingGangCurStepExp = null;
        LingGangStepExpLabel = null;
        Star = null;
        StarIcon = null;
        LevelUpEffect = null;
        LevelUpEffectPrefab = null;
        LevelUpEffectParent = null;
        AttrEffect = new GameObject[4];
        AttrEffectPrefab = null;
        AttrEffectParent = new Transform[4];
        StarEffectRoot = null;
        StarEffect = new GameObject[8];
        StarEffectPrefab = null;
        StarEffectParent = new Transform[8];
        FenJieRedPoint = null;
        StepUpRedPoint = null;
        m_xingXingJinShengEffect = null;
        m_xingXingJinShengEffectPrefab = null;
        m_xingXingJinShengEffectRoot = null;
        m_modelJinShengEffect = null;
        m_modelJinShengEffectPrefab = null;
        m_modelJinShengEffectRoot = null;
    }

    /// <summary>
    /// Every index below depends on the order of the prefab's attribute lists. Reordering that list
    /// means updating these indices.
    /// </summary>
    private void InitInspector()
    {
        var attrCollection = GetAttrList();
        var gameObjVec = attrCollection.m_lstGameObj;
        var labelVec = attrCollection.m_lstLabel;
        var btnVec = attrCollection.m_lstUIButton;
        

        LingGangNextStepAttrQuality = gameObjVec[5];
        ResolveButton = gameObjVec[6];
        StepUpButton = gameObjVec[7];
        TuPoBtn = gameObjVec[8];
        MaxLevelSprite = gameObjVec[9];

        // One object provides both the progress bar and its sprite. The sprite's width and
        // minWidth position the fill marker.
        ExpBar = gameObjVec[10].GetComponent<UIProgressBar>();
        LingGangCurStepExp = gameObjVec[10].GetComponent<UISprite>();
        m_CurExpJinDuEffectRoot = gameObjVec[11];
        m_CurExpJinDuEffectPrefab = gameObjVec[12];
        // The instance is created here rather than in InitEffect, and UpdateLingGangCurStepExp
        // moves and toggles it.
        LingGangExpEffect = GameObject.Instantiate<GameObject>(m_CurExpJinDuEffectPrefab, m_CurExpJinDuEffectRoot.transform); ;
        StarIcon = gameObjVec[13];
        Star = gameObjVec[14];

        LevelUpEffectPrefab = gameObjVec[22];
        LevelUpEffectParent = gameObjVec[16].transform;

        AttrEffectPrefab = gameObjVec[17];
        AttrEffectParent[0] = gameObjVec[18].transform;
        AttrEffectParent[1] = gameObjVec[19].transform;
        AttrEffectParent[2] = gameObjVec[20].transform;
        AttrEffectParent[3] = gameObjVec[21].transform;

        FenJieRedPoint = gameObjVec[23];
        StepUpRedPoint = gameObjVec[24];
        TuPoRedPoint = gameObjVec[25];

        StarEffectRoot = gameObjVec[15];
        StarEffectPrefab = gameObjVec[26];

        m_setupTitle = gameObjVec[27];
        m_itemBg = gameObjVec[28];
        m_itemRoot = gameObjVec[29];
        m_itemDelEffectRoot = gameObjVec[30];
        m_itemDelEffectPrefab = gameObjVec[31];
        // The added child is not kept. Switching the root off and on replays it.
        NGUITools.AddChild(m_itemDelEffectRoot, m_itemDelEffectPrefab);
        m_itemDelEffectRoot.SetActive(false);

        m_expBarRoot = gameObjVec[32];

        m_xingXingJinShengEffectRoot = gameObjVec[33];
        m_xingXingJinShengEffectPrefab = gameObjVec[34];

        m_modelJinShengEffectRoot = gameObjVec[35];
        m_modelJinShengEffectPrefab = gameObjVec[36];

        m_levelPanel = gameObjVec[37];

        RightPanel = gameObjVec[38];

        LingGangCurStepAttrList[0] = labelVec[0];
        LingGangCurStepAttrList[1] = labelVec[1];
        LingGangCurStepAttrList[2] = labelVec[2];
        LingGangCurStepAttrList[3] = labelVec[3];
        LingGangCurStepAttrValueList[0] = labelVec[4];
        LingGangCurStepAttrValueList[1] = labelVec[5];
        LingGangCurStepAttrValueList[2] = labelVec[6];
        LingGangCurStepAttrValueList[3] = labelVec[7];

        LingGangNextStepAttrValueList[0] = labelVec[8];
        LingGangNextStepAttrValueList[1] = labelVec[9];
        LingGangNextStepAttrValueList[2] = labelVec[10];
        LingGangNextStepAttrValueList[3] = labelVec[11];
        CurAttrDesc = labelVec[12];
        LingGangStepExpLabel = labelVec[13];

        // The second and third buttons share the step-up handler. CanStepUp decides whether a
        // normal step-up or the eight-star transition is allowed.
        btnVec[0].onClick.Add(new EventDelegate(OnResolveBtnClick));
        btnVec[1].onClick.Add(new EventDelegate(OnStepUpBtnClick));
        btnVec[2].onClick.Add(new EventDelegate(OnStepUpBtnClick));

        InitEffect();
    }

    /// <summary>
    /// Each effect is instantiated once and hidden. Later code replays an effect by switching it,
    /// or its root, off and then on.
    /// </summary>
    private void InitEffect()
    {
        InitExpStepUpEffect();
        InitAttrEffect();
        InitStarEffect();
        InitJinShengEffect();
    }

    /// <summary>
    /// Each instance stays active under a hidden root, so activating the root is enough to play it.
    /// </summary>
    private void InitJinShengEffect()
    {
        m_xingXingJinShengEffect = GameObject.Instantiate<GameObject>(m_xingXingJinShengEffectPrefab, m_xingXingJinShengEffectRoot.transform);
        m_xingXingJinShengEffectRoot.SetActive(false);
        m_modelJinShengEffect = GameObject.Instantiate<GameObject>(m_modelJinShengEffectPrefab, m_modelJinShengEffectRoot.transform);
        m_modelJinShengEffectRoot.SetActive(false);
    }

    private void InitExpStepUpEffect()
    {
        LevelUpEffect = GameObject.Instantiate(LevelUpEffectPrefab, LevelUpEffectParent) as GameObject;
        LevelUpEffect.SetActive(false);
    }

    private void InitAttrEffect()
    {
        for (int i = 0; i < AttrEffect.Length; i++)
        {
            AttrEffect[i] = GameObject.Instantiate(AttrEffectPrefab, AttrEffectParent[i]) as GameObject;
            // Passing true also collects inactive children, so every renderer in the effect is
            // moved to the TYPE_TIP sorting layer.
            Renderer[] renderers = AttrEffect[i].GetComponentsInChildren<Renderer>(true);
            foreach (Renderer renderer in renderers)
            {
                renderer.sortingLayerName = "TYPE_TIP";
            }
            AttrEffect[i].SetActive(false);
        }
    }

    private void InitStarEffect()
    {
        for (int i = 0; i < StarEffect.Length; i++)
        {
            // StarEffectRoot must have eight children in star order. Child i receives the effect
            // for star i + 1.
            StarEffectParent[i] = StarEffectRoot.transform.GetChild(i);
            StarEffect[i] = GameObject.Instantiate(StarEffectPrefab, StarEffectParent[i]) as GameObject;
            StarEffect[i].SetActive(false);
        }
    }

    /// <summary>
    /// Integer division groups cached values by their tens digit. For example, 21 / 10 == 2, so a
    /// cached 21, which OnResolveBtnClick stores, reopens the resolve flow.
    /// </summary>
    private void Start()
    {
        UpdateLingGangStepData();
        if (UIManager.GetCacheUIInfo() / 10 == 2)
        {
            OnResolveBtnClick();
        }
    }

    /// <summary>
    /// Re-reads the pool each time the panel is shown, which also cancels any unfinished bar
    /// animation.
    /// </summary>
    public override void OnEnable()
    {
        UpdateLingGangStepData();
    }

    /// <summary>
    /// Only Awake calls this, and OnDestroy undoes it. Handlers therefore stay registered while the
    /// panel is disabled.
    /// </summary>
    public void HandleOnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_LingGangStepLevelUp, OnLingGangStepUp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_LingGangDecompose, OnLingGangDecompose);
    }

    public override void Update()
    {
        UpdateStepExpEffect();
    }

    public void HandleOnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_LingGangStepLevelUp, OnLingGangStepUp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_LingGangDecompose, OnLingGangDecompose);
        
    }

    /// <summary>
    /// Hides every effect instance so the panel never reopens partway through an effect.
    /// </summary>
    public override void OnDisable()
    {
        
        for (int i = 0; i < StarEffect.Length; i++)
        {
            StarEffect[i].SetActive(false);
        }

        for (int i = 0; i < AttrEffect.Length; i++)
        {
            AttrEffect[i].SetActive(false);
        }

        m_itemDelEffectRoot.SetActive(false);
        LevelUpEffect.SetActive(false);
        m_xingXingJinShengEffectRoot.SetActive(false);
        m_modelJinShengEffectRoot.SetActive(false);
    }

    public override void OnDestroy()
    {
        HandleOnDisable();
        LingGangCurStepAttrList = null;
        LingGangCurStepAttrValueList = null;
        LingGangNextStepAttrValueList = null;
        LingGangNextStepAttrQuality = null;
        CurAttrDesc = null;
        MaxLevelSprite = null;
        StepUpButton = null;
        ResolveButton = null;
        ExpBar = null;
        LingGangCurStepExp = null;
        LingGangStepExpLabel = null;
        Star = null;
        StarIcon = null;
        LevelUpEffect = null;
        LevelUpEffectPrefab = null;
        LevelUpEffectParent = null;
        AttrEffect = null;
        AttrEffectPrefab = null;
        AttrEffectParent = null;
        StarEffectRoot = null;
        StarEffect = null;
        StarEffectPrefab = null;
        StarEffectParent = null;
        FenJieRedPoint = null;
        StepUpRedPoint = null;
        m_LingGangStepTable = null;
        m_xingXingJinShengEffect = null;
        m_xingXingJinShengEffectPrefab = null;
        m_xingXingJinShengEffectRoot = null;
        m_modelJinShengEffect = null;
        m_modelJinShengEffectPrefab = null;
        m_modelJinShengEffectRoot = null;
    }

    /// <summary>
    /// Takes a fresh snapshot and redraws everything. If the step id has no table row, the previous
    /// display is left as it was.
    /// </summary>
    private void UpdateLingGangStepData()
    {
        if (PlayerLingGangData == null)
        {
            return;
        }

        OldLevel = PlayerLingGangData.LingGangLevel;
        OldStep = PlayerLingGangData.LingGangStepLevel;
        OldStepExp = PlayerLingGangData.LingGangStepExp;
        IsShowExpEffect = false;
        IsDecompose = false;

        if (DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(OldStep) == null)
        {
            return;
        }

        UpdateLingGangStepAttr();
        UpdateLingGangCurStepExp();
        UpdateStar();
        UpdateRedPoint();
    }

    /// <summary>
    /// Fills the current values, sums a combat value, then shows per-attribute gains for the next
    /// step or switches to the max-level layout.
    /// </summary>
    private void UpdateLingGangStepAttr()
    {
        Tab_LingGangStepBase t = DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(OldStep);
        if (t == null)
        {
            return;
        }
        float CombatPowerVal = 0f;
        for (int i = 0; i < LingGangCurStepAttrValueList.Length; i++)
        {
            // A negative id ends the list. That slot is hidden and the loop stops, leaving later
            // slots untouched.
            if (t.AttrIdList[i] < 0)
            {
                LingGangCurStepAttrList[i].gameObject.SetActive(false);
                break;
            }
            string AttrType = StrDictionary.GetClientDictionaryString(t.AttrIdList[i]);
            UIManager.SetLabel(LingGangCurStepAttrList[i], AttrType);
            string AttrValue = UIManager.GetAttrValueTxt(t.AttrValueList[i], (EPropertyType)t.AttrIdList[i]);
            UIManager.SetLabel(LingGangCurStepAttrValueList[i], AttrValue);

            int val = t.AttrValueList[i];
            // Combat value is the sum of value * Ratio. Example: values 100 and 50 with ratios 2.0
            // and 1.5 give 275, which is sent as a long.
            CombatPowerVal += val * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(t.AttrIdList[i]).Ratio;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingGangCombat, (long)CombatPowerVal);

        Tab_LingGangStepBase n = DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(OldStep + 1);
        if (n != null)
        {
            for (int i = 0; i < LingGangNextStepAttrValueList.Length; i++)
            {
                if (t.AttrIdList[i] < 0)
                {
                    LingGangNextStepAttrValueList[i].gameObject.SetActive(false);
                    break;
                }
                // The label shows the difference between the next step and this one. A slot with
                // no positive gain is hidden, so only increases appear, as "+value".
                int val = n.AttrValueList[i] - t.AttrValueList[i];
                LingGangNextStepAttrValueList[i].gameObject.SetActive(val > 0);
                if (val > 0)
                {
                    string AttrValue = UIManager.GetAttrValueTxt(val, (EPropertyType)n.AttrIdList[i]);
                    UIManager.SetLabel(LingGangNextStepAttrValueList[i], "+" + AttrValue);
                }
            }
        }
        else
        {
            LingGangNextStepAttrQuality.SetActive(false);
            m_levelPanel.SetActive(false);
            MaxLevelSprite.SetActive(true);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingGangModelShow);
    }

    /// <summary>
    /// Example: 750 of 1000 gives fval 0.75. With minWidth 20 and width 420, the marker sits at x =
    /// 20 + 400 * 0.75 = 320.
    /// </summary>
    private void UpdateLingGangCurStepExp()
    {
        Tab_LingGangStepBase t = DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(OldStep);
        if (t == null)
        {
            return;
        }
        int MaxExp = t.Exp;
        int selfExp = OldStepExp;
        float fval = (float)selfExp / (float)MaxExp;
        fval = Mathf.Clamp01(fval);
        ExpBar.Set(fval);

        // NGUI colour codes colour the current amount and the maximum separately.
        UIManager.SetLabel(LingGangStepExpLabel, $"[FBFFFF]{Utils.GetHpString(selfExp)}/[B8D7FF]{Utils.GetHpString(MaxExp)}");
        LingGangExpEffect.transform.localPosition = new Vector3(LingGangCurStepExp.minWidth + (LingGangCurStepExp.width - LingGangCurStepExp.minWidth) * fval, 0f, 0f);
        LingGangExpEffect.SetActive(fval > float.Epsilon);
        // When no next step exists, the bar is forced full, and the marker and the text are
        // hidden.
        t = DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(OldStep + 1);
        if (t == null)
        {
            ExpBar.Set(1f);
            LingGangExpEffect.transform.localPosition = new Vector3(LingGangCurStepExp.width, 0f, 0f);
            LingGangExpEffect.SetActive(false);
            LingGangStepExpLabel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Draws the star row and, at eight stars, the unlock item panel. Star values from 2 to 7 leave
    /// the button layout as the last 1 or 8 set it.
    /// </summary>
    private void UpdateStar()
    {
        Tab_LingGangStepBase t = DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(OldStep);
        if (t == null)
        {
            return;
        }
        Transform label = Star.transform;
        for (int i = 0; i < 8; i++)
        {
            label.GetChild(i).gameObject.SetActive(true);
            // The inner highlight is lit only on the child whose index equals t.Star. For Star 3
            // that is the fourth child.
            label.GetChild(i).GetChild(0).gameObject.SetActive(i == t.Star);
        }
        Transform icon = StarIcon.transform;
        for (int i = 0; i < 8; i++)
        {
            icon.GetChild(i).gameObject.SetActive(false);
        }
        // Icons 0 to Star - 1 are lit. For Star 3, three icons show.
        for (int i = 0; i < t.Star; i++)
        {
            icon.GetChild(i).gameObject.SetActive(true);
        }

        m_itemBg.SetActive(false);
        m_itemRoot.SetActive(false);
        if (m_itemDelEffectRoot.activeSelf)
        {
            m_itemDelEffectRoot.SetActive(false);
        }
        // At eight stars the exp bar gives way to the unlock item, shown as the owned count
        // against UnLockItemNum. If a next step exists, the step-up and resolve buttons are
        // replaced by TuPoBtn.
        if (t.Star == 8)
        {
            m_setupTitle.SetActive(true);
            m_itemBg.SetActive(true);
            m_itemRoot.SetActive(true);

            CItem item = new CItem();
            item.ItemId = t.UnLockItem;
            item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(t.UnLockItem);

            UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(m_itemRoot.transform.GetChild(0).gameObject);
            itemCtrl.SetNeedCount(t.UnLockItemNum);
            itemCtrl.ChangeItem(item, m_BitNum);
            itemCtrl.SetBtnOnClickNoneBtn();
            m_expBarRoot.SetActive(false);

            if (DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(OldStep + 1) == null)
            {
                MaxLevelSprite.SetActive(true);
                LingGangNextStepAttrQuality.SetActive(false);
                m_levelPanel.SetActive(false);
            }
            else
            {
                MaxLevelSprite.SetActive(false);
                StepUpButton.SetActive(false);
                ResolveButton.SetActive(false);
                TuPoBtn.SetActive(true);
            }
        }
        else if (t.Star == 1)
        {
            m_setupTitle.SetActive(false);
            m_expBarRoot.SetActive(true);
            if (DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(OldStep + 1) == null)
            {
                MaxLevelSprite.SetActive(true);
                LingGangNextStepAttrQuality.SetActive(false);
                m_levelPanel.SetActive(false);
            }
            else
            {
                MaxLevelSprite.SetActive(false);
                StepUpButton.SetActive(true);
                ResolveButton.SetActive(true);
                TuPoBtn.SetActive(false);
            }
        }
    }

    private void UpdateRedPoint()
    {
        StepUpRedPoint.SetActive(PlayerLingGangData.CanShowStepUpRedPoint());
        FenJieRedPoint.SetActive(PlayerLingGangData.CanShowFenJieRedPoint());
        TuPoRedPoint.SetActive(PlayerLingGangData.CanShowTuPoRedPoint());

        CEventManager.Instance.FireEvent(EEventType.Event_LingGangTabRedPoint);
    }

    /// <summary>
    /// OnLingGangStepUp calls this before OldStep is refreshed. So the star effect reads OldStep +
    /// 1, which is the new step, and the item effect reads the star count of the step being left.
    /// </summary>
    private void UpdateEffect()
    {
        UpdateAddAttrEffect();
        UpdateAddStarEffect();
        UpdateExpStepUpEffect();
        UpdateItemDelEffect();
    }

    /// <summary>
    /// Plays the item-consumed effect and both step-up effects only when the step being left had
    /// eight stars. Switching each root off then on restarts the effect.
    /// </summary>
    private void UpdateItemDelEffect()
    {
        if (DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(OldStep).Star == 8)
        {
            m_itemDelEffectRoot.SetActive(false);
            m_itemDelEffectRoot.SetActive(true);
            m_xingXingJinShengEffectRoot.SetActive(false);
            m_xingXingJinShengEffectRoot.SetActive(true);
            m_modelJinShengEffectRoot.SetActive(false);
            m_modelJinShengEffectRoot.SetActive(true);
        }
    }

    /// <summary>
    /// Called every frame from Update. The sound is replayed on every frame in which the animation
    /// is active.
    /// </summary>
    private void UpdateStepExpEffect()
    {
        if (IsShowExpEffect == false)
        {
            return;
        }
        if (m_LingGangStepTable == null)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22023);

        // True on the first frame after a step-up. The assignment below then syncs UpdateOldStep
        // to the pool, so it is false from the next frame on.
        bool isMax = UpdateOldStep < PlayerLingGangData.LingGangStepLevel;
        UpdateOldStepExp += (int)(Speed * Time.deltaTime);

        // Clamp at the target. Example: at 3000 per second and 60 fps, a target of 500 is reached
        // on the tenth frame and held there.
        if (UpdateOldStepExp >= PlayerLingGangData.LingGangStepExp)
        {
            UpdateOldStepExp = PlayerLingGangData.LingGangStepExp;
            OldStepExp = PlayerLingGangData.LingGangStepExp;
        }

        long MaxExp = m_LingGangStepTable.Exp;
        if (isMax)
        {
            UpdateOldStep = PlayerLingGangData.LingGangStepLevel;
        }
        else if (IsDecompose == true)
        {
            IsDecompose = false;
            UpdateOldStep = PlayerLingGangData.LingGangStepLevel;
        }

        if (m_LingGangStepTable == null)
        {
            UpdateLingGangStepData();
            return;
        }

        float fval = (float)UpdateOldStepExp / (float)MaxExp;
        fval = Mathf.Clamp01(fval);
        ExpBar.Set(fval);

        if (m_expBarRoot.activeSelf)
        {
            LingGangExpEffect.transform.localPosition = new Vector3(LingGangCurStepExp.minWidth + (LingGangCurStepExp.width - LingGangCurStepExp.minWidth) * fval, 0f, 0f);
            LingGangExpEffect.SetActive(fval > float.Epsilon);
        }
        // The stop test is skipped on the step-up frame. It ends the animation once the bar
        // reaches the pool value or the step's Exp.
        if (isMax == false)
        {
            if (UpdateOldStepExp >= PlayerLingGangData.LingGangStepExp || UpdateOldStepExp >= MaxExp)
            {
                IsShowExpEffect = false;
                // On the last step the marker is parked at the bar end and hidden.
                Tab_LingGangStepBase t = DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(OldStep + 1);
                if (t == null)
                {
                    LingGangExpEffect.transform.localPosition = new Vector3(LingGangCurStepExp.width, 0f, 0f);
                    LingGangExpEffect.SetActive(false);
                }
            }
        }
    }

    private void UpdateAddAttrEffect()
    {
        for (int i = 0; i < AttrEffect.Length; i++)
        {
            AttrEffect[i].SetActive(false);
            AttrEffect[i].SetActive(true);
        }
    }

    /// <summary>
    /// Lights the star slot of the step being entered. Star 1 uses index 0, so Star must lie
    /// between 1 and 8.
    /// </summary>
    private void UpdateAddStarEffect()
    {
        Tab_LingGangStepBase t = DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(OldStep + 1);
        if (t == null)
        {
            return;
        }
        StarEffect[t.Star - 1].SetActive(false);
        StarEffect[t.Star - 1].SetActive(true);
    }

    private void UpdateExpStepUpEffect()
    {
        LevelUpEffect.SetActive(false);
        LevelUpEffect.SetActive(true);
    }

    /// <summary>
    /// Tests the live pool experience against the current step's Exp and shows a tip on failure.
    /// Moving from an eight-star step to a one-star step also needs UnLockItemNum of UnLockItem in
    /// the backpack.
    /// </summary>
    private bool CanStepUp()
    {
        if (PlayerLingGangData == null)
        {
            return false;
        }
        Tab_LingGangStepBase t = DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(OldStep);
        Tab_LingGangStepBase n = DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(OldStep + 1);
        if (t == null || n == null)
        {
            return false;
        }
        if (PlayerLingGangData.LingGangStepExp < t.Exp)
        {
            MessageTipManager.ShowTips(4552);
            return false;
        }
        if (n.Star == 1 && t.Star == 8 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(t.UnLockItem) < t.UnLockItemNum)
        {
            MessageTipManager.ShowTips(4586);
            return false;
        }
        return true;
    }

    /// <summary>
    /// The order matters: UpdateOldStep takes the old step before OldStep is refreshed, and
    /// UpdateEffect runs before the snapshot. The bar restarts from zero and is left to the
    /// animation, so UpdateLingGangCurStepExp is not called.
    /// </summary>
    private void OnLingGangStepUp()
    {
        GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;
        IsShowExpEffect = true;
        UpdateOldStepExp = 0;
        UpdateOldStep = OldStep;
        UpdateEffect();
        if (PlayerLingGangData == null)
        {
            return;
        }
        OldLevel = PlayerLingGangData.LingGangLevel;
        OldStep = PlayerLingGangData.LingGangStepLevel;
        OldStepExp = PlayerLingGangData.LingGangStepExp;
        m_LingGangStepTable = DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(OldStep);
        if (m_LingGangStepTable == null)
        {
            Speed = 1000f;
        }
        else
        {
            Speed = m_LingGangStepTable.Exp * 1.5f;
        }
        UpdateLingGangStepAttr();
        UpdateStar();
        UpdateRedPoint();
        // Sets the final text at once, while the bar itself is still animating.
        UIManager.SetLabel(LingGangStepExpLabel, $"[FBFFFF]{Utils.GetHpString(PlayerLingGangData.LingGangStepExp)}/[B8D7FF]{Utils.GetHpString(m_LingGangStepTable.Exp)}");
    }

    /// <summary>
    /// The step is unchanged. The bar animates from the experience held before the decompose up to
    /// the pool's new value, at 1.5 times the step's Exp per second.
    /// </summary>
    private void OnLingGangDecompose()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_LingGangFenJieSuccess);
        IsShowExpEffect = true;
        IsDecompose = true;
        UpdateOldStepExp = OldStepExp;
        m_LingGangStepTable = DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(OldStep);
        if (m_LingGangStepTable == null)
        {
            Speed = 1000f;
        }
        else
        {
            Speed = m_LingGangStepTable.Exp * 1.5f;
        }
        UpdateLingGangStepAttr();
        UpdateStar();
        UpdateRedPoint();
        UIManager.SetLabel(LingGangStepExpLabel, $"[FBFFFF]{Utils.GetHpString(PlayerLingGangData.LingGangStepExp)}/[B8D7FF]{Utils.GetHpString(m_LingGangStepTable.Exp)}");
    }

    /// <summary>
    /// Created on the first tip request and reused afterwards. Its item id comes from a client
    /// config row.
    /// </summary>
    private CItem DecItem;
    #region 按钮
    /// <summary>
    /// When the resolve red point applies, this caches 21 and opens another UI instead of showing a
    /// tip. Otherwise the tip is anchored at the button's inner edge.
    /// </summary>
    public void OnResolveBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (PlayerLingGangData.CanShowFenJieRedPoint())
        {
            UIManager.AddCacheUIInfo(21);
            UIManager.ShowUI(498);
            return;
        }

        UISprite sp = ResolveButton.GetComponent<UISprite>();
        bool bLeft = true;
        // Converts to UIRoot space. A button on the right half anchors at its left edge and opens
        // the tip leftwards. Example: x 300 and width 120 give x 240 with bLeft false.
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(sp.transform.position);
        if (pos.x > 0)
        {
            pos.x -= sp.width / 2f;
            bLeft = false;
        }
        else
        {
            pos.x += sp.width / 2f;
        }
        pos.y += sp.height / 2f;

        if (DecItem == null)
        {
            DecItem = new CItem();
            DecItem.ItemId = DataInstance<Tab_ClientConfig>.Instance.GetDataById(5703).Param;
        }
        Singleton<TipsManager>.Instance.ShowCommonItemTips(DecItem, bLeft, pos);
    }

    /// <summary>
    /// The request carries no fields. The view changes only when the step-up event arrives from the
    /// server.
    /// </summary>
    public void OnStepUpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (!CanStepUp())
        {
            return;
        }

        CG_LingGangStepLevelUp_Ask pak = new CG_LingGangStepLevelUp_Ask();
        NetworkSystem.Instance.SendMessage(pak);
    }
    #endregion
}
