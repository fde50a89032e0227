/*
 * Drives a world-boss selection panel. Floor buttons filter the boss table into a reusable list of
 * unit entries, and each entry shows an alive, countdown or dead state. Picking an entry fills the
 * right-hand panels from that boss's row: model, name, drops, remaining entries and an attribute
 * comparison against the player. Awake resolves the UI references and wires the handlers, then
 * builds the list and calls OnEnable and Start directly, so the first floor and boss are chosen
 * before the panel is shown. CurClassId and CurFloorId decide which rows the list holds, and
 * CurSelectId decides what every right-panel method shows. m_DicCountDown links boss ids to
 * countdown labels, which Update refreshes until each boss respawns.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
using System.Linq;
using Games.Scene;
using Games.Animation_Modle;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Item;


public class ShenYuBoss : ComponentBase
{
	/// <summary>
	/// InitUnitList keeps a table row only when Class / 100 equals CurClassId and Class % 100
	/// equals CurFloorId; for example, Class 1302 matches class 13, floor 2.
	/// </summary>
	int CurClassId = -1;
	int CurFloorId = -1;
	/// <summary>
	/// The boss id read by every right-panel method. While no table row has this id (as with -1),
	/// those methods return early.
	/// </summary>
	int CurSelectId = -1;
    
	/// <summary>
	/// Found as a child of UnitList, so InitUnitList reuses this object as the first unit, and
	/// later clones copy whatever state it has at that moment.
	/// </summary>
	GameObject UnitPrefab;

    UIGrid UnitList;
    UIGrid DropList;
	UIScrollView ScrollView;
	UICenterOnChild CenterOnChild;
    Transform FloorBtnList;
    UILabel EnterCountLabel;
	UILabel EnterCountDesc;
    UILabel TuTengTimeLabel;
    UILabel TuTengDesc;
    GameObject[] BgList;
    GameObject m_MiJingTips;

    Transform ItemList;
    UILabel MonsterName;
    UILabel MonsterDesc;
    UITexture FakeObjTexture;
    UILabel[] AttrValue;
    UILabel[] AttrName;

    bool IsFirst = true;
    Games.FakeObject.FakeObject FakeObj;
    float AnimaTime = 0;
    AnimationLogic AnimaLogic;

    /// <summary>
    /// Boss id to countdown label, registered by ResetUnit for dead bosses and emptied at the start
    /// of each InitUnitList rebuild.
    /// </summary>
    Dictionary<int, UILabel> m_DicCountDown = new Dictionary<int, UILabel>();

    GameObject m_JieYuanPrefab;
    GameObject m_ItemPrefab;
	UIButton m_BossInfoBtn;
    UIButton m_ShopBtn;
    GameObject KillInfoPanel;
    UILabel[] KillList;
    UILabel Notice;

    TweenPosition m_TweenPos;
	/// <summary>
	/// Strings passed with the value list to ShowBossAttrTips; it holds five entries, as many as
	/// the value list ShowBossInfoPanel builds.
	/// </summary>
	List<int> m_StrId = new List<int>();
    GameObject m_KillInfoObj;
    GameObject m_AttrObj;

    /// <summary>
    /// Read from the player data pool on every access rather than cached, so it always reflects the
    /// pool's current object.
    /// </summary>
    WorldBossData BossData { get { return GameManager.gameManager.PlayerDataPool.WorldBossData; } }
    /// <summary>
    /// The order matters: InitAttribute must fill the UI references before anything else touches
    /// them. The custom sort must be in place before InitUnitList, whose Reposition uses
    /// OnCustomCompare. OnEnable and Start are then called directly, so the right panel and the
    /// first selection exist when Awake returns.
    /// </summary>
    public override void Awake()
    {
		m_StrId.Add(0);
		m_StrId.Add(30);
		m_StrId.Add(252);
		m_StrId.Add(254);
		m_StrId.Add(256);
        InitAttribute();
        InitButton();
        FakeObjTexture.gameObject.SetActive(false);

        // Default class and floor; SelectMonster, called through Start below, clicks a floor
        // button that replaces CurFloorId.
        CurClassId = 13;
        CurFloorId = 2;
        CurSelectId = -1;
        UnitList.sorting = UIGrid.Sorting.Custom;
        UnitList.onCustomSort = OnCustomCompare;
        InitUnitList();
        OnEnable();
        Start();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    /// <summary>
    /// Every lookup uses a fixed hierarchy path; if a child is renamed, Find returns null and the
    /// following GetComponent call throws a NullReferenceException.
    /// </summary>
    void InitAttribute()
    {
        AttributeList attrList = GetAttrList();
        ScrollView = transform.Find("LeftList/Scroll View").GetComponent<UIScrollView>();
        UnitList = transform.Find("LeftList/Scroll View/List").GetComponent<UIGrid>();
        DropList = transform.Find("BossPanel/DropPanel/SV/Scroll View/DropList").GetComponent<UIGrid>();
        // UnitPrefab stays a live child of the grid, which is why InitUnitList later renames it
        // along with the other units.
        UnitPrefab = UnitList.transform.Find("UnitPrefab").gameObject;
        CenterOnChild = UnitList.GetComponent<UICenterOnChild>();
        // Kept disabled so the grid does not snap to a child on its own; SelectMonster positions
        // the scroll view explicitly.
        CenterOnChild.enabled = false;
        FloorBtnList = transform.Find("FloorList");
        EnterCountLabel = transform.Find("Tire").GetComponent<UILabel>();
        EnterCountDesc = EnterCountLabel.transform.Find("TireDesc").GetComponent<UILabel>();
        TuTengTimeLabel = transform.Find("BottomLeft/CountLabel").GetComponent<UILabel>();
        TuTengDesc = TuTengTimeLabel.transform.Find("CountDesc").GetComponent<UILabel>();
        ItemList = transform.Find("BossPanel/DropPanel/SV/Scroll View/DropList");
        m_TweenPos = transform.Find("BossPanel/DropPanel/SV").GetComponent<TweenPosition>();
        MonsterName = transform.Find("MonsterPanel/Name").GetComponent<UILabel>();
        MonsterDesc = transform.Find("MonsterPanel/Desc").GetComponent<UILabel>();
        FakeObjTexture = transform.Find("Texture").GetComponent<UITexture>();
        m_MiJingTips = transform.Find("MiJIngTips").gameObject;
        m_AttrObj = transform.Find("Attr").gameObject;

        // InitBossInfoPanel relabels only the Attr2 and Attr4 rows, through AttrName[0] and
        // AttrName[1], and writes their values through AttrValue[2] and AttrValue[4].
        AttrName = new UILabel[2];
        AttrName[0] = transform.Find("BossInfoPanel/AttrList/Attr2").GetComponent<UILabel>();
        AttrName[1] = transform.Find("BossInfoPanel/AttrList/Attr4").GetComponent<UILabel>();
        AttrValue = new UILabel[5];
        AttrValue[0] = transform.Find("BossInfoPanel/AttrList/Attr0/Value").GetComponent<UILabel>();
        AttrValue[1] = transform.Find("BossInfoPanel/AttrList/Attr1/Value").GetComponent<UILabel>();
        AttrValue[2] = transform.Find("BossInfoPanel/AttrList/Attr2/Value").GetComponent<UILabel>();
        AttrValue[3] = transform.Find("BossInfoPanel/AttrList/Attr3/Value").GetComponent<UILabel>();
        AttrValue[4] = transform.Find("BossInfoPanel/AttrList/Attr4/Value").GetComponent<UILabel>();

    
        // The two drop-item templates come from the AttributeList object list at indices 1 and 2,
        // and InitDropPanel clones them.
        m_JieYuanPrefab = attrList.m_lstGameObj[1];
        m_ItemPrefab = attrList.m_lstGameObj[2];

        // The three frame backgrounds; ClearAllFloorBtn deactivates all of them whenever a floor
        // is chosen.
        BgList = new GameObject[3];
        BgList[0] = transform.Find("Frame/XuanMing").gameObject;
        BgList[1] = transform.Find("Frame/ChunYang").gameObject;
        BgList[2] = transform.Find("Frame/WuJi").gameObject;

        KillInfoPanel = transform.Find("LeftList/KillInfoPanel").gameObject;
        KillList = new UILabel[5];
        KillList[0] = transform.Find("LeftList/KillInfoPanel/InfoList/Desc1").GetComponent<UILabel>();
        KillList[1] = transform.Find("LeftList/KillInfoPanel/InfoList/Desc2").GetComponent<UILabel>();
        KillList[2] = transform.Find("LeftList/KillInfoPanel/InfoList/Desc3").GetComponent<UILabel>();
        KillList[3] = transform.Find("LeftList/KillInfoPanel/InfoList/Desc4").GetComponent<UILabel>();
        KillList[4] = transform.Find("LeftList/KillInfoPanel/InfoList/Desc5").GetComponent<UILabel>();
        Notice = transform.Find("LeftList/KillInfoPanel/Notice").GetComponent<UILabel>();
    }
    /// <summary>
    /// The handlers depend on the button list order: 1 to 3 are floor buttons, 4 is go-to, 5 is
    /// help, 6 is shop, 7 is boss info, 8 opens kill info and 9 closes it, while index 0 only has
    /// onClick cleared. Clearing onClick first stops handlers set on the UIButton from firing
    /// alongside the UIEventListener handler.
    /// </summary>
    void InitButton()
    {
        AttributeList attrList = GetAttrList();
        UIButton btn = attrList.m_lstUIButton[0];
        btn.onClick.Clear();

        btn = attrList.m_lstUIButton[1];
        btn.onClick.Clear();
        // OnFloorBtnClick parses the floor number from this button's GameObject name, so the three
        // floor buttons must be named with their floor numbers.
        UIEventListener.Get(btn.gameObject).onClick = OnFloorBtnClick;

        btn = attrList.m_lstUIButton[2];
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = OnFloorBtnClick;

        btn = attrList.m_lstUIButton[3];
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = OnFloorBtnClick;

        btn = attrList.m_lstUIButton[4];
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = OnGotoBtnClick;

        btn = attrList.m_lstUIButton[5];
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = OnHelpBtnClick;

        btn = attrList.m_lstUIButton[6];
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = OnShopBtnClick;

        btn = attrList.m_lstUIButton[7];
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = ShowBossInfoPanel;

        btn = attrList.m_lstUIButton[8];
        // Kept so OnBossUnitBtnClick can show this button only for bosses whose Type is 0.
        m_KillInfoObj = btn.gameObject;
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = OnKillInfoPanelBtnClick;


        btn = attrList.m_lstUIButton[9];
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = OnCloseKillInfoBtnClick;
    }

    void Start()
    {
        SelectMonster();
    }

    /// <summary>
    /// Rebuilds the right panel for the current selection each time the panel is shown. It also
    /// subscribes to boss-state changes, paired with the unsubscribe in OnDisable. It then restarts
    /// the drop panel's slide tween from its first frame.
    /// </summary>
    public override void OnEnable()
    {
        if (FakeObj != null)
        {
            FakeObj.ShowFakeObj();
        }
        InitRightPanel();
        InitBossAttrShow();
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
        // The reset is needed because PlayForward alone would not replay a tween that has already
        // finished.
        m_TweenPos.ResetToBeginning();
        m_TweenPos.PlayForward();
    } 

    /// <summary>
    /// Only the countdown labels are refreshed here.
    /// </summary>
    public override void Update()
    {
        UpdateCountDownTime();
    }

    /// <summary>
    /// Unsubscribing here stops UpdateWorldBossState from touching the list while the panel is
    /// hidden.
    /// </summary>
    public override void OnDisable()
    {
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(false);
        }
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);

    }

    /// <summary>
    /// OnDisable runs first so the event subscription is removed before the references are cleared.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(true);
        }
        UnitPrefab = null;
        UnitList = null;
        DropList = null;
        CenterOnChild = null;
        FloorBtnList = null;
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
    }

    /// <summary>
    /// Unit GameObjects are named with their boss id by InitUnitList. Hidden spare units are named
    /// "-1", which the check below rejects, so clicking or auto-selecting one leaves the current
    /// selection unchanged.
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
        Garrevex.Tab_WorldBoss data = Tab_WorldBoss.Instance.GetDataById(bossId);
        if (data == null)
        {
            return;
        }
        m_KillInfoObj.gameObject.SetActive(data.Type == 0);
        // The first selection is made programmatically by SelectMonster during Awake, so the click
        // sound is skipped for it.
        if (!IsFirst)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }
       
        IsFirst = false;
        // Every unit is first reset to unselected, so only the clicked unit ends up highlighted.
        ClearAllButton();
        CurSelectId = bossId;
        SetButtonSelect(go.transform, true, BossData.IsBossDie(bossId));
        InitRightPanel();
        InitBossAttrShow();
        // UpdateAnima waits until this time before playing the boss's skill motion, which is two
        // seconds after selection.
        AnimaTime = Time.time + 2.0f;
    }

    /// <summary>
    /// Rebuilds the list for the clicked floor and auto-selects its first child. On a floor with no
    /// matching boss, child 0 is a hidden unit named "-1", so OnBossUnitBtnClick returns and the
    /// previous CurSelectId stays.
    /// </summary>
    public void OnFloorBtnClick(GameObject go)
    {
        int floorId = -1;
        if (!int.TryParse(go.name, out floorId))
        {
            return;
        }
        if (floorId < 0)
        {
            return;
        }
        // Also hides the three frame backgrounds, not only the floor highlights.
        ClearAllFloorBtn();
        SetFloorBtnSelect(go.transform, true);
        CurFloorId = floorId;
        InitUnitList();
        OnBossUnitBtnClick(UnitList.transform.GetChild(0).gameObject);
    }

    /// <summary>
    /// When the player is outside the ShenYu scene, one click sends two messages: CG_GoToWanMoDao
    /// here, then the request from RequestGotoWorldBoss. The UI is closed in both steps.
    /// </summary>
    public void OnGotoBtnClick(GameObject o)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (Utils.IsInShenYu(GameManager.gameManager.RunningScene))
        {
            MessageTipManager.ShowTips(99245);
            return;
        }

        // 发送通知
        CG_GoToWanMoDao proto = new CG_GoToWanMoDao();
        proto.Type = 0;
        proto.BossId = CurSelectId;
        NetworkSystem.Instance.SendMessage(proto);
        UIManager.CloseUI(EUIID.UI_ShenYuBoss);
        RequestGotoWorldBoss(CurSelectId);
    }

    public void OnHelpBtnClick(GameObject o)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        string helpText = StrDictionary.GetClientDictionaryString(25601);
        string helpTitle = StrDictionary.GetClientDictionaryString(25600);
        HelpTipsUI.OpenWaitBox(helpText, helpTitle, NGUIText.Alignment.Left);
    }

    /// <summary>
    /// Does nothing for an id with no table row. Without a point, ExitSceneGotoBoss sends the plain
    /// boss request; with one, it sends a position request.
    /// </summary>
    private void RequestGotoWorldBoss(int nId, AutoSearchPoint vPoint = null)
    {
        if (null == DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId))
        {
            return;
        }

        ExitSceneGotoBoss(new WorldBossData.PositionData { IntParam = nId, Point = vPoint });
    }

    /// <summary>
    /// Takes System.Object and returns without sending anything unless the argument is a
    /// PositionData. A null Point selects CG_RequestGoToWorldBoss, and any other value selects
    /// CG_GoToPosition with that point's X and Z.
    /// </summary>
    public static void ExitSceneGotoBoss(System.Object param)
    {
        WorldBossData.PositionData vData = param as WorldBossData.PositionData;
        if (vData == null)
        {
            return;
        }

        if (vData.Point == null)
        {
            CG_RequestGoToWorldBoss proto = new CG_RequestGoToWorldBoss();
            proto.BossId = vData.IntParam;
            NetworkSystem.Instance.SendMessage(proto);
        }
        else
        {
            CG_GoToPosition proto = new CG_GoToPosition();
            proto.BossId = vData.IntParam;
            proto.PosX = vData.Point.PosX;
            proto.PosZ = vData.Point.PosZ;
            NetworkSystem.Instance.SendMessage(proto);
        }
        UIManager.CloseUI(EUIID.UI_ShenYuBoss, false);
        UIManager.CloseUI(EUIID.UI_WorldMap);
    }


    /// <summary>
    /// Reuses existing children by index and instantiates clones of UnitPrefab only when more
    /// bosses match than there are children. A row must match the class, the floor and exactly the
    /// player's ShenYu level; a RefreshLevel above or below it is excluded.
    /// </summary>
    void InitUnitList()
    {
        m_DicCountDown.Clear();
        int index = 0;
        int shenyuLevel = GameManager.gameManager.PlayerDataPool.OtherWorldData.ShenYuLevel;

        List<Garrevex.Tab_WorldBoss> list = DataInstance<Garrevex.Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            int classId = list[i].Class;
            if ((classId / 100 == CurClassId) && (classId % 100 == CurFloorId) && (list[i].RefreshLevel == shenyuLevel)) // 玩家等级满足
            {
                GameObject unit = null;
                if (index < UnitList.transform.childCount)
                {
                    unit = UnitList.transform.GetChild(index).gameObject;
                    unit.SetActive(true);
                }

                if (unit == null)
                {
                    unit = UnityEngine.Object.Instantiate(UnitPrefab) as GameObject;
                    // The clone is re-parented and then reset to the local origin with unit scale,
                    // so Reposition can lay it out like the reused units.
                    unit.transform.parent = UnitList.transform;
                    unit.transform.localPosition = Vector3.zero;
                    unit.transform.localRotation = Quaternion.identity;
                    unit.transform.localScale = Vector3.one;
                }

                // Assigned with =, not +=, so reused units do not collect extra handlers over
                // repeated rebuilds.
                UIEventListener.Get(unit).onClick = OnBossUnitBtnClick;
                unit.name = list[i].Id.ToString();
                ResetUnit(unit.transform, list[i]);
                index += 1;
            }
        }

        // Surplus children are hidden and renamed "-1", so lookups by boss id cannot find a stale
        // unit, and int.Parse in ClearAllButton still succeeds.
        for (int i = index; i < UnitList.transform.childCount; i++)
        {
            Transform trans = UnitList.transform.GetChild(i);
            trans.gameObject.SetActive(false);
            trans.name = "-1";
        }
        
        UnitList.Reposition();
    }

    /// <summary>
    /// Re-renders only the unit whose name equals the changed boss id. The open kill-info panel is
    /// rebuilt for CurSelectId, whichever boss changed.
    /// </summary>
    private void UpdateWorldBossState(int nBossId)
    {
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform trans = UnitList.transform.GetChild(i);
            int nId = -1;
            if (Int32.TryParse(trans.name, out nId) && nId == nBossId)
            {
                Tab_WorldBoss vData = Tab_WorldBoss.Instance.GetDataById(nId);
                if (vData != null)
                {
                    ResetUnit(trans, vData);
                }                
            }                    
        }
        if (KillInfoPanel.activeSelf) {
            InitKillInfoPanel();
        }
    }



    /// <summary>
    /// Renders one unit from its table row. The boss is alive once its respawn time is earlier than
    /// the server time: with a respawn at 1000 and a current time of 1200 it is alive, and with a
    /// respawn at 1500 it is dead with a countdown. The boss name comes from its fake object's
    /// model row, and the level comes from the RoleBaseAttr row whose id is vData.Param.
    /// </summary>
    void ResetUnit(Transform trans, Tab_WorldBoss vData)
    {
        if (vData == null)
        {
            return;
        }

        Tab_RoleBaseAttr role = Tab_RoleBaseAttr.Instance.GetDataById(vData.Param);
        string name = null;
        Tab_FakeObject fakeObj = Tab_FakeObject.Instance.GetDataById(vData.FakeObjID);
        if (fakeObj != null)
        {
            Tab_CharModel model = Tab_CharModel.Instance.GetDataById(fakeObj.CharModelId);
            if (model != null)
            {
                name = model.Name;
            }
        }

        long leftTime = BossData.GetBossRespawnTime(vData.Id);
        // A respawn time equal to the server time still counts as dead.
        bool isAlive = leftTime < ServerTimeHelper.CurServerTime;
        UILabel label = null;

        // Resets the unit to unselected with its current dead flag; OnBossUnitBtnClick marks the
        // selected unit again afterwards.
        SetButtonSelect(trans, false, !isAlive);

        Transform child = trans.Find("Normal/Alive");
        if (child != null)
        {
            child.gameObject.SetActive(isAlive);
            if (isAlive)
            {
                Transform namte = child.Find("Name");
                if (namte != null)
                {
                    label = namte.GetComponent<UILabel>();
                    UIManager.SetLabel(label, name + "Lv." + role.Level.ToString());
                }
            }
        }

        child = trans.Find("Normal/CountDown");
        if (child != null)
        {
            // On floor 3 the countdown stays hidden and the "Desc" object below is shown instead,
            // but the label is still registered; UpdateCountDownTime skips it because it is
            // inactive.
            child.gameObject.SetActive(!isAlive && (CurFloorId != 3));
            if (!isAlive)
            {
                label = child.GetComponent<UILabel>();
                if (label != null)
                {
                    UIManager.SetLabel(label, UITool.GetLeftTimeString(leftTime));
                }

                // Only the first label for an id is kept; the rebuild clears the map, so reused
                // units register their labels again.
                if (!m_DicCountDown.ContainsKey(vData.Id))
                {
                    m_DicCountDown.Add(vData.Id, label);
                }

            }
        }


        child = trans.Find("Normal/Die");
        if (child != null)
        {
            child.gameObject.SetActive(!isAlive);
            if (!isAlive)
            {
                Transform namte = child.Find("Name");
                if (namte != null)
                {
                    label = namte.GetComponent<UILabel>();
                    UIManager.SetLabel(label, name + "Lv." + role.Level.ToString());
                }
            }
        }

        child = trans.Find("Icon");
        if (child != null)
        {
            GrayUISprite icon = child.GetComponent<GrayUISprite>();

            // Dead bosses get a black tint, and living ones the normal white.
            icon.color = isAlive ? Color.white : Color.black;
            UIManager.SetSprite(icon, vData.Icon);
        }

        child = trans.Find("Type");
        if (child != null)
        {
            child.gameObject.SetActive(vData.Type == 0);
        }

        // Type 2 bosses read their scene point from element 3 of the GroupPoint row whose id is
        // vData.Param; all other types use the role row's ScenePoint. A value of 0 or less hides
        // the label.
        int scenePointID = 0;
        if (vData.Type == 2)
        {
            Tab_GroupPoint dataPoint = Tab_GroupPoint.Instance.GetDataById(vData.Param);
            if (dataPoint != null)
            {
                scenePointID = dataPoint.ParamList[3];
            }
        }
        else
        {
            if (role != null)
            {
                scenePointID = role.ScenePoint;
            }
        }

        child = trans.Find("ScenePoint");
        if (child != null)
        {
            child.gameObject.SetActive(scenePointID > 0);
            if (scenePointID > 0)
            {
                UILabel label2 = child.GetComponent<UILabel>();
                UIManager.SetLabel(label2, scenePointID.ToString());
            }
        }

        child = trans.Find("Danger");
        if (child != null)
        {
            bool isDanger = IsDanger(vData);
            child.gameObject.SetActive(isDanger);
        }

        child = trans.Find("Desc");
        if (child != null)
        {
            child.gameObject.SetActive(!isAlive && (CurFloorId == 3));
        }

    }


    /// <summary>
    /// For each active countdown, a boss whose respawn time has passed is re-rendered as alive, and
    /// otherwise the remaining time is rewritten. ResetUnit adds to m_DicCountDown only for a
    /// missing key, and this key is present, so the foreach never sees the dictionary change; a
    /// change would throw InvalidOperationException.
    /// </summary>
    void UpdateCountDownTime()
    {
        foreach (int key in m_DicCountDown.Keys)
        {
            UILabel label = m_DicCountDown[key];
            if (label.gameObject.activeSelf)
            {
                long leftTime = BossData.GetBossRespawnTime(key);
                if (leftTime < ServerTimeHelper.CurServerTime)
                {
                    Tab_WorldBoss vData = Tab_WorldBoss.Instance.GetDataById(key);
                    if (vData != null)
                    {
                        // The label sits under "Normal", so its grandparent is the unit root
                        // ResetUnit expects.
                        ResetUnit(label.transform.parent.parent, vData);
                    }
                }
                else
                {
                    UIManager.SetLabel(label, UITool.GetLeftTimeString(leftTime));
                }
            }
        }
    }

    /// <summary>
    /// Exactly one of Select, UnSelect and DieButton ends up active. Selected shows Select;
    /// unselected and alive shows UnSelect; unselected and dead shows DieButton. The selected
    /// unit's UIButton is disabled so it cannot be clicked again.
    /// </summary>
    void SetButtonSelect(Transform trans, bool bSelect, bool bDie)
    {
        UIButton btn = trans.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.isEnabled = !bSelect;
        }

        Transform child = trans.Find("Button");
        if (child != null)
        {
            Transform select = child.Find("Select");
            if (select != null)
            {
                select.gameObject.SetActive(bSelect);
            }

            select = child.Find("UnSelect");
            if (select != null)
            {
                select.gameObject.SetActive(!bSelect && !bDie);
            }

            select = child.Find("DieButton");
            if (select != null)
            {
                select.gameObject.SetActive(!bSelect && bDie);
            }
        }

        child = trans.Find("ButtonSelect");
        if (child != null)
        {
            child.gameObject.SetActive(bSelect);
        }
    }


    /// <summary>
    /// Shows the Select child for a selected floor button and the UnSelect child otherwise.
    /// </summary>
    void SetFloorBtnSelect(Transform trans, bool bSelect)
    {
        Transform child = trans.Find("Select");
        if (child != null)
        {
            child.gameObject.SetActive(bSelect);
        }
        child = trans.Find("UnSelect");
        if (child != null)
        {
            child.gameObject.SetActive(!bSelect);
        }
    }

    void ClearAllFloorBtn()
    {
        for (int i = 0; i < FloorBtnList.childCount; i++)
        {
            SetFloorBtnSelect(FloorBtnList.GetChild(i), false);
        }

        for (int i = 0; i < BgList.Length; i++)
        {
            BgList[i].SetActive(false);
        }
    }

    /// <summary>
    /// Each sub-method looks up CurSelectId on its own, and those that need the table row return
    /// early when it is missing.
    /// </summary>
    void InitRightPanel()
    {
        InitModel();
        InitMonsterPanel();
        InitDropPanel();
        InitCountlabel();
        InitBossInfoPanel();
    }

    void InitMonsterPanel()
    {
        Tab_WorldBoss vData = Tab_WorldBoss.Instance.GetDataById(CurSelectId);
        if (vData == null)
        {
            return;
        }
        string name = null;
        Tab_FakeObject fakeObj = Tab_FakeObject.Instance.GetDataById(vData.FakeObjID);
        if (fakeObj != null)
        {
            Tab_CharModel model = Tab_CharModel.Instance.GetDataById(fakeObj.CharModelId);
            if (model != null)
            {
                name = model.Name;
            }
        }

        UIManager.SetLabel(MonsterName, name);
    }

    /// <summary>
    /// The remaining count is the maximum minus the used count. With a maximum of 5 and 3 used, the
    /// label reads "2/5"; with 5 used it reads "0/5" and the 0 gets its own colour tag. Negative
    /// remainders are also coloured, and the whole string is wrapped in an outer colour tag.
    /// </summary>
    void InitCountlabel()
    {
        Tab_WorldBoss vData = Tab_WorldBoss.Instance.GetDataById(CurSelectId);
        if (vData != null)
        {
            int tireMax = 0;
            int tire = BossData.GetWorldBossTireCount(vData.Tired, out tireMax);
            int hasTire = tireMax - tire;
            string tireHasCount = null;
            if (hasTire <= 0)
            {
                tireHasCount = ChatTool.SetTextColor("[F93F4C]", hasTire.ToString());
            }
            else
            {
                tireHasCount = hasTire.ToString();
            }
            UIManager.SetLabel(EnterCountLabel, ChatTool.SetTextColor("[FBFFFF]", tireHasCount + '/' + tireMax.ToString()));
        }
    }

    /// <summary>
    /// The FakeObject is created once and re-initialised only when it shows a different fake object
    /// id, so selecting a boss that shares the current model keeps the loaded model.
    /// </summary>
    void InitModel()
    {
        Tab_WorldBoss vData = Tab_WorldBoss.Instance.GetDataById(CurSelectId);
        if (vData == null)
        {
            return;
        }

        if (FakeObj == null)
        {
            FakeObj = new Games.FakeObject.FakeObject();
        }

        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != vData.FakeObjID)
        {         
            FakeObj.initFakeObject(vData.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer,
                -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.WORLD_BOSS, RENDER_MODE.CAMERA, ROTATE_TYPE.NONE);
        }
    }

    /// <summary>
    /// Rebuilds the drop grid from the boss's ShowItemIDList and skips -1 entries. JieYuan-class
    /// items are cloned from m_JieYuanPrefab; all others from m_ItemPrefab, and those are filled in
    /// only when the clone has a UIButton.
    /// </summary>
    void InitDropPanel()
    {
        Tab_WorldBoss vData = Tab_WorldBoss.Instance.GetDataById(CurSelectId);
        if (vData == null)
        {
            return;
        }
        
        NGUITools.DestroyChildren(ItemList);

        for (int i = 0; i < vData.ShowItemIDList.Count; i++)
        {
            if (vData.ShowItemIDList[i] != -1)
            {
                Transform t;
                int nItemId = vData.ShowItemIDList[i];
                if (ItemTool.GetItemClass(nItemId) == EItemClass.EItem_JieYuan)
                {
                    t = UnityEngine.Object.Instantiate(m_JieYuanPrefab, ItemList.transform).transform;
                    t.gameObject.SetActive(true);
                    JieYuanItemCtrl itemCtrl = CheckAndAddComp<JieYuanItemCtrl>(t.gameObject, true, null);
                    itemCtrl.ChangeItem(nItemId, true);
                    if (t.GetComponent<UIButton>() != null)
                    {
                        itemCtrl.SetNoneBtnOnClick();
                    }
                }
                else
                {
                    t = UnityEngine.Object.Instantiate(m_ItemPrefab, ItemList.transform).transform;
                    UIItemCtrl uiitem = CheckAndAddComp<UIItemCtrl>(t.gameObject, true, null);

                    // Reuses the control's existing CItem when it has one; CleanUp then clears the
                    // old state before the new id is set.
                    CItem itemParam = uiitem.Item ?? new CItem();

                    if (t.GetComponent<UIButton>() != null)
                    {
                        itemParam.CleanUp();
                        itemParam.ItemId = vData.ShowItemIDList[i];
                        uiitem.ChangeItem(itemParam, Utils.GetBitNumOfItemShowTypeList(3401));
                        uiitem.SetBtnOnClickNoneBtnAndNoneGetPath();
                    }
                }
            }
        }

        DropList.Reposition();
    }

    /// <summary>
    /// Compares two boss stats with player stats: Penetrate against XuanMingDefence (held in wuJi)
    /// and Tenacity against XuanMingAttack (held in xuanMing).
    /// </summary>
    void InitBossInfoPanel()
    {

        Tab_WorldBoss data = Tab_WorldBoss.Instance.GetDataById(CurSelectId);
        if (data == null)
        {
            return;
        }
        int id = 101;
        int id1 = 102;

        RoleAttrData roleData = GameManager.gameManager.PlayerDataPool.AttrData;
        int xuanMing = roleData.XuanMingAttack;
        int wuJi = roleData.XuanMingDefence;

        UIManager.SetLabel(AttrName[0], StrDictionary.GetClientDictionaryString(id));
        UIManager.SetLabel(AttrName[1], StrDictionary.GetClientDictionaryString(id1));

        // When the player's stat is lower, the shortfall is appended as a negative number. For
        // example, Penetrate 500 against a player value of 420 shows "500(-80)" in quality colour
        // 5; otherwise it shows "500" in quality colour 2.
        UIManager.SetLabel(AttrValue[2], data.Penetrate.ToString() + (wuJi < data.Penetrate ? "(" + (wuJi - data.Penetrate).ToString() + ")" : ""));
        UIManager.SetLabelColor(AttrValue[2], wuJi < data.Penetrate ? ColorManager.ItemQualityColor[5] : ColorManager.ItemQualityColor[2]);
        UIManager.SetLabel(AttrValue[4], data.Tenacity.ToString() + (xuanMing < data.Tenacity ? "(" + (xuanMing - data.Tenacity).ToString() + ")" : ""));
        UIManager.SetLabelColor(AttrValue[4], xuanMing < data.Tenacity ? ColorManager.ItemQualityColor[5] : ColorManager.ItemQualityColor[2]);
    }
    /// <summary>
    /// Sends five boss stats in a fixed order, along with m_StrId and a fixed screen position, to
    /// the tips manager.
    /// </summary>
    private void ShowBossInfoPanel(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        Tab_WorldBoss data = Tab_WorldBoss.Instance.GetDataById(CurSelectId);
        if (null == data)
            return;

        List<long> ltAttr = new List<long>();
        ltAttr.Add(data.MaxHP);
        ltAttr.Add(data.PAttack);
        ltAttr.Add(data.PMDefense);
        ltAttr.Add(data.Hit);
        ltAttr.Add(data.Dodge);
        Singleton<TipsManager>.Instance.ShowBossAttrTips(new Vector3(-71, -75), m_StrId, ltAttr, StrDictionary.GetClientDictionaryString(2050000));
    }

    /// <summary>
    /// The shop ids are sent only in the ShowUI callback, after the shop UI has been shown.
    /// </summary>
    private void OnShopBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(EUIID.UI_Shop, (bSync, vParam) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_SetShopId, 600, 1170067, 1170068, 1170069);
        });
    }

    /// <summary>
    /// Uses int.Parse, which throws on a non-numeric name. After any InitUnitList run, every child,
    /// including the template child, is named with a boss id or "-1", so parsing succeeds.
    /// </summary>
    void ClearAllButton()
    {
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform trans = UnitList.transform.GetChild(i);
            SetButtonSelect(trans, false, BossData.IsBossDie(int.Parse(trans.name)));
        }
    }

    /// <summary>
    /// Chooses the opening floor and boss. A cached UI value that is positive and ends in 4 carries
    /// the floor in its tens digit and the boss id above it. For example, 130224 gives floor
    /// (130224 % 100) / 10 = 2 and boss 130224 / 100 = 1302. Otherwise, the last table row with
    /// class 10 that IsDanger rejects is taken.
    /// </summary>
    void SelectMonster()
    {
        ScrollView.ResetPosition();
        float yScroll = 0;

        int bossId = -1;
        int param1 = -1;

        GameObject go = null;

        int param = UIManager.GetCacheUIInfo();
        
        if (param > 0 && param % 10 == 4)
        {
            param1 = (param % 100) / 10;
            bossId = param / 100;
        }
        else
        {
            List<Garrevex.Tab_WorldBoss> list = DataInstance<Garrevex.Tab_WorldBoss>.Instance.ListData;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Class / 100 == 10 && !IsDanger(list[i]))
                {
                    bossId = list[i].Id;
                    param1 = list[i].Class % 100;
                }
            }
        }

        // The floor is then set to 3 regardless of the value derived above, so the floor button
        // named "3" must exist under FloorList.
        param1 = 3;

        if (param1 > 0)
        {
            // OnFloorBtnClick rebuilds the list and selects its first child; the call at the end
            // then moves the selection to the chosen boss.
            OnFloorBtnClick(FloorBtnList.Find(param1.ToString()).gameObject);
        }

        if (bossId > 0)
        {
            Transform unit = UnitList.transform.Find(bossId.ToString());
            if (unit != null)
            {
                go = unit.gameObject;
                yScroll = unit.localPosition.y;
            }
        }

        // When the boss is not on the shown floor, the first child is selected and the scroll view
        // stays at the top.
        if (go == null)
        {
            go = UnitList.transform.GetChild(0).gameObject;
            yScroll = 0;
        }

        // Scrolling by the unit's negated local y brings the selected unit into view, and
        // RestrictWithinBounds keeps the offset inside the content.
        UIManager.SetScrollViewOffset(ScrollView, -yScroll);
        ScrollView.RestrictWithinBounds(true);

        OnBossUnitBtnClick(go);
    }

    public void OnCloseKillInfoBtnClick(GameObject go) {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        KillInfoPanel.SetActive(false);
    }

    public void OnKillInfoPanelBtnClick(GameObject go) {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        InitKillInfoPanel();
    }

    /// <summary>
    /// Opens the panel before loading, so a null list leaves it open with whatever the labels
    /// showed last. Entries are read from the end of the list backwards into at most five labels:
    /// with 3 entries, labels 0 to 2 show entries 2, 1 and 0, and labels 3 and 4 are hidden.
    /// </summary>
    void InitKillInfoPanel() {
        KillInfoPanel.gameObject.SetActive(true);

        List<WELTATROBossKillInfo> infoList = BossData.GetBossKillInfo(CurSelectId);
        if (infoList == null) {
            return;
        }
        if (infoList.Count <= 0) {
            Notice.gameObject.SetActive(true);
            UIManager.SetLabel(Notice, StrDictionary.GetClientDictionaryString(11172));
        } else {
            Notice.gameObject.SetActive(false);
        }
        int index = infoList.Count - 1;
        for (int i = 0; i < KillList.Length; i++) {
            if (index < 0) {
                KillList[i].gameObject.SetActive(false);
                continue;
            }
            KillList[i].gameObject.SetActive(true);
            string color=null;
            // Camp 1 uses quality colour 5, camp 3 uses a fixed colour tag, and any other camp
            // uses quality colour 2.
            if (infoList[index].Camp==1) {
                color = ColorManager.ItemQualityColor[5];
            } else if (infoList[index].Camp == 3) {
                color = "[FAB76AFF]";
            } else {
                color = ColorManager.ItemQualityColor[2];
            }
            UIManager.SetLabel(KillList[i],StrDictionary.GetClientDictionaryString(99547, "[" + infoList[index].KillerWorld + "]" + infoList[index].KillerName));
            UIManager.SetLabelColor(KillList[i],color);
            KillList[i].fontSize = 18;
            Transform timeT=KillList[i].transform.Find("Time");
            if (timeT!=null) {
                UIManager.SetLabel(timeT.GetComponent<UILabel>(), UITool.GetWorldBossKillTime(infoList[index].KillTime));
            }
            index--;
        }
    }


    /// <summary>
    /// Sorts by descending boss id. A unit with an unparsable name or an unknown id comes before
    /// the others, and compares equal to another such unit.
    /// </summary>
    int OnCustomCompare(Transform a, Transform b)
    {
        int bossIdA = -1;
        bool bOkA = int.TryParse(a.name, out bossIdA);

        int bossIdB = -1;
        bool bOkB = int.TryParse(b.name, out bossIdB);
        // Hidden units are named "-1", which parses, so they reach the table lookup below rather
        // than this branch.
        if (!bOkA || !bOkB)
        {
            return (bOkA == bOkB) ? 0 : (bOkA ? 1 : -1);
        }

        Tab_WorldBoss data1 = Tab_WorldBoss.Instance.GetDataById(bossIdA);
        Tab_WorldBoss data2 = Tab_WorldBoss.Instance.GetDataById(bossIdB);
        if (data1 == null || data2 == null)
        {
            return (data1 == data2) ? 0 : (data1 == null ? -1 : 1);
        }

        if (bossIdA < bossIdB)
        {
            return 1;
        }
        else if (bossIdA == bossIdB)
        {
            return 0;
        }
        else
        {
            return -1;
        }

    }



    #region anima

    /// <summary>
    /// Plays the start motion of the first skill in the selected boss's role row. The first play
    /// comes once AnimaTime passes, and later plays follow every eight seconds. While the fake
    /// object has no animation logic, AnimaTime is not advanced, so the lookup is retried on every
    /// call.
    /// </summary>
    void UpdateAnima()
    {
        if (AnimaTime >= Time.time)
        {
            return;
        }

        // The animation logic is cached the first time it is found on the fake object and is
        // reused afterwards.
        if (AnimaLogic == null && FakeObj.ObjAnim != null
            && FakeObj.ObjAnim.AnimLogic != null)
        {
            AnimaLogic = FakeObj.ObjAnim.AnimLogic;
        }

        if (AnimaLogic != null)
        {
            Tab_WorldBoss vData = Tab_WorldBoss.Instance.GetDataById(CurSelectId);
            if (vData != null)
            {
                Tab_RoleBaseAttr role = Tab_RoleBaseAttr.Instance.GetDataById(vData.Param);
                if (role != null)
                {
                    Tab_SkillEx skill = Tab_SkillEx.Instance.GetDataById(role.SkillIdList[0]);
                    if (skill != null)
                    {
                        AnimaLogic.Play(skill.SatrtMotionId);
                    }
                }
            }
            AnimaTime = Time.time + 8.0f;
        }
    }

    #endregion

    #region helper

    /// <summary>
    /// Returns false for every boss, so each unit's Danger marker is hidden and SelectMonster's
    /// fallback scan skips no row.
    /// </summary>
    bool IsDanger(Tab_WorldBoss data)
    {
       return false;
    }

    /// <summary>
    /// Hides the attribute object when no boss is selected. Otherwise it formats string 99272 with
    /// the boss's GoldAttackIce and shows the text with trailing whitespace trimmed. It hides the
    /// object again when the formatted string is null or empty.
    /// </summary>
    void InitBossAttrShow() {
        Tab_WorldBoss tabBoss = Tab_WorldBoss.Instance.GetDataById(CurSelectId);
        if (tabBoss == null) {
            m_AttrObj.SetActive(false);
            return;
        }
        if (!m_AttrObj.activeSelf) {
            m_AttrObj.SetActive(true);
        }
        string des = StrDictionary.GetClientDictionaryString(99272, tabBoss.GoldAttackIce);
        m_AttrObj.transform.Find("Desc").GetComponent<UILabel>().text =des.TrimEnd();
        if (string.IsNullOrEmpty(des)) {
            m_AttrObj.SetActive(false);
        }
    }
    #endregion
}
