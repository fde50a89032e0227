/*
 * Runs the personal world boss panel. Awake collects the attribute ids, caches widgets, binds
 * buttons, and fixes the class filter to 3 and the selection to 1. It then builds the left unit
 * list from the Tab_WorldBoss rows whose Class / 100 equals that class, and selects a boss.
 * Choosing a unit, by click or through SelectMonster, stores CurSelectId and rebuilds the right
 * side: shown and sure drops, the fake model, the remaining-count label and the red point. The
 * info, goto and animation code all read CurSelectId. Update replays the boss's show skill 2
 * seconds after a selection and then every 8 seconds. Event_UpdateItem refreshes the red point
 * while the panel is enabled.
 */
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;
using Games.GlobeDefine;
using Games.FakeObject;
using Games.Animation_Modle;


class PersonBossPanelUILogic : ComponentBase
{
    private GameObject UnitPrefab;
    private UIGrid UnitList;
    private UIScrollView ScrollView;
    private UICenterOnChild CenterOnChild;
    private UILabel TireLabel;
    private GameObject DropPanel;
    private GameObject SubPanel1;
    private GameObject SubPanel2;
    private UIGrid SureItemList;
    private UISprite SureItemListBg;
    private UIScrollView m_AwardItemSV;
    private UIGrid m_AwardItemGrid;
    private GameObject m_AwardItem;
    private GameObject m_SureAwardItem;
    public UITexture FakeObjTexture;
    private UILabel VipSp;
    private UILabel m_BtnLabel;
    private GameObject m_RedPoint;
    private Games.FakeObject.FakeObject FakeObj;
    /// <summary>
    /// Time.time before which UpdateAnima does nothing. It is set 2 seconds ahead on selection and
    /// 8 seconds ahead after each playback.
    /// </summary>
    private float AnimaTime;
    /// <summary>
    /// Animation logic cached from FakeObj. It is cleared when another model is loaded so
    /// UpdateAnima fetches it again.
    /// </summary>
    private AnimationLogic AnimaLogic;

    private int CurClassId = -1;          //单前职业的世界BOSS
    private int CurSelectId = -1;         //当前选择的世界BOSS

    /// <summary>
    /// Suppresses the click sound for the first selection, which SelectMonster makes automatically.
    /// </summary>
    bool IsFirst = true;

    #region "BossInfo"

    /// <summary>
    /// m_StrId and m_AttrNum are parallel lists. Ids are added in Awake and values in
    /// InitBossInfoPanel in the same five-entry order, so index i of one pairs with index i of the
    /// other.
    /// </summary>
    private List<int> m_StrId = new List<int>();
    private List<long> m_AttrNum = new List<long>();
    private Vector3 m_AttrTipPos = new Vector3(-58f, -48f, 0f);

