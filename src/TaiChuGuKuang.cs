/*
 * Drives a world-boss browser panel for a single boss class (set to 11 in Awake), split into
 * floors with one boss list per floor. A floor click rebuilds the left list from Tab_WorldBoss
 * rows whose Class encodes class and floor, then selects that floor's first unit. A unit click
 * stores the boss id in CurSelectId and refills the right side: model, name, drops, entry count,
 * totem timers and attribute comparison. Per-frame updates refresh the totem timer and the respawn
 * countdown labels, which are cached by boss id in m_DicCountDown. The setup order in Awake
 * matters, because later steps read the node references that InitAttribute fills.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Garrevex;
using Games.Animation_Modle;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;

/// <summary>
/// Builds the list and right panel from shared WorldBossData, table rows and the currently selected
/// class, floor and boss.
/// </summary>
public class TaiChuGuKuang : ComponentBase
{
    /// <summary>
    /// Compared with Class / 100 of each boss row; Awake sets it to 11.
    /// </summary>
    int CurClassId = -1;
    /// <summary>
    /// Floor number from 1 to 3, compared with Class % 100; it is also used as a 1-based index into
    /// BgList and the totem time list.
    /// </summary>
    int CurFloorId = -1;
    /// <summary>
    /// Boss id whose details fill the right panel; -1 until a unit is clicked, so the Init* methods
    /// find no row and return early.
    /// </summary>
    int CurSelectId = -1;
    /// <summary>
    /// Mutes the click sound for the first unit selection, which comes from code rather than the
    /// player.
    /// </summary>
    bool IsFirst = true;

    GameObject UnitPrefab;
    UIGrid UnitList;               // 首领单元
    UIScrollView ScrollView;       // 首领单元scroll
    UIGrid DropList;               // 掉落物品
    UICenterOnChild CenterOnChild;
    Transform FloorBtnList;        // 楼层单元

    UILabel EnterCountLabel;
    UILabel EnterCountDesc;
    UILabel TuTengTimeLabel;
    UILabel TuTengDesc;
    GameObject[] BgList;
    Transform ItemList;
    UILabel MonsterName;
    UILabel MonsterDesc;
    UITexture FakeObjTexture;             // 新的怪物模型
    UILabel[] AttrValue;                  // 玩法属性值
    UILabel[] AttrName;                   // 玩法属性名字

    /// <summary>
    /// Maps a boss id to the countdown label inside its list unit; InitUnitList clears it and
    /// ResetUnit fills it for bosses still waiting to respawn.
    /// </summary>
    Dictionary<int, UILabel> m_DicCountDown = new Dictionary<int, UILabel>();

    FakeObject FakeObj = null;
    /// <summary>
    /// Time.time after which UpdateAnima may play the next skill motion.
    /// </summary>
    float AnimaTime = 0;
    AnimationLogic AnimaLogic = null;

    /// <summary>
    /// Initialized to -1 and not read in this class.
    /// </summary>
    long nTime1 = -1;

    GameObject m_JieYuanPrefab;
    GameObject m_ItemPrefab;
    TweenPosition m_TweenPos;
    GameObject KillInfoPanel;
    UILabel[] KillList;
    UILabel Notice;
    GameObject m_KillInfoObj;

    /// <summary>
    /// Shortcut to the shared world-boss state held in the player data pool.
    /// </summary>
    WorldBossData BossData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WorldBossData;
        }
    }

    /// <summary>
    /// Order matters: node lookups come first, and OnEnable needs m_TweenPos while InitUnitList
    /// needs UnitList; OnEnable and Start are then run directly, so the first floor and boss are
    /// selected during Awake.
    /// </summary>
    public override void Awake()
    {
        InitAttribute();
        InitButton();

        FakeObjTexture.gameObject.SetActive(false);

        // Class 11, floor 1 and no selection are the starting state before SelectMonster picks a
        // boss.
        CurClassId = 11;
        CurFloorId = 1;
        CurSelectId = -1;

        // Grid order comes from OnCustomCompare, which puts higher boss ids first.
        UnitList.sorting = UIGrid.Sorting.Custom;
        UnitList.onCustomSort = OnCustomCompare;
        InitUnitList();

        // Called by hand here so the right panel, the event registration and the drop tween run
        // during setup.
        OnEnable();
        Start();

        // Requests an update timer of type OneThousand from the base class.
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Finds every child node by a fixed hierarchy path; a renamed node makes Find return null and
    /// GetComponent throw, so the paths must match the prefab.
    /// </summary>
    void InitAttribute()
    {
        AttributeList AlList = GetAttrList();

        ScrollView = transform.Find("LeftList/Scroll View").GetComponent<UIScrollView>();
        UnitList = transform.Find("LeftList/Scroll View/List").GetComponent<UIGrid>();
        DropList = transform.Find("BossPanel/DropPanel/SV/Scroll View/DropList").GetComponent<UIGrid>();

        // The unit template is found under the grid itself, and InitUnitList clones it when there
        // are not enough children.
        UnitPrefab = UnitList.transform.Find("UnitPrefab").gameObject;
        CenterOnChild = UnitList.GetComponent<UICenterOnChild>();
        // Disabled so the grid does not snap to a child on its own; SelectMonster positions the
        // scroll view instead.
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

        // Only name labels 2 and 4 are set here, and InitBossInfoPanel writes only values 2 and 4
        // of the five value labels.
        AttrName = new UILabel[2];
        AttrName[0] = transform.Find("BossInfoPanel/AttrList/Attr2").GetComponent<UILabel>();
        AttrName[1] = transform.Find("BossInfoPanel/AttrList/Attr4").GetComponent<UILabel>();

        AttrValue = new UILabel[5];
        AttrValue[0] = transform.Find("BossInfoPanel/AttrList/Attr0/Value").GetComponent<UILabel>();
        AttrValue[1] = transform.Find("BossInfoPanel/AttrList/Attr1/Value").GetComponent<UILabel>();
        AttrValue[2] = transform.Find("BossInfoPanel/AttrList/Attr2/Value").GetComponent<UILabel>();
        AttrValue[3] = transform.Find("BossInfoPanel/AttrList/Attr3/Value").GetComponent<UILabel>();
        AttrValue[4] = transform.Find("BossInfoPanel/AttrList/Attr4/Value").GetComponent<UILabel>();

        // Drop prefabs come from the attribute list: slot 1 is used for JieYuan-class items and
        // slot 2 for every other item.
        m_JieYuanPrefab = AlList.m_lstGameObj[1];
        m_ItemPrefab = AlList.m_lstGameObj[2];
        // One background per floor, indexed by floor id minus one.
        BgList = new GameObject[3];
        BgList[0] = transform.Find("Frame/XuanMing").gameObject;
        BgList[1] = transform.Find("Frame/ChunYang").gameObject;
        BgList[2] = transform.Find("Frame/WuJi").gameObject;

        KillInfoPanel = transform.Find("LeftList/KillInfoPanel").gameObject;
        // Five fixed rows, so the kill panel shows at most five kill records.
        KillList = new UILabel[5];
        KillList[0] = transform.Find("LeftList/KillInfoPanel/InfoList/Desc1").GetComponent<UILabel>();
        KillList[1] = transform.Find("LeftList/KillInfoPanel/InfoList/Desc2").GetComponent<UILabel>();
        KillList[2] = transform.Find("LeftList/KillInfoPanel/InfoList/Desc3").GetComponent<UILabel>();
        KillList[3] = transform.Find("LeftList/KillInfoPanel/InfoList/Desc4").GetComponent<UILabel>();
        KillList[4] = transform.Find("LeftList/KillInfoPanel/InfoList/Desc5").GetComponent<UILabel>();
        Notice = transform.Find("LeftList/KillInfoPanel/Notice").GetComponent<UILabel>();
    }

    /// <summary>
    /// Wires buttons by their index in the attribute list; onClick is cleared on each one first, so
    /// only the UIEventListener handler runs, and button 0 is left with no handler.
    /// </summary>
    void InitButton()
    {
        AttributeList AlList = GetAttrList();

        UIButton btn = AlList.m_lstUIButton[0];
        btn.onClick.Clear();

        // Buttons 1 to 3 are floor buttons; OnFloorBtnClick parses each button's object name as
        // the floor id.
        btn = AlList.m_lstUIButton[1];
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = OnFloorBtnClick;

        btn = AlList.m_lstUIButton[2];
        btn.onClick.Clear();
        // Floors 2 and 3 start hidden, so only floor 1 can be picked unless something shows them
        // later.
        btn.gameObject.SetActive(false);
        UIEventListener.Get(btn.gameObject).onClick = OnFloorBtnClick;

        btn = AlList.m_lstUIButton[3];
        btn.onClick.Clear();
        btn.gameObject.SetActive(false);
        UIEventListener.Get(btn.gameObject).onClick = OnFloorBtnClick;

        btn = AlList.m_lstUIButton[4];
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = OnGotoBtnClick;

        btn = AlList.m_lstUIButton[5];
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = OnHelpBtnClick;

        btn = AlList.m_lstUIButton[6];
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = OnShopBtnClick;

        btn = AlList.m_lstUIButton[7];
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = ShowBossInfoPanel;

        btn = AlList.m_lstUIButton[8];
        // Kept so OnBossUnitBtnClick can show the kill-record button only for bosses of Type 0.
        m_KillInfoObj = btn.gameObject;
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = OnKillInfoPanelBtnClick;


        btn = AlList.m_lstUIButton[9];
        btn.onClick.Clear();
        UIEventListener.Get(btn.gameObject).onClick = OnCloseKillInfoBtnClick;
    }

    private UIButton m_BossInfoBtn;
    private UIButton m_ShopBtn;


    /// <summary>
    /// Picks the initial floor and boss; Awake calls it directly.
    /// </summary>
    private void Start()
    {
        SelectMonster();
    }

    /// <summary>
    /// Shows the cached model again, redraws the right panel for the current selection, subscribes
    /// to totem refresh and replays the drop panel slide-in from its start.
    /// </summary>
    public override void OnEnable()
    {
        if (FakeObj != null)
            FakeObj.ShowFakeObj();

        InitRightPanel();

        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshTuTeng, UpdateTime);

        m_TweenPos.ResetToBeginning();
        m_TweenPos.PlayForward();
    }

    /// <summary>
    /// Runs both per-frame refreshes; UpdateTime returns early until the totem time list has at
    /// least six entries.
    /// </summary>
    public override void Update()
    {
        UpdateTime();
        UpdateCountDownTime();
    }

    /// <summary>
    /// Hides the model without destroying it and unsubscribes, so a later OnEnable can show it
    /// again.
    /// </summary>
    public override void OnDisable()
    {
        if (FakeObj != null)
            FakeObj.HideFakeObj(false);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshTuTeng, UpdateTime);
    }

    /// <summary>
    /// Runs OnDisable first so the event handler is removed, then hides the model with true before
    /// dropping the references.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();

        if (FakeObj != null)
            FakeObj.HideFakeObj(true);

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
    /// Unit objects are named after their boss id in InitUnitList; spare units are named "-1", so
    /// the parse or the negative check rejects them.
    /// </summary>
    public void OnBossUnitBtnClick(GameObject go)
    {
        int nID = -1;
        if (!int.TryParse(go.name, out nID))
            return;
        if (nID < 0)
            return;

        Tab_WorldBoss Data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nID);
        if (Data == null)
            return;

        if (Data.Type == 0)
            m_KillInfoObj.gameObject.SetActive(true);
        else
            m_KillInfoObj.gameObject.SetActive(false);

        // Silent the first time, which is the selection made by SelectMonster during Awake.
        if (!IsFirst)
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        IsFirst = false;

        // Resets every unit's select visuals before marking the clicked one, so only one unit
        // shows as selected.
        ClearAllButton();
        CurSelectId = nID;
        SetButtonSelect(go.transform, true, BossData.IsBossDie(nID));
        InitRightPanel();

        // Holds the skill animation off for two seconds after a selection.
        AnimaTime = Time.time + 2.0f;
    }

    /// <summary>
    /// The button's object name gives the floor id; InitButton wires buttons whose names parse to 1
    /// to 3.
    /// </summary>
    public void OnFloorBtnClick(GameObject go)
    {
        int floorId = -1;
        if (!int.TryParse(go.name, out floorId))
            return;
        if (floorId < 0)
            return;

        // 设置
        ClearAllFloorBtn();
        SetFloorBtnSelect(go.transform, true);
        CurFloorId = floorId;
        // Only this floor's background stays active, since ClearAllFloorBtn hid all of them.
        BgList[CurFloorId - 1].SetActive(true);

        // 初始化怪物列表
        InitUnitList();
        // Rebuilding the list and selecting its first child means a floor change always lands on a
        // valid boss of that floor.
        OnBossUnitBtnClick(UnitList.transform.GetChild(0).gameObject);
    }

    public void OnGotoBtnClick(GameObject o)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Sends CurSelectId as it stands; it is only valid after a unit click has set it.
        BossData.RequestGotoWorldBoss(CurSelectId);

    }

    public void OnHelpBtnClick(GameObject o)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        string name = StrDictionary.GetClientDictionaryString(25601);
        string desc = StrDictionary.GetClientDictionaryString(25600);
        HelpTipsUI.OpenWaitBox(name, desc, NGUIText.Alignment.Left);
    }

    /// <summary>
    /// Enters auto combat on the main player; its params are ignored.
    /// </summary>
    void EnterAutoCombar(params object[] param)
    {
        Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
    }

    /// <summary>
    /// Keeps a boss row only when Class / 100 equals CurClassId and Class % 100 equals CurFloorId;
    /// for example Class 1102 means class 11, floor 2. Existing children are reused in order and
    /// the template is cloned for any extra rows.
    /// </summary>
    void InitUnitList()
    {
        // Cleared because countdown entries belong to units that are about to be reassigned.
        m_DicCountDown.Clear();

        int nCount = 0;
        List<Tab_WorldBoss> kList = DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < kList.Count; i++)
        {
            int Class = kList[i].Class;
            if ((Class / 100) != CurClassId)
                continue;

            if ((Class % 100) != CurFloorId)
                continue;

            GameObject kItem = null;
            if (nCount < UnitList.transform.childCount)
            {
                kItem = UnitList.transform.GetChild(nCount).gameObject;
                kItem.SetActive(true);
            }
            if (kItem == null)
            {
                kItem = GameObject.Instantiate(UnitPrefab);
                kItem.transform.parent = UnitList.transform;
                kItem.transform.localPosition = Vector3.zero;
                kItem.transform.localRotation = Quaternion.identity;
                kItem.transform.localScale = Vector3.one;
            }

            // Every active unit gets the click handler and is renamed to its boss id, which the
            // click, compare and clear code all parse back.
            UIEventListener.Get(kItem).onClick = OnBossUnitBtnClick;
            kItem.name = kList[i].Id.ToString();
            ResetUnit(kItem.transform, kList[i]);
            nCount++;
        }

        // Unused children are hidden and renamed "-1", so every child name parses as an int, as
        // ClearAllButton needs.
        for (int k = nCount; k < UnitList.transform.childCount; k++)
        {
            Transform kUnit = UnitList.transform.GetChild(k);
            kUnit.gameObject.SetActive(false);
            kUnit.name = "-1";
        }

        // Re-lays out the grid with OnCustomCompare ordering.
        UnitList.Reposition();
    }

    /// <summary>
    /// Refreshes one unit from its table row and the current respawn time; UpdateCountDownTime also
    /// calls it when a countdown runs out.
    /// </summary>
    void ResetUnit(Transform trans, Tab_WorldBoss vData)
    {
        if (vData == null)
            return;

        Tab_RoleBaseAttr kRoleBase = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);

        string TargetName = null;

        Tab_FakeObject tbFake = DataInstance<Tab_FakeObject>.Instance.GetDataById(vData.FakeObjID);
        if (tbFake != null)
        {
            Tab_CharModel tbCharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(tbFake.CharModelId);
            if (tbCharModel != null)
                TargetName = tbCharModel.Name;
        }

        long respawnTime = BossData.GetBossRespawnTime(vData.Id);
        // bDie is true once the respawn time lies before server time; the Alive node shows in that
        // case, and the CountDown and Die nodes show otherwise.
        bool bDie = respawnTime < ServerTimeHelper.CurServerTime;
        UILabel kName = null;
        Transform kTrans = null;

        // 按钮状态
        SetButtonSelect(trans, false, !bDie);

        // 已刷新
        kTrans = trans.Find("Normal/Alive");
        if (kTrans != null)
        {
            kTrans.gameObject.SetActive(bDie);
            if (bDie)
            {
                Transform kLabel = kTrans.Find("Name");
                if (kLabel != null)
                {
                    kName = kLabel.GetComponent<UILabel>();
                    UIManager.SetLabel(kName, TargetName);
                }
            }
        }

        // 倒计时
        kTrans = trans.Find("Normal/CountDown");
        if (kTrans != null)
        {
            kTrans.gameObject.SetActive(!bDie);
            if (!bDie)
            {
                kName = kTrans.GetComponent<UILabel>();
                if (kName != null)
                {
                    UIManager.SetLabel(kName, UITool.GetLeftTimeString(respawnTime));
                }

                // Only the first label registered for an id is kept, and an id whose respawn has
                // passed is not added at all.
                if (!m_DicCountDown.ContainsKey(vData.Id))
                {
                    m_DicCountDown.Add(vData.Id, kName);
                }
            }
        }

        // 已击杀
        kTrans = trans.Find("Normal/Die");
        if (kTrans != null)
        {
            kTrans.gameObject.SetActive(!bDie);
            if (!bDie)
            {
                Transform kLabel = kTrans.Find("Name");
                if (kLabel != null)
                {
                    kName = kLabel.GetComponent<UILabel>();
                    UIManager.SetLabel(kName, TargetName);
                }
            }
        }

        kTrans = trans.Find("Icon");
        if (kTrans != null)
        {
            GrayUISprite kIcon = kTrans.GetComponent<GrayUISprite>();
            // The icon is tinted black while the boss is waiting to respawn and white once the
            // respawn time has passed.
            kIcon.color = bDie ? Color.white : Color.black;
            UIManager.SetSprite(kIcon, vData.Icon);
        }

        kTrans = trans.Find("Type");
        if (kTrans != null)
        {
            // The Type marker shows only for bosses of Type 0, the same type that shows the
            // kill-record button.
            kTrans.gameObject.SetActive(vData.Type == 0);
        }

        // 场景坐标
        int nScenePoint = 0;
        // For Type 2 the scene point is element 3 of the group-point row's ParamList; for any
        // other type it comes from the role base attribute row. A value of 0 or less hides the
        // label.
        if (vData.Type == 2)
        {
            Tab_GroupPoint kGroupPoint = DataInstance<Tab_GroupPoint>.Instance.GetDataById(vData.Param);
            if (kGroupPoint != null)
                nScenePoint = kGroupPoint.ParamList[3];
        }
        else
        {
            if (kRoleBase != null)
                nScenePoint = kRoleBase.ScenePoint;
        }

        kTrans = trans.Find("ScenePoint");
        if (kTrans != null)
        {
            kTrans.gameObject.SetActive(nScenePoint > 0);
            if (nScenePoint > 0)
            {
                UIManager.SetLabel(kTrans.GetComponent<UILabel>(), nScenePoint.ToString());
            }
        }

        // 危险图标
        kTrans = trans.Find("Danger");
        if (kTrans != null)
        {
            // IsDanger returns false for every boss, so this node is always hidden.
            kTrans.gameObject.SetActive(IsDanger(vData));
        }
    }

    /// <summary>
    /// For each cached countdown label that is still active, either updates the remaining time or,
    /// once the respawn time has passed, redraws the whole unit so it switches to its alive state.
    /// </summary>
    void UpdateCountDownTime()
    {
        foreach (int id in m_DicCountDown.Keys)
        {
            UILabel kLabel = m_DicCountDown[id];
            if (kLabel.gameObject.activeSelf)
            {
                long respawnTime = BossData.GetBossRespawnTime(id);
                if (respawnTime < ServerTimeHelper.CurServerTime)
                {
                    Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(id);
                    if (vData != null)
                        ResetUnit(kLabel.transform.parent.parent, vData);
                }
                else
                {   
                    UIManager.SetLabel(kLabel, UITool.GetLeftTimeString(respawnTime));
                }
            }
        }
    }

    /// <summary>
    /// With bSelect true the UIButton is disabled, so a selected unit can't be clicked again;
    /// otherwise bDie decides between the UnSelect and DieButton visuals.
    /// </summary>
    void SetButtonSelect(Transform trans, bool bSelect, bool bDie)
    {
        UIButton btn = trans.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.isEnabled = !bSelect;
        }

        Transform kButton = trans.Find("Button");
        if (kButton != null)
        {
            Transform kChild = kButton.Find("Select");
            if (kChild != null)
                kChild.gameObject.SetActive(bSelect);
            kChild = kButton.Find("UnSelect");
            if (kChild != null)
                kChild.gameObject.SetActive(!bSelect && !bDie);
            kChild = kButton.Find("DieButton");
            if (kChild != null)
                kChild.gameObject.SetActive(!bSelect && bDie);
        }

        kButton = trans.Find("ButtonSelect");
        if (kButton != null)
            kButton.gameObject.SetActive(bSelect);
    }

    void SetFloorBtnSelect(Transform trans, bool bSelect)
    {
        Transform kButton = trans.Find("Select");
        if (kButton != null)
            kButton.gameObject.SetActive(bSelect);

        kButton = trans.Find("UnSelect");
        if (kButton != null)
            kButton.gameObject.SetActive(!bSelect);
    }

    /// <summary>
    /// Marks every floor button unselected and hides every floor background before the clicked
    /// floor is turned back on.
    /// </summary>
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
    /// Each step looks up CurSelectId again and does nothing when it is -1 or has no row.
    /// </summary>
    void InitRightPanel()
    {
        InitModel();
        InitMonsterPanel();
        InitDropPanel();
        InitCountlabel();
        InitBossInfoPanel();
    }

    /// <summary>
    /// Shows the boss name taken from its fake object's char model; the name is null if either row
    /// is missing.
    /// </summary>
    void InitMonsterPanel()
    {
        Tab_WorldBoss Data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (Data == null)
            return;

        string TargetName = null;

        Tab_FakeObject tbFake = DataInstance<Tab_FakeObject>.Instance.GetDataById(Data.FakeObjID);
        if (tbFake != null)
        {
            Tab_CharModel tbCharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(tbFake.CharModelId);
            if (tbCharModel != null)
                TargetName = tbCharModel.Name;
        }

        UIManager.SetLabel(MonsterName, TargetName);
    }

    /// <summary>
    /// Shows remaining entries as max minus used; for example max 3 and used 3 gives "0" in
    /// ItemQualityColor[5], and any lower count uses UITextColor[1].
    /// </summary>
    void InitCountlabel()
    {
        int nEnterCount = BossData.GetCount(EMissionDataId.EMD_ShenShiKuangMai);
        int nMaxCount = BossData.GetTaiChuGuKuangMaxCount();
        string CurCount = ChatTool.SetTextColor(nEnterCount >= nMaxCount ? ColorManager.ItemQualityColor[5] : ColorManager.UITextColor[1],
            (nMaxCount - nEnterCount).ToString());
        UIManager.SetLabel(EnterCountLabel, ChatTool.SetTextColor(ColorManager.UITextColor[0],
            StrDictionary.GetClientDictionaryString(4709, CurCount)));
        UIManager.SetLabel(EnterCountDesc, ChatTool.SetTextColor(ColorManager.UITextColor[0],
            StrDictionary.GetClientDictionaryString(4710)));

        UpdateTime();
    }

    /// <summary>
    /// Also registered for the totem refresh event; it reads one time per floor from each half of a
    /// six-entry list.
    /// </summary>
    public void UpdateTime()
    {
        long nCurTime = ServerTimeHelper.CurServerTime;
        string strColor = ColorManager.UITextColor[1];

        // Fewer than six entries would make the floor-based indexes below go out of range.
        if (BossData.ShenShiTuTengTimeList.Count < 6)
            return;

        // Entries 0 to 2 are per-floor times for the description label, which changes only once
        // that time has passed.
        if (nCurTime > BossData.ShenShiTuTengTimeList[CurFloorId - 1])
        {
            strColor = ColorManager.ItemQualityColor[5];
            UIManager.SetLabel(TuTengDesc, ChatTool.SetTextColor(strColor, StrDictionary.GetClientDictionaryString(4711)));
        }

        strColor = ColorManager.UITextColor[1];
        // Entries 3 to 5 hold the second per-floor time; for floor 2 this reads index 4 and shows
        // the remaining time until it passes, then string 4711.
        if (nCurTime > BossData.ShenShiTuTengTimeList[(CurFloorId - 1) + 3])
        {
            strColor = ColorManager.ItemQualityColor[5];
            UIManager.SetLabel(TuTengTimeLabel, ChatTool.SetTextColor(strColor, StrDictionary.GetClientDictionaryString(4711)));
        }
        else
        {
            UIManager.SetLabel(TuTengTimeLabel, ChatTool.SetTextColor(strColor, Utils.GetTimeStrByMilSec(BossData.ShenShiTuTengTimeList[(CurFloorId - 1) + 3] - nCurTime)));
        }
    }

    /// <summary>
    /// Creates the fake object once and reinitializes it only when the selected boss uses a
    /// different fake object id, so reselecting the same boss keeps the loaded model.
    /// </summary>
    void InitModel()
    {
        Tab_WorldBoss Data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (Data == null)
            return;

        if (FakeObj == null)
            FakeObj = new FakeObject();
        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != Data.FakeObjID)
        {
            FakeObj.initFakeObject(
                Data.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer,
                -1, -1, -1, -1, -1, -1, -1,
                EFakeObjActivityAvatarType.Type_UIShow,
                null, null, -1, -1,
                MODEL_BG_TYPE.WORLD_BOSS, RENDER_MODE.CAMERA, ROTATE_TYPE.NONE);
        }
    }

    /// <summary>
    /// Destroys all drop items and rebuilds them from ShowItemIDList, skipping -1 entries.
    /// </summary>
    void InitDropPanel()
    {
        Tab_WorldBoss Data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (Data == null)
            return;

        NGUITools.DestroyChildren(ItemList);
        for (int i = 0; i < Data.ShowItemIDList.Count; i++)
        {
            if (Data.ShowItemIDList[i] == -1)
                continue;

            Transform kItem = null;
            int itemId = Data.ShowItemIDList[i];

            if (ItemTool.GetItemClass(itemId) == EItemClass.EItem_JieYuan)
            {
                kItem = GameObject.Instantiate(m_JieYuanPrefab, ItemList.transform).transform;
                kItem.gameObject.SetActive(true);
                JieYuanItemCtrl ItemCtrl = CheckAndAddComp<JieYuanItemCtrl>(kItem.gameObject);
                ItemCtrl.ChangeItem(itemId, true);
                if (kItem.GetComponent<UIButton>() != null)
                    ItemCtrl.SetNoneBtnOnClick();
            }
            else
            {
                kItem = GameObject.Instantiate(m_ItemPrefab, ItemList.transform).transform;
                UIItemCtrl ItemCtrl = CheckAndAddComp<UIItemCtrl>(kItem.gameObject);
                CItem mItem = ItemCtrl.Item;
                if (mItem == null)
                    mItem = new CItem();
                // An item's data and click behaviour are set only when the instantiated prefab
                // carries a UIButton.
                if (kItem.GetComponent<UIButton>() != null)
                {
                    mItem.CleanUp();
                    mItem.ItemId = Data.ShowItemIDList[i];
                    ItemCtrl.ChangeItem(mItem, Utils.GetBitNumOfItemShowTypeList(3401));
                    ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                }
            }
        }

        DropList.Reposition();
    }

    /// <summary>
    /// Compares boss stats with the player's XuanMing stats; for example boss Penetrate 500 against
    /// defence 300 shows "500(-200)" in ItemQualityColor[5], while a defence of 500 or more shows
    /// "500" in ItemQualityColor[2].
    /// </summary>
    void InitBossInfoPanel()
    {
        Tab_WorldBoss Data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (Data == null)
            return;

        int StringAft = 101;
        int StringFir = 102;

        RoleAttrData kAttrData = GameManager.gameManager.PlayerDataPool.AttrData;
        int nMePenetrate = kAttrData.XuanMingAttack;
        int nMeTenacity = kAttrData.XuanMingDefence;

        UIManager.SetLabel(AttrName[0], StrDictionary.GetClientDictionaryString(StringAft));
        UIManager.SetLabel(AttrName[1], StrDictionary.GetClientDictionaryString(StringFir));
        StringBuilder gl_sb = MyStrBuilder.Get();
        gl_sb.Append(Data.Penetrate);
        if (nMeTenacity < Data.Penetrate)
        { gl_sb.Append("("); gl_sb.Append(nMeTenacity - Data.Penetrate); gl_sb.Append(")"); }

        string gl = gl_sb.ToString();
        // The string is taken before the pooled builder is returned, since the builder may be
        // reused after Recycle.
        MyStrBuilder.Recycle(gl_sb);
        UIManager.SetLabel(AttrValue[2], gl);
        UIManager.SetLabelColor(AttrValue[2],
            (nMeTenacity < Data.Penetrate) ? ColorManager.ItemQualityColor[5] : ColorManager.ItemQualityColor[2]);

        StringBuilder gl_sb1 = MyStrBuilder.Get();
        gl_sb1.Append(Data.Tenacity);
        // Same rule for the boss's Tenacity against the player's XuanMingAttack, written to value
        // label 4.
        if (nMePenetrate < Data.Tenacity)
        {
            gl_sb1.Append("(");
            gl_sb1.Append(nMePenetrate - Data.Tenacity);
            gl_sb1.Append(")");
        }
        string gl1 = gl_sb1.ToString();
        MyStrBuilder.Recycle(gl_sb1);
        UIManager.SetLabel(AttrValue[4], gl1);
        UIManager.SetLabelColor(AttrValue[4], (nMePenetrate < Data.Tenacity) ? ColorManager.ItemQualityColor[5] : ColorManager.ItemQualityColor[2]);
    }

    void ShowBossInfoPanel(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        Tab_WorldBoss Data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (Data == null)
            return;

        // The two lists are paired by index: attribute ids 0, 30 and 31 go with MaxHP, PAttack and
        // PMDefense.
        List<long> gl = new List<long>();
        List<int> attrList = new List<int>();
        attrList.Add(0);
        attrList.Add(30);
        attrList.Add(31);
        gl.Add(Data.MaxHP);
        gl.Add(Data.PAttack);
        gl.Add(Data.PMDefense);
        Singleton<TipsManager>.Instance.ShowBossAttrTips(new Vector3(-71f, -75f), attrList, gl, StrDictionary.GetClientDictionaryString(2050000));
    }

    void OnShopBtnClick(GameObject go)
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Opens UI 572 and, in its callback, fires the shop-id event with fixed ids.
        UIManager.ShowUI(572, (isSuccess, param) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_SetShopId, 600, 1170067, 1170068, 1170069);
            });
	}

    /// <summary>
    /// Resets the select visuals of every child; int.Parse relies on InitUnitList having named each
    /// child with an id or "-1".
    /// </summary>
    void ClearAllButton()
    {
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform child = UnitList.transform.GetChild(i);
            SetButtonSelect(child, false, BossData.IsBossDie(int.Parse(child.name)));
        }
    }

    /// <summary>
    /// Chooses a boss either from cached UI info or from the table, switches to its floor, scrolls
    /// the list to its unit and clicks it.
    /// </summary>
    void SelectMonster()
    {
        ScrollView.ResetPosition();

        // 计算位置
        float fPosY = 0.0f;
        int nBossId = -1;
        int nFloor = -1;
        GameObject kSelectUint = null;

        int ePanel = UIManager.GetCacheUIInfo();
        // A cached value ending in 4 holds floor and boss: floor = (value % 100) / 10 and boss =
        // value / 100, so 12324 gives floor 2 and boss 123.
        if (ePanel > 0 && ePanel % 10 == 4)
        {
            nFloor = (ePanel % 100) / 10;
            nBossId = ePanel / 100;
        }
        else
        {
            List<Tab_WorldBoss> kList = DataInstance<Tab_WorldBoss>.Instance.ListData;
            for (int i = 0; i < kList.Count; i++)
            {
                if (kList[i].Class / 100 != CurClassId)
                    continue;

                if (IsDanger(kList[i]))
                    continue;

                // Each match overwrites the last, so the fallback picks the last matching row of
                // this class in table order.
                nBossId = kList[i].Id;
                nFloor = kList[i].Class % 100;
            }
        }

        // 选择层数
        if (nFloor > 0)
        {
            // Switching floors rebuilds the list, so the boss unit is looked up afterwards.
            OnFloorBtnClick(FloorBtnList.Find(nFloor.ToString()).gameObject);
        }

        if (nBossId > 0)
        {
            Transform kSelectCell = UnitList.transform.Find(nBossId.ToString());
            if (kSelectCell != null)
            {
                kSelectUint = kSelectCell.gameObject;
                fPosY = kSelectCell.localPosition.y;
            }
        }

        // If the boss is not on the rebuilt list, the first child is used at offset 0.
        if (kSelectUint == null)
        {
            kSelectUint = UnitList.transform.GetChild(0).gameObject;
            fPosY = 0.0f;
        }


        // Scrolls by the negated local y of the chosen unit, then clamps the view within its
        // bounds.
        UIManager.SetScrollViewOffset(ScrollView, -fPosY, false, 0.0f);
        ScrollView.RestrictWithinBounds(true);
        OnBossUnitBtnClick(kSelectUint);
    }

    public void OnCloseKillInfoBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        KillInfoPanel.SetActive(false);
    }

    public void OnKillInfoPanelBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        InitKillInfoPanel(go);
    }

    /// <summary>
    /// The panel is shown before the null check, so a null list leaves the previous row text as it
    /// was.
    /// </summary>
    void InitKillInfoPanel(GameObject go)
    {

        KillInfoPanel.gameObject.SetActive(true);

        List<Garrevex.WELTATROBossKillInfo> kKillList = BossData.GetBossKillInfo(CurSelectId);
        if (kKillList == null)
            return;

        if(kKillList.Count <= 0)
        {
            Notice.gameObject.SetActive(true);
            UIManager.SetLabel(Notice, StrDictionary.GetClientDictionaryString(11172));
        }
        else
        {
            Notice.gameObject.SetActive(false);
        }

        // Reads from the end of the list, so the last record fills the first row; rows beyond the
        // record count are hidden.
        int sz = kKillList.Count-1;
        for( int i = 0; i < KillList.Length; ++i )
        {
            if(sz < 0)
            {
                KillList[i].gameObject.SetActive(false);
                continue;
            }

            KillList[i].gameObject.SetActive(true);

            UIManager.SetLabel(KillList[i], StrDictionary.GetClientDictionaryString(11157, kKillList[sz].KillerName));
            Transform kTimeTransform = KillList[i].transform.Find("Time");
            if(kTimeTransform != null)
                UIManager.SetLabel(kTimeTransform.GetComponent<UILabel>(), UITool.GetWorldBossKillTime(kKillList[sz].KillTime));
            sz--;
        }
    }

    /// <summary>
    /// Sorts higher ids first; a name that does not parse or an id with no row returns -1.
    /// </summary>
    int OnCustomCompare(Transform a, Transform b)
    {
        int nIdA = -1;
        if (!int.TryParse(a.name, out nIdA))
            return -1;
        int nIdB = -1;
        if (!int.TryParse(b.name, out nIdB))
            return -1;

        Tab_WorldBoss kDataA = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nIdA);
        if (kDataA == null)
            return -1;
        Tab_WorldBoss kDataB = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nIdB);
        if (kDataB == null)
            return -1;

        if(nIdA < nIdB)
            return 1;
        else if(nIdA == nIdB)
            return 0;
        else
            return -1;
    }

    /// <summary>
    /// Once AnimaTime passes, caches the model's animation logic, plays the start motion of the
    /// boss's first skill and waits eight seconds before the next play.
    /// </summary>
    void UpdateAnima()
    {
        if (AnimaTime >= Time.time)
            return;

        if (AnimaLogic == null && FakeObj.ObjAnim != null && FakeObj.ObjAnim.AnimLogic != null)
        {
            AnimaLogic = FakeObj.ObjAnim.AnimLogic;
        }
        if (AnimaLogic != null)
        {
            Tab_WorldBoss Data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
            if (Data != null)
            {
                Tab_RoleBaseAttr BaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(Data.Param);
                if (BaseAttr != null)
                {
                    Tab_SkillEx tbSkill = DataInstance<Tab_SkillEx>.Instance.GetDataById(BaseAttr.SkillIdList[0]);
                    if (tbSkill != null)
                    {
                        AnimaLogic.Play(tbSkill.SatrtMotionId);
                    }
                }
            }
            AnimaTime = Time.time + 8.0f;
        }
    }

    /// <summary>
    /// Returns false for every boss, so no Danger icon shows and SelectMonster skips no row.
    /// </summary>
    bool IsDanger(Tab_WorldBoss data)
    {
        return false;
    }
}
