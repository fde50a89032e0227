/*
 * Drives the rune compose screen. Awake binds widgets by attribute list index and builds a
 * collapsible list: one parent row for each compound Type whose value divided by 100 is 3, each
 * holding one child row per recipe. Clicking an unlocked child stores its recipe id in CurId, and
 * InitComposePanel redraws the target rune, the gold cost, up to two material slots and up to two
 * attribute lines, enabling compose only when every count is met. The compose button sends a
 * request to the server, and while the panel is enabled, the compose, item and rune fragment
 * events all redraw it.
 */
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Games.Mission;
using Garrevex;
using UnityEngine;

/// <summary>
/// 符文组合UI表现层
/// </summary>
class RuneComposeUILogic : ComponentBase
{
    //------------------------------------------常规属性------------------------------------------
    GameObject RuneComposeItemPrefab;
    UITable RuneComposeList;
    UIScrollView ScrollView;
    UILabel RuneComposeDesc;

    UIItemCtrl TargetItemCtrl;
    UIItemCtrl GoldItemCtrl;
    /// <summary>
    /// Material slots are fixed at two; recipes with more required ids show only the first two.
    /// </summary>
    UIItemCtrl[] ComposeItemCtrl = new UIItemCtrl[2];

    GameObject[] m_ComposeItemRoot = new GameObject[2];
    GameObject m_GoldItemObj;
    UILabel[] m_NameLab = new UILabel[2];

    UILabel TargetName;
    UILabel[] RuneAttr = new UILabel[2];
    GameObject RateObj;
    UIButton ComposeBtn;

    Transform EffectParent;
    GameObject EffectPrefab;
    GameObject Effect;

    //记录上次选中按钮
    UIButton LastClickButton;

    AttributeList m_attrlist;

    //当前合成材料展开的父节点
    Transform m_CurRuneComposeParentBtn;

    int m_GoldBitNum;
    int m_ComposeBitNum;
    //目标符文数字在右侧上
    int m_ComposeTargetNum;

    /// <summary>
    /// Id of the selected compound recipe, or -1 while none is chosen; InitComposePanel shows only
    /// locked, empty slots in that state.
    /// </summary>
    int CurId = -1;

    /// <summary>
    /// Read from the game manager on each use rather than cached.
    /// </summary>
    RuneData RuneData => GameManager.gameManager.PlayerDataPool.RuneData;
    public override void Awake()
    {
        // Each display flag count is looked up once from its fixed parameter: one for the gold
        // slot, one for the material slots and one for the target.
        m_GoldBitNum = Utils.GetBitNumOfItemShowTypeList(4002);
        m_ComposeBitNum = Utils.GetBitNumOfItemShowTypeList(4003);
        m_ComposeTargetNum = Utils.GetBitNumOfItemShowTypeList(4004);
        // InitBind must run first, because Init uses the list, prefab and scroll view it assigns.
        InitBind();
        Init();

        // The effect is created once and kept hidden; OnCompose replays it by toggling it off and
        // on.
        Effect = GameObject.Instantiate(EffectPrefab, EffectParent);
        Effect.SetActive(false);
        Renderer[] renders = Effect.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renders.Length; i++)
        {
            // Every renderer, including those on inactive children, is moved to this named sorting
            // layer.
            renders[i].sortingLayerName = "TYPE_POP";
        }

