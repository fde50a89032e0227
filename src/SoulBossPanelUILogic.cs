/*
 * Drives a world-boss selection panel. The left side is a list of boss cells built from
 * Tab_WorldBoss rows, filtered by class group and player level. The right side shows the selected
 * boss's model, its drop items, the remaining challenge count and its penetration and tenacity
 * requirements. Each cell's GameObject name holds its boss id as text, and clicks, event
 * callbacks, sorting and refreshes all parse that name back into an id. Awake wires up the UI
 * nodes and builds the list, then calls OnEnable and Start directly. Start's SelectMonster picks
 * the first boss and routes it through OnBossUnitBtnClick, which sets CurSelectId and rebuilds
 * every right-panel section from it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;
using Object = UnityEngine.Object;
using Time = UnityEngine.Time;

internal class SoulBossPanelUILogic : ComponentBase
{
    /// <summary>
    /// Matched against Tab_WorldBoss.Class / 100, so a row with Class 14005 belongs to group 140.
    /// </summary>
    private int CurClassId = -1;
    /// <summary>
    /// The boss id every right-panel initializer looks up. The default set in Awake is what
    /// OnEnable renders until SelectMonster picks a boss.
    /// </summary>
    private int CurSelectId = -1;
    private GameObject UnitPrefab;
    private UIGrid UnitList = null;
    private UIScrollView ScrollView = null;
    private UICenterOnChild CenterOnChild = null;
    /// <summary>
    /// Stays true only until the first selection, so the automatic pick made by SelectMonster plays
    /// no click sound.
    /// </summary>
    private bool IsFirst = true;
    /// <summary>
    /// Read from the player data pool on each access rather than cached, so it always reflects the
    /// pool's current object.
    /// </summary>
    private WorldBossData BossData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WorldBossData;
        }
    }

    // 右侧界面 - tips
    private UILabel TireLabel = null;

    // 右侧界面 - 掉落
    private GameObject DropPanel = null;
    private GameObject SubPanel1 = null;
    private GameObject SubPanel2 = null;
    private UIGrid SureItemList = null;

    private UISprite SureItemListBg = null;

    private UIScrollView m_AwardItemSV = null;
    private UIGrid m_AwardItemGrid = null;
    private GameObject m_AwardItem = null;
    private GameObject m_SureAwardItem = null;
    private UISprite ItemListBg = null;
    private Transform ItemListSV = null;
    private GameObject LevelTip = null;
    private string m_Url1;
    public UITexture FakeObjTexture;
    private UILabel[] AttrValue;

    // 右下界面 - 上面的攻击力防御力
    private UILabel m_SpecialAttr1 = null;
    private UILabel m_SpecialAttr2 = null;

    /// <summary>
    /// The order matters: InitAttribute assigns UnitList and the labels, and InitButton assigns the
    /// award grid, before the sort setup, InitUnitList and the right panel use them.
    /// </summary>
    public override void Awake()
    {
        // 初始化属性框数据
        m_StrId.Add(0); //Level_Level
        // These five ids pair by index with the five values InitBossInfoPanel adds to m_AttrNum,
        // so both lists must keep the same length and order.
        m_StrId.Add(30); //Hp_Max
        m_StrId.Add(31); //Mp_Max
        m_StrId.Add(5); //Att
        m_StrId.Add(6); //Def

        InitAttribute();
        InitButton();

        // Set before InitUnitList, which filters on CurClassId. CurSelectId only decides what the
        // first InitRightPanel call inside OnEnable shows.
        CurClassId = 140;// 暂时只有一组界面
        CurSelectId = 14001;

        // With custom sorting, UnitList.Reposition orders the cells through OnCustomCompare, which
        // sorts by the boss role level in ascending order.
        UnitList.sorting = UIGrid.Sorting.Custom;
        UnitList.onCustomSort = OnCustomCompare;
        InitUnitList();

        // Called directly so the event subscriptions exist, the right panel is filled and an
        // initial boss is selected by the time Awake returns.
        OnEnable();
        Start();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitAttribute()
    {
        // These are hierarchy paths. If a node is renamed, Find returns null and the chained
        // GetComponent call throws a NullReferenceException.
        ScrollView = transform.Find("LeftRoot/LeftList/Scroll View").GetComponent<UIScrollView>();
        UnitList = ScrollView.transform.Find("List").GetComponent<UIGrid>();
        CenterOnChild = UnitList.transform.GetComponent<UICenterOnChild>();
        // Kept disabled, because SelectMonster positions the list itself through
        // SetScrollViewOffset.
        CenterOnChild.enabled = false;
        // The template is itself a child of the grid, so it counts in childCount and InitUnitList
        // reuses it as the first cell. Extra cells are clones of it.
        UnitPrefab = UnitList.transform.Find("UnitPrefab").gameObject;

        TireLabel = transform.Find("RightBottomRoot/Tire").GetComponent<UILabel>();

        DropPanel = transform.Find("RightRoot/DropPanel").gameObject;
        SubPanel1 = DropPanel.transform.Find("SubDropPanel1").gameObject;
        SubPanel2 = DropPanel.transform.Find("SubDropPanel2").gameObject;
        SureItemList = transform.Find("RightRoot/DropPanel/SubDropPanel1/SureDropList").GetComponent<UIGrid>();
        SureItemListBg = transform.Find("RightRoot/DropPanel/SubDropPanel1/Bg").GetComponent<UISprite>();

        LevelTip = transform.Find("Tip").gameObject;
        ItemListBg = transform.Find("RightRoot/DropPanel/SubDropPanel2/Bg").GetComponent<UISprite>();
        ItemListSV = transform.Find("RightRoot/DropPanel/SubDropPanel2/SV");

        m_SpecialAttr1 = transform.Find("RightBottomRoot/Attr1/Value").GetComponent<UILabel>();
        m_SpecialAttr2 = transform.Find("RightBottomRoot/Attr2/Value").GetComponent<UILabel>();

        UIButton btn = transform.Find("RightBottomRoot/Tire/AttBtn").GetComponent<UIButton>();
        btn.onClick.Add(new EventDelegate(new EventDelegate.Callback(BuyAddCountBtnOnClick)));

        // Read only here. Every later requirement check uses these stored values, so attribute
        // changes made while the panel exists are not seen.
        m_Attack = GameManager.gameManager.PlayerDataPool.AttrData.SoulRingAttack;
        m_Defence = GameManager.gameManager.PlayerDataPool.AttrData.SoulRingDamInc;
    }

    /// <summary>
    /// Depends on fixed slot indexes in the attribute list. Reordering the list's entries would
    /// bind the wrong objects.
    /// </summary>
    private void InitButton()
    {
        AttributeList attrList = GetAttrList();

        // 先初始化奖励和按钮
        m_AwardItemSV = attrList.m_lstGameObj[1].GetComponent<UIScrollView>();
        m_AwardItemGrid = attrList.m_lstGameObj[2].GetComponent<UIGrid>();
        m_AwardItem = attrList.m_lstGameObj[3];
        m_SureAwardItem = attrList.m_lstGameObj[4];
        BossBtn = attrList.m_lstUIButton[1].gameObject;
        EventDelegate.Add(attrList.m_lstUIButton[1].onClick, OnBossInfoBtnClick);

        // 前往按钮
        EventDelegate.Add(attrList.m_lstUIButton[5].onClick, OnGotoBtnClick);
    }

    private void Start()
    {
        SelectMonster();
    }

    /// <summary>
    /// Records whether a guide is active, replays the drop sub-panel animations and re-shows the
    /// model. It then subscribes three handlers, which OnDisable must unsubscribe with the same
    /// delegates.
    /// </summary>
    public override void OnEnable()
    {
        bGuideing = GameManager.gameManager.GuideManager.ActiveGuide != null;
        UIAnimationUtil.Animation_7(SubPanel1, 124, 0.2f);
        UIAnimationUtil.Animation_7(SubPanel2, 40, 0.15f);

        if (FakeObj != null)
        {
            FakeObj.ShowFakeObj();
        }
        InitRightPanel();

        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention);

        // 界面初始化的时候需要界面刷新剩余挑战次数
        CEventManager.Instance.RegisterEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI, UpdateTirelabel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention);

        // 界面初始化的时候需要界面刷新剩余挑战次数
        CEventManager.Instance.UnRegisterEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI, UpdateTirelabel);
    }

    /// <summary>
    /// Hides the model only when the component is destroyed; OnDisable leaves it alone.
    /// </summary>
    public override void OnDestroy()
    {
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(true);
        }
    }

    #region 列表Cell
    // 点击单位按钮
    public void OnBossUnitBtnClick(GameObject go)
    {
        int nId = -1;
        // Non-numeric names are rejected here. Cells hidden by InitUnitList are named "-1" and are
        // rejected by the next check.
        if (!int.TryParse(go.name, out nId))
        {
            return;
        }
        if (nId < 0)
        {
            return;
        }

        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
        if (vData == null)
        {
            return;
        }

        if (!IsFirst)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }
        IsFirst = false;

        // All cells are cleared first so that only the clicked cell ends up in the selected state
        // and disabled.
        ClearAllButton(); // 将选中的按钮恢复
        SetButtonSelect(go.transform, true, BossData.IsBossDie(nId)); // 处理该按钮表现状态

        CurSelectId = nId;
        InitRightPanel();
        // Makes UpdateAnima wait two seconds after a selection before it plays the showcase skill
        // on the new model.
        AnimaTime = Time.time + 2.0f;
    }

    public void OnBossInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        InitBossInfoPanel();
    }


    /// <summary>
    /// Attribute label ids paired by index with m_AttrNum, as filled in Awake.
    /// </summary>
    private List<int> m_StrId = new List<int>();
    private List<long> m_AttrNum = new List<long>();
    private Vector3 m_AttrTipPos = new Vector3(-58, -48, 0);

    /// <summary>
    /// Maps a boss id to a countdown label. UpdateCountDownTime walks this map, and InitUnitList
    /// clears it.
    /// </summary>
    private Dictionary<int, UILabel> m_DicCountDown = new Dictionary<int, UILabel>();
    /// <summary>
    /// Entry needs three checks in order: attack at least Penetrate and defence at least Tenacity,
    /// then the limit row must exist, then there must be remaining challenges.
    /// </summary>
    public void OnGotoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        Tab_WorldBoss vBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vBoss == null)
        {
            return;
        }

        // 灵刃防御和识破属性判定
        if (m_Attack < vBoss.Penetrate || m_Defence < vBoss.Tenacity)
        {
            MessageTipManager.ShowTips(30030022);
            return;
        }

        Tab_CopySceneLimit vLimit = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(1701);
        if (vLimit == null)
        {
            LogModule.ErrorLog("Tab_CopySceneLimit id = 1701 is null");
            return;
        }

        int nEnterLimitCount = 0;
        int nCount = BossData.GetWorldBossTireCount(vBoss.Tired, out nEnterLimitCount);
        // Remaining equals the limit minus the used count. For example, a limit of 3 with 3 used
        // gives 0, which leads to the purchase window. If no VIP row exists, execution continues
        // on to the entry request.
        if (nEnterLimitCount - nCount <= 0)
        {// 如果次数不够，且能购买 需要弹出购买界面
            int nTotalCount = GetCount((EMissionDataId)vLimit.BuyAttendTimesMDID);

            if (DataInstance<Tab_VIPLimit>.Instance.GetDataById(vLimit.VIPLimitID) != null)
            {// 能够购买
                // The event is fired in the show callback so the purchase window receives the
                // limit row once it is open.
                UIManager.ShowUI(228, (bool bSync, object[] vParams) =>
                {
                    CEventManager.Instance.FireEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI, vLimit);
                });
                return;
            }
        }

        BossData.RequestGotoWorldBoss(CurSelectId);

        // 将左侧挂机按钮下的ztp效果隐藏
        CEventManager.Instance.FireEvent(EEventType.Event_CloseBottomRightMenuByWorldBoss);
        // Clears the guide flag that OnEnable recorded.
        bGuideing = false;
    }

    #endregion

    #region MainPlayer
    /// <summary>
    /// Puts the main player into auto combat. The params are ignored.
    /// </summary>
    private void EnterAutoCombar(params object[] param)
    {
        Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
    }
    #endregion
    #region 初始化界面
    /// <summary>
    /// Walks every Tab_WorldBoss row in table order and reuses existing children by index, cloning
    /// the template only when children run out. For example, 3 qualifying rows with 5 children
    /// reuse children 0 to 2 and hide children 3 and 4. After this runs, every child name is
    /// numeric.
    /// </summary>
    private void InitUnitList()
    {
        m_DicCountDown.Clear();

        int nLvl = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        int nNumUsed = 0;
        List<Tab_WorldBoss> vDataList = DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < vDataList.Count; i++)
        {
            // A row is kept when its class group matches and the player's level is at least its
            // LevelLimit.
            if (vDataList[i].Class / 100 == CurClassId && nLvl >= vDataList[i].LevelLimit)
            {
                GameObject go = null;
                if (nNumUsed < UnitList.transform.childCount)
                {
                    go = UnitList.transform.GetChild(nNumUsed).gameObject;
                    go.SetActive(true);
                }
                if (go == null)
                {
                    go = GameObject.Instantiate(UnitPrefab);
                    // Assigning parent keeps the world transform, so the local position, rotation
                    // and scale are reset so the clone starts at the grid origin before Reposition
                    // lays it out.
                    go.transform.parent = UnitList.transform;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localRotation = Quaternion.identity;
                    go.transform.localScale = Vector3.one;
                }

                // Assigned with = so repeated rebuilds replace the handler rather than stacking
                // it.
                UIEventListener.Get(go).onClick = OnBossUnitBtnClick;
                go.name = vDataList[i].Id.ToString();
                ResetUnit(go.transform, vDataList[i]);
                nNumUsed++;
            }
        }
        for (int i = nNumUsed; i < UnitList.transform.childCount; i++)
        {
            Transform go = UnitList.transform.GetChild(i);
            go.gameObject.SetActive(false);
            // The "-1" name makes each id parse elsewhere reject hidden cells, while int.Parse in
            // ClearAllButton still succeeds.
            go.name = "-1";
        }

        UnitList.Reposition();
    }

    /// <summary>
    /// Refreshes one cell from a boss row. If the role row is missing, it returns before touching
    /// anything, so the cell keeps its old look.
    /// </summary>
    private void ResetUnit(Transform trans, Tab_WorldBoss vData)
    {
        if (vData == null)
        {
            return;
        }

        int nLvl = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;

        Tab_RoleBaseAttr vRoleAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
        if (vRoleAttr == null)
        {
            return;
        }

        // A boss counts as alive only when its respawn time is strictly before server time. A
        // respawn at 1000 checked at 1200 is alive; checked at exactly 1000 it is dead.
        bool bAlive = BossData.GetBossRespawnTime(vData.Id) < ServerTimeHelper.CurServerTime;
        SetButtonSelect(trans, CurSelectId == vData.Id, !bAlive);
        // 处理存活状态
        Transform trans1 = trans.Find("Alive");
        if (trans1 != null)
        {
            trans1.gameObject.SetActive(bAlive);
            // 设置名字
            if (bAlive)
            {
                Transform name = trans1.Find("Name");
                if (name != null)
                {
                    UILabel label = name.GetComponent<UILabel>();
                    // The builder comes from a pool and goes back after ToString. The label reads
                    // like the role name followed by "Lv." and the level, for example "Lv.50"
                    // after the name.
                    StringBuilder sb = MyStrBuilder.Get();
                    sb.Append(vRoleAttr.Name);
                    sb.Append("Lv.");
                    sb.Append(vRoleAttr.Level);
                    string strCntx = sb.ToString();
                    MyStrBuilder.Recycle(sb);
                    UIManager.SetLabel(label, strCntx);
                }
            }
        }
        trans1 = trans.Find("Die");
        if (trans1 != null)
        {
            trans1.gameObject.SetActive(!bAlive);
            // 设置名字
            if (!bAlive)
            {
                Transform name = trans1.Find("Name");
                if (name != null)
                {
                    UILabel label = name.GetComponent<UILabel>();
                    StringBuilder sb = MyStrBuilder.Get();
                    sb.Append(vRoleAttr.Name);
                    sb.Append("Lv.");
                    sb.Append(vRoleAttr.Level);
                    string strCntx = sb.ToString();
                    MyStrBuilder.Recycle(sb);
                    UIManager.SetLabel(label, strCntx);
                }
            }
        }
        // 关注状态
        trans1 = trans.Find("Attention");
        if (trans1 != null)
        {
            trans1.gameObject.SetActive(BossData.IsAttentioned(vData.Id));
        }
        // Icon
        trans1 = trans.Find("Icon");
        if (trans1 != null)
        {
            GrayUISprite icon = trans1.GetComponent<GrayUISprite>();
            UIManager.SetSprite(icon, vData.Icon);
            if (bAlive)
            {
                icon.ClearGray();
            }
            else
            {
                icon.SetGray();
            }
        }
        // Danger
        trans1 = trans.Find("Danger");
        if (trans1 != null)
        {
            // The danger marker shows when either stored attribute is below the boss requirement,
            // using the same test as OnGotoBtnClick.
            trans1.gameObject.SetActive(m_Attack < vData.Penetrate || m_Defence < vData.Tenacity);
        }
    }

    /// <summary>
    /// Shows exactly one background state: Select when selected, DieButton when dead and not
    /// selected, UnSelect otherwise. The selected button is disabled so it cannot be clicked again,
    /// and the icon alpha is 1.0 when selected and 0.7 otherwise.
    /// </summary>
    private void SetButtonSelect(Transform trans, bool bSelect, bool bDie)
    {
        UIButton btn = trans.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.isEnabled = !bSelect;
        }

        Transform trans1 = trans.Find("Bg");
        if (trans1 != null)
        {
            // 设置被选中状态
            Transform trans2 = trans1.Find("Select");
            if (trans2 != null)
            {
                trans2.gameObject.SetActive(bSelect);
            }
            // 设置未被选中状态
            trans2 = trans1.Find("UnSelect");
            if (trans2 != null)
            {
                trans2.gameObject.SetActive(!bSelect && !bDie);
            }
            // 设置被击杀状态
            trans2 = trans1.Find("DieButton");
            if (trans2 != null)
            {
                trans2.gameObject.SetActive(!bSelect && bDie);
            }
        }
        // 按钮选中框状态
        trans1 = trans.Find("ButtonSelect");
        if (trans1 != null)
        {
            trans1.gameObject.SetActive(bSelect);
        }

        // Icon按钮状态
        trans1 = trans.Find("Icon");
        if (trans1 != null)
        {
            UISprite uis = trans1.GetComponent<UISprite>();
            if (uis != null)
            {
                Color color = uis.color;
                color.a = bSelect ? 1.0f : 0.7f;
                uis.color = color;
            }
        }
    }

    /// <summary>
    /// Event handler that refreshes only the cell whose name matches the boss id. Hidden cells
    /// named "-1" never match a valid id.
    /// </summary>
    private void UpdateWorldBossState(int nBossId)
    {
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform trans = UnitList.transform.GetChild(i);

            int nId = -1;
            if (int.TryParse(trans.name, out nId) && nId == nBossId)
            {
                Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
                if (vData != null)
                {
                    ResetUnit(trans, vData);
                }
            }
        }
    }

    /// <summary>
    /// Refreshes the matching cell and also the right panel when the selected boss changed. It then
    /// opens an OK box when attention was added and shows a tip when it was removed.
    /// </summary>
    private void UpdateWorldBossAttention(int nBossId, bool bAdd)
    {
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform trans = UnitList.transform.GetChild(i);

            int nId = -1;
            if (int.TryParse(trans.name, out nId) && nId == nBossId)
            {
                Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
                if (vData != null)
                {
                    ResetUnit(trans, vData);
                }
            }
        }

        // 刷新
        if (nBossId == CurSelectId)
        {
            InitRightPanel();
        }

        if (bAdd)
        {
            MessageBoxLogic.OpenOKBox(
                StrDictionary.GetClientDictionaryString(11158),
                (string)null,
                (MessageBoxLogic.OnOKClick)null,
                NGUIText.Alignment.Left,
                (string)null,
                -1,
                (MessageBoxLogic.OnCancelClick)null);
        }
        else
        {
            MessageTipManager.ShowTips(11169);
        }
    }
    #endregion

    #region 初始化右侧panel
    /// <summary>
    /// Rebuilds the model, the drop lists and the count and requirement labels, all from
    /// CurSelectId.
    /// </summary>
    private void InitRightPanel()
    {
        InitModel();

        // 奖励界面
        InitDropPanel();

        InitTirelabel();
    }

    /// <summary>
    /// Shows remaining over limit. For example, a limit of 5 with 2 used shows "3/5". At 0 or
    /// below, the remaining number is wrapped in the F93F4C color tag.
    /// </summary>
    private void InitTirelabel()
    {
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vData != null)
        {
            int nEnterLimitCount = 0;
            int nCount = BossData.GetWorldBossTireCount(vData.Tired, out nEnterLimitCount);
            int nTotalCount = nEnterLimitCount - nCount;

            string strCount = null;
            if (nTotalCount <= 0)
            {
                strCount = ChatTool.SetTextColor("[F93F4C]", nTotalCount.ToString());
            }
            else
            {
                strCount = nTotalCount.ToString();
            }


            StringBuilder sb = MyStrBuilder.Get();
            sb.Append(strCount);
            sb.Append("/");
            sb.Append(nEnterLimitCount);
            string strCntx = sb.ToString();
            MyStrBuilder.Recycle(sb);
            UIManager.SetLabel(TireLabel, ChatTool.SetTextColor("[FBFFFF]", strCntx));

            // 刷新攻击力防御力
            sb = MyStrBuilder.Get();
            sb.Append(vData.Penetrate);
            if (m_Attack < vData.Penetrate)
            {
                sb.Append("(");
                sb.Append(m_Attack - vData.Penetrate);
                sb.Append(")");
            }
            string strAttr = sb.ToString();
            MyStrBuilder.Recycle(sb);
            UIManager.SetLabel(m_SpecialAttr1, strAttr);
            UIManager.SetLabelColor(m_SpecialAttr1, m_Attack < vData.Penetrate ? ColorManager.ItemQualityColor[5] : ColorManager.ItemQualityColor[2]);

            // 刷新攻击力防御力
            sb = MyStrBuilder.Get();
            sb.Append(vData.Tenacity);
            if (m_Defence < vData.Tenacity)
            {
                sb.Append("(");
                sb.Append(m_Defence - vData.Tenacity);
                sb.Append(")");
            }
            strAttr = sb.ToString();
            MyStrBuilder.Recycle(sb);
            UIManager.SetLabel(m_SpecialAttr2, strAttr);
            UIManager.SetLabelColor(m_SpecialAttr2, m_Defence < vData.Tenacity ? ColorManager.ItemQualityColor[5] : ColorManager.ItemQualityColor[2]);
        }
    }

    /// <summary>
    /// Event handler that repeats only the count part of InitTirelabel. The table argument is not
    /// used.
    /// </summary>
    private void UpdateTirelabel(Tab_CopySceneLimit tab)
    {
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vData != null)
        {
            int nEnterLimitCount = 0;
            int nCount = BossData.GetWorldBossTireCount(vData.Tired, out nEnterLimitCount);
            int nTotalCount = nEnterLimitCount - nCount;

            string strCount = null;
            if (nTotalCount <= 0)
            {
                strCount = ChatTool.SetTextColor("[F93F4C]", nTotalCount.ToString());
            }
            else
            {
                strCount = nTotalCount.ToString();
            }

            StringBuilder sb = MyStrBuilder.Get();
            sb.Append(strCount);
            sb.Append("/");
            sb.Append(nEnterLimitCount);
            string strCntx = sb.ToString();
            MyStrBuilder.Recycle(sb);
            UIManager.SetLabel(TireLabel, ChatTool.SetTextColor("[FBFFFF]", strCntx));
        }
    }

    // 初始化模型
    private void InitModel()
    {
        // Creates the fake model holder on first use. It reloads only when the displayed model id
        // differs, so reselecting the same boss keeps the model.
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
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
            // Cleared so UpdateAnima fetches the animation logic of the newly loaded model.
            AnimaLogic = null;
            FakeObj.initFakeObject(vData.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans, Games.GlobeDefine.GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, Games.GlobeDefine.EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, Games.FakeObject.MODEL_BG_TYPE.WORLD_BOSS, Games.FakeObject.RENDER_MODE.CAMERA, Games.FakeObject.ROTATE_TYPE.NONE);
        }
    }

    /// <summary>
    /// Fills two lists from the boss row. Negative ids are skipped, and cells are filled by a
    /// compact index, so [101, -1, 205] fills cells 0 and 1 and hides every cell from index 2 on.
    /// </summary>
    private void InitDropPanel()
    {
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vData == null)
        {
            return;
        }
        Tab_RoleBaseAttr vRoleAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
        if (vRoleAttr == null)
        {
            return;
        }

        #region 展示掉落物品
        int nDataIdx = 0;
        for (int i = 0; i < vData.ShowItemIDList.Count; i++)
        {
            int nItemId = vData.ShowItemIDList[i];
            if (nItemId >= 0)
            {
                GameObject go = UITool.GetOrCreateGo(nDataIdx, m_AwardItemGrid.transform, m_AwardItem);

                // A fresh item per cell for the showcase list. The sure-drop list below reuses the
                // control's existing item instead.
                Games.Item.CItem vItem = new Games.Item.CItem();
                vItem.CleanUp();
                vItem.ItemId = nItemId;

                UIItemCtrl vCtrl = this.CheckAndAddComp<UIItemCtrl>(go, true);
                vCtrl.ChangeItem(vItem, Utils.GetBitNumOfItemShowTypeList(3401));
                vCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

                nDataIdx++;
            }
        }
        // Hide child
        UITool.SetChildActiveFalse(nDataIdx, m_AwardItemGrid.transform);
        m_AwardItemGrid.Reposition();
        m_AwardItemSV.ResetPosition();
        #endregion

        #region 掉落物品1
        nDataIdx = 0;
        for (int i = 0; i < vData.SureDropItemIDList.Count; i++)
        {
            if (vData.SureDropItemIDList[i] >= 0)
            {
                GameObject go = UITool.GetOrCreateGo(nDataIdx, SureItemList.transform, m_SureAwardItem);
                // The item control sits on the template's first child, not on the cloned cell
                // itself.
                GameObject ins_obj = go.transform.GetChild(0).gameObject;
                UIItemCtrl vCtrl = this.CheckAndAddComp<UIItemCtrl>(ins_obj, true);
                if (vCtrl != null)
                {
                    Games.Item.CItem vItem = vCtrl.Item;
                    if (vItem == null)
                    {
                        vItem = new Games.Item.CItem();
                    }
                    vItem.CleanUp();
                    vItem.ItemId = vData.SureDropItemIDList[i];

                    vCtrl.ChangeItem(vItem, Utils.GetBitNumOfItemShowTypeList(3401));
                    vCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                    nDataIdx++;
                }
            }
        }
        // Hide child
        UITool.SetChildActiveFalse(nDataIdx, SureItemList.transform);
        // 底框长度
        SureItemListBg.height = (int)SureItemList.cellHeight * nDataIdx;
        SureItemList.Reposition();
        #endregion
    }

    /// <summary>
    /// Rebuilds the five values in the same order as m_StrId and shows them at a fixed tip
    /// position.
    /// </summary>
    private void InitBossInfoPanel()
    {
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vData == null)
        {
            return;
        }
        m_AttrNum.Clear();
        m_AttrNum.Add(vData.MaxHP);
        m_AttrNum.Add(vData.PAttack);
        m_AttrNum.Add(vData.PMDefense);
        m_AttrNum.Add(vData.Hit);
        m_AttrNum.Add(vData.Dodge);

        UIRoot.list[0].transform.InverseTransformPoint(BossBtn.transform.position);

        Singleton<TipsManager>.Instance.ShowBossAttrTips
            (
                m_AttrTipPos, m_StrId, m_AttrNum,
                StrDictionary.GetClientDictionaryString(2050000)
            );
    }

    /// <summary>
    /// Every child name must be numeric, because int.Parse throws FormatException otherwise.
    /// InitUnitList guarantees this by naming used cells with ids and hidden ones "-1".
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
    /// For each active label, resets its parent cell once the respawn time has passed, and
    /// otherwise writes the remaining time. The label must be a direct child of its cell.
    /// </summary>
    private void UpdateCountDownTime()
    {
        foreach (int nBossId in m_DicCountDown.Keys)
        {
            UILabel vLabel = m_DicCountDown[nBossId];
            if (vLabel.gameObject.activeSelf)
            {
                long vTime = BossData.GetBossRespawnTime(nBossId);
                if (vTime < ServerTimeHelper.CurServerTime)
                {
                    Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nBossId);
                    if (vData != null)
                    {
                        ResetUnit(vLabel.transform.parent, vData);
                    }
                }
                else
                {
                    UIManager.SetLabel(vLabel, UITool.GetLeftTimeString(vTime));
                }
            }
        }
    }
    #endregion

    #region SelectMonster
    /// <summary>
    /// Scans the active cells in child order and remembers the last one whose requirements are met,
    /// stopping at the first one that is not met. For example, met, met, unmet, met picks the
    /// second cell. If none is picked, child 0 is used with an offset of 0.
    /// </summary>
    private void SelectMonster()
    {
        ScrollView.ResetPosition();
        GameObject obj = null;
        float Offset = 0f;
        int nLvl = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        bool bDefaultAttention = bGuideing;

        Transform trans = null;
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            trans = UnitList.transform.GetChild(i);
            if (!trans.gameObject.activeSelf)
            {
                continue;
            }

            int nId = -1;
            if (!int.TryParse(trans.name, out nId))
            {
                continue;
            }

            Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
            if (vData == null)
            {
                continue;
            }

            Tab_RoleBaseAttr vRoleAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
            if (vRoleAttr == null)
            {
                // A missing role row ends the method without selecting anything.
                return;
            }

            if (m_Attack < vData.Penetrate || m_Defence < vData.Tenacity)
            {
                break;
            }

            obj = trans.gameObject;
            Offset = trans.localPosition.y;
        }

        if (obj == null)
        {
            Offset = 0f;
            obj = UnitList.transform.GetChild(0).gameObject;
        }

        // Scrolls so the chosen cell's local y lines up with the view, then clamps the scroll
        // within bounds before selecting the cell.
        UIManager.SetScrollViewOffset(ScrollView, -Offset, false, 0);
        ScrollView.RestrictWithinBounds(true);
        OnBossUnitBtnClick(obj);
    }

    /// <summary>
    /// Sorts by boss role level in ascending order, with equal levels returning 0. Any unparseable
    /// name or missing row returns -1.
    /// </summary>
    private int OnCustomCompare(Transform a, Transform b)
    {
        int nId = -1;
        if (!int.TryParse(a.name, out nId))
        {
            return -1;
        }

        int nId1 = -1;
        if (!int.TryParse(b.name, out nId1))
        {
            return -1;
        }

        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
        if (vData == null)
        {
            return -1;
        }

        Tab_WorldBoss vData1 = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId1);
        if (vData1 == null)
        {
            return -1;
        }

        Tab_RoleBaseAttr vRoleAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
        if (vRoleAttr == null)
        {
            return -1;
        }

        Tab_RoleBaseAttr vRoleAttr1 = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData1.Param);
        if (vRoleAttr1 == null)
        {
            return -1;
        }

        if (vRoleAttr.Level < vRoleAttr1.Level)
        {
            return -1;
        }
        else if (vRoleAttr.Level == vRoleAttr1.Level)
        {
            return 0;
        }
        return 1;
    }
    #endregion

    public override void Update()
    {
        UpdateCountDownTime();
        UpdateAnima();
    }

    #region 更新动画

    // 保存动画信息
    Games.FakeObject.FakeObject FakeObj = null;
    /// <summary>
    /// The Time.time after which UpdateAnima may play the showcase skill.
    /// </summary>
    float AnimaTime = 0.0f;
    Games.Animation_Modle.AnimationLogic AnimaLogic = null;
    private bool bGuideing = false;

    /// <summary>
    /// Waits until AnimaTime has passed, then lazily takes the animation logic from the model.
    /// While the model has none yet, AnimaTime is not advanced, so it retries on each update. After
    /// a play attempt it waits 8 seconds: a selection at 10 first plays after 12, then after 20,
    /// then 28.
    /// </summary>
    private void UpdateAnima()
    {
        if (AnimaTime >= Time.time)
        {
            return;
        }

        if (AnimaLogic == null)
        {// 获取逻辑缓存
            if (FakeObj != null && FakeObj.ObjAnim != null)
            {
                if (FakeObj.ObjAnim.AnimLogic != null)
                {
                    AnimaLogic = FakeObj.ObjAnim.AnimLogic;
                }
            }
        }

        if (AnimaLogic != null)
        {
            Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
            if (vData != null)
            {
                Tab_SkillEx vSkill = DataInstance<Tab_SkillEx>.Instance.GetDataById(vData.ShowSkill);
                if (vSkill != null)
                {
                    if (AnimaLogic.Animation != null)
                    {
                        AnimaLogic.Play(vSkill.SatrtMotionId);
                    }
                }
            }
            AnimaTime = Time.time + 8.0f;
        }
    }

    #endregion

    /// <summary>
    /// Opens the purchase window whatever the remaining count is, passing the limit row through the
    /// event in the show callback.
    /// </summary>
    private void BuyAddCountBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        Tab_CopySceneLimit mCopySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(1701);
        if (mCopySceneData == null)
        {
            return;
        }

        UIManager.ShowUI(228, (bool bSync, object[] vParams) =>
        {
            CEventManager.Instance.FireEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI, mCopySceneData);
        });
        return;
    }

    /// <summary>
    /// Mission data packs a day and a count as day * 100 + count, so 4503 gives day 45 and count 3.
    /// If CheckRefreshTime returns a different day, 0 is returned.
    /// </summary>
    public int GetCount(EMissionDataId id)
    {
        int CurMissionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(id);
        int Day = CurMissionData / 100;
        int Day1 = Garrevex.TimeCheckHelp.CheckRefreshTime(Day,
            Garrevex.ERefreshType.DailyAtFive);
        if (Day != Day1)
        {
            return 0;
        }

        return (CurMissionData % 100);
    }

    // 保存属性框左侧数据
    int m_Attack, m_Defence;

    /// <summary>
    /// The boss info button, set in InitButton from button slot 1.
    /// </summary>
    GameObject BossBtn = null;
}
