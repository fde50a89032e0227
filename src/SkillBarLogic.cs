/*
 * Drives the main player's in-battle skill bar. InitAttr wires its buttons, overlays and effects
 * once, from fixed child paths and an ordered attribute list. After that, Update refreshes each
 * frame the cooldown overlays, the animated AP gauge, limit-state overlays, blood awakening, the
 * war pet cooldown and several hints. Each button stores its skill id in a SkillId label:
 * SetPlayerSkill, ResetBloodAwakeSkill and ResetBianShenSkill write these labels, and UseSkill,
 * ResetAp and OnLearnStarSoulSkill read them back. Handlers registered in OnEnable and removed in
 * OnDisable rebuild the bar when skills, AP, unlocks or awakening change.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.Item;
using Games.LogicObj;
using Games.GlobeDefine;
using Garrevex;

/// <summary>
/// Button slots follow one convention across methods. Slot 0 of m_SkillList is the basic attack,
/// timed by m_AtkCoolDown. Slots 1 to 4 are the regular skills, timed by SkillCd[0..3]. Slot 5 is
/// gated by EFO_ADCH in SetPlayerSkill and checked against the AP gauge in UseSkill. The star soul
/// and war pet skills are separate buttons.
/// </summary>
public class SkillBarLogic : ComponentBase
{
    //技能冷却类
    public class SkillCooldown
    {
        /// <summary>
        /// SkillCooldown tracks one cooldown for one SkillEx row. Setting SkillExId resolves the
        /// row's CDTimeId and takes a snapshot of time left and total. Every read of IsCoolDown
        /// re-reads the live cooldown from the pool and updates Reat and m_StateChange as side
        /// effects. IsCoolDown true means the cooldown has finished, so false means the skill is
        /// still cooling.
        /// </summary>
        public int SkillExId
        {
            get {
                return m_SkillExId;
            }
            set {
                m_SkillExId = value;
                Tab_SkillEx skillExData = DataInstance<Tab_SkillEx>.Instance.GetDataById(m_SkillExId);
                // The id is stored in every case. If the SkillEx row or the cooldown pool is
                // absent, the setter stops here, and the previous cooldown id, times and flags
                // stay as they were.
                if (skillExData == null)
                {
                    return;
                }
                if (CdData == null)
                {
                    return;
                }
                // A fresh assignment marks the skill ready and raises a state change. For a skill
                // assigned mid-cooldown, the next IsCoolDown read flips it back to cooling and
                // raises the flag again, so the overlay appears on the next pass.
                m_CoolDownId = skillExData.CDTimeId;
                m_LeftTime = CdData.GetCdTimeLeft(m_CoolDownId);
                m_FullTime = CdData.GetCdTime(m_CoolDownId);
                Reat = 0.0f;
                m_IsCoolDown = true;
                m_StateChange = true;
            }
        }
        public bool IsCoolDown
        {
            get {
                //断线重连后不会update gcd数据，所以，IsCoolDown会保持最后一次update的状态
                //会导致一连串技能问题。下面的逻辑会修正此逻辑
                if (CdData != null)
                {
                    // When no live entry exists for this cooldown id, the last stored state is
                    // returned unchanged. Right after SkillExId is set, that state is true
                    // (ready).
                    WELTATROCoolDownUnit checkNowCd = CdData.GetWELTATROCoolDown(m_CoolDownId);
                    if (checkNowCd == null) { return m_IsCoolDown; }
                    m_FullTime = checkNowCd.m_nCdTime;

                    // Time left is recomputed from the server start stamp on every read, not
                    // counted down locally. Example: m_nCdTime 8000 and a start 3000 ms ago give
                    // m_LeftTime 5000, not ready, and Reat 5000 / 8000 = 0.625.
                    m_LeftTime = m_FullTime - (int)(ServerTimeHelper.CurServerTime - checkNowCd.m_nCdStartTime);
                    bool tmp = (m_LeftTime <= 0);
                    // m_StateChange is raised only when the ready state flips. This is why
                    // UpdateSkillCoolDown's bursts and overlay toggles happen once per transition
                    // instead of every frame.
                    if (tmp != m_IsCoolDown)
                    {
                        m_IsCoolDown = tmp;
                        m_StateChange = true;
                    }
                    // Reat is held to 0..1. A non-positive total or a finished cooldown gives 0. A
                    // left time above the total, which happens when server time is behind the
                    // start stamp, gives 1.
                    if (m_FullTime <= 0)
                    {
                        Reat = 0.0f;
                    }
                    else if (m_LeftTime <= 0)
                    {
                        Reat = 0.0f;
                    }
                    else if (m_LeftTime > m_FullTime)
                    {
                        Reat = 1.0f;
                    }
                    else
                    {
                        Reat = (float)m_LeftTime / (float)m_FullTime;
                    }
                }
                return m_IsCoolDown;
            }
        }
        /// <summary>
        /// Last whole-second value produced by LeftTimeStrIsChange. It is public so
        /// UpdateSkillCoolDown can write it to the countdown label.
        /// </summary>
        public int m_LastLeftTimeForDisplay;

        /// <summary>
        /// CdData must be assigned before Init. The SkillExId setter returns early while the pool
        /// is null, which would leave the cooldown id unresolved.
        /// </summary>
        public SkillCooldown(int nSkillExId)
        {
            CdData = GameManager.gameManager.PlayerDataPool.CoolDownData;
            Init(nSkillExId);
        }

        //初始化使用技能的数据
        public void Init(int nSkillExId)
        {
            // Re-running the setter lets an existing instance be pointed at another skill. The
            // rebuild methods depend on this to reuse SkillCd entries instead of replacing them.
            SkillExId = nSkillExId;
        }

        /// <summary>
        /// Turns milliseconds left into whole seconds plus one: 4999 ms gives 5 and 5000 ms gives
        /// 6. It returns true only when that value changes, so callers skip label writes on most
        /// frames. It reads m_LeftTime as set by the latest IsCoolDown read, so read IsCoolDown
        /// first in the same frame.
        /// </summary>
        public bool LeftTimeStrIsChange()
        {
            int tmp = m_LeftTime / 1000 + 1;
            if (m_LastLeftTimeForDisplay != tmp)
            {
                m_LastLeftTimeForDisplay = tmp;
                return true;
            }
            return false;
        }

        private int m_SkillExId;          //技能ID
        private int m_CoolDownId;         //技能CDTimeID
        private int m_LeftTime;               //当前 CDTime
        private int m_FullTime;           //总 CDTime
        /// <summary>
        /// Used directly as the overlay sprite's fillAmount: 1 is a full overlay, 0 is none.
        /// </summary>
        public float Reat;                //剩余与总CD比率
        private bool m_IsCoolDown;            //是否已冷却完毕
        /// <summary>
        /// Raised on SkillExId assignment and on every ready-state flip. Consumers clear it after
        /// acting; while it stays set, the next pass treats the same transition as new again.
        /// </summary>
        public bool m_StateChange;              //CD状态有无变化
        private const int ComCdTimeId = 0;//公共CD的id

        /// <summary>
        /// Captured once at construction. The outer class's CdData property instead reads the pool
        /// again on every access.
        /// </summary>
        private CCoolDownData CdData;     //CD数据池
    }

    /// <summary>
    /// Eight parallel arrays for the limit-state overlays, filled in InitAttr from consecutive
    /// attribute-list entries. UpdateJinYongSkillCD gates index 0 on OnSeal and indices 1 to 6 on
    /// function-open bits.
    /// </summary>
    private GameObject[] m_JinYongObjList;
    private UISprite[] m_JinYongIconList;
    private UISprite[] m_JinYongCDList;
    private UILabel[] m_JinYongLabelList;
    /// <summary>
    /// Server-time stamps in milliseconds that bound the tracked limit state. ClearJinYongData sets
    /// both to -1, which GetJinYongReat treats as nothing to show.
    /// </summary>
    private long m_JinYongStartTime;
    private long m_JinYongEndTime;
    /// <summary>
    /// The limit state currently displayed. GetJinYongEndTime replaces it only with a state that
    /// ends later.
    /// </summary>
    private ELimitState m_JinYongState;
    /// <summary>
    /// True while limit-state overlays are being refreshed. While it holds,
    /// OnActiveBloodAwakenBtnClick returns right after its click sound.
    /// </summary>
    private bool m_IsUpdateJinYong;
    private GameObject m_AutoCombatBtn;
    private GameObject m_AutoCombatBtnEffectPoint;
    public GameObject m_AutoCombatEffect;
    public UISprite ApSprite;
    private GameObject m_AdEffect;
    public UILabel BloodAwakeCDLabel;
    private GameObject GodSkillShadow;
    private GameObject m_AtkEffectRoot;
    public GameObject m_RideBtn;
    private GameObject m_AddHpBtn;
    private GameObject m_SelectTargetBtn;
    private GameObject m_AttackBtn;
    private GameObject m_SkillBtn;
    public GameObject m_BloodBtn;
    private GameObject m_HpUsedObj;
    private GameObject m_GoAutoCombat;
    private GameObject m_GoAutoCombatOn;
    private GameObject m_GoAutoCombatOff;
    private GameObject m_GoAutoCombatTemp;
    public BloodAwakenBtn m_bloodAwakeBtn;
    private GameObject m_AttackBtnScript;
    private GameObject m_HightLightAttackIcon;
    public Transform m_AtkEffect;
    public BigSkillEffectLogic m_BigSkillEffectLogic;
    public GrayUISprite m_BigSkillSprite;
    public GameObject m_BigSkillEffect;
    private GameObject m_FocusOtherPlayer;
    public UISprite m_FocusOtherPlayerHeadIcon;
    private GameObject m_FocusSelect;
    private GameObject m_FangAnInfo;
    private GameObject m_ExpCSHint;
    private GameObject m_TransferHint;
    private GameObject m_UltraHint;
    private GameObject m_BigSkillYinDao;
    private GameObject m_LadderMoveRoot;
    private GameObject m_ShouHu;
    private GameObject m_StarSoulSkillMoveRoot;
    private GameObject m_StarSoulSkill;
    public UISprite m_StarSoulApSprite;
    public GrayUISprite m_StarSoulSkillSprite;
    private GameObject m_StarSoulSkillEffect;
    private GameObject m_StarSoulEffectRoot;
    private GameObject m_WarPetSkill;
    private GameObject m_WarPetSkill_SkillIcon;
    private GameObject m_WarPetSkill_AddIcon;
    private UISprite m_WarPetSkill_CdIcon;
    private UILabel m_WarPetSkillCd_Label;
    public List<GameObject> m_KZAwakenEffectList;
    public List<GameObject> m_HLAwakenEffectList;
    private float m_TransferHintTime;
    private float m_UltraHintTime;
    private float CommonCD;
    private SkillCooldown m_AtkCoolDown;
    /// <summary>
    /// CurAp and MaxAp mirror the player's AP after ResetAp. OldAp is the displayed value, which
    /// UpdateAp moves toward CurAp at ApSpeed AP per second.
    /// </summary>
    private int MaxAp;
    private int CurAp;
    private float OldAp;
    private float ApSpeed;
    /// <summary>
    /// Packed decimal digits, read one at a time by GetByteOfSkillSymbol.
    /// </summary>
    private int SkillSymbolNum;
    /// <summary>
    /// Raised by the three skill rebuild methods. It makes the next UpdateSkillCoolDown pass hide
    /// overlays of ready skills without playing the ready burst, and that pass then clears it.
    /// </summary>
    private bool m_IsSetSkill;
    /// <summary>
    /// Two families of three item ids, Ying and Ren. OnClickShouHu picks equip candidates among
    /// them and prefers some ids over others within a family.
    /// </summary>
    private const int YingItemID_1 = 110010043;
    private const int YingItemID_2 = 110010053;
    private const int YingItemID_3 = 110010065;
    private const int RenItemID_1 = 110010063;
    private const int RenItemID_2 = 110010073;
    private const int RenItemID_3 = 110010085;
    /// <summary>
    /// AP needed by the star soul skill, taken from its SkillEx cost list. It keeps its previous
    /// value when the skill has no cost entry of type 301.
    /// </summary>
    private int StarSoulMaxAp;
    /// <summary>
    /// Whether the ZhuanJing list holds the entry tied to the player's MenPai. While false,
    /// UpdateAp skips the star soul gauge and UseSkill refuses slot 6 with a tip.
    /// </summary>
    private bool bHasStarSoulSkill;
    /// <summary>
    /// Placeholder text for the guardian widget when nothing is equipped, loaded in Awake.
    /// UpdateShouHuInfo also stores it as the name cache for that empty state.
    /// </summary>
    private string vShouHuStr;
    private GameObject m_BottomRightMenuPanel;
    /// <summary>
    /// Function-unlock bits read by UpdateSkillCoolDown, taken from the pool's m_FunctionOpen in
    /// Awake and on every cooldown rebuild. Most other methods read PlayerDataPool.FunctionOpen
    /// directly instead.
    /// </summary>
    private byte[] FunctionOpen;
    private UISprite m_puGongCooldownSprite;
    private UILabel m_puGongCoolDownLabel;
    /// <summary>
    /// Set to current server time plus DurationTime when awakening starts. UpdateBloodAwaken
    /// subtracts the current server time from it to get the time remaining.
    /// </summary>
    private long m_lBloodAwakeStartTime;
    private Tab_BloodPossessed m_BloodAwakeData;
    private bool m_bIsBloodAwake;
    /// <summary>
    /// Seconds accumulated by UpdateFirstBigSkill while m_bIsFirstBigSkill is true.
    /// </summary>
    private float m_TotalTime_FirstBigSkill;
    private bool m_bIsFirstBigSkill;

    //主角
    private Obj_MainPlayer vMainPlayer
    {
        // Read through the ObjManager singleton on every access, so it is null whenever no main
        // player exists. UpdateSkillCoolDown and UpdateJinYongSkillCD check for that before doing
        // anything.
        get
        {
            return Singleton<ObjManager>.Instance.MainPlayer;
        }
    }

    /// <summary>
    /// Four overlays and four labels indexed like SkillCd, filled from attribute-list entries 1 to
    /// 4 and 5 to 8.
    /// </summary>
    public List<UISprite> CooldownSprites = new List<UISprite>();
    public List<UILabel> CoolDownLabels = new List<UILabel>();
    private List<GameObject> m_CDEffect = new List<GameObject>();

    /// <summary>
    /// Effect roots for Skill1 to Skill5 in order, with their 002 and 003 particle arrays at the
    /// same indices. UpdateSkillCoolDown replays 002 when a cooldown starts and 003 when it ends.
    /// </summary>
    private List<GameObject> m_SkillEffect = new List<GameObject>();
    private List<ParticleSystem[]> m_SkillEffect002 = new List<ParticleSystem[]>();
    private List<ParticleSystem[]> m_SkillEffect003 = new List<ParticleSystem[]>();

    /// <summary>
    /// Filling speed of the AP gauge in AP per second. ResetAp drains at twice this rate.
    /// </summary>
    private float SpeedRate = 200f;
    private float m_WaitTime = 15f;//提示显示前的等待时间
    /// <summary>
    /// The six skill buttons from attribute-list entries 9 to 14, each bound to UseSkill. Their
    /// SkillId child labels hold the id each button casts.
    /// </summary>
    public List<Transform> m_SkillList = new List<Transform>();

    /// <summary>
    /// SkillCd[i] belongs to button m_SkillList[i + 1] and to MenPaiSkills[i + 1]. The basic attack
    /// in slot 0 uses m_AtkCoolDown instead.
    /// </summary>
    private SkillCooldown[] SkillCd = new SkillCooldown[4];//记录当前4个技能CD

    /// <summary>
    /// Keeps the first UpdateSkillCoolDown pass from playing ready bursts for skills that are
    /// simply already ready.
    /// </summary>
    private bool m_First = true;

    /// <summary>
    /// -1 means no blood awakening is configured. UpdateBloodAwaken does nothing while
    /// m_BloodAwakeCdId is negative.
    /// </summary>
    private int m_BloodAwakeId = -1;
    private int m_BloodAwakeCdId = -1;
    /// <summary>
    /// Last name written to the guardian widget. UpdateShouHuInfo compares against it so it does
    /// not rewrite the widget every frame.
    /// </summary>
    private string m_lastShouHuNameStr = "";
    private UnityEngine.ParticleSystem[] m_puGongSkillEffect002 = new UnityEngine.ParticleSystem[0];

    /// <summary>
    /// Re-read from the data pool on each access. SkillCooldown instances keep the reference they
    /// took at construction instead.
    /// </summary>
    private CCoolDownData CdData            //获取玩家的公共数据结构
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.CoolDownData;
        }
    }

    private WarPetData WarPetData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WarPetData;
        }
    }

    //初始化属性
    private void InitAttr()
    {
        // Every widget is found once, by fixed path or by position in the attribute list. Any
        // change to the prefab hierarchy or to the list order has to be mirrored here. A path that
        // does not resolve makes Find return null, and the following .gameObject access throws.
        m_JinYongObjList = new GameObject[8];
        m_JinYongIconList = new UISprite[8];
        m_JinYongCDList = new UISprite[8];
        m_JinYongLabelList = new UILabel[8];

        m_AutoCombatBtn = transform.Find("SkillPanel/SkillPanel/layermask/AutoCombat").gameObject;
        m_AutoCombatBtnEffectPoint = transform.Find("SkillPanel/SkillPanel/layermask/zhandoubtn/EffectPoint").gameObject;

        m_AutoCombatEffect = transform.Find("SkillPanel/SkillPanel/layermask/AutoCombat/Select").gameObject;
        m_CDEffect.Add(transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill1/CDEffect").gameObject);
        m_CDEffect.Add(transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill2/CDEffect").gameObject);
        m_CDEffect.Add(transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill3/CDEffect").gameObject);
        m_CDEffect.Add(transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill4/CDEffect").gameObject);

        // Skill1 to Skill5 each contribute their effect root and the particle systems under its
        // 002 and 003 children. They are appended in order, so the list index equals the skill
        // number minus one.
        GameObject tmpGameObj = transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill1/EffectRoot").gameObject;
        m_SkillEffect.Add(tmpGameObj);
        m_SkillEffect002.Add(tmpGameObj.transform.Find("WS_UI_hud_skill_002").GetComponentsInChildren<ParticleSystem>());
        m_SkillEffect003.Add(tmpGameObj.transform.Find("WS_UI_hud_skill_003").GetComponentsInChildren<ParticleSystem>());

        tmpGameObj = transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill2/EffectRoot").gameObject;
        m_SkillEffect.Add(tmpGameObj);
        m_SkillEffect002.Add(tmpGameObj.transform.Find("WS_UI_hud_skill_002").GetComponentsInChildren<ParticleSystem>());
        m_SkillEffect003.Add(tmpGameObj.transform.Find("WS_UI_hud_skill_003").GetComponentsInChildren<ParticleSystem>());

        tmpGameObj = transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill3/EffectRoot").gameObject;
        m_SkillEffect.Add(tmpGameObj);
        m_SkillEffect002.Add(tmpGameObj.transform.Find("WS_UI_hud_skill_002").GetComponentsInChildren<ParticleSystem>());
        m_SkillEffect003.Add(tmpGameObj.transform.Find("WS_UI_hud_skill_003").GetComponentsInChildren<ParticleSystem>());

        tmpGameObj = transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill4/EffectRoot").gameObject;
        m_SkillEffect.Add(tmpGameObj);
        m_SkillEffect002.Add(tmpGameObj.transform.Find("WS_UI_hud_skill_002").GetComponentsInChildren<ParticleSystem>());
        m_SkillEffect003.Add(tmpGameObj.transform.Find("WS_UI_hud_skill_003").GetComponentsInChildren<ParticleSystem>());

        tmpGameObj = transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill5/EffectRoot").gameObject;
        m_SkillEffect.Add(tmpGameObj);
        m_SkillEffect002.Add(tmpGameObj.transform.Find("WS_UI_hud_skill_002").GetComponentsInChildren<ParticleSystem>());
        m_SkillEffect003.Add(tmpGameObj.transform.Find("WS_UI_hud_skill_003").GetComponentsInChildren<ParticleSystem>());
        m_AdEffect = transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill5/APEffect").gameObject;

        SpeedRate = 200.0f;

        GodSkillShadow = transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill5/Mask").gameObject;
        m_AtkEffectRoot = transform.Find("SkillPanel/SkillPanel/layermask/Attack/Skill0/EffectRoot").gameObject;

        m_AddHpBtn = transform.Find("SkillPanel/SkillPanel/layermask/Hp/Treatment").gameObject;
        m_SelectTargetBtn = transform.Find("SkillPanel/SkillPanel/layermask/SwitchTarget").gameObject;
        m_AttackBtn = transform.Find("SkillPanel/SkillPanel/layermask/Attack").gameObject;
        m_SkillBtn = transform.Find("SkillPanel/SkillPanel/layermask/Skill").gameObject;
        m_HpUsedObj = transform.Find("SkillPanel/SkillPanel/layermask/Hp").gameObject;//加血的按钮

        m_GoAutoCombat = transform.Find("SkillPanel/SkillPanel/layermask/zhandoubtn").gameObject;

        m_GoAutoCombatOn = transform.Find("SkillPanel/SkillPanel/layermask/zhandoubtn/On").gameObject;
        m_GoAutoCombatOff = transform.Find("SkillPanel/SkillPanel/layermask/zhandoubtn/Off").gameObject;
        m_GoAutoCombatTemp = transform.Find("SkillPanel/SkillPanel/layermask/zhandoubtn/temp").gameObject;
        m_AttackBtnScript = transform.Find("SkillPanel/SkillPanel/layermask/Attack/Skill0").gameObject;
        m_HightLightAttackIcon = transform.Find("SkillPanel/SkillPanel/layermask/Attack/Skill0/background").gameObject;
        m_FocusOtherPlayer = transform.Find("SkillPanel/SkillPanel/FocusOtherPlayer").gameObject;
        m_FocusSelect = transform.Find("SkillPanel/SkillPanel/FocusOtherPlayer/HeadIcon/Select").gameObject;
        m_FangAnInfo = transform.Find("SkillPanel/SkillPanel/layermask/LadderMoveRoot/FangAnInfo").gameObject;

        m_ExpCSHint = transform.Find("SkillPanel/SkillPanel/ExpHint").gameObject;
        m_TransferHint = transform.Find("SkillPanel/SkillPanel/ExpHint/TransferHint").gameObject;
        m_UltraHint = transform.Find("SkillPanel/SkillPanel/ExpHint/UltraHint").gameObject;

        m_BigSkillYinDao = transform.Find("SkillPanel/SkillPanel/YinDaoHint").gameObject;

        m_LadderMoveRoot = transform.Find("SkillPanel/SkillPanel/layermask/LadderMoveRoot").gameObject;
        m_ShouHu = transform.Find("SkillPanel/SkillPanel/layermask/LadderMoveRoot/StarSoulMoveRoot/ShouHu").gameObject;
        m_StarSoulSkillMoveRoot = transform.Find("SkillPanel/SkillPanel/layermask/LadderMoveRoot/StarSoulMoveRoot").gameObject;

        // The star soul root's OtherBtn child receives the panel logic and FunctionOpen components
        // if it does not already have them.
        if (m_StarSoulSkillMoveRoot)
        {
            GameObject starSoulOtherBtnGo = m_StarSoulSkillMoveRoot.transform.Find("OtherBtn").gameObject;
            if (starSoulOtherBtnGo)
            {
                CheckAndAddComp<OtherBtnPanelLogic>(starSoulOtherBtnGo);
                CheckAndAddComp<FunctionOpen>(starSoulOtherBtnGo);
            }
        }

        m_StarSoulSkill = transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill6").gameObject;
        m_StarSoulSkillEffect = transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill6/EffectRoot/UI_hud_skill_006").gameObject;
        m_StarSoulEffectRoot = transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill6/EffectRoot").gameObject;

        // Attribute-list entries are used by fixed index: 0 is the auto-combat effect, 1-4
        // cooldown sprites, 5-8 labels, 9-14 skill buttons, and 15-25 the AP, blood awakening, big
        // skill, focus head and star soul widgets. After that come 26-31 awakening effects, 32 the
        // MoBai panel, 35-42 limit-state slots, 43-45 basic attack cooldown parts and 46 the war
        // pet skill.
        AttributeList attrList = GetAttrList();
        List<GameObject> gameObjList = attrList.m_lstGameObj;
        m_AutoCombatEffect = gameObjList[0];
        for (int i = 1; i <= 4; i++)
        {
            CooldownSprites.Add(gameObjList[i].GetComponent<UISprite>());
        }

        for (int i = 5; i <= 8; i++)
        {
            CoolDownLabels.Add(gameObjList[i].GetComponent<UILabel>());
        }

        // Each skill button passes itself to UseSkill, which reads that button's SkillId and
        // AtkNum labels to decide what to cast.
        for (int i = 9; i <= 14; i++)
        {
            gameObjList[i].GetComponent<UIButton>().onClick.Add(
                new EventDelegate(new EventDelegate.CallbackWithGO(UseSkill), gameObjList[i]));
            m_SkillList.Add(gameObjList[i].transform);
        }

        // The war pet button passes itself to UseWarPetSkill. Its AddIcon child opens the war pet
        // UI instead.
        m_WarPetSkill = gameObjList[46];
        m_WarPetSkill.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.CallbackWithGO(UseWarPetSkill), m_WarPetSkill));

        m_WarPetSkill_AddIcon = m_WarPetSkill.transform.Find("AddIcon").gameObject;
        m_WarPetSkill_AddIcon.GetComponent<UIButton>().onClick.Add(new EventDelegate(OpenWarPetUI));

        m_WarPetSkill_SkillIcon = m_WarPetSkill.transform.Find("SkillIcon").gameObject;
        m_WarPetSkill_CdIcon = m_WarPetSkill.transform.Find("CDIcon").gameObject.GetComponent<UISprite>();
        m_WarPetSkillCd_Label = m_WarPetSkill.transform.Find("Label").gameObject.GetComponent<UILabel>();

        ApSprite = gameObjList[15].GetComponent<UISprite>();
        BloodAwakeCDLabel = gameObjList[16].GetComponent<UILabel>();
        m_BloodBtn = gameObjList[17];

        // Entry 18 carries both the FunctionOpen gate set up by InitFunctionOpen and the
        // BloodAwakenBtn component.
        InitFunctionOpen(gameObjList[18]);

        m_bloodAwakeBtn = CheckAndAddComp<BloodAwakenBtn>(gameObjList[18]);
        CheckAndAddComp<FunctionOpen>(m_bloodAwakeBtn.gameObject);
        m_AtkEffect = gameObjList[19].transform;
        m_BigSkillEffectLogic = CheckAndAddComp<BigSkillEffectLogic>(gameObjList[20]);
        m_BigSkillSprite = gameObjList[21].GetComponent<GrayUISprite>();
        m_BigSkillEffect = gameObjList[22];
        m_FocusOtherPlayerHeadIcon = gameObjList[23].GetComponent<UISprite>();
        m_StarSoulApSprite = gameObjList[24].GetComponent<UISprite>();
        m_StarSoulSkillSprite = gameObjList[25].GetComponent<GrayUISprite>();
        // Both lists must already exist, which Awake ensures before it calls InitAttr. The bounds
        // are inclusive, so each list receives three effects.
        AddListObj(m_KZAwakenEffectList, 26, 28, gameObjList);
        AddListObj(m_HLAwakenEffectList, 29, 31, gameObjList);

        CheckAndAddComp<MoBaiPanelLogic>(gameObjList[32]);

        // Limit-state slot i comes from entry 35 + i and needs SkillsPic, JinyongCD and
        // JinyongLabel children.
        for (int i = 0; i < m_JinYongObjList.Length; ++i)
        {
            m_JinYongObjList[i] = gameObjList[35 + i];
            m_JinYongIconList[i] = m_JinYongObjList[i].transform.Find("SkillsPic").GetComponent<UISprite>();
            m_JinYongCDList[i] = m_JinYongObjList[i].transform.Find("JinyongCD").GetComponent<UISprite>();
            m_JinYongLabelList[i] = m_JinYongObjList[i].transform.Find("JinyongLabel").GetComponent<UILabel>();
        }

        m_puGongCooldownSprite = gameObjList[43].GetComponent<UISprite>();
        m_puGongCoolDownLabel = gameObjList[44].GetComponent<UILabel>();
        m_puGongSkillEffect002 = gameObjList[45].transform.Find("WS_UI_hud_skill_002").GetComponentsInChildren<ParticleSystem>();

        // Buttons are bound by their position in m_lstUIButton, so the list order in the prefab
        // decides which handler each button gets.
        List<UIButton> btnList = attrList.m_lstUIButton;
        btnList[0].onClick.Add(new EventDelegate(OnAutoCombat));
        btnList[1].onClick.Add(new EventDelegate(SwitchTarget));
        btnList[2].onClick.Add(new EventDelegate(OnActiveBloodAwakenBtnClick));
        btnList[3].onClick.Add(new EventDelegate(OnAutoCombatClick));
        btnList[4].onClick.Add(new EventDelegate(OnClickFangAn));
        btnList[5].onClick.Add(new EventDelegate(OnClickShouHu));
        btnList[6].onClick.Add(new EventDelegate(OnClickFocusOtherPlayerBtn));

        // Starts with no tracked limit state, then sets the war pet button's icon and placement.
        ClearJinYongData();
        SetWarPetSkillState();
    }

    //初始化开启功能控制
    private void InitFunctionOpen(GameObject obj)
    {
        // The object becomes the single entry in its own hide list before the function-open check
        // runs.
        FunctionOpen func = CheckAndAddComp<FunctionOpen>(obj);
        func.m_HideObjList = new List<UnityEngine.GameObject>();
        func.m_HideObjList.Add(obj);
        func.CheckFunctionOpen();
    }

    //添加obj到list中
    private void AddListObj(List<UnityEngine.GameObject> tmpList,int p1,int p2,List<GameObject> lstObj)
    {
        for( int i = p1; i <= p2; i++ ){
            tmpList.Add(lstObj[i]);
        }
    }

    public override void Awake()
    {
        // The two awakening effect lists are created before InitAttr because InitAttr appends to
        // them. Cooldowns are built before the explicit OnEnable call, whose first
        // UpdateSkillCoolDown pass reads m_AtkCoolDown. The frame timer is created last.
        FunctionOpen = GameManager.gameManager.PlayerDataPool.m_FunctionOpen;
        m_KZAwakenEffectList = new List<GameObject>();
        m_HLAwakenEffectList = new List<GameObject>();
        InitAttr();
        UIEventListener.Get(m_AttackBtnScript).onPress = AttackOnPressed;
        //初始化所有技能冷却时间
        InitSkillCoolDownData();
        //自动战斗状态下重新进入自动战斗
        if (GameManager.gameManager.IsAutoCombat)
        {
            Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
        }
        vShouHuStr = StrDictionary.GetClientDictionaryString(1662378);
        // Blood awakening ids are resolved here, before OnEnable, and SetBloodAwaken refreshes the
        // button once right away.
        m_bloodAwakeBtn.SetAwakenEffectByMenPai(false);
        SetBloodAwaken();
        // Clicks on slot 0, the basic attack, also stamp LastPressSkillBtnTime through
        // OnPressPugong, in addition to the UseSkill binding from InitAttr.
        UIEventListener.Get(m_SkillList[0].gameObject).onClick += OnPressPugong;
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }
    /// <summary>
    /// Stamps the time of the latest basic-attack click on the main player, if there is one.
    /// </summary>
    private void OnPressPugong(GameObject go)
    {
        Obj_MainPlayer tmp = Singleton<ObjManager>.GetInstance().MainPlayer;
        if (tmp == null) return;
        tmp.LastPressSkillBtnTime = UnityEngine.Time.time;
    }
    /// <summary>
    /// Runs every per-frame refresh in a fixed order. UpdateAp runs before UpdateExpCSHint, which
    /// reads m_BigSkillEffect as UpdateAp left it.
    /// </summary>
    public override void Update()
    {
        UpdateSkillCoolDown();
        UpdateAp();
        UpdateFocusOtherPlayer();
        UpdateExpCSHint();
        UpdateFirstBigSkill();
        UpdateShouHuInfo();
        UpdateJinYongSkillCD();
        UpdateBloodAwaken();
        UpdateWarPetSkillTime();
    }

    //普攻按钮按下高亮
    private void AttackOnPressed(GameObject vObj, bool bPressed)
    {
        // Shows the highlight while the attack button is held and hides it on release, touching
        // the object only when its state differs.
        if (m_HightLightAttackIcon.activeSelf != bPressed)
        {
            m_HightLightAttackIcon.SetActive(bPressed);
        }
    }

    private void AddNDeleteAutoCombatBtnEffect(bool bIsAdd)
    {
    }

    public override void OnEnable()
    {
        // The bar is rebuilt before any listener is added; AP, cooldown overlays and the star soul
        // button are brought up to date afterwards. Every registration here has a matching removal
        // in OnDisable, so keep the two lists in step. Both the ladder and the ChiJi UI events map
        // to ShowLadderMainUI.
        SetPlayerSkill(false);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAp, ResetAp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ResetApMax, InitAp);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_UpdateSkillInfo, SetPlayerSkill);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeBloodAwaken, SetBloodAwaken);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowAutoCombatBtn, ShowAutoCombatBtn);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowHpAndSelectTargetBtn, ShowHpAndSelectTargetBtn);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowAttackBtn, ShowAttackBtn);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowSkillBtn, ShowSkillBtn);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowBloodBtn, ShowBloodBtn);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_BloodActive, ResetBloodAwakeSkill);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowHpUsed, ShowHpUsed);
        CEventManager.Instance.RegisterEvent(EEventType.Event_AutoCombatStatus,UpdateAutoCombatBtn);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_AddAndDeleteAutoCombatBtnEffect, AddNDeleteAutoCombatBtnEffect);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ControlMenuEffect_Blood, ControlEffect);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowFocusOtherPlayer, ShowFocusOtherPlayer);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_GetSkillEffect, GetSkillEffect);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_TempManualStatus, SetTempManualMode);//设置临时的手动/自动状态
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnFocusTargetChange, OnFocusTargetChange);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SkillLadderMove, SkillLadderMove);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowLadderMainUI, ShowLadderMainUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowChiJiMainUI, ShowLadderMainUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnOpenStarSoulSkill, OnOpenStarSoulSkill);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnLearnStarSoulSkill, OnLearnStarSoulSkill);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ResetZhuanJingList, InitStarSoulSkill);
        CEventManager.Instance.RegisterEvent(EEventType.Event_BloodCD, SetBloodCD);

        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateJinYongData, OnUpdateJinYongData);
        CEventManager.Instance.RegisterEvent(EEventType.Event_StopJinYongData, OnStopJinYongData);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateKuaFuSkill, OnBianShenResetSkill);

        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_OpenSkillEffectRoot, OpenSkillEffectRoot);

        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainUIWarPetSkillIcon, UpdateWarPetSkillIcon);
        CEventManager.Instance.RegisterEvent(EEventType.Event_AutoAnchorSkillBar, AnchorStarSoulBtns);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ActiveMainSkillBtn, ActiveWarPetMainSkillBtn);

        InitAp();
        UpdateSkillCoolDown();
        InitStarSoulSkill();
    }

    public override void OnDisable()
    {
        // Removes each handler OnEnable adds, using the same event type and generic argument.
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAp, ResetAp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ResetApMax, InitAp);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_UpdateSkillInfo, SetPlayerSkill);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeBloodAwaken, SetBloodAwaken);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowAutoCombatBtn, ShowAutoCombatBtn);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowHpAndSelectTargetBtn, ShowHpAndSelectTargetBtn);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowAttackBtn, ShowAttackBtn);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowSkillBtn, ShowSkillBtn);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowBloodBtn, ShowBloodBtn);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_BloodActive, ResetBloodAwakeSkill);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowHpUsed, ShowHpUsed);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AutoCombatStatus, UpdateAutoCombatBtn);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_AddAndDeleteAutoCombatBtnEffect, AddNDeleteAutoCombatBtnEffect);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ControlMenuEffect_Blood, ControlEffect);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowFocusOtherPlayer, ShowFocusOtherPlayer);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_GetSkillEffect, GetSkillEffect);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_TempManualStatus, SetTempManualMode);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnFocusTargetChange, OnFocusTargetChange);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SkillLadderMove, SkillLadderMove);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowLadderMainUI, ShowLadderMainUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowChiJiMainUI, ShowLadderMainUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnOpenStarSoulSkill, OnOpenStarSoulSkill);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnLearnStarSoulSkill, OnLearnStarSoulSkill);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ResetZhuanJingList, InitStarSoulSkill);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateJinYongData, OnUpdateJinYongData);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_StopJinYongData, OnStopJinYongData);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_BloodCD, SetBloodCD);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateKuaFuSkill, OnBianShenResetSkill);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_OpenSkillEffectRoot, OpenSkillEffectRoot);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainUIWarPetSkillIcon, UpdateWarPetSkillIcon);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AutoAnchorSkillBar, AnchorStarSoulBtns);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ActiveMainSkillBtn, ActiveWarPetMainSkillBtn);
    }

    //技能栏展开
    private void SkillLadderMove()
    {
        // Scenes 55, 600 and 1350 push the whole ladder root far off screen. In scene 55,
        // FangAnInfo, a child of that root, gets an offset that cancels the push: (5000, 5000)
        // plus (-5171, -4904) is (-171, 96). That is the spot the last branch uses with the root
        // at zero, given unit scale.
        if (GameManager.gameManager.RunningScene == 55)
        {
            m_LadderMoveRoot.transform.localPosition = new Vector3(5000, 5000, 0);
            m_FangAnInfo.transform.localPosition = new Vector3(-5171, -4904, 0);
        }
        else if (GameManager.gameManager.RunningScene == 600 || GameManager.gameManager.RunningScene == 1350)
        {
            m_LadderMoveRoot.transform.localPosition = new Vector3(5000, 5000, 0);
        }
        else
        {
            m_LadderMoveRoot.transform.localPosition = Vector3.zero;
            if (m_FangAnInfo.activeSelf){
                m_FangAnInfo.transform.localPosition = new Vector3(-171, 96, 0);
            }
        }
    }
    //更新守护信息
    private void UpdateShouHuInfo()
    {
        //玩家等级不超过89级,不开放守护灵控件
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 90)
        {
            if(m_ShouHu.activeSelf)
            {
                m_ShouHu.SetActive(false);
            }
            return;
        }
        else
        {
            if (!m_ShouHu.activeSelf)
            {
                m_ShouHu.SetActive(true);
            }
        }

        // The name cache keeps this per-frame method from touching sprites and labels unless the
        // equipped guardian changes. With nothing equipped the cache holds vShouHuStr. An equipped
        // item without a common table row leaves the widget as it was.
        CItem  HuShouLing = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent((int)EEquip_Component.EEC_Fairy);

        if (HuShouLing == null)
        {
            if (!m_lastShouHuNameStr.Equals(vShouHuStr))
            {
                m_ShouHu.transform.Find("Sprite").GetComponent<UISprite>().spriteName = "";
                m_ShouHu.transform.Find("Name").GetComponent<UILabel>().text = vShouHuStr;
                m_ShouHu.transform.Find("Sprite2").gameObject.SetActive(true);
                m_lastShouHuNameStr = vShouHuStr;
            }
            return;
        }
        if(null == HuShouLing.GetCommonItemTab)
        {
            return;
        }
        if(!m_lastShouHuNameStr.Equals(HuShouLing.GetName()))
        {
            m_ShouHu.transform.Find("Sprite2").gameObject.SetActive(false);
            m_ShouHu.transform.Find("Sprite").GetComponent<UISprite>().spriteName = HuShouLing.GetIcon();
            m_ShouHu.transform.Find("Name").GetComponent<UILabel>().text = HuShouLing.GetName();
            m_lastShouHuNameStr = HuShouLing.GetName();
        }
    }

    //点击守护图标
    public void OnClickShouHu()
    {
        // Ladder matches block the click with a tip. UseGuid holds the chosen candidate's ItemId
        // and FindGuid its ItemGuid; both stay -1 until a candidate is found. Only items whose
        // ActiveTime is not earlier than the current server time qualify.
        if (GameManager.gameManager.IsLadderMatch)
        {
            MessageTipManager.ShowTips(71024);
            return;
        }
        long UseGuid = -1;
        long FindGuid = -1;

        CItem HuShouLing = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent((int)EEquip_Component.EEC_Fairy);
        
        int i;
        if (HuShouLing == null)
        {
            //没有装备守护灵时，从背包中查找可用的守护灵
            for (i = 0; i < GameManager.gameManager.PlayerDataPool.BackPack.ItemList.Count; i++)
            {
                if (GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId == YingItemID_1
                    || GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId == YingItemID_2
                    || GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId == YingItemID_3
                    || GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId == RenItemID_1
                    || GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId == RenItemID_2
                    || GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId == RenItemID_3)
                {
                    if (GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ActiveTime >= ServerTimeHelper.CurServerTime)
                    {
                        // The switch on the current pick decides whether a new item replaces it.
                        // -1 takes the first candidate. A held YingItemID_1 or RenItemID_1 is
                        // replaced by any later candidate. YingItemID_2 yields only to
                        // YingItemID_3, RenItemID_2 only to RenItemID_3, and a held id 3 is kept.
                        // Example: backpack order RenItemID_1, YingItemID_2, YingItemID_3 ends on
                        // YingItemID_3.
                        switch ((int)UseGuid)
                        {
                            case -1:
                                {
                                    UseGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
                                    FindGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemGuid;
                                    break;
                                }
                            case YingItemID_1:
                                {
                                    UseGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
                                    FindGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemGuid;
                                    break;
                                }
                            case YingItemID_2:
                                {
                                    if (GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId == YingItemID_3)
                                    {
                                        UseGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
                                        FindGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemGuid;
                                    }
                                    break;
                                }
                            case RenItemID_1:
                                {
                                    UseGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
                                    FindGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemGuid;
                                    break;
                                }
                            case RenItemID_2:
                                {
                                    if (GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId == RenItemID_3)
                                    {
                                        UseGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
                                        FindGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemGuid;
                                    }
                                    break;
                                }
                        }

                    }
                }
            }
            // With nothing equipped, the found item is equipped with no swap target (GuidSwap -1).
            // If no item qualifies, UI 379 opens and tip 9501 is shown.
            if (FindGuid != -1)
            {
                CG_EQUIP_ITEM tmp = new CG_EQUIP_ITEM();
                tmp.EquipGuid = FindGuid;
                tmp.GuidSwap = -1;
                NetworkSystem.Instance.SendMessage(tmp);
                MessageTipManager.ShowTips(9502);
                return;
            }
            UIManager.ShowUI(379, null);
            MessageTipManager.ShowTips(9501);
            return;
        }

        //有守护灵的时候
        int MyUseId = 0;          //守护灵仙身ID
        int MyFindId = 0;         //守护灵 碎片ID
        int MyFindId2 = 0;        //守护灵 碎片ID2
        int MyFindLessId = -1;    //守护灵 缺少碎片ID
        // An equipped Ren item makes the Ying ids the candidates; any other item makes the Ren ids
        // the candidates, so the click swaps to the other family.
        if (HuShouLing.ItemId == RenItemID_3 ||
            HuShouLing.ItemId == RenItemID_2 ||
            HuShouLing.ItemId == RenItemID_1)
        {
            MyUseId = YingItemID_1;
            MyFindId = YingItemID_2;
            MyFindId2 = YingItemID_3;
        }
        else
        {
            MyUseId = RenItemID_1;
            MyFindId = RenItemID_2;
            MyFindId2 = RenItemID_3;
        }


        // Same replacement rule as above, limited to the three candidate ids. A candidate whose
        // ActiveTime has already passed goes into MyFindLessId instead, and the last such one in
        // backpack order wins.
        for (i = 0; i < GameManager.gameManager.PlayerDataPool.BackPack.ItemList.Count; i++)
        {
            if (GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId == MyUseId
                || GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId == MyFindId
                || GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId == MyFindId2)
            {
                if (GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ActiveTime >= ServerTimeHelper.CurServerTime)
                {
                    switch ((int)UseGuid)
                    {
                        case -1:
                            {
                                UseGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
                                FindGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemGuid;
                                break;
                            }
                        case YingItemID_1:
                            {
                                UseGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
                                FindGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemGuid;
                                break;
                            }
                        case YingItemID_2:
                                {
                                    if (GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId == YingItemID_3)
                                    {
                                        UseGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
                                        FindGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemGuid;
                                    }
                                    break;
                                }
                        case RenItemID_1:
                                {
                                    UseGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
                                    FindGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemGuid;
                                    break;
                                }
                        case RenItemID_2:
                                {
                                    if (GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId == RenItemID_3)
                                    {
                                        UseGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
                                        FindGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemGuid;
                                    }
                                    break;
                                }
                    }

                }
                else{
                    MyFindLessId = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
                }
            }
        }
        // A live candidate replaces the current guardian, which is passed by its ItemGuid as
        // GuidSwap, and a sound plays.
        if (UseGuid != -1)
        {
            CG_EQUIP_ITEM tmp = new CG_EQUIP_ITEM();
            tmp.EquipGuid = FindGuid;
            tmp.GuidSwap = HuShouLing.ItemGuid;
            NetworkSystem.Instance.SendMessage(tmp);
            GameManager.gameManager.SoundManager.PlaySoundEffect(30009, 1.0f);


            MessageTipManager.ShowTips(9502);
            return;
        }
       
        // With no live candidate, an expired one opens UI 258, passing that item id as the
        // parameter and UpdateShouHuRenewUI as the callback. With none at all, UI 379 opens. Tip
        // 9501 follows in both cases.
        if (MyFindLessId != -1)
        {
            UIManager.ShowUI(258, UpdateShouHuRenewUI, new object[] { MyFindLessId });
        }
        else
        {
            UIManager.ShowUI(379, null);
        }

        MessageTipManager.ShowTips(9501);
    }

    private void UpdateShouHuRenewUI(bool bSuccess, object[] param)
    {
        // Builds a CItem carrying only the ItemId from param[0], which must be a boxed int, and
        // hands it to the guardian panel through an event. bSuccess is not consulted.
        CItem shouhuling = new CItem();
        shouhuling.ItemId = (int)param[0];
        CEventManager.Instance.FireEvent<CItem>(EEventType.Event_UpdateShouHuPanel, shouhuling);
    }

    //初始化冷却时间数据
    private void InitSkillCoolDownData()
    {
        // Nothing is built when the player's MenPai has no occupation row. Each regular slot
        // prefers a positive ShenTong id with the same id / 100 prefix: 1234501 and 1234507 both
        // give 12345. With several matches, the last one in the ShenTong list wins.
        if (DataInstance<Tab_OccupationBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.AttrData.MenPai) == null)
        {
            return;
        }
        Tab_SkillEx skillExData = null;
        List<int> tmpShenTongList = GameManager.gameManager.PlayerDataPool.GetShenTongList();
        for (int ii = 0; ii < SkillCd.Length; ++ii)
        {
            skillExData = null;
            // Stops at the first slot without a MenPaiSkills entry. With three entries, only
            // SkillCd[0] and SkillCd[1] are refreshed, and later slots keep what they held.
            if (ii + 1 >= GameManager.gameManager.PlayerDataPool.MenPaiSkills.Count)
            {
                break;
            }
            for (int i = 0; i < tmpShenTongList.Count; ++i)
            {
                if (GameManager.gameManager.PlayerDataPool.MenPaiSkills[ii + 1] / 100 == tmpShenTongList[i] / 100 && tmpShenTongList[i] > 0)
                {
                    skillExData = DataInstance<Tab_SkillEx>.Instance.GetDataById(tmpShenTongList[i]);
                }
            }
            if (skillExData == null)
            {
                skillExData = DataInstance<Tab_SkillEx>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.MenPaiSkills[ii + 1]);
                if (skillExData == null)
                {
                    continue;
                }
            }
            // Existing entries are re-pointed with Init rather than replaced, so the array keeps
            // the same instances across rebuilds.
            if (SkillCd[ii] == null)
            {
                SkillCd[ii] = new SkillCooldown(skillExData.SkillExID);
            }
            else
            {
                SkillCd[ii].Init(skillExData.SkillExID);//设置技能SkillExId,同时处理其对应的CD信息
            }
        }
        // Unlike the regular slots, the attack cooldown is a new instance on each call and takes
        // MenPaiSkills[0] without ShenTong substitution.
        m_AtkCoolDown = new SkillCooldown(GameManager.gameManager.PlayerDataPool.MenPaiSkills[0]);//普攻技能单独赋值
        FunctionOpen = GameManager.gameManager.PlayerDataPool.m_FunctionOpen;
    }

    //SetPlayerSkill
    private void SetPlayerSkill(bool IsPlayEffect)
    {

        // AP and the special buttons are restored before the early exits. Blood awakening and
        // transformation then take the bar over through ResetBloodAwakeSkill(true) or
        // ResetBianShenSkill.
        InitAp();
        SetSpecialSkill(true);

        Obj_MainPlayer tmpMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (tmpMainPlayer != null)
        {
            if (tmpMainPlayer.BloodAwakenId >= 0)
            {
                ResetBloodAwakeSkill(true);
                return;
            }
            if (tmpMainPlayer.BianShenId > 0)
            {
                ResetBianShenSkill();
                return;
            }
        }

        // From here on, the next cooldown pass will hide ready overlays without bursts. The
        // occupation check mirrors the one in InitSkillCoolDownData.
        m_IsSetSkill = true;
        if (DataInstance<Tab_OccupationBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.AttrData.MenPai) == null)
        {
            return;
        }
        Tab_SkillEx skillExData = null;
        int i_skillExId = -1;
        Transform tmpTransform = null;
        UISprite tmpSprite = null;
        byte[] tmpFunctionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        List<int> tmpSkillExList = new List<int>();
        List<int> tmpShenTongList = GameManager.gameManager.PlayerDataPool.GetShenTongList();

        bool bAddIsInShenTong;
        // Builds one skill id per MenPaiSkills entry, swapping in the first ShenTong id with the
        // same id / 100 prefix; unlike InitSkillCoolDownData, it does not skip non-positive
        // ShenTong ids here. The loop below indexes this list by button slot, so it expects at
        // least one entry per button.
        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.MenPaiSkills.Count; ++i)
        {
            bAddIsInShenTong = false;
            for (int j = 0; j < tmpShenTongList.Count; ++j)
            {
                if (GameManager.gameManager.PlayerDataPool.MenPaiSkills[i] / 100 == tmpShenTongList[j] / 100)
                {
                    tmpSkillExList.Add(tmpShenTongList[j]);
                    bAddIsInShenTong = true;
                    break;
                }
            }
            if (!bAddIsInShenTong)
            {
                tmpSkillExList.Add(GameManager.gameManager.PlayerDataPool.MenPaiSkills[i]);
            }
        }

        // Slot 0 uses the large icon by appending _Big to its name. Other slots replay their 003
        // particles when IsPlayEffect is set and the icon actually changes. This is how a scheme
        // switch marks the skills that differ.
        for (int i = 0; i < m_SkillList.Count; ++i)
        {
            i_skillExId = tmpSkillExList[i];
            skillExData = DataInstance<Tab_SkillEx>.Instance.GetDataById(i_skillExId);
            if (skillExData == null) continue;

            tmpTransform = m_SkillList[i].Find("SkillIcon");
            if (tmpTransform != null)
            {
                tmpSprite = tmpTransform.GetComponent<GrayUISprite>();
                if (i == 0)
                {
                    UIManager.SetSkillIcon(tmpSprite, skillExData.Icon + "_Big");
                }
                else
                {
                    if(tmpSprite.spriteName != skillExData.Icon && IsPlayEffect)
                    {
                        Transform Effect = tmpSprite.transform.Find("Effect/WS_UI_hud_skill_003");
                        for (int j=0;j<Effect.childCount;j++)
                        {
                            ParticleSystem PSystem = Effect.GetChild(j).GetComponent<ParticleSystem>();
                            if(PSystem)
                            {
                                PSystem.Stop();
                                PSystem.Play();
                            }
                        }
                    }
                    UIManager.SetSkillIcon(tmpSprite, skillExData.Icon);
                }

            }
            // Slots 1 to 5 are shown or locked according to their function-open bits. SkillIcon
            // and Lock are toggled only when their state differs.
            if (i >= 1)
            {
                bool tmpIsOpen = false;
                switch(i)
                {
                    case 1:tmpIsOpen = BitOperator.GetBitFlag(tmpFunctionOpen, (int)EFunctionOpen.EFO_GJ);break;
                    case 2:tmpIsOpen = BitOperator.GetBitFlag(tmpFunctionOpen, (int)EFunctionOpen.EFO_WQ);break;
                    case 3:tmpIsOpen = BitOperator.GetBitFlag(tmpFunctionOpen, (int)EFunctionOpen.EFO_MF);break;
                    case 4:tmpIsOpen = BitOperator.GetBitFlag(tmpFunctionOpen, (int)EFunctionOpen.EFO_FF);break;
                    case 5:tmpIsOpen = BitOperator.GetBitFlag(tmpFunctionOpen, (int)EFunctionOpen.EFO_ADCH);break;
                }
                if (tmpIsOpen)
                {
                    if (!m_SkillList[i].Find("SkillIcon").gameObject.activeSelf)
                    {
                        m_SkillList[i].Find("SkillIcon").gameObject.SetActive(true);
                    }
                    if (m_SkillList[i].Find("Lock").gameObject.activeSelf)
                    {
                        m_SkillList[i].Find("Lock").gameObject.SetActive(false);
                    }
                }
                else
                {
                    if (m_SkillList[i].Find("SkillIcon").gameObject.activeSelf)
                    {
                        m_SkillList[i].Find("SkillIcon").gameObject.SetActive(false);
                    }
                    if (!m_SkillList[i].Find("Lock").gameObject.activeSelf)
                    {
                        m_SkillList[i].Find("Lock").gameObject.SetActive(true);
                    }
                }
            }
            // Decorations used only by the transformation layout are hidden, and the final id is
            // written to the SkillId label that UseSkill casts from.
            tmpTransform = m_SkillList[i].Find("SkillName");
            if (tmpTransform != null)
            {
                tmpTransform.gameObject.SetActive(false);
            }
            tmpTransform = m_SkillList[i].Find("LevelProgressBarBg");
            if (tmpTransform != null)
            {
                tmpTransform.gameObject.SetActive(false);
            }
            tmpTransform = m_SkillList[i].Find("FakeSkillLock");//第六个技能用来显示 "即将开放" 的图标
            if (tmpTransform != null)
            {
                tmpTransform.gameObject.SetActive(false);
            }
            m_SkillList[i].Find("SkillId").GetComponent<UILabel>().text = i_skillExId.ToString();
        }

        // Cooldowns are rebuilt after the labels, so SkillCd matches the ids now shown. The scheme
        // badge is refreshed last.
        InitSkillCoolDownData();
        InitActiveFangAnInfo();
    }

    public void InitActiveFangAnInfo()
    {
        // The badge shows the active scheme's name and a sprite named FangAn plus the one-based
        // scheme number, so scheme 0 uses FangAn1 for every button state. Auto combat is reset so
        // it picks up the new skills.
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.EFO_FA_SW))
        {
            if (!m_FangAnInfo.activeSelf)
            {
                m_FangAnInfo.SetActive(true);
            }
            m_FangAnInfo.transform.Find("Name").GetComponent<UILabel>().text = GameManager.gameManager.PlayerDataPool.ChangeShenTong[GameManager.gameManager.PlayerDataPool.ActiveChangeShenTongId].Name;
            m_FangAnInfo.transform.Find("Sprite").GetComponent<UISprite>().spriteName = "FangAn" + (GameManager.gameManager.PlayerDataPool.ActiveChangeShenTongId + 1);
            m_FangAnInfo.transform.Find("Sprite").GetComponent<UIButton>().normalSprite = "FangAn" + (GameManager.gameManager.PlayerDataPool.ActiveChangeShenTongId + 1);
            m_FangAnInfo.transform.Find("Sprite").GetComponent<UIButton>().hoverSprite = "FangAn" + (GameManager.gameManager.PlayerDataPool.ActiveChangeShenTongId + 1);
            m_FangAnInfo.transform.Find("Sprite").GetComponent<UIButton>().pressedSprite = "FangAn" + (GameManager.gameManager.PlayerDataPool.ActiveChangeShenTongId + 1);
            m_FangAnInfo.transform.Find("Sprite").GetComponent<UIButton>().disabledSprite = "FangAn" + (GameManager.gameManager.PlayerDataPool.ActiveChangeShenTongId + 1);
            if (GameManager.gameManager.IsAutoCombat)
            {
                vMainPlayer.ResetAutoCombat();
            }
        }
        else
        {
            if (m_FangAnInfo.activeSelf)
            {
                m_FangAnInfo.SetActive(false);
            }
        }
    }

    public void OnClickFangAn()
    {
        // Blocked during blood awakening with a tip. Schemes cycle 0, 1, 2, 0. If the next
        // scheme's bit (EFO_FANG_AN_ONE plus its index) is off, the cycle falls back to scheme 0:
        // active 1 moves to 2 when that bit is set, otherwise to 0. The bar is then rebuilt, with
        // effects on changed icons.
        if (m_bIsBloodAwake)
        {
            MessageTipManager.ShowTips(1718);
            return;
        }

        int newActiveId = GameManager.gameManager.PlayerDataPool.ActiveChangeShenTongId + 1;
        if (newActiveId == 3)
        {
            newActiveId = 0;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.EFO_FANG_AN_ONE + newActiveId))
        {
            GameManager.gameManager.PlayerDataPool.ActiveChangeShenTongId = newActiveId;
        }
        else
        {
            GameManager.gameManager.PlayerDataPool.ActiveChangeShenTongId = 0;
        }
        MessageTipManager.ShowTips(1739, GameManager.gameManager.PlayerDataPool.ChangeShenTong[GameManager.gameManager.PlayerDataPool.ActiveChangeShenTongId].Name);
        SetPlayerSkill(true);
    }

    //每帧更新技能冷却时间
    public void UpdateSkillCoolDown()
    {
        // For each slot there are three cases. A skill still cooling shows its overlay at Reat and
        // a countdown, and plays the 002 burst once as the cooldown begins. A skill that just
        // became ready hides both and plays 003, except on the first pass or right after a
        // rebuild. A skill long ready, or one that is locked, stays hidden.
        if (vMainPlayer == null)
        {
            return;
        }
        for (int i = 0; i < SkillCd.Length; i++)
        {
            if (SkillCd[i] != null)
            {
                bool tmpIsOpen = true;
                // The bits are offset by one slot: SkillCd[0] uses EFO_GJ, the same bit that gates
                // button 1 in SetPlayerSkill. Blood awakening bypasses these bits.
                switch (i)
                {
                    case 0: tmpIsOpen = BitOperator.GetBitFlag(FunctionOpen, (int)EFunctionOpen.EFO_GJ); break;
                    case 1: tmpIsOpen = BitOperator.GetBitFlag(FunctionOpen, (int)EFunctionOpen.EFO_WQ); break;
                    case 2: tmpIsOpen = BitOperator.GetBitFlag(FunctionOpen, (int)EFunctionOpen.EFO_MF); break;
                    case 3: tmpIsOpen = BitOperator.GetBitFlag(FunctionOpen, (int)EFunctionOpen.EFO_FF); break;
                    case 4: tmpIsOpen = BitOperator.GetBitFlag(FunctionOpen, (int)EFunctionOpen.EFO_ADCH); break;
                }

                if (tmpIsOpen || m_bIsBloodAwake)
                {
                    // IsCoolDown is read first because that read refreshes Reat, m_LeftTime and
                    // m_StateChange, which are used right after.
                    if (!SkillCd[i].IsCoolDown)
                    {
						if (SkillCd[i].LeftTimeStrIsChange())
						{
							UIManager.SetLabel(CoolDownLabels[i], SkillCd[i].m_LastLeftTimeForDisplay.ToString());
						}
                        CooldownSprites[i].fillAmount = SkillCd[i].Reat;
                        if(SkillCd[i].m_StateChange)
                        {
                            SkillCd[i].m_StateChange = false;
                            if (!CooldownSprites[i].gameObject.activeSelf)
                            {
                                CooldownSprites[i].gameObject.SetActive(true);
                            }
                            // Calling Stop and then Play on each system restarts the burst from
                            // the beginning, even if it was still running.
                            ParticleSystem[] te002 = m_SkillEffect002[i];
                            for (int ii = 0; ii < te002.Length; ii++)
                            {
                                te002[ii].Stop();
                                te002[ii].Play();
                            }
                        }
                    }
                    else if (SkillCd[i].m_StateChange)
                    {
                        SkillCd[i].m_StateChange = false;
                        if (CooldownSprites[i].gameObject.activeSelf)
                        {
                            CooldownSprites[i].gameObject.SetActive(false);
                        }
                        UIManager.SetLabel(CoolDownLabels[i], null);
                        if (m_First || m_IsSetSkill)
                        {
                            continue;
                        }
                        ParticleSystem[] te003 = m_SkillEffect003[i];
                        for (int ii = 0; ii < te003.Length; ii++)
                        {
                            te003[ii].Stop();
                            te003[ii].Play();
                        }
                    }
                    else
                    {
                        if (CooldownSprites[i].gameObject.activeSelf)
                        {
                            CooldownSprites[i].gameObject.SetActive(false);
                        }
                        UIManager.SetLabel(CoolDownLabels[i], null);
                    }
                }
                else
                {
                    if (CooldownSprites[i].gameObject.activeSelf)
                    {
                        CooldownSprites[i].gameObject.SetActive(false);
                    }
                    UIManager.SetLabel(CoolDownLabels[i], null);
                }
            }
        }

        //特定场景下显示普攻技能的CD
        if (GameManager.gameManager.RunningScene == 1350)
        {
            // Only in scene 1350, and only for these two attack skill ids, does the basic attack
            // show its own overlay and countdown. It follows the same three cases as the regular
            // slots; everywhere else those widgets stay hidden.
            if ((m_AtkCoolDown.SkillExId == 2201001)
                || (m_AtkCoolDown.SkillExId == 2201003))
            {
                if (!m_AtkCoolDown.IsCoolDown)
                {
                    if (m_AtkCoolDown.LeftTimeStrIsChange())
                    {
                        UIManager.SetLabel(m_puGongCoolDownLabel, m_AtkCoolDown.m_LastLeftTimeForDisplay.ToString());
                    }
                    m_puGongCooldownSprite.fillAmount = m_AtkCoolDown.Reat;
                    if (m_AtkCoolDown.m_StateChange)
                    {
                        m_AtkCoolDown.m_StateChange = false;
                        if (!m_puGongCooldownSprite.gameObject.activeSelf)
                        {
                            m_puGongCooldownSprite.gameObject.SetActive(true);
                        }
                        foreach (ParticleSystem p in m_puGongSkillEffect002)
                        {
                            p.Stop();
                            p.Play();
                        }
                    }

                }
                else if (m_AtkCoolDown.m_StateChange)
                {
                    m_AtkCoolDown.m_StateChange = false;
                    if (m_puGongCooldownSprite.gameObject.activeSelf)
                    {
                        m_puGongCooldownSprite.gameObject.SetActive(false);
                    }
                    UIManager.SetLabel(m_puGongCoolDownLabel, null);
                }
                else
                {
                    if (m_puGongCooldownSprite.gameObject.activeSelf)
                    {
                        m_puGongCooldownSprite.gameObject.SetActive(false);
                    }
                    UIManager.SetLabel(m_puGongCoolDownLabel, null);
                }
            }
        }
        else{
            if (m_puGongCooldownSprite.gameObject.activeSelf)
            {
                m_puGongCooldownSprite.gameObject.SetActive(false);
            }
            UIManager.SetLabel(m_puGongCoolDownLabel, null);
        }

        // Both suppression flags last for one pass only, so later ready transitions play their
        // bursts normally.
        m_First = false;
        m_IsSetSkill = false;
        // When the attack cooldown starts, m_AtkEffect shows and AfterSetFalse hides it 0.1 s
        // later. In scene 1350 with the two skills above, the block above has already cleared
        // m_StateChange, so this flash does not run there.
        if (!m_AtkCoolDown.IsCoolDown && m_AtkCoolDown.m_StateChange)
        {
            m_AtkCoolDown.m_StateChange = false;
            if (!m_AtkEffect.gameObject.activeSelf)
            {
                m_AtkEffect.gameObject.SetActive(true);
            }
            this.AddAndProcessCoroutine(AfterSetFalse());
        }
    }

    /// <summary>
    /// Hides the attack flash one tenth of a second after UpdateSkillCoolDown shows it, unless it
    /// is already hidden.
    /// </summary>
    System.Collections.IEnumerator AfterSetFalse()
    {
        yield return new WaitForSeconds(0.1f);
        if (m_AtkEffect.gameObject.activeSelf)
        {
            m_AtkEffect.gameObject.SetActive(false);
        }
    }

    //技能升级特效播报
    private void GetSkillEffect(int nIndex)
    {
        // Replays every particle system under the 003 child of the chosen effect root. Index 4 is
        // the Skill5 root. Gaining it sets the auto-combat skill preference to 127, resets auto
        // combat and shows the first-use guide, which UpdateFirstBigSkill later times out.
        if (nIndex >= 0 && nIndex <= 5)
        {
            Transform tmpParticleTransform = m_SkillEffect[nIndex].transform.Find("WS_UI_hud_skill_003");
            if (tmpParticleTransform != null)
            {
                for (int j = 0; j < tmpParticleTransform.childCount; j++)
                {
                    ParticleSystem tmpParticleSystem = tmpParticleTransform.GetChild(j).GetComponent<ParticleSystem>();
                    if (tmpParticleSystem)
                    {
                        tmpParticleSystem.Stop();
                        tmpParticleSystem.Play();
                    }
                }
            }
            if (nIndex == 4)
            {
                //获得大招时,重置自动战斗的技能释放设置
                PlayerPreferenceData.AutoCombatSkillUseDrug = 127;
                Singleton<ObjManager>.GetInstance().MainPlayer.ResetAutoCombat();
                m_bIsFirstBigSkill = true;
                if (!m_BigSkillYinDao.activeSelf)
                {
                    m_BigSkillYinDao.SetActive(true);
                }
            }
        }
    }

    //打开星魂技能
    private void OnOpenStarSoulSkill()
    {
        // Requires ProcessingChangeJobLevel 5, function bit 197, and both the occupation and
        // SkillEx rows. The button starts grey with an empty gauge and no lock.
        // OnLearnStarSoulSkill, InitStarSoulSkill and UpdateAp fill in the gauge later.
        if (GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel != 5){
            return;
        }

        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 197))
        {
            return;
        }

        int menPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        Tab_OccupationBase occupationData = DataInstance<Tab_OccupationBase>.Instance.GetDataById(menPai);
        if (occupationData == null) { return; }
        int skillExId = occupationData.StarSoulSkillId;
        Tab_SkillEx skillData = DataInstance<Tab_SkillEx>.Instance.GetDataById(skillExId);
        if (skillData == null) { return; }

        if (!WarPetData.IsFirstGetWarPet())
        {
            m_StarSoulSkillMoveRoot.transform.localPosition = Vector3.zero;
        }

        if (!m_StarSoulSkill.activeSelf)
        {
            m_StarSoulSkill.SetActive(true);
        }
        m_StarSoulSkill.transform.Find("SkillId").GetComponent<UILabel>().text = skillExId.ToString();
        m_StarSoulApSprite.fillAmount = 0;
        UIManager.SetSkillIcon(m_StarSoulSkillSprite, skillData.Icon);
        m_StarSoulSkillSprite.SetGray();
        if (m_StarSoulSkillEffect.activeSelf)
        {
            m_StarSoulSkillEffect.SetActive(false);
        }
        Transform lockSkill = m_StarSoulSkill.transform.Find("Lock");
        if (lockSkill != null && lockSkill.gameObject.activeSelf)
        {
            lockSkill.gameObject.SetActive(false);
        }
    }

    //学习星魂传承技能
    private void OnLearnStarSoulSkill()
    {
        if (GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel != 5)
        {
            return;
        }

        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 197))
        {
            return;
        }

        int skillExId = -1;
        // The id is read back from the label written by OnOpenStarSoulSkill or InitStarSoulSkill.
        // If that label does not hold a number, nothing happens.
        if (int.TryParse(m_StarSoulSkill.transform.Find("SkillId").GetComponent<UILabel>().text,out skillExId))
        {
            Tab_SkillEx skillData = DataInstance<Tab_SkillEx>.Instance.GetDataById(skillExId);
            if (skillData == null) { return; }
            int menpai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
            List<WELTATROZhuanJingUnitData> tempZhuanJingList = GameManager.gameManager.PlayerDataPool.XingHunData.ZhuanJingList;
            if (tempZhuanJingList != null)
            {
                for (int i = 0; i < tempZhuanJingList.Count; i++)
                {
                    if (tempZhuanJingList[i] == null)
                    {
                        continue;
                    }
                    // The expected entry id is the tens digit group of MenPai times 100, plus 1:
                    // MenPai 23 gives 2 * 100 + 1 = 201. The flag ends true only on a match.
                    // Otherwise the last non-null entry sets it false, and an empty or all-null
                    // list leaves it unchanged.
                    if (tempZhuanJingList[i].Id == (int)Math.Floor(menpai / 10d) * 100 + 1)
                    {
                        bHasStarSoulSkill = true;
                        break;
                    }
                    else
                    {
                        bHasStarSoulSkill = false;
                    }
                }
                if (bHasStarSoulSkill)
                {
                    int delTypeIndex = -1;
                    // Finds cost type 301 and takes the paired DelNum_List value as the AP needed.
                    // Without such an entry, StarSoulMaxAp keeps its old value. A non-positive
                    // value ends the method here.
                    for (delTypeIndex = 0; delTypeIndex < skillData.DelType_List.Count; ++delTypeIndex)
                    {
                        if (skillData.DelType_List[delTypeIndex] == 301)
                            break;
                    }
                    if (delTypeIndex < skillData.DelType_List.Count)
                    {
                        StarSoulMaxAp = skillData.DelNum_List[delTypeIndex];
                    }
                    if (StarSoulMaxAp <= 0)
                    {
                        return;
                    }
                    // Example: CurAp 60 and StarSoulMaxAp 100 give a gauge of 0.6, grey with no
                    // effect. At 100 the gauge is full, and the icon turns normal with its effect.
                    m_StarSoulApSprite.fillAmount = CurAp / (float)StarSoulMaxAp;
                    if (m_StarSoulApSprite.fillAmount >= 0 && m_StarSoulApSprite.fillAmount < 1)
                    {
                        m_StarSoulSkillSprite.SetGray();
                        if (m_StarSoulSkillEffect.activeSelf)
                        {
                            m_StarSoulSkillEffect.SetActive(false);
                            return;
                        }
                    }
                    else
                    {
                        m_StarSoulSkillSprite.SetNormal();
                        if (!m_StarSoulSkillEffect.activeSelf)
                        {
                            m_StarSoulSkillEffect.SetActive(true);
                        }
                    }
                }
            }
        }
    }

    //初始化星魂技能
    private void InitStarSoulSkill()
    {
        // Parks the button first: it is hidden, and its root moves to (-7, 0, 0) once
        // WarPetData.IsFirstGetWarPet() is false. The same gates as OnOpenStarSoulSkill then
        // decide whether it reappears, with the root back at the origin and the gauge recomputed.
        if (!WarPetData.IsFirstGetWarPet())
        {
            m_StarSoulSkillMoveRoot.transform.localPosition = new Vector3(-7, 0, 0);
        }

        if (m_StarSoulSkill.activeSelf)
        {
            m_StarSoulSkill.SetActive(false);
        }

        if (GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel != 5)
        {
            return;
        }

        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 197))
        {
            return;
        }

        int menPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        Tab_OccupationBase occupationData = DataInstance<Tab_OccupationBase>.Instance.GetDataById(menPai);
        if (occupationData == null) { return; }
        int skillExId = occupationData.StarSoulSkillId;
        Tab_SkillEx skillData = DataInstance<Tab_SkillEx>.Instance.GetDataById(skillExId);
        if (skillData == null) { return; }

        if (!WarPetData.IsFirstGetWarPet())
        {
            m_StarSoulSkillMoveRoot.transform.localPosition = Vector3.zero;
        }

        m_StarSoulSkill.SetActive(true);
        m_StarSoulSkill.transform.Find("SkillId").GetComponent<UILabel>().text = skillExId.ToString();
        m_StarSoulApSprite.fillAmount = 0;
        UIManager.SetSkillIcon(m_StarSoulSkillSprite, skillData.Icon);
        m_StarSoulSkillSprite.SetGray();
        if (m_StarSoulSkillEffect.activeSelf)
        {
            m_StarSoulSkillEffect.SetActive(false);
        }
        Transform lockSkill = m_StarSoulSkill.transform.Find("Lock");
        if (lockSkill != null && lockSkill.gameObject.activeSelf)
        {
            lockSkill.gameObject.SetActive(false);
        }

        List<WELTATROZhuanJingUnitData> tempZhuanJingList = GameManager.gameManager.PlayerDataPool.XingHunData.ZhuanJingList;
        if (tempZhuanJingList != null)
        {
            for (int i = 0; i < tempZhuanJingList.Count; i++)
            {
                if (tempZhuanJingList[i] == null)
                {
                    continue;
                }
                if (tempZhuanJingList[i].Id == (int)Math.Floor(menPai / 10d) * 100 + 1)
                {
                    bHasStarSoulSkill = true;
                    break;
                }
                else
                {
                    bHasStarSoulSkill = false;
                }
            }
            // Unlike OnLearnStarSoulSkill, an empty list here forces the flag to false.
            if (tempZhuanJingList.Count == 0)
            {
                bHasStarSoulSkill = false;
            }
            if (bHasStarSoulSkill)
            {
                int delTypeIndex = -1;
                for (delTypeIndex = 0; delTypeIndex < skillData.DelType_List.Count; ++delTypeIndex)
                {
                    if (skillData.DelType_List[delTypeIndex] == 301)
                        break;
                }
                if (delTypeIndex < skillData.DelType_List.Count)
                {
                    StarSoulMaxAp = skillData.DelNum_List[delTypeIndex];
                }
                if (StarSoulMaxAp <= 0)
                {
                    return;
                }
                m_StarSoulApSprite.fillAmount = CurAp / (float)StarSoulMaxAp;
                if (m_StarSoulApSprite.fillAmount >= 0 && m_StarSoulApSprite.fillAmount < 1)
                {
                    m_StarSoulSkillSprite.SetGray();
                    if (m_StarSoulSkillEffect.activeSelf)
                    {
                        m_StarSoulSkillEffect.SetActive(false);
                    }
                }
                else
                {
                    m_StarSoulSkillSprite.SetNormal();
                    if (!m_StarSoulSkillEffect.activeSelf)
                    {
                        m_StarSoulSkillEffect.SetActive(true);
                    }
                }
            }
        }
    }

    //点击技能

    public void UseSkill(GameObject button)
    {
        // The steps run in this order: an optional DotUtil call for Skill0, the click sound, the
        // skill id from SkillId, the slot number from AtkNum, then that slot's unlock bit. AtkNum
        // is read with int.Parse, so a non-numeric label throws. A Skill0 button whose id does not
        // parse returns before the cast.
        if(Utils.IsNewTiShen3())
        {
            if(button.gameObject.name == "Skill0")
            {
                DotUtil.Inst.TishenDot(11019);
            }
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22041, 1.0f);
        Obj_MainPlayer tmpMainPlayer = Singleton<ObjManager>.GetInstance().MainPlayer;
        if (tmpMainPlayer == null) return;

        int skillId = -1;
        if (!int.TryParse(button.transform.Find("SkillId").GetComponent<UILabel>().text, out skillId))
        {
            return;
        }

        Transform atkNumTransform = button.transform.Find("AtkNum");
        int atkNum = int.Parse(atkNumTransform.GetComponent<UILabel>().text);
        byte[] tmpFunctionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        bool tmpIsOpen = true;
        switch (atkNum)
        {
            case 1: tmpIsOpen = BitOperator.GetBitFlag(tmpFunctionOpen, (int)EFunctionOpen.EFO_GJ); break;
            case 2: tmpIsOpen = BitOperator.GetBitFlag(tmpFunctionOpen, (int)EFunctionOpen.EFO_WQ); break;
            case 3: tmpIsOpen = BitOperator.GetBitFlag(tmpFunctionOpen, (int)EFunctionOpen.EFO_MF); break;
            case 4: tmpIsOpen = BitOperator.GetBitFlag(tmpFunctionOpen, (int)EFunctionOpen.EFO_FF); break;
            case 5: tmpIsOpen = BitOperator.GetBitFlag(tmpFunctionOpen, (int)EFunctionOpen.EFO_ADCH); break;
            case 6: tmpIsOpen = BitOperator.GetBitFlag(tmpFunctionOpen, 197); break;        //星魂技能开放功能
        }
        // A locked slot outside blood awakening shows tip 1662379 here but is refused only later,
        // after the cooldown check and the skill's own ShowTipId tip. For slots 1 to 4, the
        // cooldown check below uses SkillCd[atkNum - 1]: a false IsCoolDown means still cooling,
        // so tip 1662380 is shown and nothing is cast.
        if (!m_bIsBloodAwake && !tmpIsOpen)
        {
            MessageTipManager.ShowTips(1662379);
        }
        //技能冷却中
        if (atkNum > 0 && atkNum < 5 && !SkillCd[atkNum - 1].IsCoolDown)
        {
            MessageTipManager.ShowTips(1662380);
            return;
        }
        Tab_SkillEx skillData = DataInstance<Tab_SkillEx>.Instance.GetDataById(skillId);
        if (skillData != null)
        {
            if (skillData.ShowTipId > 0)
            {
                MessageTipManager.ShowTips(skillData.ShowTipId);
            }
        }
        if (m_bIsBloodAwake)
        {
            tmpIsOpen = true;
        }
        if (tmpIsOpen == false && atkNum >= 1)
        {
            return;
        }
        // Press feedback and extra gates per slot. Slots 1 to 4 replay their 001 particles. Slot 5
        // needs a completely full gauge (fillAmount exactly 1); otherwise tip 1662381 and no cast,
        // and a cast ends the first-use guide. Slot 6 needs the star soul skill learned (tip 4333
        // with the skill name otherwise) and CurAp at least StarSoulMaxAp.
        if (atkNumTransform != null)
        {
            switch (atkNum)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    {
                        Transform tmpTransform = m_SkillEffect[atkNum - 1].transform.Find("WS_UI_hud_skill_001");//点击按钮产生的粒子
                        for (int i = 0; i < tmpTransform.childCount; ++i)
                        {
                            Component tmpComponent = tmpTransform.GetChild(i);
                            tmpComponent.GetComponent<ParticleSystem>().Stop();
                            tmpComponent.GetComponent<ParticleSystem>().Play();
                        }

                        break;
                    }
                case 5:
                    {
                        if (ApSprite.fillAmount == 1.0f)//ApSprite.fillAmount是大招怒气条图片显示的百分比
                        {
                            Transform tmpTransform = ApSprite.transform.parent.Find("EffectRoot").Find("WS_UI_hud_skill_001");
                            for (int i = 0; i < tmpTransform.childCount; ++i)
                            {
                                Component tmpComponent = tmpTransform.GetChild(i);
                                tmpComponent.GetComponent<ParticleSystem>().Stop();
                                tmpComponent.GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else
                        {
                            MessageTipManager.ShowTips(1662381);
                            return;
                        }
                        m_bIsFirstBigSkill = false;
                        if (m_BigSkillYinDao.activeSelf)
                        {
                            m_BigSkillYinDao.SetActive(false);
                        }
                        break;
                    }
                case 6:
                    {
                        if (!bHasStarSoulSkill)
                        {
                            Tab_SkillEx currSkillData = DataInstance<Tab_SkillEx>.Instance.GetDataById(skillId);
                            if (currSkillData == null)
                            {
                                return;
                            }
                            MessageTipManager.ShowTips(4333, currSkillData.Name);
                            return;

                        }
                        if (CurAp >= StarSoulMaxAp)
                        {
                            Transform tmpTransform = m_StarSoulApSprite.transform.parent.Find("EffectRoot").Find("WS_UI_hud_skill_002");
                            for (int i = 0; i < tmpTransform.childCount; ++i)
                            {
                                Component tmpComponent = tmpTransform.GetChild(i);
                                tmpComponent.GetComponent<ParticleSystem>().Stop();
                                tmpComponent.GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else
                        {
                            MessageTipManager.ShowTips(1662381);
                            return;
                        }
                        break;
                    }
                default: break;
            }
        }
        // A positive AtkNum also makes this skill the next one auto combat uses. Any other value
        // is cast without that step.
        if (atkNum > 0)
        {
            tmpMainPlayer.SetAutoCombatNextSkill(skillId);
        }
        tmpMainPlayer.UseSkillOpt(skillId, button);
    }

    //自动战斗
    public void OnAutoCombat()
    {
    }

    //设置临时的自动/手动模式显示
    private void SetTempManualMode(bool bActive)
    {
        // The On indicator is shown exactly when bActive is false, and the temp indicator exactly
        // when it is true. The graphics bridge's auto-combat flag then follows On.
        if (m_GoAutoCombatOn.gameObject.activeSelf == bActive)
        {
            m_GoAutoCombatOn.gameObject.SetActive(!bActive);
        }
        if (m_GoAutoCombatTemp.gameObject.activeSelf != bActive)
        {
            m_GoAutoCombatTemp.gameObject.SetActive(bActive);
        }
        GfxLogicBrige.Instance.IsAutocombat = m_GoAutoCombatOn.activeSelf;
    }

    //初始化怒气大招
    private void InitAp()
    {
        // Unlike a plain ResetAp, this snaps OldAp to CurAp and sets the gauge directly, so no
        // animation plays. With EFO_ADCH locked, the gauge keeps the 0 that ResetAp set, which the
        // check below renders grey.
        ResetAp();
        byte[] tmpFunctionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.EFO_ADCH))
        {
            OldAp = CurAp;
            ApSprite.fillAmount = CurAp / (float)MaxAp;
        }
        if (ApSprite.fillAmount >= 0 && ApSprite.fillAmount < 1)
        {
            m_BigSkillSprite.SetGray();
            if (m_BigSkillEffect.activeSelf)
            {
                m_BigSkillEffect.SetActive(false);
            }
        }
        else
        {
            m_BigSkillSprite.SetNormal();
            if (!m_BigSkillEffect.activeSelf)
            {
                m_BigSkillEffect.SetActive(true);
            }
        }
    }

    //重置怒气大招
    private void ResetAp()
    {
        // With the big skill locked, the gauge empties, and the shadow is shown only during blood
        // awakening. Otherwise the direction is chosen by comparing the new CurAp with the
        // displayed OldAp. Rising fills at SpeedRate and falling drains at twice that: +200 and
        // -400 AP per second at the default rate.
        byte[] tmpFunctionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.EFO_ADCH))
        {
            ApSprite.fillAmount = 0;
            if (GodSkillShadow.activeSelf)
            {
                GodSkillShadow.SetActive(false);
            }
            if (m_bIsBloodAwake)
            {
                GodSkillShadow.SetActive(true);
            }
            return;
        }
        CurAp = GameManager.gameManager.PlayerDataPool.AttrData.CurAp;
        MaxAp = GameManager.gameManager.PlayerDataPool.AttrData.MaxAp;

        ApSpeed = (CurAp > OldAp ? 1 : -2) * SpeedRate;

        // The shadow on the big skill button hides once CurAp reaches the type-301 cost of the
        // skill whose id is in that button's SkillId label. If the label does not parse, or the
        // row or cost entry is absent, the shadow is shown.
        int i_skillExId = -1;
        if (int.TryParse(GodSkillShadow.transform.parent.Find("SkillId").GetComponent<UILabel>().text, out i_skillExId))
        {
            Tab_SkillEx skillExData = DataInstance<Tab_SkillEx>.Instance.GetDataById(i_skillExId);
            if (skillExData != null)
            {
                int delTypeIndex = -1;
                for (delTypeIndex = 0; delTypeIndex < skillExData.DelType_List.Count; ++delTypeIndex)
                {
                    if (skillExData.DelType_List[delTypeIndex] == 301)
                        break;
                }
                if (delTypeIndex < skillExData.DelType_List.Count)
                {
                    if (CurAp >= skillExData.DelNum_List[delTypeIndex])
                    {
                        if (GodSkillShadow.activeSelf)
                        {
                            GodSkillShadow.SetActive(false);
                        }
                        return;
                    }
                }
            }
        }
        if (!GodSkillShadow.activeSelf)
        {
            GodSkillShadow.SetActive(true);
        }
    }

    //每帧更新怒气大招
    private void UpdateAp()
    {
        // Moves OldAp by ApSpeed times the frame time and clamps it at CurAp. Example: OldAp 40,
        // CurAp 100, MaxAp 100, ApSpeed 200 and a 0.1 s frame give OldAp 60 and a fill of 0.6. The
        // animation stops once the integer part of OldAp equals CurAp.
        if ((int)OldAp == CurAp)
        {
            return;
        }
        OldAp += ApSpeed * Time.deltaTime;
        if (ApSpeed > 0)
        {
            if (OldAp > CurAp)
            {
                OldAp = CurAp;
                ApSpeed = 0;
            }
        }
        else
        {
            if (OldAp < CurAp)
            {
                OldAp = CurAp;
                ApSpeed = 0;
            }
        }

        ApSprite.fillAmount = OldAp / MaxAp;
        if (ApSprite.fillAmount >= 0 && ApSprite.fillAmount < 1)
        {
            m_BigSkillSprite.SetGray();
            if (m_BigSkillEffect.activeSelf)
            {
                m_BigSkillEffect.SetActive(false);
            }
        }
        else
        {
            m_BigSkillSprite.SetNormal();
            if (!m_BigSkillEffect.activeSelf)
            {
                m_BigSkillEffect.SetActive(true);
            }
        }

        // The star soul gauge uses the same animated value against StarSoulMaxAp. It updates only
        // while the skill is learned and its cost is positive. The IsGray checks avoid repeating
        // sprite calls every frame.
        if (!bHasStarSoulSkill)
        {
            return;
        }
        if (StarSoulMaxAp <= 0)
        {
            return;
        }
        m_StarSoulApSprite.fillAmount = OldAp / StarSoulMaxAp;
        if (m_StarSoulApSprite.fillAmount >= 0 && m_StarSoulApSprite.fillAmount < 1)
        {
            if (!m_StarSoulSkillSprite.IsGray)
            {
                m_StarSoulSkillSprite.SetGray();
            }
            if (m_StarSoulSkillEffect.activeSelf)
            {
                m_StarSoulSkillEffect.SetActive(false);
                return;
            }
        }
        else
        {
            if (m_StarSoulSkillSprite.IsGray)
            {
                m_StarSoulSkillSprite.SetNormal();
            }
            if (!m_StarSoulSkillEffect.activeSelf)
            {
                m_StarSoulSkillEffect.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Returns the decimal digit of SkillSymbolNum at position i, counting from the ones digit.
    /// Position 5 takes everything from the hundred-thousands up, and any other i returns 1.
    /// Example: 654321 gives 1 for i 0, 3 for i 2 and 6 for i 5.
    /// </summary>
    private int GetByteOfSkillSymbol(int i)
    {
        int t_byte = 0;
        switch (i)
        {
            case 0:
                t_byte = SkillSymbolNum % 10;
                break;
            case 1:
                t_byte = SkillSymbolNum % 100 / 10;
                break;
            case 2:
                t_byte = SkillSymbolNum % 1000 / 100;
                break;
            case 3:
                t_byte = SkillSymbolNum % 10000 / 1000;
                break;
            case 4:
                t_byte = SkillSymbolNum % 100000 / 10000;
                break;
            case 5:
                t_byte = SkillSymbolNum / 100000;
                break;
            default:
                t_byte = 1;
                break;
        }
        return t_byte;
    }

    //点击坐骑
    public void OnClickRide()
    {
        // Asks to mount when MountID is negative and to dismount otherwise.
        vMainPlayer.AskRideMount(vMainPlayer.MountID < 0);
    }

    //点击血脉觉醒按钮
    public void OnActiveBloodAwakenBtnClick()
    {
        // Each check returns with its own tip or silently, in this order: an active limit-state
        // overlay, scenes that forbid awakening, scene 52 below BigLevel 2, a whole second or more
        // of cooldown left, death, no blood row, WhetherOutCd, flying, team ship, then a big skill
        // within 4 s. Example: 999 ms left gives 999 / 1000 = 0, which passes the first cooldown
        // check.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22041, 1.0f);

        if (m_IsUpdateJinYong) return;

        Tab_SceneClass scene = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (scene != null && !scene.CanBloodAwake)
        {
            MessageTipManager.ShowTips(1662382);
            return;
        }

        if (scene != null && scene.SceneID == 52 && (int)GameManager.gameManager.PlayerDataPool.RealmData.BigLevel < 2)
        {
            //这个剧情场景不能使用
            MessageTipManager.ShowTips(8504);
            return;
        }

        int totalTime = CdData.GetCdTime(m_BloodAwakeCdId);
        int elapsedTime = CdData.GetCdTimeElapsed(m_BloodAwakeCdId);

        if ((totalTime - elapsedTime) / 1000 > 0)
        {
            //变身技能冷却中
            MessageTipManager.ShowTips(1662380);
            return;
        }
        if (vMainPlayer.IsDie())
        {
            return;
        }
        Tab_BloodPossessed tabdata = DataInstance<Tab_BloodPossessed>.Instance.GetDataById(m_BloodAwakeId);
        if (tabdata == null)
        {
            MessageTipManager.ShowTips(3416);
            return;
        }
        if (!CdData.WhetherOutCd(m_BloodAwakeCdId))
        {
            return;
        }
        if (vMainPlayer.IsFlying)
        {
            //您正在御剑中
            MessageTipManager.ShowTips(3429);
            return;
        }
        if (vMainPlayer.IsInTeamShip())
        {
            //您正在遨游中
            MessageTipManager.ShowTips(3430);
            return;
        }
        if (Time.time - GameManager.gameManager.PlayerDataPool.BigSkillTime < 4.0f)
        {
            //刚释放大招,稍后再试
            MessageTipManager.ShowTips(14002001);
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_CloseBloodTips);
        CG_ActiveBloodAwaken_Ask tmpMessage = null;

        // While a skill is in progress, scene 111 and destiny copy scenes refuse the request.
        // Otherwise the awaken request goes to the server.
        if (Singleton<ObjManager>.Instance.MainPlayer.IsSkillProgressing)
        {
            int sceneId = GameManager.gameManager.RunningScene;

            //竞技场、命运空境中无法使用
            if (111 == sceneId ||
                GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(sceneId))
            {
                MessageTipManager.ShowTips(3441);
                return;
            }
        }
        tmpMessage = new CG_ActiveBloodAwaken_Ask();//向服务器请求施放变身技能
        NetworkSystem.Instance.SendMessage(tmpMessage);
    }

    //显示血脉觉醒
    private void UpdateBloodAwaken()
    {
        // During awakening the ratio is time remaining over DurationTime in seconds: 30000 ms of
        // duration with 12000 ms left passes 12 / 30 = 0.4. Otherwise it is elapsed over total
        // cooldown, held to 0..1. The label shows m:ss while a whole second remains: 60000 total
        // and 15000 elapsed give 0.25 and 0:45. A total of 0 gives ratio 1 and an empty label.
        if (m_BloodAwakeCdId < 0)
            return;
        if (m_bIsBloodAwake)
        {
            float remainTime = (m_lBloodAwakeStartTime - ServerTimeHelper.CurServerTime) / 1000.0f;
            BloodAwakeCDLabel.text = string.Empty;
            float ratio = (remainTime / (m_BloodAwakeData.DurationTime / 1000));
            m_bloodAwakeBtn.UpdateBloodAwaken(ratio, true);
        }
        else
        {
            int totalTime = CdData.GetCdTime(m_BloodAwakeCdId);
            float remainRatio = 1.0f;
            BloodAwakeCDLabel.text = string.Empty;
            if (totalTime > 0)
            {
                int elapsedTime = CdData.GetCdTimeElapsed(m_BloodAwakeCdId);
                remainRatio = Mathf.Clamp01((float)elapsedTime / (float)totalTime);
                int remainTime = (totalTime - elapsedTime) / 1000;
                if (remainTime >= 1)
                {
                    BloodAwakeCDLabel.text = GetFormatTime(remainTime);
                }
                else
                {
                    BloodAwakeCDLabel.text = string.Empty;
                }
            }
            m_bloodAwakeBtn.UpdateBloodAwaken(remainRatio, false);
        }
    }

    //获得格式化时间
    private string GetFormatTime(int nTime)
    {
        // Formats whole seconds as minutes, a colon and two-digit seconds: 125 gives 2:05 and 45
        // gives 0:45. The pooled builder is turned into a string before it is recycled.
        System.Text.StringBuilder sbFormatTime = MyStrBuilder.Get();
        string sZhenQiTime;
        if ((int)(nTime / 60.0f) > 0)//分钟
        {
            int zhenQiTimeM = (int)(nTime / 60.0f);//分钟

            int zhenQiTimeS = nTime % 60;//秒
            sbFormatTime.Append(zhenQiTimeM);
            sbFormatTime.Append(":");
            if (zhenQiTimeS < 10)
            {
                sbFormatTime.Append("0");
            }
            sbFormatTime.Append(zhenQiTimeS);
        }
        else
        {
            int zhenQiTimeS = nTime % 60;

            sbFormatTime.Append(0);
            sbFormatTime.Append(":");
            if (zhenQiTimeS < 10)
            {
                sbFormatTime.Append("0");
            }
            sbFormatTime.Append(zhenQiTimeS);
        }
        sZhenQiTime = sbFormatTime.ToString();
        MyStrBuilder.Recycle(sbFormatTime);
        return sZhenQiTime;
    }

    //初始化血脉觉醒
    private void SetBloodAwaken()
    {
        // Both ids are reset to -1 first, so a player without an active blood row ends with
        // nothing to show. After a job change, blood id 1 uses cooldown id 10010 instead of the
        // table's CoolDownTimeID.
        m_BloodAwakeId = -1;
        m_BloodAwakeCdId = -1;
        int bloodID = GameManager.gameManager.TheDestinyManager.GetActiveBloodAwakenId();
        m_BloodAwakeData = DataInstance<Tab_BloodPossessed>.Instance.GetDataById(bloodID);
        if (m_BloodAwakeData != null)
        {
            m_BloodAwakeId = m_BloodAwakeData.ID;
            if (GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.ChangeJobLevel > 0)
            {
                if (m_BloodAwakeId == 1)
                {
                    m_BloodAwakeCdId = 10010;
                }
                else
                {
                    m_BloodAwakeCdId = m_BloodAwakeData.CoolDownTimeID;
                }
            }
            else
            {
                m_BloodAwakeCdId = m_BloodAwakeData.CoolDownTimeID;
            }
        }
        BloodAwakeCDLabel.text = string.Empty;
        UpdateBloodAwaken();
    }

    /// <summary>
    /// Reapplies the cooldown-id override for blood id 1 after a job change, without reading the
    /// blood table again.
    /// </summary>
    private void SetBloodCD()
    {
        if (GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.ChangeJobLevel > 0)
        {
            if (m_BloodAwakeId == 1)
            {
                m_BloodAwakeCdId = 10010;
            }
        }
    }

    //切换目标
    public void SwitchTarget()
    {
        // Shakes the camera, then asks the main player, if present, to switch targets. The sound
        // plays either way.
        CameraLogic.Instance.BeginShakeCamera();//摄像机震动效果

        Obj_MainPlayer tmpMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (tmpMainPlayer != null)
        {
            tmpMainPlayer.SwitchTarget();
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
    }

    #region 主界面按钮显示

    //显示坐骑骑乘按钮
    public void UpdateMainUIRideBtnState()
    {
        // This handler and the other Show handlers below only activate their buttons; none of them
        // hides one.
        if (!m_RideBtn.activeSelf)
        {
            m_RideBtn.SetActive(true);
        }
    }

    //显示自动战斗按钮
    public void ShowAutoCombatBtn()
    {
        if (!m_AutoCombatBtn.activeSelf)
        {
            m_AutoCombatBtn.SetActive(true);
        }
    }

    //显示加血按钮和选择目标按钮
    public void ShowHpAndSelectTargetBtn()
    {
        if (!m_AddHpBtn.activeSelf)//添加药水按钮
        {
            m_AddHpBtn.SetActive(true);
        }
        if (!m_SelectTargetBtn.activeSelf)//切换锁定目标按钮
        {
            m_SelectTargetBtn.SetActive(true);
        }
    }

    public void ShowAttackBtn()
    {
        if (!m_AttackBtn.activeSelf)//普通攻击按钮
        {
            m_AttackBtn.SetActive(true);
        }
    }

    public void ShowSkillBtn()
    {
        if (!m_SkillBtn.activeSelf)//技能按钮
        {
            m_SkillBtn.SetActive(true);
        }
    }

    public void ShowBloodBtn()
    {
        if (!m_BloodBtn.activeSelf)//血脉觉醒按钮
        {
            m_BloodBtn.SetActive(true);
        }
    }

    //血脉觉醒状态变化时重置技能
    private void ResetBloodAwakeSkill(bool bActive)
    {
        // The flag is stored locally and on the main player first. Ending awakening rebuilds the
        // normal bar and clears all four overlays and labels, so no awakening cooldown stays on
        // screen.
        m_bIsBloodAwake = bActive; 
        Singleton<ObjManager>.Instance.MainPlayer.IsBloodAwake = bActive;

        if (!bActive)
        {
            //取消血脉觉醒
            SetPlayerSkill(false);
            for (int i = 0; i < SkillCd.Length; i++)
            {
                if (CooldownSprites[i].gameObject.activeSelf)
                {
                    CooldownSprites[i].gameObject.SetActive(false);
                }
                UIManager.SetLabel(CoolDownLabels[i], "");
            }
            return;
        }
        // The end time is stamped from DurationTime at activation, and UpdateBloodAwaken counts
        // down against it.
        m_lBloodAwakeStartTime = ServerTimeHelper.CurServerTime + m_BloodAwakeData.DurationTime;

        if (Singleton<ObjManager>.Instance.MainPlayer == null)
        {
            //未能找到主角，就中断请求
            return;
        }

        // 界面逻辑部分
        Tab_BloodPossessed tabdata = DataInstance<Tab_BloodPossessed>.Instance.GetDataById(vMainPlayer.BloodAwakenId);
        if (tabdata == null)
            return;
        Tab_BloodPossessedModel PossessedModel = DataInstance<Tab_BloodPossessedModel>.Instance.GetDataById(tabdata.JobModelIDList[vMainPlayer.MenPai / 10 - 1]);//根据对应的职业选用不同的血脉技能

        // The model row is chosen by MenPai / 10 - 1, so MenPai 23 reads JobModelIDList[1]. Its
        // SkillIDList supplies one id per button, and entries 1 to 4 also feed SkillCd[0..3].
        if (PossessedModel != null)
        {
            m_IsSetSkill = true;
            Tab_SkillEx skillExData = null;
            int i_skillExId = -1;
            Transform tmpTransform = null;
            UISprite tmpSprite = null;
            for (int i = 0; i < m_SkillList.Count; ++i)
            {
                i_skillExId = PossessedModel.SkillIDList[i];
                skillExData = DataInstance<Tab_SkillEx>.Instance.GetDataById(i_skillExId);
                if (skillExData == null) continue;

                tmpTransform = m_SkillList[i].Find("SkillIcon");
                if (tmpTransform != null)
                {
                    tmpSprite = tmpTransform.GetComponent<UISprite>();
                    if (i == 0)
                    {
                        UIManager.SetSkillIcon(tmpSprite, skillExData.Icon + "_Big");
                    }
                    else
                    {
                        UIManager.SetSkillIcon(tmpSprite, skillExData.Icon);
                    }
                }
                // During awakening, buttons 1 to 4 are unlocked whatever their bits; button 5
                // stays gated by EFO_FF.
                if (i >= 1)
                {
                    if (i == 5)
                    {
                        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.EFO_FF))
                        {
                            if (!m_SkillList[i].Find("SkillIcon").gameObject.activeSelf)
                            {
                                m_SkillList[i].Find("SkillIcon").gameObject.SetActive(true);
                            }
                            if (m_SkillList[i].Find("Lock").gameObject.activeSelf)
                            {
                                m_SkillList[i].Find("Lock").gameObject.SetActive(false);
                            }
                        }
                        else
                        {
                            if (m_SkillList[i].Find("SkillIcon").gameObject.activeSelf)
                            {
                                m_SkillList[i].Find("SkillIcon").gameObject.SetActive(false);
                            }
                            if (!m_SkillList[i].Find("Lock").gameObject.activeSelf)
                            {
                                m_SkillList[i].Find("Lock").gameObject.SetActive(true);
                            }
                        }
                    }
                    else
                    {
                        if (!m_SkillList[i].Find("SkillIcon").gameObject.activeSelf)
                        {
                            m_SkillList[i].Find("SkillIcon").gameObject.SetActive(true);

                        }
                        if (m_SkillList[i].Find("Lock").gameObject.activeSelf)
                        {
                            m_SkillList[i].Find("Lock").gameObject.SetActive(false);

                        }
                    }
                }
                tmpTransform = m_SkillList[i].Find("SkillName");
                if (tmpTransform != null)
                {
                    tmpTransform.gameObject.SetActive(false);
                }
                tmpTransform = m_SkillList[i].Find("LevelProgressBarBg");
                if (tmpTransform != null)
                {
                    tmpTransform.gameObject.SetActive(false);
                }
                tmpTransform = m_SkillList[i].Find("FakeSkillLock");//第六个技能用来显示 "即将开放" 的图标
                if (tmpTransform != null)
                {
                    tmpTransform.gameObject.SetActive(false);
                }
                m_SkillList[i].Find("SkillId").GetComponent<UILabel>().text = i_skillExId.ToString();
            }
            for (int i = 0; i < SkillCd.Length; i++)
            {
                skillExData = DataInstance<Tab_SkillEx>.Instance.GetDataById(PossessedModel.SkillIDList[i + 1]);
                if (skillExData != null)
                {
                    if (SkillCd[i] == null)
                    {
                        SkillCd[i] = new SkillCooldown(skillExData.SkillExID);
                    }
                    else
                    {
                        SkillCd[i].Init(skillExData.SkillExID);
                    }
                }
            }
            // AP is re-initialised last, so ResetAp reads the big skill cost from the new SkillId
            // label.
            InitAp();
        }
    }

    /// <summary>
    /// Delegates to SetPlayerSkill, which decides whether the transformation layout or the normal
    /// layout applies.
    /// </summary>
    private void OnBianShenResetSkill()
    {
        SetPlayerSkill(false);
    }

    private void ResetBianShenSkill()
    {
        // Requires a vehicle row for BianShenId and its RoleBaseAttr row; the second is only
        // checked for existence. Buttons show MenPaiSkills as they are, without ShenTong
        // substitution, and with names visible.
        if (vMainPlayer == null)
        {
            return;
        }

        Tab_Vehicle tmpTabData = DataInstance<Tab_Vehicle>.Instance.GetDataById(vMainPlayer.BianShenId);

        if (tmpTabData == null)
        {
            return;
        }

        Tab_RoleBaseAttr roleBaseTabData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(tmpTabData.RoleBaseId);
        if (roleBaseTabData == null)
        {
            return;
        }

        m_IsSetSkill = true;

        for (int i = 0; i < m_SkillList.Count; ++i)
        {
            int iSkillExId = -1;
            // A button beyond the end of MenPaiSkills gets id -1 and is shown locked, with the
            // lock's first child hidden.
            if (i < GameManager.gameManager.PlayerDataPool.MenPaiSkills.Count)
            {
                iSkillExId = GameManager.gameManager.PlayerDataPool.MenPaiSkills[i];
            }

            Tab_SkillEx tmpSkillData = DataInstance<Tab_SkillEx>.Instance.GetDataById(iSkillExId);
            if (tmpSkillData != null)
            {
                Transform tmpTransform = m_SkillList[i].Find("SkillIcon");
                if (tmpTransform != null)
                {
                    UIManager.SetSkillIcon(tmpTransform.GetComponent<GrayUISprite>(), tmpSkillData.Icon);
                }

                //技能不为空则显示技能图标并隐藏技能未解锁时显示的问号图标
                tmpTransform = m_SkillList[i].Find("SkillIcon");
                if (tmpTransform != null) tmpTransform.gameObject.SetActive(true);
                tmpTransform = m_SkillList[i].Find("Lock");
                if (tmpTransform != null) tmpTransform.gameObject.SetActive(false);

                //技能名称
                tmpTransform = m_SkillList[i].Find("SkillName");
                if (tmpTransform != null)
                {
                    tmpTransform.gameObject.SetActive(true);
                    tmpTransform.GetComponent<UILabel>().text = tmpSkillData.Name;
                }

                //特定技能根据已学的技能显示进度条
                tmpTransform = m_SkillList[i].Find("LevelProgressBarBg");
                if (tmpTransform != null)
                {
                    // The progress bar appears only for skill 2202005. Later checks override
                    // earlier ones, so the last of 2202002, 2202003 and 2202004 that is present
                    // sets the fill: a third, two thirds or full.
                    if (iSkillExId == 2202005)
                    {
                        tmpTransform.gameObject.SetActive(true);
                        float nodeProgress = 0;
                        if (GameManager.gameManager.PlayerDataPool.MenPaiSkills.Contains(2202002))
                            nodeProgress = 0.333f;
                        if (GameManager.gameManager.PlayerDataPool.MenPaiSkills.Contains(2202003))
                            nodeProgress = 0.666f;
                        if (GameManager.gameManager.PlayerDataPool.MenPaiSkills.Contains(2202004))
                            nodeProgress = 1.0f;
                        tmpTransform.GetChild(0).GetComponent<UISprite>().fillAmount = nodeProgress;
                    }
                    else
                    {
                        tmpTransform.gameObject.SetActive(false);
                    }
                }

                //技能六
                tmpTransform = m_SkillList[i].Find("FakeSkillLock");
                if (tmpTransform != null)
                {
                    // FakeSkillLock is shown only for skill ids 2202007, 2202008 and 2202009.
                    if (iSkillExId == 2202007
                        || iSkillExId == 2202008
                        || iSkillExId == 2202009)
                    {
                        tmpTransform.gameObject.SetActive(true);
                    }
                    else
                    {
                        tmpTransform.gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                Transform tmpTransform = m_SkillList[i].Find("SkillIcon");
                if (tmpTransform != null) tmpTransform.gameObject.SetActive(false);

                //技能未解锁时显示的问号图标
                tmpTransform = m_SkillList[i].Find("Lock");
                if (tmpTransform != null)
                {
                    tmpTransform.gameObject.SetActive(true);
                    tmpTransform.GetChild(0).gameObject.SetActive(false);
                }
                tmpTransform = m_SkillList[i].Find("SkillName");
                if (tmpTransform != null)
                {
                    tmpTransform.gameObject.SetActive(false);
                }
                tmpTransform = m_SkillList[i].Find("LevelProgressBarBg");
                if (tmpTransform != null)
                {
                    tmpTransform.gameObject.SetActive(false);
                }
                tmpTransform = m_SkillList[i].Find("FakeSkillLock");//第六个技能用来显示,问号
                if (tmpTransform != null)
                {
                    tmpTransform.gameObject.SetActive(false);
                }
            }
            m_SkillList[i].Find("SkillId").GetComponent<UILabel>().text = iSkillExId.ToString();
        }

        // Special buttons are hidden for the transformation. Cooldowns are then rebuilt from
        // MenPaiSkills[1..4], stopping at the first slot without an entry, as
        // InitSkillCoolDownData does.
        SetSpecialSkill(false);

        Tab_SkillEx skillExData = null;
        for (int i = 0; i < SkillCd.Length; i++)
        {
            if (i + 1 >= GameManager.gameManager.PlayerDataPool.MenPaiSkills.Count)
            {
                break;
            }
            skillExData = DataInstance<Tab_SkillEx>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.MenPaiSkills[i + 1]);
            if (skillExData != null)
            {
                if (SkillCd[i] == null)
                {
                    SkillCd[i] = new SkillCooldown(skillExData.SkillExID);
                }
                else
                {
                    SkillCd[i].Init(skillExData.SkillExID);
                }
            }
        }
        m_AtkCoolDown = new SkillCooldown(GameManager.gameManager.PlayerDataPool.MenPaiSkills[0]);//普攻技能单独赋值
        FunctionOpen = GameManager.gameManager.PlayerDataPool.m_FunctionOpen;
    }

    //设置特别的技能
    private void SetSpecialSkill(bool bActive)
    {
        // Toggles the auto-combat button and button 5. The blood button is toggled only when
        // EFO_BLOOD is open, and the war pet button only once WarPetData.IsFirstGetWarPet() is
        // false; otherwise each keeps its current visibility.
        m_GoAutoCombat.SetActive(bActive);
        m_SkillList[5].gameObject.SetActive(bActive);
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.EFO_BLOOD))
        {
            m_BloodBtn.SetActive(bActive);
        }
        if (!WarPetData.IsFirstGetWarPet())
        {
            m_WarPetSkill.SetActive(bActive);
        }
        
    }

    void ShowHpUsed()
    {
    }

    //点击自动战斗
    public void OnAutoCombatClick()
    {
        // While auto pathing runs, the click only stops it. Otherwise it toggles auto combat. No
        // indicator changes here except hiding the temp one.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        //自动寻路时.如果按自动战斗会退出自动寻路
        if (GameManager.gameManager.AutoSearch.IsAutoSearching)
        {
            if (m_GoAutoCombatTemp.activeSelf)
            {
                m_GoAutoCombatTemp.SetActive(false);
            }

            GameManager.gameManager.AutoSearch.Stop();
            return;
        }
        if (GameManager.gameManager.IsAutoCombat)
        {
            if (m_GoAutoCombatTemp.activeSelf)
            {
                m_GoAutoCombatTemp.SetActive(false);
            }
            Singleton<ObjManager>.Instance.MainPlayer.LeaveAutoCombat();
        }
        else
        {
            Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
        }
    }

    //更新自动战斗状态
    public void UpdateAutoCombatBtn()
    {
        // Auto pathing also counts as on. Off and On are kept opposite, the temp indicator is
        // always hidden, and the bridge flag follows On.
        bool bStateOn = (GameManager.gameManager.AutoSearch.IsAutoSearching || GameManager.gameManager.IsAutoCombat);
        if (m_GoAutoCombatOff.activeSelf == bStateOn)
        {
            m_GoAutoCombatOff.SetActive(!bStateOn);
        }
        if (m_GoAutoCombatOn.activeSelf != bStateOn)
        {
            m_GoAutoCombatOn.SetActive(bStateOn);
        }
        GfxLogicBrige.Instance.IsAutocombat = m_GoAutoCombatOn.activeSelf;
        if (m_GoAutoCombatTemp.activeSelf)
        {
            m_GoAutoCombatTemp.SetActive(false);
        }
    }
    #endregion

    #region aboutLadder

    //更新天梯赛天梯显示
    private void ShowLadderMainUI()
    {
        // Both the ladder and the ChiJi UI events delegate to the blood awakening button.
        m_bloodAwakeBtn.ShowLadderMainUI();
    }

    //控制技能栏特效的显示
    private void ControlEffect(bool bIsShow)
    {
        //血脉觉醒按钮未处理时，控制技能栏特效的显示
        if (!m_bloodAwakeBtn.ControlEffect(bIsShow))
        {
            // When the blood awakening button does not handle the request, the Skill5 and star
            // soul effect roots follow bIsShow, but stay on while the copy-scene UI is showing.
            bool bFlag = bIsShow || GameManager.gameManager.PlayerDataPool.IsCopySceneUI;
            m_SkillEffect[4].SetActive(bFlag);
            m_StarSoulEffectRoot.SetActive(bFlag);
        }
    }

    //打开技能栏的特效
    public void OpenSkillEffectRoot(bool bOpen)
    {
        // Only inactive roots are touched. True turns all of them on, while false never hides a
        // root that is already active.
        if (m_SkillEffect.Count > 0)
        {
            for (int i = 0; i < m_SkillEffect.Count; ++i)
            {
                if (!m_SkillEffect[i].activeSelf)
                {
                    m_SkillEffect[i].SetActive(bOpen);
                }
            }
        }
        if (!m_StarSoulEffectRoot.activeSelf)
        {
            m_StarSoulEffectRoot.SetActive(bOpen);
        }
    }
    #endregion
    //清除目标角标
    private void OnFocusTargetChange()
    {
        // Drops the focus highlight when the target changes.
        if (m_FocusSelect.gameObject.activeSelf)
        {
            m_FocusSelect.gameObject.SetActive(false);
        }
    }

    //显示关注头像开关
    public void ShowFocusOtherPlayer(bool show)
    {
        // Scenes 55 and 1350 keep the widget hidden. Elsewhere it follows show and its highlight
        // is cleared. Hiding it also replaces the stored FocusOtherPlayer with a new
        // Obj_OtherPlayer.
        if (GameManager.gameManager.RunningScene == 55 || GameManager.gameManager.RunningScene == 1350)//天梯和八卦阵的图标调整一下
        {
            if (m_FocusOtherPlayer.activeSelf)
            {
                m_FocusOtherPlayer.SetActive(false);
            }
            return;
        }
        if (m_FocusOtherPlayer.activeSelf != show)
        {
            m_FocusOtherPlayer.SetActive(show);
        }
        if (m_FocusSelect.gameObject.activeSelf)
        {
            m_FocusSelect.gameObject.SetActive(false);
        }
        if (m_FocusOtherPlayer.activeSelf)
        {
            UpdateFocusOtherPlayer();
        }
        else
        {
            GameManager.gameManager.PlayerDataPool.FocusOtherPlayer = new Obj_OtherPlayer();
        }
    }

    //更新关注头像
    public void UpdateFocusOtherPlayer()
    {
        // Called every frame from Update, but it refreshes the head icon only while the widget is
        // visible.
        if (m_FocusOtherPlayer.activeSelf)
        {
            Obj_OtherPlayer obj = GameManager.gameManager.PlayerDataPool.FocusOtherPlayer;
            GameManager.Instance.SetHeadIcon(m_FocusOtherPlayerHeadIcon, obj.MenPai, obj.Sex);
        }
    }

    //点击关注头像
    public void OnClickFocusOtherPlayerBtn()
    {
        // Outside scene 55, a click highlights the icon and targets the focused player when that
        // player still has a GameObject.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        if (GameManager.gameManager.RunningScene == 55)//玩家在天梯赛，不锁定玩家
        {
            if (m_FocusSelect.gameObject.activeSelf)
            {
                m_FocusSelect.gameObject.SetActive(false);
            }
        }
        else
        {
            if (!m_FocusSelect.gameObject.activeSelf)
            {
                m_FocusSelect.gameObject.SetActive(true);//关注头像高亮
            }
            if (GameManager.gameManager.PlayerDataPool.FocusOtherPlayer.gameObject != null)
            {
                Singleton<ObjManager>.GetInstance().MainPlayer.OnSelectTarget(GameManager.gameManager.PlayerDataPool.FocusOtherPlayer);
            }
        }
    }

    /// <summary>
    /// In the ExperienceCS copy scene, two hints appear after a condition has held for m_WaitTime
    /// seconds. The transfer hint waits for the blood awakening cooldown to have no time left; the
    /// ultra hint waits while the big skill effect is lit. A start time of 0 means not timing, so
    /// the first frame only records Time.time. Leaving the scene hides the root but keeps both
    /// timers.
    /// </summary>
    public void UpdateExpCSHint()
    {
        if (GameManager.gameManager.PlayerDataPool.CopySceneId == (int)ECopySceneID.ExperienceCS)//经验传送所
        {
            if (!m_ExpCSHint.activeSelf)
            {
                m_ExpCSHint.SetActive(true);
            }

            if (CdData.GetCdTimeLeft(m_BloodAwakeCdId) <= 0)
            {
                if (m_TransferHintTime == 0)
                {
                    m_TransferHintTime = Time.time;
                }
                else if ((Time.time - m_TransferHintTime) >= m_WaitTime)
                {
                    if (!m_TransferHint.activeSelf)
                    {
                        m_TransferHint.SetActive(true);
                    }
                }
            }
            else
            {
                if (m_TransferHint.activeSelf)
                {
                    m_TransferHint.SetActive(false);
                }
                m_TransferHintTime = 0;
            }

            if (m_BigSkillEffect.activeSelf)//技能按钮特效亮了
            {
                if (m_UltraHintTime == 0)
                {
                    m_UltraHintTime = Time.time;
                    return;
                }
                if (((Time.time - m_UltraHintTime) >= m_WaitTime))
                {
                    if (!m_UltraHint.activeSelf)
                    {
                        m_UltraHint.SetActive(true);
                        return;
                    }
                }
            }
            else
            {
                if (m_UltraHint.activeSelf)
                {
                    m_UltraHint.SetActive(false);
                }
                m_UltraHintTime = 0;
            }
        }
        else
        {
            if (m_ExpCSHint.activeSelf)
            {
                m_ExpCSHint.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Refreshes the tracked state's end time if that state is still active. Then, unless Frozen is
    /// tracked, it offers the first active state in the order Stun, Silence, OnSeal, Frozen,
    /// Confinement. GetJinYongEndTime keeps whichever ends latest, so the shown state can switch.
    /// </summary>
    private void OnUpdateJinYongData()
    {
        if (m_JinYongState == ELimitState.Stun)
        {
            if (GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.Stun))
            {
                GetJinYongEndTime((int)ELimitState.Stun);
            }
        }
        else if (m_JinYongState == ELimitState.Silence)
        {
            if (GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.Silence))
            {
                GetJinYongEndTime((int)ELimitState.Silence);
            }
        }
        else if (m_JinYongState == ELimitState.OnSeal)
        {
            if (GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.OnSeal))
            {
                GetJinYongEndTime((int)ELimitState.OnSeal);
            }
        }
        else if (m_JinYongState == ELimitState.Confinement)
        {
            if (GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.Confinement))
            {
                GetJinYongEndTime((int)ELimitState.Confinement);
            }
        }

        if (m_JinYongState == ELimitState.Frozen)
        {
            if (GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.Frozen))
            {
                GetJinYongEndTime((int)ELimitState.Frozen);
            }
        }
        else
        {
            bool isStun = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.Stun);
            bool isSilence = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.Silence);
            bool isOnSeal = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.OnSeal);
            bool isFrozen = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.Frozen);
            bool isConfinement = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.Confinement);
            if (isStun)
            {
                GetJinYongEndTime((int)ELimitState.Stun);
            }
            else if (isSilence)
            {
                GetJinYongEndTime((int)ELimitState.Silence);
            }
            else if (isOnSeal)
            {
                GetJinYongEndTime((int)ELimitState.OnSeal);
            }
            else if (isFrozen)
            {
                GetJinYongEndTime((int)ELimitState.Frozen);
            }
            else if (isConfinement)
            {
                GetJinYongEndTime((int)ELimitState.Confinement);
            }
        }

        m_IsUpdateJinYong = true;
    }

    private void OnCheckOtherJinYongState()
    {
        // Runs when the tracked state has expired or nothing is tracked, and offers a successor by
        // fixed pairs. Silence leads to Stun, then Confinement; Stun to Frozen; Frozen to OnSeal;
        // OnSeal to Silence. Confinement and Invalid have no successor, so GetJinYongReat ends the
        // display.
        if (m_JinYongState == ELimitState.Silence)
        {
            if (GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.Stun))
            {
                GetJinYongEndTime((int)ELimitState.Stun);
                return;
            }
            if (GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.Confinement))
            {
                GetJinYongEndTime((int)ELimitState.Confinement);
                return;
            }
           
        }
        else if (m_JinYongState == ELimitState.Stun)
        {
            if (GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.Frozen))
            {
                GetJinYongEndTime((int)ELimitState.Frozen);
                return;
            }
        }
        else if (m_JinYongState == ELimitState.Frozen)
        {
            if (GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.OnSeal))
            {
                GetJinYongEndTime((int)ELimitState.OnSeal);
                return;
            }
        }
        else if (m_JinYongState == ELimitState.OnSeal)
        {
            if (GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.Silence))
            {
                GetJinYongEndTime((int)ELimitState.Silence);
                return;
            }
        }
    }

    private void GetJinYongEndTime(int state)
    {
        // Adopts the state only if it ends later than the tracked one, and restarts the ratio from
        // now. Example: tracking Stun ending at T+3000, a Silence ending at T+5000 replaces it,
        // while one ending at T+2000 is ignored. After ClearJinYongData, any end time above -1 is
        // taken.
        var time = GameManager.gameManager.PlayerDataPool.StateData.GetLimitEndTime((ELimitState)state);
        if (m_JinYongEndTime < time)
        {
            m_JinYongEndTime = time;
            m_JinYongStartTime = ServerTimeHelper.CurServerTime;
            m_JinYongState = (ELimitState)state;
        }
    }

    //OnStopJinYongData
    private void OnStopJinYongData()
    {
        // Clears only when none of the five limit states remains. Ending one state while another
        // still holds keeps the overlay.
        if (m_IsUpdateJinYong)
        {
            bool isStun = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.Stun);
            bool isSilence = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.Silence);
            bool isOnSeal = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.OnSeal);
            bool isFrozen = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.Frozen);
            bool isConfinement = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.Confinement);
            if ((!isStun) && (!isSilence) && (!isOnSeal) && (!isFrozen) && (!isConfinement))
            {
                ClearJinYongData();
                HideJinYongObjList();
            }
        }
    }

    //UpdateJinYongSkillCD
    private void UpdateJinYongSkillCD()
    {
        // All visible slots share one ratio and one countdown text. Slot 0 uses the base sprite,
        // the others a sprite suffixed with the state's enum value. Slot 0 hides under OnSeal,
        // slots 1 to 6 follow their unlock bits, and slot 7 has no gate.
        if (vMainPlayer == null)
        {
            return;
        }

        if (!m_IsUpdateJinYong)
        {
            return;
        }

        float reat = GetJinYongReat();
        if (reat <= 0)
        {
            HideJinYongObjList();
            return;
        }

        string lastTimeStr = GetJinYongLeftTimeString();
        byte[] tmpFunctionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        for (int i = 0; i < m_JinYongObjList.Length; i++)
        {
            bool isOpen = true;
            switch (i)
            {
                case 0:
                    {
                        if (m_JinYongState == ELimitState.OnSeal)
                        {
                            isOpen = false;
                        }
                        break;
                    }
                case 1: isOpen = BitOperator.GetBitFlag(tmpFunctionOpen, (int)EFunctionOpen.EFO_GJ); break;
                case 2: isOpen = BitOperator.GetBitFlag(tmpFunctionOpen, (int)EFunctionOpen.EFO_WQ); break;
                case 3: isOpen = BitOperator.GetBitFlag(tmpFunctionOpen, (int)EFunctionOpen.EFO_MF); break;
                case 4: isOpen = BitOperator.GetBitFlag(tmpFunctionOpen, (int)EFunctionOpen.EFO_ADCH); break;
                case 5: isOpen = BitOperator.GetBitFlag(tmpFunctionOpen, (int)EFunctionOpen.EFO_FF); break;
                case 6: isOpen = BitOperator.GetBitFlag(tmpFunctionOpen, (int)EFunctionOpen.EFO_SS); break;
            }

            if (!isOpen)
            {
                m_JinYongObjList[i].SetActive(false);
                continue;
            }

            m_JinYongObjList[i].SetActive(true);
            m_JinYongCDList[i].fillAmount = reat;
            UIManager.SetLabel(m_JinYongLabelList[i], lastTimeStr);
            if (i == 0)
            {
                UIManager.SetSprite(m_JinYongIconList[i], "2_hud1_SkillsPic");
            }
            else
            {
                UIManager.SetSprite(m_JinYongIconList[i], "2_hud1_SkillsPic_" + ((int)m_JinYongState));
            }
        }
    }

    private void HideJinYongObjList()
    {
        for (int i = 0; i < m_JinYongObjList.Length; i++)
        {
            if (m_JinYongObjList[i] != null)
            {
                m_JinYongObjList[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// A negative start or end time stops the updates and returns 0. Otherwise the ratio is time
    /// left over the span since adoption: end T+5000, start T and now T+2000 give 0.6. Values above
    /// 1 are capped. A value below 0, as for an expired state with no successor, clears the data.
    /// </summary>
    private float GetJinYongReat()
    {
        float reat = 0;
        if (m_JinYongEndTime < 0 || m_JinYongStartTime < 0 || m_JinYongEndTime < ServerTimeHelper.CurServerTime)
        {
            OnCheckOtherJinYongState();
        }

        if (m_JinYongEndTime < 0 || m_JinYongStartTime < 0)
        {
            m_IsUpdateJinYong = false;
            return reat;
        }
        long leftTime = m_JinYongEndTime - ServerTimeHelper.CurServerTime;
        long allTime = m_JinYongEndTime - m_JinYongStartTime;
        reat = (float)leftTime / (float)allTime;
        if (reat > 1)
        {
            reat = 1.0f;
        }
        else if (reat < 0)
        {
            ClearJinYongData();
            reat = 0;
        }
        return reat;
    }

    private void ClearJinYongData()
    {
        m_JinYongStartTime = -1;
        m_JinYongEndTime = -1;
        m_JinYongState = ELimitState.Invalid;
        m_IsUpdateJinYong = false;
    }

    /// <summary>
    /// Whole seconds left plus one, so 2999 ms shows 3 and 3000 ms shows 4.
    /// </summary>
    private string GetJinYongLeftTimeString()
    {
        return (((m_JinYongEndTime - ServerTimeHelper.CurServerTime) / 1000) + 1).ToString();
    }

    /// <summary>
    /// Counts time since the big skill was gained. After 6 seconds the guide hides. After 20
    /// seconds the timer resets, the flag clears and the preference goes from 127 to 31, then auto
    /// combat is reset.
    /// </summary>
    private void UpdateFirstBigSkill()
    {
        if (m_bIsFirstBigSkill)
        {
            m_TotalTime_FirstBigSkill += Time.deltaTime;
            if (m_TotalTime_FirstBigSkill > 6)
            {
                if (m_BigSkillYinDao.activeSelf)
                {
                    m_BigSkillYinDao.SetActive(false);
                }
            }
            if (m_TotalTime_FirstBigSkill > 20)
            {
                m_TotalTime_FirstBigSkill = 0;
                m_bIsFirstBigSkill = false;
                PlayerPreferenceData.AutoCombatSkillUseDrug = 31;
                Singleton<ObjManager>.GetInstance().MainPlayer.ResetAutoCombat();
            }
        }
    }

    //打开战位
    private void OpenWarPetUI()
    {
        // Records cache info for UI 585 with the value 2, then shows that UI.
        UIManager.AddCacheUIInfoToUI(585, 2);
        UIManager.ShowUI(585, null);
    }

    private void SetWarPetSkillState()
    {
        // Once WarPetData.IsFirstGetWarPet() is false, the war pet button is shown and the star
        // soul root anchored. The icon state is refreshed in both cases.
        if (!WarPetData.IsFirstGetWarPet())
        {
            AnchorStarSoulBtns();
        }
        UpdateWarPetSkillIcon();
    }

    private void AnchorStarSoulBtns()
    {
        m_WarPetSkill.SetActive(true);
        m_StarSoulSkillMoveRoot.transform.localPosition = Vector3.zero;
    }

    private void UpdateWarPetSkillIcon()
    {
        // The skill icon shows when a skill is equipped and the add icon otherwise. The cooldown
        // icon and label show only while a skill is shown and its cooldown runs.
        bool bShow = SetShowSkillIcon();
        m_WarPetSkill_SkillIcon.SetActive(bShow);
        m_WarPetSkill_AddIcon.SetActive(!bShow);
        m_WarPetSkill_CdIcon.gameObject.SetActive(WarPetData.WarpetSkillCding && bShow);
        m_WarPetSkillCd_Label.gameObject.SetActive(WarPetData.WarpetSkillCding && bShow);
    }

    private bool SetShowSkillIcon()
    {
        // Besides returning whether to show the icon, this also sets the icon sprite. It uses the
        // last entry of the selected pet's skill data whose Component is EWPEC_SKILL. No selected
        // pet, no data or no such entry returns false.
        if (WarPetData.SelectId > 0)
        {
            List<WELTATROWarPetSkillData> skillDatas = WarPetData.GetWarPetSkillData(WarPetData.SelectId);
            if (skillDatas == null)
            {
                return false;
            }

            WELTATROWarPetSkillData FinalSkillData = null;
            for (int i = 0; i < skillDatas.Count; i++)
            {
                if (skillDatas[i].Component == (int)EWarPetEquipComponent.EWPEC_SKILL)
                {
                    FinalSkillData = skillDatas[i];
                }
            }

            if (FinalSkillData != null)
            {
                Transform tmpTransform = m_WarPetSkill.transform.Find("SkillIcon");
                if (tmpTransform != null)
                {
                    Tab_WarPetSkill skillData = DataInstance<Tab_WarPetSkill>.Instance.GetDataById(FinalSkillData.SkillTabId);
                    UIManager.SetSkillIcon(tmpTransform.GetComponent<GrayUISprite>(), skillData.Icon);
                }
                return true;
            }
        }
        return false;
    }

    private void UseWarPetSkill(GameObject button)
    {
        // The click path plays the sound and then shares the request logic with the automatic path
        // in UpdateWarPetSkillTime, which calls the second method directly and plays no sound.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22041, 1.0f);
        UseWarPetSkill_OnceSound(button);
    }

    
    private void UseWarPetSkill_OnceSound(GameObject button)
    {

        // Refused with tip 1662380 while the cooldown runs. Otherwise a CG_UseWarPetSkill request
        // is sent without any fields set.
        if (WarPetData.WarpetSkillCding)
        {
            MessageTipManager.ShowTips(1662380);
            return;
        }

        if (vMainPlayer == null) { return; }

        CG_UseWarPetSkill tmpMessage = new CG_UseWarPetSkill();
        NetworkSystem.Instance.SendMessage(tmpMessage);
    }

    private void ActiveWarPetMainSkillBtn()
    {
        // Shows the cooldown icon and label without checking any state. UpdateWarPetSkillTime
        // fills them in while WarpetSkillCding holds.
        m_WarPetSkill_CdIcon.gameObject.SetActive(true);
        m_WarPetSkillCd_Label.gameObject.SetActive(true);
    }

    private void UpdateWarPetSkillTime()
    {
        // rat is the milliseconds left, and rat2 works out to rat / CDTimeDiff. With CDTimeDiff
        // 10000 and 2500 ms left, the fill is 0.25 and the label is (int)2.5 + 1 = 3. When rat2
        // reaches 0, the cooldown flag is cleared locally and both widgets hide.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.EFO_ZHANWEI002))
        {
            return;
        }

        if (WarPetData.WarpetSkillCding)
        {
            float rat = WarPetData.CDTime - ServerTimeHelper.CurServerTime;
            float rat2 = 1 - ((WarPetData.CDTimeDiff - rat) / WarPetData.CDTimeDiff);
            m_WarPetSkill_CdIcon.fillAmount = rat2;
            UIManager.SetLabel(m_WarPetSkillCd_Label, ((int)(rat / 1000) + 1).ToString());
            if (rat2 <= 0)
            {
                WarPetData.WarpetSkillCding = false;
                m_WarPetSkill_CdIcon.gameObject.SetActive(false);
                m_WarPetSkillCd_Label.gameObject.SetActive(false);
            }
        }

        //如果挂机状态下吃药/技能配置为自动施放,则自动释放战灵技能
        if (GameManager.gameManager.IsAutoCombat && BitOperator.GetBitFlag(PlayerPreferenceData.AutoCombatSkillUseDrug, (int)EPreferenceDataPosition.AutoCombatSkillUseDrug_WarPetSkill)
            && !WarPetData.WarpetSkillCding)
        {
            // As long as auto combat runs with the war pet preference bit set and WarpetSkillCding
            // stays false, each frame sends another request.
            UseWarPetSkill_OnceSound(m_WarPetSkill);
        }
    }
}
