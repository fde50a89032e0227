/*
 * Drives the star soul attribute page: it shows the player's star soul level, an experience bar,
 * the summed unit attributes, the unit skills and a 3D preview model, and it opens the related
 * sub-panels. Awake binds widgets by list index, builds effects, then calls OnEnable and Start
 * itself and starts a per-frame timer. When Event_UpdateStarSoulAttr arrives, ShowLevelUpEffect
 * arms an animation. Update then moves the displayed OldLevel and OldExp towards the values in
 * StarSoulData, one level row at a time, until UpdateStarSoulData snaps the display to the real
 * data. Item, red-point and add-exp events refresh their own parts while the component is enabled.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public class StarSoulAttrUILogic : ComponentBase
{

    #region//变量

    /// <summary>
    /// Experience units added per second to the displayed OldExp while the bar animates.
    /// ShowLevelUpEffect and each level step set it to twice the row's Exp cap, so one full bar
    /// takes about half a second; with no row it is 100.
    /// </summary>
    float Speed = 1000;

    UILabel Level;

    UILabel LevelTag;

    UILabel ExpLabel;

    UIProgressBar ExpBar;

    UISprite StarSoulCurExp;

    UITexture FakeTexture;

    UILabel ShowModelDesc;
    UILabel ShowModelDesc2;
    GameObject PetSoulRedPoint;

    UILabel AttackLabel;
    UILabel NextAttackLabel;
    UILabel LifeLabel;
    UILabel AttackSpeedLabel;
    UILabel DefenseLabel;

    UILabel AttrDesc;

    UIGrid SkillList;
    GameObject SkillUnitPrefab;

    CombatShow CombatList;

    GameObject m_lvlRoot;
    GameObject mSHRoot;
    StartSoulLevleUpPanel mStartSoulLevleUpPanel;

    GameObject m_TunShiBtn;
    GameObject m_FullLevel;

    StarSoulStoneUIlogic m_Logic;
    GameObject LeftBtn;
    GameObject RightBtn;

    GameObject AttrEffectPrefab;
    /// <summary>
    /// Holds a single effect instance, made in InitEffect; PlayAttrEffect and CleanUpLevelInfo loop
    /// over it, so more slots would each need filling there.
    /// </summary>
    GameObject[] LevelUpEffectArr = new GameObject[1];
    GameObject EffectRoot;
    UILabel Name;
    GameObject m_TunShiRedPoint;

    GameObject m_SaoGuangEffectPrefab;
    GameObject m_SaoGuangEffectParent;

    GameObject WuEffect;

    /// <summary>
    /// Displayed level and experience, which lag behind StarSoulData while animating; -1 until the
    /// first UpdateStarSoulData that finds a level row.
    /// </summary>
    int OldLevel = -1;
    long OldExp = -1;

    /// <summary>
    /// Unit ID of the model on show; the left and right arrow searches start from it.
    /// </summary>
    int ShowModelId = -1;
    public StarSoulUILogic MainLogic;
    UICommonTitle m_Title;
    /// <summary>
    /// Live view of the pool's data, read fresh on every access, so it always reflects the latest
    /// server state rather than what is displayed.
    /// </summary>
    private StarSoulData StarSoulData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.StarSoulData;
        }
    }

    [System.Obsolete]
    const string EFFECT_NAME_ZhanDouli = "BG_ui_zhandouli_01_pop";

    public Games.FakeObject.FakeObject FakeObj = new Games.FakeObject.FakeObject();

    #endregion

    #region//生命周期

    /// <summary>
    /// Level row for the level being animated; its Exp is the bar's denominator in
    /// UpdateStarSoulAttr and SetAddExp.
    /// </summary>
    Garrevex.Tab_StarSoulLevel StarSoulTable;

    //初始化
    public override void Awake()
    {
        InitBind();
        InitEffect();

        // Seeds the row for the current level so SetAddExp has a cap before any animation has run.
        StarSoulTable = Garrevex.DataInstance<Garrevex.Tab_StarSoulLevel>.Instance.GetDataById(StarSoulData.Level);

        if (null != m_SaoGuangEffectPrefab)
        {
            NGUITools.AddChild(m_SaoGuangEffectParent, m_SaoGuangEffectPrefab, true);
        }
        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_chibang_01", WuEffect, 0, "WuEffect", -1);
        OnEnable();
        Start();
        UIAnimationUtil.Animation_6(m_RightTweenRoot, 280f, 0.3f);

        // The frame timer drives Update, which runs the experience animation.
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Gate for the animation in UpdateStarSoulAttr: ShowLevelUpEffect sets it and
    /// UpdateStarSoulData clears it.
    /// </summary>
    bool IsShowExpEffect = false;
    GameObject ExpEffect;

    GameObject LevelUpEffect;
    GameObject AddExpEffect;

    GameObject ExpLevelUpEffect;
    /// <summary>
    /// Level shown when the current animation began, kept for the level-up panel; -1 means that no
    /// panel is pending.
    /// </summary>
    int LastLevel = -1;
    private void Start()
    {
        OnStarSoulAttrEnable();
    }

    //启用
    public override void OnEnable()
    {
        // Draws the data first, so OldLevel and OldExp match the pool before any update event can
        // start an animation.
        UpdateStarSoulData();
        UpdateFakeObj(GetShowFakeObjId());

        // Each registration here is matched by an unregistration in OnDisable, so no handler keeps
        // firing while the page is hidden.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateStarSoulAttr, ShowLevelUpEffect);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, UpdateRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_AddPetSoulStone, UpdateRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBottomMenuRedPoint, UpdateTunShiRedPoint);
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_UpdateStarSoulAddExpIcon, SetAddExp);
        CheckPrivilege();
    }
    //禁用
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateStarSoulAttr, ShowLevelUpEffect);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, UpdateRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddPetSoulStone, UpdateRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBottomMenuRedPoint, UpdateTunShiRedPoint);
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_UpdateStarSoulAddExpIcon, SetAddExp);

        // Resets pending level-up state and hides the effects, so that a half-played animation
        // does not reappear on the next enable.
        CleanUpLevelInfo();

        if (mStartSoulLevleUpPanel != null)
        {
            mStartSoulLevleUpPanel.Show(false, -1);
        }
    }
    AttributeList m_attrlist = null;

    /// <summary>
    /// Binds widgets by fixed index into the prefab's attribute lists; the indices must match the
    /// prefab's list order, or the wrong widget is bound.
    /// </summary>
    void InitBind()
    {
        m_attrlist = GetAttrList();
        Level = m_attrlist.m_lstLabel[0];
        ExpLabel = m_attrlist.m_lstLabel[1];
        ExpBar = m_attrlist.m_lstGameObj[0].GetComponent<UIProgressBar>();
        StarSoulCurExp = m_attrlist.m_lstSprite[1];
        FakeTexture = m_attrlist.m_lstTexture[0];
        ShowModelDesc = m_attrlist.m_lstLabel[2];
        PetSoulRedPoint = m_attrlist.m_lstGameObj[1];
        AttackLabel = m_attrlist.m_lstLabel[3];
        NextAttackLabel = m_attrlist.m_lstLabel[4];
        LifeLabel = m_attrlist.m_lstLabel[5];
        AttackSpeedLabel = m_attrlist.m_lstLabel[6];
        AttrDesc = m_attrlist.m_lstLabel[7];
        SkillList = m_attrlist.m_lstGameObj[2].GetComponent<UIGrid>();
        SkillUnitPrefab = m_attrlist.m_lstGameObj[3];
        m_lvlRoot = m_attrlist.m_lstGameObj[4];
        LevelTag = m_attrlist.m_lstLabel[12];
        m_TunShiBtn = m_attrlist.m_lstGameObj[5];
        m_FullLevel = m_attrlist.m_lstGameObj[6];

        // The experience effect is made the bar's thumb, so it rides along the fill edge as the
        // bar's value changes.
        ExpEffect = UnityEngine.Object.Instantiate(m_attrlist.m_lstGameObj[8], m_attrlist.m_lstGameObj[7].transform);
        ExpBar.thumb = ExpEffect.transform;

        LevelUpEffect = UnityEngine.Object.Instantiate(m_attrlist.m_lstGameObj[11], m_attrlist.m_lstGameObj[12].transform);
        LevelUpEffect.SetActive(false);
        mSHRoot = m_attrlist.m_lstGameObj[13];
        LeftBtn = m_attrlist.m_lstGameObj[14];
        RightBtn = m_attrlist.m_lstGameObj[15];

        ExpLevelUpEffect = UnityEngine.Object.Instantiate(m_attrlist.m_lstGameObj[19], m_attrlist.m_lstGameObj[20].transform);
        ExpLevelUpEffect.SetActive(false);
        AttrEffectPrefab = m_attrlist.m_lstGameObj[21];

        Name = m_attrlist.m_lstGameObj[23].GetComponent<UILabel>();
        m_TunShiRedPoint = m_attrlist.m_lstGameObj[24];

        m_SaoGuangEffectPrefab = m_attrlist.m_lstGameObj[26];
        m_SaoGuangEffectParent = m_attrlist.m_lstGameObj[27];

        // Instantiates the combat display under its anchor and makes sure it carries a CombatShow
        // component.
        GameObject combatRoot = NGUITools.AddChild(m_attrlist.m_lstGameObj[25], m_attrlist.m_lstGameObj[28], false);
        CombatList = CheckAndAddComp<CombatShow>(combatRoot);

        m_RightTweenRoot = m_attrlist.m_lstGameObj[29];
        EffectRoot = m_attrlist.m_lstGameObj[30];
        WuEffect = m_attrlist.m_lstGameObj[31];

        AddExpBar = m_attrlist.m_lstGameObj[32].GetComponent<UIProgressBar>();

        ShowModelDesc2 = m_attrlist.m_lstLabel[13];
        DefenseLabel = m_attrlist.m_lstLabel[14];
        m_PrivilegeStateLabel = m_attrlist.m_lstLabel[15];
        m_attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(OnPetSoulStoneBtnClick));
        m_attrlist.m_lstUIButton[1].onClick.Add(new EventDelegate(OnLeftBtnClick));
        m_attrlist.m_lstUIButton[2].onClick.Add(new EventDelegate(OnRightBtnClick));
        // This button uses UIEventListener, whose handler takes a GameObject; that is why
        // ShowTunSHiUI has that parameter.
        UIEventListener.Get(m_attrlist.m_lstUIButton[3].gameObject).onClick = ShowTunSHiUI;
        m_attrlist.m_lstUIButton[7].onClick.Add(new EventDelegate(OnClickPrivilege));
    }

    //每帧刷新
    public override void Update()
    {
        UpdateStarSoulAttr();

    }

    public override void OnDestroy()
    {
    }

    void InitEffect()
    {
        Transform tf = EffectRoot.transform.GetChild(0);
        LevelUpEffectArr[0] = UnityEngine.Object.Instantiate(AttrEffectPrefab, tf);
        LevelUpEffectArr[0].SetActive(false);
    }

    void OnStarSoulAttrEnable()
    {
        // Splits the cached value into its last two digits and the rest: for 15002 the sub UI is 2
        // and the ID is 150, which opens the stone panel; for 1000002 the ID is 10000, which opens
        // the tunshi UI.
        int subActiveUI = UIManager.GetCacheUIInfo() % 100;
        int subActiveSceneID = UIManager.GetCacheUIInfo() / 100;
        if (subActiveUI == 2)
        {
            if (subActiveSceneID >= 100 && subActiveSceneID <= 200)
            {
                int nId = GameManager.gameManager.PlayerDataPool.PetSoulStoneData.GetFirstCanLevelUp(2);
                ShowPetSoulStoneUI(2, nId);
            }
            else if (subActiveSceneID >= 10000 && subActiveSceneID <= 100000)
            {
                ShowTunSHiUI(null);
            }
        }
        // Records this page's own cache entry after any pending cached sub-page has been handled.
        UIManager.AddCacheUIInfo(2);
    }

    #endregion



    #region 逻辑

    /// <summary>
    /// Loads the stone panel prefab on first use; the callback binds the logic, hooks UpdateAttr
    /// for refreshes and shows the requested type. Later calls reuse the loaded panel.
    /// </summary>
    void ShowPetSoulStoneUI(int nTypeId, int nId = -1)
    {
        if (m_Logic == null)
        {
            PrefabLoadTask tempLoadTask = new PrefabLoadTask("UI/StarSoul/PetStarSoulPanel",
                (curItem, param1, param2, param3) =>
                {
                    m_Logic = CheckAndAddComp<StarSoulStoneUIlogic>(curItem);
                    m_Logic.SetUpdateAtrrFunc(UpdateAttr);
                    m_Logic.ShowPanel(nTypeId, nId);
                    UIChecker.SetParent(curItem, mSHRoot);
                }
                , m_lvlRoot);
            GameManager.gameManager.ABManager.AddLoadTask(tempLoadTask);
        }
        else
        {
            m_Logic.ShowPanel(nTypeId, nId);
        }
    }
    void UpdateStarSoulData()
    {
        // With no row for the current level nothing is redrawn, and the old display values stay in
        // place.
        if (Garrevex.DataInstance<Garrevex.Tab_StarSoulLevel>.Instance.GetDataById(StarSoulData.Level) == null)
        {
            return;
        }

        // Syncing OldLevel and OldExp to the data and clearing the flag ends any running
        // animation.
        OldLevel = StarSoulData.Level;
        OldExp = StarSoulData.Exp;
        IsShowExpEffect = false;

        UIManager.SetLabel(Level, "Lv. " + StarSoulData.Level.ToString());
        // Groups unit levels in eights: levels 1 to 8 give 0 and show 1, and level 9 gives 1 and
        // shows 2.
        int subLevel = (StarSoulData.GetStarSoulLevel(StarSoulData.SelectId) - 1) / 8;


        UIManager.SetLabel(LevelTag, string.Format(StrDictionary.GetClientDictionaryString(2003046), subLevel + 1));
        UpdateCurExp();
        UpdateAttr();
        UpdateSkill();
        UpdateRedPoint();
        UpdateTunShiRedPoint();
    }
    void UpdateTunShiRedPoint()
    {
        if (GameManager.gameManager.UpAndRedPointManager.UpAndRedPointList.Contains(1))
        {
            if(!m_TunShiRedPoint.activeSelf)
            {
                m_TunShiRedPoint.SetActive(true);
            }
        }
        else
        {
            if (m_TunShiRedPoint.activeSelf)
            {
                m_TunShiRedPoint.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Animation step: OldExp rises by deltaTime times Speed. Example: cap 1000, Speed 2000, 16 ms
    /// per frame gives about 32 per frame. When OldExp reaches the cap while the data level is
    /// higher, the display steps up one level and OldExp restarts at 0. It keeps filling until
    /// OldExp reaches the data's Exp, and then UpdateStarSoulData snaps the display to the real
    /// data.
    /// </summary>
    void UpdateStarSoulAttr()
    {
        if (!IsShowExpEffect)
        {
            return;
        }

        if (null == StarSoulTable)
        {
            return;
        }

        bool isUpdateState = OldLevel < StarSoulData.Level;
        OldExp += (long)(Time.deltaTime * Speed);

        // The cap is read before any level step, so on the frame of a step the fraction is 0 over
        // the old cap.
        long nTempMaxExp = StarSoulTable.Exp;
        if (isUpdateState && OldExp >= nTempMaxExp)
        {
            // Runs before OldLevel moves, so the panel check still compares LastLevel with the new
            // data level.
            ShowLevelUpPanel();
            OldExp = 0;

            // Jumps straight to the data level, even after a gain of several levels.
            OldLevel = StarSoulData.Level;
            string strLevel = new System.Text.StringBuilder().Append("Lv. ").Append(OldLevel).ToString();
            UIManager.SetLabel(Level, strLevel);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22022);

            // Once caught up, the step state is cleared, so the check at the end can finish on
            // this frame if the data's Exp is 0.
            if (OldLevel >= StarSoulData.Level)
            {
                isUpdateState = false;
            }

            //更新静态数据
            StarSoulTable = Garrevex.DataInstance<Garrevex.Tab_StarSoulLevel>.Instance.GetDataById(OldLevel);

            //这里要创建加速过度效果
            if (null != StarSoulTable)
            {
                Speed = StarSoulTable.Exp * 2;
            }

            //播放效果
            PlayAttrEffect();
        }

        // No row for the new level leaves no cap, so the display snaps to the data instead of
        // animating.
        if (null == StarSoulTable)
        {
            UpdateStarSoulData();
            return;
        }

        float fratest = (float)OldExp / nTempMaxExp;
        fratest = Mathf.Clamp01(fratest);
        ExpBar.Set(fratest, true);

        string strexp = new System.Text.StringBuilder().Append(OldExp).Append("/[90D4FF]").Append(StarSoulTable.Exp).ToString();
        UIManager.SetLabel(ExpLabel, strexp);
        // The thumb effect is hidden when the bar is empty.
        ExpEffect.SetActive(fratest > float.Epsilon);

        // Ends the animation once no more levels are pending and the shown experience has caught
        // up with the data.
        if (!isUpdateState && OldExp >= StarSoulData.Exp)
        {
            UpdateStarSoulData();
        }
    }

    /// <summary>
    /// Handler for Event_UpdateStarSoulAttr. It arms the animation from the level still on display,
    /// not the new one, and it sets Speed from that row's cap. A level gain also sets a 2.5 second
    /// combat power delay in the player data pool.
    /// </summary>
    private void ShowLevelUpEffect()
    {
        if (OldLevel < StarSoulData.Level)
        {
            GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 2.5f;
        }

        StarSoulTable = Garrevex.DataInstance<Garrevex.Tab_StarSoulLevel>.Instance.GetDataById(OldLevel);
        if (null == StarSoulTable)
        {
            Speed = 100;
        }
        else
        {
            Speed = StarSoulTable.Exp * 2;
        }

        if (mStartSoulLevleUpPanel != null)
            mStartSoulLevleUpPanel.Show(false, -1);

        // Remembers the starting level so ShowLevelUpPanel can report it.
        LastLevel = OldLevel;
        IsShowExpEffect = true;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22023);
    }

    /// <summary>
    /// Shows the level-up panel once per animation, only when a start level was recorded and the
    /// data is now higher. The first call loads the prefab; later calls reuse it.
    /// </summary>
    void ShowLevelUpPanel()
    {
        if (LastLevel > 0 && LastLevel < StarSoulData.Level)
        {
            if (mStartSoulLevleUpPanel != null)
            {
                mStartSoulLevleUpPanel.Show(true, LastLevel);
            }
            else
            {
                // Copied, because the callback runs after LastLevel is reset to -1 below.
                int tempLvl = LastLevel;
                PrefabLoadTask tempLoadTask = new PrefabLoadTask("UI/StarSoul/StarSoulLevelUpPanel",
                    (curItem, param1, param2, param3) =>
                    {
                        mStartSoulLevleUpPanel = CheckAndAddComp<StartSoulLevleUpPanel>(curItem);
                        mStartSoulLevleUpPanel.Show(true, tempLvl);
                        UIChecker.SetParent(curItem, m_lvlRoot);
                        
                    }
                    , m_lvlRoot);
                GameManager.gameManager.ABManager.AddLoadTask(tempLoadTask);
            }
        }
        // Further level steps in the same animation find -1 and skip the panel, so a jump of
        // several levels shows it just once.
        LastLevel = -1;
    }

    void CleanUpLevelInfo()
    {
        LastLevel = -1;
        LevelUpEffect.SetActive(false);
        ExpLevelUpEffect.SetActive(false);
        for (int i = 0; i < LevelUpEffectArr.Length; i++)
        {
            LevelUpEffectArr[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Draws the real experience from the data without animating, clamped to 0 to 1. Example: 250
    /// of 1000 gives a bar at 0.25.
    /// </summary>
    void UpdateCurExp()
    {
        Garrevex.Tab_StarSoulLevel tbSoulLevel = Garrevex.DataInstance<Garrevex.Tab_StarSoulLevel>.Instance.GetDataById(StarSoulData.Level);
        if (tbSoulLevel == null)
        {
            return;
        }

        //最大数值
        long nTempMaxExp = tbSoulLevel.Exp;
        //实际数值
        long nTempExp = StarSoulData.Exp;

        float fRate = (float)(nTempExp) / nTempMaxExp;
        fRate = Mathf.Clamp01(fRate);
        ExpBar.Set(fRate, true);
        UIManager.SetLabel(ExpLabel, nTempExp.ToString() + "/[90D4FF]" + nTempMaxExp.ToString());
        ExpEffect.SetActive(fRate > float.Epsilon);

        // At the highest level there is no next row, so the bar shows full and the label is hidden.
        tbSoulLevel = Garrevex.DataInstance<Garrevex.Tab_StarSoulLevel>.Instance.GetDataById(StarSoulData.Level + 1);
        if (null == tbSoulLevel)
        {
            ExpBar.Set(1f, true);
            ExpEffect.SetActive(true);
            ExpLabel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Each effect is turned off and on so that it replays from the start even if it was still
    /// active.
    /// </summary>
    void PlayAttrEffect()
    {
        ExpLevelUpEffect.gameObject.SetActive(false);
        ExpLevelUpEffect.gameObject.SetActive(true);

        LevelUpEffect.gameObject.SetActive(false);
        LevelUpEffect.gameObject.SetActive(true);

        for (int i = 0; i < LevelUpEffectArr.Length; i++)
        {
            LevelUpEffectArr[i].gameObject.SetActive(false);
            LevelUpEffectArr[i].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Sums life, attack speed and defense over every unit with a level above 0, using unit level
    /// row ID times 100 plus level, so unit 3 at level 12 reads row 312. Attack comes from the
    /// pool's attribute data, not from the sum. Combat is set before the level check, so it updates
    /// even when the level row is missing.
    /// </summary>
    void UpdateAttr()
    {
        Garrevex.Tab_AttrPowerBase baseValue = Garrevex.DataInstance<Garrevex.Tab_AttrPowerBase>.Instance.GetDataById(48);
        int showCombat = (int)(GameManager.gameManager.PlayerDataPool.AttrData.StarSoulAttack * baseValue.Ratio);
        CombatList.SetCombat(showCombat, false);

        int starSoulAttack = 0;
        int starSoulLife = 0;
        int petAttackSpeed = 0;
        int petDefense = 0;
        Garrevex.Tab_StarSoulLevel curLevel = Garrevex.DataInstance<Garrevex.Tab_StarSoulLevel>.Instance.GetDataById(StarSoulData.Level);
        if (null == curLevel)
        {
            return;
        }

        //星魂的属性
        List<Garrevex.Tab_StarSoulUnitBase> baseList = Garrevex.DataInstance<Garrevex.Tab_StarSoulUnitBase>.Instance.ListData;
        for (int i = 0; i < baseList.Count; i++)
        {
            int nId = baseList[i].ID;
            int nLevel = StarSoulData.GetStarSoulLevel(nId);
            if (nLevel > 0)
            {
                Garrevex.Tab_StarSoulUnitLevel unitLevel = Garrevex.DataInstance<Garrevex.Tab_StarSoulUnitLevel>.Instance.GetDataById(nId * 100 + nLevel);
                if (unitLevel != null)
                {
                    // A unit on the battle list scales its values by the position row's multiple
                    // plus 1: a multiple of 0.2 turns 150 into 180, rounded for each unit before
                    // it is summed.
                    float multipler = 1f;
                    int pos = StarSoulData.IsHunJiangOnBattle(nId);
                    if (pos != -1)
                    {
                        Garrevex.Tab_HunJiangShangZhen tbInfo = Garrevex.DataInstance<Garrevex.Tab_HunJiangShangZhen>.Instance.GetDataById(pos);
                        if (tbInfo != null)
                            multipler = tbInfo.ShangZhenAttrmultiple + 1f;
                    }
                    starSoulLife += Mathf.RoundToInt((unitLevel.AttrValueList[1] * multipler));
                    petAttackSpeed += Mathf.RoundToInt((unitLevel.AttrValueList[2] * multipler));
                    petDefense += Mathf.RoundToInt((unitLevel.AttrValueList[3] * multipler));
                }
            }
        }

        starSoulAttack = GameManager.gameManager.PlayerDataPool.AttrData.StarSoulAttack;
        // Each total goes through the privilege adjustment for the ShenPu tag before it is shown.
        starSoulAttack = Utils.GetTeQuanAttrValue(Garrevex.EPropertyType.EProperty_StarSoulAttack, starSoulAttack, Games.GlobeDefine.EPrivilegeTagType.ShenPu);
        starSoulLife = Utils.GetTeQuanAttrValue(Garrevex.EPropertyType.EProperty_HpMax, starSoulLife, Games.GlobeDefine.EPrivilegeTagType.ShenPu);
        petAttackSpeed = Utils.GetTeQuanAttrValue(Garrevex.EPropertyType.EProperty_PMAttack, petAttackSpeed, Games.GlobeDefine.EPrivilegeTagType.ShenPu);
        petDefense = Utils.GetTeQuanAttrValue(Garrevex.EPropertyType.EProperty_PMDefence, petDefense, Games.GlobeDefine.EPrivilegeTagType.ShenPu);

        UIManager.SetLabel(AttackLabel, starSoulAttack.ToString());
        UIManager.SetLabel(LifeLabel, starSoulLife.ToString());
        UIManager.SetLabel(AttackSpeedLabel, petAttackSpeed.ToString());
        UIManager.SetLabel(DefenseLabel, petDefense.ToString());

        // The next-level hint shows the adjusted difference in AttackValue between the next and
        // the current row; at the top level there is no next row, so the hint is hidden.
        Garrevex.Tab_StarSoulLevel nextLevel = Garrevex.DataInstance<Garrevex.Tab_StarSoulLevel>.Instance.GetDataById(StarSoulData.Level + 1);
        if (nextLevel != null)
        {
            string NextAttack = UIManager.GetAttrValueStringIncOrDel(Utils.GetTeQuanAttrValue(Garrevex.EPropertyType.EProperty_StarSoulAttack, (nextLevel.AttackValue - curLevel.AttackValue), Games.GlobeDefine.EPrivilegeTagType.ShenPu), Garrevex.EPropertyType.EProperty_StarSoulAttack);
            NextAttack = string.Format("{0}", NextAttack);
            NextAttackLabel.gameObject.SetActive(true);
            UIManager.SetLabel(NextAttackLabel, NextAttack);
        }
        else
        {
            NextAttackLabel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Falls back to the table's first unit when the selected ID has no row; First throws if the
    /// table is empty.
    /// </summary>
    int GetShowFakeObjId()
    {
        int nId = StarSoulData.SelectId;

        if (Garrevex.DataInstance<Garrevex.Tab_StarSoulUnitBase>.Instance.GetDataById(nId) == null)
        {
            nId = Garrevex.DataInstance<Garrevex.Tab_StarSoulUnitBase>.Instance.ListData.First().ID;
        }
        return nId;
    }
    /// <summary>
    /// Rebuilds the preview only when the row's FakeObjId differs from the loaded model, so
    /// switching to a unit that shares a model just changes the name. Both arrow buttons are hidden
    /// on every call.
    /// </summary>
    void UpdateFakeObj(int nId)
    {
        ShowModelId = nId;
        Garrevex.Tab_StarSoulUnitBase tbInfo = Garrevex.DataInstance<Garrevex.Tab_StarSoulUnitBase>.Instance.GetDataById(nId);
        if (tbInfo == null)
        {
            return;
        }
        UIManager.SetLabel(Name, tbInfo.Name);

        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != tbInfo.FakeObjId)
        {
            FakeObj.initFakeObject(tbInfo.FakeObjId, GameManager.gameManager.ActiveScene.FakeObjTrans, Games.GlobeDefine.GameDefine_Globe.EFakeObjType.MainPlayer
            , -1, -1, -1, -1, -1, -1, -1, Games.GlobeDefine.EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, Games.FakeObject.MODEL_BG_TYPE.StarSoulBg
            , Games.FakeObject.RENDER_MODE.CAMERA, Games.FakeObject.ROTATE_TYPE.Manual);
            FakeObj.PlayLeisureAnim(true);
        }
        LeftBtn.SetActive(false);
        RightBtn.SetActive(false);
    }
    void UpdateRedPoint()
    {
        PetSoulRedPoint.SetActive(GameManager.gameManager.PlayerDataPool.PetSoulStoneData.CanShowRedPoint(2));
    }
    /// <summary>
    /// Each unit gives an owned skill when the player has it, or an unowned skill when not; the
    /// slots list owned skills first, then unowned ones, which are marked bNotOwn. Only rows
    /// flagged IsShowOnUI are kept.
    /// </summary>
    void UpdateSkill()
    {
        List<Garrevex.Tab_StarSoulSkill> tbListSkills = new List<Garrevex.Tab_StarSoulSkill>();
        List<Garrevex.Tab_StarSoulSkill> tbListExtSkills = new List<Garrevex.Tab_StarSoulSkill>();
        List<Garrevex.Tab_StarSoulUnitBase> baseList = Garrevex.DataInstance<Garrevex.Tab_StarSoulUnitBase>.Instance.ListData;
        for (int i = 0; i < baseList.Count; i++)
        {
            int nOwnSkillId = GetActiveSkillId(baseList[i].ID);
            int nNotOwnSkillId = GetUnActiveSkillId(baseList[i].ID);
            if (nOwnSkillId > 0)
            {
                Garrevex.Tab_StarSoulSkill tbSkill = Garrevex.DataInstance<Garrevex.Tab_StarSoulSkill>.Instance.GetDataById(nOwnSkillId);
                if (tbSkill != null)
                {
                    if(tbSkill.IsShowOnUI)
                    {
                        tbListSkills.Add(tbSkill);
                    }
                }
            }
            if (nNotOwnSkillId > 0)
            {
                Garrevex.Tab_StarSoulSkill tbSkill = Garrevex.DataInstance<Garrevex.Tab_StarSoulSkill>.Instance.GetDataById(nNotOwnSkillId);
                if (tbSkill != null)
                {
                    if (tbSkill.IsShowOnUI)
                    {
                        tbListExtSkills.Add(tbSkill);
                    }
                }
            }
        }

        // The first pass makes sure there are enough child slots, reusing existing children and
        // instantiating the rest; any children beyond the count are left as they are.
        int tempIdx = 0;
        int tempCount = tbListSkills.Count + tbListExtSkills.Count;
        for (int i = 0; i < tempCount; ++i)
        {
            GameObject curItem = null;
            if (tempIdx < SkillList.transform.childCount)
            {
                curItem = SkillList.transform.GetChild(tempIdx).gameObject;
            }
            else
            {
                //NGUITools.AddChild 和 NGUITools.Instantiate 处理父子关系之后都会调用Start;
                curItem = UnityEngine.Object.Instantiate(SkillUnitPrefab, SkillList.transform);
            }
            ++tempIdx;
            Skill script = CheckAndAddComp<Skill>(curItem);//组件不存在的时候会自动添加组建
        }

        // Fills slot i from the owned list, then, for i past its count, from the unowned list at i
        // minus that count.
        for (int i = 0; i < tempCount; ++i)
        {
            GameObject goSkill = SkillList.transform.GetChild(i).gameObject;
            Skill script = CheckAndAddComp<Skill>(goSkill);//组件不存在的时候会自动添加组建
            Garrevex.Tab_StarSoulSkill starSoulSkill = null;
            bool bNotOwn = false;
            if (i < tbListSkills.Count)
            {
                starSoulSkill = tbListSkills[i];
                goSkill.name = starSoulSkill.ID.ToString();
            }
            else
            {
                int nIndex = i - tbListSkills.Count;
                starSoulSkill = tbListExtSkills[nIndex];
                bNotOwn = true;
            }
            goSkill.name = starSoulSkill.ID.ToString();
            Garrevex.Tab_PassiveSkillBase tbPassiveSkill = Garrevex.DataInstance<Garrevex.Tab_PassiveSkillBase>.Instance.GetDataById(starSoulSkill.PassiveSkillId);
            // A skill with no passive skill row keeps whatever its slot showed before.
            if (tbPassiveSkill != null)
            {
                script.InitAttrSkill(tbPassiveSkill.Icon, bNotOwn, starSoulSkill.SkillLevel, false);
            }
        }
    }
    /// <summary>
    /// Returns -1 when the unit is not owned. Otherwise it returns the first SkillList entry
    /// unlocked at the unit's level, and any unlocked ExtSkillList entry overrides it, the last one
    /// winning. Example: level 10, SkillList unlocks at 1 and 5, Ext unlocks at 8 and 20 gives the
    /// Ext skill unlocking at 8.
    /// </summary>
    int GetActiveSkillId(int nId)
    {
        int nSkillId = -1;
        Garrevex.WELTATROStarSoulDataUnit soulStarSoul = StarSoulData.GetHunJiangUnit(nId);
        if (soulStarSoul == null)
        {
            return nSkillId;
        }
        Garrevex.Tab_StarSoulUnitBase tbBase = Garrevex.DataInstance<Garrevex.Tab_StarSoulUnitBase>.Instance.GetDataById(nId);
        if (tbBase == null)
        {
            return nSkillId;
        }
            
        for (int i = 0; i < tbBase.SkillList.Count; i++)
        {
            if (tbBase.SkillList[i] >= 0)
            {
                Garrevex.Tab_StarSoulSkill tbSkill = Garrevex.DataInstance<Garrevex.Tab_StarSoulSkill>.Instance.GetDataById(tbBase.SkillList[i]);
                if (tbSkill != null && tbSkill.UnLockLevel <= soulStarSoul.Level)
                {
                    nSkillId = tbBase.SkillList[i];
                    break;
                }
            }
        }

        for (int i = 0; i < tbBase.ExtSkillList.Count; i++)
        {
            if (tbBase.ExtSkillList[i] >= 0)
            {
                Garrevex.Tab_StarSoulSkill tbSkill = Garrevex.DataInstance<Garrevex.Tab_StarSoulSkill>.Instance.GetDataById(tbBase.ExtSkillList[i]);
                if (tbSkill != null && tbSkill.UnLockLevel <= soulStarSoul.Level)
                {
                    nSkillId = tbBase.ExtSkillList[i];
                }
            }
        }

        return nSkillId;
    }
    /// <summary>
    /// Only units the player lacks give a skill here: the first SkillList entry, whatever its
    /// unlock level.
    /// </summary>
    int GetUnActiveSkillId(int nId)
    {
        int nSkillId = -1;
        Garrevex.WELTATROStarSoulDataUnit soulStarSoul = StarSoulData.GetHunJiangUnit(nId);
        if (soulStarSoul != null)
        {
            return nSkillId;
        }
        Garrevex.Tab_StarSoulUnitBase tbBase = Garrevex.DataInstance<Garrevex.Tab_StarSoulUnitBase>.Instance.GetDataById(nId);
        if (tbBase == null)
        {
            return nSkillId;
        }
        nSkillId = tbBase.SkillList[0];
        return nSkillId;
    }
    /// <summary>
    /// Also called with null from OnStarSoulAttrEnable; the argument is not read.
    /// </summary>
    public void ShowTunSHiUI(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI((int)UIFuctionDefine.UIFUNCTION_STARSOUL_TUNSHI);
    }
    public void OnShowTipsBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        string title = StrDictionary.GetClientDictionaryString(11812);
        string str = StrDictionary.GetClientDictionaryString(11811);
        HelpTipsUI.OpenWaitBox(title, str, NGUIText.Alignment.Left);

    }
    public void OnPetSoulStoneBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        int nId = GameManager.gameManager.PlayerDataPool.PetSoulStoneData.GetFirstCanLevelUp(2);
        ShowPetSoulStoneUI(2, nId);
    }
    /// <summary>
    /// Attributes are recalculated only when the stone panel reports that an item was used.
    /// </summary>
    public void OnPetSoulStoneCloseOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        if(m_Logic != null)
        { 
            if(m_Logic.bHasUseItem)
            {
                UpdateAttr();
            }
            m_Logic.ClosePanel();
        }
    }
    /// <summary>
    /// Walks the table up to the shown unit and keeps the last earlier entry whose UnLockType is
    /// not 2. It returns -1 when the shown unit comes first, and the last eligible entry when the
    /// shown ID is not in the table.
    /// </summary>
    int GetLeftModelId()
    {
        int nId = -1;
        List<Garrevex.Tab_StarSoulUnitBase> baseList = Garrevex.DataInstance<Garrevex.Tab_StarSoulUnitBase>.Instance.ListData;
        for (int i = 0; i < baseList.Count; i++)
        {
            if (baseList[i].ID == ShowModelId)
            {
                break;
            }
            else
            {
                if (baseList[i].UnLockType != 2 )
                {
                    nId = baseList[i].ID;
                }
            }
        }
        return nId;
    }
    public void OnLeftBtnClick()
    {
        int nId = GetLeftModelId();
        if (nId < 0)
            return;
        UpdateFakeObj(nId);
    }
    /// <summary>
    /// Needs a level of 0 or more for the shown unit, and returns the first eligible entry after
    /// it. The shown unit is only found if it is itself eligible; otherwise the result is -1.
    /// </summary>
    int GetRightModelId()
    {
        int nId = -1;
        if (StarSoulData.GetStarSoulLevel(ShowModelId) < 0)
        {
            return nId;
        }
        bool bFind = false;
        List<Garrevex.Tab_StarSoulUnitBase> baseList = Garrevex.DataInstance<Garrevex.Tab_StarSoulUnitBase>.Instance.ListData;
        for (int i = 0; i < baseList.Count;  i++)
        {
            if(baseList[i].UnLockType !=2 )
            {
                if(bFind)
                {
                    nId = baseList[i].ID;
                    break;
                }
                if(baseList[i].ID == ShowModelId)
                {
                    bFind = true;
                }
            }
        }
        return nId;
    }
    public void OnRightBtnClick()
    {
        int nId = GetRightModelId();
        if (nId < 0)
            return;

        UpdateFakeObj(nId);
    }
    /// <summary>
    /// Previews a pending gain over the real bar: OldExp 400, gain 300, cap 1000 gives 0.7, and a
    /// gain of 900 clamps to 1. The label shows the gain in its own colour. A gain of 0 hides the
    /// preview and restores the plain label.
    /// </summary>
    public void SetAddExp(long nAddExp)
    {
        if (nAddExp == 0)
        {
            if (AddExpBar.gameObject.activeSelf)
            {
                AddExpBar.gameObject.SetActive(false);
            }
            UIManager.SetLabel(ExpLabel, OldExp.ToString() + "/[90D4FF]" + StarSoulTable.Exp.ToString());
            return;
        }
        if (!AddExpBar.gameObject.activeSelf)
        {
            AddExpBar.gameObject.SetActive(true);
        }

        float fTempRate = (float)(OldExp + nAddExp) / StarSoulTable.Exp;
        fTempRate = Mathf.Clamp01(fTempRate);
        AddExpBar.Set(fTempRate, true);
        UIManager.SetLabel(ExpLabel, OldExp.ToString() + "[34BA45]+" + nAddExp.ToString() + "[-]/[90D4FF]" + StarSoulTable.Exp.ToString());
    }

    UICommonRightDiamondTabs m_RightTabs;
    GameObject m_RightTweenRoot;
    UIProgressBar AddExpBar;
    UILabel m_PrivilegeStateLabel;
    /// <summary>
    /// Uses the first gift whose Type matches the privilege tag, and the RMB row from its first
    /// RmbIdList entry. A mission value above 0 picks one status string over the other. The button
    /// is shown only while the server level lies within WorldLvList[0] to WorldLvList[1] inclusive:
    /// for 50 to 80, level 80 shows it.
    /// </summary>
    void CheckPrivilege()
    {
        //判断积分
        Garrevex.Tab_IapGift2 tempIapGift = null;
        List<Garrevex.Tab_IapGift2> tempGiftList = Garrevex.DataInstance<Garrevex.Tab_IapGift2>.Instance.ListData;
        for (int i = 0; i < tempGiftList.Count; ++i)
        {
            Garrevex.Tab_IapGift2 curGift = tempGiftList[i];
            if (curGift.Type == (int)Garrevex.RedPacketRedBarTag.PrivilegeStateTag)
            {
                tempIapGift = curGift;
                break;
            }
        }
        if (tempIapGift == null)
        {
            return;
        }
        
        Garrevex.Tab_RMB tempRmb = Garrevex.DataInstance<Garrevex.Tab_RMB>.Instance.GetDataById(tempIapGift.RmbIdList[0]);
        if (tempRmb == null)
        {
            return;
        }
        int nPrivilegeState = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Garrevex.EMissionDataId)tempRmb.MDId);
        m_PrivilegeStateLabel.text = (nPrivilegeState > 0) ? StrDictionary.GetClientDictionaryString(40000032) : StrDictionary.GetClientDictionaryString(40000031);
        //判断世界等级
        int serverLevel = GameManager.gameManager.PlayerDataPool.ServerLevel;
        bool bState = serverLevel >= tempIapGift.WorldLvList[0] && serverLevel <= tempIapGift.WorldLvList[1];
        GetAttrList().m_lstUIButton[7].gameObject.SetActive(bState);
    }
    void OnClickPrivilege()
    {
        // The tab is cached before ShowUI so that the privilege UI can open on that tab.
        UIManager.AddCacheUIInfoToUI((int)UIFuctionDefine.UIFUNCTION_PrivilegeState, (int)Garrevex.DaoFunctionEnum.RedBarStageInfoTab);
        UIManager.ShowUI((int)UIFuctionDefine.UIFUNCTION_PrivilegeState);
    }

    #endregion
}
