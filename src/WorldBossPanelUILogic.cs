/*
 * Drives a world-boss selection panel. A scrollable grid of boss rows sits on the left; the right
 * side shows the selected boss's preview model, drop items, attention mark, tire counter and
 * first-kill note. Awake caches UI parts from fixed transform paths and the attribute list, builds
 * rows from the boss table filtered by class, player level and the hide-no-drop preference, then
 * selects a default row. Selecting a row sets CurSelectId and rebuilds the right side; server
 * events for boss state and attention refresh only the matching row. Update ticks the countdown
 * labels held in m_DicCountDown and replays the model's show skill on a timer. Row objects are
 * reused and named by boss id, and every handler parses that name back, so a row's name is its
 * only link to the data.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Games.Animation_Modle;
using Garrevex;
using UnityEngine;

#endregion

internal class WorldBossPanelUILogic : ComponentBase
{
    #region Member fields

    /// <summary>
    /// Found as a child of the grid itself, so InitUnitList reuses and renames it like any other
    /// row; it is also the template cloned when the grid has fewer children than rows to show.
    /// </summary>
    private GameObject UnitPrefab = null;

    /// <summary>
    /// Rows no longer needed are parked (inactive, named "-1") rather than destroyed, so the child
    /// count only grows.
    /// </summary>
    private UIGrid UnitList = null;

    private UIScrollView ScrollView = null;

    /// <summary>
    /// Kept disabled; SelectMonster positions the list by setting the scroll offset instead.
    /// </summary>
    private UICenterOnChild CenterOnChild = null;

    /// <summary>
    /// Shows remaining/needed tire count for the selected boss, written by InitTirelabel.
    /// </summary>
    private UILabel TireLabel = null;

    /// <summary>
    /// Visible only while the selected boss has an empty kill list.
    /// </summary>
    private UILabel Notice = null;

    private GameObject DropPanel = null;
    private UIScrollView m_AwardItemSV = null;
    private UIGrid m_AwardItemGrid = null;
    private GameObject m_AwardItem = null;

    private GameObject AttentionSprite = null;

    /// <summary>
    /// Shown when the player is more than 100 levels above the selected boss, the same threshold
    /// used for the NoDrap row mark and the hide-no-drop filter.
    /// </summary>
    private GameObject LevelTip = null;

    private UILabel FirstKillTipLabel = null;
    /// <summary>
    /// Full text of FirstKillTipLabel as last set with a first-killer link; PlayerBtnOnClick passes
    /// it to ChatTool to locate the link. It is only assigned when a first killer is listed.
    /// </summary>
    string m_Url1;

    public UITexture FakeObjTexture = null;

    private UILabel[] AttrValue = null;

    private GameObject KillInfoPanel = null;

    /// <summary>
    /// Five fixed labels, so the kill panel lists at most five kills.
    /// </summary>
    private UILabel[] KillList = null;

    private GameObject HideNoDropSp = null;

    private GameObject BossBtn = null;

    /// <summary>
    /// Matched against Class / 100 of each boss row in integer division; with the value 1 set in
    /// Awake, only bosses whose Class is 100 to 199 are listed.
    /// </summary>
    private int CurClassId = -1;
    /// <summary>
    /// Boss id that drives the right panel, the attention toggle, the kill panel and the goto
    /// request.
    /// </summary>
    private int CurSelectId = -1;
    /// <summary>
    /// Suppresses the click sound for the first selection, which SelectMonster makes without user
    /// input.
    /// </summary>
    private bool IsFirst = true;

    /// <summary>
    /// Read from the data pool on every access rather than cached.
    /// </summary>
    private WorldBossData BossData { get { return GameManager.gameManager.PlayerDataPool.WorldBossData; } }

    /// <summary>
    /// Created lazily by InitModel and kept for the panel's life; it is only reinitialized when the
    /// selected boss needs a different FakeObjID.
    /// </summary>
    private FakeObject FakeObj = null;
    /// <summary>
    /// Time.time threshold; UpdateAnima does nothing until the clock passes it. It is set 2 seconds
    /// ahead on selection and 8 seconds ahead after each play.
    /// </summary>
    private float AnimaTime = 0;
    // 动画控制器
    private AnimationLogic AnimaLogic = null;
    /// <summary>
    /// Mirrors PlayerPreferenceData.SelectHideNoDrop; it is read in Awake and written back on every
    /// toggle.
    /// </summary>
    private bool IsHideNoDrop = false;
    /// <summary>
    /// True when a guide was active at the last enable; SelectMonster then treats the player as
    /// level 105. OnGotoBtnClick clears it.
    /// </summary>
    private bool bGuideing = false;

    #endregion

    #region Base methods

    public override void Awake()
    {
        // Five string ids, matching the five values InitBossInfoPanel puts in m_AttrNum; both
        // lists go to ShowBossAttrTips together.
        m_StrId.Add(0);
        m_StrId.Add(30);
        m_StrId.Add(31);
        m_StrId.Add(5);
        m_StrId.Add(6);

        // Must run first, because every later step reads the fields it fills.
        InitAttribute();
        InitButton();

        CurClassId = 1;
        CurSelectId = 1;


        // Read before InitUnitList, whose filter depends on it.
        IsHideNoDrop = PlayerPreferenceData.SelectHideNoDrop;
        ResetNoDrop();

        // The grid's Reposition orders rows with the transform overload of OnCustomCompare,
        // matching the level sort InitUnitList applies to the data list.
        UnitList.sorting = UIGrid.Sorting.Custom;
        UnitList.onCustomSort = OnCustomCompare;

        InitUnitList();

        // OnEnable is called by hand here; it registers the event handlers and builds the right
        // panel for boss id 1. Start then picks the default row, which rebuilds it again.
        OnEnable();
        Start();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitAttribute()
    {
        AttributeList attrList = GetAttrList();
        // The attribute list must hold the award scroll view, award grid and award item template
        // at indexes 0, 1 and 2.
        m_AwardItemSV = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_AwardItemGrid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_AwardItem = attrList.m_lstGameObj[2];

        ScrollView = transform.Find("LeftRoot/LeftList/Scroll View").GetComponent<UIScrollView>();
        UnitList = ScrollView.transform.Find("List").GetComponent<UIGrid>();
        CenterOnChild = UnitList.transform.GetComponent<UICenterOnChild>();
        CenterOnChild.enabled = false;
        UnitPrefab = UnitList.transform.Find("UnitPrefab").gameObject;

        TireLabel = transform.Find("RightBottomRoot/Tire").GetComponent<UILabel>();
        Notice = transform.Find("LeftRoot/KillInfoPanel/Notice").GetComponent<UILabel>();
        DropPanel = transform.Find("RightRoot/DropPanel").gameObject;
        AttentionSprite = transform.Find("RightRoot/Attention/AttentionSprite").gameObject;
        LevelTip = transform.Find("Tip").gameObject;


        FirstKillTipLabel = transform.Find("FirstKillTip").GetComponent<UILabel>();
        // The first-kill label doubles as a button; the click resolves which url in its text lies
        // under the pointer.
        EventDelegate.Add(FirstKillTipLabel.GetComponent<UIButton>().onClick, PlayerBtnOnClick);

        KillInfoPanel = transform.Find("LeftRoot/KillInfoPanel").gameObject;
        KillList = new UILabel[5];
        KillList[0] = transform.Find("LeftRoot/KillInfoPanel/InfoList/Desc1").GetComponent<UILabel>();
        KillList[1] = transform.Find("LeftRoot/KillInfoPanel/InfoList/Desc2").GetComponent<UILabel>();
        KillList[2] = transform.Find("LeftRoot/KillInfoPanel/InfoList/Desc3").GetComponent<UILabel>();
        KillList[3] = transform.Find("LeftRoot/KillInfoPanel/InfoList/Desc4").GetComponent<UILabel>();
        KillList[4] = transform.Find("LeftRoot/KillInfoPanel/InfoList/Desc5").GetComponent<UILabel>();

        HideNoDropSp = transform.Find("LeftBottomRoot/Disappear/Sprite").gameObject;
    }

    private void InitButton()
    {
        AttributeList attrList = GetAttrList();
        // Fixed indexes into the button list; the object at index 1 is also kept as BossBtn, whose
        // position InitBossInfoPanel logs.
        BossBtn = attrList.m_lstUIButton[1].gameObject;
        EventDelegate.Add(attrList.m_lstUIButton[1].onClick, OnBossInfoBtnClick);
        EventDelegate.Add(attrList.m_lstUIButton[3].onClick, OnKillInfoPanelBtnClick);
        EventDelegate.Add(attrList.m_lstUIButton[4].onClick, OnCloseKillInfoBtnClick);
        EventDelegate.Add(attrList.m_lstUIButton[5].onClick, OnGotoBtnClick);
        EventDelegate.Add(attrList.m_lstUIButton[6].onClick, OnAttentionBtnClick);
        EventDelegate.Add(attrList.m_lstUIButton[8].onClick, OnSelectNoDropBtnClick);
    }

    private void Start()
    {
        SelectMonster();
    }

    public override void OnEnable()
    {
        // Re-evaluated on every enable, so a guide that starts while the panel is closed is seen
        // on the next opening.
        bGuideing = GameManager.gameManager.GuideManager.ActiveGuide != null;
        UIAnimationUtil.Animation_7(DropPanel.gameObject, 40f, 0.15f);

        // On the call from Awake this is still null; InitRightPanel below creates the model.
        if (FakeObj != null)
        {
            FakeObj.ShowFakeObj();
        }

        InitRightPanel();

        // Paired with the unregistrations in OnDisable, so events reach the panel only while it is
        // enabled.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention);
    }

    public override void OnDestroy()
    {
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(true);
        }
    }

    public override void Update()
    {
        UpdateCountDownTime();
        UpdateAnima();
    }

    #endregion

    #region Event handling

    /// <summary>
    /// Row click handler, also called by SelectMonster for the default row. The row name is parsed
    /// as the boss id; names that are not numbers, parked rows named "-1" and ids with no table row
    /// are ignored.
    /// </summary>
    public void OnBossUnitBtnClick(GameObject go)
    {
        int bossId = -1;
        if (!int.TryParse(go.name, out bossId))
        {
            return;
        }
        if (bossId < 0)
        {
            return;
        }
        Tab_WorldBoss worldBosstData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(bossId);
        if (worldBosstData == null)
        {
            return;
        }
        if (!IsFirst)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        }
        IsFirst = false;
        // Every row is reset to unselected first, so only the clicked row ends up selected.
        ClearAllButton();
        SetButtonSelect(go.transform, true, BossData.IsBossDie(bossId));
        CurSelectId = bossId;
        InitRightPanel();

        // The model's show-skill animation starts about 2 seconds after selection, provided the
        // model has loaded by then.
        AnimaTime = Time.time + 2;
    }

    public void OnBossInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        InitBossInfoPanel();
    }

    public void OnKillInfoPanelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        InitKillInfoPanel();
    }

    public void OnCloseKillInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        UIAnimationUtil.CommonCloseUI(KillInfoPanel, CloseKillInfoPanel, null, false, null);
    }

    private void CloseKillInfoPanel()
    {
        KillInfoPanel.SetActive(false);
    }

    public void OnGotoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        // Travel is requested for the current selection, then the close event is fired and the
        // guide flag cleared, so later default selections use the real player level.
        BossData.RequestGotoWorldBoss(CurSelectId, null);

        CEventManager.Instance.FireEvent(EEventType.Event_CloseBottomRightMenuByWorldBoss, null);

        bGuideing = false;
    }

    private void EnterAutoCombar(params object[] param)
    {
        Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
    }

    public void OnAttentionBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        // Sends the opposite of the current attention state. Nothing changes locally here; the row
        // and right panel refresh in UpdateWorldBossAttention when that event fires.
        bool add = !BossData.IsAttentioned(CurSelectId);
        CG_AttentionWorldBoss_Ask msg = new CG_AttentionWorldBoss_Ask();
        msg.BossId = CurSelectId;
        msg.Add = add;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void OnSelectNoDropBtnClick()
    {
        // The toggle is saved to preferences, the rows are rebuilt and a default row is
        // reselected, since the current one may now be hidden.
        IsHideNoDrop = !IsHideNoDrop;
        PlayerPreferenceData.SelectHideNoDrop = IsHideNoDrop;
        ResetNoDrop();
        InitUnitList();
        SelectMonster();
    }
    #endregion

    #region Inner methods

    /// <summary>
    /// Lists bosses whose Class / 100 equals CurClassId and whose LevelLimit is at most the player
    /// level. With hide-no-drop on, it also leaves out bosses more than 100 levels below the
    /// player: with the player at 250, a level 149 boss (101 below) is hidden and a level 150 boss
    /// stays. Bosses with no role row always pass that filter.
    /// </summary>
    private void InitUnitList()
    {
        List<Tab_WorldBoss> list = new List<Tab_WorldBoss>();

        // Cleared so it holds only labels of rows built in this pass; ResetUnit re-adds the label
        // of each dead boss.
        m_DicCountDown.Clear();

        int mainPlayerLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        int nUnitChildIndex = 0;
        List<Tab_WorldBoss> vAllWorldBossList = Garrevex.DataInstance<Garrevex.Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < vAllWorldBossList.Count; ++i)
        {
            if (vAllWorldBossList[i].Class / 100 == CurClassId
                && mainPlayerLevel >= vAllWorldBossList[i].LevelLimit)
            {
                Tab_RoleBaseAttr roleBaseAttr = Garrevex.DataInstance<Garrevex.Tab_RoleBaseAttr>.Instance.GetDataById(vAllWorldBossList[i].Param);
                if (roleBaseAttr == null || !IsHideNoDrop)
                    list.Add(vAllWorldBossList[i]);
                else
                {
                    if (mainPlayerLevel - roleBaseAttr.Level <= 100)
                        list.Add(vAllWorldBossList[i]);
                }
            }
        }

        // Ascending role level, so children end up in level order; SelectMonster depends on that
        // order when it stops at the first boss above the player.
        if (list.Count > 0)
        {
            list.Sort(OnCustomCompare);
        }


        for (int i = 0; i < list.Count; i++)
        {
            GameObject units = null;
            // Existing children are reused by index, and new ones are cloned only when the list
            // outgrows the grid.
            if (nUnitChildIndex < UnitList.transform.childCount)
            {
                units = UnitList.transform.GetChild(nUnitChildIndex).gameObject;
                units.SetActive(true);
            }
            if (units == null)
            {
                units = UnityEngine.Object.Instantiate<GameObject>(UnitPrefab);
                // The clone is parented first and its local transform reset, so it starts at the
                // grid origin before Reposition places it.
                units.transform.parent = UnitList.transform;
                units.transform.localPosition = Vector3.zero;
                units.transform.localRotation = Quaternion.identity;
                units.transform.localScale = Vector3.one;
            }
            // Assignment rather than adding a handler, so reusing a row never stacks duplicate
            // handlers.
            UIEventListener.Get(units).onClick = OnBossUnitBtnClick;
            // The boss id becomes the row name, which is the key every handler parses back.
            units.name = list[i].Id.ToString();
            ResetUnit(units.transform, list[i]);

            ++nUnitChildIndex;
        }

        // The two loops cover every child, so after a rebuild every child name is numeric, which
        // ClearAllButton's int.Parse relies on.
        for (int i = nUnitChildIndex; i < UnitList.transform.childCount; ++i)
        {
            Transform unit = UnitList.transform.GetChild(i);
            unit.gameObject.SetActive(false);
            unit.name = "-1";
        }

        UnitList.Reposition();
    }

    /// <summary>
    /// Refreshes one row from its boss data. A boss counts as alive when its respawn time is
    /// earlier than the current server time (timeFlag). Alive rows show the Alive name and a
    /// full-color icon; dead rows show the Die name, a countdown and a grayed icon.
    /// </summary>
    private void ResetUnit(Transform trans, Tab_WorldBoss vData)
    {
        if (vData == null)
        {
            return;
        }
        int mainPlayerLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;

        Tab_RoleBaseAttr roleBaseAttr = Garrevex.DataInstance<Garrevex.Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
        // Without a role row, the method returns before touching the row, which keeps its previous
        // look.
        if (roleBaseAttr == null)
            return;
        int monsterLevel = roleBaseAttr.Level;

        long time = BossData.GetBossRespawnTime(vData.Id);
        bool timeFlag = time < ServerTimeHelper.CurServerTime;
        UILabel labelCache = null;

        // Selection state is reapplied because the row may be a reused child that last showed
        // another boss.
        SetButtonSelect(trans, CurSelectId == vData.Id, !timeFlag);

        Transform child = trans.Find("Alive");
        if (child != null)
        {
            child.gameObject.SetActive(timeFlag);
            if (timeFlag)
            {
                Transform childLabel = child.Find("Name");
                if (childLabel != null)
                {
                    labelCache = childLabel.GetComponent<UILabel>();
                    StringBuilder strBuilder = MyStrBuilder.Get();
                    // The text reads as name, "Lv." and level with no separator, for example
                    // "BossLv.80".
                    strBuilder.Append(roleBaseAttr.Name);
                    strBuilder.Append("Lv.");
                    strBuilder.Append(roleBaseAttr.Level);
                    string strName = strBuilder.ToString();
                    MyStrBuilder.Recycle(strBuilder);
                    UIManager.SetLabel(labelCache, strName);
                }
            }
        }

        child = trans.Find("Die");
        if (child != null)
        {
            child.gameObject.SetActive(!timeFlag);
            if (!timeFlag)
            {
                Transform childLabel = child.Find("Name");
                if (childLabel != null)
                {
                    labelCache = childLabel.GetComponent<UILabel>();
                    StringBuilder strBuilder = MyStrBuilder.Get();
                    strBuilder.Append(roleBaseAttr.Name);
                    strBuilder.Append("Lv.");
                    strBuilder.Append(roleBaseAttr.Level);
                    string strName = strBuilder.ToString();
                    MyStrBuilder.Recycle(strBuilder);
                    UIManager.SetLabel(labelCache, strName);
                }
            }
        }

        child = trans.Find("Attention");
        if (child != null)
        {
            bool isAttentioned = BossData.IsAttentioned(vData.Id);
            child.gameObject.SetActive(isAttentioned);
        }

        child = trans.Find("CountDown");
        if (child != null)
        {
            child.gameObject.SetActive(!timeFlag);
            if (!timeFlag)
            {
                labelCache = child.GetComponent<UILabel>();
                if (labelCache != null)
                {
                    UIManager.SetLabel(labelCache, UITool.GetLeftTimeString(time));
                }
                // Each boss's countdown label is registered once; UpdateCountDownTime ticks it
                // until the boss respawns.
                if (!m_DicCountDown.ContainsKey(vData.Id))
                {
                    m_DicCountDown.Add(vData.Id, labelCache);
                }
            }
        }

        child = trans.Find("Icon");
        if (child != null)
        {
            GrayUISprite sprite = child.GetComponent<GrayUISprite>();
            UIManager.SetSprite(sprite, vData.Icon);

            if (timeFlag)
            {
                sprite.ClearGray();
            }
            else
            {
                sprite.SetGray();
            }
        }

        child = trans.Find("Danger");
        if (child != null)
        {
            // Danger appears when the boss is more than 50 levels above the player: at player
            // level 100 it shows for a level 151 boss but not for a level 150 one.
            child.gameObject.SetActive(mainPlayerLevel < monsterLevel - 50);
        }
        child = trans.Find("NoDrap");
        if (child != null)
        {
            // The NoDrap mark uses the same more-than-100-below rule as the hide-no-drop filter
            // and LevelTip.
            child.gameObject.SetActive(mainPlayerLevel - 100 > monsterLevel);
        }
        child = trans.Find("HighReward"); // 该字段不再使用
        if (child != null)
        {
            child.gameObject.SetActive(false);
        }
        child = trans.Find("Type");
        if (child != null)
        {
            // AwardType 1 shows Type and AwardType 0 shows Type2; any other value shows neither.
            child.gameObject.SetActive(vData.AwardType == 1);
        }
        child = trans.Find("Type2");
        if (child != null)
        {
            child.gameObject.SetActive(vData.AwardType == 0);
        }
    }

    /// <summary>
    /// The selected row's button is disabled so it cannot be clicked again. Its background shows
    /// Select, or else DieButton or UnSelect depending on bDie, and the icon alpha is 1 when
    /// selected and 0.7 otherwise.
    /// </summary>
    private void SetButtonSelect(Transform trans, bool bSelect, bool bDie)
    {
        UIButton button = trans.GetComponent<UIButton>();
        if (button != null)
        {
            button.isEnabled = !bSelect;
        }

        Transform child = trans.Find("Bg");
        if (child != null)
        {
            Transform childb = child.Find("Select");
            if (childb != null)
            {
                childb.gameObject.SetActive(bSelect);
            }
            childb = child.Find("UnSelect");
            if (childb != null)
            {
                childb.gameObject.SetActive(!bSelect && !bDie);
            }
            childb = child.Find("DieButton");
            if (childb != null)
            {
                childb.gameObject.SetActive(!bSelect && bDie);
            }
        }
        child = trans.Find("ButtonSelect");
        if (child != null)
        {
            child.gameObject.SetActive(bSelect);
        }
        child = trans.Find("Icon");
        if (child != null)
        {
            UISprite sprite = child.GetComponent<UISprite>();
            if (sprite != null)
            {
                Color clr = sprite.color;
                clr.a = bSelect ? 1 : 0.7f;
                sprite.color = clr;
            }
        }
    }

    /// <summary>
    /// Only the row named with the changed boss id is rebuilt; the open kill panel is refilled, and
    /// it always shows the kills of CurSelectId.
    /// </summary>
    private void UpdateWorldBossState(int nBossId)
    {
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform units = UnitList.transform.GetChild(i);
            int buttonId = -1;
            if (int.TryParse(units.name, out buttonId))
            {
                if (buttonId == nBossId)
                {
                    Tab_WorldBoss worldBosstData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(buttonId);
                    if (worldBosstData != null)
                    {
                        ResetUnit(units, worldBosstData);
                    }
                }
            }
        }

        if (KillInfoPanel.activeSelf)
        {
            InitKillInfoPanel();
        }
    }

    private void UpdateWorldBossAttention(int nBossId, bool bAdd)
    {
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform units = UnitList.transform.GetChild(i);
            int buttonId = -1;
            if (int.TryParse(units.name, out buttonId))
            {
                if (buttonId == nBossId)
                {
                    Tab_WorldBoss worldBosstData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(buttonId);
                    if (worldBosstData != null)
                    {
                        ResetUnit(units, worldBosstData);
                    }
                }
            }
        }

        // The right panel is rebuilt only for the current boss, which updates its attention
        // sprite.
        if (nBossId == CurSelectId)
        {
            InitRightPanel();
        }

        // 弹提示
        if (bAdd)
        {
            MessageBoxLogic.OpenOKBox(StrDictionary.GetClientDictionaryString(11158));
        }
        else
        {
            MessageTipManager.ShowTips(11169);
        }
    }

    /// <summary>
    /// Model first, then drop panel, then tire label; each one looks up CurSelectId on its own and
    /// returns early when the table has no row.
    /// </summary>
    private void InitRightPanel()
    {
        InitModel();

        InitDropPanel();

        InitTirelabel();
    }

    private void InitTirelabel()
    {
        Tab_WorldBoss data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (data != null)
        {
            int need = 0;
            // The call returns the current count and outputs the needed total; the label shows
            // need minus count over need, so need 5 with count 2 gives "3/5". A result of zero or
            // less is wrapped in a color tag.
            int c = BossData.GetWorldBossTireCount(data.Tired, out need);
            int left = need - c;

            string strNum = null;
            if (left <= 0)
            {
                strNum = ChatTool.SetTextColor("[F93F4C]", left.ToString());
            }
            else
            {
                strNum = left.ToString();
            }

            StringBuilder strBuilder = MyStrBuilder.Get();
            strBuilder.Append(strNum);
            strBuilder.Append("/");
            strBuilder.Append(need);
            strBuilder.ToString();

            UIManager.SetLabel(TireLabel, ChatTool.SetTextColor("[FBFFFF]", strNum + "/" + need.ToString()));
        }
    }

    private void InitModel()
    {
        Tab_WorldBoss data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (data == null)
        {
            return;
        }

        if (FakeObj == null)
        {
            FakeObj = new FakeObject();
        }

        // The model is rebuilt only when none exists or the boss uses a different FakeObjID;
        // reselecting a boss with the same id keeps the loaded model.
        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != data.FakeObjID)
        {
            AnimaLogic = null;
            FakeObj.initFakeObject(data.FakeObjID,
                                        GameManager.gameManager.ActiveScene.FakeObjTrans,
                                        GameDefine_Globe.EFakeObjType.MainPlayer,
                                        -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1,
                                        MODEL_BG_TYPE.WORLD_BOSS, RENDER_MODE.CAMERA, ROTATE_TYPE.NONE);
        }
    }

    /// <summary>
    /// Fills the award grid from ShowItemIDList, skipping negative ids. Each shown item takes the
    /// next slot by index, and slots from that index on are deactivated; the list [101, -1, 205]
    /// uses slots 0 and 1. It then sets the attention mark, the level tip and the first-kill note.
    /// </summary>
    private void InitDropPanel()
    {
        Tab_WorldBoss data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (data == null)
        {
            return;
        }

        Tab_RoleBaseAttr roleBaseAttr = Garrevex.DataInstance<Garrevex.Tab_RoleBaseAttr>.Instance.GetDataById(data.Param);
        if (roleBaseAttr == null)
            return;
        int index = 0;
        for (int i = 0; i < data.ShowItemIDList.Count; i++)
        {
            int itemID = data.ShowItemIDList[i];
            if (itemID >= 0)
            {
                GameObject dropItemObj = UITool.GetOrCreateGo(index, m_AwardItemGrid.transform, m_AwardItem);

                //物品
                CItem temp = new CItem();
                // A fresh item per slot, cleared and given only its id, is what UIItemCtrl
                // displays; the click setup below gives it no buttons or get path.
                temp.CleanUp();
                temp.ItemId = itemID;
                UIItemCtrl uiItem = this.CheckAndAddComp<UIItemCtrl>(dropItemObj, true, null);
                uiItem.ChangeItem(temp, Utils.GetBitNumOfItemShowTypeList(3401));
                uiItem.SetBtnOnClickNoneBtnAndNoneGetPath();
                index++;
            }
        }
        UITool.SetChildActiveFalse(index, m_AwardItemGrid.transform);
        m_AwardItemGrid.Reposition();
        m_AwardItemSV.ResetPosition();

        // 收藏标记
        bool attentioned = BossData.IsAttentioned(CurSelectId);
        AttentionSprite.SetActive(attentioned);

        // 过低等级提示
        bool LevelFlag = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level - roleBaseAttr.Level > 100;
        LevelTip.SetActive(LevelFlag);

        // 出现首杀标记
        bool showFirstKill = false;
        // The server open date is cut to midnight, and config row 8003's Param is added as days.
        // The first-kill note shows while now is before that moment, or always when Param is -1:
        // open on day D with Param 7 shows it until the start of day D+7.
        DateTime dt = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year,GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
        Tab_ClientConfig config = DataInstance<Tab_ClientConfig>.Instance.GetDataById(8003);
        if (config.Param != -1)
        {
            DateTime dateeTime = dt.AddDays(config.Param);
            DateTime timeNow = ServerTimeHelper.GetCurDateTime();
            if (dateeTime > timeNow)
            {
                showFirstKill = true;
            }
        }
        else
        {
            showFirstKill = true;
        }

        if (showFirstKill)
        {
            // With at least one first killer, the text embeds a url of the form "0_" plus the
            // first killer's guid around their underlined name; PlayerBtnOnClick splits that url
            // at '_'.
            WELTATROBossFirstKillInfo info = BossData.GetBossFirstKillInfo(CurSelectId);
            if (info.KillUsers != null && info.KillUsers.Count >= 1)
            {
                StringBuilder strBuilder = MyStrBuilder.Get();
                strBuilder.Append("[url=0_");
                strBuilder.Append(info.KillUsers[0].Guid);
                strBuilder.Append("][u]");
                strBuilder.Append(info.KillUsers[0].UserName);
                strBuilder.Append("[/u][/url]");
                string url = strBuilder.ToString();
                MyStrBuilder.Recycle(strBuilder);
                FirstKillTipLabel.text = StrDictionary.GetClientDictionaryString(30001102, url);
                m_Url1 = FirstKillTipLabel.text;
            }
            else
            {
                FirstKillTipLabel.text = StrDictionary.GetClientDictionaryString(30001104);
            }
            FirstKillTipLabel.gameObject.SetActive(true);
        }
        else
        {
            FirstKillTipLabel.gameObject.SetActive(false);
        }
    }

    private void InitBossInfoPanel()
    {
        Tab_WorldBoss data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (data == null)
        {
            return;
        }
        // Rebuilt on each open in a fixed order of five values, matching the five ids added to
        // m_StrId in Awake; the tip opens at the fixed m_AttrTipPos.
        m_AttrNum.Clear();
        m_AttrNum.Add(data.MaxHP);
        m_AttrNum.Add(data.PAttack);
        m_AttrNum.Add(data.PMDefense);
        m_AttrNum.Add(data.Hit);
        m_AttrNum.Add(data.Dodge);
        LogModule.DebugLog(UIRoot.list[0].transform.InverseTransformPoint(BossBtn.transform.position));
        Singleton<TipsManager>.Instance.ShowBossAttrTips(m_AttrTipPos, m_StrId, m_AttrNum, StrDictionary.GetClientDictionaryString(2050000));
    }

    private void InitKillInfoPanel()
    {
        KillInfoPanel.gameObject.SetActive(true);
        List<WELTATROBossKillInfo> list = BossData.GetBossKillInfo(CurSelectId);
        if (list == null)
            return;
        if (list.Count <= 0)
        {
            Notice.gameObject.SetActive(true);
            UIManager.SetLabel(Notice, StrDictionary.GetClientDictionaryString(11172));
        }
        else
        {
            Notice.gameObject.SetActive(false);
        }
        // The list is read from its last entry backwards: with 7 kills the labels show entries 6
        // to 2, and with 2 kills the labels after the second are hidden.
        int oriIndex = list.Count - 1;
        for (int i = 0; i < KillList.Length; i++)
        {
            if (oriIndex < 0)
            {
                KillList[i].gameObject.SetActive(false);
            }
                
            else
            {
                KillList[i].gameObject.SetActive(true);
                UIManager.SetLabel(KillList[i], StrDictionary.GetClientDictionaryString(11157, list[oriIndex].KillerName));
                Transform child = KillList[i].transform.Find("Time");
                if (child != null)
                {
                    UIManager.SetLabel(child.GetComponent<UILabel>(), UITool.GetWorldBossKillTime(list[oriIndex].KillTime));
                }
                oriIndex--;
            }
        }
    }

    /// <summary>
    /// int.Parse is applied to every child name; InitUnitList names all children with numbers.
    /// </summary>
    private void ClearAllButton()
    {
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform trans = UnitList.transform.GetChild(i);
            SetButtonSelect(trans, false, BossData.IsBossDie(int.Parse(trans.name)));
        }
    }

    /// <summary>
    /// For each active countdown label: once the respawn time passes, the whole row is reset
    /// through the label's parent (CountDown is a direct child of the row), which hides the label
    /// so later ticks skip it; otherwise the remaining time text is refreshed.
    /// </summary>
    private void UpdateCountDownTime()
    {
        foreach (int key in m_DicCountDown.Keys)
        {
            UILabel label = m_DicCountDown[key];
            if (label.gameObject.activeSelf)
            {
                long time = BossData.GetBossRespawnTime(key);
                if (time < ServerTimeHelper.CurServerTime)
                {
                    Tab_WorldBoss data = Garrevex.DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(key);
                    if (data != null)
                    {
                        ResetUnit(label.transform.parent, data);
                    }
                }
                else
                {
                    UIManager.SetLabel(label, UITool.GetLeftTimeString(time));
                }
            }
        }
    }

    /// <summary>
    /// Chooses the default row by walking active rows in level order and keeping the last one whose
    /// boss level is not above the player, stopping at the first one above. With rows at 80, 100
    /// and 120 and a player at 110, row 100 is chosen. During a guide the player level is taken as
    /// 105.
    /// </summary>
    private void SelectMonster()
    {
        ScrollView.ResetPosition();

        GameObject selectObj = null;
        float yValue = 0;
        int mainPlayerLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        if (bGuideing)
        {
            mainPlayerLevel = 105;
        }
        Transform trans = null;
        for (int i = 0; i < UnitList.transform.childCount; ++i)
        {
            trans = UnitList.transform.GetChild(i);
            if (trans.gameObject.activeSelf)
            {
                int bossId = -1;
                if (int.TryParse(trans.name, out bossId))
                {
                    Tab_WorldBoss worldBosstData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(bossId);
                    if (worldBosstData != null)
                    {
                        Tab_RoleBaseAttr roleBaseAttr = Garrevex.DataInstance<Garrevex.Tab_RoleBaseAttr>.Instance.GetDataById(worldBosstData.Param);
                        if (roleBaseAttr == null)
                            continue;
                        if (roleBaseAttr.Level > mainPlayerLevel)
                        {
                            break;
                        }
                        selectObj = trans.gameObject;
                        yValue = trans.localPosition.y;
                    }
                }
            }
        }

        // When no row qualifies, the first child is used with a zero scroll offset.
        if (selectObj == null)
        {
            yValue = 0;
            selectObj = UnitList.transform.GetChild(0).gameObject;
        }

        // The list scrolls so the chosen row's y position is at the offset, then is clamped back
        // inside the scroll bounds.
        UIManager.SetScrollViewOffset(ScrollView, -yValue, false);
        ScrollView.RestrictWithinBounds(true);

        // Selection goes through the click handler, so the first pick skips the sound because
        // IsFirst is still set.
        OnBossUnitBtnClick(selectObj);
    }

    /// <summary>
    /// Orders rows by their boss's level, lowest first, with equal levels comparing equal. A row
    /// with no valid id or data compares as smaller than a row with one, and equal to another such row.
    /// </summary>
    private int OnCustomCompare(Transform a, Transform b)
    {
        int buttonId = -1;
        bool bOk = int.TryParse(a.name, out buttonId);
        int buttonId2 = -1;
        bool bOk2 = int.TryParse(b.name, out buttonId2);
        if (!bOk || !bOk2)
        {
            return (bOk == bOk2) ? 0 : (bOk ? 1 : -1);
        }
        Tab_WorldBoss worldBosstData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(buttonId);
        Tab_WorldBoss worldBosstData2 = DataInstance<Tab_WorldBoss>.Instance.GetDataById(buttonId2);
        if (worldBosstData == null || worldBosstData2 == null)
        {
            return (worldBosstData == worldBosstData2) ? 0 : (worldBosstData == null ? -1 : 1);
        }
        Tab_RoleBaseAttr roleBaseAttr = Garrevex.DataInstance<Garrevex.Tab_RoleBaseAttr>.Instance.GetDataById(worldBosstData.Param);
        Tab_RoleBaseAttr roleBaseAttr2 = Garrevex.DataInstance<Garrevex.Tab_RoleBaseAttr>.Instance.GetDataById(worldBosstData2.Param);
        if (roleBaseAttr == null || roleBaseAttr2 == null)
            return (roleBaseAttr == roleBaseAttr2) ? 0 : (roleBaseAttr == null ? -1 : 1);
        if (roleBaseAttr.Level < roleBaseAttr2.Level)
        {
            return -1;
        }
        else if (roleBaseAttr.Level == roleBaseAttr2.Level)
        {
            return 0;
        }
        else
        {
            return 1;
        }
    }

    /// <summary>
    /// Boss排序
    /// </summary>
    /// <param name="vWorldBoss1">Boss1</param>
    /// <param name="vWorldBoss2">Boss2</param>
    /// <returns></returns>
    public int OnCustomCompare(Tab_WorldBoss vWorldBoss1, Tab_WorldBoss vWorldBoss2)
    {
        // Null entries, and bosses whose role row is missing, sort before those with data;
        // otherwise the order is by ascending role level, so levels 60 against 45 return 1.
        if (vWorldBoss1 == null || vWorldBoss2 == null)
        {
            return (vWorldBoss1 == vWorldBoss2) ? 0 : (vWorldBoss1 == null ? -1 : 1);
        }

        Tab_RoleBaseAttr roleBaseAttr = Garrevex.DataInstance<Garrevex.Tab_RoleBaseAttr>.Instance.GetDataById(vWorldBoss1.Param);
        Tab_RoleBaseAttr roleBaseAttr2 = Garrevex.DataInstance<Garrevex.Tab_RoleBaseAttr>.Instance.GetDataById(vWorldBoss2.Param);
        if (roleBaseAttr == null || roleBaseAttr2 == null)
            return (roleBaseAttr == roleBaseAttr2) ? 0 : (roleBaseAttr == null ? -1 : 1);
        if (roleBaseAttr.Level < roleBaseAttr2.Level)
        {
            return -1;
        }
        else if (roleBaseAttr.Level == roleBaseAttr2.Level)
        {
            return 0;
        }
        else
        {
            return 1;
        }
    }

    /// <summary>
    /// Runs every frame but acts only after Time.time passes AnimaTime. The animation controller is
    /// taken from the model once it exists, since loading may finish later. Until it is available
    /// AnimaTime stays unchanged, so the check repeats every frame.
    /// </summary>
    private void UpdateAnima()
    {
        if (AnimaTime >= Time.time)
        {
            return;
        }
        if (AnimaLogic == null && FakeObj != null && FakeObj.ObjAnim != null && FakeObj.ObjAnim.AnimLogic != null)
        {
            AnimaLogic = FakeObj.ObjAnim.AnimLogic;
        }
        if (AnimaLogic != null)
        {
            Tab_WorldBoss data = Garrevex.DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
            if (data != null)
            {
                Tab_SkillEx skillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(data.ShowSkill);
                if (skillEx != null)
                {
                    if (AnimaLogic.Animation == null)
                    {
                        LogModule.ErrorLog("xxxxx");
                    }
                    else
                    {
                        AnimaLogic.Play(skillEx.SatrtMotionId);
                    }
                }
            }

            // The 8-second wait restarts even when the boss or its skill has no table row.
            AnimaTime = Time.time + 8;
        }
    }

    #endregion

    private List<int> m_StrId = new List<int>();
    private List<long> m_AttrNum = new List<long>();
    /// <summary>
    /// Fixed position passed to ShowBossAttrTips for the attribute tip.
    /// </summary>
    private Vector3 m_AttrTipPos = new Vector3(-58, -48, 0);
    /// <summary>
    /// Boss id to countdown label, filled by ResetUnit for dead bosses and cleared on each list
    /// rebuild.
    /// </summary>
    private Dictionary<int, UILabel> m_DicCountDown = new Dictionary<int, UILabel>();

    #region NoDop

    /// <summary>
    /// Sprite visibility follows the current flag; it runs after every toggle and once in Awake.
    /// </summary>
    private void ResetNoDrop()
    {
        HideNoDropSp.SetActive(IsHideNoDrop);
    }

    #endregion

    #region playerbutton

    public void PlayerBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        // The url under the last touch point is resolved; only type 0, the "0_guid" form built in
        // InitDropPanel, is handled.
        Vector3 pos = UICamera.lastWorldPosition;
        string Tag = FirstKillTipLabel.GetUrlAtPosition(pos);
        Vector3 ScreenPos = Vector3.zero;
        if (string.IsNullOrEmpty(Tag))
        {
            return;
        }
        string[] split = Tag.Split('_');
        int type = int.Parse(split[0]);
        long guid = -1;
        if (type == 0)
        {
            guid = long.Parse(split[1]);

            // Clicking one's own name opens a local UI instead of querying the server.
            if (Singleton<ObjManager>.Instance.MainPlayer.GUID == guid)
            {
                UIManager.AddCacheUIInfoToUI(861, 0);
                UIManager.ShowUI(861);
                return;
            }

            // The link's position is converted from label space into UI-root space and stored in
            // ChatUrlPosition before the request for that player's info is sent.
            ChatTool.GetUrlPositionInLabel(FirstKillTipLabel, m_Url1, out ScreenPos, false);
            ScreenPos = UIRoot.list[0].transform.InverseTransformPoint(FirstKillTipLabel.cachedTransform.TransformPoint(ScreenPos));
            CG_CheckOtherPlayerInfo msg = new CG_CheckOtherPlayerInfo();
            msg.Guid = guid;
            msg.isRight = false;
            NetworkSystem.Instance.SendMessage(msg);
            GameManager.gameManager.PlayerDataPool.ChatUrlPosition = ScreenPos;
            return;
        }
    }

    #endregion
}