        UIManager.SetLabel(RuneComposeDesc, StrDictionary.GetClientDictionaryString(2030145));
    }

    public override void OnEnable()
    {
        // The panel is redrawn before the handlers are registered, so it is current even if no
        // event arrives.
        InitComposePanel();

        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, InitComposePanel);

        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_RuneCompose, OnCompose);

        //符文碎片发生变化时刷新刷新
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateRuneSpar, InitComposePanel);

        UIManager.AddCacheUIInfo(1);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, InitComposePanel);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_RuneCompose, OnCompose);
        //符文碎片发生变化时刷新刷新
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateRuneSpar, InitComposePanel);
        // Hiding the effect here means a compose effect still showing is not visible when the
        // panel is next enabled.
        Effect.SetActive(false);
    }

    public override void OnDestroy()
    {
        // Destruction reuses OnDisable, so the handlers are unregistered and the effect hidden.
        OnDisable();
    }

    void InitBind()
    {
        // Fixed indices into the attribute list: game objects 0 to 14 and 18 to 20, and labels 0
        // and 1. Reordering that list in the prefab breaks these bindings.
        m_attrlist = GetAttrList();
        RuneComposeItemPrefab = m_attrlist.m_lstGameObj[0];
        RuneComposeList = m_attrlist.m_lstGameObj[1].GetComponent<UITable>();
        ScrollView = m_attrlist.m_lstGameObj[2].GetComponent<UIScrollView>();
        RuneComposeDesc = m_attrlist.m_lstGameObj[3].GetComponent<UILabel>();
        TargetItemCtrl = CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[4]);
        GoldItemCtrl = CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[5]);
        ComposeItemCtrl[0] = CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[6]);
        ComposeItemCtrl[1] = CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[7]);
        TargetName = m_attrlist.m_lstGameObj[8].GetComponent<UILabel>();
        RuneAttr[0] = m_attrlist.m_lstGameObj[9].GetComponent<UILabel>();
        RuneAttr[1] = m_attrlist.m_lstGameObj[10].GetComponent<UILabel>();
        RateObj = m_attrlist.m_lstGameObj[11];
        ComposeBtn = m_attrlist.m_lstGameObj[12].GetComponent<UIButton>();
        EffectParent = m_attrlist.m_lstGameObj[13].transform;
        EffectPrefab = m_attrlist.m_lstGameObj[14];

        // The material roots and the gold object are used only through their parents, whose Root
        // and Lock children SetItemCtrlActive toggles.
        m_ComposeItemRoot[0] = m_attrlist.m_lstGameObj[18];
        m_ComposeItemRoot[1] = m_attrlist.m_lstGameObj[19];
        m_GoldItemObj = m_attrlist.m_lstGameObj[20];
        m_NameLab[0] = m_attrlist.m_lstLabel[0];
        m_NameLab[1] = m_attrlist.m_lstLabel[1];


        // The first button in the attribute list triggers compose; assigning onClick replaces any
        // earlier handler.
        UIEventListener.Get(m_attrlist.m_lstUIButton[0].gameObject).onClick = OnComposeBtnClick;
    }


    /// <summary>
    /// 选中父节点
    /// </summary>
    public void OnRuneComposeParentBtnClick(GameObject go)
    {
        // Every parent row is collapsed first, and then the clicked row is passed as active.
        // SetComposeParentActive turns that into a toggle, so clicking an already open row leaves
        // all rows closed.
        SetAllParentChildFalse(go);
        SetComposeParentActive(go.transform, true);
        // The table is repositioned and the scroll view clamped because expanding or collapsing a
        // row changes the list height.
        RuneComposeList.Reposition();
        ScrollView.RestrictWithinBounds(true);
    }

    /// <summary>
    /// 选中符文材料
    /// </summary>
    /// <param name="go"></param>
    public void OnRuneComposeItemBtnClick(GameObject go)
    {
        int id = -1;
        // ResetRuneComposeItem names each child row with its recipe id, so the name is parsed back
        // here; a non-numeric name is ignored.
        bool checkid = int.TryParse(go.name, out id);
        if (checkid == false)
        {
            return;
        }
        Tab_ItemCompoundBase data = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(id);
        if (data == null)
        {
            return;
        }
        // For a locked recipe, IsComposeUnLock shows the tower tip, and the selection stays
        // unchanged.
        if (!IsComposeUnLock(data.CompoundID))
        {
            return;
        }
        // The previous selection is re-enabled and the new one disabled, so the disabled state
        // marks the current row. Sibling labels are then recoloured from that state.
        if (LastClickButton != null)
        {
            LastClickButton.isEnabled = true;
        }
        UIButton btn = go.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.isEnabled = false;
            LastClickButton = btn;
            Transform tran = go.transform.parent;
            if (tran != null)
            {
                for (int i = 0; i < tran.childCount; ++i)
                {
                    ResetRuneComposeLabelColor(tran.GetChild(i));
                }
            }
        }
        // Example: clicking a row named 1205 sets CurId to 1205 and redraws the details for that
        // recipe.
        CurId = id;
        InitComposePanel();
       
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    /// <summary>
    /// 合成按钮
    /// </summary>
    /// <param name="go"></param>
    public void OnComposeBtnClick(GameObject go)
    {
        // Nothing is sent without a selection or for a locked recipe; a locked recipe also gets
        // the tower tip from IsComposeUnLock.
        if (CurId < 0)
        {
            return;
        }
        Tab_ItemCompoundBase cBase = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(CurId);
        if (cBase == null || !IsComposeUnLock(cBase.CompoundID))
        {
            return;
        }
        // The request carries only the recipe id. Gold and material counts are not checked here;
        // the shortfall check in InitComposePanel only disables the button.
        CG_NewCompound_Ask msg = new CG_NewCompound_Ask();
        msg.ItemId = CurId;
        msg.IsEquipCompound = false;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// 符文合成响应后刷新界面
    /// </summary>
    void OnCompose(int nAddExp)
    {
        // The panel is redrawn first, so counts reflect the finished compose. The experience tip
        // appears only for a positive gain.
        InitComposePanel();

        if (nAddExp > 0)
        {
            MessageTipManager.ShowTips(4907, nAddExp);
        }

        // Turning the effect off before on restarts it even if it is still active from an earlier
        // compose.
        Effect.SetActive(false);
        //播放刷新特效
        Effect.SetActive(true);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22032);
    }

    void Init()
    {
        // Walks the compound table in its stored order. A parent per Type is found by its name or
        // cloned from the prefab. The first recipe of a new parent reuses the template child row,
        // and later recipes clone it.
        List<Tab_ItemCompoundBase> datas = DataInstance<Tab_ItemCompoundBase>.Instance.ListData;
        
        for (int i = 0; i < datas.Count; ++i)
        {
            // Keeps only Types whose hundreds part is 3: for example, Type 301 is kept and 401 is
            // skipped.
            if (datas[i].Type / 100 != 3)
            {
                continue;
            }
            bool bNew =false;
            Transform tran = RuneComposeList.transform.Find(datas[i].Type.ToString());
            //复制父节点panel
            if (tran == null)
            {
                GameObject parentObj = GameObject.Instantiate(RuneComposeItemPrefab, RuneComposeList.transform);
                parentObj.name = datas[i].Type.ToString();
                ResetRuneComposeParent(parentObj.transform, datas[i].Type);
                bNew = true;
                tran = parentObj.transform;
                Transform childTran = tran.Find("ChildList");
                if (childTran != null)
                {
                    // A newly cloned parent starts collapsed.
                    childTran.gameObject.SetActive(false);
                }
            }
            Transform childList = tran.Find("ChildList");
            if(childList != null)
            {
                ResetRuneComposeItem(childList, datas[i], bNew);
            }
        }
        RuneComposeList.Reposition();
        // The scroll view is reset to its start once every row has been added.
        ScrollView.ResetPosition();
    }

    void ResetRuneComposeParent(Transform trans, int nId)
    {
        // Labels a parent row from the compound type table and routes its clicks to
        // OnRuneComposeParentBtnClick. With no table row, the clone keeps its prefab text and gets
        // no handler.
        Tab_ItemCompoundType data = DataInstance<Tab_ItemCompoundType>.Instance.GetDataById(nId);
        if(data == null)
        {
            return;
        }
        Transform nameTran = trans.Find("Name");
        if (nameTran != null)
        {
            UIManager.SetLabel(nameTran.GetComponent<UILabel>(), data.Name);
        }
        UIButton btn = trans.GetComponent<UIButton>();
        if (btn != null)
        {
            // The button's own click list is cleared, so only the listener set here responds.
            btn.onClick.Clear();
            UIEventListener.Get(btn.gameObject).onClick = OnRuneComposeParentBtnClick;
        }
    }

    void ResetRuneComposeLabelColor(Transform go)
    {
        // Colours a child row's Active name label from its button state: enabled rows get the
        // first colour, and the disabled, selected row gets the second.
        UIButton btn = go.GetComponent<UIButton>();
        if (btn != null)
        {
            Transform activeTran = go.transform.Find("Active");
            if (activeTran != null)
            {
                Transform nameTran = activeTran.Find("Name");
                if (nameTran != null)
                {
                    UILabel label = nameTran.GetComponent<UILabel>();
                    if(btn.isEnabled)
                    {
                        UIManager.SetLabelColor(label, "[B8D7FFFF]");
                    }
                    else
                    {
                        UIManager.SetLabelColor(label, "[2D303CFF]");
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// 初始化子节点panel
    /// </summary>
    /// <param name="list"></param>
    /// <param name="data"></param>
    /// <param name="bNew"></param>
    void ResetRuneComposeItem(Transform list, Tab_ItemCompoundBase data, bool bNew)
    {
        // Fills one child row for a recipe. A recipe with no rune attribute row or common item row
        // is skipped; for a new parent, the template child is then left as it came from the
        // prefab.
        if (data == null)
        {
            return;
        }
        Tab_RuneAttr runeAttrData = DataInstance<Tab_RuneAttr>.Instance.GetDataById(data.CompoundID);
        if (runeAttrData == null)
        {
            return;
        }
        Tab_CommonItem commonData = DataInstance<Tab_CommonItem>.Instance.GetDataById(runeAttrData.ID);
        if (commonData == null)
        {
            return;
        }
        GameObject newGo = null;
        if (bNew)
        {
            // For a new parent the template row itself becomes this recipe's row; otherwise child
            // 0 is cloned with whatever content it already has.
            newGo = list.transform.GetChild(0).gameObject;
        }
        else
        {
            newGo = GameObject.Instantiate(list.transform.GetChild(0).gameObject, list);
        }
        // The row name holds the recipe id, which OnRuneComposeItemBtnClick parses back.
        newGo.name = data.ID.ToString();
        //解锁
        bool bUnLock = true;
        // A recipe is unlocked when its tower id is negative or the current tower id has reached
        // it. For example, UnLockTowerId 12 is locked at tower 11 and unlocked at 12. Init runs
        // only in Awake, so the Active and Lock parts do not follow later progress.
        int nTowerId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_CurTowerId);
        if (runeAttrData.UnLockTowerId >= 0 && nTowerId < runeAttrData.UnLockTowerId)
        {
            bUnLock = false;
        }
        //显示名字
        Transform tran = newGo.transform.Find("Active");
        if (tran != null)
        {
            tran.gameObject.SetActive(bUnLock);
            Transform nameTran = tran.transform.Find("Name");
            if(nameTran != null)
            {
                UIManager.SetLabel(nameTran.GetComponent<UILabel>(), commonData.Name);
            }
        }
        //显示解锁
        tran = newGo.transform.Find("Lock");
        if (tran != null)
        {
            tran.gameObject.SetActive(!bUnLock);
            Transform nameTran = tran.transform.Find("Name");
            if (nameTran != null)
            {
                UIManager.SetLabel(nameTran.GetComponent<UILabel>(), commonData.Name);
            }
            Transform lockTran = tran.transform.Find("Desc");
            if (lockTran != null)
            {
                // The Lock part shows the tower name that unlocks the recipe, or empty text for an
                // unknown tower.
                UIManager.SetLabel(lockTran.GetComponent<UILabel>(), GetTowerName(runeAttrData.UnLockTowerId));
            }
        }
        UIButton btn = newGo.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.onClick.Clear();
            UIEventListener.Get(btn.gameObject).onClick = OnRuneComposeItemBtnClick;
        }
    }

    int SetAllParentChildFalse(GameObject go)
    {
        // Collapses every parent row and returns the index of the row matching go, or 0 when none
        // matches; the caller does not use the result.
        int nRet = 0;
        for (int i = 0; i < RuneComposeList.transform.childCount; ++i)
        {
            Transform tran = RuneComposeList.transform.GetChild(i);
            if (tran != null)
            {
                SetComposeParentActive(tran, false);
                if(tran.gameObject == go)
                {
                    nRet = i;
                }
            }
        }
        return nRet;
    }

    void SetComposeParentActive(Transform trans , bool bActive)
    {
        if(trans == null)
        {
            return;
        }
        // The highlight sprite and label colour follow the requested state before the toggle
        // check. As a result, a re-clicked open row keeps the highlight while its arrow and child
        // list close.
        Transform bgSp = trans.Find("bgSp");
        if (bgSp != null)
        {
            UISprite sp = bgSp.GetComponent<UISprite>();
            if (sp != null)
            {
                if (bActive)
                {
                    sp.spriteName = "1_public_BtnH_1";
                }
                else
                {
                    sp.spriteName = "1_public_BtnH_0";
                }
            }
        }
        // The name label is read from the row's first child.
        UILabel label = trans.GetChild(0).GetComponent<UILabel>();
        if (label != null)
        {
                if (bActive)
                {
                label.color = Utils.GetColorByString("2D303C");
                }
                else
                {
                label.color = Utils.GetColorByString("B8D7FF");
            }
        }
        // m_CurRuneComposeParentBtn remembers the expanded row. Activating that same row again
        // clears it and collapses the row, while activating another row records the new one. Calls
        // with false never change it.
        if (bActive && trans == m_CurRuneComposeParentBtn)
        {
            m_CurRuneComposeParentBtn = null;
            bActive = false;
        }
        else if (bActive)
        {
            m_CurRuneComposeParentBtn = trans;
        }
        // The arrow has identity rotation when open and is turned 180 degrees when closed; every
        // parent row needs an Arrow child.
        Transform arrow = trans.Find("Arrow");
        if (bActive)
        {
            arrow.localRotation = Quaternion.identity;
        }
        else
        {
            arrow.localRotation = Quaternion.Euler(0,0,180);
        }
        Transform tran = trans.Find("ChildList");
        if (tran != null)
        {
            tran.gameObject.SetActive(bActive);
            // On open, the grid is repositioned and each child label recoloured from its button
            // state, so the selected recipe stays marked.
            if (bActive)
            {
                UIGrid grid = tran.GetComponent<UIGrid>();
                if (grid != null)
                {
                    grid.Reposition();
                }
                for (int i = 0; i < tran.childCount; ++i)
                {
                    ResetRuneComposeLabelColor(tran.GetChild(i));
                }
            }
        }
    }

    bool IsComposeUnLock(int nId)
    {
        // Returns false for an unknown id, and true when the tower id is negative or the current
        // tower id is at least that id. When the recipe is locked, it also shows the tower tip, so
        // callers need no message of their own.
        Tab_RuneAttr data = DataInstance<Tab_RuneAttr>.Instance.GetDataById(nId);
        if (data == null)
        {
            return false;
        }
        //解锁
        if (data.UnLockTowerId < 0)
        {
            return true;
        }
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_CurTowerId) >= data.UnLockTowerId)
        {
            return true;
        }
        //设置文本
        MessageTipManager.ShowTips(4905, GetTowerName(data.UnLockTowerId));
        return false;
    }

    /// <summary>
    /// 供符文判断用
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    string GetTowerName(int nId)
    {
        // Joins the tower table's TowerName and Name with no separator; an unknown id gives an
        // empty string.
        Tab_CopySceneTower data = DataInstance<Tab_CopySceneTower>.Instance.GetDataById(nId);
        if (data != null)
        {
            return data.TowerName+data.Name;
        }
        return "";
    }

    /// <summary>
    /// 打开或切换，或符文碎片发生变化时刷新
    /// </summary>
    void InitComposePanel()
    {
        // With no selection, the gold and material slots switch to their Lock part, and the
        // target, button, rate object and attribute lines are hidden before returning. Each item
        // control reuses its existing CItem, cleaned before refilling.
        if (CurId<0)
        {
            TargetItemCtrl.gameObject.SetActive(false);
            SetItemCtrlActive(m_GoldItemObj.transform.parent, false);
            for (int i = 0; i < m_ComposeItemRoot.Length; ++i)
            {
                SetItemCtrlActive(m_ComposeItemRoot[i].transform.parent, false);
            }
            ComposeBtn.gameObject.SetActive(false);
            RateObj.SetActive(false);
            for (int i = 0; i < RuneAttr.Length; ++i)
            {
                RuneAttr[i].gameObject.SetActive(false);
            }
            return;
        }
        else
        {
            TargetItemCtrl.gameObject.SetActive(true);
            SetItemCtrlActive(m_GoldItemObj.transform.parent, true);
            for (int i = 0; i < m_ComposeItemRoot.Length; ++i)
            {
                SetItemCtrlActive(m_ComposeItemRoot[i].transform.parent, true);
            }
            ComposeBtn.gameObject.SetActive(true);
        }

        // An id missing from the table leaves the slots shown with their previous contents.
        Tab_ItemCompoundBase cBase = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(CurId);
        if (cBase == null)
        {
            return;
        }
        //目标
        CItem item = TargetItemCtrl.Item;
        if (item == null)
        {
            item = new CItem();
        }
        item.CleanUp();
        item.ItemId = cBase.CompoundID;
        TargetItemCtrl.ChangeItem(item, m_ComposeTargetNum);
        TargetItemCtrl.SetBtnOnClickNoneBtn();
        //金币
        item = GoldItemCtrl.Item;
        if (item == null)
        {
            item = new CItem();
        }
        item.CleanUp();
        // The gold slot uses this fixed item id for its icon, with the count taken from the
        // player's money of the recipe's cost type and compared against CostValue.
        item.ItemId = 160000023;
        item.ItemCount = (int)GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(cBase.CostType);
        GoldItemCtrl.SetNeedCount(cBase.CostValue, true);
        GoldItemCtrl.ChangeItem(item, m_GoldBitNum);
        GoldItemCtrl.SetBtnOnClickNoneBtn();

        bool bRateActive = true;

        // bRateActive starts true and any shortfall clears it. For example, CostValue 500 with 300
        // held disables compose even when all runes are present.
        if (item.ItemCount < cBase.CostValue)
        {
            bRateActive = false;
        }

        int nExp = 0;
        for (int i = 0; i < ComposeItemCtrl.Length; ++i)
        {
            // The loop stops at the shorter of the two slots and RequireIDList. RequireNumList is
            // read at the same index, so it needs at least as many entries for the slots in use.
            if (i >= cBase.RequireIDList.Count)
            {
                break;
            }
            int nRuneId = cBase.RequireIDList[i];
            item = ComposeItemCtrl[i].Item;
            if (item == null)
            {
                item = new CItem();
            }
            item.CleanUp();
            item.ItemId = cBase.RequireIDList[i];
            item.ItemCount = RuneData.GetRuneCountById(nRuneId);
            ComposeItemCtrl[i].SetNeedCount(cBase.RequireNumList[i], true);
            ComposeItemCtrl[i].ChangeItem(item, m_ComposeBitNum);
            ComposeItemCtrl[i].SetBtnOnClickNoneBtn();

            // Experience is summed from the highest-level owned unit of each material; a material
            // with no unit adds nothing, and its label shows lv.1.
            WELTATRORuneDataUnit maxUnit = RuneData.GetHighestLevelRuneUnit(nRuneId);
            if (maxUnit != null)
            {
                nExp += RuneData.GetRuneComposeExp(maxUnit);
            }

            if (item.ItemCount < cBase.RequireNumList[i])
            {
                bRateActive = false;
            }
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append(item.GetName());
            sb.Append(" lv.");
            sb.Append(maxUnit!=null? maxUnit.Level:1);
            string strLv = sb.ToString();
            MyStrBuilder.Recycle(sb);
            UIManager.SetLabel(m_NameLab[i], strLv);
            UIManager.SetLabelColorByQuality(m_NameLab[i], item.GetQuality());
        }

        //当前数值
        int nLevel = RuneData.GetRuneLevelByExp(cBase.CompoundID,nExp);
        Tab_CommonItem commonData = DataInstance<Tab_CommonItem>.Instance.GetDataById(cBase.CompoundID);
        if (commonData != null)
        {
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append(commonData.Name);
            sb.Append(" lv.");
            sb.Append(nLevel);
            string strLv = sb.ToString();
            MyStrBuilder.Recycle(sb);
            UIManager.SetLabel(TargetName, strLv);
            UIManager.SetLabelColorByQuality(TargetName, commonData.Quality);
        }

        //Rune属性
        Tab_RuneAttr runeAttrData = DataInstance<Tab_RuneAttr>.Instance.GetDataById(cBase.CompoundID);
        if (runeAttrData != null)
        {
            // Lines past the two labels are dropped, and a negative attribute id hides its line.
            for (int i = 0; i < runeAttrData.AttrIDList.Count; ++i)
            {
                if (i >= RuneAttr.Length)
                {
                    break;
                }
                if (runeAttrData.AttrIDList[i] < 0)
                {
                    RuneAttr[i].gameObject.SetActive(false);
                    continue;
                }
                else
                {
                    RuneAttr[i].gameObject.SetActive(true);
                    UIManager.SetLabel(RuneAttr[i], StrDictionary.GetClientDictionaryString(runeAttrData.AttrIDList[i]));
                    Transform tran = RuneAttr[i].transform.Find("Value");
                    if (tran != null)
                    {
                        // Each shown value is the base plus the per-level increase times (level -
                        // 1): base 10 with increase 2 at level 4 gives 10 + 2*3 = 16.
                        string str = UIManager.GetAttrValueStringIncOrDel(runeAttrData.AttrValueList[i] + runeAttrData.AttrValueIncList[i] * (nLevel - 1), (EPropertyType)runeAttrData.AttrIDList[i]);
                        UIManager.SetLabel(tran.GetComponent<UILabel>(), str);
                    }
                }
            }
        }

        // The rate object and the compose button both follow bRateActive.
        RateObj.SetActive(bRateActive);
        ComposeBtn.isEnabled = bRateActive;
    }
    void SetItemCtrlActive(Transform trans, bool bActive)
    {
        // Toggles a slot between its Root and Lock children, which always take opposite states; a
        // missing child is skipped.
        Transform tran = trans.Find("Root");
        if (tran != null)
        {
            tran.gameObject.SetActive(bActive);
        }
        tran = trans.Find("Lock");
        if (tran != null)
        {
            tran.gameObject.SetActive(!bActive);
        }
    }
}
