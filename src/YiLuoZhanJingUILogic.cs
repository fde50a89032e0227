/*
 * Drives a world-boss selection panel: the player picks a floor, then a boss from a list filtered
 * to that floor, and the right side shows the boss's model, name, drop items, entry count, a
 * countdown and attribute comparisons. Awake finds all widgets, wires the buttons, builds the list
 * for floor 1, and then calls OnEnable and Start directly. Start's SelectMonster then restores a
 * cached floor and boss or picks a default one. Selecting a floor rebuilds the list and selects
 * its first child. Selecting a boss stores CurSelectId, refreshes the right-side sections and
 * records the floor and boss in the UI cache so the next opening returns to them. Update keeps the
 * countdown label and a periodic model animation running.
 */
using UnityEngine;
using System.Collections.Generic;
using Garrevex;
using System.Text;

using Games.LogicObj;
using Games.Item;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Animation_Modle;

/// <summary>
/// Boss rows come from Tab_WorldBoss, keyed by Id. A row's Class packs the class group in the
/// hundreds and the floor in the last two digits, so 902 is group 9, floor 2.
/// </summary>
internal class YiLuoZhanJingUILogic : ComponentBase
{
    /// <summary>
    /// Found as a child of UnitList, so it is also one of the entries that InitUnitList reuses
    /// before cloning more.
    /// </summary>
    GameObject UnitPrefab;
    UIGrid UnitList;
    UIScrollView ScrollView;

    /// <summary>
    /// Same transform as ItemList; it is used here only to call Reposition after the drops are
    /// rebuilt.
    /// </summary>
    UIGrid DropList;
    UICenterOnChild CenterOnChild;
    /// <summary>
    /// Children are named with their floor numbers; SelectMonster finds a floor button by that name
    /// and OnFloorBtnClick parses it.
    /// </summary>
    Transform FloorBtnList;

    UILabel EnterCountLabel;
    UILabel EnterCountDesc;
    UILabel TuTengTimeLabel;
    UILabel TuTengDesc;

    /// <summary>
    /// One frame background per floor, indexed by floor minus one: index 0 for floor 1 and index 2
    /// for floor 3.
    /// </summary>
    GameObject[] BgList;

    #region Drop Panel

    Transform ItemList;
    UILabel MonsterName;
    UILabel MonsterDesc;

    UITexture FakeObjTexture;
    #endregion

    /// <summary>
    /// Class group used to filter the list; Awake sets it to 9 and nothing else in this class
    /// changes it.
    /// </summary>
    int CurClassId = -1;
    /// <summary>
    /// Floor currently shown, starting at 1; it is also packed into the UI cache value.
    /// </summary>
    int CurFloorId = -1;
    /// <summary>
    /// Tab_WorldBoss Id of the selected boss, or -1 before any selection; each boss-dependent panel
    /// init looks the row up by this Id and returns silently when the row is missing.
    /// </summary>
    int CurSelectId = -1;

    /// <summary>
    /// When true, the next boss selection plays no click sound, so selections made by code stay
    /// silent.
    /// </summary>
    bool IsFirst = true;

    #region model

    /// <summary>
    /// Five value labels, of which this class writes only indices 2 and 4.
    /// </summary>
    UILabel[] AttrValue;
    /// <summary>
    /// Name labels for the Attr2 and Attr4 rows, whose values InitBossInfoPanel fills.
    /// </summary>
    UILabel[] AttrName;
    FakeObject FakeObj;//假对象

    /// <summary>
    /// Time.time after which UpdateAnima may play the next animation; set 2 s ahead on boss
    /// selection and 8 s ahead after each play.
    /// </summary>
    float AnimaTime = 0f;
    /// <summary>
    /// Taken lazily from FakeObj once its animation logic exists.
    /// </summary>
    AnimationLogic AnimaLogic = null;
    #endregion

    GameObject m_JieYuanPrefab;
    GameObject m_ItemPrefab;

    UIButton m_BossInfoBtn;
    UIButton m_ShopBtn;

    /// <summary>
    /// Slide-in tween of the drop list, restarted on each OnEnable.
    /// </summary>
    TweenPosition m_TweenPos;

