/*
 * Drives a world-boss browser panel: a scrolling list of the bosses of one class that the player's
 * level unlocks, and a right side showing the selected boss's model, drop items or field-monster
 * info, remaining kill count, kill history and a follow toggle. Awake resolves child objects and
 * attrList entries, builds the list, then runs OnEnable and Start so the first unit gets selected.
 * Selecting a unit stores its id in CurSelectId, and every right-side builder reads the row back
 * from the Tab_WorldBoss table by that id. Unit GameObjects are named with their boss id, and that
 * name is how clicks, sorting, state events and selection map a unit back to its data. Server
 * events for boss death and attention re-render the matching unit and parts of the right side,
 * while Update ticks the respawn countdowns kept in m_DicCountDown and replays the model's show
 * skill on a timer.
 */
using System;
using Garrevex;
using System.Text;
using UnityEngine;
using System.Collections.Generic;
using Games.Animation_Modle;
using Games.GlobeDefine;
using Games.FakeObject;
using Games.Item;

/// <summary>
/// Derives from ComponentBase, whose Awake, OnEnable, OnDisable, OnDestroy and Update are
/// overridden here; Start is a private method that Awake calls itself.
/// </summary>
class BingShanMoYuPanelUILogic : ComponentBase
{
    #region  自用变量
    /// <summary>
    /// Tab_WorldBoss rows stay in the list only when Class divided by 100 (integer division) equals
    /// this; Awake sets it to 5 before InitUnitList, so a Class of 512 qualifies and 612 does not.
    /// </summary>
    int CurClassId = -1;
    /// <summary>
    /// Id of the boss row the right side shows; -1 until Awake, then overwritten by the first unit
    /// click from SelectMonster. InitRightPanel, InitCountlabel, InitDropPanel and the button
    /// handlers all look the row up again from this id.
    /// </summary>
    int CurSelectId = -1;
    /// <summary>
    /// Suppresses the click sound for the first selection, which SelectMonster triggers from code
    /// during Awake; after any selection it stays false.
    /// </summary>
    bool IsFirst = true;

    /// <summary>
    /// Filled by InitBossInfoPanel with five values in the same order as m_StrId, so index i of one
    /// labels index i of the other in the tip.
    /// </summary>
    List<long> m_AttrNum = new List<long>();
    Vector3 m_AttrTipPos = new Vector3(-58f, -48f, 0f);
    List<int> m_StrId = new List<int>();

    /// <summary>
    /// Boss id to the countdown label in that boss's unit. Rebuilt from empty on each InitUnitList;
    /// ResetUnit adds a label only the first time it sees an id, so a later label for the same id
    /// is not recorded.
    /// </summary>
    Dictionary<int, UILabel> m_DicCountDown = new Dictionary<int, UILabel>();
    #endregion

