/*
 * Runs a world-boss window: a scrolling list of boss units on the left, a right side with a
 * preview model, and either a personal-drop summary or a boss panel with drop items, plus a
 * kill-history panel. Awake binds widgets by fixed index, builds the list and selects a first
 * unit. From then on, CurSelectId holds the picked boss id, and every right-panel, count, model,
 * kill-info and goto method reads it. Boss state and attention events refresh the matching unit by
 * parsing each list child's name as a boss id, so those names must stay ids or "-1". Update ticks
 * the respawn countdown labels gathered in m_DicCountDown and replays the preview model's
 * show-skill animation on a timer.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using Games.Animation_Modle;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Garrevex;

public class ManMoDaoUILogic : ComponentBase
{
    #region Properties
    /// <summary>
    /// Reads the pool on every access rather than caching, so all boss state queries see the
    /// current WorldBossData.
    /// </summary>
    private WorldBossData BossData{get{return GameManager.gameManager.PlayerDataPool.WorldBossData;}}
    #endregion
    #region     MEMBER_FIELD
    /// <summary>
    /// These public references are all overwritten in Awake from transform paths or the attribute
    /// list, so values set on the prefab are not kept.
    /// </summary>
    public GameObject UnitPrefab;
    public UIGrid UnitList;
    public UIScrollView ScrollView;
    public UICenterOnChild CenterOnChild;
    public UILabel CountDesc;
    public UILabel CountLabel;
    public UILabel Notice;
    public GameObject MonsterPanel;
    public UILabel MonsterName;
    public UILabel MonsterDesc;
    public UILabel MonsterCount;
    public GameObject BossPanel;
    public GameObject DropPanel;
    public Transform ItemList;
    public GameObject AttentionSprite;
    public UITexture FakeObjTexture;
    public GameObject KillInfoPanel;
    /// <summary>
    /// Five labels taken from attribute slots 16 to 20. InitKillInfoPanel fills them from the end
    /// of the kill list backward.
    /// </summary>
    public UILabel[] KillList;

    /// <summary>
    /// Preview model shown in FakeObjTexture. It is created in Awake and recreated lazily by
    /// InitModel if it has become null.
    /// </summary>
    private FakeObject FakeObj;
    /// <summary>
    /// Compared with Tab_WorldBoss.Class / 100 using integer division, so a row with Class 812
    /// belongs to class 8.
    /// </summary>
    private int CurClassId = -1;
    /// <summary>
    /// Boss id of the selected unit. It stays at its Awake value of 1 until SelectMonster or a
    /// click sets a real id.
    /// </summary>
    private int CurSelectId = -1;
    /// <summary>
    /// Suppresses the click sound for the first selection, which SelectMonster makes on its own
    /// from Start.
    /// </summary>
    private bool IsFirst = true;
    /// <summary>
    /// Time.time after which UpdateAnima may play the next show animation. It is set 2 seconds
    /// ahead on selection and 8 seconds ahead after each play.
    /// </summary>
    private float AnimaTime;
    /// <summary>
    /// Cached from FakeObj. InitModel clears it when the model changes so that UpdateAnima fetches
    /// the new model's logic.
    /// </summary>
    private AnimationLogic AnimaLogic;
    /// <summary>
    /// Maps a boss id to its countdown label. Only the first label added for an id is kept, and the
    /// map is cleared only by InitUnitList and OnDestroy.
    /// </summary>
    private Dictionary<int, UILabel> m_DicCountDown = new Dictionary<int, UILabel>();
    /// <summary>
    /// Rebuilt on each boss-info request with five values, paired index by index with m_StrId.
    /// </summary>
    private List<long> m_AttrNum = new List<Int64>();
    private Vector3 m_AttrTipPos = new Vector3(-58f, 16f, 0f);
    private List<int> m_StrId = new List<int>();//属性描述
    /// <summary>
    /// Prefabs from attribute slots 25 and 26, cloned once per drop item in InitDropPanel.
    /// </summary>
    private GameObject m_shenShouItemPrab;
    private GameObject m_uiItemPrab;
    #endregion
    #region     MONOBEHAVIOUR_METHOD
    public override void Awake()
    {
        // These five entries must stay in the same order as the HP, PAttack, PMDefense, Hit and
        // Dodge values that InitBossInfoPanel puts into m_AttrNum.
        m_StrId.Add(0);
        m_StrId.Add(30);
        m_StrId.Add(31);
        m_StrId.Add(5);
        m_StrId.Add(6);
        UnitPrefab = transform.Find("LeftRoot/LeftList/ScrollView/List/UnitPrefab").gameObject;
        MonsterPanel = transform.Find("MonsterPanel").gameObject;
        BossPanel = transform.Find("LeftRoot/BossPanel").gameObject;
        DropPanel = transform.Find("RightBottomRoot/DropPanel").gameObject;
        AttentionSprite = transform.Find("RightBottomRoot/DropPanel/Attention/AttentionSprite").gameObject;
        KillInfoPanel = transform.Find("KillInfoPanel").gameObject;
        // Each index into m_lstGameObj stands for one fixed widget. Reordering the list on the
        // prefab would bind the wrong components here.
        AttributeList attrList = GetAttrList();
        UnitList = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        ScrollView = attrList.m_lstGameObj[1].GetComponent<UIScrollView>();
        CenterOnChild = attrList.m_lstGameObj[2].GetComponent<UICenterOnChild>();
        CountDesc = attrList.m_lstGameObj[3].GetComponent<UILabel>();
        CountLabel = attrList.m_lstGameObj[4].GetComponent<UILabel>();
        Notice = attrList.m_lstGameObj[5].GetComponent<UILabel>();
        MonsterName = attrList.m_lstGameObj[6].GetComponent<UILabel>();
        MonsterDesc = attrList.m_lstGameObj[7].GetComponent<UILabel>();
        MonsterCount = attrList.m_lstGameObj[8].GetComponent<UILabel>();
        ItemList = attrList.m_lstGameObj[9].transform;
        FakeObjTexture = attrList.m_lstGameObj[10].GetComponent<UITexture>();
        KillList = new UILabel[5];
        KillList[0] = attrList.m_lstGameObj[16].GetComponent<UILabel>();
        KillList[1] = attrList.m_lstGameObj[17].GetComponent<UILabel>();
        KillList[2] = attrList.m_lstGameObj[18].GetComponent<UILabel>();
        KillList[3] = attrList.m_lstGameObj[19].GetComponent<UILabel>();
        KillList[4] = attrList.m_lstGameObj[20].GetComponent<UILabel>();
        this.FakeObj = new FakeObject();
        // The camera on FakeObjRoot renders the preview model into its target texture, and this
        // UITexture displays that texture.
        FakeObjTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        // Class 8 is the only class listed, and Start then selects unit "899" when it is listed,
        // or else the first unit of the list.
        CurClassId = 8;
        CurSelectId = 1;
        // The custom sort must be set before InitUnitList, because its Reposition call orders the
        // units with OnCustomCompare.
        UnitList.sorting = UIGrid.Sorting.Custom;
        UnitList.onCustomSort = OnCustomCompare;
        InitUnitList();
        CenterOnChild.Recenter();
        attrList.m_lstGameObj[21].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnGotoBtnClick));
        attrList.m_lstGameObj[22].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnKillInfoPanelBtnClick));
        attrList.m_lstGameObj[23].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnBossInfoBtnClick));
        attrList.m_lstGameObj[24].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnCloseKillInfoBtnClick));
        m_shenShouItemPrab = attrList.m_lstGameObj[25];
        m_uiItemPrab = attrList.m_lstGameObj[26];
        // OnEnable and Start are called directly so that the right panel and the first selection
        // exist once Awake returns. Start needs the unit list built above.
        OnEnable();
        Start();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

	private void Start()
	{
		SelectMonster();
    }

    /// <summary>
    /// Shows the preview model, rebuilds the right panel for CurSelectId and subscribes to boss
    /// events. OnDisable undoes each of these steps.
    /// </summary>
    public override void OnEnable()
    {
        if (null != FakeObj) {
            FakeObj.ShowFakeObj();
        }
        InitRightPanel();
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention);
    }
    
    public override void OnDisable()
    {
        if (null != FakeObj) {
            FakeObj.HideFakeObj(false);
        }
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention);
    }

    /// <summary>
    /// Calls OnDisable first so the event handlers are unregistered before the references are
    /// dropped.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        UnitPrefab = null;
        UnitList = null;
        ScrollView = null;
        CenterOnChild = null;
        CountDesc = null;
        CountLabel = null;
        Notice = null;
        MonsterPanel = null;
        MonsterName = null;
        MonsterDesc = null;
        MonsterCount = null;
        BossPanel = null;
        DropPanel = null;
        ItemList = null;
        AttentionSprite = null;
        FakeObjTexture = null;
        KillInfoPanel = null;
        KillList = null;
        FakeObj = null;
        AnimaLogic = null;
        m_DicCountDown.Clear();
    }

    /// <summary>
    /// The countdown tick comes first, then the animation check.
    /// </summary>
    public override void Update()
    {
        UpdateCountDownTime();
        UpdateAnima();
    }
    #endregion
    #region     Button & Toggle & Progress & Slider ...Events
    /// <summary>
    /// Ignores any unit whose name does not parse as a non-negative id with a Tab_WorldBoss row,
    /// which covers hidden children named "-1". Otherwise it clears every unit's highlight, marks
    /// this one and stores its id. It then rebuilds the right panel, centres the list on it and
    /// delays the show animation by two seconds.
    /// </summary>
    public void OnBossUnitBtnClick(GameObject go)
    {
        int nId = -1;
        if (!int.TryParse(go.name, out nId)) return;
        if (nId < 0) return;
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
        if (null == vData) return;
        if(false==IsFirst)GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        IsFirst=false;
        ClearAllButton();
        // The die flag picks the DieButton look for this unit once another unit is selected later.
        SetButtonSelect(go.transform, true, BossData.IsBossDie(nId));
        CurSelectId = nId;
        InitRightPanel();
        CenterOnChild.CenterOn(go.transform);
        // UpdateAnima waits these two seconds before playing the show skill of the newly selected
        // model.
        AnimaTime = Time.time + 2.0f;
    }

    public void OnBossInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        InitBossInfoPanel();
    }

    public void OnKillInfoPanelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        InitKillInfoPanel();
    }

    public void OnCloseKillInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIAnimationUtil.CommonCloseUI(KillInfoPanel, CloseKillInfoPanel);
        KillInfoPanel.SetActive(false);
    }

    private void CloseKillInfoPanel()
    {
        KillInfoPanel.SetActive(false);
    }

    /// <summary>
    /// Fires Event_FinishProgressBar before the level check. A player with AttrData.Level below 351
    /// only gets a tip and the window stays open; otherwise it requests travel to the selected boss
    /// and closes the UI.
    /// </summary>
    public void OnGotoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CEventManager.Instance.FireEvent(EEventType.Event_FinishProgressBar);
        if(GameManager.gameManager.PlayerDataPool.AttrData.Level<351){
            MessageTipManager.ShowTips(11427);
            return;
        }
        BossData.RequestGotoWorldBoss(CurSelectId);
        UIManager.CloseUI(385);
    }
	
	/// <summary>
	/// Asks the server to remove the main player from the team, then requests travel to the
	/// selected boss. No level check is made here.
	/// </summary>
	public void LeaveTeamAndGoCopyScene()
	{
        GameManager.gameManager.TeamManager.RequestQuitTeam(Singleton<ObjManager>.Instance.MainPlayer.GUID);
        BossData.RequestGotoWorldBoss(CurSelectId);
		UIManager.CloseUI(385);
	}

    /// <summary>
    /// Sends the opposite of the current attention state for the selected boss. The list and panel
    /// update only when the server answer arrives through Event_UpdateBossAttention.
    /// </summary>
    public void OnAttentionBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        bool bAdd = !BossData.IsAttentioned(CurSelectId);
        CG_AttentionWorldBoss_Ask pakcet = new CG_AttentionWorldBoss_Ask();
        pakcet.BossId = CurSelectId;
        pakcet.Add = bAdd;
        NetworkSystem.Instance.SendMessage(pakcet);
    }

    public void OnHelpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        string sTitle = StrDictionary.GetClientDictionaryString(99102);
        string sContent = StrDictionary.GetClientDictionaryString(99101);
        HelpTipsUI.OpenWaitBox(sTitle, sContent);
    }

    #endregion
    #region     PrivateMethods
    #region Init
    /// <summary>
    /// Lists every boss row whose Class / 100 equals CurClassId and whose LevelLimit the player's
    /// level meets. Existing children are reused by index and more are cloned from UnitPrefab as
    /// needed. Leftover children are hidden and renamed "-1". Example: 3 matching rows and 5
    /// children give children 0 to 2 reused and children 3 and 4 hidden.
    /// </summary>
    private void InitUnitList()
    {
        // Cleared because ResetUnit adds labels again. Old entries would otherwise keep ticking
        // labels that are now reused for other bosses.
        m_DicCountDown.Clear();
        int nLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        int nIndex = 0;
        List<Garrevex.Tab_WorldBoss> listData = DataInstance<Garrevex.Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < listData.Count; ++i)
        {
            if (listData[i].Class / 100 != CurClassId) continue;
            if (nLevel < listData[i].LevelLimit) continue;
            GameObject go = null;
            if (nIndex < UnitList.transform.childCount)
            {
                go = UnitList.transform.GetChild(nIndex).gameObject;
                go.SetActive(true);
            }
            if (null == go)
            {
                go = UnityEngine.Object.Instantiate(UnitPrefab) as GameObject;
                go.transform.parent = UnitList.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localRotation = Quaternion.identity;
                go.transform.localScale = Vector3.one;
            }
            // Assigned rather than added, so a reused child never carries more than one click
            // handler.
            UIEventListener.Get(go).onClick = OnBossUnitBtnClick;
            // The child name becomes the boss id, which clicks, sorting, ClearAllButton and the
            // state and attention events all parse back.
            go.name = listData[i].Id.ToString();
            ResetUnit(go.transform, listData[i]);
            ++nIndex;
        }
        for (int i = nIndex; i < UnitList.transform.childCount; ++i)
        {
            Transform tran = UnitList.transform.GetChild(i);
            tran.gameObject.SetActive(false);
            tran.name = "-1";
        }
        // Sorts with OnCustomCompare: personal-drop units first, then by role level from low to
        // high.
        UnitList.Reposition();
    }

    /// <summary>
    /// Rebuilds one unit from its boss row. The boss counts as alive when its respawn time is
    /// earlier than the current server time. Personal-drop units show the Special branch with a
    /// group-point name and a countdown. Other units show a name with level, an attention marker
    /// and, while dead, a countdown. The icon and the award-type markers follow.
    /// </summary>
    private void ResetUnit(Transform trans, Tab_WorldBoss vData)
    {
        if (null == vData) return;
        UILabel label = null;
        long nRespawnTime = BossData.GetBossRespawnTime(vData.Id);
        bool bAlive = nRespawnTime < ServerTimeHelper.CurServerTime;
        bool bIsPersonal = ((EMonsterType)vData.Type == EMonsterType.PersonalDrop);
        // Personal-drop units are never passed as dead, so they never take the DieButton look.
        SetButtonSelect(trans, (CurSelectId == vData.Id), !bIsPersonal && !bAlive);
        Transform unitTran = trans.Find("Special");
        if (null != unitTran)
        {
            unitTran.gameObject.SetActive(bIsPersonal);
            if (bIsPersonal)
            {
                Transform tranLb = unitTran.Find("Name");
                if (null != tranLb)
                {
                    Tab_GroupPoint vDataPoint = DataInstance<Tab_GroupPoint>.Instance.GetDataById(vData.Param);
                    if (null != vDataPoint)
                    {
                        UIManager.SetLabel(tranLb.GetComponent<UILabel>(), vDataPoint.Name);
                    }
                }
                tranLb = unitTran.Find("CountDown");
                if (null != tranLb)
                {
                    label = tranLb.GetComponent<UILabel>();
                    if (null != label)
                    {
                        // For personal units the countdown is set whether or not the boss is
                        // alive.
                        UIManager.SetLabel(label, UITool.GetLeftTimeString(nRespawnTime));
                        // The ContainsKey guard keeps the first label registered for an id. It
                        // also means a later call never adds to m_DicCountDown while
                        // UpdateCountDownTime is enumerating it.
                        if (false == m_DicCountDown.ContainsKey(vData.Id)) m_DicCountDown.Add(vData.Id, label);
                    }
                }
            }
        }
        unitTran = trans.Find("Normal");
        if (null != unitTran)
        {
            unitTran.gameObject.SetActive(!bIsPersonal);
            if (!bIsPersonal)
            {
                Tab_RoleBaseAttr vDataRole = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
                // Returning here when the role row is missing also skips the Icon, Type and Type2
                // updates below.
                if (null == vDataRole) return;
                Transform tranAlive = unitTran.Find("Alive");
                if (null != tranAlive)
                {
                    tranAlive.gameObject.SetActive(bAlive);
                    if (bAlive)
                    {
                        Transform tranLb = tranAlive.Find("Name");
                        if (null != tranLb)
                        {
                            label = tranLb.GetComponent<UILabel>();
                            StringBuilder builder = MyStrBuilder.Get();
                            builder.Append(vDataRole.Name);
                            // No separator is added, so a role named "X" at level 50 reads
                            // "XLv.50".
                            builder.Append("Lv.");
                            builder.Append(vDataRole.Level);
                            string name = builder.ToString();
                            MyStrBuilder.Recycle(builder);
                            UIManager.SetLabel(label, name);
                        }
                    }
                }
                Transform tranDie = unitTran.Find("Die");
                if (null != tranDie)
                {
                    tranDie.gameObject.SetActive(!bAlive);
                    if (!bAlive)
                    {
                        Transform tranLb = tranDie.Find("Name");
                        if (null != tranLb)
                        {
                            label = tranLb.GetComponent<UILabel>();
                            StringBuilder builder = MyStrBuilder.Get();
                            builder.Append(vDataRole.Name);
                            builder.Append("Lv.");
                            builder.Append(vDataRole.Level);
                            string name = builder.ToString();
                            MyStrBuilder.Recycle(builder);
                            UIManager.SetLabel(label, name);
                        }
                    }
                }
                tranDie = unitTran.Find("Attention");
                if (null != tranDie)
                {
                    bool bIs = BossData.IsAttentioned(vData.Id);
                    tranDie.gameObject.SetActive(bIs);
                }
                tranDie = unitTran.Find("CountDown");
                if (null != tranDie)
                {
                    tranDie.gameObject.SetActive(!bAlive);
                    if (!bAlive)
                    {
                        label = tranDie.GetComponent<UILabel>();
                        if (null != label)
                        {
                            UIManager.SetLabel(label, UITool.GetLeftTimeString(nRespawnTime));
                            if (false == m_DicCountDown.ContainsKey(vData.Id)) m_DicCountDown.Add(vData.Id, label);
                        }
                    }
                }
            }
        }
        unitTran = trans.Find("Icon");
        if (null != unitTran)
        {
            GrayUISprite gray = unitTran.GetComponent<GrayUISprite>();
            UIManager.SetSprite(gray, vData.Icon);
            // Only dead bosses that are not personal-drop are shown grey.
            if (bIsPersonal || bAlive) gray.ClearGray();
            else gray.SetGray();
        }
        unitTran = trans.Find("Type");
        if (null != unitTran)
        {
            EWorldAwardType eType = (EWorldAwardType)vData.AwardType;
            unitTran.gameObject.SetActive(eType == EWorldAwardType.WorldAward);
        }
        unitTran = trans.Find("Type2");
        if (null != unitTran)
        {
            EWorldAwardType eType = (EWorldAwardType)vData.AwardType;
            unitTran.gameObject.SetActive(eType == EWorldAwardType.GroupAward);
        }
    }

    /// <summary>
    /// Disables the selected unit's UIButton so it cannot be clicked again. Select shows when
    /// selected, UnSelect when unselected and alive, and DieButton when unselected and dead. The
    /// icon is fully opaque when selected and at 0.7 alpha otherwise.
    /// </summary>
    private void SetButtonSelect(Transform trans, bool bSelect, bool bDie)
    {
        UIButton button = trans.GetComponent<UIButton>();
        if (null != button) button.isEnabled = !bSelect;
        Transform tran = trans.Find("Button");
        if (null != tran)
        {
            Transform selectTran = tran.Find("Select");
            if (null != selectTran) selectTran.gameObject.SetActive(bSelect);
            selectTran = tran.Find("UnSelect");
            if (null != selectTran) selectTran.gameObject.SetActive(!bSelect && !bDie);
            selectTran = tran.Find("DieButton");
            if (null != selectTran) selectTran.gameObject.SetActive(!bSelect && bDie);
        }
        tran = trans.Find("ButtonSelect");
        if (null != tran) tran.gameObject.SetActive(bSelect);
        tran = trans.Find("Icon");
        if (null != tran)
        {
            UISprite sprIcon = tran.GetComponent<UISprite>();
            if (null != sprIcon)
            {
                Color clr = sprIcon.color;
                clr.a = bSelect ? 1f : 0.7f;
                sprIcon.color = clr;
            }
        }
    }

    /// <summary>
    /// Refreshes only the list child whose name matches the boss id. The kill panel is rebuilt as
    /// well when it is open, since a state change can bring new kill records.
    /// </summary>
    private void UpdateWorldBossState(int nBossId)
    {
        for (int i = 0; i < UnitList.transform.childCount; ++i)
        {
            Transform tranChild = UnitList.transform.GetChild(i);
            int nId = -1;
            if (!int.TryParse(tranChild.name, out nId)) continue;
            if (nId != nBossId) continue;
            Garrevex.Tab_WorldBoss vData = DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(nId);
            if (null == vData) continue;
            ResetUnit(tranChild, vData);
        }
        if (KillInfoPanel.activeSelf) InitKillInfoPanel();
    }

    /// <summary>
    /// Refreshes the matching unit, and the right panel too when it is the selected boss. It then
    /// reports the result: an OK box when attention was added, a short tip when it was removed.
    /// </summary>
    private void UpdateWorldBossAttention(int nBossId, bool bAdd)
    {
        for (int i = 0; i < UnitList.transform.childCount; ++i)
        {
            Transform tranChild = UnitList.transform.GetChild(i);
            int nId = -1;
            if (!int.TryParse(tranChild.name, out nId)) continue;
            if (nId != nBossId) continue;
            Garrevex.Tab_WorldBoss vData = DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(nId);
            if (null == vData) continue;
            ResetUnit(tranChild, vData);
        }
        if (nBossId == CurSelectId) InitRightPanel();
        if (bAdd)
        {
            string message = StrDictionary.GetClientDictionaryString(11158);
            MessageBoxLogic.OpenOKBox(message);
        }
        else MessageTipManager.ShowTips(11169);
    }

    /// <summary>
    /// Sets the model first, then picks the panel by boss type. A missing row falls through to the
    /// world-boss panel, and the count label is filled last.
    /// </summary>
    private void InitRightPanel()
    {
        InitModel();
        Garrevex.Tab_WorldBoss vData = DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (null != vData && (EMonsterType)vData.Type == EMonsterType.PersonalDrop)
        {
            InitMonsterPanel();
        }
        else
        {
            InitWorldBossPanel();
        }
        InitCountlabel();
    }

    /// <summary>
    /// The count is shown in the blue quality colour while above zero and in orange at zero or
    /// below.
    /// </summary>
    private void InitMonsterPanel()
    {
        MonsterCount.gameObject.SetActive(true);
        MonsterPanel.SetActive(true);
        BossPanel.SetActive(false);
        DropPanel.SetActive(false);
        Garrevex.Tab_WorldBoss vData = DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (null == vData) return;
        Tab_GroupPoint vDataPoint = DataInstance<Tab_GroupPoint>.Instance.GetDataById(vData.Param);
        if (null == vDataPoint) return;
        UIManager.SetLabel(MonsterName, vDataPoint.Name);
        UIManager.SetLabel(MonsterDesc, StrDictionary.GetClientDictionaryString(99103));
        int nCount = BossData.GetWorldBossData(CurSelectId);
        UIManager.SetLabel(MonsterCount, nCount.ToString());
        UIManager.SetLabelColor(MonsterCount, (nCount > 0) ? ColorManager.ItemQualityColor[(int)ItemQuality.ItemQuality_Blue] : ColorManager.ItemQualityColor[(int)ItemQuality.ItemQuality_Orange]);
    }

    private void InitWorldBossPanel()
    {
        MonsterPanel.SetActive(false);
        MonsterCount.gameObject.SetActive(false);
        BossPanel.SetActive(true);
        DropPanel.SetActive(true);
        InitDropPanel();
    }

    /// <summary>
    /// Rebuilds the preview only when no model exists yet or its id differs from the selected row's
    /// FakeObjID. Reselecting a boss that shares the same model keeps the current one.
    /// </summary>
    private void InitModel()
    {
        Garrevex.Tab_WorldBoss vData=DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (null == vData) return;
        if (null == FakeObj) FakeObj = new FakeObject();
        if (null == FakeObj.FakeObjectById || FakeObj.FakeObjectById.Id != vData.FakeObjID)
        {
            AnimaLogic = null;
            FakeObj.initFakeObject(vData.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow);
        }
    }

    /// <summary>
    /// Shows remaining attempts as left/max, where left = max - current from GetWorldBossTireCount.
    /// With max 5 and current 2 it shows "3/5"; with current 5 it shows "0/5" with the 0 in red.
    /// The whole text is then wrapped in white. The description text depends on whether the boss is
    /// personal-drop.
    /// </summary>
    private void InitCountlabel()
    {
        Garrevex.Tab_WorldBoss vData = DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (null == vData) return;
        int nMaxTire = -1;
        int nCurTire = BossData.GetWorldBossTireCount (vData.Tired,out nMaxTire);
        int nLeftTire=nMaxTire-nCurTire;
        string sLeftTire=null;
        if(nLeftTire<= 0){
            //红灯显示
            sLeftTire=ChatTool.SetTextColor("[F93F4C]",nLeftTire.ToString());
        } else sLeftTire=nLeftTire.ToString();
        StringBuilder builder = MyStrBuilder.Get();
        builder.Append(sLeftTire);
        builder.Append("/");
        builder.Append(nMaxTire);
        string sCount =builder.ToString();
        MyStrBuilder.Recycle(builder);
        UIManager.SetLabel(CountLabel, ChatTool.SetTextColor(ColorManager.UITextColor[(int)UIColor.ColorWhite], sCount));
        if ((EMonsterType)vData.Type == EMonsterType.PersonalDrop) UIManager.SetLabel(CountDesc, StrDictionary.GetClientDictionaryString(99104));
        else UIManager.SetLabel(CountDesc, StrDictionary.GetClientDictionaryString(99105));
    }

    /// <summary>
    /// Replaces ItemList's children with one entry per ShowItemIDList id. Items of the ShenShou
    /// class use their own prefab and open a preview on click; all other items use the common item
    /// prefab with its buttons and get-path turned off.
    /// </summary>
    private void InitDropPanel()
    {
        Garrevex.Tab_WorldBoss vData=DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if(null==vData)return;
        Tab_RoleBaseAttr vRoleData=DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
        if(null==vRoleData)return;
        NGUITools.DestroyChildren(ItemList);
        //掉落物品显示
        for (int i = 0; i < vData.ShowItemIDList.Count; i++)
        {
            int nItemID = vData.ShowItemIDList[i];
            if (ItemTool.GetItemClass(nItemID) == EItemClass.EItem_ShenShou)
            {
                GameObject shenShou = UnityEngine.Object.Instantiate(m_shenShouItemPrab, ItemList.transform);
                Transform trans = shenShou.transform;
                trans.gameObject.SetActive(true);
                UIButton button = trans.GetComponent<UIButton>();
                ShenShouItemCtrl shenShouCtrl = this.CheckAndAddComp<ShenShouItemCtrl>(trans.gameObject);
                shenShouCtrl.SetItem(nItemID);
                shenShouCtrl.SetBtnOnCkickNone();
                shenShouCtrl.IsEquiped(false);
                shenShouCtrl.IsShowBtn(false);
                // The prefab's existing click actions are removed so that only the preview handler
                // runs.
                button.onClick.Clear();
                button.onClick.Add(new EventDelegate(shenShouCtrl.PreviewBtnOnClick));
            }
            else
            {
                GameObject obj = GameObject.Instantiate(m_uiItemPrab, ItemList.transform);
                Transform tran = obj.transform;
                tran.gameObject.SetActive(true);
                UIButton button = tran.GetComponent<UIButton>();
                UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(tran.gameObject);
                // Reuses the control's item when it has one. CleanUp resets it before the new id
                // is set.
                CItem item = itemCtrl.Item;
                if (item == null)
                {
                    item = new CItem();
                }
                item.CleanUp();
                item.ItemId = vData.ShowItemIDList[i];
                itemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(3401));
                itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }
        // Lays out the new children, which were added under ItemList in list order.
        ItemList.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// Gathers five stats of the selected boss in the order that m_StrId expects and shows them in
    /// a tip at the fixed position.
    /// </summary>
    private void InitBossInfoPanel()
    {
        Tab_WorldBoss vData=DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (null==vData) return;
        m_AttrNum.Clear();
        m_AttrNum.Add(vData.MaxHP);
        m_AttrNum.Add(vData.PAttack);
        m_AttrNum.Add(vData.PMDefense);
        m_AttrNum.Add(vData.Hit);
        m_AttrNum.Add(vData.Dodge);
        Singleton<TipsManager>.Instance.ShowBossAttrTips(m_AttrTipPos, m_StrId, m_AttrNum, StrDictionary.GetClientDictionaryString(2050000));
    }

    /// <summary>
    /// Opens the panel, then fills up to five labels walking from the end of the kill list
    /// backward. With 7 records, entries 6 to 2 are shown. With 2 records, labels 0 and 1 show
    /// entries 1 and 0, and the other labels are hidden. An empty list shows the notice and hides
    /// all labels. A null list leaves the panel open with its earlier content.
    /// </summary>
    private void InitKillInfoPanel()
    {
        KillInfoPanel.gameObject.SetActive(true);
        List<WELTATROBossKillInfo> listKillInfo = BossData.GetBossKillInfo(CurSelectId);
        if (null == listKillInfo) return;
        if (listKillInfo.Count <= 0)
        {
            Notice.gameObject.SetActive(true);
            UIManager.SetLabel(Notice, StrDictionary.GetClientDictionaryString(11172));
        }
        else Notice.gameObject.SetActive(false);
        int nIndex = listKillInfo.Count - 1;
        for (int i = 0; i < KillList.Length; ++i)
        {
            if (nIndex < 0)
            {
                KillList[i].gameObject.SetActive(false);
                continue;
            }
            KillList[i].gameObject.SetActive(true);
            UIManager.SetLabel(KillList[i], ChatTool.SetTextColor("[EADC96FF]", StrDictionary.GetClientDictionaryString(11157, listKillInfo[nIndex].KillerName)));
            Transform tranTime = KillList[i].transform.Find("Time");
            if (null != tranTime) UIManager.SetLabel(tranTime.GetComponent<UILabel>(), UITool.GetWorldBossKillTime(listKillInfo[nIndex].KillTime));
            --nIndex;
        }
    }
    #endregion
    /// <summary>
    /// int.Parse throws on any child name that is not numeric. Hidden children are named "-1", so
    /// they parse.
    /// </summary>
    private void ClearAllButton()
    {
        for (int i = 0; i < UnitList.transform.childCount; ++i)
        {
            Transform trans = UnitList.transform.GetChild(i);
            SetButtonSelect(trans, false, BossData.IsBossDie(int.Parse(trans.name)));
        }
    }

    /// <summary>
    /// For each countdown label still active, either writes the time left or, once the respawn time
    /// has passed, rebuilds the unit. The label sits two levels under the unit root (CountDown
    /// under Normal or Special), hence parent.parent. For normal bosses the rebuild hides the
    /// countdown, so later ticks skip it. Personal-drop countdowns stay active and are rebuilt on
    /// each tick.
    /// </summary>
    private void UpdateCountDownTime()
    {
        foreach (int nId in m_DicCountDown.Keys)
        {
            UILabel label = m_DicCountDown[nId];
            if (!label.gameObject.activeSelf) continue;
            long nRespawnTime = BossData.GetBossRespawnTime(nId);
            if (nRespawnTime < ServerTimeHelper.CurServerTime)
            {
                Garrevex.Tab_WorldBoss vData = DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(nId);
                if (null != vData) ResetUnit(label.transform.parent.parent, vData);
                continue;
            }
            UIManager.SetLabel(label, UITool.GetLeftTimeString(nRespawnTime));
        }
    }

    /// <summary>
    /// Needs at least one child in UnitList, since GetChild(0) is the fallback. The chosen unit
    /// goes through the normal click path, where IsFirst suppresses the sound.
    /// </summary>
    private void SelectMonster()
    {
        GameObject go = null;
        if (null == go)
        {
            if (CurClassId == 8)
            {
                Transform tranSel = UnitList.transform.Find("899");
                go = (null != tranSel) ? tranSel.gameObject : UnitList.transform.GetChild(0).gameObject;
            }
            else
            {
                go = UnitList.transform.GetChild(0).gameObject;
            }                
        }
        OnBossUnitBtnClick(go);
	}

    #region Custom Compare

    /// <summary>
    /// Puts names that fail to parse first, then rows missing from the table, then personal-drop
    /// units, and finally orders the rest by role level, lowest first. Example: role levels 60 and
    /// 40 return 1, so the level-40 boss comes first. Equal levels return 0 and keep no fixed order
    /// between them.
    /// </summary>
    private int OnCustomCompare(Transform trans1, Transform trans2)
    {
        int nId1 = -1;
        bool bOk1 = int.TryParse(trans1.name, out nId1);
        int nId2 = -1;
        bool bOk2 = int.TryParse(trans2.name, out nId2);
        if (!bOk1 || !bOk2) return (bOk1 == bOk2) ? 0 : (bOk1 ? 1 : -1);
        Garrevex.Tab_WorldBoss vData1 = DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(nId1);
        Garrevex.Tab_WorldBoss vData2 = DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(nId2);
        if (null == vData1 || null == vData2) return (null == vData1 && null == vData2) ? 0 : (null == vData1 ? -1 : 1);
        EMonsterType eType1 = (EMonsterType)vData1.Type;
        EMonsterType eType2 = (EMonsterType)vData2.Type;
        bool bPersonal1 = (eType1 == EMonsterType.PersonalDrop);
        bool bPersonal2 = (eType2 == EMonsterType.PersonalDrop);
        if (bPersonal1 || bPersonal2) return (bPersonal1 == bPersonal2) ? 0 : (bPersonal1 ? -1 : 1);
        Tab_RoleBaseAttr TbDataRole1 = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData1.Param);
        Tab_RoleBaseAttr TbDataRole2 = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData2.Param);
        if (null == TbDataRole1 || null == TbDataRole2) return (null == TbDataRole1 && null == TbDataRole2) ? 0 : (null == TbDataRole1 ? -1 : 1);
        if (TbDataRole1.Level < TbDataRole2.Level) return -1;
        else if (TbDataRole1.Level == TbDataRole2.Level) return 0;
        else return 1;
    }
    #endregion

    #region Update Models
    /// <summary>
    /// Does nothing until AnimaTime has passed. It then picks up the preview model's animation
    /// logic if not yet cached. It plays the start motion of the selected boss's show skill and
    /// waits 8 seconds before the next play. While no logic is available, AnimaTime is not
    /// advanced, so the check repeats on every update.
    /// </summary>
    private void UpdateAnima()
    {
        if (AnimaTime >= Time.time)
        {
            return;
        }
        if (null == AnimaLogic && null != FakeObj && null != FakeObj.ObjAnim && null != FakeObj.ObjAnim.AnimLogic)
        {
            AnimaLogic = FakeObj.ObjAnim.AnimLogic;
        }
        if (null != AnimaLogic)
        {
            Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
            if (null != vData)
            {
                Tab_SkillEx vDataSkill = DataInstance<Tab_SkillEx>.Instance.GetDataById(vData.ShowSkill);
                if (null != vDataSkill)
                    AnimaLogic.Play(vDataSkill.SatrtMotionId);
            }
            AnimaTime = Time.time + 8f;
        }
    }
    #endregion
    #endregion
}
