/*
 * Drives a talent panel with three categories (1 attack, 2 defence, 3 general): a left column of
 * category buttons with point totals, a centre grid of node slots, and a right detail pane for the
 * selected node. Awake binds every widget from the attribute list by fixed index, wires click
 * handlers, then restores the last category and node from a mission-data value that encodes
 * category * 1000 + node id. CurType and CurId are the shared selection state: category clicks set
 * CurType and rebuild the grid, and node clicks set CurId and rebuild the detail pane. The grid
 * renames each slot transform to its table ID, and node clicks and the restore logic read those
 * names back. Level-up and reset requests go to the server, and the matching events refresh all
 * three panes.
 */
using System;
using System.Collections.Generic;
using Games.Item;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class TianFuUI : ComponentBase
{
    /// <summary>
    /// One label per category, filled by InitLeftPanel with that category's point total in the form
    /// "(n)".
    /// </summary>
    private UILabel[] TypePointLabel = new UILabel[3];
    private GameObject[] SkillPanel = new GameObject[3];
    private GameObject[] TianFuTitle = new GameObject[3];

    /// <summary>
    /// Slots 0-8 come from attribute indices 11-19 and slots 9-12 from 62-65; a table row with
    /// Position p lands in slot p - 1.
    /// </summary>
    private Transform[] AttackSkillList = new Transform[3 + 6 + 4]; //3+6+4
    /// <summary>
    /// Slots 0-8 come from attribute indices 20-28 and slots 9-12 from 66-69.
    /// </summary>
    private Transform[] DefenceSkillList = new Transform[3 + 6 + 4]; //3+6+4
    /// <summary>
    /// Slots 0-10 come from attribute indices 29-39 and slots 11-15 from 70-74, so this array holds
    /// 16 slots against 13 for the other two.
    /// </summary>
    private Transform[] NormalSkillList = new Transform[16];

    private Transform LeftList;
    private UIScrollView ScrollView;

    private UILabel Desc;
    private GrayUISprite Icon;
    private UILabel ShowName;
    private UILabel Level;

    private UILabel[] UnLockLabel = new UILabel[2];
    private UILabel UnLockDesc;
    private GameObject MaxLevelPanel;
    private UILabel MaxDesc;
    private GameObject CurLevelPanel;
    private UILabel CurDesc;
    private UILabel NextDesc;
    private GameObject MaxLevel;
    private UILabel Point;
    private UIButton LevelUpBtn;

    private UILabel LevelUpLabel;

    private GameObject RedPoint;

    private GameObject ResetPanel;
    private UIItemCtrl ResetItem;
    private UILabel ResetDesc;

    private GameObject LevelUpEffectPrefab;
    private Transform LevelUpEffectRoot;
    /// <summary>
    /// Scene copy of LevelUpEffectPrefab made in Awake; it is moved onto a slot and restarted on
    /// each level-up event, and hidden on category change and on disable.
    /// </summary>
    private GameObject LevelUpEffect;

    /// <summary>
    /// Selected category; -1 until a category button is clicked. GetTransformArray treats any value
    /// other than 1 or 2 as the general category.
    /// </summary>
    private int CurType = -1;
    /// <summary>
    /// Selected node's Tab_TianFuBase ID, parsed from the clicked slot's name; used by the detail
    /// pane and the level-up request.
    /// </summary>
    private int CurId = -1;

    /// <summary>
    /// Text tint for the Name and Count labels of the selected category button;
    /// m_TFLeftBtnUnSelectCol below is used for the rest.
    /// </summary>
    private Color32 m_TFLeftBtnSelectCol = new Color32(0xff, 0xea, 0xc5, 0xff);
    private Color32 m_TFLeftBtnUnSelectCol = new Color32(0xb8, 0xd7, 0xff, 0xff);
    /// <summary>
    /// Read from the global player data pool on each access rather than cached, so it always
    /// reflects the latest server data.
    /// </summary>
    private TianFuData TianFuData
    {
        get { return GameManager.gameManager.PlayerDataPool.TianFuData; }
    }

    /// <summary>
    /// Also read on each access; InitCenterPanel exits early while it is null.
    /// </summary>
    private Obj_MainPlayer vMainPlayer
    {
        get { return ObjManager.Instance.MainPlayer; }
    }

    /// <summary>
    /// Holds the widgets in a fixed order; every index used in InitBind must match that order.
    /// </summary>
    private AttributeList m_attrlist;
    /// <summary>
    /// Result of Utils.GetBitNumOfItemShowTypeList(10100), passed to ResetItem.ChangeItem when the
    /// reset item is shown.
    /// </summary>
    private int m_Bit;

    /// <summary>
    /// The order matters: InitBind fills the fields that InitClickInfo and the Instantiate call
    /// read, including LevelUpEffectPrefab and LevelUpEffectRoot. Start restores the selection, and
    /// OnEnable subscribes to the server events.
    /// </summary>
    public override void Awake()
    {
        InitBind();

        InitClickInfo();

        // Instantiated as a child of LevelUpEffectRoot, so the effect moves with the panel.
        LevelUpEffect = Instantiate(LevelUpEffectPrefab, LevelUpEffectRoot);

        m_Bit = Utils.GetBitNumOfItemShowTypeList(10100);

        Start();
        OnEnable();
    }

    /// <summary>
    /// Restores the last category and node the player added a point to, then scrolls the grid so
    /// that node is in view.
    /// </summary>
    private void Start()
    {
        UIManager.SetLabel(Desc, StrDictionary.GetClientDictionaryString(4100));
        InitLeftPanel();

        // The stored value is category * 1000 + node id (see OnLevelUpBtnClick); dividing by 1000
        // gives the category, e.g. 2305 / 1000 = 2.
        var lastPos = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_LastTianFuAddPointPos) / 1000;
        // Converts category 1-3 to child index 0-2; a stored 0 (nothing saved yet) also maps to
        // index 0.
        lastPos = lastPos < 1 ? 0 : lastPos - 1;
        if (lastPos < LeftList.childCount)
        {
            // Selecting the category first is required: it sets CurType and renames the slots to
            // node IDs, which GetLastChildIndex and GetLastTransform then search by name.
            OnTypeBtnClick(LeftList.GetChild(lastPos).gameObject);
            var childIndex = GetLastChildIndex();
            if (childIndex != -1)
            {
                // The node id is the stored value mod 1000. A stored node id of 74 uses the fixed
                // offset 640; otherwise the offset is childIndex * 105 + 10, e.g. child index 3
                // gives 325.
                var rightPos = GameManager.gameManager.MissionManager.Missions
                    .GetMissionDataById(EMissionDataId.EMD_LastTianFuAddPointPos) % 1000 ==
                               74
                    ? 640
                    : (childIndex * 105) + 10;
                UIManager.SetScrollViewOffset(ScrollView, rightPos);
                // Clamps the scroll view in case the computed offset is past its content.
                ScrollView.RestrictWithinBounds(true);
                var lastTransform = GetLastTransform();
                if (lastTransform!=null)
                {
                    OnSkillBtnClick(lastTransform.gameObject);
                }
            }
        }
    }

    /// <summary>
    /// Each registration here is removed in OnDisable with the same handler, so the panel receives
    /// server events only while it is active.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_TianFuLevelUp, OnTianFuLevelUp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_TianFuReset, OnResetTianFu);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_TianFuLevelUp, OnTianFuLevelUp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_TianFuReset, OnResetTianFu);
        // Hides any effect still playing so it does not show when the panel is next opened.
        LevelUpEffect.SetActive(false);
    }

    /// <summary>
    /// Caches every widget from the attribute list by position; the numbering comments below group
    /// them by screen area.
    /// </summary>
    private void InitBind()
    {
        m_attrlist = GetAttrList();

        // 顶部UI
        TypePointLabel[0] = m_attrlist.m_lstGameObj[0].GetComponent<UILabel>();
        TypePointLabel[1] = m_attrlist.m_lstGameObj[1].GetComponent<UILabel>();
        TypePointLabel[2] = m_attrlist.m_lstGameObj[2].GetComponent<UILabel>();

        // 左侧UI
        LeftList = m_attrlist.m_lstGameObj[3].transform;

        // 中列UI
        ScrollView = m_attrlist.m_lstGameObj[4].GetComponent<UIScrollView>();

        // 攻心法容器
        SkillPanel[0] = m_attrlist.m_lstGameObj[5];

        // 护心法容器
        SkillPanel[1] = m_attrlist.m_lstGameObj[6];

        // 通用法容器
        SkillPanel[2] = m_attrlist.m_lstGameObj[7];

        // 攻心法节点和容器标题
        TianFuTitle[0] = m_attrlist.m_lstGameObj[8]; //attack title
        {
            AttackSkillList[0] = m_attrlist.m_lstGameObj[11].transform;
            AttackSkillList[1] = m_attrlist.m_lstGameObj[12].transform;
            AttackSkillList[2] = m_attrlist.m_lstGameObj[13].transform;
            AttackSkillList[3] = m_attrlist.m_lstGameObj[14].transform;
            AttackSkillList[4] = m_attrlist.m_lstGameObj[15].transform;
            AttackSkillList[5] = m_attrlist.m_lstGameObj[16].transform;
            AttackSkillList[6] = m_attrlist.m_lstGameObj[17].transform;
            AttackSkillList[7] = m_attrlist.m_lstGameObj[18].transform;
            AttackSkillList[8] = m_attrlist.m_lstGameObj[19].transform;
        }

        // 护心法节点和容器标题
        TianFuTitle[1] = m_attrlist.m_lstGameObj[9]; //defence title
        {
            DefenceSkillList[0] = m_attrlist.m_lstGameObj[20].transform;
            DefenceSkillList[1] = m_attrlist.m_lstGameObj[21].transform;
            DefenceSkillList[2] = m_attrlist.m_lstGameObj[22].transform;
            DefenceSkillList[3] = m_attrlist.m_lstGameObj[23].transform;
            DefenceSkillList[4] = m_attrlist.m_lstGameObj[24].transform;
            DefenceSkillList[5] = m_attrlist.m_lstGameObj[25].transform;
            DefenceSkillList[6] = m_attrlist.m_lstGameObj[26].transform;
            DefenceSkillList[7] = m_attrlist.m_lstGameObj[27].transform;
            DefenceSkillList[8] = m_attrlist.m_lstGameObj[28].transform;
        }
        
        // 通用心法节点和容器标题
        TianFuTitle[2] = m_attrlist.m_lstGameObj[10]; //normal title
        {
            NormalSkillList[0] = m_attrlist.m_lstGameObj[29].transform;
            NormalSkillList[1] = m_attrlist.m_lstGameObj[30].transform;
            NormalSkillList[2] = m_attrlist.m_lstGameObj[31].transform;
            NormalSkillList[3] = m_attrlist.m_lstGameObj[32].transform;
            NormalSkillList[4] = m_attrlist.m_lstGameObj[33].transform;
            NormalSkillList[5] = m_attrlist.m_lstGameObj[34].transform;
            NormalSkillList[6] = m_attrlist.m_lstGameObj[35].transform;
            NormalSkillList[7] = m_attrlist.m_lstGameObj[36].transform;
            NormalSkillList[8] = m_attrlist.m_lstGameObj[37].transform;
            NormalSkillList[9] = m_attrlist.m_lstGameObj[38].transform;
            NormalSkillList[10] = m_attrlist.m_lstGameObj[39].transform;
        }
        // Indices 62-69 add the last four attack and defence slots, which sit after the right-pane
        // and effect entries.
        for (var i = 0; i < 4; i++)
        {
            AttackSkillList[9 + i] = m_attrlist.m_lstGameObj[62 + i].transform;
            DefenceSkillList[9 + i] = m_attrlist.m_lstGameObj[66 + i].transform;
        }
        // Indices 70-74 add the last five general slots.
        for (var i = 0; i < 5; i++)
        {
            NormalSkillList[11 + i] = m_attrlist.m_lstGameObj[70 + i].transform;
        }

        // 右侧UI
        Desc = m_attrlist.m_lstGameObj[40].GetComponent<UILabel>();
        Icon = m_attrlist.m_lstGameObj[41].GetComponent<GrayUISprite>();
        ShowName = m_attrlist.m_lstGameObj[42].GetComponent<UILabel>();
        Level = m_attrlist.m_lstGameObj[43].GetComponent<UILabel>();
        UnLockLabel[0] = m_attrlist.m_lstGameObj[44].GetComponent<UILabel>();
        UnLockLabel[1] = m_attrlist.m_lstGameObj[45].GetComponent<UILabel>();
        UnLockDesc = m_attrlist.m_lstGameObj[46].GetComponent<UILabel>();
        MaxLevelPanel = m_attrlist.m_lstGameObj[47];
        MaxDesc = m_attrlist.m_lstGameObj[48].GetComponent<UILabel>();
        CurLevelPanel = m_attrlist.m_lstGameObj[49];
        CurDesc = m_attrlist.m_lstGameObj[50].GetComponent<UILabel>();
        NextDesc = m_attrlist.m_lstGameObj[51].GetComponent<UILabel>();
        MaxLevel = m_attrlist.m_lstGameObj[52];
        Point = m_attrlist.m_lstGameObj[53].GetComponent<UILabel>();
        LevelUpBtn = m_attrlist.m_lstGameObj[54].GetComponent<UIButton>();
        LevelUpLabel = m_attrlist.m_lstGameObj[55].GetComponent<UILabel>();

        RedPoint = m_attrlist.m_lstGameObj[56];

        ResetPanel = m_attrlist.m_lstGameObj[57];
        ResetItem = CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[58]);
        ResetDesc = m_attrlist.m_lstGameObj[59].GetComponent<UILabel>();

        LevelUpEffectPrefab = m_attrlist.m_lstGameObj[60];
        LevelUpEffectRoot = m_attrlist.m_lstGameObj[61].transform;
    }

    /// <summary>
    /// Server confirmation of a level-up for node nId: refreshes the point totals, the grid and the
    /// detail pane, then replays the effect on that node's slot.
    /// </summary>
    private void OnTianFuLevelUp(int nId)
    {
        InitLeftPanel();
        InitCenterPanel();
        InitRightPanel();

        var transformaArr = GetTransformArray();
        var data = DataInstance<Tab_TianFuBase>.Instance.GetDataById(nId);
        if (data == null)
        {
            return;
        }

        // Position is 1-based; rows whose position falls outside the current category's slot array
        // get no effect.
        var index = data.Position - 1;
        if (index >= 0 && index < transformaArr.Length)
        {
            LevelUpEffect.transform.position = transformaArr[index].position;
            // Deactivating and then reactivating restarts the effect even if it was still showing
            // from an earlier level-up.
            LevelUpEffect.SetActive(false);
            LevelUpEffect.SetActive(true);
        }
    }

    /// <summary>
    /// Server confirmation of a reset: shows tip 4110 and rebuilds all three panes from the updated
    /// data.
    /// </summary>
    private void OnResetTianFu()
    {
        MessageTipManager.ShowTips(4110);
        InitLeftPanel();
        InitCenterPanel();
        InitRightPanel();
    }

    /// <summary>
    /// Category button handler. The button's GameObject name must parse to the category number;
    /// other names are ignored.
    /// </summary>
    public void OnTypeBtnClick(GameObject go)
    {
        var nClickType = -1;
        if (!int.TryParse(go.name, out nClickType))
        {
            return;
        }

        if (nClickType < 0)
        {
            return;
        }

        LevelUpEffect.SetActive(false);

        CurType = nClickType;

        // Returns every category button to its unselected look before the clicked one is
        // highlighted.
        ClearAllButton();

        var btn = go.GetComponent<UIButton>();
        if (btn != null)
        {
            // The selected button is disabled, which also stops it from being clicked again while
            // selected.
            btn.isEnabled = false;
        }

        var tran = go.transform.Find("HeightLight");
        if (tran != null)
        {
            tran.gameObject.SetActive(true);
        }

        tran = go.transform.Find("Name");
        if (tran != null)
        {
            var label = tran.GetComponent<UILabel>();
            label.color = m_TFLeftBtnSelectCol;
        }

        tran = go.transform.Find("IconUnSelect");
        if (tran != null)
        {
            tran.gameObject.SetActive(false);
        }

        tran = go.transform.Find("Count");
        if (tran != null)
        {
            var label = tran.GetComponent<UILabel>();
            label.color = m_TFLeftBtnSelectCol;
        }

        tran = go.transform.Find("IconSelect");
        if (tran != null)
        {
            tran.gameObject.SetActive(true);
        }

        // Passing true scrolls the grid back to its start, because the new category has its own
        // layout.
        InitCenterPanel(true);

        var trans = GetTransformArray();
        if (trans != null)
        {
            // Selects the first slot of the new category so the detail pane is never left showing
            // a node from the previous category.
            OnSkillBtnClick(trans[0].gameObject);
        }

        //语音3
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
    }

    /// <summary>
    /// Binds clicks for the three category buttons, all 13 attack and defence slots, all 16 general
    /// slots, the level-up button and the reset dialog buttons; it relies on InitBind having run.
    /// </summary>
    public void InitClickInfo()
    {
        for (var i = 0; i < 3; i++)
        {
            UIEventListener.Get(LeftList.GetChild(i).gameObject).onClick = OnTypeBtnClick;
        }

        for (var i = 0; i < 13; i++)
        {
            UIEventListener.Get(AttackSkillList[i].gameObject).onClick = OnSkillBtnClick;
            UIEventListener.Get(DefenceSkillList[i].gameObject).onClick = OnSkillBtnClick;
        }

        for (var i = 0; i < 16; i++)
        {
            UIEventListener.Get(NormalSkillList[i].gameObject).onClick = OnSkillBtnClick;
        }

        UIEventListener.Get(LevelUpBtn.gameObject).onClick = OnLevelUpBtnClick;
        UIEventListener.Get(ResetPanel.transform.Find("UICommonTitle4/Close").gameObject).onClick =
            OnCloseResetPanelBtnClick;
        UIEventListener.Get(ResetPanel.transform.Find("OKBtn").gameObject).onClick = OnResetBtnClick;
        UIEventListener.Get(ResetPanel.transform.Find("CancleBtn").gameObject).onClick = OnCloseResetPanelBtnClick;
        UIEventListener.Get(transform.Find("LeftList/ResetBtn").gameObject).onClick = OnOpenResetPanelBtnClick;
    }

    /// <summary>
    /// Node slot handler. It works only after InitCenterPanel has renamed the slot to a node ID;
    /// slots still carrying a non-numeric name do nothing.
    /// </summary>
    public void OnSkillBtnClick(GameObject go)
    {
        var nClickId = -1;
        if (!int.TryParse(go.name, out nClickId))
        {
            return;
        }

        if (nClickId < 0)
        {
            return;
        }

        CurId = nClickId;

        ClearAllSelectPanel();

        var tran = go.transform.Find("Select");
        if (tran != null)
        {
            tran.gameObject.SetActive(true);
        }

        InitRightPanel();
    }

    public void OnLevelUpBtnClick(GameObject go)
    {
        //语音3
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // Uses the default form of CanLevelUp, unlike the two-argument calls with false used for
        // the Add and red-point markers; it returns early if the node cannot be raised.
        if (!TianFuData.CanLevelUp(CurId))
        {
            return;
        }

        var msg = new CG_LevelUpTianFu_Ask();
        msg.Id = CurId;
        // Sends category * 1000 + id so the server can store the position that Start later
        // restores, e.g. category 1, id 12 gives 1012.
        msg.LastTianFuAddPointPos = CurType * 1000 + CurId;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void OnOpenResetPanelBtnClick(GameObject go)
    {
        //语音3
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021); 

        ShowResetPanel();
    }
    
    /// <summary>
    /// Confirm handler of the reset dialog. When the player holds no reset item, it opens an
    /// OK/Cancel box showing the item's money cost, and ResetBtnClick runs if the player confirms.
    /// </summary>
    public void OnResetBtnClick(GameObject go)
    {
        ResetPanel.SetActive(false);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        
        var count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500026);
        if (count <= 0)
        {
            var price = ShopHelper.GetItemMoneyCost(102500026, 1);
            // A negative price from ShopHelper is treated as "cannot be bought", and nothing
            // further happens.
            if (price < 0)
            {
                return;
            }
            var itemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(102500026);
            if (itemData == null)
            {
                return;
            }
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(4104, itemData.Name, price), null, ResetBtnClick);
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        
        
        var msg = new CG_ResetTianFu_Ask();
        NetworkSystem.Instance.SendMessage(msg);
        ResetPanel.SetActive(false);
    }

    public void OnCloseResetPanelBtnClick(GameObject go)
    {
        //语音3
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021); 

        ResetPanel.SetActive(false);
    }

    /// <summary>
    /// Category indices 0-2 map to point types 1-3.
    /// </summary>
    void InitLeftPanel()
    {
        for (var i = 0; i < TypePointLabel.Length; i++)
        {
            UIManager.SetLabel(TypePointLabel[i], string.Format("({0})", TianFuData.GetTypePoint(i + 1)));
        }
    }

    /// <summary>
    /// Rebuilds the grid for CurType: shows only that category's container and title, then fills
    /// slots from every Tab_TianFuBase row of that type.
    /// </summary>
    void InitCenterPanel(bool NeedResetPosition = false)
    {
        if (vMainPlayer == null)
        {
            return;
        }

        ClearAllCenterPanel();

        // CurType must already be 1-3 here, because it indexes the 3-entry panel and title arrays.
        SkillPanel[CurType - 1].SetActive(true);
        TianFuTitle[CurType - 1].SetActive(true);

        if (NeedResetPosition)
        {
            ScrollView.ResetPosition();
        }

        var transformaArr = GetTransformArray();
        if (transformaArr == null)
        {
            return;
        }

        Transform icon = null;
        var menpai = vMainPlayer.MenPai;
        WELTATROTianFuUnit info = null;
        var list = DataInstance<Tab_TianFuBase>.Instance.ListData;
        for (var i = 0; i < list.Count; i++)
        {
            // A MenPai of 0 or less marks a node open to every MenPai; any other value must match
            // the player's.
            if (list[i].MenPai > 0 && list[i].MenPai != menpai)
            {
                continue;
            }

            if (list[i].Type == CurType)
            {
                var index = list[i].Position - 1;
                if (index < 0 || index >= transformaArr.Length)
                {
                    continue;
                }

                var trans = transformaArr[index];
                // Renaming the slot to the row ID links it to the data: OnSkillBtnClick,
                // GetLastTransform and GetLastChildIndex all parse this name. Slots with no
                // matching row keep their earlier name.
                trans.name = list[i].ID.ToString();

                info = TianFuData.GetTianFuUnit(list[i].ID);
                // A node with no unit in TianFuData is treated as locked: its icon is gray and its
                // level shows as 0.
                var IsLock = info == null;

                icon = trans.Find("Icon");
                if (icon != null)
                {
                    GrayUISprite pSprite = icon.GetComponent<GrayUISprite>();
                    if (pSprite != null)
                    {
                        UIManager.SetSprite(pSprite, list[i].Icon);
                        if (IsLock)
                        {
                            pSprite.SetGray();
                        }
                        else
                        {
                            pSprite.ClearGray();
                        }
                    }
                }

                icon = trans.Find("Level");
                if (icon != null)
                {
                    var level = IsLock ? 0 : info.Level;
                    UIManager.SetLabel(icon.GetComponent<UILabel>(), level + "/" + list[i].MaxLevel);
                }

                icon = trans.Find("Add");
                if (icon != null)
                {
                    // The Add marker shows when the node can be raised now.
                    icon.gameObject.SetActive(TianFuData.CanLevelUp(list[i].ID, false));
                }
            }
        }
    }

    /// <summary>
    /// Fills the detail pane for CurId; if the ID has no table row, the pane keeps its previous
    /// contents.
    /// </summary>
    void InitRightPanel()
    {
        var nDataId = CurId;
        var data = DataInstance<Tab_TianFuBase>.Instance.GetDataById(nDataId);
        if (data == null)
        {
            return;
        }

        var info = TianFuData.GetTianFuUnit(nDataId);
        var IsLock = info == null;

        UIManager.SetSprite(Icon, data.Icon);
        if (IsLock)
        {
            Icon.SetGray();
        }
        else
        {
            Icon.ClearGray();
        }

        UIManager.SetLabel(ShowName, data.Name);
        UIManager.SetLabel(Level, ChatTool.SetTextColor(IsLock ? "[F93F4C]" : "[34BA45]", (IsLock ? 0 : info.Level) + "/" + data.MaxLevel));

        // Each unlock condition uses the matching UnLockLabel, which has 2 entries, so a row may
        // list at most two conditions. Type 1 means a category point total; any other positive
        // type means another node's level.
        for (var i = 0; i < data.UnLockTypeList.Count; i++)
        {
            var nUnLockType = data.UnLockTypeList[i];
            UnLockLabel[i].gameObject.SetActive(nUnLockType > 0);
            if (nUnLockType > 0)
            {
                if (nUnLockType == 1)
                {
                    var nDecId = 0;
                    // For type 1, the UnLockIdList entry is the category (1, 2 or 3), and it picks
                    // the description string and the point total compared against UnLockValueList.
                    if (data.UnLockIdList[i] == 1)
                    {
                        nDecId = 4101;
                    }
                    else if (data.UnLockIdList[i] == 2)
                    {
                        nDecId = 4102;
                    }
                    else if (data.UnLockIdList[i] == 3)
                    {
                        nDecId = 4111;
                    }

                    UIManager.SetLabel(UnLockDesc, StrDictionary.GetClientDictionaryString(nDecId));
                    var nLevel = TianFuData.GetTypePoint(data.UnLockIdList[i]);
                    // Green when the requirement is met and red otherwise, e.g. 4 points against a
                    // need of 6 shows a red "4/6".
                    var str = ChatTool.SetTextColor(nLevel >= data.UnLockValueList[i] ? "[34BA45]" : "[F93F4C]", nLevel +"/"+data.UnLockValueList[i]);
                    UIManager.SetLabel(UnLockLabel[i], str);
                }
                else
                {
                    // For other types, the UnLockIdList entry is a node ID, and that node's
                    // current level (0 if not learned) is compared with the required value.
                    var conditionData =
                        DataInstance<Tab_TianFuBase>.Instance.GetDataById(data.UnLockIdList[i]);
                    if (conditionData != null)
                    {
                        var info2 = TianFuData.GetTianFuUnit(conditionData.ID);
                        var level = info2 == null ? 0 : info2.Level;
                        var str = ChatTool.SetTextColor(level >= data.UnLockValueList[i] ? "[34BA45]" : "[F93F4C]", conditionData.Name + " " + level +"/"+data.UnLockValueList[i]);
                        UIManager.SetLabel(UnLockLabel[i], str);
                    }
                }
            }
        }

        //升级描述提示
        var IsMaxLevel = !IsLock && !(info.Level < data.MaxLevel);
        // A locked node shows its effect at MaxLevel in the max panel; an unlocked node shows its
        // effect at its current level in the current panel.
        MaxLevelPanel.SetActive(IsLock);
        CurLevelPanel.SetActive(!IsLock);
        var descParams = new List<float>();
        // Zero and negative parameters are dropped, so the description's placeholders take only
        // the positive values, in order, e.g. [5, 0, 2] becomes [5, 2].
        for (var i = 0; i < data.DescParamList.Count; i++)
            if (data.DescParamList[i] > 0)
                descParams.Add(data.DescParamList[i]);

        if (IsLock)
        {
            var desc = GetDescString(data.MaxLevel, data.StrDescId, descParams);
            UIManager.SetLabel(MaxDesc, ChatTool.SetTextColor(ColorManager.UITextColor[0], desc));
        }
        else
        {
            var desc = GetDescString(info.Level, data.StrDescId, descParams);
            UIManager.SetLabel(CurDesc, ChatTool.SetTextColor(ColorManager.UITextColor[0], desc));
        }

        NextDesc.gameObject.SetActive(!IsMaxLevel);
        MaxLevel.SetActive(IsMaxLevel);
        if (!IsMaxLevel)
        {
            // A locked node previews level 1; an unlocked node previews its level + 1.
            int nextLevel = (info != null ? info.Level : 0) + 1;
            var desc = GetDescString(nextLevel, data.StrDescId, descParams);
            UIManager.SetLabel(NextDesc, ChatTool.SetTextColor(ColorManager.UITextColor[0], desc));
        }

        // At max level the button is disabled and the label switches to string 1672058.
        LevelUpBtn.isEnabled = !IsMaxLevel;
        RedPoint.SetActive(TianFuData.CanLevelUp(nDataId, false));

        UIManager.SetLabel(LevelUpLabel, IsMaxLevel ? StrDictionary.GetClientDictionaryString(1672058) : StrDictionary.GetClientDictionaryString(1672059));

        InitPoint();
    }

    /// <summary>
    /// Builds a node description by scaling each parameter by the level, e.g. parameters [5, 2] at
    /// level 3 fill the string with "15" and "6". An empty or null list gives the string
    /// unformatted.
    /// </summary>
    string GetDescString(int nLevel, int nStrId, List<float> list)
    {
        string[] strParams = null;
        if (list != null && list.Count > 0)
        {
            strParams = new string[list.Count];
            for (var i = 0; i < list.Count; i++)
            {
                strParams[i] = (list[i] * nLevel).ToString();
            }
        }

        return strParams == null
            ? StrDictionary.GetClientDictionaryString(nStrId)
            : StrDictionary.GetClientDictionaryString(nStrId, strParams);
    }

    /// <summary>
    /// Shows the player's unspent points.
    /// </summary>
    void InitPoint()
    {
        UIManager.SetLabel(Point, TianFuData.UnusePoint.ToString());
    }

    /// <summary>
    /// Hides all three category containers and titles so that InitCenterPanel can show only the
    /// current one.
    /// </summary>
    void ClearAllCenterPanel()
    {
        for (var i = 0; i < SkillPanel.Length; i++)
        {
            SkillPanel[i].SetActive(false);
            TianFuTitle[i].SetActive(false);
        }
    }

    /// <summary>
    /// Clears the Select marker on every slot of the current category before the clicked slot is
    /// marked.
    /// </summary>
    void ClearAllSelectPanel()
    {
        var transformaArr = GetTransformArray();
        if (transformaArr == null)
        {
            return;
        }

        Transform tran = null;
        for (var i = 0; i < transformaArr.Length; i++)
        {
            tran = transformaArr[i].Find("Select");
            if (tran != null)
            {
                tran.gameObject.SetActive(false);
            }
        }
    }

    private void ClearAllButton()
    {
        for (var i = 0; i < LeftList.childCount; i++)
        {
            var tran = LeftList.GetChild(i);
            var btn = tran.GetComponent<UIButton>();
            if (btn != null)
            {
                btn.isEnabled = true;
            }

            var leftTran = tran.Find("HeightLight");
            if (leftTran != null)
            {
                leftTran.gameObject.SetActive(false);
            }

            leftTran = tran.Find("Name");
            if (leftTran != null)
            {
                var label = leftTran.GetComponent<UILabel>();
                if (label != null)
                {
                    label.color = m_TFLeftBtnUnSelectCol;
                }
            }

            leftTran = tran.Find("Count");
            if (leftTran != null)
            {
                var label = leftTran.GetComponent<UILabel>();
                if (label != null)
                {
                    label.color = m_TFLeftBtnUnSelectCol;
                }
            }

            leftTran = tran.Find("IconSelect");
            if (leftTran != null)
            {
                leftTran.gameObject.SetActive(false);
            }

            leftTran = tran.Find("IconUnSelect");
            if (leftTran != null)
            {
                leftTran.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Maps CurType 1 to the attack slots and 2 to the defence slots; every other value, including
    /// the initial -1, maps to the general slots.
    /// </summary>
    private Transform[] GetTransformArray()
    {
        Transform[] transformaArr = null;
        if (CurType == 1)
        {
            transformaArr = AttackSkillList;
        }
        else if (CurType == 2)
        {
            transformaArr = DefenceSkillList;
        }
        else
        {
            transformaArr = NormalSkillList;
        }

        return transformaArr;
    }

    /// <summary>
    /// Opens the reset dialog only if the reset item has a table row and the player has learned at
    /// least one node; with none learned, tip 4109 is shown instead.
    /// </summary>
    private void ShowResetPanel()
    {
        var itemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(102500026);
        if (itemData == null)
        {
            return;
        }

        if (TianFuData.TianFuList.Count <= 0)
        {
            MessageTipManager.ShowTips(4109);
            return;
        }
        var count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500026);
        ResetPanel.SetActive(true);
        // Reuses the item already on the control when there is one, and creates one otherwise;
        // CleanUp clears it before the reset item's ID and owned count are set.
        var item = ResetItem.Item;
        if (item == null)
        {
            item = new CItem();
        }

        item.CleanUp();
        item.ItemId = 102500026;
        item.ItemCount = count;
        ResetItem.SetNeedCount(1);
        ResetItem.ChangeItem(item, m_Bit);
        UIManager.SetLabel(ResetDesc, StrDictionary.GetClientDictionaryString(4103, itemData.Name));
        ResetItem.SetBtnOnClickNoneBtn();
    }

    /// <summary>
    /// Finds the slot of the current category whose name equals the saved node id; if none matches
    /// it falls back to the first slot.
    /// </summary>
    private Transform GetLastTransform()
    {
        var lastId = GameManager.gameManager.MissionManager.Missions
            .GetMissionDataById(EMissionDataId.EMD_LastTianFuAddPointPos) % 1000;
        var id = -1;
        Transform[] transformaArr = GetTransformArray();
        if (transformaArr != null)
        {
            for (var i = 0; i < transformaArr.Length; i++)
            {
                if (int.TryParse(transformaArr[i].name, out id) && id != -1 && id == lastId)
                {
                    return transformaArr[i];
                }
            }

            return transformaArr[0];
        }

        return null;
    }

    /// <summary>
    /// Like GetLastTransform, but returns the matched slot's sibling index under its parent, which
    /// Start uses for the scroll offset; returns 0 when no slot matches.
    /// </summary>
    private int GetLastChildIndex()
    {
        var lastId = GameManager.gameManager.MissionManager.Missions
            .GetMissionDataById(EMissionDataId.EMD_LastTianFuAddPointPos) % 1000;
        var id = -1;
        Transform[] transformaArr = GetTransformArray();
        if (transformaArr != null)
        {
            for (var i = 0; i < transformaArr.Length; i++)
            {
                if (int.TryParse(transformaArr[i].name, out id) && id != -1 && id == lastId)
                {
                    return GetChildIndexByIntName(transformaArr[i]);
                }
            }

            return 0;
        }

        return -1;
    }

    /// <summary>
    /// Returns the index of the first sibling with the same name, so it relies on slot names being
    /// unique within a parent; returns 0 if none is found.
    /// </summary>
    private int GetChildIndexByIntName(Transform trans)
    {
        var parent = trans.parent;
        for (var i = 0; i < parent.childCount; i++)
        {
            if (parent.GetChild(i).name == trans.name)
            {
                return i;
            }
        }

        return 0;
    }

    /// <summary>
    /// Runs from the confirmation box when the player has no reset item: if the player's YuanBao is
    /// below the item's cost it opens UI 281, otherwise it sends the reset request.
    /// </summary>
    public static void ResetBtnClick()
    {
        var itemMoney = ShopHelper.GetItemMoneyCost(102500026,1);
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() < itemMoney)
        {
            UIManager.ShowUI(281);
            return;
        }
        var msg = new CG_ResetTianFu_Ask();
        NetworkSystem.Instance.SendMessage(msg);
    }
}
