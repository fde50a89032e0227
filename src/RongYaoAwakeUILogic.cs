/*
 * Drives a screen for the RongYao awakening collection: a left list of suits that expand into
 * collection rows, and a right side that shows either the selected suit's progress slots or one
 * row's level, stats, cost and model. Awake reads the class index, wires widgets, registers
 * events, builds the list and then selects the first suit. Ids nest by hundreds: suit S owns rows
 * S*100+k, and row R has level rows R*100+1 to R*100+6, with the player's current level taken from
 * RongYaoAwakeData records matched by BaseID. The activate and level-up buttons send requests, and
 * the Event_RongYaoAwakeLevelUp event refreshes locks, panels, skill gray state and red dots. The
 * appearance buttons apply the suit's unlocked items through avatar, mount or star-soul messages.
 */
using Games.FakeObject;
using Games.Item;
using Games.Pet;
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class RongYaoAwakeUILogic : ComponentBase
{
    #region Component
    private UICommonTitle m_title;
    private UIScrollView m_suitScrollView;
    private UITable m_suitTable;
    private GameObject m_suitPrefab;
    private GameObject m_progressShowList;
    private GameObject m_progressShowRoot;
    private GameObject m_combatPowerRoot;
    private GameObject m_combatPowerPrefab;
    private GameObject m_itemRoot;
    private UIItemCtrl m_itemCtrl;
    private GameObject m_itemEffectRoot;
    private GameObject m_maxLevel;
    private GameObject m_starRoot;
    private GameObject m_itemDesc;
    private GameObject m_attrShow;
    private GameObject m_rightPanel;
    private GameObject m_mainFakeObj;
    private GameObject m_subFakeObj;
    private GrayUISprite m_skillIcon;
    private UIButton m_jiHuoBtn;
    private UIButton m_levelUpBtn;

    private Games.FakeObject.FakeObject m_FakeObj = new Games.FakeObject.FakeObject();
    /// <summary>
    /// Display bit count from Utils for this UI type; it is passed to every m_itemCtrl.ChangeItem
    /// call.
    /// </summary>
    private int m_BitNum;
    /// <summary>
    /// Suit entry whose child list is currently expanded; it is reset to null when the same entry
    /// is clicked again to collapse it.
    /// </summary>
    private GameObject LastClickGo;
    /// <summary>
    /// Scroll distance per suit entry; the clicked entry's index is multiplied by it, so index 2
    /// scrolls by 212.
    /// </summary>
    private const int m_Offset = 106;
    /// <summary>
    /// Row button disabled to mark the current selection; it is re-enabled before another row takes
    /// its place.
    /// </summary>
    private UIButton LastClickButton;
    /// <summary>
    /// Selected collection row id (suit*100+k), or -1 while the suit overview is shown; the
    /// activate request and both model and appearance choices read it.
    /// </summary>
    private int CurId = -1;
    private int m_curSelectSuitId = -1;
    /// <summary>
    /// Column index chosen from class and sex, used for every per-class list: fake object ids,
    /// awake items and upgrade items.
    /// </summary>
    private int m_curFakeObjIndex;
    private CombatShow m_combatShow;
    /// <summary>
    /// Level row id (row*100+level) shown in the right panel; the level-up button checks its cost
    /// against this row.
    /// </summary>
    private int m_curLevelUpId;
    private UITexture m_Bg;
    #endregion

    #region Data
    /// <summary>
    /// Maps each item id of the selected suit to its ItemType slot value; rebuilt on every suit
    /// expansion.
    /// </summary>
    Dictionary<int, int> m_suitItemsDict = new Dictionary<int, int>();
    /// <summary>
    /// Item ids from m_suitItemsDict that IsUnlock reports as owned; the appearance buttons act
    /// only on these.
    /// </summary>
    List<int> m_unlockItemList = new List<int>();
    #endregion

    /// <summary>
    /// The values double as slot numbers: OnClickHuanHuaOneBtn maps row k of a suit to slot k-1, so
    /// row 503 picks Wing.
    /// </summary>
    private enum ItemType : int
    {
        Weapon = 0,
        Clothes = 1,
        Wing = 2,
        Mount = 3,
        StarSoul = 4,
    }

    /// <summary>
    /// Each access reads the player data pool again, so records updated after a server reply are
    /// seen on the next loop.
    /// </summary>
    private List<WELTATROWuShuangSuit> RongYaoAwakeData
    {
        get { return GameManager.gameManager.PlayerDataPool.RongYaoAwakeData; }
    }

    private StarSoulData StarSoulData
    {
        get { return GameManager.gameManager.PlayerDataPool.StarSoulData; }
    }

    private PetData PlayerPetData
    {
        get { return GameManager.gameManager.PlayerDataPool.PetData; }
    }

    void InitInspector()
    {
        // All widget lookups below index the attribute lists by enum value, so the prefab's list
        // order must match the EItem, ET and EBtn enums.
        AttributeList attrList = this.GetAttrList();
        var goList = attrList.m_lstGameObj;
        m_title = CheckAndAddComp<UICommonTitle>(goList[(int)EItem.Title], true);
        m_title.Init((int)ETextID.TextID_UIRongYaoAwake, true, false, MONEYTYPE.MONEYTYPE_BindMoney, 
            MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
        m_suitScrollView = goList[(int)EItem.S_ScrollView].GetComponent<UIScrollView>();
        m_suitTable = goList[(int)EItem.Table_SuitList].GetComponent<UITable>();
        m_suitPrefab = goList[(int)EItem.Prefab_Suit];

        m_progressShowList = goList[(int)EItem.ProgressShowList];
        m_combatPowerRoot = goList[(int)EItem.Root_CombatPower];
        m_combatPowerPrefab = goList[(int)EItem.Prefab_CombatPower];

        m_itemRoot = goList[(int)EItem.Root_Item];
        m_itemCtrl = CheckAndAddComp<UIItemCtrl>(goList[(int)EItem.Root_ItemCtrl], true);
        m_itemEffectRoot = goList[(int)EItem.Root_ItemEffect];

        m_maxLevel = goList[(int)EItem.MaxLevel];
        m_starRoot = goList[(int)EItem.Root_Star];

        m_itemDesc = goList[(int)EItem.Obj_ItemDesc];
        m_attrShow = goList[(int)EItem.Obj_AttrShow];
        m_rightPanel = goList[(int)EItem.RightPanel];
        m_mainFakeObj = goList[(int)EItem.MainFakeObj];
        m_subFakeObj = goList[(int)EItem.SubFakeObj];

        m_progressShowRoot = goList[(int)EItem.ProgressShowRoot];

        m_skillIcon = goList[(int)EItem.Sp_SkillIcon].GetComponent<GrayUISprite>();

        var texList = attrList.m_lstTexture;
        m_Bg = texList[(int)ET.Tex_Bg];
        List<UIButton> btnList = attrList.m_lstUIButton;
        // The skill button passes the icon's GameObject, whose name ResetSkill sets to the skill
        // id for OnSkillBtnClick to parse.
        btnList[(int)EBtn.Btn_SkillIcon].onClick.Add(new EventDelegate(new EventDelegate.CallbackWithGO(OnSkillBtnClick), m_skillIcon.gameObject));
        m_jiHuoBtn = btnList[(int)EBtn.Btn_JiHuo];
        m_jiHuoBtn.onClick.Add(new EventDelegate(OnJiHuoBtnClick));
        m_levelUpBtn = btnList[(int)EBtn.Btn_LevelUp];
        m_levelUpBtn.onClick.Add(new EventDelegate(OnLevelUpBtnClick));
        btnList[(int)EBtn.BtnHuangHua].onClick.Add(new EventDelegate(OnClickHuanHuaAllBtn));
        btnList[(int)EBtn.BtnHuanHua1].onClick.Add(new EventDelegate(OnClickHuanHuaOneBtn));

        // The combat power widget is created once here as a child of its root and then only
        // updated through SetCombat.
        GameObject combatShowGo = NGUITools.AddChild(m_combatPowerRoot, m_combatPowerPrefab);
        m_combatShow = CheckAndAddComp<CombatShow>(combatShowGo, true);
    }

    public override void Awake()
    {
        // The class index must be set before InitLeft, because the visibility check reads
        // AwakeItemList at that index.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)ETypeId.UIType_RongYaoAwake);
        InitInspector();
        // Awake calls OnEnable itself so both event handlers are in place before the list is
        // built.
        OnEnable();

        m_curFakeObjIndex = GetTabFakeObjIndexByMenPai();
        InitLeft();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseNewSkillTips, new Action(SetFakeShow));
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_RongYaoAwakeLevelUp, OnLevelUpSuccess);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseNewSkillTips, new Action(SetFakeShow));
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_RongYaoAwakeLevelUp, OnLevelUpSuccess);
    }

    public override void OnDestroy()
    {
        // Unregisters the events and hides the model so no handler or fake object outlives the
        // window.
        OnDisable();
        if (this.m_FakeObj != null)
        {
            this.m_FakeObj.HideFakeObj(true);
        }
    }

    private void SetFakeShow()
    {
        if (this.m_FakeObj != null)
        {
            this.m_FakeObj.ShowFakeObj();
        }
    }

    /// <summary>
    /// Builds the suit list in two passes: suit entries first, named by suit id, then collection
    /// rows placed under the entry whose name is row id / 100.
    /// </summary>
    void InitLeft()
    {
        int index = 0;
        List<Tab_RongYaoSuit> list = DataInstance<Tab_RongYaoSuit>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            // 筛选条件
            if (IsShowConditionMainTab(list[i]))
            {
                GameObject go = null;
                // 套装
                if (index < m_suitTable.transform.childCount)
                {
                    go = m_suitTable.transform.GetChild(index).gameObject;
                }
                else
                {
                    go = GameObject.Instantiate(m_suitPrefab, m_suitTable.transform);
                }
                ResetSuitParent(go.transform, list[i]);
                go.name = list[i].Id.ToString();
                index++;
            }           
        }

        int preId = -1;
        List<Tab_RongYaoCollectionAwake> children = DataInstance<Tab_RongYaoCollectionAwake>.Instance.ListData;
        // Rows of one suit are expected to be consecutive in the table; bNew is true only for the
        // first visible row after the suit id changes.
        for (int j = 0; j < children.Count; j++)
        {
            // Row 503 looks for entry "5"; rows of a suit that was filtered out are skipped here.
            Transform childParent = m_suitTable.transform.Find((children[j].Id / 100).ToString());
            if (childParent == null)
                continue;

            // 筛选条件
            if (IsShowConditionSubTab(children[j]))
            {
                Transform childList = childParent.Find("ChildList");
                if (childList != null)
                {
                    // For row 501 with preId -1, bNew is true and the template row is renamed; row
                    // 502 then clones it.
                    ResetSuitItem(childList, children[j], preId != children[j].Id / 100);
                }
                // Only rows that pass the filter update preId, so a hidden first row does not stop
                // the next visible one from taking the template.
                preId = children[j].Id / 100;
            }
        }

        // The first entry is selected as if clicked, which expands it, fills the progress slots
        // and loads the suit model.
        Transform ShouHu = m_suitTable.transform.GetChild(0);
        if (ShouHu != null)
        {
            OnSuitParentBtnClick(ShouHu.gameObject);
        }

        CheckLeftListRedPoint();
    }

    /// <summary>
    /// A suit is listed only when at least one of its rows (Id / 100 == suit id) passes the row
    /// filter.
    /// </summary>
    private bool IsShowConditionMainTab(Tab_RongYaoSuit vConfig)
    {
        if (vConfig == null)
            return false;
        List<Tab_RongYaoCollectionAwake> children = DataInstance<Tab_RongYaoCollectionAwake>.Instance.ListData;
        for (int j = 0; j < children.Count; j++)
        {
            if (children[j].Id / 100 == vConfig.Id && IsShowConditionSubTab(children[j]))
                return true;
        }
        return false;
    }

    // 筛选条件
    private bool IsShowConditionSubTab(Tab_RongYaoCollectionAwake vConfig)
    {
        if (vConfig == null)
            return false;
        // Only the date part of the server open time is compared, so the row appears once
        // OpenServerDay days have passed since that calendar day.
        if (TimeCheckHelp.IsAfterDays(new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day), vConfig.OpenServerDay))
            return true;
        for (int i = 0; i < this.RongYaoAwakeData.Count; i++)
        {
            // A row stays visible once the player has any record for it with a positive SuitID,
            // even before the opening day.
            if (this.RongYaoAwakeData[i].BaseID == vConfig.Id && this.RongYaoAwakeData[i].SuitID > 0)
            {
                return true;
            }
        }
        // Holding the class's awake item also makes the row visible early.
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vConfig.AwakeItemList[m_curFakeObjIndex]) > 0)
            return true;
        return false;
    }

    /// <summary>
    /// Prepares a suit entry: the name label gets the suit name but stays hidden, the child list
    /// starts collapsed, and the entry's sprite shows the name.
    /// </summary>
    void ResetSuitParent(Transform trans, Tab_RongYaoSuit data)
    {
        if(data == null)
        {
            return;
        }
        Transform temp = trans.Find("Name");
        if(temp != null)
        {
            UIManager.SetLabel(temp.GetComponent<UILabel>(), data.SuitName);
            temp.gameObject.SetActive(false);
        }

        temp = trans.Find("ChildList");
        if(temp != null)
        {
            temp.gameObject.SetActive(false);
        }

        UIButton btn = trans.GetComponent<UIButton>();
        if (btn != null)
        {
            // The UIButton list is cleared and the listener is assigned with =, so a reused entry
            // ends with exactly one click handler.
            btn.onClick.Clear();
            UIEventListener.Get(btn.gameObject).onClick = OnSuitParentBtnRealClick;
        }

        UISprite sp = trans.GetComponent<UISprite>();
        if (sp != null)
        {
            UIManager.SetSprite(sp, data.NameSprite);
        }
    }

    /// <summary>
    /// With bNew the first child of ChildList, the template, is reused; otherwise a copy of it is
    /// appended, so each row object is named by its row id.
    /// </summary>
    void ResetSuitItem(Transform list, Tab_RongYaoCollectionAwake data, bool bNew)
    {
        if (data == null)
        {
            return;
        }

        GameObject go = null;
        if (bNew)
        {
            go = list.GetChild(0).gameObject;
        }
        else
        {
            go = GameObject.Instantiate(list.GetChild(0).gameObject, list);
        }
        go.name = data.Id.ToString();

        Transform temp = go.transform.Find("Name");
        if (temp != null)
        {
            UIManager.SetLabel(temp.GetComponent<UILabel>(), data.DestName);
        }

        temp = go.transform.Find("Lock");
        if (temp != null)
        {
            // The lock is shown by default and hidden only when the first record with this BaseID
            // has SuitID above Id*100, meaning at least level row Id*100+1.
            temp.gameObject.SetActive(true);
            for (int i = 0; i < this.RongYaoAwakeData.Count; i++)
            {
                if (this.RongYaoAwakeData[i].BaseID == data.Id)
                {
                    if (this.RongYaoAwakeData[i].SuitID > data.Id * 100)
                        temp.gameObject.SetActive(false);
                    break;
                }
            }
        }

        UIButton btn = go.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.onClick.Clear();
            // Same handler replacement as for suit entries, so reused rows do not stack handlers.
            UIEventListener.Get(btn.gameObject).onClick = OnSuitItemBtnRealClick;
        }
    }

    /// <summary>
    /// Click from the list: the same selection logic plus the click sound.
    /// </summary>
    void OnSuitParentBtnRealClick(GameObject go)
    {
        OnSuitParentBtnClick(go);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
    }
    /// <summary>
    /// 选择套装
    /// </summary>
    /// <param name="go"></param>
    public void OnSuitParentBtnClick(GameObject go)
    {
        // Entry names are suit ids set in InitLeft; a name that is not a number ends the click.
        int id = -1;
        if (!int.TryParse(go.name, out id))
            return;

        m_curSelectSuitId = id;

        // Every entry is collapsed first; the return value is the clicked entry's index, or 0 if
        // it is not found, and it drives the scroll below.
        int offset = SetAllParentChildFalse(go);

        // Clicking a different entry expands it and rebuilds the overview; clicking the open entry
        // only leaves it collapsed.
        if (LastClickGo != go)
        {
            SetParentActive(go.transform, true);

            ResetSkill();

            if (LastClickButton != null)
                LastClickButton.isEnabled = true;


            if (m_rightPanel.activeSelf)
                m_rightPanel.SetActive(false);
            if (!m_progressShowRoot.activeSelf)
                m_progressShowRoot.SetActive(true);
            if (m_subFakeObj.activeSelf)
                m_subFakeObj.SetActive(false);
            if (!m_mainFakeObj.activeSelf)
                m_mainFakeObj.SetActive(true);

            InitMainProgress(id);

            var bConfig = DataInstance<Tab_RongYaoSuit>.Instance.GetDataById(id);
            if(bConfig != null)
            {
                // CurId is cleared first so InitFakeObj takes the default branch for the suit
                // model (-1 % 100 is -1, never 3).
                CurId = -1;
                InitFakeObj(bConfig.TotalFakeObjIDList[m_curFakeObjIndex]);
            }

            CheckSkillState();

            // Weapon and clothes ids come from per-class lists at the class index; wing, mount and
            // star soul use fixed positions 0 to 2 of ItemIdList. A value of -1 means the suit has
            // no such item.
            m_tabDataIndex = GetTabDataIndexByMenPai();
            m_suitItemsDict.Clear();
            m_unlockItemList.Clear();
            // Dictionary.Add throws on a repeated key, so the five item ids of a suit must be
            // distinct.
            if (bConfig.MenPaiWeaponList[m_tabDataIndex] != -1)
                m_suitItemsDict.Add(bConfig.MenPaiWeaponList[m_tabDataIndex], (int)ItemType.Weapon);
            if (bConfig.MenPaiClothesList[m_tabDataIndex] != -1)
                m_suitItemsDict.Add(bConfig.MenPaiClothesList[m_tabDataIndex], (int)ItemType.Clothes);
            if (bConfig.ItemIdList[0] != -1)
                m_suitItemsDict.Add(bConfig.ItemIdList[0], (int)ItemType.Wing);
            if (bConfig.ItemIdList[1] != -1)
                m_suitItemsDict.Add(bConfig.ItemIdList[1], (int)ItemType.Mount);
            if (bConfig.ItemIdList[2] != -1)
                m_suitItemsDict.Add(bConfig.ItemIdList[2], (int)ItemType.StarSoul);
            // The unlock list holds only the dictionary keys for which IsUnlock confirms
            // ownership.
            List<int> keys = new List<int>(m_suitItemsDict.Keys);
            for (int i = 0; i < keys.Count; i++)
            {
                if (IsUnlock(keys[i], m_suitItemsDict[keys[i]]))
                    m_unlockItemList.Add(keys[i]);
            }
        }

        if (LastClickGo != null)
        {
            // The previous entry's highlight is turned off before the clicked one is turned on;
            // when both are the same entry the highlight ends on.
            Transform temp = LastClickGo.transform.Find("HeightLight");
            if (temp != null)
            {
                temp.gameObject.SetActive(false);
            }
        }

        Transform temp1 = go.transform.Find("HeightLight");
        if (temp1 != null)
        {
            temp1.gameObject.SetActive(true);
        }

        // Table layout is recomputed after child lists were shown or hidden, then the scroll
        // offset is applied and clamped by RestrictWithinBounds.
        m_suitTable.Reposition();
        UIManager.SetScrollViewOffset(m_suitScrollView, offset * m_Offset, true, 0);

        // Toggle memory: a second click on the same entry clears LastClickGo so that the next
        // click expands it again.
        if (LastClickGo == go)
        {
            LastClickGo = null;
        }
        else
        {
            LastClickGo = go;
        }

        m_suitScrollView.RestrictWithinBounds(true);
    }

    /// <summary>
    /// Showing a child list also repositions its grid; hiding an entry also turns off its
    /// highlight.
    /// </summary>
    void SetParentActive(Transform trans,bool bActive)
    {
        Transform child = trans.Find("ChildList");
        if (child != null)
        {
            child.gameObject.SetActive(bActive);
            if(bActive)
            {
                UIGrid grid = child.GetComponent<UIGrid>();
                if (grid != null)
                {
                    grid.Reposition();
                }
            }
        }

        if (!bActive)
        {
            child = trans.Find("HeightLight");
            if (child != null)
            {
                child.gameObject.SetActive(false);
            }
        }
    }

    void OnSuitItemBtnRealClick(GameObject go)
    {
        OnSuitItemBtnClick(go);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
    }
 
    /// <summary>
    /// 选择套装子项
    /// </summary>
    /// <param name="go"></param>
    public void OnSuitItemBtnClick(GameObject go)
    {
        int id = -1;
        if (!int.TryParse(go.name, out id))
            return;

        // CurId is set before the config lookup, so it changes even when the row has no config.
        CurId = id;

        Tab_RongYaoCollectionAwake config = DataInstance<Tab_RongYaoCollectionAwake>.Instance.GetDataById(id);
        if (config == null)
            return;

        if (LastClickButton != null)
            LastClickButton.isEnabled = true;

        if (!m_rightPanel.activeSelf)
            m_rightPanel.SetActive(true);
        if (m_progressShowRoot.activeSelf)
            m_progressShowRoot.SetActive(false);
        if (!m_subFakeObj.activeSelf)
            m_subFakeObj.SetActive(true);
        if (m_mainFakeObj.activeSelf)
            m_mainFakeObj.SetActive(false);

        InitRightPanel(id);

        Tab_RongYaoCollectionAwake bConfig = DataInstance<Tab_RongYaoCollectionAwake>.Instance.GetDataById(id);
        if (bConfig != null)
        {
            InitFakeObj(bConfig.FakeObjIDList[m_curFakeObjIndex]);
        }

        UIButton currentButton = go.GetComponent<UIButton>();
        if (currentButton != null)
        {
            currentButton.isEnabled = false;
            LastClickButton = currentButton;
        }
    }

    /// <summary>
    /// Same as a row click but started from a progress slot; the matching row under the selected
    /// suit is looked up by name to move the selection marker.
    /// </summary>
    public void OnProgressItemBtnClick(GameObject go)
    {
        int id = -1;
        if (!int.TryParse(go.name, out id))
            return;

        CurId = id;

        Tab_RongYaoCollectionAwake config = DataInstance<Tab_RongYaoCollectionAwake>.Instance.GetDataById(id);
        if (config == null)
            return;

        UIButton currentButton = null;
        // The row is searched only under the selected suit's entry; if it is missing, the previous
        // marker stays disabled.
        Transform temp = m_suitTable.transform.Find(m_curSelectSuitId.ToString());
        if (temp != null)
        {
            if (LastClickButton != null)
                LastClickButton.isEnabled = true;

            Transform child = temp.Find("ChildList");
            if (child != null)
            {
                Transform temp1 = child.Find(id.ToString());
                if(temp1 != null)
                {
                    currentButton = temp1.GetComponent<UIButton>();
                    if (currentButton != null)
                    {
                        currentButton.isEnabled = false;
                        LastClickButton = currentButton;
                    }
                }
            }
        }

        if (!m_rightPanel.activeSelf)
            m_rightPanel.SetActive(true);
        if (m_progressShowRoot.activeSelf)
            m_progressShowRoot.SetActive(false);
        if (!m_subFakeObj.activeSelf)
            m_subFakeObj.SetActive(true);
        if (m_mainFakeObj.activeSelf)
            m_mainFakeObj.SetActive(false);

        InitRightPanel(id);

        Tab_RongYaoCollectionAwake bConfig = DataInstance<Tab_RongYaoCollectionAwake>.Instance.GetDataById(id);
        if (bConfig != null)
        {
            InitFakeObj(bConfig.FakeObjIDList[m_curFakeObjIndex]);
        }
    }

    /// <summary>
    /// Walks every suit entry, collapses it, and returns the index of go, which becomes the scroll
    /// offset multiplier.
    /// </summary>
    int SetAllParentChildFalse(GameObject go)
    {
        int offset = 0;
        for (int i = 0; i< this.m_suitTable.transform.childCount; i++)
        {
            Transform trans = this.m_suitTable.transform.GetChild(i);
            if(trans != null)
            {
                SetParentActive(trans, false);
                if(trans.gameObject == go)
                {
                    offset = i;
                }
            }
            
        }
        return offset;

    }

    /// <summary>
    /// Sets the skill icon and names the icon object with the skill id so OnSkillBtnClick can read
    /// it back.
    /// </summary>
    void ResetSkill()
    {
        Tab_RongYaoSuit config = DataInstance<Tab_RongYaoSuit>.Instance.GetDataById(m_curSelectSuitId);
        if (config == null)
        {
            return;
        }

        Tab_PassiveSkillBase skillConfig = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(config.SkillID);
        if (skillConfig == null)
            return;

        UIManager.SetSkillIcon(m_skillIcon, skillConfig.Icon);
        m_skillIcon.name = skillConfig.ID.ToString();
    }

    /// <summary>
    /// Progress slot i is bound to row id*100+i+1, so suit 5 fills slots with rows 501, 502 and so
    /// on; slots with no such row keep their old name and state.
    /// </summary>
    void InitMainProgress(int id)
    {
        for(int i = 0; i < m_progressShowList.transform.childCount; i++)
        {
            Transform trans = m_progressShowList.transform.GetChild(i);
            if (trans != null)
            {
                Tab_RongYaoCollectionAwake config = DataInstance<Tab_RongYaoCollectionAwake>.Instance.GetDataById(id * 100 + i + 1);
                if(config != null)
                {
                    // The slot is renamed to its row id because OnProgressItemBtnClick parses the
                    // name.
                    trans.name = config.Id.ToString();
                    UIButton btn = trans.GetComponent<UIButton>();
                    if (btn != null)
                    {
                        btn.onClick.Clear();
                        UIEventListener.Get(btn.gameObject).onClick = OnProgressItemBtnClick;
                    }

                    bool bUnlock = false;
                    for (int j = 0; j < RongYaoAwakeData.Count; j++)
                    {
                        // Unlocked when a record for this row has a level row above Id*100; Normal
                        // and Select sprites swap on that flag.
                        if (RongYaoAwakeData[j].BaseID == config.Id && RongYaoAwakeData[j].SuitID > config.Id * 100)
                        {
                            bUnlock = true;
                        }
                    }

                    Transform temp = trans.Find("Normal");
                    if(temp != null)
                    {
                        temp.gameObject.SetActive(!bUnlock);
                    }

                    temp = trans.Find("Select");
                    if(temp != null)
                    {
                        temp.gameObject.SetActive(bUnlock);
                    }

                    temp = trans.Find("ProgressShow/Unlock");
                    if (temp != null)
                    {
                        temp.gameObject.SetActive(bUnlock);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Without a positive record the panel shows the first level row id*100+1 as the awake target;
    /// with one it shows the record's current level row.
    /// </summary>
    void InitRightPanel(int id)
    {
        int curId = id * 100 + 1;
        bool bAwake = false;
        for (int i = 0; i < RongYaoAwakeData.Count; i++)
        {
            if (RongYaoAwakeData[i].BaseID == id)
            {
                // The first record with this BaseID decides; a SuitID of 0 or less counts as not
                // awakened.
                if (RongYaoAwakeData[i].SuitID <= 0)
                    break;
                bAwake = true;
                curId = RongYaoAwakeData[i].SuitID;
                break;
            }
        }

        m_curLevelUpId = curId;

        // The sixth level row is the last: row 503 is at maximum when its level row is 50306.
        bool bMax = curId == (id * 100 + 6);

        SetCombatPowerShow(curId);

        // Stars lit equal level minus one: level row 50304 gives star 4, so children 0 to 2 are
        // lit; level 1 lights none.
        int star = curId % 100;
        for (int i = 0; i < m_starRoot.transform.childCount; i++)
        {
            if (bAwake)
            {
                if(i <= star - 2)
                    m_starRoot.transform.GetChild(i).GetChild(0).gameObject.SetActive(true);
                else
                    m_starRoot.transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
            }
            else
            {
                m_starRoot.transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
            }
        }

        Tab_RongYaoCollectionUpdate config1 = DataInstance<Tab_RongYaoCollectionUpdate>.Instance.GetDataById(curId);
        if (config1 != null)
        {
            int showNum = 0;
            for (int i = 0; i < config1.AttrIDList.Count; i++)
            {
                // Only pairs with both id and value at 0 or above take a label, filled in order
                // from the first child; the leftover labels are hidden below.
                if (config1.AttrIDList[i] >= 0 && config1.AttrValueList[i] >= 0)
                {
                    Transform trans = m_attrShow.transform.GetChild(showNum);
                    if (trans != null)
                    {
                        if (!trans.gameObject.activeSelf)
                            trans.gameObject.SetActive(true);
                        // The attribute id doubles as the client string id for the label text.
                        trans.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(config1.AttrIDList[i]);
                    }

                    trans = trans.GetChild(0);
                    if (trans != null)
                    {
                        trans.GetComponent<UILabel>().text = UIManager.GetAttrValueTxt(config1.AttrValueList[i], (EPropertyType)config1.AttrIDList[i]);
                    }

                    showNum++;
                }
            }

            for (int i = showNum; i < m_attrShow.transform.childCount; i++)
            {
                m_attrShow.transform.GetChild(i).gameObject.SetActive(false);
            }
        }

        // At maximum level the cost item and both buttons are hidden.
        if (bMax)
        {
            m_maxLevel.SetActive(true);
            m_itemRoot.SetActive(false);
            m_jiHuoBtn.gameObject.SetActive(false);
            m_levelUpBtn.gameObject.SetActive(false);
        }
        else
        {
            m_maxLevel.SetActive(false);
            m_itemRoot.SetActive(true);
            if (bAwake)
            {
                m_itemDesc.SetActive(false);

                m_jiHuoBtn.gameObject.SetActive(false);
                m_levelUpBtn.gameObject.SetActive(true);
                CItem item = new CItem();
                Tab_RongYaoCollectionUpdate updateConfig = DataInstance<Tab_RongYaoCollectionUpdate>.Instance.GetDataById(curId);
                if (updateConfig != null)
                {
                    // An awakened row costs the upgrade item of its current level row, at the
                    // class index; the button is enabled only when the backpack holds at least the
                    // required count.
                    item.ItemId = updateConfig.UpdateItemList[m_curFakeObjIndex];
                    int haveNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(item.ItemId);
                    if(haveNum < updateConfig.UpdateItemNumList[m_curFakeObjIndex])
                    {
                        m_levelUpBtn.isEnabled = false;
                    }
                    else
                    {
                        m_levelUpBtn.isEnabled = true;
                    }
                    item.ItemCount = haveNum;
                    m_itemCtrl.SetNeedCount(updateConfig.UpdateItemNumList[m_curFakeObjIndex], true);
                    m_itemCtrl.ChangeItem(item, m_BitNum);
                    m_itemCtrl.SetBtnOnClickNoneBtn();
                }
            }
            else
            {
                m_itemDesc.SetActive(true);
                m_jiHuoBtn.gameObject.SetActive(true);
                m_levelUpBtn.gameObject.SetActive(false);
                CItem item = new CItem();
                Tab_RongYaoCollectionAwake config = DataInstance<Tab_RongYaoCollectionAwake>.Instance.GetDataById(id);
                if (config != null)
                {
                    // A row not yet awakened costs the awake item from the row config instead,
                    // with the same enabling rule on the activate button.
                    item.ItemId = config.AwakeItemList[m_curFakeObjIndex];
                    int haveNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(item.ItemId);
                    if (haveNum < config.AwakeItemNumList[m_curFakeObjIndex])
                    {
                        m_jiHuoBtn.isEnabled = false;
                    }
                    else
                    {
                        m_jiHuoBtn.isEnabled = true;
                    }
                    item.ItemCount = haveNum;
                    m_itemCtrl.SetNeedCount(config.AwakeItemNumList[m_curFakeObjIndex], true);
                    m_itemCtrl.ChangeItem(item, m_BitNum);
                    m_itemCtrl.SetBtnOnClickNoneBtn();
                }
            }
        }   
    }

    /// <summary>
    /// Combat power is the sum over the level row's attributes of value times that attribute's
    /// ratio, each term truncated: values 100 and 33 with ratios 1.5 and 0.5 give 150 + 16 = 166.
    /// Without a config it shows 0.
    /// </summary>
    void SetCombatPowerShow(int id)
    {
        Tab_RongYaoCollectionUpdate config = DataInstance<Tab_RongYaoCollectionUpdate>.Instance.GetDataById(id);
        float power = 0;
        if(config != null)
        {
            for (int i = 0; i < config.AttrValueList.Count; i++)
            {
                // An attribute with no ratio config adds nothing.
                Tab_AttrPowerBase atprConfig = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(config.AttrIDList[i]);
                if (atprConfig != null)
                {
                    power += (long)(config.AttrValueList[i] * atprConfig.Ratio);
                }
            }
        }

        if(m_combatShow != null)
        {
            m_combatShow.SetCombat((long)power);
        }
    }

    /// <summary>
    /// Builds or rebuilds the preview model; the instance is created on demand if it was cleared.
    /// </summary>
    void InitFakeObj(int fakeObjId)
    {
        if (m_FakeObj == null)
        {
            m_FakeObj = new Games.FakeObject.FakeObject();
        }

        // A selected row whose id ends in 03 passes 60 instead of -1 in the fifth argument; every
        // other id, including -1, takes the second call.
        if(CurId % 100 == 3)
        {
            m_FakeObj.initFakeObject(fakeObjId, GameManager.gameManager.ActiveScene.FakeObjTrans, Games.GlobeDefine.GameDefine_Globe.EFakeObjType.MainPlayer, -1, 60, -1, -1, -1, -1, -1,
                Games.GlobeDefine.EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1,
                Games.FakeObject.MODEL_BG_TYPE.RongYaoBg, Games.FakeObject.RENDER_MODE.CAMERA, Games.FakeObject.ROTATE_TYPE.NONE);
        }
        else
        {
            m_FakeObj.initFakeObject(fakeObjId, GameManager.gameManager.ActiveScene.FakeObjTrans, Games.GlobeDefine.GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1,
                Games.GlobeDefine.EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1,
                Games.FakeObject.MODEL_BG_TYPE.RongYaoBg, Games.FakeObject.RENDER_MODE.CAMERA, Games.FakeObject.ROTATE_TYPE.NONE);
        }
    }

    /// <summary>
    /// Maps class and sex to the per-class column: class 10 gives 0, class 20 gives 1, class 30
    /// gives 2 for sex 1 and 3 otherwise, class 40 gives 4 or 5 the same way, and any other class
    /// falls back to 0.
    /// </summary>
    public int GetTabFakeObjIndexByMenPai()
    {
        switch (Singleton<ObjManager>.Instance.MainPlayer.MenPai)
        {
            case 10:
                return 0;
            case 20:
                return 1;
            case 30:
                if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 1)
                    return 2;
                else
                    return 3;
            case 40:
                if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 1)
                    return 4;
                else
                    return 5;
            default:
                return 0;
        }
    }

    #region Event
    /// <summary>
    /// Handles the level-up event for row id: updates that row's lock, then refreshes the progress
    /// slots of suit id / 100, the right panel, the skill gray state and the red dots.
    /// </summary>
    void OnLevelUpSuccess(int id)
    {
        List<Tab_RongYaoCollectionAwake> children = DataInstance<Tab_RongYaoCollectionAwake>.Instance.ListData;
        for (int j = 0; j < children.Count; j++)
        {
            if(children[j].Id == id)
            {
                Transform childParent = m_suitTable.transform.Find((children[j].Id / 100).ToString());
                if (childParent != null)
                {
                    Transform temp = childParent.Find("ChildList");
                    if (temp != null)
                    {
                        // Find returns null for a missing row, so the row is checked before use.
                        Transform row = temp.Find(id.ToString());
                        GameObject go = row != null ? row.gameObject : null;
                        if(go != null)
                        {
                            Transform lockFlag = go.transform.Find("Lock");
                            if(lockFlag != null)
                            {
                                // Same lock rule as ResetSuitItem, applied again after the record
                                // changed.
                                lockFlag.gameObject.SetActive(true);
                                for (int i = 0; i < this.RongYaoAwakeData.Count; i++)
                                {
                                    if (this.RongYaoAwakeData[i].BaseID == children[j].Id)
                                    {
                                        if (this.RongYaoAwakeData[i].SuitID > children[j].Id * 100)
                                            lockFlag.gameObject.SetActive(false);
                                        break;
                                    }
                                }
                            }                          
                        }
                    }
                }

            }
        }

        InitMainProgress(id / 100);
        InitRightPanel(id);

        CheckSkillState();
        CheckLeftListRedPoint();
    }

    /// <summary>
    /// The skill icon is drawn in color only when no row under the selected suit shows an active
    /// Lock; if the suit entry is not found the icon also clears gray.
    /// </summary>
    void CheckSkillState()
    {
        bool bAllUnLock = true;
        Transform temp = m_suitTable.transform.Find(m_curSelectSuitId.ToString());
        if (temp != null)
        {
            Transform child = temp.Find("ChildList");
            if (child != null)
            {
                for (int i = 0; i < child.childCount; i++)
                {
                    GameObject go = child.GetChild(i).gameObject;
                    if (go != null)
                    {
                        Transform temp1 = go.transform.Find("Lock");
                        if (temp1 != null && temp1.gameObject.activeSelf)
                        {
                            bAllUnLock = false;
                        }
                    }
                }
            }
        }

        if (bAllUnLock)
        {
            m_skillIcon.ClearGray();
        }
        else
        {
            m_skillIcon.SetGray();
        }
    }

    /// <summary>
    /// A row gets a red dot when it is below maximum and the backpack holds enough of the item
    /// needed for its next step; the suit entry's dot is on if any of its rows has one.
    /// </summary>
    void CheckLeftListRedPoint()
    {
        for (int i = 0; i < this.m_suitTable.transform.childCount; i++)
        {
            Transform trans = this.m_suitTable.transform.GetChild(i);
            if (trans != null)
            {
                Transform temp = trans.Find("ChildList");
                if (temp != null)
                {
                    bool redpoint = false;
                    for (int j = 0; j < temp.childCount; j++)
                    {
                        Transform temp1 = temp.GetChild(j);
                        if (temp1 != null)
                        {
                            int id = -1;
                            if(int.TryParse(temp1.gameObject.name, out id))
                            {
                                bool bAwake = false;
                                // Current level is worked out the same way as in InitRightPanel,
                                // so the dot agrees with the panel's button state.
                                int curId = id * 100 + 1;
                                for (int k = 0; k < RongYaoAwakeData.Count; k++)
                                {
                                    if (RongYaoAwakeData[k].BaseID == id)
                                    {
                                        if (RongYaoAwakeData[k].SuitID <= 0)
                                            break;
                                        bAwake = true;
                                        curId = RongYaoAwakeData[k].SuitID;
                                        break;
                                    }
                                }

                                bool bMax = curId == (id * 100 + 6);

                                // The row dot is reset first so a row that no longer qualifies
                                // loses it.
                                temp1.Find("RedPoint").gameObject.SetActive(false);
                                if (!bMax)
                                {
                                    if (bAwake)
                                    {
                                        Tab_RongYaoCollectionUpdate updateConfig = DataInstance<Tab_RongYaoCollectionUpdate>.Instance.GetDataById(curId);
                                        if (updateConfig != null)
                                        {
                                            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(updateConfig.UpdateItemList[m_curFakeObjIndex]) >= updateConfig.UpdateItemNumList[m_curFakeObjIndex])
                                            {
                                                redpoint = true;
                                                temp1.Find("RedPoint").gameObject.SetActive(true);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        Tab_RongYaoCollectionAwake awakeConfig = DataInstance<Tab_RongYaoCollectionAwake>.Instance.GetDataById(id);
                                        if (awakeConfig != null)
                                        {
                                            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(awakeConfig.AwakeItemList[m_curFakeObjIndex]) >= awakeConfig.AwakeItemNumList[m_curFakeObjIndex])
                                            {
                                                redpoint = true;
                                                temp1.Find("RedPoint").gameObject.SetActive(true);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    trans.Find("RedPoint").gameObject.SetActive(redpoint);
                }
            }
        }
    }

    /// <summary>
    /// The icon's name holds the skill id set by ResetSkill; a name that does not parse shows no
    /// tip.
    /// </summary>
    public void OnSkillBtnClick(GameObject go)
    {
        int skillId = -1;
        if (!int.TryParse(go.name, out skillId))
            return;

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        Vector3 vector = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);

        Singleton<TipsManager>.Instance.ShowNewSkillTips(SkillTipType.NewSkillTips, skillId);
    }

    /// <summary>
    /// Rechecks the awake item count for the selected row before sending the request with CurId;
    /// with too few items nothing is sent.
    /// </summary>
    void OnJiHuoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        Garrevex.Tab_RongYaoCollectionAwake config = DataInstance<Tab_RongYaoCollectionAwake>.Instance.GetDataById(CurId);
        if (config != null)
        {
            int needNum = config.AwakeItemNumList[m_curFakeObjIndex];
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(config.AwakeItemList[m_curFakeObjIndex]) < needNum)
                return;

            Garrevex.CG_RongYaoStarUpdate_Ask askMsg = new Garrevex.CG_RongYaoStarUpdate_Ask();
            askMsg.Id = CurId;
            Garrevex.NetworkSystem.Instance.SendMessage(askMsg);
        }
    }

    /// <summary>
    /// The cost is checked against the displayed level row m_curLevelUpId, while the request
    /// carries CurId, the selected row id.
    /// </summary>
    void OnLevelUpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        Garrevex.Tab_RongYaoCollectionUpdate config = DataInstance<Tab_RongYaoCollectionUpdate>.Instance.GetDataById(m_curLevelUpId);
        if (config != null)
        {
            int needNum = config.UpdateItemNumList[m_curFakeObjIndex];
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(config.UpdateItemList[m_curFakeObjIndex]) < needNum)
                return;

            Garrevex.CG_RongYaoStarUpdate_Ask askMsg = new Garrevex.CG_RongYaoStarUpdate_Ask();
            askMsg.Id = CurId;
            Garrevex.NetworkSystem.Instance.SendMessage(askMsg);
        }
    }

    /// <summary>
    /// Applies the one suit item whose slot matches the selected row: row 502 gives index 1, which
    /// picks the Clothes entry of m_suitItemsDict.
    /// </summary>
    private void OnClickHuanHuaOneBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        List<Garrevex.Tab_FittingBase> fittingList = Garrevex.DataInstance<Garrevex.Tab_FittingBase>.Instance.ListData;
        List<int> keys = new List<int>(m_suitItemsDict.Keys);
        int index = CurId % 100 - 1;
        for (int i = 0; i < keys.Count; i++)
        {
            // Only the first key with the matching slot is handled; the method returns after it
            // whether or not a fitting was found.
            if (m_suitItemsDict[keys[i]] == index)
            {
                if (!m_unlockItemList.Contains(keys[i]))
                {
                    // An item that is not in the unlock list only shows a tip.
                    MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(2000154));
                    return;
                }

                ItemType type = (ItemType)m_suitItemsDict[keys[i]];
                switch (type)
                {
                    case ItemType.Weapon:
                    case ItemType.Clothes:
                        {
                            // Weapon and clothes ids are matched against fitting TypeID, while
                            // wing and mount ids are matched against ItemID; only the first match
                            // is applied.
                            for (int j = 0; j < fittingList.Count; j++)
                            {
                                if (keys[i] == fittingList[j].TypeID)
                                {
                                    HuanHuaFunc(fittingList[j]);
                                    return;
                                }
                            }
                        }
                        break;
                    case ItemType.Wing:
                    case ItemType.Mount:
                        {
                            for (int j = 0; j < fittingList.Count; j++)
                            {
                                if (keys[i] == fittingList[j].ItemID)
                                {
                                    HuanHuaFunc(fittingList[j]);
                                    return;
                                }
                            }
                        }
                        break;
                    case ItemType.StarSoul:
                        {
                            // Star soul items skip the fitting table and send a show-model message
                            // with the item id when CanChangeModel allows it.
                            if(!StarSoulData.CanChangeModel(keys[i]))
                                return;
                            CG_ShowStarSoulModel showStarSoulModelMsg = new CG_ShowStarSoulModel();
                            showStarSoulModelMsg.m_Index = keys[i];
                            NetworkSystem.Instance.SendMessage(showStarSoulModelMsg);
                        }
                        break;
                    default: break;
                }
                return;
            }
        }
    }

    /// <summary>
    /// Class column for the per-class weapon and clothes lists, set when a suit is expanded.
    /// </summary>
    int m_tabDataIndex;
    /// <summary>
    /// Applies every unlocked item of the selected suit, one request per item; with no unlocked
    /// items it only shows a tip.
    /// </summary>
    private void OnClickHuanHuaAllBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        if(m_unlockItemList.Count <= 0)
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(2000154));
            return;
        }

        List<Garrevex.Tab_FittingBase> fittingList = Garrevex.DataInstance<Garrevex.Tab_FittingBase>.Instance.ListData;
        List<int> keys = new List<int>(m_suitItemsDict.Keys);
        for (int i = 0; i < keys.Count; i++)
        {
            if (m_unlockItemList.Contains(keys[i]))
            {
                ItemType type = (ItemType)m_suitItemsDict[keys[i]];
                switch (type)
                {
                    case ItemType.Wing:
                    case ItemType.Mount:
                        {
                            for (int j = 0; j < fittingList.Count; j++)
                            {
                                if (keys[i] == fittingList[j].ItemID)
                                {
                                    HuanHuaFunc(fittingList[j]);
                                    break;
                                }
                            }
                        }
                        break;
                    case ItemType.Weapon:
                    case ItemType.Clothes:
                        {
                            for (int j = 0; j < fittingList.Count; j++)
                            {
                                if (keys[i] == fittingList[j].TypeID)
                                {
                                    HuanHuaFunc(fittingList[j]);
                                    break;
                                }
                            }
                        }
                        break;
                    case ItemType.StarSoul:
                        {
                            // A star soul that CanChangeModel rejects returns from the method, so
                            // keys after it in the loop are not handled.
                            if (!StarSoulData.CanChangeModel(keys[i]))
                                return;
                            CG_ShowStarSoulModel showStarSoulModelMsg = new CG_ShowStarSoulModel();
                            showStarSoulModelMsg.m_Index = keys[i];
                            NetworkSystem.Instance.SendMessage(showStarSoulModelMsg);
                        }
                        break;
                    default: break;
                }
            }
        }
    }

    /// <summary>
    /// Mount fittings go through the mount selection message; every other fitting type, including
    /// unknown ones, goes through the avatar message.
    /// </summary>
    private void HuanHuaFunc(Garrevex.Tab_FittingBase vFittingBase)
    {
        if (vFittingBase != null)
        {
            Garrevex.EFittingType eFittingType = (Garrevex.EFittingType)vFittingBase.Type;
            switch (eFittingType)
            {
                case Garrevex.EFittingType.Cloth:
                case Garrevex.EFittingType.Weapon:
                case Garrevex.EFittingType.Wing:
                case Garrevex.EFittingType.Hair:
                    {
                        SendFittingMsg(vFittingBase);
                    }
                    break;
                case Garrevex.EFittingType.Mount:
                    {
                        SendFittingMountMsg(vFittingBase);
                    }
                    break;
                default:
                    {
                        SendFittingMsg(vFittingBase);
                    }
                    break;
            }
        }
    }

    private void SendFittingMsg(Garrevex.Tab_FittingBase vFittingBase)
    {
        //判断是否拥有，服务器来判断，这里不判断
        if (vFittingBase != null)
        {
            Garrevex.CG_SetAvatar_Ask askMsg = new Garrevex.CG_SetAvatar_Ask();
            askMsg.FittingType = vFittingBase.Type;
            askMsg.FittingId = vFittingBase.Id;
            Garrevex.NetworkSystem.Instance.SendMessage(askMsg);
        }
    }

    /// <summary>
    /// The fitting Id is used as the mount index; nothing is sent without pet data, for a mount
    /// that is not active, or for the mount already selected.
    /// </summary>
    private void SendFittingMountMsg(Garrevex.Tab_FittingBase vFittingBase)
    {
        if (this.PlayerPetData == null)
            return;
        int index = vFittingBase.Id;
        if (!this.PlayerPetData.IsActiveMount(index))
            return;
        if (this.PlayerPetData.SelMountIdx == index)
            return;
        CG_PetSetSelMountIdx_Ask askMsg = new CG_PetSetSelMountIdx_Ask();
        askMsg.Index = index;
        Garrevex.NetworkSystem.Instance.SendMessage(askMsg);
    }
    #endregion

    #region 一键幻化
    #region Get
    #region Obj 

    /// <summary>
    /// Same class and sex mapping as GetTabFakeObjIndexByMenPai, but static and used for the
    /// per-class item lists.
    /// </summary>
    public static int GetTabDataIndexByMenPai()
    {
        switch (Singleton<ObjManager>.Instance.MainPlayer.MenPai)
        {
            case 10:
                return 0;
            case 20:
                return 1;
            case 30:
                if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 1)
                    return 2;
                else
                    return 3;
            case 40:
                if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 1)
                    return 4;
                else
                    return 5;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Checks ownership by slot: weapon and clothes look for a fitting of Type 1 or 0 with matching
    /// TypeID and an avatar unit with nonzero ExpireTime, wing looks for Type 2 by ItemID and a
    /// wing unit with nonzero ExpireTime, mount looks for Type 3 by ItemID and an active mount, and
    /// star soul needs a level of 0 or more.
    /// </summary>
    public bool IsUnlock(int itemId, int itemIndex)
    {
        ItemType type = (ItemType)itemIndex;
        switch (type)
        {
            case RongYaoAwakeUILogic.ItemType.Weapon:
                {
                    List<Garrevex.Tab_FittingBase> fittingList = Garrevex.DataInstance<Garrevex.Tab_FittingBase>.Instance.ListData;
                    for (int i = 0; i < fittingList.Count; i++)
                    {
                        if (fittingList[i].Type == 1 && fittingList[i].TypeID == itemId)
                        {
                            AvatarUnit unit = GameManager.gameManager.PlayerDataPool.AvatarData.GetAvatarUnit(fittingList[i].Id);
                            // Any matching fitting that passes is enough; the loop continues past
                            // fittings that fail.
                            if(unit != null && unit.ExpireTime != 0)
                            {
                                return true;
                            }
                        }
                    }
                    return false;
                }
            case RongYaoAwakeUILogic.ItemType.Clothes:
                {
                    List<Garrevex.Tab_FittingBase> fittingList = Garrevex.DataInstance<Garrevex.Tab_FittingBase>.Instance.ListData;
                    for (int i = 0; i < fittingList.Count; i++)
                    {
                        if (fittingList[i].Type == 0 && fittingList[i].TypeID == itemId)
                        {
                            AvatarUnit unit = GameManager.gameManager.PlayerDataPool.AvatarData.GetAvatarUnit(fittingList[i].Id);
                            if(unit != null && unit.ExpireTime != 0)
                            {
                                return true;
                            }
                        }
                    }
                    return false;
                }
            case RongYaoAwakeUILogic.ItemType.Wing:
                {
                    List<Garrevex.Tab_FittingBase> fittingList = Garrevex.DataInstance<Garrevex.Tab_FittingBase>.Instance.ListData;
                    for (int i = 0; i < fittingList.Count; i++)
                    {
                        if (fittingList[i].Type == 2 && fittingList[i].ItemID == itemId)
                        {
                            WELTATROWingUnit unit = GameManager.gameManager.PlayerDataPool.WingData.GetWingUnit(fittingList[i].Id);
                            if (unit != null && unit.ExpireTime != 0)
                            {
                                return true;
                            }
                        }
                    }
                    return false;
                }
            case RongYaoAwakeUILogic.ItemType.Mount:
                {
                    List<Garrevex.Tab_FittingBase> fittingList = Garrevex.DataInstance<Garrevex.Tab_FittingBase>.Instance.ListData;
                    for (int i = 0; i < fittingList.Count; i++)
                    {
                        if (fittingList[i].Type == 3 && fittingList[i].ItemID == itemId)
                        {
                            if (GameManager.gameManager.PlayerDataPool.PetData.IsActiveMount(fittingList[i].Id))
                                return true;
                        }
                    }
                    return false;
                }
            case RongYaoAwakeUILogic.ItemType.StarSoul:
                {
                    if(StarSoulData.GetStarSoulLevel(itemId) >= 0)
                        return true;
                    return false;
                }
            // Slot values outside the five ItemType members count as not owned.
            default: return false;
        }
    }

    #endregion
    #endregion
    #endregion
}
