/*
 * Runs a mount training screen that shows the chosen mount model, its attribute rows with
 * next-level gains, an exp bar, and the item or currency used to feed it, and sends
 * CG_PetAddExp_Ask requests. Registered events drive refreshes: pet data, item and soul-stone
 * changes go to UpdatePetData, and the add-exp reply goes to ShowExpEffect. UpdatePetData copies
 * the live PetData into the Old* snapshot fields. Each frame, UpdateExpEffect moves that snapshot
 * toward the live values, rolling over levels with effects, and UpdateCritical drains a queue of
 * critical sprites. In auto training, each reply sends the next request until a step or level
 * limit, empty items or short money stops it. Awake has to run first, because it binds and creates
 * every object the other methods touch.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Games.Pet;
using Garrevex;
using UnityEngine;

public class PetTrainUILogic : ComponentBase
{
    /// <summary>
    /// Seconds between two critical sprites started by UpdateCritical.
    /// </summary>
    private float Delay = 0.3f;
    /// <summary>
    /// Exp per second for the bar animation. ShowExpEffect and level rollovers reset it to 1.5
    /// times the level's Exp, so a full bar fills in about two thirds of a second. For example, Exp
    /// 1000 gives 1500, or about 24 per frame at 60 fps.
    /// </summary>
    private float Speed = 700f;

    /// <summary>
    /// Minimum seconds between replays of the item-deduct effect during quick use.
    /// </summary>
    private float ItemDelSpeed = 0.5f;

    /// <summary>
    /// Snapshot of what the panel currently shows. It lags PlayerPetData while the exp animation
    /// catches up, and stays -1 until the first UpdatePetData.
    /// </summary>
    private int OldLevel = -1;
    private int OldSmallLevel = -1;
    private int OldTotalLevel = -1;
    private int OldExp = -1;

    /// <summary>
    /// m_showList queues critical indices waiting to be shown, and m_disable pools the idle
    /// critical sprites ready for reuse.
    /// </summary>
    private List<int> m_showList = new List<int>();
    private List<UISprite> m_disable = new List<UISprite>();
    /// <summary>
    /// UpdateCritical starts no new sprite while Time.time is below this value.
    /// </summary>
    private float playTime = -1;

    /// <summary>
    /// Ring of four click effects, cycled by CurLevelUpIndex.
    /// </summary>
    private GameObject[] ClickEffect = new GameObject[4];
    /// <summary>
    /// Set by OnGetNewMount and reset to -1 by ShowGetNewMountPanel. ShowLevelUpEffect checks it.
    /// </summary>
    private int UnLockId = -1;

    /// <summary>
    /// Both properties read the data pool on every access, so they always give the current objects.
    /// </summary>
    private PetData PlayerPetData { get { return GameManager.gameManager.PlayerDataPool.PetData; } }
    private PetSoulStoneData PetSoulData { get { return GameManager.gameManager.PlayerDataPool.PetSoulStoneData; } }

    private int CurShowModelId = -1;

    /// <summary>
    /// Earliest Time.time at which quick use may replay ItemDelEffect.
    /// </summary>
    private float ItemDelEffectTime = -1;

    /// <summary>
    /// AutoAddPetExp compares these only when they are greater than 0, so a value of 0 acts like
    /// -1.
    /// </summary>
    private int AutoStep = -1;  //默认-1为不自动，其他为任意非负数，根据阶数
    private int AutoLevel = -1;//默认-1为不自动，其他为等级
    /// <summary>
    /// GetCurCostID also writes -1 and -2 here on failure. When it sees this was bind diamond and
    /// the next payment has to use another currency, it asks first.
    /// </summary>
    private int lastAutoAddExpId = -1;    // 上次自动使用的货币类型id
    /// <summary>
    /// QuickAddExp reads this to decide which notice flag the confirm box's checkbox writes.
    /// </summary>
    private int currentCostId = -1;       //当前使用的货币类型
    /// <summary>
    /// Starts at -1, so the first increment in ShowExpEffect picks slot 0.
    /// </summary>
    private int CurLevelUpIndex = -1;
    /// <summary>
    /// Awake replaces this initial value with the bit number from Utils.
    /// </summary>
    private int m_petItemCtrlBitNum = 1048575;     // 坐骑经验魔方的show位
    /// <summary>
    /// Cached so Init can show the combat value before any attribute refresh runs.
    /// </summary>
    private long m_CombatNum = -1;
    /// <summary>
    /// Last exp value drawn, used to skip rebuilding the label when the animated value did not
    /// change.
    /// </summary>
    private int m_lastExp = -1;


    public override void Awake()
    {
        // Runs first, because every object field used below is assigned from the AttributeList
        // here.
        InitBind();
        m_petItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList((int)VaribleManager.E_VARIBALE_ITEM_SHOW_TYPE.ITEM_SHOW_TYPE_PET_MOUNT);

        // Created before OnEnable, because OnShow reaches UpdateExpBarSlider, which moves and
        // toggles this effect.
        PetExpEffect = GameObject.Instantiate(PetExpEffectPrefab, PetExpEffectRoot);

        for (int i = 0; i < ClickEffect.Length; ++i)
        {
            GameObject obj = GameObject.Instantiate(ClickEffectPrefab, EffectParent);
            obj.SetActive(false);
            ClickEffect[i] = obj;
        }

        LevelUpEffect = GameObject.Instantiate(LevelUpEffectPrefab, EffectParent);
        LevelUpEffect.SetActive(false);

        FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;
        // Seeds the sprite pool with the critical sprites already placed under CriticalList.
        for (int i = 0; i < CriticalList.childCount; ++i)
        {
            m_disable.Add(CriticalList.GetChild(i).GetComponent<UISprite>());
        }

        ExpLevelUpEffect = GameObject.Instantiate(ExpLevelUpEffectPrefab, ExpLevelUpEffectParent);
        ExpLevelUpEffect.SetActive(false);

        ItemDelEffect = GameObject.Instantiate(ItemDelEffectPrefab, ItemDelEffectParent);
        ItemDelEffect.SetActive(false);
        // Called by hand, so events are registered and the panel is filled during Awake itself.
        OnEnable();
        Start();

        UIAnimationUtil.Animation_6(RightPanel, 280.0f, 0.3f);
        // Requests a frame-based update timer from the base class.
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    private void Start()
    {
        NGUITools.AddChild(m_NameEffectParent, m_NameEffect);
    }

    public override void OnEnable()
    {
        // Each registration has a matching UnRegisterEvent in OnDisable with the same handler.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdatePetData, OnUpdatePetData);
        CEventManager.Instance.RegisterEvent<List<int>, bool, int>(EEventType.Event_UpdatePetAttr, ShowExpEffect);

        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, UpdatePetItem);

        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_PetGetNewMount, OnGetNewMount);

        CEventManager.Instance.RegisterEvent(EEventType.Event_AddPetSoulStone, UpdatePetData);

        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_PetSkillLevelUp, OnSkillLevelUp);

        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_JumpZuoJiShouHun, ShowPetStonePanel);

        OnShow();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdatePetData, OnUpdatePetData);
        CEventManager.Instance.UnRegisterEvent<List<int>, bool, int>(EEventType.Event_UpdatePetAttr, ShowExpEffect);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, UpdatePetItem);

        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_PetGetNewMount, OnGetNewMount);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddPetSoulStone, UpdatePetData);

        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_PetSkillLevelUp, OnSkillLevelUp);

        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_JumpZuoJiShouHun, ShowPetStonePanel);
        OnHide();
    }

    /// <summary>
    /// Refreshes data first so the snapshot exists, then shows the last active mount, then routes
    /// to a sub-panel from the cached UI info.
    /// </summary>
    public void OnShow()
    {
        UpdatePetData();
        UpdateModel(GetNeedShowModelId());

        OnPetTrainEnable();
    }

    /**
     * <summary> 坐骑界面打开 </summary>
     */
    private void OnPetTrainEnable()
    {
        //根据缓存信息打开对应界面
        int palette = UIManager.GetCacheUIInfo() % 10;
        // The cached value is split by digits. For example, 20450 gives palette 0 (value % 10),
        // funcType 2 (value / 10000) and soul id 45 (value / 10 % 1000).
        int funcType = UIManager.GetCacheUIInfo() / 10000;
        if (palette == 0)
        {
            switch (funcType)
            {
                case (int)EMyPetBtnState.FIRST_BTN:
                    // An id of 0 is passed on as -1.
                    int zuoJiShouHunId = (UIManager.GetCacheUIInfo() / 10) % 1000;
                    ShowPetStonePanel(zuoJiShouHunId > 0 ? zuoJiShouHunId : -1);
                    break;            
                case (int)EMyPetBtnState.SKILL_BTN:
                    OnPetSkillBtnClick();
                    break;
            }
        }
        else
        {
            // Resets the cache, so a later open does not reuse a stale route.
            UIManager.AddCacheUIInfo(0);
        }
    }
    /// <summary>
    /// Stops every effect, returns all critical sprites to the pool, clears the queue and turns
    /// auto training off.
    /// </summary>
    public void OnHide()
    {
        for (int i = 0; i < ClickEffect.Length; ++i)
        {
            ClickEffect[i].SetActive(false);
        }

        CurLevelUpIndex = -1;
        LevelUpEffect.SetActive(false);

        // The pool is rebuilt from the children, so each sprite appears exactly once even if a
        // tween callback already added it back.
        m_disable.Clear();
        for (int i = 0; i < CriticalList.childCount; ++i)
        {
            Transform child = CriticalList.GetChild(i);
            child.gameObject.SetActive(false);
            m_disable.Add(child.GetComponent<UISprite>());
        }

        m_showList.Clear();

        AutoAddExp(false);

        ExpLevelUpEffect.SetActive(false);

        ItemDelEffect.SetActive(false);
    }

    #region Bind

    private AttributeList m_attrlist;
    /// <summary>
    /// Reads fixed slots from the AttributeList. The indices must match the order of the prefab's
    /// serialized lists, or the fields get the wrong objects.
    /// </summary>
    private void InitBind()
    {
        m_attrlist = gameObject.GetComponent<AttributeList>();
        m_AttrGrid = m_attrlist.m_lstGameObj[0].GetComponent<UIGrid>();
        m_AttrInfo = m_attrlist.m_lstGameObj[1];
        PetExpEffectPrefab = m_attrlist.m_lstGameObj[2];
        PetExpEffectRoot = m_attrlist.m_lstGameObj[3].transform;
        ExpBar = m_attrlist.m_lstGameObj[4].GetComponent<UIProgressBar>();
        PetItem = this.CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[5], true, null);
        MaxLevelSprite = m_attrlist.m_lstGameObj[6];
        AddButton = m_attrlist.m_lstGameObj[7];
        PetSoulStoneRedPoint = m_attrlist.m_lstGameObj[8];
        PetSkillLevelUpRedPoint = m_attrlist.m_lstGameObj[9];
        RedPoint = m_attrlist.m_lstGameObj[10];
        EffectParent = m_attrlist.m_lstGameObj[11].transform;
        QuickBtn = m_attrlist.m_lstGameObj[12];
        CancleBtn = m_attrlist.m_lstGameObj[13];
        AddExpBtn = m_attrlist.m_lstGameObj[14].GetComponent<UIButton>();
        LeftBtn = m_attrlist.m_lstGameObj[15];
        RightBtn = m_attrlist.m_lstGameObj[16];
        UnLockSprite = m_attrlist.m_lstGameObj[17];
        ClickEffectPrefab = m_attrlist.m_lstGameObj[18];
        LevelUpEffectPrefab = m_attrlist.m_lstGameObj[19];
        ExpLevelUpEffectParent = m_attrlist.m_lstGameObj[20].transform;
        ExpLevelUpEffectPrefab = m_attrlist.m_lstGameObj[21];
        ItemDelEffectParent = m_attrlist.m_lstGameObj[22].transform;
        ItemDelEffectPrefab = m_attrlist.m_lstGameObj[23];
        LevelUpPanel = m_attrlist.m_lstGameObj[24];
        RightPanel = m_attrlist.m_lstGameObj[25];
        CriticalList = m_attrlist.m_lstGameObj[26].transform;
        m_NameEffect = m_attrlist.m_lstGameObj[27];
        m_NameEffectParent = m_attrlist.m_lstGameObj[28];

        List<UILabel> Labels = m_attrlist.m_lstLabel;
        LevelUpDesc = Labels[0];
        PetLevel = Labels[1];
        PetExpLabel = Labels[2];
        CurAttrDesc = Labels[3];
        m_PetName = Labels[4];
        m_PetStep = Labels[5];

        List<UISprite> Sprites = m_attrlist.m_lstSprite;
        PetName = Sprites[0];
        PetFlag = Sprites[1];
        PetCurExp = Sprites[2];
        CriticalSprite = Sprites[3];

        List<UITexture> Texture = m_attrlist.m_lstTexture;
        FakeTexture = Texture[0];

        //添加Button回调
        m_attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(OnPetSkillBtnClick));
        m_attrlist.m_lstUIButton[1].onClick.Add(new EventDelegate(OnPetSoulStoneBtnClick));
        m_attrlist.m_lstUIButton[2].onClick.Add(new EventDelegate(OnLeftBtnClick));
        m_attrlist.m_lstUIButton[3].onClick.Add(new EventDelegate(OnRightBtnClick));
        m_attrlist.m_lstUIButton[4].onClick.Add(new EventDelegate(OnQuickAddExpBtnClick));
        m_attrlist.m_lstUIButton[5].onClick.Add(new EventDelegate(OnAddExpBtnClick));
        m_attrlist.m_lstUIButton[6].onClick.Add(new EventDelegate(OnCancleAutoBtnClick));

    }

    #endregion

    /// <summary>
    /// The object fields below are assigned in InitBind.
    /// </summary>
    private UISprite PetName;
    private UIGrid m_AttrGrid;
    private GameObject m_AttrInfo;
    private UISprite PetFlag;
    private UITexture FakeTexture;
    private UILabel LevelUpDesc;
    private UILabel PetLevel;
    private GameObject PetExpEffectPrefab;
    private Transform PetExpEffectRoot;
    private UISprite PetCurExp;
    private UIProgressBar ExpBar;
    private UILabel PetExpLabel;
    private UIItemCtrl PetItem;
    private UILabel CurAttrDesc;
    private GameObject MaxLevelSprite;
    private GameObject AddButton;

    /// <summary>
    /// Null until the soul-stone prefab load callback sets it.
    /// </summary>
    private PetSoulStoneUILogic PetSoulStoneLogic;
    private GameObject PetSoulStoneRedPoint;
    private GameObject PetSkillLevelUpRedPoint;
    private GameObject RedPoint;

    private Transform CriticalList;
    private UISprite CriticalSprite;

    private Transform EffectParent;

    private GameObject QuickBtn;
    private GameObject CancleBtn;
    private UIButton AddExpBtn;

    private GameObject LeftBtn;
    private GameObject RightBtn;
    private GameObject UnLockSprite;

    private UILabel m_PetName;
    private UILabel m_PetStep;
    private GameObject m_NameEffect;
    private GameObject m_NameEffectParent;

    /// <summary>
    /// Null until the skill prefab load callback sets it.
    /// </summary>
    private PetSkillUILogic PetSkillPanel;

    private GameObject ClickEffectPrefab;
    private GameObject LevelUpEffectPrefab;

    private UILabel CombatValue;

    private Transform ExpLevelUpEffectParent;
    private GameObject ExpLevelUpEffectPrefab;
    private Transform ItemDelEffectParent;
    private GameObject ItemDelEffectPrefab;
    private GameObject LevelUpPanel;
    private GameObject RightPanel;

    /// <summary>
    /// Table of the level being animated. ShowExpEffect sets it, and UpdateExpEffect advances it on
    /// each major level rollover.
    /// </summary>
    private Tab_PetBase PetBaseTable;
    /// <summary>
    /// True while UpdateExpEffect animates. UpdatePetData clears it.
    /// </summary>
    private bool IsShowExpEffect;

    /// <summary>
    /// 引用FakeObject的FakeObj，用于显示模型
    /// </summary>
    public Games.FakeObject.FakeObject FakeObj;
    public CombatShow m_CombatShow;

    /// <summary>
    /// Single instances created in Awake. They are replayed by switching them off and on again.
    /// </summary>
    private GameObject PetExpEffect;
    private GameObject LevelUpEffect;
    private GameObject ExpLevelUpEffect;
    private GameObject ItemDelEffect;
    /// <summary>
    /// Changed only through AutoAddExp, which also swaps the buttons.
    /// </summary>
    private bool IsAutoAddExp;
    /// <summary>
    /// Set by QuickAddExp when items are paid. While it is set, ShowExpEffect snaps the display
    /// instead of animating.
    /// </summary>
    private bool IsAutoLevelUseItem;

    /// <summary>
    /// Until this runs FakeObj is null, so the UpdateModel call in OnShow stores the id but returns
    /// before setting the model, names or arrows. Here the model is shown and the cached combat
    /// value is displayed.
    /// </summary>
    public void Init(Games.FakeObject.FakeObject fake, CombatShow combat)
    {
        FakeObj = fake;
        m_CombatShow = combat;
        m_CombatShow.gameObject.SetActive(true);

        UpdateModel(GetNeedShowModelId());
        m_CombatShow.SetCombat(m_CombatNum, false, true, 0);
    }

    /// <summary>
    /// Each frame advances the exp animation and starts at most one queued critical sprite.
    /// </summary>
    public override void Update()
    {
        UpdateExpEffect();
        UpdateCritical();
    }
    public override void OnDestroy()
    {
        // Unregisters the events and resets effects when the object is destroyed.
        OnDisable();
    }
    /// <summary>
    /// Handles the add-exp reply. The arguments are the critical indices to show, whether quick
    /// mode was used, and the money spent.
    /// </summary>
    private void ShowExpEffect(List<int> criticalList, bool isQuick, int nMoneyCost)
    {

        if (nMoneyCost > 0)
        {
            // A positive cost means currency was paid, and the tip text depends on which currency
            // GetCurCostID now picks.
            MessageTipManager.ShowTips(GetCurCostID() == (int)VaribleManager.E_CURMONEYTYPE.CURMONEYTYPE_BIND_DIAMOND ? 2555 : 2466, nMoneyCost);
        }

        // Uses the table of the new live level, and returns early if that level has no row.
        PetBaseTable = DataInstance<Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level);
        if (PetBaseTable == null)
        {
            return;
        }

        // Item-paid auto training skips the animation and snaps to the live data. Otherwise the
        // animation starts with a speed scaled to this level's Exp.
        if (IsAutoLevelUseItem)
        {
            UpdatePetData();
        }
        else
        {
            IsShowExpEffect = true;
            Speed = PetBaseTable.Exp * 1.5f;
        }

        m_showList.AddRange(criticalList);

        // 只有单次使用的时候展示扣除
        if (!isQuick)
        {
            // Switching off then on restarts the effect even if it is still playing.
            ItemDelEffect.SetActive(false);
            ItemDelEffect.SetActive(true);
        }
        else if (nMoneyCost <= 0 && ItemDelEffectTime < Time.time)
        {
            // 使用财宝不需要扣除
            ItemDelEffect.SetActive(false);
            ItemDelEffect.SetActive(true);
            // In quick mode with items, the effect replays at most once per ItemDelSpeed seconds.
            ItemDelEffectTime = Time.time + ItemDelSpeed;
        }

        // 单次升级才要粒子增加变化
        if (!isQuick && OldTotalLevel >= PlayerPetData.SmallTotalLevel)
        {
            // Plays a click effect only when this single use did not raise the small level,
            // cycling the slots 0, 1, 2, 3, 0.
            CurLevelUpIndex++;
            if (CurLevelUpIndex >= ClickEffect.Length)
            {
                CurLevelUpIndex = 0;
            }
            ClickEffect[CurLevelUpIndex].SetActive(false);
            ClickEffect[CurLevelUpIndex].SetActive(true);
        }

        if (IsAutoAddExp)
        {
            // Chains the next auto request off this reply.
            AutoAddPetExp();
        }
    }

    private void OnSkillLevelUp(int nId)
    {
        UpdateRedPoint();
    }
    /// <summary>
    /// When the major level rose above the snapshot, plays the level-up effect and refreshes
    /// attributes, then resynchronises the snapshot.
    /// </summary>
    private void OnUpdatePetData()
    {


        if (PlayerPetData.Level > OldLevel)
        {
            ExpLevelUpEffect.SetActive(false);
            ExpLevelUpEffect.SetActive(true);


            UpdatePetAttr();
        }

        UpdatePetData();
    }

    private void OnGetNewMount(int nMountId)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(23013);
        // Kept for ShowGetNewMountPanel, which switches to the newest active mount and then clears
        // it.
        UnLockId = nMountId;
        ShowGetNewMountPanel();
    }

    /// <summary> 打开坐骑兽魂面板 </summary>
    private void ShowPetStonePanel(int nId)
    {
        // Starts loading the panel if it is not there yet. The second check then opens it on tab 1
        // with nId only if the panel exists by that point.
        if (PetSoulStoneLogic == null)
        {
            OnPetSoulStoneBtnClick();
        }

        if (PetSoulStoneLogic != null)
        {
            PetSoulStoneLogic.ShowPanel(1, nId);
        }
    }
    private void UpdatePetData()
    {
        if (PlayerPetData == null)
        {
            return;
        }
        // Copies the live values and ends any running animation, so the display jumps to the real
        // state.
        OldLevel = PlayerPetData.Level;
        OldSmallLevel = PlayerPetData.SmallLevel;
        OldTotalLevel = PlayerPetData.SmallTotalLevel;
        OldExp = PlayerPetData.Exp;
        IsShowExpEffect = false;

        if (DataInstance<Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level) == null)
        {
            return;
        }

        UpdatePetAttr();
        UpdatePetCurExp();
        UpdatePetItem();

        // Reapplies the current auto flag so the button states match it.
        AutoAddExp(IsAutoAddExp);
    }

    private void UpdateModel(int nId)
    {
        // Set before the checks, so the arrow lookups use this id even when the method returns
        // early.
        CurShowModelId = nId;
        Tab_PetMount table = DataInstance<Tab_PetMount>.Instance.GetDataById(nId);
        if (table == null)
        {
            return;
        }

        if (FakeObj == null)
        {
            return;
        }

        // Rebuilds the fake object only when its FakeObjID differs, so switching to a mount with
        // the same model keeps the existing instance.
        if (FakeObj != null && (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != table.FakeObjID))
        {
            FakeObj.initFakeObject(table.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans,
                                   Games.GlobeDefine.GameDefine_Globe.EFakeObjType.MainPlayer,
                                   -1, -1, -1, -1, -1, -1, -1,
                                   Games.GlobeDefine.EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1,
                                   Games.FakeObject.MODEL_BG_TYPE.NONE, Games.FakeObject.RENDER_MODE.RDTEX,
                                   Games.FakeObject.ROTATE_TYPE.Manual);
            FakeObj.PlayLeisureAnim(true);
        }

        UIManager.SetSprite(PetName, table.NameSprite);
        UIManager.SetLabel(m_PetName, table.Name);
        UIManager.SetLabel(m_PetStep, table.UnlockStep);
        UnLockSprite.SetActive(!PlayerPetData.IsActiveMount(CurShowModelId));

        // An arrow shows only when the neighbour id is greater than 0.
        LeftBtn.SetActive(GetLeftId() > 0);
        RightBtn.SetActive(GetRightId() > 0);
    }

    /// <summary>
    /// Returns the id of the last active mount in table order, or -1 if none is active. For
    /// example, if the first and third rows are active, the third row's id is returned.
    /// </summary>
    private int GetNeedShowModelId()
    {
        int nId = -1;
        List<Tab_PetMount> lstData = DataInstance<Tab_PetMount>.Instance.ListData;
        for (int i = 0; i < lstData.Count; ++i)
        {
            if (PlayerPetData.IsActiveMount(lstData[i].Id))
            {
                nId = lstData[i].Id;
            }
        }

        return nId;
    }

    /// <summary>
    /// Returns the id of the entry before the current one, skipping Remind entries. Gives -1 when
    /// the current mount is first, and gives the last non-Remind entry when the current id is not
    /// in the list.
    /// </summary>
    private int GetLeftId()
    {
        int nId = -1;

        List<Tab_PetMount> lstData = DataInstance<Tab_PetMount>.Instance.ListData;
        for (int i = 0; i < lstData.Count; ++i)
        {
            if (lstData[i].UnLockType == (int)VaribleManager.E_PtUnlockType.PetUnlock_Remind)
            {
                continue;
            }
            if (lstData[i].Id == CurShowModelId)
            {
                break;
            }
            nId = lstData[i].Id;
        }
        return nId;
    }

    /// <summary>
    /// Returns the next non-Remind entry after the current mount. Gives -1 when the current mount
    /// is not active or is the last one.
    /// </summary>
    private int GetRightId()
    {
        int nId = -1;
        if (!PlayerPetData.IsActiveMount(CurShowModelId))
        {
            return nId;
        }

        bool bFind = false;
        List<Tab_PetMount> lstData = DataInstance<Tab_PetMount>.Instance.ListData;
        for (int i = 0; i < lstData.Count; ++i)
        {
            if (lstData[i].UnLockType == (int)VaribleManager.E_PtUnlockType.PetUnlock_Remind)
            {
                continue;
            }
            if (bFind)
            {
                nId = lstData[i].Id;
                break;
            }
            if (lstData[i].Id == CurShowModelId)
            {
                bFind = true;
            }
        }
        return nId;
    }

    /// <summary>
    /// Starts one queued critical sprite, then waits Delay seconds before the next. It takes a
    /// sprite from the pool, or clones CriticalSprite when the pool is empty.
    /// </summary>
    private void UpdateCritical()
    {
        if (m_showList.Count <= 0)
        {
            return;
        }

        if (playTime > Time.time)
        {
            return;
        }

        UISprite line = null;
        if (m_disable.Count > 0)
        {
            line = m_disable[0];
            m_disable.RemoveAt(0);
        }
        else
        {
            line = GameObject.Instantiate(CriticalSprite.gameObject, CriticalList).GetComponent<UISprite>();
            // A clone is named by the child count after it was added.
            line.name = CriticalList.childCount.ToString();
        }

        line.gameObject.SetActive(true);
        UIPlayTween tween = line.GetComponent<UIPlayTween>();
        if (tween != null)
        {
            // Clears the old callbacks first, because pooled sprites are reused and would
            // otherwise stack handlers.
            tween.onFinished.Clear();
            tween.onFinished.Add(new EventDelegate(() =>
            {
                OnPlayTweenFinish(line);
            }));
            tween.Play(true);
        }

        int index = m_showList[0];
        // The sprite name comes from the index. For example, index 2 gives "2Rate".
        UIManager.SetSprite(line, string.Format("{0}Rate", index));

        playTime = Time.time + Delay;

        m_showList.RemoveAt(0);
    }

    /// <summary>
    /// Puts a sprite back in the pool once its tween ends.
    /// </summary>
    public void OnPlayTweenFinish(UISprite sprite)
    {
        m_disable.Add(sprite);
        sprite.gameObject.SetActive(false);
    }

    /// <summary>
    /// Builds the attribute rows from the snapshot level and returns the summed combat value for
    /// display.
    /// </summary>
    private void UpdatePetAttr()
    {
        Tab_PetBase table = DataInstance<Tab_PetBase>.Instance.GetDataById(OldLevel);
        if (table == null)
        {
            return;
        }

        bool bMax = PlayerPetData.IsPetMountMaxLevel(OldLevel);

        // The first small level carries only the base value, so the per-level increment applies
        // OldSmallLevel - 1 times.
        int nAddSmallLevel = OldSmallLevel - 1;

        float combatNum = 0;

        int realCount = 0;

        for (int i = 0; i < table.AttrIdList.Count; ++i)
        {
            int nId = table.AttrIdList[i];
            int nValue = table.AttrValueList[i];
            // Skips ids below RoleMinAttack and any value that is zero or negative.
            if (nId < (int)EPlayerAttribute.PLAYER_ATTR_RoleMinAttack || nValue <= 0)
            {
                continue;
            }

            GameObject obj = UITool.GetOrCreateGo(realCount++, m_AttrGrid.transform, m_AttrInfo);
            // For example, base 100, increment 10, small level 3 and a soul-stone bonus of 5 give
            // 100 + 10 × 2 + 5 = 125, with "+10" shown unless the mount is at max.
            long curValue = nValue + table.AttrValueIncList[i] * nAddSmallLevel + GetPetSoulStoneData(nId);
            int addValue = (bMax ? 0 : table.AttrValueIncList[i]);
            combatNum += InitAttrPrefab(obj, nId, curValue, addValue);
        }

        if (table.Speed > 0)
        {
            int speedAttrId = PlayerPetData.GetPetSpeedAttrId();
            GameObject obj = UITool.GetOrCreateGo(realCount++, m_AttrGrid.transform, m_AttrInfo);
            float speed_upSpeedNum = 0;
            // The speed gain to the next major level shows only when the live small level is above
            // this level's MaxLevel and the mount is not at max.
            if (PlayerPetData.SmallLevel > table.MaxLevel && !bMax)
            {
                Tab_PetBase speedTable = DataInstance<Tab_PetBase>.Instance.GetDataById(OldLevel + 1);
                if (speedTable != null)
                {
                    speed_upSpeedNum = speedTable.Speed - table.Speed;
                }
            }
            combatNum += InitAttrPrefab(obj, speedAttrId, (long)table.Speed, (int)speed_upSpeedNum);
        }
        // Hides rows left over from an earlier refresh that had more attributes.
        UITool.SetChildActiveFalse(realCount, m_AttrGrid.transform);
        m_AttrGrid.Reposition();
        m_CombatNum = (long)combatNum;
        if (m_CombatShow != null)
        {
            m_CombatShow.SetCombat((long)combatNum, false, true, 0);
        }

        if (bMax)
        {
            MaxLevelSprite.SetActive(bMax);
            AddButton.SetActive(!bMax);
            LevelUpPanel.SetActive(!bMax);
        }
    }

    /// <summary>
    /// Fills the AttrName, AttrValue and NextValue children if they exist. Combat is counted only
    /// when the row has an AttrValue child, and NextValue is hidden for increments of 0 or less.
    /// </summary>
    private float InitAttrPrefab(GameObject vObj, int attrId, long attrValue, int incValue)
    {
        float combat = 0f;

        if (vObj == null)
        {
            return combat;
        }
        Transform trans = vObj.transform.Find("AttrName");
        if (trans != null)
        {
            string curName = UITool.GetFormatAttrName(attrId, true) + "：";
            UIManager.SetLabel(trans.GetComponent<UILabel>(), curName);
        }
        trans = vObj.transform.Find("AttrValue");
        if (trans != null)
        {
            UIManager.SetLabel(trans.GetComponent<UILabel>(), attrValue.ToString());
            combat += Utils.GetAttrCombat(attrId, attrValue);
        }
        trans = vObj.transform.Find("NextValue");
        if (trans != null)
        {
            trans.gameObject.SetActive(incValue > 0);
            if (incValue > 0)
            {
                UIManager.SetLabel(trans.GetComponent<UILabel>(), "+" + incValue.ToString());
            }
        }
        return combat;
    }

    /// <summary>
    /// Plays the rise effect on each attribute row whose next-value label is visible.
    /// </summary>
    private void ShowAttrEffect()
    {
        for (int i = 0; i < m_AttrGrid.transform.childCount; ++i)
        {
            Transform trans = m_AttrGrid.transform.GetChild(i);
            if (trans == null)
            {
                continue;
            }

            Transform next = trans.Find("NextValue");
            if (next != null && next.gameObject.activeSelf)
            {
                Transform parent = trans.Find("EffectParent");
                if (parent != null)
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", parent.gameObject, 0, "artifact_shuxingtisheng", 1000);
                }
            }
        }
    }

    /// <summary>
    /// Shows the small level, the remaining-levels text and the exp bar. At max level the bar is
    /// full and the exp label is hidden.
    /// </summary>
    private void UpdatePetCurExp()
    {
        UIManager.SetLabel(PetLevel, "Lv." + OldSmallLevel);

        UpdateLevelUpDesc();

        Tab_PetBase table = DataInstance<Tab_PetBase>.Instance.GetDataById(OldLevel);
        if (table == null)
        {
            return;
        }

        UpdateExpBarSlider(table.Exp, OldExp);

        if (PlayerPetData.IsPetMountMaxLevel(OldLevel))
        {
            ExpBar.Set(1);
            PetExpEffect.transform.localPosition = new Vector3(PetCurExp.width, 0);
            PetExpEffect.SetActive(true);
            PetExpLabel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Counts the small levels left before the step changes: the rest of this level plus the
    /// MaxLevel of each later level with the same or a lower step. It stops at the first higher
    /// step or missing row.
    /// </summary>
    private void UpdateLevelUpDesc()
    {
        Tab_PetBase table = DataInstance<Tab_PetBase>.Instance.GetDataById(OldLevel);
        if (table == null)
        {
            return;
        }

        int nNextLevel = table.MaxLevel - OldSmallLevel;

        int curLevel = OldLevel + 1;
        while (true)
        {
            Tab_PetBase nextTable = DataInstance<Tab_PetBase>.Instance.GetDataById(curLevel);
            if (nextTable == null || nextTable.Step > table.Step)
            {
                break;
            }
            // For example, MaxLevel 10 at small level 4, then two more levels of the same step
            // with MaxLevel 10, gives 6 + 10 + 10 = 26.
            nNextLevel += nextTable.MaxLevel;

            curLevel += 1;
        }

        if (nNextLevel <= 0)
        {
            LevelUpDesc.gameObject.SetActive(false);
            return;
        }
        LevelUpDesc.gameObject.SetActive(true);
        UIManager.SetLabel(LevelUpDesc, StrDictionary.GetClientDictionaryString(2461, nNextLevel));
    }

    /// <summary>
    /// Shows the feed item for the current live level with the backpack count and a need of 1,
    /// reusing the existing CItem.
    /// </summary>
    private void UpdatePetItem()
    {
        if (PlayerPetData == null)
        {
            return;
        }
        Tab_PetBase table = DataInstance<Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level);
        if (table == null)
        {
            return;
        }
        int nItemId = table.ItemID;
        int nItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId);

        CItem item = PetItem.Item;
        if (item == null)
        {
            item = new CItem();
        }
        item.CleanUp();
        item.ItemId = nItemId;
        item.ItemCount = nItemCount;

        PetItem.SetNeedCount(1);
        PetItem.ChangeItem(item, m_petItemCtrlBitNum);
        PetItem.SetBtnOnClickNoneBtn();

        UpdateLevelUpDesc();
        UpdateRedPoint();
    }

    /// <summary>
    /// Adds up the soul-stone bonus for one attribute: for every type 1 stone, each matching
    /// entry's value times the stone's level. For example, values 3 and 4 on stones of level 2 and
    /// 5 give 6 + 20 = 26.
    /// </summary>
    private long GetPetSoulStoneData(int nAttrId)
    {
        long nValue = 0;

        for (int i = 0; i < PetSoulData.PetSoulStoneList.Count; i++)
        {
            WELTATROPetSoulStoneUnit curUnit = PetSoulData.PetSoulStoneList[i];
            Tab_PetSoulStone table = DataInstance<Tab_PetSoulStone>.Instance.GetDataById(curUnit.Id);
            if (table != null && table.Type == 1)
            {
                for (int j = 0; j < table.AttrIDList.Count; ++j)
                {
                    if (table.AttrIDList[j] == nAttrId)
                    {
                        nValue += table.AttrList[j] * curUnit.Level;
                    }
                }
            }
        }

        return nValue;
    }

    /// <summary>
    /// With no items, single use opens the item's no-button click action and fails. Quick use
    /// instead needs a currency from GetCurCostID.
    /// </summary>
    private bool CanAddExp(bool bQuick)
    {
        if (PlayerPetData == null)
        {
            return false;
        }

        if (PetItem == null)
        {
            return false;
        }

        if (PetItem.Item == null)
        {
            return false;
        }
        if (DataInstance<Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level) == null)
        {
            return false;
        }

        if (PetItem.Item.ItemCount <= 0)
        {
            if (!bQuick)
            {
                //经验不足弹出材料不足界面
                PetItem.BtnOnClickNoneBtn();
                return false;
            }
            int moneyId = GetCurCostID();
            if (moneyId < 0)
            {
                // -2 means short of money and opens UI 281. -1 fails silently, because
                // GetCurCostID may already have shown a prompt.
                if (moneyId == -2)
                {
                    //余额不足
                    UIManager.ShowUI(281, null);
                }

                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Also serves as the confirm box callback, where param is the checkbox state. Ticking it turns
    /// the notice flag off, so DoPetCostLogic stops asking.
    /// </summary>
    private void QuickAddExp(object param)
    {
        Tab_PetBase curTable = DataInstance<Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level);
        if (curTable == null)
        {
            return;
        }

        int nItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curTable.ItemID);
        bool bChecked = (bool)param;

        if (currentCostId == (int)VaribleManager.E_CURMONEYTYPE.CURMONEYTYPE_BIND_DIAMOND)
        {
            PlayerPetData.BindNotic = !bChecked;
        }
        else if (currentCostId == (int)VaribleManager.E_CURMONEYTYPE.CURMONEYTYPE_DIAMOND)
        {
            PlayerPetData.Notic = !bChecked;
        }

        if (nItemCount <= 0)
        {
            // When paying with currency, auto training is limited to the current major level.
            AutoLevel = PlayerPetData.Level;
            AutoAddExp(true);
        }

        byte costType = 0;
        if (nItemCount <= 0)
        {
            int moneyType = GetCurCostID();
            if (moneyType == (int)VaribleManager.E_CURMONEYTYPE.CURMONEYTYPE_BIND_DIAMOND)
            {
                costType = (byte)EPetCostMoneyType.PETCOST_BIND_DIA;
            }
            else if (moneyType == (int)VaribleManager.E_CURMONEYTYPE.CURMONEYTYPE_DIAMOND)
            {
                costType = (byte)EPetCostMoneyType.PETCOST_DIA;
                // With the mission flag set, diamond payment is blocked: auto stops and UI 491
                // opens instead of sending a request.
                if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_Level2PwdStage))
                {
                    OnCancleAutoBtnClick();
                    UIManager.ShowUI(491, null);
                    return;
                }
            }
        }
        CG_PetAddExp_Ask ask = new CG_PetAddExp_Ask();
        ask.IsAutoAddExp = true;
        ask.UseMoneyType = costType;
        NetworkSystem.Instance.SendMessage(ask);

        // A cost type of 0 means items pay, so replies snap the display instead of animating.
        if (costType == 0)
        {
            IsAutoLevelUseItem = true;
        }
    }

    /// <summary>
    /// Sends the next auto request unless a limit stops it. The checks are: step above AutoStep,
    /// level above AutoLevel, no items for item-based auto, or no usable currency for
    /// currency-based auto.
    /// </summary>
    private void AutoAddPetExp()
    {
        if (!IsAutoAddExp)
        {
            return;
        }

        Tab_PetBase curTable = DataInstance<Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level);
        if (curTable == null)
        {
            return;
        }

        if (PlayerPetData.IsPetMountMaxLevel(0))
        {
            return;
        }

        if (AutoStep > 0 && curTable.Step > AutoStep)
        {
            AutoAddExp(false);
            return;
        }
        if (AutoLevel > 0 && PlayerPetData.Level > AutoLevel)
        {
            AutoAddExp(false);
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curTable.ItemID) <= 0 && AutoStep > 0)
        {
            AutoAddExp(false);
            return;
        }

        currentCostId = GetCurCostID();
        if (AutoLevel > 0 && currentCostId < 0)
        {
            AutoAddExp(false);
            return;
        }
        if (currentCostId == (int)VaribleManager.E_CURMONEYTYPE.CURMONEYTYPE_BIND_DIAMOND)
        {
            // Passes the negated flag, so QuickAddExp writes the same notice value back and the
            // setting stays as it was.
            QuickAddExp(!PlayerPetData.BindNotic);
        }
        else
        {
            QuickAddExp(!PlayerPetData.Notic);
        }
    }

    /// <summary>
    /// Moves OldExp up by Speed × deltaTime, at least 1 per frame. While the live small total is
    /// ahead and the bar fills, it rolls over: exp goes to 0, the small and total levels increase,
    /// and on reaching MaxLevel the next major level starts at small level 1.
    /// </summary>
    private void UpdateExpEffect()
    {
        if (!IsShowExpEffect)
        {
            return;
        }

        if (PetBaseTable == null)
        {
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22023);

        bool IsShowExp = OldTotalLevel < PlayerPetData.SmallTotalLevel;
        OldExp += Mathf.Max(1, Convert.ToInt32(Speed * Time.deltaTime));

        int nExp = PetBaseTable.Exp;
        if (IsShowExp && OldExp >= nExp)
        {
            OldExp = 0;
            ++OldTotalLevel;
            ++OldSmallLevel;
            if (OldTotalLevel >= PlayerPetData.SmallTotalLevel)
            {
                IsShowExp = false;
            }

            if (OldSmallLevel >= PetBaseTable.MaxLevel)
            {
                ++OldLevel;
                OldSmallLevel = 1;
                PetBaseTable = DataInstance<Tab_PetBase>.Instance.GetDataById(OldLevel);
            }
            ShowLevelUpEffect();
            UpdatePetAttr();
            UpdatePetCurExp();
            ShowAttrEffect();
            if (PetBaseTable != null)
            {
                Speed = PetBaseTable.Exp * 1.5f;
            }

            ExpLevelUpEffect.SetActive(false);
            ExpLevelUpEffect.SetActive(true);
        }
        // If the next level has no table row, the animation ends by snapping to the live data.
        if (PetBaseTable == null)
        {
            UpdatePetData();
            return;
        }
        if (m_lastExp != OldExp)
        {
            UpdateExpBarSlider(PetBaseTable.Exp, OldExp);
            m_lastExp = OldExp;
        }
        // Once no level is pending and the animated exp reaches the live exp, UpdatePetData ends
        // the animation.
        if (!IsShowExp && OldExp >= PlayerPetData.Exp)
        {
            UpdatePetData();
        }
    }

    #region 新坐骑MOD

    /// <summary>
    /// Writes the label as a colour-tagged "cur/max" and places the glow along the bar. For
    /// example, 250 of 1000 gives 0.25, and with width 400 and minWidth 20 the glow sits at x = 20
    /// + 380 × 0.25 = 115.
    /// </summary>
    private void UpdateExpBarSlider(int maxExp, int curExp)
    {
        StringBuilder builder = MyStrBuilder.Get();
        builder.Append("[FBFFFF]");
        builder.Append(curExp);
        builder.Append("/");
        builder.Append("[B8D7FF]");
        builder.Append(maxExp);

        string str = builder.ToString();
        MyStrBuilder.Recycle(builder);

        UIManager.SetLabel(PetExpLabel, str);

        float percent = (float)curExp / (float)maxExp;
        percent = Mathf.Clamp01(percent);
        ExpBar.Set(percent);
        PetExpEffect.transform.localPosition = new Vector3((PetCurExp.minWidth + (PetCurExp.width - PetCurExp.minWidth) * percent), 0);
        // The glow is hidden while the bar is empty.
        PetExpEffect.SetActive(percent > float.Epsilon);
    }

    #endregion

    private void ShowLevelUpEffect()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(23012);

        // Skips the effect when UnLockId's mount unlocks by mount level at the current snapshot
        // level. The sound above still plays.
        if (UnLockId >= 0)
        {
            Tab_PetMount table = DataInstance<Tab_PetMount>.Instance.GetDataById(UnLockId);
            if (table != null
                && table.UnLockType == (int)VaribleManager.E_PtUnlockType.PetUnlock_MountLevel
                && table.UnLockParam == OldLevel)
            {
                return;
            }
        }
        LevelUpEffect.SetActive(false);
        LevelUpEffect.SetActive(true);
    }

    /// <summary>
    /// Refreshes the level-up, soul-stone and skill red points from the data pool.
    /// </summary>
    private void UpdateRedPoint()
    {
        RedPoint.SetActive(PlayerPetData.CanShowLevelUpRedPoint());
        PetSoulStoneRedPoint.SetActive(GameManager.gameManager.PlayerDataPool.PetSoulStoneData.CanShowRedPoint((int)EPetSoulPanelType.MOUNT_TYPE));
        PetSkillLevelUpRedPoint.SetActive(GameManager.gameManager.PlayerDataPool.PetData.CanShowSkillLevelUpRedPoint());
    }

    private void OnLeftBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int nId = GetLeftId();
        if (nId < 0)
        {
            return;
        }
        UpdateModel(nId);
    }

    private void OnRightBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int nId = GetRightId();

        if (nId < 0)
        {
            return;
        }

        UpdateModel(nId);
    }
    /// <summary>
    /// A click during the animation first finishes it, showing the level-up effect if levels are
    /// pending. It then sends one plain request and stops auto training.
    /// </summary>
    private void OnAddExpBtnClick()
    {
        if (IsShowExpEffect)
        {
            if (OldTotalLevel < PlayerPetData.SmallTotalLevel)
            {
                ShowLevelUpEffect();
            }

            UpdatePetData();
        }

        if (!CanAddExp(false))
        {
            return;
        }

        // Set just before sending the request.
        GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;
        CG_PetAddExp_Ask ask = new CG_PetAddExp_Ask();
        NetworkSystem.Instance.SendMessage(ask);
        AutoAddExp(false);
    }
    private void OnQuickAddExpBtnClick()
    {
        if (DataInstance<Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level) == null)
        {
            return;
        }

        if (!CanAddExp(true))
        {
            return;
        }

        // Clears the record, so this manual start does not trigger the currency-switch prompt in
        // GetCurCostID.
        lastAutoAddExpId = -1;

        if (IsShowExpEffect)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            if (OldLevel < PlayerPetData.Level)
            {
                ShowLevelUpEffect();
            }

            UpdatePetData();
        }

        currentCostId = GetCurCostID();

        // Picks the notice flag and the title string that match the currency that will pay.
        if (currentCostId == (int)VaribleManager.E_CURMONEYTYPE.CURMONEYTYPE_BIND_DIAMOND)
        {
            DoPetCostLogic(PlayerPetData.BindNotic, 2465);
        }
        else
        {
            DoPetCostLogic(PlayerPetData.Notic, 2554);
        }
    }
    private void OnCancleAutoBtnClick()      //取消自动培养
    {
        AutoAddExp(false);
    }
    /// <summary>
    /// Switching off also clears both limits and item mode, so the next auto run starts without old
    /// bounds.
    /// </summary>
    private void AutoAddExp(bool bActive)
    {
        IsAutoAddExp = bActive;
        if (!bActive)
        {
            AutoStep = -1;
            AutoLevel = -1;
            IsAutoLevelUseItem = false;
        }

        AddExpBtn.isEnabled = !IsAutoAddExp;
        QuickBtn.SetActive(!IsAutoAddExp);
        CancleBtn.SetActive(IsAutoAddExp);
    }
    /// <summary>
    /// Opens the soul-stone panel on the first stone that can level up, loading the prefab the
    /// first time.
    /// </summary>
    private void OnPetSoulStoneBtnClick()  //坐骑兽魂
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        int nId = GameManager.gameManager.PlayerDataPool.PetSoulStoneData.GetFirstCanLevelUp((int)EPetSoulPanelType.MOUNT_TYPE);

        if (PetSoulStoneLogic != null)
        {
            PetSoulStoneLogic.ShowPanel((int)EPetSoulPanelType.MOUNT_TYPE, nId);
            PetSoulStoneLogic.Show(true);
        }
        else
        {
            string fileName = "Pet/PetTab/PetSoulPanel";
            StringBuilder builder = MyStrBuilder.Get();
            builder.Append(UIManager.GetUIDir(fileName));
            builder.Append(fileName);
            string abPath = builder.ToString();
            MyStrBuilder.Recycle(builder);
            PrefabLoadTask task = new PrefabLoadTask(abPath,
                                                     (curItem, param1, param2, param3) =>
                                                     {
                                                         // A load that finishes after the panel already
                                                         // exists destroys its own copy.
                                                         if (PetSoulStoneLogic != null)
                                                         {
                                                             GameObject.Destroy(curItem);
                                                             return;
                                                         }

                                                         PetSoulStoneLogic = this.CheckAndAddComp<PetSoulStoneUILogic>(curItem, true, null);
                                                         UIChecker.SetParent(PetSoulStoneLogic.gameObject, gameObject);
                                                         PetSoulStoneLogic.ShowPanel((int)EPetSoulPanelType.MOUNT_TYPE, nId);
                                                         PetSoulStoneLogic.Show(true);
                                                     }, gameObject);

            GameManager.gameManager.ABManager.AddLoadTask(task);
        }
    }
    /// <summary>
    /// Shows the skill panel with a pop animation, loading the prefab once. A late duplicate load
    /// is destroyed in the callback.
    /// </summary>
    private void OnPetSkillBtnClick()      //技能
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (PetSkillPanel != null)
        {
            //打开标签
            PetSkillPanel.Show(true);
            UIAnimationUtil.AddPopUIAnimation((int)VaribleManager.E_UIPOPTYPE.POP_NONE_DARK, PetSkillPanel.gameObject);
        }
        else
        {
            string fileName = "Pet/PetTab/PetSkillPanel";
            StringBuilder builder = MyStrBuilder.Get();
            builder.Append(UIManager.GetUIDir(fileName));
            builder.Append(fileName);
            string abPath = builder.ToString();
            MyStrBuilder.Recycle(builder);
            PrefabLoadTask task = new PrefabLoadTask(abPath,
                                                     (curItem, param1, param2, param3) =>
                                                     {
                                                         if (PetSkillPanel != null)
                                                         {
                                                             GameObject.Destroy(curItem);
                                                             return;
                                                         }

                                                         PetSkillPanel = this.CheckAndAddComp<PetSkillUILogic>(curItem, true, null);
                                                         UIChecker.SetParent(PetSkillPanel.gameObject, gameObject);
                                                         PetSkillPanel.Show(true);
                                                         UIAnimationUtil.AddPopUIAnimation((int)VaribleManager.E_UIPOPTYPE.POP_NONE_DARK, PetSkillPanel.gameObject);
                                                     }, gameObject);


            GameManager.gameManager.ABManager.AddLoadTask(task);
        }

    }

    public void OnShowTipsBtnClick()
    {
        string message = StrDictionary.GetClientDictionaryString(2552);
        string title = StrDictionary.GetClientDictionaryString(2553);
        HelpTipsUI.OpenWaitBox(title, message, NGUIText.Alignment.Left);
    }

    /// <summary>
    /// Shows the newest active mount, then clears UnLockId.
    /// </summary>
    private void ShowGetNewMountPanel()
    {
        if (UnLockId < 0)
        {
            return;
        }

        UpdateModel(GetNeedShowModelId());

        UnLockId = -1;
    }

    //返回负数表示无法升级，正数表示对应的货币类型
    private int GetCurCostID()
    {
        // Prefers bind diamond when the balance covers the item price. Otherwise it uses the
        // table's MoneyType, or returns -2 if that is short too. For example, bind balance 50
        // against a price of 100 falls through to MoneyType.
        Tab_PetBase table = DataInstance<Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level);
        if (table == null)
        {
            lastAutoAddExpId = -1;
            return -1;
        }

        long zhuanbao = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)VaribleManager.E_CURMONEYTYPE.CURMONEYTYPE_BIND_DIAMOND);
        int binDiamond = ShopHelper.GetItemMoneyCost(table.ItemID, (int)VaribleManager.E_CURMONEYTYPE.CURMONEYTYPE_BIND_DIAMOND);
        if (zhuanbao < binDiamond)
        {
            long nMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(table.MoneyType);
            int cost = ShopHelper.GetItemMoneyCost(table.ItemID, table.MoneyType);
            if (nMoney < cost)
            {
                lastAutoAddExpId = -2;
                return -2;
            }
            // Falling from bind diamond to the other currency with the notice flag on asks for
            // confirmation, stops auto training and returns -1.
            if (PlayerPetData.Notic && lastAutoAddExpId == (int)VaribleManager.E_CURMONEYTYPE.CURMONEYTYPE_BIND_DIAMOND)
            {
                string content = StrDictionary.GetClientDictionaryString(2464);
                string title = StrDictionary.GetClientDictionaryString(2554);
                string iconName = StrDictionary.GetClientDictionaryString(2471);
                currentCostId = table.MoneyType;
                MessageBoxLogic.OpenOptionOkCancelBox(title, content, QuickAddExp, null, iconName, NGUIText.Alignment.Center);
                AutoAddExp(false);
                lastAutoAddExpId = -1;
                return -1;
            }
            lastAutoAddExpId = table.MoneyType;
            return table.MoneyType;
        }
        lastAutoAddExpId = (int)VaribleManager.E_CURMONEYTYPE.CURMONEYTYPE_BIND_DIAMOND;
        return (int)VaribleManager.E_CURMONEYTYPE.CURMONEYTYPE_BIND_DIAMOND;
    }

    /// <summary>
    /// With the notice flag on and no items, shows a confirm box whose OK calls QuickAddExp.
    /// Otherwise it sends directly, and when items exist it starts item-based auto training limited
    /// to the current step.
    /// </summary>
    private void DoPetCostLogic(bool notic, int txId)
    {
        Tab_PetBase curTable = DataInstance<Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level);
        if (curTable == null)
        {
            return;
        }

        int nItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curTable.ItemID);

        if (notic && nItemCount <= 0)
        {
            string content = StrDictionary.GetClientDictionaryString(2464);
            string title = StrDictionary.GetClientDictionaryString(txId);
            string iconName = StrDictionary.GetClientDictionaryString(2471);
            MessageBoxLogic.OpenOptionOkCancelBox(title, content, QuickAddExp, null, iconName, NGUIText.Alignment.Center);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            QuickAddExp(!notic);
            if (nItemCount > 0)
            {
                AutoStep = curTable.Step;
                AutoAddExp(true);
            }
        }
    }
}
