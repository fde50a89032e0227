    /*
     * Drives the equipment collection suit panel: a left list of categories, a center list of
     * suits with seven equipment slots, and a right side with tier bonuses, a special bonus, a
     * progress bar, a score and an activate button. Selection state lives in the shared
     * EquipCollectData (LSelectID, CSelectID and lists derived from them), so clicks write the ID
     * there and then rebuild the views that depend on it. Control flows Awake, InitLeft,
     * UpdateState and InitAll, InitCenterBottom, InitMsg, then InitCenter and the right-side
     * updaters; Event_EquipCollectUpdate reruns the center and right parts through UpdateMsg
     * without rebuilding the two lists.
     */
    using UnityEngine;
    using System;
    using Garrevex;
    using System.Collections.Generic;
    using Games.Item;
    using Games.GlobeDefine;

    public class EquipCollectSuitUILogic : ComponentBase
    {
        #region 组件
        private UIScrollView m_LScroll;
        private UIGrid m_LGrid;
        private GameObject m_LTypeItem;

        private UIGrid m_CGrid;
        private GameObject m_CItemInfo;
        private GameObject m_HasActivated;

        //属性信息
        private UIScrollView m_RAttrScroll;
        private UITable m_RAttrTable;
        private GameObject m_RAttrItem;
        private UIGrid m_RSpecialGrid;
        private GameObject m_RSpecialItem;
        private UIProgressBar m_ProcessBar;
        private GameObject m_RRedPoint;

        private UILabel m_RAttrLabel;
        private UILabel m_ProcessLabel;
        private UILabel m_SuitTitleName;
        private UILabel m_ScoreLabel;

        private UIButton m_EquipGetBtn;
        private UIButton m_TeQuanBtn;
        private UIButton m_ActivateBtn;

        /// <summary>
        /// Seven slot objects, filled from attribute entries 6 to 12 in InitInspector; InitCenter
        /// picks a slot from each base's EquipPos.
        /// </summary>
        private GameObject[] m_EquipItemArray = new GameObject[7];

        /// <summary>
        /// Both properties go through GameManager on each access, so nothing about the player data
        /// is cached in this class.
        /// </summary>
        private EquipCollectData mEquipCollData { get { return GameManager.gameManager.PlayerDataPool.EquipCollData; } }
        private List<WELTATROCollectUnit> m_EquipCollectList { get { return GameManager.gameManager.PlayerDataPool.EquipCollData.EquipCollectList; } }//激活装备信息
        //每个根节点作为每个item的同类父节点，CGrid为了重置空物体在万级别超大量的时候极耗性能
        private GameObject itemRoot01;
        /// <summary>
        /// Each root serves one list: 01 the left grid, 02 the center grid, 03 the right attribute
        /// table and 04 the special grid.
        /// </summary>
        private GameObject itemRoot02;
        private GameObject itemRoot03;
        private GameObject itemRoot04;

        private EquipCollectLTypeItem m_LSelectObj;
        private EquipCollectCTypeInfo m_CSelectObj;
        private Tab_EquipCollectSuitInfo m_SuitInfo;
        /// <summary>
        /// Tier count reached by the selected suit, taken from the process entry whose ActivateId
        /// equals CSelectID, and 0 when none matches.
        /// </summary>
        private int processIndex;
        /// <summary>
        /// Set to CSelectID only when a matching process entry is found; IsActivityID compares it
        /// with the shown suit.
        /// </summary>
        private int processActivityID;
        private int m_BitNum;
        private int scoreNum;
        #endregion

        public override void Awake()
        {
            // The roots are created once and before InitLeft, which needs them for pooling.
            if (itemRoot01 == null)
            {
                itemRoot01 = UIManager.CreateEmptyNode(gameObject);
            }
            if (itemRoot02 == null)
            {
                itemRoot02 = UIManager.CreateEmptyNode(gameObject);
            }
            if (itemRoot03 == null)
            {
                itemRoot03 = UIManager.CreateEmptyNode(gameObject);
            }
            if (itemRoot04 == null)
            {
                itemRoot04 = UIManager.CreateEmptyNode(gameObject);
            }
            // m_BitNum must be ready before InitLeft, because the selection chain reaches
            // InitCenter, which hands it to each slot's ChangeItem.
            m_BitNum = Utils.GetBitNumOfItemShowTypeList(20000);
            InitInspector();
            InitLeft();
            // OnEnable is called directly so UpdateMsg is registered after the first build;
            // OnDestroy removes it through OnDisable.
            OnEnable();
        }

        public override void OnEnable()
        {
            CEventManager.Instance.RegisterEvent(EEventType.Event_EquipCollectUpdate, UpdateMsg);

        }

        public override void OnDisable()
        {
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_EquipCollectUpdate, UpdateMsg);

        }
        public override void OnDestroy()
        {
            OnDisable();
        }

        private void InitInspector()
        {
            AttributeList attrList = GetAttrList();

            // Object list layout: 0 to 5 list parts, 6 to 12 the equipment slots, 13 to 19 the
            // right side; the prefab's lists must keep this order.
            m_LScroll = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
            m_LGrid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
            m_LTypeItem = attrList.m_lstGameObj[2];
            m_CGrid = attrList.m_lstGameObj[3].GetComponent<UIGrid>();
            m_CItemInfo = attrList.m_lstGameObj[4];
            m_HasActivated = attrList.m_lstGameObj[5];
            for (int i = 0; i < m_EquipItemArray.Length; i++)
            {
                m_EquipItemArray[i] = attrList.m_lstGameObj[6 + i];
            }
            m_RAttrScroll = attrList.m_lstGameObj[13].GetComponent<UIScrollView>();
            m_RAttrTable = attrList.m_lstGameObj[14].GetComponent<UITable>();
            m_RAttrItem = attrList.m_lstGameObj[15];
            m_RSpecialGrid = attrList.m_lstGameObj[16].GetComponent<UIGrid>();
            m_RSpecialItem = attrList.m_lstGameObj[17];
            m_ProcessBar = attrList.m_lstGameObj[18].GetComponent<UIProgressBar>();
            m_RRedPoint = attrList.m_lstGameObj[19];

            m_RAttrLabel = attrList.m_lstLabel[0];
            m_ProcessLabel = attrList.m_lstLabel[1];
            m_SuitTitleName = attrList.m_lstLabel[2];
            m_ScoreLabel = attrList.m_lstLabel[3];

            m_EquipGetBtn = attrList.m_lstUIButton[0];
            m_TeQuanBtn = attrList.m_lstUIButton[1];
            // The privilege button gets no click handler and is hidden.
            m_TeQuanBtn.gameObject.SetActive(false);
            m_ActivateBtn = attrList.m_lstUIButton[2];

            m_EquipGetBtn.onClick.Add(new EventDelegate(GetBtnOnClick));
            m_ActivateBtn.onClick.Add(new EventDelegate(ActivtBtnOnClick));
        }

        #region 更新
        private void UpdateState()//左侧进度信息，中心激活信息，收集列表
        {
            // All three collections are cleared first, so afterward they hold only entries whose
            // JieLevel equals the current LSelectID.
            mEquipCollData.m_CollectIDList.Clear();
            mEquipCollData.m_ProcessList.Clear();
            mEquipCollData.CProcessDic.Clear();
            for (int i = 0; i < m_EquipCollectList.Count; i++)
            {
                if (m_EquipCollectList[i].JieLevel == mEquipCollData.LSelectID)
                {
                    for (int j = 0; j < m_EquipCollectList[i].CollectedId.Count; j++)
                    {
                        // Only positive collected IDs are kept for HasActivityed.
                        if (m_EquipCollectList[i].CollectedId[j] > 0)
                        {
                            mEquipCollData.m_CollectIDList.Add(m_EquipCollectList[i].CollectedId[j]);
                        }
                    }
                    mEquipCollData.m_ProcessList.AddRange(m_EquipCollectList[i].ProcessInfo);
                    for (int k = 0; k < m_EquipCollectList[i].ProcessInfo.Count; k++)
                    {
                        // ActivateId values must be unique across matching entries, since
                        // Dictionary.Add throws on a repeated key; CHasActivity reads ProcessIndex
                        // back by ActivateId.
                        mEquipCollData.CProcessDic.Add(m_EquipCollectList[i].ProcessInfo[k].ActivateId, m_EquipCollectList[i].ProcessInfo[k].ProcessIndex);
                    }
                }
            }
        }

        #endregion
        #region 更新装备列表
        private void InitLeft()
        {
            int menpai = GameManager.gameManager.PlayerDataPool.AttrData.Level;
            List<Tab_EquipCollectClass> vClasses = DataInstance<Tab_EquipCollectClass>.Instance.ListData;
            NGUITools.HideChildren(m_LGrid, itemRoot01);
            for (int i = 0; i < vClasses.Count; i++)
            {
                // Only categories whose UnLockLevel is at most the player's Level get a tab.
                if (vClasses[i].UnLockLevel <= menpai)
                {
                    GameObject obj = NGUITools.GetChild(m_LGrid.gameObject, itemRoot01, m_LTypeItem);
                    obj.name = vClasses[i].ID.ToString();
                    EquipCollectLTypeItem typeItem = CheckAndAddComp<EquipCollectLTypeItem>(obj);
                    typeItem.InitTypeItem(vClasses[i]);
                    // SelectLeftIndex is compared with i, the position in the full table list and
                    // not among shown tabs; LSelectID is set before UpdateState and InitAll
                    // because both read it.
                    if (i == mEquipCollData.SelectLeftIndex())
                    {
                        m_LSelectObj = typeItem;
                        mEquipCollData.LSelectID = typeItem.Index;
                        UpdateState();
                        typeItem.SetBgState(true);
                        InitAll();
                    }
                    else
                    {
                        typeItem.SetBgState(false);
                    }
                    // Each closure captures its own typeItem, unhighlights the previous tab and
                    // repeats the selection steps above.
                    obj.GetComponent<UIButton>().onClick.Add(new EventDelegate(() =>
                    {
                        if (m_LSelectObj != null)
                        {
                            m_LSelectObj.SetBgState(false);
                        }
                        m_LSelectObj = typeItem;
                        mEquipCollData.LSelectID = typeItem.Index;
                        UpdateState();
                        m_LSelectObj.SetBgState(true);
                        InitAll();
                    }));
                }
            }
            // The grid is laid out once after all tabs exist, then the scroll view returns to its
            // start.
            m_LGrid.Reposition();
            m_LScroll.ResetPosition();
        }

        private void UpdateMsg()
        {
            // The derived lists are rebuilt before processIndex is searched, so the search sees
            // the latest progress data.
            UpdateState();
            // processIndex falls back to 0, and if several entries share CSelectID the last one
            // wins.
            processIndex = 0;
            for (int i = 0; i < mEquipCollData.m_ProcessList.Count; i++)
            {
                if (mEquipCollData.m_ProcessList[i].ActivateId == mEquipCollData.CSelectID)
                {
                    processIndex = mEquipCollData.m_ProcessList[i].ProcessIndex;
                    processActivityID = mEquipCollData.CSelectID;
                }
            }
            UpdateState();
            InitCenter();
            InitRightAttr();
            InitRightSpecialAttr();
            UpdateProcess();
            UpateActivityBtn();
            UpdateScore();
        }

        private void InitAll()
        {
            // The right side is refreshed only if InitCenterBottom finds an item matching
            // SelectCenterIndex and calls InitMsg.
            InitCenterBottom();
        }

        private void InitMsg()
        {
            // Like UpdateMsg, but it does not rebuild the derived lists, because the caller has
            // already run UpdateState for the current LSelectID; scoreNum is also zeroed.
            scoreNum = 0;
            processIndex = 0;
            for (int i = 0; i < mEquipCollData.m_ProcessList.Count; i++)
            {
                if (mEquipCollData.m_ProcessList[i].ActivateId == mEquipCollData.CSelectID)
                {
                    processIndex = mEquipCollData.m_ProcessList[i].ProcessIndex;
                    processActivityID = mEquipCollData.CSelectID;
                }
            }
            // InitCenter must run before the right-side updaters, since it sets m_SuitInfo, and
            // each of them returns early without it.
            InitCenter();
            InitRightAttr();
            InitRightSpecialAttr();
            UpdateProcess();
            UpateActivityBtn();
            UpdateScore();
        }

        #endregion

        #region 更新中间装备图鉴套装
        private void InitCenterBottom()
        {
            // Reads LSelectID, so the caller must set it first.
            Tab_EquipCollectClass vClass = DataInstance<Tab_EquipCollectClass>.Instance.GetDataById(mEquipCollData.LSelectID);
            if (vClass == null)
            {
                return;
            }
            NGUITools.HideChildren(m_CGrid, itemRoot02);
            for (int i = 0; i < vClass.SuitInfoIDList.Count; i++)
            {
                if (vClass.SuitInfoIDList[i] != -1)
                {
                    Tab_EquipCollectSuitInfo vInfo = DataInstance<Tab_EquipCollectSuitInfo>.Instance.GetDataById(vClass.SuitInfoIDList[i]);
                    if (vInfo != null)
                    {
                        GameObject obj = NGUITools.GetChild(m_CGrid.gameObject, itemRoot02, m_CItemInfo);
                        obj.name = vInfo.ID.ToString();
                        EquipCollectCTypeInfo vTypeInfo = CheckAndAddComp<EquipCollectCTypeInfo>(obj);
                        vTypeInfo.InitTypeItem(vInfo);
                        // SelectCenterIndex is matched against i, the position in SuitInfoIDList
                        // counting -1 entries; CSelectID is set before InitMsg because InitMsg
                        // reads it.
                        if (i == mEquipCollData.SelectCenterIndex(mEquipCollData.LSelectID))
                        {
                            m_CSelectObj = vTypeInfo;
                            mEquipCollData.CSelectID = vTypeInfo.Index;
                            vTypeInfo.SetBgState(true);
                            InitMsg();
                        }
                        else
                        {
                            vTypeInfo.SetBgState(false);
                        }
                        obj.GetComponent<UIButton>().onClick.Add(new EventDelegate(() =>
                        {
                            if (m_CSelectObj != null)
                            {
                                m_CSelectObj.SetBgState(false);
                            }
                            m_CSelectObj = vTypeInfo;
                            mEquipCollData.CSelectID = vTypeInfo.Index;
                            m_CSelectObj.SetBgState(true);
                            InitMsg();
                        }));
                    }

                    m_CGrid.Reposition();
                }
            }
        }

        private void InitCenter()
        {
            // Index into UnLockEquipIDList; e.g. MenPai 20 gives 20 / 10 - 1 = 1, the second
            // entry.
            int menpai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1;
            Tab_EquipCollectSuitInfo vInfo = DataInstance<Tab_EquipCollectSuitInfo>.Instance.GetDataById(mEquipCollData.CSelectID);
            List<int> IDs = new List<int>();
            if (vInfo == null)
            {
                return;
            }
            m_SuitInfo = vInfo;
            for (int i = 0; i < vInfo.CollectBaseIDList.Count; i++)
            {
                IDs.Add(vInfo.CollectBaseIDList[i]);
            }
            List<Tab_EquipCollectBase> vBases = new List<Tab_EquipCollectBase>();
            for (int j = 0; j < IDs.Count; j++)
            {
                Tab_EquipCollectBase vBase = DataInstance<Tab_EquipCollectBase>.Instance.GetDataById(IDs[j]);
                if (vBase != null)
                {
                    vBases.Add(vBase);
                }
            }
            // Kept in shared data so CHasActivity can count the activated bases of this suit.
            mEquipCollData.CSelectEquipList = vBases;
            int index = -1;
            for (int i = 0; i < vBases.Count; i++)
            {
                // A -1 entry means this base has no equipment for the index, and its slot is left
                // as it was.
                if (vBases[i].UnLockEquipIDList[menpai] != -1)
                {
                    CItem t = new CItem();
                    t.ItemId = vBases[i].UnLockEquipIDList[menpai];
                    t.ItemCount = 1;
                    t.EquipShowGetPath = true;
                    // EquipPos picks one of the seven slots; e.g. position 1 fills slot 0 and
                    // position 0 fills slot 5.
                    switch (vBases[i].EquipPos)
                    {
                        case 0: index = 5; break;
                        case 1: index = 0; break;
                        case 3: index = 2; break;
                        case 4: index = 6; break;
                        case 5: index = 4; break;
                        case 6: index = 1; break;
                        case 7: index = 3; break;
                    }
                    UISprite unSpr = m_EquipItemArray[index].transform.Find("Sprite").GetComponent<UISprite>();
                    UISprite lineSpr = m_EquipItemArray[index].transform.Find("Line").GetComponent<UISprite>();
                    // Both sprites are reset to black first, so a slot reused across suits does
                    // not keep white from an earlier activated base.
                    unSpr.color = Color.black;
                    lineSpr.color = Color.black;
                    if (HasActivityed(vBases[i]))
                    {
                        unSpr.color = Color.white;
                        lineSpr.color = Color.white;
                    }
                    UIItemCtrl uiitem = CheckAndAddComp<UIItemCtrl>(m_EquipItemArray[index].transform.Find("SquareItemBig")?.gameObject);
                    uiitem.ChangeItem(t, m_BitNum);
                    uiitem.SetBtnOnClickNoneBtnAndNoneGetPath();
                }
            }
        }

        /// <summary>
        /// Scans the collected IDs, and the first collected base with the same EquipPos decides:
        /// true only if its JieLevel, Quality and Star are each at least the target's, e.g.
        /// collected 4/2/1 covers target 3/2/1 but 4/1/1 does not. A failed lookup returns false at
        /// once.
        /// </summary>
        private bool HasActivityed(Tab_EquipCollectBase vBase1)
        {
            Tab_EquipCollectBase vBase = null;
            for (int i = 0; i < mEquipCollData.m_CollectIDList.Count; i++)
            {
                if (mEquipCollData.m_CollectIDList[i] > 0)
                {
                    vBase = DataInstance<Tab_EquipCollectBase>.Instance.GetDataById(mEquipCollData.m_CollectIDList[i]);
                    if (vBase1 == null || vBase == null)
                    {
                        return false;
                    }
                    if (vBase1.EquipPos == vBase.EquipPos)
                    {
                        if (vBase.JieLevel >= vBase1.JieLevel && vBase.Quality >= vBase1.Quality && vBase.Star >= vBase1.Star)
                        {
                            return true;
                        }
                        return false;
                    }
                }
            }
            return false;
        }

        #endregion


        #region 更新右侧详细信息

        private void InitRightAttr()
        {
            if (m_SuitInfo == null)
            {
                return;
            }
            m_SuitTitleName.text = m_SuitInfo.NamePrefix.ToString();
            NGUITools.HideChildren(m_RAttrTable, itemRoot03);
            for (int j = 0; j < m_SuitInfo.UnLockNumList.Count; j++)
            {
                // Every tier except the last gets a row here; with four entries, j 0 to 2 become
                // rows and entry 3 goes to InitRightSpecialAttr.
                if (j <= m_SuitInfo.UnLockNumList.Count - 2)
                {
                    GameObject obj = NGUITools.GetChild(m_RAttrTable.gameObject, itemRoot03, m_RAttrItem);
                    obj.name = m_SuitInfo.ID.ToString() + "--" + m_SuitInfo.UnLockNumList[j].ToString();
                    Tab_EquipCollectSuit vSuit = DataInstance<Tab_EquipCollectSuit>.Instance.GetDataById(m_SuitInfo.CollectSuitIDList[j]);
                    if (vSuit != null)
                    {
                        // processIndex is passed as activityCount, so a row is green when
                        // processIndex - 1 >= j and this suit is the matched one.
                        CheckAndAddComp<EquipCollectAttrItem>(obj).InitAttr(m_SuitInfo.UnLockNumList[j], j, vSuit, processIndex, IsActivityID());
                    }
                }
            }
            m_RAttrTable.Reposition();
            m_RAttrScroll.ResetPosition();
        }

        private void InitRightSpecialAttr()
        {
            if (m_SuitInfo == null)
            {
                return;
            }
            NGUITools.HideChildren(m_RSpecialGrid, itemRoot04);
            // The last CollectSuitIDList entry, at the last UnLockNumList position, holds the
            // special bonus.
            int a = m_SuitInfo.CollectSuitIDList[m_SuitInfo.UnLockNumList.Count - 1];
            // Green once processIndex covers every tier; with four tiers, processIndex 4 gives 3
            // >= 3.
            string color = processIndex - 1 >= m_SuitInfo.UnLockNumList.Count - 1 && IsActivityID() ? EquipCollectAttrItem.m_GreenColor : EquipCollectAttrItem.m_GrayColor;

            Tab_EquipCollectSuit vAttr = DataInstance<Tab_EquipCollectSuit>.Instance.GetDataById(a);
            if (vAttr != null)
            {
                for (int i = 0; i < vAttr.AttrList.Count; i++)
                {
                    if (vAttr.AttrList[i] != -1)
                    {
                        GameObject obj = NGUITools.GetChild(m_RSpecialGrid.gameObject, itemRoot04, m_RSpecialItem);
                        obj.name = m_SuitInfo.ID.ToString() + "--" + vAttr.AttrList[i].ToString();
                        obj.GetComponent<UILabel>().text = color + StrDictionary.GetClientDictionaryString(vAttr.AttrList[i]);
                        // Values are stored in ten-thousandths: 500 becomes 500 / 10000 * 100 = 5,
                        // shown as +5%.
                        obj.transform.Find("Num").GetComponent<UILabel>().text = color + "+" + (vAttr.AttrValueList[i] / 10000d * 100).ToString() + "%";
                    }
                }
            }
            m_RSpecialGrid.Reposition();
        }

        private void UpdateScore()
        {
            m_ScoreLabel.text = StrDictionary.GetClientDictionaryString(119001, mEquipCollData.GetTotleScore());
        }

        /// <summary>
        /// True when the shown suit is the one whose progress entry UpdateMsg or InitMsg last
        /// found; this gates the green colors and the bar fill.
        /// </summary>
        private bool IsActivityID()
        {
            if (m_SuitInfo == null)
            {
                return false;
            }
            return m_SuitInfo.ID == processActivityID;
        }

        private void UpateActivityBtn()
        {
            if (m_SuitInfo == null)
            {
                return;
            }
            // The red point follows shared data for the current suit and category pair.
            m_RRedPoint.gameObject.SetActive(mEquipCollData.CBottomRedPoint(mEquipCollData.CSelectID, mEquipCollData.LSelectID));
        }

        /// <summary>
        /// Counts the activated bases in the current suit, turns that count into a tier index and
        /// reports whether it is above the stored ProcessIndex for CSelectID. With UnLockNumList
        /// 2,4,6, four activated meets the second threshold and gives 2, while three stops below it
        /// and gives 1.
        /// </summary>
        private bool CHasActivity()
        {
            Tab_EquipCollectSuitInfo vInfo = DataInstance<Tab_EquipCollectSuitInfo>.Instance.GetDataById(mEquipCollData.CSelectID);
            if (vInfo == null)
            {
                return false;
            }
            int activityCount = 0;
            for (int j = 0; j < mEquipCollData.CSelectEquipList.Count; j++)
            {
                if (HasActivityed(mEquipCollData.CSelectEquipList[j]))
                {
                    activityCount++;
                }
            }
            int showIndex = 0;
            for (int i = 0; i < vInfo.UnLockNumList.Count; i++)
            {
                if (activityCount == 0)
                {
                    break;
                }
                if (vInfo.UnLockNumList[i] > activityCount)
                {
                    showIndex = i;
                }
                else if (vInfo.UnLockNumList[i] == activityCount)
                {
                    showIndex = i + 1;
                }
                if (showIndex > 0)
                {
                    break;
                }
            }
            if (!mEquipCollData.CProcessDic.ContainsKey(mEquipCollData.CSelectID))
            {
                // With no stored entry, any positive tier index counts as activatable.
                return showIndex > 0 ? true : false;
            }
            int index = 0;
            if (!mEquipCollData.CProcessDic.TryGetValue(mEquipCollData.CSelectID, out index))
            {
                return false;
            }
            return showIndex > index;
        }

        private void UpdateProcess()
        {
            if (m_SuitInfo == null)
            {
                return;
            }

            // Bar fill is processIndex over the count of non -1 tiers: thresholds 2,4,6 with
            // processIndex 2 give 2/3, about 0.67, and the text 2/3.
            float unLockCount = 0;
            float currSchedule = 0;
            for (int i = 0; i < m_SuitInfo.UnLockNumList.Count; i++)
            {
                if (m_SuitInfo.UnLockNumList[i] != -1)
                {
                    unLockCount += 1;
                }
            }

            if (IsActivityID())
            {
                if (unLockCount <= 0 || processIndex <= 0)
                {
                    currSchedule = 0;
                }
                else
                {
                    currSchedule = processIndex / unLockCount;
                }
            }
            // For a suit that is not the matched one the bar stays at 0, while the text still
            // shows processIndex.
            m_ProcessBar.value = currSchedule;
            m_ProcessLabel.text = processIndex.ToString() + "/" + unLockCount.ToString();
        }
        #endregion

        #region 按钮事件

        private void GetBtnOnClick()
        {
            // The cache call comes before ShowUI, and the tab event is fired inside ShowUI's
            // callback rather than right after the call.
            UIManager.AddCacheUIInfoToUI(142, 4);
            UIManager.ShowUI(142, (success, param) =>
            {
                CEventManager.Instance.FireEvent<int>(EEventType.Event_ExShopOpenTab, 4);
            });
        }

        private void ActivtBtnOnClick()
        {
            // Requests activation with Type 1 for the selected suit; the panel is not changed
            // here, and UpdateMsg runs when Event_EquipCollectUpdate fires.
            Garrevex.CG_CollectActivate_Ask vA = new Garrevex.CG_CollectActivate_Ask();
            vA.Type = 1;
            vA.ActivateId = mEquipCollData.CSelectID;
            Garrevex.NetworkSystem.Instance.SendMessage(vA);
        }
        #endregion

    }
