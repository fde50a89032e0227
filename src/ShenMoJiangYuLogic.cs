/*
 * Drives a world-boss selection panel. It reads the boss table, keeps the entries whose Class
 * encodes the current class group (18 or 19) and floor, and builds a pooled list of boss rows that
 * show alive state, respawn countdowns and scene points. Choosing a floor rebuilds the list and
 * selects its first row. Choosing a row sets CurSelectId, and every right-side builder (model,
 * name, drops, entry count, attribute comparison) looks that id up in the table again. While
 * enabled, the component listens for boss-state and buy-count events, and each Update refreshes
 * the countdown labels collected in m_DicCountDown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Games.Animation_Modle;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using LitJson;
using Garrevex;
using UnityEngine;

public class ShenMoJiangYuLogic : ComponentBase
{
    /// <summary>
    /// Class group of the shown list, compared with Tab_WorldBoss.Class / 100; only ClassId or
    /// ClassId2 is ever assigned to it.
    /// </summary>
    private int CurClassId = -1;
    /// <summary>
    /// Floor of the shown list, compared with Class % 100; on floor 3 ResetUnit shows the Desc
    /// object instead of the countdown for dead bosses.
    /// </summary>
    private int CurFloorId = -1;
    /// <summary>
    /// Boss id of the selected row, -1 until the first selection; every right-panel builder returns
    /// early when the table has no entry for it.
    /// </summary>
    private int CurSelectId = -1;
    // 玄冥
    private int ClassId = 18;
    // 纯阳
    private int ClassId2 = 19;

    /// <summary>
    /// Row template. It is found as a child of UnitList, so InitUnitList reuses it as the first row
    /// and clones it when more rows are needed.
    /// </summary>
    private GameObject UnitPrefab;
    private UIGrid UnitList;
    private UIScrollView ScrollView;
    private UIGrid DropList;
    private UICenterOnChild CenterOnChild;
    private Transform FloorBtnList;
    private Transform FloorBtnList2;
    private UILabel EnterCountLabel;
    private UILabel EnterCountDesc;
    private UILabel TuTengTimeLabel;
    private UILabel TuTengDesc;
    /// <summary>
    /// Three frame backgrounds, all hidden by ClearAllFloorBtn on every floor change.
    /// </summary>
    private GameObject[] BgList;
    private GameObject m_MiJingTips;

    private Transform ItemList;
    private UILabel MonsterName;
    private UILabel MonsterDesc;
    private UITexture FakeObjTexture;

    /// <summary>
    /// Five value labels, of which only indexes 2 and 4 are written, by InitBossInfoPanel.
    /// </summary>
    private UILabel[] AttrValue;
    private UILabel[] AttrName;

    private FakeObject FakeObj;
    /// <summary>
    /// Time before which UpdateAnima does nothing; set to two seconds after a selection and eight
    /// seconds after each played motion.
    /// </summary>
    private float AnimaTime = 0.0f;
    private AnimationLogic AnimaLogic;

    /// <summary>
    /// Boss id to countdown label for rows whose boss is dead; cleared on each list rebuild and
    /// read by UpdateCountDownTime.
    /// </summary>
    private Dictionary<int, UILabel> m_DicCountDown = new Dictionary<int, UILabel>();
    /// <summary>
    /// Keeps the first selection silent, because that one comes from SelectMonster rather than from
    /// a click.
    /// </summary>
    private bool IsFirst = true;

    private GameObject m_GuShenPrefab;
    private GameObject m_ItemPrefab;
    private GameObject m_GuShenDiaPrefab;
    private UIButton m_BossInfoBtn;
    private UIButton m_ShopBtn;
    private TweenPosition m_TweenPos;
    private UIButton m_AddCountBtn;

    // 战况视图
    private GameObject KillInfoPanel;
    private UILabel[] KillList;
    private UILabel Notice;
    private GameObject m_KillInfoObj;
    private GameObject m_AttrObj;

    /// <summary>
    /// m_Floor1Lock sits on FloorList button "2"; m_Floor2Lock1 and m_Floor2Lock2 sit on FloorList2
    /// buttons "2" and "3".
    /// </summary>
    private GameObject m_Floor1Lock;//锁
    private GameObject m_Floor2Lock1;
    private GameObject m_Floor2Lock2;
    /// <summary>
    /// First-boss ids whose GoldAttackElectric requirement decides whether UpdateFloor2State shows
    /// each floor lock.
    /// </summary>
    const int m_Peace2FirstBossId = 8101;//无极宗
    const int m_Battle2FirstBossId = 8301;//战斗副本2层首个bossid
    const int m_Battle3FirstBossId = 8401;//战斗副本3层首个bossid

    /// <summary>
    /// String ids paired by index with the five values ShowBossInfoPanel builds (MaxHP, PAttack,
    /// PMDefense, Hit, Dodge), so both lists must keep the same order and length.
    /// </summary>
    private List<int> m_StrId = new List<int>();
    #region 属性接口

    /// <summary>
    /// Shared boss state from the player data pool, used for respawn times, tire counts, death
    /// checks and kill records.
    /// </summary>
    WorldBossData BossData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WorldBossData;
        }
    }

    #endregion

    public override void Awake()
    {
        // bossInfo
        m_StrId.Add(0);
        m_StrId.Add(30);
        m_StrId.Add(252);
        m_StrId.Add(254);
        m_StrId.Add(256);
        // InitAttribute caches every transform and label the rest of the class uses, including
        // m_AddCountBtn, which InitButton subscribes to, so it must run first.
        InitAttribute();

        InitButton();

        FakeObjTexture.gameObject.SetActive(false);

        // The default view is class group 18, floor 1, with no boss selected yet.
        CurClassId = ClassId;
        CurFloorId = 1;
        CurSelectId = -1;

        // Rows are ordered by OnCustomCompare, which sorts by boss id descending.
        UnitList.sorting = UIGrid.Sorting.Custom;
        UnitList.onCustomSort = OnCustomCompare;
        InitUnitList();

        // Called directly here. It registers the event handlers and sets the floor locks; the
        // right-panel builders find no boss for id -1 and return early, and InitBossAttrShow hides
        // m_AttrObj.
        OnEnable();

        // SelectMonster needs the row list built just above, because it looks up and selects a row
        // by name.
        Start();
        
        // 1 秒更新一次
        CreateUpdateTimer(UpdateTimerType.OneThousand); 
    }

    private void InitAttribute()
    {
        // Holds the inspector-assigned lists; m_lstGameObj entries 1 to 3 are the drop prefabs
        // cached near the end of this method.
        AttributeList tr = GetAttrList();

        ScrollView = transform.Find("LeftList/Scroll View").GetComponent<UIScrollView>();
        UnitList = transform.Find("LeftList/Scroll View/List").GetComponent<UIGrid>();
        DropList = transform.Find("BossPanel/DropPanel/SV/Scroll View/DropList").GetComponent<UIGrid>();
        UnitPrefab = UnitList.transform.Find("UnitPrefab").gameObject;
        CenterOnChild = UnitList.GetComponent<UICenterOnChild>();
        // Kept disabled so it does not re-center the list; SelectMonster positions the scroll view
        // itself.
        CenterOnChild.enabled = false;
        FloorBtnList = transform.Find("FloorList");
        FloorBtnList2 = transform.Find("FloorList2");
        EnterCountLabel = transform.Find("Tire").GetComponent<UILabel>();
        EnterCountDesc = EnterCountLabel.transform.Find("TireDesc").GetComponent<UILabel>();
        TuTengTimeLabel = transform.Find("BottomLeft/CountLabel").GetComponent<UILabel>();
        TuTengDesc = TuTengTimeLabel.transform.Find("CountDesc").GetComponent<UILabel>();

        // 掉落
        ItemList = transform.Find("BossPanel/DropPanel/SV/Scroll View/DropList");
        m_TweenPos = transform.Find("BossPanel/DropPanel/SV").GetComponent<TweenPosition>();

        // 怪物名字描述
        MonsterName = transform.Find("MonsterPanel/Name").GetComponent<UILabel>();
        MonsterDesc = transform.Find("MonsterPanel/Desc").GetComponent<UILabel>();
        FakeObjTexture = transform.Find("Texture").GetComponent<UITexture>();
        m_MiJingTips = transform.Find("MiJIngTips").gameObject;
        m_AttrObj = transform.Find("Attr").gameObject;
        m_AddCountBtn = EnterCountLabel.transform.Find("AttBtn")?.GetComponent<UIButton>();

        // The three floor locks are optional children found with ?. and are toggled by
        // UpdateFloor2State.
        m_Floor1Lock = FloorBtnList.transform.Find("2/Lock")?.gameObject;
        m_Floor2Lock1 = FloorBtnList2.transform.Find("2/Lock")?.gameObject;
        m_Floor2Lock2 = FloorBtnList2.transform.Find("3/Lock")?.gameObject;
        // 属性
        AttrName = new UILabel[2];
        AttrName[0] = transform.Find("BossInfoPanel/AttrList/Attr2").GetComponent<UILabel>();
        AttrName[1] = transform.Find("BossInfoPanel/AttrList/Attr4").GetComponent<UILabel>();
        AttrValue = new UILabel[5];
        AttrValue[0] = transform.Find("BossInfoPanel/AttrList/Attr0/Value").GetComponent<UILabel>();
        AttrValue[1] = transform.Find("BossInfoPanel/AttrList/Attr1/Value").GetComponent<UILabel>();
        AttrValue[2] = transform.Find("BossInfoPanel/AttrList/Attr2/Value").GetComponent<UILabel>();
        AttrValue[3] = transform.Find("BossInfoPanel/AttrList/Attr3/Value").GetComponent<UILabel>();
        AttrValue[4] = transform.Find("BossInfoPanel/AttrList/Attr4/Value").GetComponent<UILabel>();

        // Prefabs for the three kinds of drop entries InitDropPanel creates: old-god items,
        // regular items and old-god diamonds.
        m_GuShenPrefab = tr.m_lstGameObj[1];
        m_ItemPrefab = tr.m_lstGameObj[2];
        m_GuShenDiaPrefab = tr.m_lstGameObj[3];
        // background
        BgList = new GameObject[3];
        BgList[0] = transform.Find("Frame/XuanMing").gameObject;
        BgList[1] = transform.Find("Frame/ChunYang").gameObject;
        BgList[2] = transform.Find("Frame/WuJi").gameObject;

        // 战况描述
        KillInfoPanel = transform.Find("LeftList/KillInfoPanel").gameObject;
        KillList = new UILabel[5];
        KillList[0] = transform.Find("LeftList/KillInfoPanel/InfoList/Desc1").GetComponent<UILabel>();
        KillList[1] = transform.Find("LeftList/KillInfoPanel/InfoList/Desc2").GetComponent<UILabel>();
        KillList[2] = transform.Find("LeftList/KillInfoPanel/InfoList/Desc3").GetComponent<UILabel>();
        KillList[3] = transform.Find("LeftList/KillInfoPanel/InfoList/Desc4").GetComponent<UILabel>();
        KillList[4] = transform.Find("LeftList/KillInfoPanel/InfoList/Desc5").GetComponent<UILabel>();
        Notice = transform.Find("LeftList/KillInfoPanel/Notice").GetComponent<UILabel>();
        // The kill labels start hidden until InitKillInfoPanel fills them with records.
        foreach (var item in KillList)
        {
            item.gameObject.SetActive(false);
        }
    }



    private void InitButton()
    {
        AttributeList tr = GetAttrList();

        // clean button
        UIButton btn = tr.m_lstUIButton[0];
        btn.onClick.Clear();

        // Buttons 1 to 3 are floor buttons of class group 18; the floor number is read from each
        // button object's name.
        btn = tr.m_lstUIButton[1];
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = OnFloorBtnClick;

        btn = tr.m_lstUIButton[2];
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = OnFloorBtnClick;

        btn = tr.m_lstUIButton[3];
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = OnFloorBtnClick;

        btn = tr.m_lstUIButton[4];
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = OnGotoBtnClick;

        btn = tr.m_lstUIButton[5];
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = OnHelpBtnClick;

        btn = tr.m_lstUIButton[6];
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = OnShopBtnClick;

        btn = tr.m_lstUIButton[7];
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = ShowBossInfoPanel;

        btn = tr.m_lstUIButton[8];
        // Kept so OnBossUnitBtnClick can show the kill-info button only for Type 0 bosses.
        m_KillInfoObj = btn.gameObject;
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = OnKillInfoPanelBtnClick;

        btn = tr.m_lstUIButton[9];
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = OnCloseKillInfoBtnClick;

        btn = tr.m_lstUIButton[10];
        btn.onClick.Clear();
        // Buttons 10 to 12 are the floor buttons of class group 19, handled by OnFloorBtnClick2.
        UIEventListener.Get(btn.gameObject).onClick = OnFloorBtnClick2;

        btn = tr.m_lstUIButton[11];
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = OnFloorBtnClick2;

        btn = tr.m_lstUIButton[12];
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = OnFloorBtnClick2;

        // Subscribed through the NGUI onClick list rather than UIEventListener, so it calls the
        // parameterless AddCountBtnOnClick.
        m_AddCountBtn.onClick.Add(new EventDelegate(AddCountBtnOnClick));
    }

    private void Start()
    {
        // Picks the initial row once the list exists; see SelectMonster.
        SelectMonster();
    }

    public override void OnEnable()
    {
        // Shows the model again after OnDisable hid it with HideFakeObj(false); OnDestroy passes
        // true instead.
        if (FakeObj != null)
            FakeObj.ShowFakeObj();

        InitRightPanel();
        InitBossAttrShow();
        UpdateFloorState();
        // OnDisable removes these same two handlers, so the registration and removal must stay
        // paired.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
        CEventManager.Instance.RegisterEvent(EEventType.Event_InitShenMoJiangYuBuyCountUI, InitCountlabel);

        // Restarts the drop-panel tween from its first frame each time the panel is enabled.
        m_TweenPos.ResetToBeginning();
        m_TweenPos.PlayForward();
    }

    public override void Update()
    {
        // Redraws the countdown labels or resets rows whose boss has respawned.
        UpdateCountDownTime();
    }

    public override void OnDisable()
    {
        if (FakeObj != null)
            FakeObj.HideFakeObj(false);

        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_InitShenMoJiangYuBuyCountUI, InitCountlabel);
    }

    public override void OnDestroy()
    {
        // Reuses OnDisable to unregister the events before dropping references, then hides the
        // model with HideFakeObj(true).
        OnDisable();
        if (FakeObj != null)
            FakeObj.HideFakeObj(true);
        UnitPrefab = null;
        UnitList = null;
        DropList = null;
        CenterOnChild = null;
        FloorBtnList = null;
        FloorBtnList2 = null;
        EnterCountLabel = null;
        EnterCountDesc = null;
        TuTengTimeLabel = null;
        TuTengDesc = null;
        BgList = null;

        ItemList = null;
        MonsterName = null;
        MonsterDesc = null;
        FakeObjTexture = null;

        AttrValue = null;
        AttrName = null;

        FakeObj = null;
        AnimaLogic = null;

        m_AddCountBtn = null;
    }

    /// <summary>
    /// The row object's name is the boss id. Rows hidden by InitUnitList are named "-1" and are
    /// rejected by the negative check.
    /// </summary>
    public void OnBossUnitBtnClick(GameObject go)
    {
        int bossId = -1;
        if (!int.TryParse(go.name, out bossId))
            return;
        if (bossId < 0)
            return;
        Tab_WorldBoss vWorldBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(bossId);
        if (vWorldBoss == null)
            return;
        // The kill-info button is shown only when the selected boss has Type 0.
        m_KillInfoObj.gameObject.SetActive(vWorldBoss.Type == 0);
        if (!IsFirst)
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        IsFirst = false;
        // Every row is returned to its unselected or dead look before the clicked row is marked as
        // selected.
        ClearAllButton();

        CurSelectId = bossId;

        // Marks the row as selected, which also disables its UIButton so a second click on it does
        // nothing.
        SetButtonSelect(go.transform, true, BossData.IsBossDie(bossId));

        InitRightPanel();
        InitBossAttrShow();
        UpdateFloorState();

        // Delays the model's skill animation in UpdateAnima by two seconds after the selection.
        AnimaTime = Time.time + 2.0f;
    }

    public void OnFloorBtnClick(GameObject go)
    {
        int floorId = -1;
        if (!int.TryParse(go.name, out floorId))
            return;
        if (floorId < 0)
            return;

        // Resets both floor button lists and hides all backgrounds before marking the clicked
        // floor as selected.
        ClearAllFloorBtn();
        SetFloorBtnSelect(go.transform, true);
        CurFloorId = floorId;
        CurClassId = ClassId;
        InitUnitList();
        // Selects whatever row ends up as child 0 after the rebuild, which also refreshes the
        // right panel and the locks.
        OnBossUnitBtnClick(UnitList.transform.GetChild(0).gameObject);
    }

    public void OnFloorBtnClick2(GameObject go)
    {
        int floorId = -1;
        if (!int.TryParse(go.name, out floorId))
            return;
        if (floorId < 0)
            return;

        ClearAllFloorBtn();
        SetFloorBtnSelect(go.transform, true);
        CurFloorId = floorId;
        // Same as OnFloorBtnClick, but switches to class group 19.
        CurClassId = ClassId2;
        InitUnitList();
        OnBossUnitBtnClick(UnitList.transform.GetChild(0).gameObject);
    }

    public void OnGotoBtnClick(GameObject o)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        // Inside the scene that Utils.IsShenMoPanel matches, a tip is shown and no travel request
        // is sent.
        if (Utils.IsShenMoPanel(GameManager.gameManager.RunningScene))
        {
            MessageTipManager.ShowTips(99245);
            return;
        }
        // Sends two requests: this one with Type 0 and the selected boss, then the world-boss
        // request from RequestGotoWorldBoss, which also closes panels 628 and 296.
        CG_GoToWanMoDao msg = new CG_GoToWanMoDao();
        msg.Type = 0;
        msg.BossId = CurSelectId;
        NetworkSystem.Instance.SendMessage(msg);
        UIManager.CloseUI(628);
        RequestGotoWorldBoss(CurSelectId);
    }

    void UpdateFloorState()
    {
        UpdateFloor2State();
    }

    /// <summary>
    /// Shows each floor lock when the first boss of that floor needs more GoldAttackElectric than
    /// the player has. For example, a requirement of 300 with a player value of 250 shows the lock,
    /// and clicking it displays 300.
    /// </summary>
    void UpdateFloor2State()
    {
        int Gold = GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackElectric;
        Tab_WorldBoss Peace2FirstBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(m_Peace2FirstBossId);
        if (Peace2FirstBoss != null)
        {
            m_Floor1Lock.gameObject.SetActive(Peace2FirstBoss.GoldAttackElectric > Gold);
            if (m_Floor1Lock.gameObject.activeSelf)
                m_Floor1Lock.GetComponent<UIButton>().onClick.Add(new EventDelegate(() => FloorLockOnClick(m_Peace2FirstBossId)));
        }
        Tab_WorldBoss Battle2firstBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(m_Battle2FirstBossId);
        if (Battle2firstBoss != null)
        {
            m_Floor2Lock1.gameObject.SetActive(Battle2firstBoss.GoldAttackElectric > Gold);
            if (m_Floor2Lock1.gameObject.activeSelf)
                m_Floor2Lock1.GetComponent<UIButton>().onClick.Add(new EventDelegate(() => FloorLockOnClick(m_Battle2FirstBossId)));
        }
        Tab_WorldBoss Battle3firstBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(m_Battle3FirstBossId);
        // Floor 3 of group 19 is also locked until GuShen id 3 is unlocked, whatever the
        // GoldAttackElectric value.
        var isUnLockGuShenById = GameManager.gameManager.PlayerDataPool.GuShenData.IsUnLockGuShenById(3);//第三个boss功勋锁
        if (Battle3firstBoss != null)
        {
            m_Floor2Lock2.gameObject.SetActive((Battle3firstBoss.GoldAttackElectric > Gold) || !isUnLockGuShenById);
            if (m_Floor2Lock2.gameObject.activeSelf)
                m_Floor2Lock2.GetComponent<UIButton>().onClick.Add(new EventDelegate(() => FloorLockOnClick(m_Battle3FirstBossId)));
        }
    }

    /// <summary>
    /// Shows string 26800 formatted with the boss's GoldAttackElectric requirement; an id missing
    /// from the table shows nothing.
    /// </summary>
    private void FloorLockOnClick(int id)
    {
        Tab_WorldBoss newBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(id);
        if (newBoss != null)
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(26800, newBoss.GoldAttackElectric));
        }
    }

    public void OnHelpBtnClick(GameObject o)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        string title = StrDictionary.GetClientDictionaryString(25601);
        string info = StrDictionary.GetClientDictionaryString(25600);

        HelpTipsUI.OpenWaitBox(title, info);
    }

    /// <summary>
    /// Sends nothing for an id that is not in the table. The only call in this class passes no
    /// point, so ExitSceneGotoBoss takes the request-boss branch.
    /// </summary>
    private void RequestGotoWorldBoss(int nId, AutoSearchPoint vPoint = null)
    {
        if (DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId) == null)
            return;

        ExitSceneGotoBoss(new WorldBossData.PositionData
        {
            IntParam = nId,
            Point = vPoint
        });
    }

	/// <summary>
	/// Accepts an object and returns silently unless it is a WorldBossData.PositionData.
	/// </summary>
	public static void ExitSceneGotoBoss(object param)
	{
		WorldBossData.PositionData vData = param as WorldBossData.PositionData;
		if (vData == null)
			return;

		// Without a point the server is asked for the boss by id; with a point, the point's X and
		// Z are sent along with the boss id.
		if (vData.Point == null)
        {
            
			CG_RequestGoToWorldBoss msg = new CG_RequestGoToWorldBoss();
			msg.BossId = vData.IntParam;
			NetworkSystem.Instance.SendMessage(msg);
		}
		else
		{
			CG_GoToPosition msg = new CG_GoToPosition();
			msg.BossId = vData.IntParam;
			msg.PosX = vData.Point.PosX;
			msg.PosZ = vData.Point.PosZ;
			NetworkSystem.Instance.SendMessage(msg);
		}

		// Both panels are closed once either message has been sent.
		UIManager.CloseUI(628, false);
		UIManager.CloseUI(296);
	}

    #region UnitList

    private void InitUnitList()
    {
        // Countdown labels are collected again by ResetUnit for the new set of rows.
        m_DicCountDown.Clear();

        int nIndex = 0;
        var nSMJYLevel = GameManager.gameManager.PlayerDataPool.OtherWorldData.ShenYuLevel;
        var vList = DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < vList.Count; i++)
        {
            int nClass = vList[i].Class;
            // Class packs the class group and the floor: for example, 1903 gives 1903 / 100 = 19
            // and 1903 % 100 = 3, so it is listed only for class group 19, floor 3.
            if (nClass / 100 == CurClassId && nClass % 100 == CurFloorId)
            {
                GameObject go = null;
                // Existing children are reused by position, so row nIndex is always child nIndex;
                // new objects are created only when the list grows.
                if (nIndex < UnitList.transform.childCount)
                {
                    go = UnitList.transform.GetChild(nIndex).gameObject;
                    go.SetActive(true);
                }

                if (go == null)
                {
                    // Clones the template into the grid and resets its local transform so the grid
                    // alone decides its position.
                    go = GameObject.Instantiate(UnitPrefab) as GameObject;
                    go.transform.parent = UnitList.transform;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localRotation = Quaternion.identity;
                    go.transform.localScale = Vector3.one;
                }
                // Assigned with = rather than +=, so a reused row keeps a single click handler.
                UIEventListener.Get(go).onClick = OnBossUnitBtnClick;
                // The row name carries the boss id that every later lookup parses.
                go.name = vList[i].Id.ToString();
                ResetUnit(go.transform, vList[i]);
                ++nIndex;
            }
        }

        // Rows left over from a longer previous list are hidden and named "-1", so no boss id
        // matches them and click parsing rejects them.
        for (int i = nIndex; i < UnitList.transform.childCount; i++)
        {
            Transform child = UnitList.transform.GetChild(i);
            child.gameObject.SetActive(false);
            child.name = (-1).ToString();
        }
        // Lays out the active rows using the custom sort.
        UnitList.Reposition();
    }

    /// <summary>
    /// Handles Event_UpdateBossState: it redraws only the row whose name equals the boss id, and
    /// refreshes the kill panel if it is open.
    /// </summary>
    private void UpdateWorldBossState(int nBossId)
    {
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform child = UnitList.transform.GetChild(i);
            int nTempId = -1;
            if (!int.TryParse(child.name, out nTempId))
                continue;
            if (nTempId != nBossId)
                continue;
            Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nTempId);
            if (vData == null)
                continue;
            ResetUnit(child, vData);
        }

        if (KillInfoPanel.activeSelf)
            InitKillInfoPanel();
    }

    private void ResetUnit(Transform trans, Tab_WorldBoss vData)
    {
        if (vData == null)
            return;

        // roleAttr supplies the level shown next to the name and, for bosses whose Type is not 2,
        // the scene point.
        Tab_RoleBaseAttr roleAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);

        string strName = null;
        Tab_FakeObject dataFakeObj = DataInstance<Tab_FakeObject>.Instance.GetDataById(vData.FakeObjID);
        if (dataFakeObj != null)
        {
            Tab_CharModel charModel = DataInstance<Tab_CharModel>.Instance.GetDataById(dataFakeObj.CharModelId);
            if (charModel != null)
            {
                strName = charModel.Name;
            }
        }
        long data = BossData.GetBossRespawnTime(vData.Id);
        // A boss counts as alive once its respawn time lies before the current server time. For
        // example, respawn 1000 with server time 1200 is alive, while respawn 1500 is dead with a
        // countdown.
        bool isAlive = data < ServerTimeHelper.CurServerTime;
        UILabel label = null;

        // Draws the row as unselected, with the dead look while the respawn time is still ahead.
        SetButtonSelect(trans, false, !isAlive);

        Transform child = trans.Find("Normal/Alive");
        if (child != null)
        {
            child.gameObject.SetActive(isAlive);
            if (isAlive == true)
            {
                Transform childName = child.Find("Name");
                if (childName != null)
                {
                    label = childName.GetComponent<UILabel>();
                    UIManager.SetLabel(label, strName + "Lv." + roleAttr.Level.ToString());
                }
            }
        }

        child = trans.Find("Normal/CountDown");
        if (child != null)
        {
            // Floor 3 never shows the countdown; the Desc object is shown for dead bosses there
            // instead.
            child.gameObject.SetActive(!isAlive && !(CurFloorId == 3));
            if (!isAlive)
            {
                label = child.GetComponent<UILabel>();
                if (label != null)
                {
                    UIManager.SetLabel(label, UITool.GetLeftTimeString(data));
                }
                // The ContainsKey check also keeps UpdateCountDownTime from changing the
                // dictionary while it loops over it, because ids found there are already keys.
                if (!m_DicCountDown.ContainsKey(vData.Id))
                    m_DicCountDown.Add(vData.Id, label);
            }
        }

        child = trans.Find("Normal/Die");
        if (child != null)
        {
            child.gameObject.SetActive(!isAlive);
            if (!isAlive)
            {
                Transform childName = child.Find("Name");
                if (childName != null)
                {
                    label = childName.GetComponent<UILabel>();
                    UIManager.SetLabel(label, strName + "Lv." + roleAttr.Level.ToString());
                }
            }
        }

        child = trans.Find("Icon");
        if (child != null)
        {
            GrayUISprite gUISprite = child.GetComponent<GrayUISprite>();
            // The icon is tinted black while the boss is dead and white while it is alive.
            gUISprite.color = isAlive ? Color.white : Color.black;
            UIManager.SetSprite(gUISprite, vData.Icon);
        }

        child = trans.Find("Type");
        if (child != null)
        {
            child.gameObject.SetActive(false);
        }
        child = trans.Find("Type2");
        if (child != null)
        {
            child.gameObject.SetActive(false);
        }

        // Type 2 bosses take the fourth value of their Tab_GroupPoint ParamList; other bosses take
        // the role's ScenePoint. The label shows only when the value is above zero.
        int nSPoint = 0;
        if (vData.Type == 2)
        {
            Tab_GroupPoint group = DataInstance<Tab_GroupPoint>.Instance.GetDataById(vData.Param);
            if (group != null)
            {
                nSPoint = group.ParamList[3];
            }
        }
        else if (roleAttr != null)
        {
            nSPoint = roleAttr.ScenePoint;
        }

        child = trans.Find("ScenePoint");
        if (child != null)
        {
            child.gameObject.SetActive(nSPoint > 0);
            if (nSPoint > 0)
            {
                UIManager.SetLabel(child.GetComponent<UILabel>(), nSPoint.ToString());
            }
        }

        child = trans.Find("Danger");
        if (child != null)
        {
            // IsDanger returns false, so the Danger marker stays hidden.
            child.gameObject.SetActive(IsDanger(vData));
        }

        child = trans.Find("Desc");
        if (child != null)
        {
            child.gameObject.SetActive(!isAlive && CurFloorId == 3);
        }
    }

    /// <summary>
    /// For each tracked id, either redraws the remaining time or, once the respawn time has passed,
    /// redraws the whole row.
    /// </summary>
    private void UpdateCountDownTime()
    {
        foreach (int item in m_DicCountDown.Keys)
        {
            UILabel vLabel = m_DicCountDown[item];
            // Rows whose countdown is hidden are skipped, which includes rows already reset to
            // alive and all rows on floor 3.
            if (!vLabel.gameObject.activeSelf)
                continue;
            long data = BossData.GetBossRespawnTime(item);
            if (data < ServerTimeHelper.CurServerTime)
            {
                Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(item);
                if (vData != null)
                {
                    // The label sits at row/Normal/CountDown, so parent.parent is the row
                    // transform ResetUnit expects.
                    ResetUnit(vLabel.transform.parent.parent, vData);
                }
                continue;
            }
            UIManager.SetLabel(vLabel, UITool.GetLeftTimeString(data));
        }
    }

    #endregion

    #region 按钮状态

    /// <summary>
    /// Three looks: selected shows Select; unselected and dead shows DieButton; unselected and
    /// alive shows UnSelect. ButtonSelect follows the selected flag.
    /// </summary>
    private void SetButtonSelect(Transform trans, bool bSelect, bool bDie)
    {
        UIButton btn = trans.GetComponent<UIButton>();
        if (btn != null)
        {
            // A selected row's button is disabled, so clicking the current row does nothing.
            btn.isEnabled = !bSelect;
        }

        Transform child = trans.Find("Button");
        if (child != null)
        {
            Transform child2 = child.Find("Select");
            if (child2 != null)
                child2.gameObject.SetActive(bSelect);

            child2 = child.Find("UnSelect");
            if (child2 != null)
                child2.gameObject.SetActive(!bSelect && !bDie);

            child2 = child.Find("DieButton");
            if (child2 != null)
                child2.gameObject.SetActive(!bSelect & bDie);
        }


        child = trans.Find("ButtonSelect");
        if (child != null)
        {
            child.gameObject.SetActive(bSelect);
        }
    }

    private void SetFloorBtnSelect(Transform trans, bool bSelect)
    {
        Transform child = trans.Find("Select");
        if (child != null)
            child.gameObject.SetActive(bSelect);

        child = trans.Find("UnSelect");
        if (child != null)
            child.gameObject.SetActive(!bSelect);
    }

    /// <summary>
    /// Unselects every button in both floor lists and hides all three backgrounds.
    /// </summary>
    private void ClearAllFloorBtn()
    {
        for (int i = 0; i < FloorBtnList.childCount; i++)
        {
            SetFloorBtnSelect(FloorBtnList.GetChild(i), false);
        }
        for (int i = 0; i < FloorBtnList2.childCount; i++)
        {
            SetFloorBtnSelect(FloorBtnList2.GetChild(i), false);
        }

        for (int i = 0; i < BgList.Length; i++)
        {
            BgList[i].SetActive(false);
        }
    }

    #endregion

    #region 右边面板

    /// <summary>
    /// 初始化右边显示面板
    /// </summary>
    private void InitRightPanel()
    {
        // Each builder reads CurSelectId on its own, so the order only affects when each part is
        // drawn.
        InitModel();
        // 怪物信息
        InitMonsterPanel();
        // 掉落信息
        InitDropPanel();
        // 次数及购买
        InitCountlabel();

        // bossInfo
        InitBossInfoPanel();
    }

    /// <summary>
    /// 初始化怪物界面
    /// </summary>
    private void InitMonsterPanel()
    {
        // Only the name label is set; MonsterDesc is left as it is.
        Tab_WorldBoss vWorldData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vWorldData == null)
            return;

        string strName = null;
        Tab_FakeObject dataFakeObj = DataInstance<Tab_FakeObject>.Instance.GetDataById(vWorldData.FakeObjID);
        if (dataFakeObj != null)
        {
            Tab_CharModel charModel = DataInstance<Tab_CharModel>.Instance.GetDataById(dataFakeObj.CharModelId);
            if (charModel != null)
            {
                strName = charModel.Name;
            }
        }

        UIManager.SetLabel(MonsterName, strName);
    }

    /// <summary>
    /// 刷新次数显示
    /// </summary>
    private void InitCountlabel()
    {
        // Remaining entries are max minus used. For example, max 5 and used 5 gives "0/5", with
        // the 0 in the warning color; used 6 would give "-1/5".
        Tab_WorldBoss vWorldData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vWorldData != null)
        {

            int nMax = 0;
            int nCount = BossData.GetWorldBossTireCount(vWorldData.Tired, out nMax);

            int nCountLeft = nMax - nCount;

            string str0 = null;
            if (nCountLeft <= 0)
            {
                str0 = ChatTool.SetTextColor("[F93F4C]", nCountLeft.ToString());
            }
            else
            {
                str0 = nCountLeft.ToString();
            }

            UIManager.SetLabel(EnterCountLabel, ChatTool.SetTextColor("[FBFFFF]", str0 + "/" + nMax.ToString()));

        }

    }

    /// <summary>
    /// 初始化模型
    /// </summary>
    private void InitModel()
    {
        // The model is rebuilt only when there is none yet or its fake-object id differs from the
        // selected boss's, so selecting another boss with the same model keeps the loaded one.
        Tab_WorldBoss vWorldBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vWorldBoss == null)
            return;
        if (FakeObj == null)
            FakeObj = new FakeObject();
        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != vWorldBoss.FakeObjID)
            FakeObj.initFakeObject(
				vWorldBoss.FakeObjID,
				GameManager.gameManager.ActiveScene.FakeObjTrans,
				GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1,
				MODEL_BG_TYPE.WORLD_BOSS,
				RENDER_MODE.CAMERA,
				ROTATE_TYPE.NONE);
    }

    /// <summary>
    /// 更新掉落
    /// </summary>
    private void InitDropPanel()
    {
        // Old entries are destroyed first; ShowItemIDList values of -1 are skipped, so the list
        // may show fewer entries than it holds.
        Tab_WorldBoss vWorldData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vWorldData == null)
            return;

        NGUITools.DestroyChildren(ItemList);
        for (int i = 0; i < vWorldData.ShowItemIDList.Count; i++)
        {
            if (vWorldData.ShowItemIDList[i] == -1)
                continue;

            Transform trans;
            int nItemId = vWorldData.ShowItemIDList[i];

            // The item class picks the prefab and controller: GuShenItemCtrl,
            // GuShenDiamondItemCtrl or UIItemCtrl.
            EItemClass nItemClass = ItemTool.GetItemClass(nItemId);
            if (nItemClass == EItemClass.EItem_OldGodItem)
            {
                trans = (UnityEngine.GameObject.Instantiate(m_GuShenPrefab, ItemList.transform) as GameObject).transform;
                trans.gameObject.SetActive(true);
                GuShenItemCtrl itemCtrl = this.CheckAndAddComp<GuShenItemCtrl>(trans.gameObject, true, null);
                itemCtrl.ChangeItem(nItemId);
                itemCtrl.IsShowBtn(false);
                UIButton guShenbtn = trans.GetComponent<UIButton>();
                if (guShenbtn != null)
                {
                    guShenbtn.onClick.Clear();
                    guShenbtn.onClick.Add(new EventDelegate(itemCtrl.OnBtnOnClick));
                }
            }
            else if (nItemClass == EItemClass.EItem_OldGodDiamond)
            {
                trans = (UnityEngine.GameObject.Instantiate(m_GuShenDiaPrefab, ItemList.transform) as GameObject).transform;
                trans.gameObject.SetActive(true);
                GuShenDiamondItemCtrl itemCtrl = this.CheckAndAddComp<GuShenDiamondItemCtrl>(trans.gameObject, true, null);
                itemCtrl.ChangeItem(nItemId, false);
                itemCtrl.IsShowBtn(false);
                UIButton guShenDiabtn = trans.GetComponent<UIButton>();
                if (guShenDiabtn != null)
                {
                    guShenDiabtn.onClick.Clear();
                    guShenDiabtn.onClick.Add(new EventDelegate(itemCtrl.SetDefaultButtonClick));
                }
            }
            else
            {
                trans = (UnityEngine.GameObject.Instantiate(m_ItemPrefab, ItemList.transform) as GameObject).transform;
                UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(trans.gameObject, true, null);
                CItem item = itemCtrl.Item;
                if (item == null)
                {
                    item = new CItem();
                }
                // A regular item is set up only when its prefab carries a UIButton; the CItem is
                // cleaned and given the new id before ChangeItem.
                if (trans.GetComponent<UIButton>() != null)
                {
                    item.CleanUp();
                    item.ItemId = vWorldData.ShowItemIDList[i];
                    itemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(3401));
                    itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                }
            }
        }

        // DropList and ItemList point at the same DropList object, so this lays out the entries
        // created above.
        DropList.Reposition();
    }
    
    private void InitBossInfoPanel()
    {
        Tab_WorldBoss vWorldData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vWorldData == null)
            return;

        int nStrId0 = 101;
        int nStrId1 = 102;

        RoleAttrData roleAttrData = GameManager.gameManager.PlayerDataPool.AttrData;
        // The player's XuanMingAttack and XuanMingDefence are compared with the boss's Tenacity
        // and Penetrate.
        var nPhyAtk = roleAttrData.XuanMingAttack;
        var nElementalDef = roleAttrData.XuanMingDefence;

        UIManager.SetLabel(AttrName[0], StrDictionary.GetClientDictionaryString(nStrId0));
        UIManager.SetLabel(AttrName[1], StrDictionary.GetClientDictionaryString(nStrId1));

        // A shortfall adds the difference in brackets and uses quality color 5. For example,
        // Penetrate 500 against defence 300 shows "500(-200)"; defence 500 or more shows "500" in
        // quality color 2.
        UIManager.SetLabel(AttrValue[2], vWorldData.Penetrate + (nElementalDef < vWorldData.Penetrate ? "(" + (nElementalDef - vWorldData.Penetrate).ToString() + ")" : ""));
        UIManager.SetLabelColor(AttrValue[2], nElementalDef < vWorldData.Penetrate ? ColorManager.ItemQualityColor[5] : ColorManager.ItemQualityColor[2]);
        UIManager.SetLabel(AttrValue[4], vWorldData.Tenacity + (nPhyAtk < vWorldData.Tenacity ? "(" + (nPhyAtk - vWorldData.Tenacity).ToString() + ")" : ""));
        UIManager.SetLabelColor(AttrValue[4], nPhyAtk < vWorldData.Tenacity ? ColorManager.ItemQualityColor[5] : ColorManager.ItemQualityColor[2]);
    }

    private void ShowBossInfoPanel(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        Tab_WorldBoss vWorldData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vWorldData == null)
            return;

        // Values are added in the same order as m_StrId, since the tip pairs them by index.
        List<long> value = new List<long>();
        value.Add(vWorldData.MaxHP);
        value.Add(vWorldData.PAttack);
        value.Add(vWorldData.PMDefense);
        value.Add(vWorldData.Hit);
        value.Add(vWorldData.Dodge);
        Singleton<TipsManager>.Instance.ShowBossAttrTips(new Vector3(-71, -75), m_StrId, value, StrDictionary.GetClientDictionaryString(2050000));
    }

    #endregion

    #region 刷新

    private void OnShopBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        // Once the UI opens, the callback fires Event_SetShopId with the shop parameters.
        UIManager.ShowUI(572, (bool bSync, System.Object[] vParam) =>
        {
            // 神魔匣子商店
            CEventManager.Instance.FireEvent(EEventType.Event_SetShopId, 600, 1170067, 1170068, 1170069);
        });
    }

    private void ClearAllButton()
    {
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform trans = UnitList.transform.GetChild(i);
            // Hidden rows are named "-1", so int.Parse does not fail on them.
            SetButtonSelect(trans, false, BossData.IsBossDie(int.Parse(trans.name)));
        }
    }

    private void SelectMonster()
    {
        // The scroll view is reset before the offset below is applied.
        ScrollView.ResetPosition();

        float nHeight = 0.0f;
        int nSelectId = -1;
        int nSeleteFloorId = -1;
        int nSelectClassId = -1;

        var nSMJYLevel = GameManager.gameManager.PlayerDataPool.OtherWorldData.ShenYuLevel;
        GameObject goSelected = null;
        int uiInfo = UIManager.GetCacheUIInfo();
        var vList = DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < vList.Count; i++)
        {
            // Only entries whose class group is 10 and that are not flagged by IsDanger are
            // considered; the last one in table order wins.
            if (vList[i].Class / 100 != 10)
                continue;
            if (IsDanger(vList[i]))
                continue;

            nSelectId = vList[i].Id;
            // nSelectClassId holds Class % 100 and nSeleteFloorId holds Class / 100; a floor
            // switch happens only when the latter is 18 or 19.
            nSelectClassId = vList[i].Class % 100;
            nSeleteFloorId = vList[i].Class / 100;

        }

        if (nSelectClassId > 0)
        {
            if (nSeleteFloorId == 18)
            {
                OnFloorBtnClick(FloorBtnList.Find(nSelectClassId.ToString()).gameObject);
            }
            else if (nSeleteFloorId == 19)
            {
                OnFloorBtnClick2(FloorBtnList2.Find(nSelectClassId.ToString()).gameObject);
            }
        }

        if (nSelectId > 0)
        {
            Transform vGo = UnitList.transform.Find(nSelectId.ToString());
            if (vGo != null)
            {
                goSelected = vGo.gameObject;
                // The row's local y is negated into the scroll offset so the chosen row comes into
                // view.
                nHeight = vGo.localPosition.y;
            }    
        }

        // With no matching row, the first child is selected and the list stays at the top.
        if (goSelected == null)
        {
            goSelected = UnitList.transform.GetChild(0).gameObject;
            nHeight = 0;
        }

        UIManager.SetScrollViewOffset(ScrollView, -nHeight);
        ScrollView.RestrictWithinBounds(true);

        // Selecting through the click handler draws the right panel; IsFirst keeps this first
        // selection silent.
        OnBossUnitBtnClick(goSelected);

    }



    public void OnCloseKillInfoBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        KillInfoPanel.SetActive(false);
    }

    public void OnKillInfoPanelBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        InitKillInfoPanel();
    }

    /// <summary>
    /// 战况
    /// </summary>
    private void InitKillInfoPanel()
    {
        // The panel is shown before the data check, so a null list leaves it open with its
        // previous labels.
        KillInfoPanel.gameObject.SetActive(true);
        var vList = BossData.GetBossKillInfo(CurSelectId);
        if (vList == null)
            return;

        if (vList.Count <= 0)
        {
            Notice.gameObject.SetActive(true);
            UIManager.SetLabel(Notice, StrDictionary.GetClientDictionaryString(11172));
        }
        else
        {
            Notice.gameObject.SetActive(false);
        }




        // Records are filled newest first from the end of the list. With 3 records, labels 0 to 2
        // show records 2, 1 and 0, and labels 3 and 4 are hidden.
        int nMax = vList.Count - 1;
        for (int i = 0; i < KillList.Length; ++i)
        {
            if (nMax < 0)
            {
                KillList[i].gameObject.SetActive(false);
                continue;
            }
            else
            {
                KillList[i].gameObject.SetActive(true);
                string strColor = null;
                // Camp 1 uses quality color 5 and camp 3 its own color tag; every other camp uses
                // quality color 2.
                if (vList[nMax].Camp == 1)
                {
                    strColor = ColorManager.ItemQualityColor[5];
                }
                else if (vList[nMax].Camp == 3)
                {
                    strColor = "[FAB76AFF]"; //大区玩家
                }
                else
                {
                    strColor = ColorManager.ItemQualityColor[2];
                }

                // Each line shows the killer's world in brackets before the killer name, formatted
                // through string 99547, with the kill time in the child Time label.
                UIManager.SetLabel(KillList[i], StrDictionary.GetClientDictionaryString(99547, "[" + vList[nMax].KillerWorld + "]" + vList[nMax].KillerName));
                UIManager.SetLabelColor(KillList[i], strColor);
                KillList[i].fontSize = 18;
                Transform vChild = KillList[i].transform.Find("Time");
                if (vChild != null)
                {
                    UIManager.SetLabel(vChild.GetComponent<UILabel>(), UITool.GetWorldBossKillTime(vList[nMax].KillTime));
                }
                nMax--;
            }
        }


    }

    /// <summary>
    /// 排序接口 按Id降序
    /// </summary>
    /// <param name="transA"></param>
    /// <param name="transB"></param>
    /// <returns></returns>
    private int OnCustomCompare(Transform transA, Transform transB)
    {
        // A name that does not parse, or an id with no table entry, returns -1; otherwise a larger
        // id comes first.
        int id0 = -1;
        if (!int.TryParse(transA.name, out id0))
            return -1;
        int id1 = -1;
        if (!int.TryParse(transB.name, out id1))
            return -1;
        Tab_WorldBoss va = DataInstance<Tab_WorldBoss>.Instance.GetDataById(id0);
        if (va == null)
            return -1;
        Tab_WorldBoss vb = DataInstance<Tab_WorldBoss>.Instance.GetDataById(id1);
        if (vb == null)
            return -1;

        if (id0 < id1)
            return 1;
        if (id0 == id1)
            return 0;
        return -1;
    }

    /// <summary>
    /// After AnimaTime passes, plays the start motion of the first skill of the selected boss's
    /// role, then waits eight seconds before playing it again.
    /// </summary>
    private void UpdateAnima()
    {
        if (AnimaTime >= Time.time)
            return;

        // The animation logic is taken from the fake object the first time it is available and
        // kept afterwards.
        if (AnimaLogic == null && FakeObj.ObjAnim != null && FakeObj.ObjAnim.AnimLogic != null)
        {
            AnimaLogic = FakeObj.ObjAnim.AnimLogic;
        }
        if (AnimaLogic != null)
        {
            Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
            if (vData != null)
            {
                Tab_RoleBaseAttr vAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
                if (vAttr != null)
                {
                    Tab_SkillEx vSkill = DataInstance<Tab_SkillEx>.Instance.GetDataById(vAttr.SkillIdList[0]);
                    if (vSkill != null)
                    {
                        AnimaLogic.Play(vSkill.SatrtMotionId);
                    }
                }
            }

            // The eight-second delay is set whenever animation logic exists, even if no skill was
            // found.
            AnimaTime = Time.time + 8;
        }
    }


    /// <summary>
    /// Returns false for every entry, so no row shows Danger and SelectMonster skips no boss.
    /// </summary>
    private bool IsDanger(Tab_WorldBoss data)
    {
        return false;
    }

    private void InitBossAttrShow()
    {
        // With no selected boss the attribute block is hidden.
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vData == null)
        {
            m_AttrObj.SetActive(false);
            return;
        }

        if (!m_AttrObj.activeSelf)
            m_AttrObj.SetActive(true);

        System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
        // Each nonzero elemental requirement adds one line. The player's value below the boss's
        // picks the first color tag, otherwise the second; for example, boss GoldAttackIce 100
        // against player 80 uses the first.
        if (vData.GoldAttackIce > 0)
        {
            strBuilder.AppendLine("[FFEAC5]" + StrDictionary.GetClientDictionaryString(251) + "   " + (GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackIce < vData.GoldAttackIce ? "[F93F4C]" : "[34BA45]") + vData.GoldAttackIce.ToString());
        }
        if (vData.GoldDefenceIce > 0)
        {
            strBuilder.AppendLine("[FFEAC5]" + StrDictionary.GetClientDictionaryString(252) + "   " + (GameManager.gameManager.PlayerDataPool.AttrData.GoldDefenceIce < vData.GoldDefenceIce ? "[F93F4C]" : "[34BA45]") + vData.GoldDefenceIce.ToString());
        }
        if (vData.GoldAttackFire > 0)
        {
            strBuilder.AppendLine("[FFEAC5]" + StrDictionary.GetClientDictionaryString(253) + "   " + (GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackFire < vData.GoldAttackFire ? "[F93F4C]" : "[34BA45]") + vData.GoldAttackFire.ToString());
        }
        if (vData.GoldDefenceFire > 0)
        {
            strBuilder.AppendLine("[FFEAC5]" + StrDictionary.GetClientDictionaryString(254) + "   " + (GameManager.gameManager.PlayerDataPool.AttrData.GoldDefenceFire < vData.GoldDefenceFire ? "[F93F4C]" : "[34BA45]") + vData.GoldDefenceFire.ToString());
        }
        if (vData.GoldAttackThunder > 0)
        {
            strBuilder.AppendLine("[FFEAC5]" + StrDictionary.GetClientDictionaryString(255) + "   " + (GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackThunder < vData.GoldAttackThunder ? "[F93F4C]" : "[34BA45]") + vData.GoldAttackThunder.ToString());
        }
        if (vData.GoldDefenceThunder > 0)
        {
            strBuilder.AppendLine("[FFEAC5]" + StrDictionary.GetClientDictionaryString(256) + "   " + (GameManager.gameManager.PlayerDataPool.AttrData.GoldDefenceThunder < vData.GoldDefenceThunder ? "[F93F4C]" : "[34BA45]") + vData.GoldDefenceThunder.ToString());
        }
        if (vData.GoldAttackElectric > 0)
        {
            strBuilder.AppendLine("[FFEAC5]" + StrDictionary.GetClientDictionaryString(245) + "   " + (GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackElectric < vData.GoldAttackElectric ? "[F93F4C]" : "[34BA45]") + vData.GoldAttackElectric.ToString());
        }
        if (vData.GoldDefencekElectric > 0)
        {
            strBuilder.AppendLine("[FFEAC5]" + StrDictionary.GetClientDictionaryString(246) + "   " + (GameManager.gameManager.PlayerDataPool.AttrData.GoldDefenceElectric < vData.GoldDefencekElectric ? "[F93F4C]" : "[34BA45]") + vData.GoldDefencekElectric.ToString());
        }
        if (vData.GoldAttackForst > 0)
        {
            strBuilder.AppendLine("[FFEAC5]" + StrDictionary.GetClientDictionaryString(247) + "   " + (GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackForst < vData.GoldAttackForst ? "[F93F4C]" : "[34BA45]") + vData.GoldAttackForst.ToString());
        }
        if (vData.GoldDefenceForst > 0)
        {
            strBuilder.AppendLine("[FFEAC5]" + StrDictionary.GetClientDictionaryString(248) + "   " + (GameManager.gameManager.PlayerDataPool.AttrData.GoldDefenceForst < vData.GoldDefenceForst ? "[F93F4C]" : "[34BA45]") + vData.GoldDefenceForst.ToString());
        }
        if (vData.GoldAttackSnow > 0)
        {
            strBuilder.AppendLine("[FFEAC5]" + StrDictionary.GetClientDictionaryString(249) + "   " + (GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackSnow < vData.GoldAttackSnow ? "[F93F4C]" : "[34BA45]") + vData.GoldAttackSnow.ToString());
        }
        if (vData.GoldDefenceSnow > 0)
        {
            strBuilder.AppendLine("[FFEAC5]" + StrDictionary.GetClientDictionaryString(250) + "   " + (GameManager.gameManager.PlayerDataPool.AttrData.GoldDefenceSnow < vData.GoldDefenceSnow ? "[F93F4C]" : "[34BA45]") + vData.GoldDefenceSnow.ToString());
        }

        // TrimEnd drops the newline left by the last AppendLine.
        m_AttrObj.transform.Find("Desc").GetComponent<UILabel>().text = strBuilder.ToString().TrimEnd();
        // If no requirement was above zero the text is empty and the block is hidden.
        if (string.IsNullOrEmpty(strBuilder.ToString()))
            m_AttrObj.SetActive(false);
        strBuilder.Clear();
    }

    private void AddCountBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        // After UI 228 opens, the callback fires Event_InitShenMoJiangYuBuyCountUI, which
        // InitCountlabel also handles while this panel is enabled, so the count label is redrawn.
        UIManager.ShowUI(228, (bool bSync, System.Object[] vParams) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_InitShenMoJiangYuBuyCountUI);
        });
    }
    #endregion
}