    #region 属性
    /// <summary>
    /// Fetched from the player data pool on every access rather than cached, so it reflects the
    /// pool's current WorldBossData.
    /// </summary>
    WorldBossData BossData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WorldBossData;
        }
    }
    #endregion

    #region boss信息
    /// <summary>
    /// Template unit; it is itself a child of UnitList, so InitUnitList reuses it as one of the
    /// list entries and renames it like the others.
    /// </summary>
    GameObject UnitPrefab;
    UIGrid UnitList;
    UIScrollView ScrollView;
    UICenterOnChild CenterOnChild;
    UILabel CountDesc;
    UILabel CountLabel;
    UILabel Notice;
    #endregion

    #region 野外怪信息
    GameObject MonsterPanel;
    UILabel MonsterName;
    UILabel MonsterDesc;
    UILabel MonsterCount;
    UILabel MonsterCountLabel;

    #endregion

    #region boss信息
    GameObject BossPanel;
    GameObject DropPanel;
    UIScrollView m_AwardItemSV;
    UIGrid m_AwardItemGrid;
    GameObject m_AwardItem;
    GameObject AttentionSprite;
    public UITexture FakeObjTexture;
    GameObject m_shenShouItemPrab;
    /// <summary>
    /// InitAttribute reads game objects 0 to 3 from this list and InitButton reads buttons 1 and 3
    /// to 6, so it must be fetched before either uses it.
    /// </summary>
    AttributeList attrList;
    #region 击杀信息
    GameObject KillInfoPanel;
    /// <summary>
    /// Five rows for the latest kill records, filled from the end of the kill list by
    /// InitKillInfoPanel.
    /// </summary>
    UILabel[] KillList;
    #endregion

    #region 模型
    /// <summary>
    /// Created lazily by InitModel and reused; only reinitialised when the selected boss uses a
    /// different FakeObjID.
    /// </summary>
    FakeObject FakeObj = null;
    #endregion

    #region 动画
    /// <summary>
    /// Time.time before which UpdateAnima does nothing; a click sets it 2 seconds ahead and each
    /// played skill sets it 8 seconds ahead.
    /// </summary>
    float AnimaTime = 0;
    /// <summary>
    /// Cached from FakeObj once its animation is ready; InitModel clears it when the model changes
    /// so the new model's logic is picked up.
    /// </summary>
    AnimationLogic AnimaLogic = null;
    #endregion
    #endregion

    #region 按钮
    UIButton BossBtn;
    #endregion
    #region Awake
    public override void Awake()
    {
        // Five label ids for the boss attribute tip, matched by position with the values
        // InitBossInfoPanel pushes into m_AttrNum.
        m_StrId.Add(0);
        m_StrId.Add(30);
        m_StrId.Add(31);
        m_StrId.Add(5);
        m_StrId.Add(6);

        // InitAttribute must run first: it sets attrList, which InitButton reads.
        InitAttribute();
        InitButton();

        // Class and provisional selection must be set before InitUnitList, which filters by
        // CurClassId and marks the unit matching CurSelectId as selected.
        CurClassId = 5;
        CurSelectId = 1;
        
        // Custom sorting is installed before InitUnitList because its closing Reposition is where
        // OnCustomCompare orders the units.
        UnitList.sorting = UIGrid.Sorting.Custom;
        UnitList.onCustomSort = OnCustomCompare;
        InitUnitList();
        // OnEnable and Start are invoked directly so the right side is built, events are
        // registered and SelectMonster picks the initial unit during Awake.
        OnEnable();
        Start();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    #endregion

    #region private
    private void InitAttribute()
    {
        // Resolves fixed child paths; a renamed or missing node makes Find return null and the
        // chained GetComponent call then throws a NullReferenceException.
        ScrollView = transform.Find("LeftRoot/LeftList/Scroll View").GetComponent<UIScrollView>();
        UnitList = ScrollView.transform.Find("List").GetComponent<UIGrid>();
        CenterOnChild = UnitList.transform.GetComponent<UICenterOnChild>();
        // Kept disabled; SelectMonster positions the scroll view with an explicit offset instead.
        CenterOnChild.enabled = false;
        UnitPrefab = UnitList.transform.Find("UnitPrefab").gameObject;
        CountDesc = transform.Find("RightBottomRoot/CountDesc").GetComponent<UILabel>();
        CountLabel = transform.Find("RightBottomRoot/CountLabel").GetComponent<UILabel>();
        Notice = transform.Find("BossPanel/Left/KillInfoPanel/Anchor/Bg/Notice").GetComponent<UILabel>();
        MonsterPanel = transform.Find("MonsterPanel").gameObject;
        MonsterName = transform.Find("MonsterPanel/Name").GetComponent<UILabel>();
        MonsterDesc = transform.Find("MonsterPanel/Desc").GetComponent<UILabel>();
        MonsterCount = transform.Find("MonsterPanel/RightBottom/Count").GetComponent<UILabel>();
        MonsterCountLabel = transform.Find("MonsterPanel/RightBottom/Count/CountLabel").GetComponent<UILabel>();

        BossPanel = transform.Find("BossPanel").gameObject;
        DropPanel = transform.Find("BossPanel/DropPanel").gameObject;
        AttentionSprite = transform.Find("BossPanel/DropPanel/Right/Attention/AttentionSprite").gameObject;
        KillInfoPanel = transform.Find("BossPanel/Left/KillInfoPanel").gameObject;

        KillList = new UILabel[5];
        KillList[0] = transform.Find("BossPanel/Left/KillInfoPanel/Anchor/Bg/InfoList/Desc1").GetComponent<UILabel>();
        KillList[1] = transform.Find("BossPanel/Left/KillInfoPanel/Anchor/Bg/InfoList/Desc2").GetComponent<UILabel>();
        KillList[2] = transform.Find("BossPanel/Left/KillInfoPanel/Anchor/Bg/InfoList/Desc3").GetComponent<UILabel>();
        KillList[3] = transform.Find("BossPanel/Left/KillInfoPanel/Anchor/Bg/InfoList/Desc4").GetComponent<UILabel>();
        KillList[4] = transform.Find("BossPanel/Left/KillInfoPanel/Anchor/Bg/InfoList/Desc5").GetComponent<UILabel>();

        // The remaining prefabs and scroll parts come by index from the attribute list rather than
        // by path: 0 is m_shenShouItemPrab, 1 the generic award item, 2 the award scroll view, 3
        // its grid.
        attrList = GetAttrList();

        m_shenShouItemPrab = attrList.m_lstGameObj[0];
        m_AwardItem = attrList.m_lstGameObj[1];
        m_AwardItemSV = attrList.m_lstGameObj[2].GetComponent<UIScrollView>();
        m_AwardItemGrid = attrList.m_lstGameObj[3].GetComponent<UIGrid>();
    }

    private void InitButton()
    {
        // Button 1 opens the attribute tip, 3 opens and 4 closes the kill history, 5 sends the
        // goto request, 6 toggles attention; other indices are not wired here.
        var btn = attrList.m_lstUIButton;
        BossBtn = btn[1];
        EventDelegate.Add(BossBtn.onClick, OnBossInfoBtnClick);

        EventDelegate.Add(btn[3].onClick, OnKillInfoPanelBtnClick);
        EventDelegate.Add(btn[4].onClick, OnCloseKillInfoBtnClick);
        EventDelegate.Add(btn[5].onClick, OnGotoBtnClick);
        EventDelegate.Add(btn[6].onClick, OnAttentionBtnClick);
    }

    void Start()
    {
        SelectMonster();
    }

    public override void OnEnable()
    {
        // Re-shows an existing model; on the first call from Awake FakeObj is still null and
        // InitRightPanel creates it.
        if (null != FakeObj)
        {
            FakeObj.ShowFakeObj();
        }
        InitRightPanel();
        // Paired with the UnRegisterEvent calls in OnDisable; state and attention updates only
        // reach this panel between the two.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention);

        UIManager.AddCacheUIInfo((int)EUIbackFlag.EUIbackF_BingShanMoYu);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention);
    }
    /// <summary>
    /// Hides the model with the true flag when the panel is destroyed; OnDisable leaves the model
    /// as it is.
    /// </summary>
    public override void OnDestroy()
    {
        if (null != FakeObj)
        {
            FakeObj.HideFakeObj(true);
        }
    }
    #endregion

    #region 更新
    public override void Update()
    {
        UpdateCountDownTime();
        UpdateAnima();
    }
    #endregion

    #region 按钮响应
    //Boss单元按钮响应
    public void OnBossUnitBtnClick(GameObject go)
    {
        // Unit names hold boss ids set in InitUnitList; hidden units are named "-1" and are
        // rejected by the id < 0 check below.
        int id = -1;
        if (!int.TryParse(go.name, out id))
        {
            return;
        }
        if (id < 0)
        {
            return;
        }
        if (DataInstance<Tab_WorldBoss>.Instance.GetDataById(id) == null)
        {
            return;
        }

        if (!IsFirst)
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EUISoundId.EUISoundId_UI_Util_Click);
        IsFirst = false;
        // All units are reset to unselected before the clicked one is marked, so only one unit
        // shows Select.
        ClearAllButton();
        SetButtonSelect(go.transform, true, BossData.IsBossDie(id));

        CurSelectId = id;
        InitRightPanel();

        // Delays the model's show-skill animation by 2 seconds after the switch; see UpdateAnima.
        AnimaTime = Time.time + 2f;
    }

    public void OnBossInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EUISoundId.EUISoundId_UI_Util_Click);

        InitBossInfoPanel();
    }


    public void OnKillInfoPanelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EUISoundId.EUISoundId_UI_Util_Click);

        InitKillInfoPanel();
    }

    public void OnCloseKillInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EUISoundId.EUISoundId_UI_Util_Click);

        UIAnimationUtil.CommonCloseUI(KillInfoPanel, CloseKillInfoPanel);
        KillInfoPanel.SetActive(false);
    }

    void CloseKillInfoPanel()
    {
        KillInfoPanel.SetActive(false);
    }
    public void OnGotoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EUISoundId.EUISoundId_UI_BingShan_Chuansong);
        // Sends the request for whichever boss is currently selected; nothing on the panel changes
        // here.
        BossData.RequestGotoWorldBoss(CurSelectId);
    }


    public void OnAttentionBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EUISoundId.EUISoundId_UI_Util_Click);

        // Toggles: asks to add if the boss is not followed now, to remove otherwise. Icons update
        // only when the server answers with Event_UpdateBossAttention, handled by
        // UpdateWorldBossAttention.
        bool add = !BossData.IsAttentioned(CurSelectId);
        CG_AttentionWorldBoss_Ask req = new CG_AttentionWorldBoss_Ask();
        req.BossId = CurSelectId;
        req.Add = add;
        NetworkSystem.Instance.SendMessage(req);
    }
    #endregion

    #region 单元界面

    //初始化单元列表
    void InitUnitList()
    {
        // Cleared because ResetUnit re-registers countdown labels for the rebuilt units.
        m_DicCountDown.Clear();
        //先遍历数据表，然后根据等级排序
        int myLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        int unitCnt = 0;
        List<Tab_WorldBoss> bossList = DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < bossList.Count; i++)
        {
            // Integer division drops the last two digits, e.g. Class 507 / 100 = 5 matches
            // CurClassId 5.
            if (bossList[i].Class / 100 != CurClassId)
            {
                continue;
            }
            if (myLevel < bossList[i].LevelLimit)
            {
                continue;
            }
            GameObject go = null;
            // Existing children are reused by position before any new ones are instantiated, so
            // the child count never shrinks; surplus children are hidden below.
            if (unitCnt < UnitList.transform.childCount)
            {
                go = UnitList.transform.GetChild(unitCnt).gameObject;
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
            // Assigning rather than adding the handler keeps reused units from collecting
            // duplicate click handlers.
            UIEventListener.Get(go).onClick = OnBossUnitBtnClick;
            // The name is the only link from a unit back to its Tab_WorldBoss row; clicks,
            // sorting, event updates and ClearAllButton all parse it.
            go.name = bossList[i].Id.ToString();
            ResetUnit(go.transform, bossList[i]);

            unitCnt++;
        }

        // Unused children are hidden and renamed "-1" so they match no boss id; every child, the
        // template included, ends up with a numeric name, which ClearAllButton's int.Parse relies
        // on.
        for (int i = unitCnt; i < UnitList.transform.childCount; i++)
        {
            Transform tran = UnitList.transform.GetChild(i);
            tran.gameObject.SetActive(false);
            tran.name = "-1";
        }

        // Reposition is where the custom sort set in Awake is applied to the units.
        UnitList.Reposition();
    }

    //设置单元状态
    void ResetUnit(Transform trans, Tab_WorldBoss vData)
    {
        if (null == vData)
        {
            return;
        }
        UILabel crtLabel = null;
        // Alive means the respawn time is already behind server time; e.g. respawn 1000 at server
        // time 1200 is alive, respawn 1500 is dead with 300 left.
        long reviveTime = BossData.GetBossRespawnTime(vData.Id);
        bool alive = (reviveTime < ServerTimeHelper.CurServerTime);

        // Type 2 rows are drawn under Special and named from Tab_GroupPoint, other rows under
        // Normal and named from Tab_RoleBaseAttr; Param indexes whichever table applies.
        bool bSpecial = (vData.Type == 2);

        // A Type 2 unit is never drawn as dead on its button, whatever its respawn time.
        SetButtonSelect(trans, CurSelectId == vData.Id, !bSpecial && !alive);
        

        Transform specialTrans = trans.Find("Special");
        if (specialTrans != null)
        {
            specialTrans.gameObject.SetActive(bSpecial);
            if (bSpecial)
            {
                Transform child = specialTrans.Find("Name");
                if (child != null)
                {
                    Tab_GroupPoint stData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(vData.Param);
                    if (null != stData)
                    {
                        UIManager.SetLabel(child.GetComponent<UILabel>(), stData.Name);
                    }
                }
                child = specialTrans.Find("CountDown");
                if (child != null)
                {
                    crtLabel = child.GetComponent<UILabel>();
                    if (crtLabel != null)
                    {
                        // The Special countdown is set regardless of alive state and registered so
                        // UpdateCountDownTime keeps ticking it.
                        UIManager.SetLabel(crtLabel, UITool.GetLeftTimeString(reviveTime));
                        if (!m_DicCountDown.ContainsKey(vData.Id))
                        {
                            m_DicCountDown.Add(vData.Id, crtLabel);
                        }
                    }
                }
            }
        }

        Transform normalTrans = trans.Find("Normal");
        if (normalTrans != null)
        {
            normalTrans.gameObject.SetActive(!bSpecial);
            if (!bSpecial)
            {
                Tab_RoleBaseAttr data = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
                // Returning here leaves Alive, Die, Attention, CountDown and the icon unchanged
                // for this unit.
                if (null == data)
                {
                    return;
                }
                Transform child = normalTrans.Find("Alive");
                if (child != null)
                {
                    child.gameObject.SetActive(alive);
                    if (alive)
                    {
                        Transform grandChild = child.Find("Name");
                        if (grandChild != null)
                        {
                            crtLabel = grandChild.GetComponent<UILabel>();
                            // Builds Name + "Lv." + Level from a pooled StringBuilder that is
                            // recycled after ToString; e.g. a level 60 monster reads NameLv.60
                            // with no space.
                            StringBuilder sb = MyStrBuilder.Get();
                            sb.Append(data.Name);
                            sb.Append("Lv.");
                            sb.Append(data.Level);
                            string name = sb.ToString();
                            MyStrBuilder.Recycle(sb);
                            UIManager.SetLabel(crtLabel, name);
                        }
                    }
                }
                child = normalTrans.Find("Die");
                if (child != null)
                {
                    child.gameObject.SetActive(!alive);
                    if (!alive)
                    {
                        Transform grandChild = child.Find("Name");
                        if (grandChild != null)
                        {
                            crtLabel = grandChild.GetComponent<UILabel>();
                            StringBuilder sb = MyStrBuilder.Get();
                            sb.Append(data.Name);
                            sb.Append("Lv.");
                            sb.Append(data.Level);
                            string name = sb.ToString();
                            MyStrBuilder.Recycle(sb);
                            UIManager.SetLabel(crtLabel, name);
                        }
                    }
                }
                child = normalTrans.Find("Attention");
                if (child != null)
                {
                    child.gameObject.SetActive(BossData.IsAttentioned(vData.Id));
                }
                child = normalTrans.Find("CountDown");
                if (child != null)
                {
                    // Only dead bosses show a countdown; an alive boss's label is hidden, and
                    // UpdateCountDownTime skips inactive labels.
                    child.gameObject.SetActive(!alive);
                    if (!alive)
                    {
                        crtLabel = child.GetComponent<UILabel>();
                        if (crtLabel != null)
                        {
                            UIManager.SetLabel(crtLabel, UITool.GetLeftTimeString(reviveTime));
                            if (!m_DicCountDown.ContainsKey(vData.Id))
                            {
                                m_DicCountDown.Add(vData.Id, crtLabel);
                            }
                        }
                    }
                }
            }
        }

        Transform iconTran = trans.Find("Icon");
        if (iconTran != null)
        {
            GrayUISprite gSprite = iconTran.GetComponent<GrayUISprite>();
            UIManager.SetSprite(gSprite, vData.Icon);
            // The icon is greyed only for a dead normal boss.
            if (bSpecial || alive)
            {
                gSprite.ClearGray();
            }
            else
            {
                gSprite.SetGray();
            }
        }
    }

    /// <summary>
    /// bSelect wins over bDie: Select is shown when selected, otherwise DieButton if dead, else
    /// UnSelect. The selected unit's button is disabled so it cannot be clicked again.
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
            Transform grandChild = child.Find("Select");
            if (null != grandChild)
            {
                grandChild.gameObject.SetActive(bSelect);
            }
            grandChild = child.Find("UnSelect");
            if (null != grandChild)
            {
                grandChild.gameObject.SetActive(!bSelect && !bDie);
            }
            grandChild = child.Find("DieButton");
            if (null != grandChild)
            {
                grandChild.gameObject.SetActive(!bSelect && bDie);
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
                Color color = sprite.color;
                // Unselected icons are drawn at 70% alpha, the selected one fully opaque.
                color.a = bSelect ? 1f : 0.7f;
                sprite.color = color;
            }
        }
    }

    //外部刷新死亡数据
    void UpdateWorldBossState(int nBossId)
    {
        // Scans every child and re-renders each one whose name parses to the updated id.
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform trans = UnitList.transform.GetChild(i);
            int tmpTag = -1;
            if (int.TryParse(trans.name, out tmpTag) && tmpTag == nBossId)
            {
                Tab_WorldBoss tmpData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(tmpTag);
                if (tmpData != null)
                {
                    ResetUnit(trans, tmpData);
                }
            }
        }
        // The kill history is rebuilt only when it is open.
        if (KillInfoPanel.activeSelf)
        {
            //更新击杀信息
            InitKillInfoPanel();
        }
    }

    void UpdateWorldBossAttention(int nBossId, bool bAdd)
    {
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform trans = UnitList.transform.GetChild(i);
            int tmpTag = -1;
            if (int.TryParse(trans.name, out tmpTag) && tmpTag == nBossId)
            {
                Tab_WorldBoss tmpData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(tmpTag);
                if (tmpData != null)
                {
                    ResetUnit(trans, tmpData);
                }
            }
        }
        // The right side is rebuilt only for the boss being viewed, which refreshes
        // AttentionSprite through InitDropPanel.
        if (nBossId == CurSelectId)
        {
            InitRightPanel();
        }
        // An add is confirmed with an OK box, a removal with a transient tip.
        if (bAdd)
        {
            MessageBoxLogic.OpenOKBox(StrDictionary.GetClientDictionaryString(11158));
        }
        else
        {
            MessageTipManager.ShowTips(11169);
        }
    }

    #endregion
    #region 右边界面

    //初始化右边界面界面
    void InitRightPanel()
    {
        // Model first, then the panel for the row's type; an unknown CurSelectId falls through to
        // the world-boss panel, whose builders return early on the missing row.
        InitModel();
        Tab_WorldBoss data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if(null != data && data.Type == 2)
        {
            InitMonsterPanel();
        }
        else
        {
            InitWorldBossPanel();
        }
        InitCountlabel();
    }

    void InitMonsterPanel()
    {
        // Panels are switched before the data checks, so a missing row or group point leaves
        // MonsterPanel showing its previous text.
        MonsterPanel.SetActive(true);
        BossPanel.SetActive(false);

        Tab_WorldBoss data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (null == data)
        {
            return;
        }
        Tab_GroupPoint stData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(data.Param);
        if (null == stData)
        {
            return;
        }
        UIManager.SetLabel(MonsterName, stData.Name);
        UIManager.SetLabel(MonsterDesc, StrDictionary.GetClientDictionaryString(46102));
        // Shown in quality colour 1 when above zero and in quality colour 5 at zero or below.
        int val = BossData.GetWorldBossData(CurSelectId);
        UIManager.SetLabel(MonsterCountLabel, StrDictionary.GetClientDictionaryString(46108));
        UIManager.SetLabel(MonsterCount, val.ToString());
        UIManager.SetLabelColor(MonsterCount, val > 0 ? ColorManager.ItemQualityColor[1] : ColorManager.ItemQualityColor[5]);
    }

    //初始化世界Boss界面
    void InitWorldBossPanel()
    {
        MonsterPanel.SetActive(false);
        BossPanel.SetActive(true);
        InitDropPanel();
    }

    //初始化模型
    void InitModel()
    {
        Tab_WorldBoss data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (null == data)
        {
            return;
        }
        if (null == FakeObj)
        {
            FakeObj = new FakeObject();
        }
        // The model is rebuilt only when none exists or the FakeObjID changed, so switching
        // between bosses sharing a model keeps the current one and its animation logic.
        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != data.FakeObjID)
        {
            AnimaLogic = null;
            FakeObj.initFakeObject(data.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null,
                -1, -1, MODEL_BG_TYPE.WORLD_BOSS, RENDER_MODE.CAMERA, ROTATE_TYPE.NONE);
        }
    }
    //初始化计数label
    void InitCountlabel()
    {

        Tab_WorldBoss data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (null == data)
        {
            return;
        }
        //剩余可击杀
        int maxCnt = -1;
        // cnt is the count used against the row's Tired value and maxCnt the cap; e.g. cap 3 used
        // 1 gives "2/3", cap 3 used 3 gives "0/3" with the 0 in its own colour tag inside the
        // overall colour.
        int cnt = BossData.GetWorldBossTireCount(data.Tired, out maxCnt);
        int remainCnt = maxCnt - cnt;
        StringBuilder sb = MyStrBuilder.Get();
        if (remainCnt <= 0)
        {
            sb.Append(ChatTool.SetTextColor("[F93F4C]", remainCnt.ToString()));
        }
        else
        {
            sb.Append(remainCnt);
        }
        sb.Append("/");
        sb.Append(maxCnt);
        string temp = sb.ToString();
        MyStrBuilder.Recycle(sb);
        UIManager.SetLabel(CountLabel, ChatTool.SetTextColor("[FBFFFF]", temp));
        // The description text depends on whether the row is a field monster (Type 2) or a boss.
        if(data.Type == 2)
        {
            UIManager.SetLabel(CountDesc, StrDictionary.GetClientDictionaryString(46103));
        }
        else
        {
            UIManager.SetLabel(CountDesc, StrDictionary.GetClientDictionaryString(46104));
        }
        
    }

    //初始化掉落Panel
    void InitDropPanel()
    {
        Tab_WorldBoss data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (null == data)
        {
            return;
        }
        Tab_RoleBaseAttr monsterData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(data.Param);
        if (null == monsterData)
        {
            return;
        }

        // Old award items are destroyed before the grid is refilled by index.
        NGUITools.DestroyChildren(m_AwardItemGrid.transform);

        // Counts placed items across both prefab kinds; negative ids are skipped without taking a
        // slot, so ids [101, -1, 202] fill slots 0 and 1.
        int nLastSelecItemIndex = 0;
        {
            for (int i = 0; i < data.ShowItemIDList.Count; i++)
            {
                int nItemId = data.ShowItemIDList[i];
                if (nItemId < 0)
                {
                    continue;
                }
                // Items of class EItem_ShenShou use the m_shenShouItemPrab template with a preview
                // button, all others the generic award item.
                if (ItemTool.GetItemClass(nItemId) == EItemClass.EItem_ShenShou)
                {
                    GameObject goShenShou = UITool.GetOrCreateGo(nLastSelecItemIndex, m_AwardItemGrid.transform, m_shenShouItemPrab);
                    UIButton btnShenShouShortcut = goShenShou.GetComponent<UIButton>();
                    ShenShouItemCtrl shenShouCtrl = this.CheckAndAddComp<ShenShouItemCtrl>(goShenShou.gameObject, true);
                    shenShouCtrl.SetItem(nItemId);
                    shenShouCtrl.SetBtnOnCkickNone();
                    shenShouCtrl.IsEquiped(false);
                    shenShouCtrl.IsShowBtn(false);
                    // Clearing before adding keeps one preview handler on a reused object.
                    btnShenShouShortcut.onClick.Clear();
                    btnShenShouShortcut.onClick.Add(new EventDelegate(shenShouCtrl.PreviewBtnOnClick));
                    nLastSelecItemIndex++;
                }
                else
                {
                    GameObject goItemCopy = UITool.GetOrCreateGo(nLastSelecItemIndex, m_AwardItemGrid.transform, m_AwardItem);

                    UIButton btnLongClick = goItemCopy.GetComponent<UIButton>();

                    UIItemCtrl ctrl = this.CheckAndAddComp<UIItemCtrl>(goItemCopy, true);
                    CItem item = ctrl.Item;
                    // An existing CItem on the control is reused after CleanUp rather than
                    // replaced.
                    if (item == null)
                    {
                        item = new CItem();
                    }
                    item.CleanUp();
                    item.ItemId = data.ShowItemIDList[i];
                    ctrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(3401));
                    ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                    nLastSelecItemIndex++;
                }
            }
        }

        // Hides every child from the first unused index on.
        UITool.SetChildActiveFalse(nLastSelecItemIndex, m_AwardItemGrid.transform);
        m_AwardItemGrid.Reposition();
        // The attention marker is refreshed here, which is how an attention event for the viewed
        // boss reaches it.
        AttentionSprite.SetActive(BossData.IsAttentioned(CurSelectId));
    }

    //初始化Boss信息Panel
    void InitBossInfoPanel()
    {
        Tab_WorldBoss data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (null == data)
        {
            return;
        }
        // Cleared first because the list is reused on every click; values are added in the order
        // matching m_StrId.
        m_AttrNum.Clear();
        m_AttrNum.Add(data.MaxHP);
        m_AttrNum.Add(data.PAttack);
        m_AttrNum.Add(data.PMDefense);
        m_AttrNum.Add(data.Hit);
        m_AttrNum.Add(data.Dodge);
        // Only logs the button position in UI-root space; the tip itself uses the fixed
        // m_AttrTipPos.
        LogModule.DebugLog(UIRoot.list[0].transform.InverseTransformPoint(BossBtn.transform.position));
        TipsManager.Instance.ShowBossAttrTips(m_AttrTipPos, m_StrId, m_AttrNum, StrDictionary.GetClientDictionaryString(2050000));
    }

    //初始化击杀图文
    void InitKillInfoPanel()
    {
        // The panel is opened before the data check, so a null list leaves it open with the rows
        // from the previous fill.
        KillInfoPanel.gameObject.SetActive(true);
        List<WELTATROBossKillInfo> KillInfoList = BossData.GetBossKillInfo(CurSelectId);
        if (null == KillInfoList)
        {
            return;
        }
        if (KillInfoList.Count <= 0)
        {
            Notice.gameObject.SetActive(true);
            UIManager.SetLabel(Notice, StrDictionary.GetClientDictionaryString(11172));
        }
        else
        {
            Notice.gameObject.SetActive(false);
        }
        // Reads the list from its end: with 7 entries rows 0 to 4 show indices 6 down to 2; with 2
        // entries rows 0 and 1 show indices 1 and 0 and rows 2 to 4 are hidden.
        int startIndex = KillInfoList.Count - 1;
        for (int i = 0; i < KillList.Length; i++)
        {
            if (startIndex < 0)
            {
                KillList[i].gameObject.SetActive(false);
                continue;
            }
            KillList[i].gameObject.SetActive(true);
            UIManager.SetLabel(KillList[i], ChatTool.SetTextColor("[EADC96FF]",StrDictionary.GetClientDictionaryString(11157, KillInfoList[startIndex].KillerName)));

            Transform child = KillList[i].transform.Find("Time");
            if(null != child)
            {
                UIManager.SetLabel(child.GetComponent<UILabel>(), UITool.GetWorldBossKillTime(KillInfoList[startIndex].KillTime));
            }
            startIndex--;
        }
    }
    #endregion


    #region 工具
    //清楚所有单元的选中态
    void ClearAllButton()
    {
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform child = UnitList.transform.GetChild(i);
            // int.Parse has no fallback here; it depends on InitUnitList having given every child
            // a numeric name.
            SetButtonSelect(child, false, BossData.IsBossDie(int.Parse(child.name)));
        }
    }

    //更新倒计时
    void UpdateCountDownTime()
    {
        // Only visible labels tick. Once a respawn time has passed the unit is re-rendered as
        // alive, which hides a normal boss's countdown so it stops being ticked.
        foreach(int key in m_DicCountDown.Keys)
        {
            if(m_DicCountDown[key].gameObject.activeSelf)
            {
                long respawnTime = BossData.GetBossRespawnTime(key);
                if (respawnTime < ServerTimeHelper.CurServerTime)
                {
                    Tab_WorldBoss data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(key);
                    if (null != data)
                    {
                        // The CountDown label sits under "Special" or "Normal", so the unit
                        // root is its grandparent.
                        ResetUnit(m_DicCountDown[key].transform.parent.parent, data);
                    }
                }
                else
                {
                    UIManager.SetLabel(m_DicCountDown[key], UITool.GetLeftTimeString(respawnTime));
                }
            }
        }
    }

    //选中看的到等级的最高级的Boss
    void SelectMonster()
    {
        // The scroll view is reset first, then offset by the chosen unit's local y.
        ScrollView.ResetPosition();
        GameObject target = null;
        float targetY = 0f;
        int myLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        Transform child = null;
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            child = UnitList.transform.GetChild(i);
            if (!child.gameObject.activeSelf)
            {
                continue;
            }
            int bossId = -1;
            if (!int.TryParse(child.name, out bossId))
            {
                continue;
            }
            Tab_WorldBoss data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(bossId);
            if (null == data)
            {
                continue;
            }
            Tab_RoleBaseAttr monsterData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(data.Param);
            if (null == monsterData)
            {
                continue;
            }
            // The loop stops at the first active unit whose monster level is above the player's;
            // the last unit visited before that becomes the target.
            if(monsterData.Level > myLevel)
            {
                break;
            }
            target = child.gameObject;
            targetY = child.localPosition.y;
        }

        if (UnitList.transform.childCount <= 0)
        {
            return;
        }
        // If nothing qualified, e.g. the first unit already outlevels the player, the first child
        // is selected at offset 0.
        if (null == target)
        {
            targetY = 0f;
            target = UnitList.transform.GetChild(0).gameObject;
        }

        UIManager.SetScrollViewOffset(ScrollView, -targetY, false);
        ScrollView.RestrictWithinBounds(true);

        // Selecting through the click handler reuses its path; IsFirst keeps this first call
        // silent.
        OnBossUnitBtnClick(target);
    }

    /// <summary>
    /// Sort order is ascending by monster level, with Type 2 entries pushed back. Any parse or
    /// lookup failure returns -1. This is not symmetric, so the order among the failing
    /// entries depends on the sort's comparisons.
    /// </summary>
    int OnCustomCompare(Transform go1_Leader, Transform go2_Leader)
    {
        int firstId = -1;
        if (!int.TryParse(go1_Leader.name, out firstId))
        {
            return -1;
        }
        int secondId = -1;
        if (!int.TryParse(go2_Leader.name, out secondId))
        {
            return -1;
        }
        Tab_WorldBoss firstData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(firstId);
        if (null == firstData)
        {
            return -1;
        }
        if(firstData.Type == 2)
        {
            Tab_WorldBoss otherData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(secondId);
            // Two Type 2 rows compare equal; a Type 2 first row sorts after a second row of any
            // other type.
            return (null != otherData && otherData.Type == 2) ? 0 : 1;
        }
        Tab_WorldBoss secondData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(secondId);
        if (null == secondData)
        {
            return -1;
        }
        if (secondData.Type == 2)
        {
            return -1;
        }
        Tab_RoleBaseAttr firstMonsterData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(firstData.Param);
        if (null == firstMonsterData)
        {
            return -1;
        }
        Tab_RoleBaseAttr secondMonsterData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(secondData.Param);
        if (null == secondMonsterData)
        {
            return -1;
        }
        // E.g. monster levels 40 and 55 give -1, so the level 40 unit comes first; equal levels
        // give 0.
        if (firstMonsterData.Level < secondMonsterData.Level)
        {
            return -1;
        }
        else if (firstMonsterData.Level == secondMonsterData.Level)
        {
            return 0;
        }
        return 1;
    }


    //更新动画
    void UpdateAnima()
    {
        // Nothing plays until the delay set by a click or by the previous play has passed.
        if(AnimaTime >= Time.time)
        {
            return;
        }

        // AnimLogic may not exist right after the model is created, so it is polled each frame
        // until available.
        if(null == AnimaLogic && null != FakeObj && null != FakeObj.ObjAnim && null != FakeObj.ObjAnim.AnimLogic)
        {
            AnimaLogic = FakeObj.ObjAnim.AnimLogic;
        }

        if (null != AnimaLogic)
        {
            Tab_WorldBoss data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
            if (null != data)
            {
                Tab_SkillEx skillData = DataInstance<Tab_SkillEx>.Instance.GetDataById(data.ShowSkill);
                if (null != skillData)
                {
                    // Plays the start motion of the row's ShowSkill; without a valid row or skill
                    // nothing plays, but the 8-second delay below still applies.
                    AnimaLogic.Play(skillData.SatrtMotionId);
                }
            }
            AnimaTime = Time.time + 8f;
        }
    }
    #endregion
}