    /// <summary>
    /// Shared world-boss state from the player data pool: entry counts, countdown times and the
    /// goto request.
    /// </summary>
    private WorldBossData BossData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WorldBossData;
        }
    }

    public override void Awake()
    {
        // InitAttribute must run first, because OnEnable below uses m_TweenPos and the init
        // methods use the labels it finds.
        InitAttribute();
        InitButton();

        FakeObjTexture.gameObject.SetActive(false);

        // The default view is group 9, floor 1, with nothing selected; SelectMonster may then move
        // to a cached or computed floor.
        CurClassId = 9;
        CurFloorId = 1;
        CurSelectId = -1;
        // With Custom sorting, UIGrid.Reposition orders the entries through OnCustomCompare.
        UnitList.sorting = UIGrid.Sorting.Custom;
        UnitList.onCustomSort = OnCustomCompare;
        InitUnitList();

        // OnEnable and Start are called directly so the panel is filled during Awake. CurSelectId
        // is still -1 here, so OnEnable's boss-dependent sections return early and Start's
        // SelectMonster fills them.
        OnEnable();
        Start();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitAttribute()
    {
        // Serialized references: game-object slots 1 and 2 are the drop prefabs, and button slots
        // 0 to 7 are handled in InitButton.
        var attrList = GetAttrList();
        ScrollView = transform.Find("LeftList/Scroll View").GetComponent<UIScrollView>();
        UnitList = transform.Find("LeftList/Scroll View/List").GetComponent<UIGrid>();
        DropList = transform.Find("BossPanel/DropPanel/SV/Scroll View/DropList").GetComponent<UIGrid>();
        UnitPrefab = UnitList.transform.Find("UnitPrefab").gameObject;
        CenterOnChild = UnitList.GetComponent<UICenterOnChild>();
        // Centering is switched off; SelectMonster sets the scroll position through an explicit
        // offset instead.
        CenterOnChild.enabled = false;

        FloorBtnList = transform.Find("FloorList");
        EnterCountLabel = transform.Find("Tire").GetComponent<UILabel>();
        EnterCountDesc = EnterCountLabel.transform.Find("TireDesc").GetComponent<UILabel>();
        TuTengTimeLabel = transform.Find("BottomLeft/CountLabel").GetComponent<UILabel>();
        TuTengDesc = TuTengTimeLabel.transform.Find("CountDesc").GetComponent<UILabel>();

        #region Drop Panel
        ItemList = transform.Find("BossPanel/DropPanel/SV/Scroll View/DropList");
        m_TweenPos = transform.Find("BossPanel/DropPanel/SV").GetComponent<TweenPosition>();
        MonsterName = transform.Find("MonsterPanel/Name").GetComponent<UILabel>();
        MonsterDesc = transform.Find("MonsterPanel/Desc").GetComponent<UILabel>();
        FakeObjTexture = transform.Find("Texture").GetComponent<UITexture>();
        #endregion

        #region Model

        AttrName = new UILabel[2];
        AttrName[0] = transform.Find("BossInfoPanel/AttrList/Attr2").GetComponent<UILabel>();
        AttrName[1] = transform.Find("BossInfoPanel/AttrList/Attr4").GetComponent<UILabel>();
        AttrValue = new UILabel[5];
        AttrValue[0] = transform.Find("BossInfoPanel/AttrList/Attr0/Value").GetComponent<UILabel>();
        AttrValue[1] = transform.Find("BossInfoPanel/AttrList/Attr1/Value").GetComponent<UILabel>();
        AttrValue[2] = transform.Find("BossInfoPanel/AttrList/Attr2/Value").GetComponent<UILabel>();
        AttrValue[3] = transform.Find("BossInfoPanel/AttrList/Attr3/Value").GetComponent<UILabel>();
        AttrValue[4] = transform.Find("BossInfoPanel/AttrList/Attr4/Value").GetComponent<UILabel>();

        #endregion

        m_JieYuanPrefab = attrList.m_lstGameObj[1];
        m_ItemPrefab = attrList.m_lstGameObj[2];

        // The order matters because the BgList index is the floor minus one, matching floors 1, 2
        // and 3.
        BgList = new GameObject[3];
        BgList[0] = transform.Find("Frame/XuanMing").gameObject;
        BgList[1] = transform.Find("Frame/ChunYang").gameObject;
        BgList[2] = transform.Find("Frame/WuJi").gameObject;
    }

    private void InitButton()
    {
        var attrList = GetAttrList();
        // Button 0 only has its NGUI onClick delegates cleared and gets no handler here.
        attrList.m_lstUIButton[0].onClick.Clear();

        // Buttons 1 to 3 are floor buttons. Each one passes its own game object, whose name is
        // parsed as the floor number. Their onClick lists are cleared before the UIEventListener
        // handler is attached.
        var btn = attrList.m_lstUIButton[1];
        btn.onClick.Clear();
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
    }
    private void Start()
    {
        // Restores or picks the selection after Awake has built the floor-1 list.
        SelectMonster();   
    }

    /// <summary>
    /// Shows the existing model again and refreshes the right panel for the current selection. It
    /// also subscribes UpdateTime to the countdown refresh event, which OnDisable unsubscribes.
    /// </summary>
    public override void OnEnable()
    {
        if (FakeObj != null)
        {
            FakeObj.ShowFakeObj();
        }

        InitRightPanel();


        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshTuTeng, UpdateTime);

        // Resetting before playing makes the drop list slide in from its start on every enable,
        // not only the first.
        m_TweenPos.ResetToBeginning();
        m_TweenPos.PlayForward();
    }
    
    /// <summary>
    /// Both calls run on every update. UpdateTime rewrites the label only when the remaining time
    /// differs, and UpdateAnima returns early until AnimaTime has passed.
    /// </summary>
    public override void Update()
    {
        UpdateTime();
        UpdateAnima();
    }

    public override void OnDisable()
    {
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj();
        }
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshTuTeng, UpdateTime);
    }

    public override void OnDestroy()
    {
        // Reuses OnDisable to hide the model and drop the event subscription. The model is then
        // hidden again with the true argument and every reference is cleared.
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
    /// Handler for a boss entry, whose game object name holds its Tab_WorldBoss Id. Entries that
    /// InitUnitList hid are named -1 and are rejected, as are names that don't parse and Ids with
    /// no row, so these never change the selection.
    /// </summary>
    public void OnBossUnitBtnClick(GameObject go)
    {
        int id = -1;
        if (!int.TryParse(go.name, out id))
        {
            return;
        }
        if (id < 0)
        {
            return;
        }
        Tab_WorldBoss vdata = DataInstance<Tab_WorldBoss>.Instance.GetDataById(id);
        if (vdata == null)
        {
            return;
        }
        // The first selection after IsFirst is set is silent; every later one plays the click
        // sound.
        if (!IsFirst)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }
        IsFirst = false;

        // All entries are deselected first so exactly one shows as selected. SetButtonSelect also
        // disables the chosen button, so it can't be clicked again.
        ClearAllButton();
        CurSelectId = id;
        SetButtonSelect(go.transform, true);
        InitRightPanel();//初始化右边面板
        // The first animation waits two seconds after the model is set up.
        AnimaTime = Time.time + 2f;

        // Packs the selection as 2 + floor*10 + id*100 for SelectMonster to decode. For example,
        // floor 3 and id 15 give 2 + 30 + 1500 = 1532. The floor must stay below 10 to round-trip
        // through the tens digit.
        UIManager.AddCacheUIInfo(2 + CurFloorId * 10 + CurSelectId * 100);
    }
    /// <summary>
    /// Floor button handler. The button name is the floor number and also indexes BgList as floor
    /// minus one, so the names must be 1 to 3.
    /// </summary>
    public void OnFloorBtnClick(GameObject go)
    {
        int id = -1;
        if (!int.TryParse(go.name, out id))
        {
            return;
        }
        if (id < 0)
        {
            return;
        }
        // ClearAllFloorBtn also hides every background, so only the one activated below stays
        // visible.
        ClearAllFloorBtn();
        SetFloorBtnSelect(go.transform, true);
        CurFloorId = id;
        BgList[CurFloorId - 1].SetActive(true);
        // Rebuilds the list for the new floor, then selects child 0 as if it were tapped; this
        // plays the click sound unless IsFirst is still true.
        InitUnitList();

        OnBossUnitBtnClick(UnitList.transform.GetChild(0).gameObject);
    }

    public void OnGotoBtnClick(GameObject o)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // CurSelectId is sent as it is, including -1 when nothing is selected.
        BossData.RequestGotoWorldBoss(CurSelectId);
    }
    public void OnHelpBtnClick(GameObject o)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        string content = StrDictionary.GetClientDictionaryString(25601);
        string title = StrDictionary.GetClientDictionaryString(25600);
        HelpTipsUI.OpenWaitBox(content, title);
    }

    private void EnterAutoCombar(params object[] param)
    {
        Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
    }

    #region Unit
    /// <summary>
    /// Fills UnitList with one entry per row whose Class matches CurClassId and CurFloorId.
    /// Existing children are reused in order, and UnitPrefab is cloned only when they run out.
    /// </summary>
    void InitUnitList()
    {
        int count = 0;
        List<Tab_WorldBoss> AllDatas = Garrevex.DataInstance<Garrevex.Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < AllDatas.Count; i++)
        {
            int nClass = AllDatas[i].Class;

            // For example, Class 903 with CurClassId 9 and floor 3 matches, since 903 / 100 = 9
            // and 903 % 100 = 3.
            if ((nClass / 100 == CurClassId) && (nClass % 100) == CurFloorId)
            {
                GameObject Unit = null;
                if (count < UnitList.transform.childCount)
                {
                    Unit = UnitList.transform.GetChild(count).gameObject;
                    Unit.SetActive(true);
                }

                if (Unit == null)
                {
                    // The local transform is reset after parenting so the clone takes the grid's
                    // space; Reposition then places it.
                    Unit = GameObject.Instantiate(UnitPrefab) as GameObject;
                    Unit.transform.parent = UnitList.transform;
                    Unit.transform.localPosition = Vector3.zero;
                    Unit.transform.localRotation = Quaternion.identity;
                    Unit.transform.localScale = Vector3.one;
                }

                UIEventListener.Get(Unit).onClick = OnBossUnitBtnClick;

                // The name carries the row Id, which OnBossUnitBtnClick, OnCustomCompare and
                // SelectMonster all read back.
                Unit.name = AllDatas[i].Id.ToString();
                ResetUnit(Unit.transform, AllDatas[i]);

                count++;
            }
        }

        // Children left over from a longer earlier list are hidden and renamed -1. Transform.Find
        // can still find inactive children, so the rename stops SelectMonster from matching a
        // stale Id.
        for (int i = count; i < UnitList.transform.childCount; i++)
        {
            Transform tmpTrans = UnitList.transform.GetChild(i);

            tmpTrans.gameObject.SetActive(false);
            tmpTrans.name = "-1";
        }

        // Orders the active entries through OnCustomCompare.
        UnitList.Reposition();
    }

    /// <summary>
    /// Fills one list entry from a boss row: the name from the fake object's character model, the
    /// icon, the scene points and a danger marker. A null row leaves the entry untouched.
    /// </summary>
    private void ResetUnit(Transform trans, Tab_WorldBoss vData)
    {
        if (vData == null)
        {
            return;
        }

        Tab_RoleBaseAttr rTable = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
        string BossName = null;

        Tab_FakeObject fakeObjData = Garrevex.DataInstance<Garrevex.Tab_FakeObject>.Instance.GetDataById(vData.FakeObjID);
        if (fakeObjData != null)
        {
            Tab_CharModel CharData = Garrevex.DataInstance<Garrevex.Tab_CharModel>.Instance.GetDataById(fakeObjData.CharModelId);
            if (CharData != null)
            {
                BossName = CharData.Name;
            }
        }

        // Entries start unselected; OnBossUnitBtnClick selects one afterwards.
        SetButtonSelect(trans, false);

        Transform childTrans = trans.Find("Normal/Alive");
        if (childTrans != null)
        {
            Transform nameTrans = childTrans.Find("Name");
            if (nameTrans != null)
            {
                UIManager.SetLabel(nameTrans.GetComponent<UILabel>(), BossName);
            }
        }

        childTrans = trans.Find("Icon");
        if (childTrans != null)
        {
            UIManager.SetSprite(childTrans.GetComponent<GrayUISprite>(), vData.Icon);
        }

        // Type 2 rows read scene points from the Tab_GroupPoint row with the same Param, at
        // ParamList[3]; other rows read them from the role attribute row. The label is hidden when
        // the value is zero or less.
        int nSencePoint = 0;
        if (vData.Type == 2)
        {
            var groupData = Garrevex.DataInstance<Garrevex.Tab_GroupPoint>.Instance.GetDataById(vData.Param);
            if (groupData != null)
                nSencePoint = groupData.ParamList[3];
        }
        else if (rTable != null)
        {
            nSencePoint = rTable.ScenePoint;
        }
        childTrans = trans.Find("ScenePoint");
        if (childTrans != null)
        {
            childTrans.gameObject.SetActive(nSencePoint > 0);
            if (nSencePoint > 0)
            {
                UIManager.SetLabel(childTrans.GetComponent<UILabel>(), nSencePoint.ToString());
            }
        }

        // Marks bosses whose stats exceed the player's matching floor stats; see IsDanger.
        childTrans = trans.Find("Danger");
        if (childTrans != null)
        {
            childTrans.gameObject.SetActive(IsDanger(vData));
        }
    }

    /// <summary>
    /// Selected means the UIButton is disabled, the Select and ButtonSelect children are shown and
    /// UnSelect is hidden. Each child is optional and is skipped when absent.
    /// </summary>
    private void SetButtonSelect(Transform trans, bool bSelect)
    {
        UIButton btn = trans.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.isEnabled = !bSelect;
        }

        Transform childTrans = trans.Find("Button");
        if (childTrans != null)
        {
            Transform tmpTrans = childTrans.Find("Select");
            if (tmpTrans != null)
            {
                tmpTrans.gameObject.SetActive(bSelect);
            }

            tmpTrans = childTrans.Find("UnSelect");
            if (tmpTrans != null)
            {
                tmpTrans.gameObject.SetActive(!bSelect);
            }
        }

        childTrans = trans.Find("ButtonSelect");
        if (childTrans != null)
        {
            childTrans.gameObject.SetActive(bSelect);
        }
    }
    private void SetFloorBtnSelect(Transform trans, bool bSelect)
    {
        Transform childTrans = trans.Find("Select");
        if (childTrans != null)
        {
            childTrans.gameObject.SetActive(bSelect);
        }

        childTrans = trans.Find("UnSelect");
        if (childTrans != null)
        {
            childTrans.gameObject.SetActive(!bSelect);
        }
    }

    /// <summary>
    /// Resets every floor button to unselected and hides all floor backgrounds, leaving the caller
    /// to activate one of each.
    /// </summary>
    void ClearAllFloorBtn()
    {
        for (int i = 0; i < FloorBtnList.childCount; i++)
        {
            Transform trans = FloorBtnList.GetChild(i);
            SetFloorBtnSelect(trans, false);
        }

        for (int i = 0; i < BgList.Length; i++)
        {
            BgList[i].SetActive(false);
        }
    }
    #endregion

    /// <summary>
    /// Each part looks up CurSelectId itself, except InitCountlabel, which doesn't depend on the
    /// selection.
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
        Tab_WorldBoss vdata = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vdata == null)
        {
            return;
        }

        string BossName = null;
        Tab_FakeObject dFake = Garrevex.DataInstance<Garrevex.Tab_FakeObject>.Instance.GetDataById(vdata.FakeObjID);
        if (dFake != null)
        {
            Tab_CharModel dCharModelTab = Garrevex.DataInstance<Garrevex.Tab_CharModel>.Instance.GetDataById(dFake.CharModelId);
            if (dCharModelTab != null)
            {
                BossName = dCharModelTab.Name;
            }
        }

        UIManager.SetLabel(MonsterName, BossName);
    }
    /// <summary>
    /// Shows the remaining entries as max minus used. For example, max 3 and used 1 shows 2 in the
    /// normal text color, while used 3 shows 0 in the alternate color.
    /// </summary>
    void InitCountlabel()
    {
        int count = BossData.GetCount(EMissionDataId.EMD_YiLuoZhanJing);
        int maxCount = BossData.GetYiLuoZhanJingMaxCount();
        string color = ColorManager.UITextColor[1];
        if (count >= maxCount)
        {
            color = ColorManager.ItemQualityColor[5];
        }
        string content = ChatTool.SetTextColor(color, (maxCount - count).ToString());
        UIManager.SetLabel(EnterCountLabel, StrDictionary.GetClientDictionaryString(46305, content));
        UIManager.SetLabel(EnterCountDesc, StrDictionary.GetClientDictionaryString(46306));

        UpdateTime();
    }

    /// <summary>
    /// The last remaining-time value written to the label, or -1 before the first write; UpdateTime
    /// skips relabeling while it is unchanged.
    /// </summary>
    long nTime1 = -1;
    /// <summary>
    /// Outside the activity window the labels keep their old text. Inside it, until server time
    /// passes TuTengLifeTime, it counts down to that time with text 46302. After that it counts
    /// down to TuTengRefreshTime with text 46303 in the alternate color.
    /// </summary>
    public void UpdateTime()
    {
        if (InActiveTime())
        {
            long curTime = ServerTimeHelper.CurServerTime;
            long liveTime = BossData.TuTengLifeTime;

            int strId = 46302;
            string color = ColorManager.UITextColor[1];

            if (curTime > BossData.TuTengLifeTime)
            {
                strId = 46303;
                liveTime = BossData.TuTengRefreshTime;
                color = ColorManager.ItemQualityColor[5];
            }

            // The difference is passed to GetTimeStrByMilSec, so both times are treated as
            // milliseconds.
            if (nTime1 != (liveTime - curTime))
            {
                nTime1 = liveTime - curTime;
                string content = ChatTool.SetTextColor(color, Utils.GetTimeStrByMilSec(liveTime - curTime));
                content = StrDictionary.GetClientDictionaryString(strId, content);
                UIManager.SetLabel(TuTengTimeLabel, content);
                UIManager.SetLabel(TuTengDesc, StrDictionary.GetClientDictionaryString(46304));
            }
        }
    }

    /// <summary>
    /// Returns true when the server clock is inside the first open period of activity row 700; a
    /// missing row counts as closed.
    /// </summary>
    private bool InActiveTime()
    {
        Tab_ActivityBase vData = Garrevex.DataInstance<Garrevex.Tab_ActivityBase>.Instance.GetDataById(700);
        if (vData == null)
        {
            return false;
        }

        System.DateTime dt = ServerTimeHelper.GetCurDateTime();
        // Times are compared as HHMM integers: 14:05 becomes 1405, which is inside when
        // OpenTimeList[0] <= 1405 < EndTimeList[0].
        if (dt.Hour * 100 + dt.Minute < vData.OpenTimeList[0] ||
            dt.Hour * 100 + dt.Minute >= vData.EndTimeList[0])
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Creates the fake object once and reinitializes it only when the selected boss uses a
    /// different FakeObjID, so reselecting the same boss keeps the loaded model.
    /// </summary>
    void InitModel()
    {
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vData == null)
        {
            return;
        }

        if (FakeObj == null)
        {
            FakeObj = new FakeObject();
        }

        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != vData.FakeObjID)
        {
            FakeObj.initFakeObject(vData.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer,
                                 -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.WORLD_BOSS, RENDER_MODE.CAMERA);
        }
    }

    /// <summary>
    /// Rebuilds the drop list from scratch on each call: the old children are destroyed, then one
    /// item is cloned per ShowItemIDList entry.
    /// </summary>
    void InitDropPanel()
    {
        Tab_WorldBoss vdata = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vdata == null)
        {
            return;
        }

        NGUITools.DestroyChildren(ItemList.transform);
        for (int i = 0; i < vdata.ShowItemIDList.Count; i++)
        {
            int itemID = vdata.ShowItemIDList[i];
            //灵源
            if (ItemTool.GetItemClass(itemID) == EItemClass.EItem_JieYuan)
            {
                // Items of the JieYuan class use their own prefab and controller.
                Transform item = GameObject.Instantiate(m_JieYuanPrefab, ItemList.transform).transform;
                item.gameObject.SetActive(true);
                JieYuanItemCtrl itemCtrl = CheckAndAddComp<JieYuanItemCtrl>(item.gameObject);
                itemCtrl.ChangeItem(itemID, true);
                if (item.GetComponent<UIButton>() != null)
                {
                    itemCtrl.SetNoneBtnOnClick();
                }
            }
            else
            {
                // Other items use the generic prefab. Their CItem is set up only when the clone
                // has a UIButton; otherwise it stays as cloned.
                Transform item = GameObject.Instantiate(m_ItemPrefab, ItemList.transform).transform;
                UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(item.gameObject);
                CItem cDateItem = itemCtrl.Item;
                if (cDateItem == null)
                {
                    cDateItem = new CItem();
                }

                if (item.GetComponent<UIButton>() != null)
                {
                    // CleanUp runs before the Id is assigned so stale fields of a reused CItem
                    // don't carry over.
                    cDateItem.CleanUp();
                    cDateItem.ItemId = vdata.ShowItemIDList[i];
                    itemCtrl.ChangeItem(cDateItem, Utils.GetBitNumOfItemShowTypeList(3401));
                    itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                }
            }
        }

        DropList.Reposition();
    }

    /// <summary>
    /// Shows the boss's Penetrate and Tenacity against the player's defence and attack. When the
    /// player falls short, the gap is appended in brackets and the value turns the alternate color;
    /// for example, Penetrate 500 against defence 420 reads 500(-80).
    /// </summary>
    void InitBossInfoPanel()
    {
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vData == null)
        {
            return;
        }

        int attackNameId = 101;
        int defenceNameId = 102;

        RoleAttrData roleData = GameManager.gameManager.PlayerDataPool.AttrData;
        int attack = roleData.XuanMingAttack;
        int defence = roleData.XuanMingDefence;
        attackNameId = 105;
        defenceNameId = 106;

        attack = roleData.WuJiAttack;
        defence = roleData.WuJiDefence;

        UIManager.SetLabel(AttrName[0], StrDictionary.GetClientDictionaryString(attackNameId));
        UIManager.SetLabel(AttrName[1], StrDictionary.GetClientDictionaryString(defenceNameId));

        // Builders come from a pool and are returned right after ToString.
        StringBuilder builder = MyStrBuilder.Get();
        builder.Append(vData.Penetrate);
        if (defence < vData.Penetrate)
        {
            builder.Append("(");
            builder.Append(defence - vData.Penetrate);
            builder.Append(")");
        }
        string Penetrate = builder.ToString();
        MyStrBuilder.Recycle(builder);
        UIManager.SetLabel(AttrValue[2], Penetrate);
        UIManager.SetLabelColor(AttrValue[2], defence < vData.Penetrate ? ColorManager.ItemQualityColor[5] : ColorManager.ItemQualityColor[2]);

        builder = MyStrBuilder.Get();
        builder.Append(vData.Tenacity);
        if (attack < vData.Tenacity)
        {
            builder.Append("(");
            builder.Append(attack - vData.Tenacity);
            builder.Append(")");
        }
        string tenacity = builder.ToString();
        MyStrBuilder.Recycle(builder);
        UIManager.SetLabel(AttrValue[4], tenacity);
        UIManager.SetLabelColor(AttrValue[4], attack < vData.Tenacity ? ColorManager.ItemQualityColor[5] : ColorManager.ItemQualityColor[2]);

    }

    /// <summary>
    /// Opens a tip with three values, MaxHP, PAttack and PMDefense, each paired by position with a
    /// title string Id in titleStrIds.
    /// </summary>
    void ShowBossInfoPanel(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vData == null)
        {
            return;
        }

        List<long> valueList = new List<long>();
        List<int> titleStrIds = new List<int>();
        titleStrIds.Add(0);
        titleStrIds.Add(30);
        titleStrIds.Add(31);

        valueList.Add(vData.MaxHP);
        valueList.Add(vData.PAttack);
        valueList.Add(vData.PMDefense);
        Singleton<TipsManager>.Instance.ShowBossAttrTips(new Vector3(-71, -75), titleStrIds, valueList, StrDictionary.GetClientDictionaryString(2050000));
    }

    void OnShopBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // The shop Id and strings are fired from ShowUI's callback, so the event is sent only
        // after UI 572 is shown.
        UIManager.ShowUI(572, (b, o) =>
        {
            CEventManager.Instance.FireEvent<int, int, int, int>(EEventType.Event_SetShopId, 103, 2030641, 25721, 25722);
        });
    }

    /// <summary>
    /// Resets every list entry to unselected, including hidden ones.
    /// </summary>
    void ClearAllButton()
    {
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform trans = UnitList.transform.GetChild(i);

            SetButtonSelect(trans, false);
        }
    }

    /// <summary>
    /// Chooses the initial floor and boss. A cache value ending in 2 comes from OnBossUnitBtnClick:
    /// 1532 decodes to floor (1532 % 100) / 10 = 3 and Id 1532 / 100 = 15. Otherwise it scans every
    /// group-9 row and keeps the last one IsDanger doesn't flag, in table order.
    /// </summary>
    void SelectMonster()
    {
        ScrollView.ResetPosition();
        float posY = 0f;
        int dataId = -1;
        int floorId = -1;

        GameObject go = null;
        int cacheUIInfo = UIManager.GetCacheUIInfo();
        if (cacheUIInfo > 0 && cacheUIInfo % 10 == 2)
        {
            floorId = (cacheUIInfo % 100) / 10;
            dataId = cacheUIInfo / 100;
        }
        else
        {
            List<Tab_WorldBoss> AllDatas = Garrevex.DataInstance<Garrevex.Tab_WorldBoss>.Instance.ListData;
            for (int i = 0; i < AllDatas.Count; i++)
            {
                if (AllDatas[i].Class / 100 == 9 && !IsDanger(AllDatas[i]))
                {
                    dataId = AllDatas[i].Id;
                    floorId = AllDatas[i].Class % 100;
                }
            }
        }

        // Switching floors rebuilds the list and selects its first entry. Because IsFirst is still
        // true at first open, that click is silent.
        if (floorId > 0)
        {
            OnFloorBtnClick(FloorBtnList.Find(floorId.ToString()).gameObject);
        }

        if (dataId > 0)
        {
            var trans = UnitList.transform.Find(dataId.ToString());
            if (trans != null)
            {
                go = trans.gameObject;
                posY = trans.localPosition.y;
            }
        }

        // If no entry matched, it falls back to the first child with no scroll offset.
        if (go == null)
        {
            go = UnitList.transform.GetChild(0).gameObject;
            posY = 0;
        }

        // Offsets the view by the entry's y position, then clamps it within the content bounds.
        UIManager.SetScrollViewOffset(ScrollView, -posY);
        ScrollView.RestrictWithinBounds(true);

        // Set again so the final, code-driven selection plays no sound.
        IsFirst = true;
        OnBossUnitBtnClick(go);
    }

    /// <summary>
    /// Orders entries with Type 2 first, then Type 1, then Type 3, then all others by ascending
    /// role level from their Param row. Any unparsable name or missing row returns -1.
    /// </summary>
    private int OnCustomCompare(Transform x, Transform y)
    {
        int xId = -1;
        if (!int.TryParse(x.name, out xId))
        {
            return -1;
        }

        int yId = -1;
        if (!int.TryParse(y.name, out yId))
        {
            return -1;
        }

        Tab_WorldBoss xData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(xId);
        if (xData == null)
        {
            return -1;
        }
        Tab_WorldBoss yData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(yId);
        if (yData == null)
        {
            return -1;
        }

        // Two entries of the same type return 0 and count as equal.
        if (xData.Type == 2)//组队
        {
            return yData.Type == 2 ? 0 : -1;
        }
        if (yData.Type == 2)//组队
        {
            return 1;
        }

        if (xData.Type == 1)//英
        {
            return yData.Type == 1 ? 0 : -1;
        }
        if (yData.Type == 1)//英
        {
            return 1;
        }

        if (xData.Type == 3)//怪
        {
            return yData.Type == 3 ? 0 : -1;
        }
        if (yData.Type == 3)//怪
        {
            return 1;
        }
        Tab_RoleBaseAttr ax = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(xData.Param);
        if (ax == null)
        {
            return -1;
        }

        Tab_RoleBaseAttr ay = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(yData.Param);
        if (ay == null)
        {
            return -1;
        }

        if (ax.Level < ay.Level)
        {
            return -1;
        }
        if (ax.Level == ay.Level)
        {
            return 0;
        }
        return 1;
    }

    /// <summary>
    /// Once AnimaTime passes, plays the start motion of the selected boss's first skill and then
    /// waits 8 s. Until the fake object's AnimLogic exists, AnimaTime isn't advanced, so it is
    /// retried on every update.
    /// </summary>
    void UpdateAnima()
    {
        if (AnimaTime >= Time.time)
        {
            return;
        }
        if (AnimaLogic == null)
        {
            if (FakeObj.ObjAnim != null)
            {
                if (FakeObj.ObjAnim.AnimLogic != null)
                {
                    AnimaLogic = FakeObj.ObjAnim.AnimLogic;
                }
            }
        }

        if (AnimaLogic != null)
        {
            Tab_WorldBoss wData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
            if (wData != null)
            {
                Tab_RoleBaseAttr rTable = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(wData.Param);
                if (rTable != null)
                {
                    Tab_SkillEx skillData = DataInstance<Tab_SkillEx>.Instance.GetDataById(rTable.SkillIdList[0]);
                    if (skillData != null)
                    {
                        AnimaLogic.Play(skillData.SatrtMotionId);
                    }
                }
            }

            AnimaTime = Time.time + 8f;
        }
    }

    /// <summary>
    /// A boss is dangerous when its Penetrate exceeds the player's defence or its Tenacity exceeds
    /// the player's attack. The stat pair depends on the floor: 2 uses ChunYang, 3 uses WuJi, and
    /// any other floor uses XuanMing. For example, floor 2 with Tenacity 300 against ChunYang
    /// attack 250 is dangerous.
    /// </summary>
    bool IsDanger(Tab_WorldBoss data)
    {
        RoleAttrData roleData = GameManager.gameManager.PlayerDataPool.AttrData;
        int attack = roleData.XuanMingAttack;
        int defence = roleData.XuanMingDefence;
        if (data.Class % 100 == 2)
        {
            attack = roleData.ChunYangAttack;
            defence = roleData.ChunYangDefence;
        }
        else if (data.Class % 100 == 3)
        {
            attack = roleData.WuJiAttack;
            defence = roleData.WuJiDefence;
        }

        if (data.Penetrate > defence || data.Tenacity > attack)
        {
            return true;
        }
        return false;
    }
}