    #endregion
    WorldBossData BossData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WorldBossData;
        }
    }
    public override void Awake()
    {
        // This order must match the order of the values added in InitBossInfoPanel.
        m_StrId.Add((int)EAttrDataId.EADI_MaxHP);
        m_StrId.Add((int)EAttrDataId.EADI_PAtk);
        m_StrId.Add((int)EAttrDataId.EADI_PDef);
        m_StrId.Add((int)EAttrDataId.EADI_Hit);
        m_StrId.Add((int)EAttrDataId.EADI_Dodge);

        InitAttribute();
        InitButton();

        // CurClassId must be set before InitUnitList, which filters rows by it.
        CurClassId = 3;
        CurSelectId = 1;

        // The custom sort is set before InitUnitList so its final Reposition orders units with
        // OnCustomCompare.
        UnitList.sorting = UIGrid.Sorting.Custom;
        UnitList.onCustomSort = OnCustomCompare;
        InitUnitList();
        OnEnable();
        Start();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitAttribute()
    {
        ScrollView = transform.Find("LeftRoot/LeftList/Scroll View").GetComponent<UIScrollView>();
        UnitList = ScrollView.transform.Find("List").GetComponent<UIGrid>();
        CenterOnChild = UnitList.transform.GetComponent<UICenterOnChild>();
        CenterOnChild.enabled = false;

        UnitPrefab = UnitList.transform.Find("UnitPrefab").gameObject;

        TireLabel = transform.Find("RightBottomRoot/Tire").GetComponent<UILabel>();
        DropPanel = transform.Find("RightRoot/DropPanel").gameObject;
        SubPanel1 = DropPanel.transform.Find("SubDropPanel1").gameObject;
        SubPanel2 = DropPanel.transform.Find("SubDropPanel2").gameObject;
        SureItemList = transform.Find("RightRoot/DropPanel/SubDropPanel1/SureDropList").GetComponent<UIGrid>();
        SureItemListBg = transform.Find("RightRoot/DropPanel/SubDropPanel1/Bg").GetComponent<UISprite>();

        VipSp = transform.Find("RightBottomRoot/EnterBtn/VIP").GetComponent<UILabel>();

        m_RedPoint = transform.Find("RightBottomRoot/EnterBtn/RedPoint").gameObject;
        m_BtnLabel = transform.Find("RightBottomRoot/EnterBtn/Label").gameObject.GetComponent<UILabel>();

        // These reads depend on the inspector order of the AttributeList entries; indexes 1, 2, 3
        // and 5 are used here.
        AttributeList al = transform.GetComponent<AttributeList>();
        m_AwardItemSV = al.m_lstGameObj[1].GetComponent<UIScrollView>();
        m_AwardItemGrid = al.m_lstGameObj[2].GetComponent<UIGrid>();
        m_AwardItem = al.m_lstGameObj[3];
        m_SureAwardItem = al.m_lstGameObj[5];

        al.m_lstUIButton[3].onClick.Add(new EventDelegate(GoToFirstRechargeOnClick));
    }

    private void GoToFirstRechargeOnClick()
    {
        UIManager.ShowUI(881);
    }

    private void InitButton()
    {
        AttributeList al = GetAttrList();
        EventDelegate.Add(al.m_lstUIButton[1].onClick, OnBossInfoBtnClick);
        EventDelegate.Add(al.m_lstUIButton[2].onClick, OnGotoBtnClick);


        // The enter button's text depends on whether the free-count mission value is above zero.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_PersonBossFreeCount) > 0)
        {
            m_BtnLabel.text = StrDictionary.GetClientDictionaryString(2012001);
        }
        else
        {
            m_BtnLabel.text = StrDictionary.GetClientDictionaryString(2020030);
        }
    }

    void Start()
    {
        SelectMonster();
    }

    public override void OnEnable()
    {
        UIAnimationUtil.Animation_7(SubPanel1, 124, 0.2f);
        UIAnimationUtil.Animation_7(SubPanel2, 40, 0.15f);
        // When the panel is shown again, the model already built is reused. OnDestroy hides it.
        if(FakeObj != null)
        {
            FakeObj.ShowFakeObj();
        }
        // The right panel is rebuilt on every enable from the current CurSelectId.
        InitRightPanel();
        //初始化缓存
        UIManager.AddCacheUIInfo((int)EViewType.EVT_BossPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, UpdateRedPoint);
    }

    public override void  Update()
    {
        UpdateAnima();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, UpdateRedPoint);
    }
    
    public override void OnDestroy()
    {
        
        if(FakeObj != null)
        {
            FakeObj.HideFakeObj(true);
        }
    }

    /// <summary>
    /// 世界BOSS按钮点击
    /// </summary>
    public void OnBossUnitBtnClick(GameObject go)
    {
        // Each unit's name holds its Tab_WorldBoss id, set in InitUnitList. Hidden units are named
        // "-1", which parses but is rejected by the nId < 0 check.
        int nId = -1;
        if (!int.TryParse(go.name, out nId))
        {
            return;
        }
        if (nId < 0)
        {
            return;
        }
        if (DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId) == null)
        {
            return;
        }

        // Only the automatic first selection is silent; every later one plays the sound.
        if (!IsFirst)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        }
        IsFirst = false;

        //设置按钮的选中状态
        ClearAllButton();
        SetButtonSelect(go.transform, true);

        CurSelectId = nId;
        InitRightPanel();
        // The show-skill animation starts 2 seconds after the selection.
        AnimaTime = Time.time + 2f;
    }

    public void OnBossInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        InitBossInfoPanel();
    }

    public void OnGotoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        // Sends the currently selected boss id.
        BossData.RequestGotoWorldBoss(CurSelectId);
    }

    private void EnterAutoCombar(params object[] param)
    {
        Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
    }

    //初始化世界BOSS小怪列表
    private void InitUnitList()
    {
        int nIndex = 0;
        //数据读取
        List<Garrevex.Tab_WorldBoss> vTempWorldBossList = DataInstance<Garrevex.Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < vTempWorldBossList.Count; i++)
        {
            // Integer division takes the hundreds digit. For example, Class 305 gives 3 and
            // matches CurClassId 3, while 412 gives 4 and is skipped.
            int typeId = vTempWorldBossList[i].Class / 100;
            if (typeId == CurClassId)
            {
                GameObject unitGo = null;
                // Existing children are reused by position before new ones are cloned. UnitPrefab
                // is itself a child of the grid, so it is among the children reused here.
                if (nIndex < UnitList.transform.childCount)
                {
                    unitGo = UnitList.transform.GetChild(nIndex).gameObject;
                    unitGo.SetActive(true);
                }
                if (unitGo == null)
                {
                    // A new clone is parented to the grid with its local transform reset, so the
                    // grid controls its placement.
                    unitGo = GameObject.Instantiate(UnitPrefab) as GameObject;
                    unitGo.transform.parent = UnitList.transform;
                    unitGo.transform.localPosition = Vector3.zero;
                    unitGo.transform.localRotation = Quaternion.identity;
                    unitGo.transform.localScale = Vector3.one;
                }
                // The handler is assigned with = rather than added, so reused units never stack
                // handlers.
                UIEventListener.Get(unitGo).onClick = OnBossUnitBtnClick;
                unitGo.name = vTempWorldBossList[i].Id.ToString();

                ResetUnit(unitGo.transform, vTempWorldBossList[i]);

                nIndex++;
            }
        }
        // Unused children are hidden and named "-1", so click handling and SelectMonster skip
        // them.
        for (int i = nIndex; i < UnitList.transform.childCount; i++)
        {
            Transform unitGo = UnitList.transform.GetChild(i);
            unitGo.gameObject.SetActive(false);
            unitGo.name = "-1";
        }

        // Reposition applies the custom sort to the units just filled.
        UnitList.Reposition();
    }

    private void ResetUnit(Transform trans, Garrevex.Tab_WorldBoss vData)
    {
        if (vData == null)
        {
            return;
        }
        // Param keys the role row that supplies the name and level. If that row is missing, the
        // unit is left as it was.
        Tab_RoleBaseAttr cData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
        if (cData == null)
        {
            return;
        }
        SetButtonSelect(trans, false);

        #region "BossGrade"
        // The boss is "high level" when its LevelLimit exceeds the player's level. For example,
        // limit 60 and player 55 give the red color and hide Normal.
        bool isHighLevel = vData.LevelLimit > GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        string color = "[FFEAC5FF]";
        if (isHighLevel)
        {
            color = "[FF5D6BFF]";
        }
        UILabel label = null;
        Transform ts = null;
        Transform tempTrans = trans.Find("Normal");
        if (tempTrans != null)
        {
            tempTrans.gameObject.SetActive(!isHighLevel);
            if (!isHighLevel)
            {
                ts = tempTrans;
            }
        }

        // Danger is hidden here whatever the level.
        tempTrans = trans.Find("Danger");
        if (tempTrans != null)
        {
            tempTrans.gameObject.SetActive(false);
        }

        ts = trans.Find("Alive");
        if (ts != null)
        {
            tempTrans = ts.Find("Name");
            if (tempTrans != null)
            {
                label = tempTrans.GetComponent<UILabel>();
                // The label reads the role name, then "Lv.", then the role level.
                UIManager.SetLabel(label, cData.Name + "Lv." + cData.Level.ToString());
                UIManager.SetLabelColor(label, "[FFEAC5FF]");
            }
        }

        ts = trans.Find("Icon");
        if (ts != null)
        {
            UIManager.SetSprite(ts.GetComponent<UISprite>(), vData.Icon);
        }

        ts = trans.Find("Type");
        if (ts != null)
        {
            ts.gameObject.SetActive(false);
        }
        ts = trans.Find("Type2");
        if (ts != null)
        {
            ts.gameObject.SetActive(false);
        }

        ts = trans.Find("BossLevel");
        if (ts != null)
        {
            label = ts.GetComponent<UILabel>();
            GameObject go = ts.Find("Chaofan").gameObject;
            int levelId = vData.LevelLimit;
            // Limits above 350 show the Chaofan mark and subtract 350. For example, 370 shows the
            // prefix, five spaces and 20, while 200 shows the prefix followed directly by 200.
            go.SetActive(levelId > 350);
            if (levelId > 350)
            {
                levelId -= 350;
                label.text = StrDictionary.GetClientDictionaryString(2012000) + "     " + levelId.ToString();
            }
            else
            {
                label.text = StrDictionary.GetClientDictionaryString(2012000) + levelId.ToString();
            }
            UIManager.SetLabelColor(label, color);
        }
        #endregion
    }

    /// <summary>
    /// 控制BOSS的选中状态
    /// </summary>
    private void SetButtonSelect(Transform trans, bool bSelect)
    {

        // A selected unit's button is disabled, so it cannot be clicked again until another unit
        // is chosen.
        UIButton btn = trans.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.isEnabled = !bSelect;
        }
        Transform tempTrans = trans.Find("Bg");
        if (tempTrans != null)
        {
            Transform ts = tempTrans.Find("Select");
            if (ts != null)
            {
                ts.gameObject.SetActive(bSelect);
            }
            ts = tempTrans.Find("UnSelect");
            if (ts != null)
            {
                ts.gameObject.SetActive(!bSelect);
            }
        }
        tempTrans = trans.Find("ButtonSelect");
        if (tempTrans != null)
        {
            tempTrans.gameObject.SetActive(bSelect);
        }
    }

    #region 刷新右侧面板

    private void InitRightPanel()
    {
        // All four refresh steps read CurSelectId, so they must run after it is set.
        InitDropPanel();
        InitModel();
        InitTirelabel();
        UpdateRedPoint();
    }

    private void InitTirelabel()
    {
        Garrevex.Tab_WorldBoss cData = DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (cData != null)
        {
            int activityCountAll = 0;
            // The call returns the used count and gives the total through the out value; free is
            // total minus used. For example, total 5 and used 5 give a red "0", shown as "0/5".
            int activeCount = BossData.GetWorldBossTireCount(cData.Tired, out activityCountAll);
            int activeFree = activityCountAll - activeCount;
            string retValue = null;
            if (activeFree <= 0)
            {
                retValue = ChatTool.SetTextColor("[F93F4C]", activeFree.ToString());
            }
            else
            {
                retValue = activeFree.ToString();
            }
            // The builder comes from a pool and is returned right after ToString, so it must not
            // be used after Recycle.
            StringBuilder builder = MyStrBuilder.Get();
            builder.Append(retValue);
            builder.Append("/");
            builder.Append(activityCountAll);
            string str = builder.ToString();
            MyStrBuilder.Recycle(builder);
            UIManager.SetLabel(TireLabel, ChatTool.SetTextColor("[FBFFFF]", str));

            VipSp.text = "V" + cData.VIPLimit.ToString();
        }
    }

    private void InitModel()
    {
        Garrevex.Tab_WorldBoss cData = DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (cData == null)
        {
            return;
        }
        if (FakeObj == null)
        {
            FakeObj = new Games.FakeObject.FakeObject();
        }
        // The model is rebuilt only when the boss's fake object id changes. AnimaLogic is cleared
        // so UpdateAnima takes it from the new model.
        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != cData.FakeObjID)
        {
            AnimaLogic = null;
            FakeObj.initFakeObject(cData.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer,
            -1, -1, -1, -1, -1, -1,
            -1, EFakeObjActivityAvatarType.Type_UIShow, null, null,
            -1, -1, Games.FakeObject.MODEL_BG_TYPE.WORLD_BOSS, Games.FakeObject.RENDER_MODE.CAMERA, Games.FakeObject.ROTATE_TYPE.NONE);
        }
    }

    /// <summary>
    /// 初始化掉落面板
    /// </summary>
    private void InitDropPanel()
    {
        Garrevex.Tab_WorldBoss temp = DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (temp == null)
        {
            return;
        }
        int nIndex = 0;
        for (int i = 0; i < temp.ShowItemIDList.Count; i++)
        {
            int itemId = temp.ShowItemIDList[i];
            // Negative ids are skipped without using a slot, so nIndex counts only shown items.
            // For example, [101, -1, 102] fills two slots.
            if (itemId < 0)
            {
                continue;
            }
            GameObject go = UITool.GetOrCreateGo(nIndex, m_AwardItemGrid.transform, m_AwardItem);
            Games.Item.CItem item = new Games.Item.CItem();
            item.CleanUp();
            item.ItemId = itemId;
            UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(go);
            int intList = Utils.GetBitNumOfItemShowTypeList((int)CommonItemShowType.ECIST_WorldBoss);
            ctrl.ChangeItem(item, intList);
            ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            ctrl.SetShowGetWay(false);
            nIndex++;
        }
        // Slots at or beyond nIndex, left from a boss with more items, are hidden.
        UITool.SetChildActiveFalse(nIndex, m_AwardItemGrid.transform);

        //Reposition
        m_AwardItemGrid.Reposition();
        m_AwardItemSV.ResetPosition();

        nIndex = 0;
        for (int i = 0; i < temp.SureDropItemIDList.Count; i++)
        {
            if (temp.SureDropItemIDList[i] < 0)
            {
                continue;
            }
            // The UIItemCtrl sits on the first child of each sure-drop slot, not on the slot
            // itself.
            GameObject go = UITool.GetOrCreateGo(nIndex, SureItemList.transform, m_SureAwardItem).transform.GetChild(0).gameObject;
            UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(go);
            if (ctrl != null)
            {
                // The control's existing item object is reused and reset rather than replaced,
                // when one is present.
                Games.Item.CItem item = ctrl.Item;
                if (item == null)
                {
                    item = new Games.Item.CItem();
                }
                item.CleanUp();
                item.ItemId = temp.SureDropItemIDList[i];
                ctrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList((int)CommonItemShowType.ECIST_WorldBoss));
                ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                nIndex++;
            }
        }

        UITool.SetChildActiveFalse(nIndex, SureItemList.transform);
        // The background grows with the item count. For example, cellHeight 80 and 3 items give
        // height 240; no items give 0.
        SureItemListBg.height = (int)SureItemList.cellHeight * nIndex;
        SureItemList.Reposition();
    }

    private void InitBossInfoPanel()
    {
        Garrevex.Tab_WorldBoss cData = DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (cData == null)
        {
            return;
        }
        m_AttrNum.Clear();
        m_AttrNum.Add(cData.MaxHP);
        m_AttrNum.Add(cData.PAttack);
        m_AttrNum.Add(cData.PMDefense);
        m_AttrNum.Add(cData.Hit);
        m_AttrNum.Add(cData.Dodge);
        // The tip pairs each id in m_StrId with the value at the same index in m_AttrNum.
        Singleton<TipsManager>.Instance.ShowBossAttrTips(m_AttrTipPos, m_StrId, m_AttrNum, StrDictionary.GetClientDictionaryString(2050000));
    }

    #endregion

    /// <summary>
    /// 初始化所有的BOSS的状态
    /// </summary>
    private void ClearAllButton()
    {
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform child = UnitList.transform.GetChild(i);
            SetButtonSelect(child, false);
        }
    }

    /// <summary>
    /// 选择BOSS
    /// </summary>
    private void SelectMonster()
    {
        // The scroll view is reset first so the offset below starts from the same origin each
        // time.
        ScrollView.ResetPosition();
        GameObject selectGo = null;
        float boxDis = 0f;
        int heroLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        Transform child = null;
        // Walks the active units in child order, keeping the last one whose LevelLimit does not
        // exceed the player level, and stops at the first one that does. For example, limits 10,
        // 30 and 50 with player level 35 select the 30 unit and keep its y position.
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            child = UnitList.transform.GetChild(i);
            if (child.gameObject.activeSelf)
            {
                int key = -1;
                if (int.TryParse(child.name, out key))
                {
                    Garrevex.Tab_WorldBoss temp = DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(key);
                    if (temp != null)
                    {
                        if (temp.LevelLimit > heroLevel)
                        {
                            break;
                        }
                        selectGo = child.gameObject;
                        boxDis = child.localPosition.y;
                    }
                }
            }
        }
        // If no unit qualifies, the first child is chosen with no offset.
        if (selectGo == null)
        {
            boxDis = 0f;
            selectGo = UnitList.transform.GetChild(0).gameObject;
        }
        // Scrolls by the negated y so the chosen unit comes into view, then clamps the view to its
        // content bounds.
        UIManager.SetScrollViewOffset(ScrollView, -boxDis, false);
        ScrollView.RestrictWithinBounds(true);
        // Selection goes through the click handler; because IsFirst is still true, no sound plays.
        OnBossUnitBtnClick(selectGo);
    }

    /// <summary>
    /// gird排序规则
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    /// <returns></returns>
    private int OnCustomCompare(Transform a, Transform b)
    {
        // If either name fails to parse or any table row is missing, the result is -1. Otherwise
        // units are ordered by role level, lowest first.
        int cKey = -1;
        if (!int.TryParse(a.name, out cKey))
        {
            return -1;
        }
        int nKey = -1;
        if (!int.TryParse(b.name, out nKey))
        {
            return -1;
        }

        //世界BOSS相关的资料
        Garrevex.Tab_WorldBoss cData = DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(cKey);
        if (cData == null)
        {
            return -1;
        }
        Garrevex.Tab_WorldBoss nData = DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(nKey);
        if (nData == null)
        {
            return -1;
        }

        //Roid相关的资料
        Tab_RoleBaseAttr cRoid = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(cData.Param);
        if (cRoid == null)
        {
            return -1;
        }
        Tab_RoleBaseAttr nRoid = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(nData.Param);
        if (nRoid == null)
        {
            return -1;
        }
        // For example, role levels 40 and 60 give -1, so a comes before b; equal levels give 0.
        if (cRoid.Level < nRoid.Level)
        {
            return -1;
        }
        if (cRoid.Level == nRoid.Level)
        {
            return 0;
        }
        return 1;
    }



    #region 动画
    private void UpdateAnima()
    {
        // Nothing happens until the time set at selection or after the last playback has passed.
        if (AnimaTime >= Time.time)
        {
            return;
        }
        // The animation logic is fetched lazily because the model may not be ready when it is
        // created.
        if (AnimaLogic == null)
        {
            if(FakeObj != null && FakeObj.ObjAnim != null)
            {
                if(FakeObj.ObjAnim.AnimLogic != null)
                {
                    AnimaLogic = FakeObj.ObjAnim.AnimLogic;
                }
            }
        }
        if (AnimaLogic != null)
        {
            Garrevex.Tab_WorldBoss cData = DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
            if (cData != null)
            {
                Tab_SkillEx dData = DataInstance<Tab_SkillEx>.Instance.GetDataById(cData.ShowSkill);
                if (dData != null)
                {
                    // Plays the start motion of the boss's show skill, looked up from its
                    // ShowSkill id.
                    AnimaLogic.Play(dData.SatrtMotionId);
                }
            }
            // The next replay is scheduled only after the animation logic has been found; until
            // then, every Update tries again.
            AnimaTime = Time.time + 8f;
        }
    }
    #endregion

    private void UpdateRedPoint()
    {
        
        // Called from InitRightPanel and from Event_UpdateItem, so item changes refresh the dot
        // without rebuilding the panel.
        m_RedPoint.SetActive(BossData.CanShowRedPoint());
    }
}
