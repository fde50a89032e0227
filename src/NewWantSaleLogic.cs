/*
 * Builds the auction sell panel's bag view: it gathers the player's sellable items from one of
 * three bags (the common backpack, BenYuan or JieYuan), splits them into rows of three, feeds
 * those rows to a recycling wrap-content list, and also fills the player's own stall grid. The
 * shown bag type in m_EType and the row list m_CurBagItemList are shared state, and RefreshBagList
 * rebuilds both together so that OnRenderWrapContent casts each cell to the type the list holds.
 * Bag switches come from the filter buttons or the Event_SelectAuctionBagByType event, and each
 * records the choice in AuctionManager.CacheAuctionBagType. Bag-change events re-render only when
 * they match the shown bag, and they keep the scroll position. Awake must run InitInspector before
 * the wrap helper is created, because the helper wraps the component bound there.
 */
using System.Collections;
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

public class NewWantSaleLogic : ComponentBase
{
    private GameObject m_BagRoot;
    private UIScrollView m_BagScrollView;
    /// <summary>
    /// Recycles a fixed set of row objects, each holding child cells that InitInspector gives an
    /// AuctionSaleItem.
    /// </summary>
    private UICustomWrapContent m_BagWrapContent;
    /// <summary>
    /// Drop-down that lists the three bag filters; while it is open its arrow sprite is turned to
    /// m_ArrowDown, and on closing it goes back to m_ArrowUp.
    /// </summary>
    private GameObject m_SelectBagPanel;
    private UISprite m_SelectBagArrow;
    private UILabel m_SelectBagLabel;
    private UIWrapContentHelper m_BagWrapContentHelper;
    /// <summary>
    /// UpdateMySaleItemList writes the stall fill into this label as "count/8".
    /// </summary>
    private UILabel m_StallCount;
    private UIScrollView m_StallScrollView;

    private UIGrid m_StallGrid;

    //上架物品列表
    private Transform m_StallGridTr;

    //交易
    private UIButton m_DealBtn;

    /// <summary>
    /// Filter button objects from slots 10 to 12; SetSelectState activates only the one that
    /// matches m_EType.
    /// </summary>
    private GameObject normalSelect;
    private GameObject benYuanSelect;
    private GameObject jieYuanSelect;

    /// <summary>
    /// Items per bag row. It is the chunk size used when building m_CurBagItemList and also the
    /// number of child cells OnRenderWrapContent expects under each row object.
    /// </summary>
    private const int AUCTION_COLUMNS = 3;

    /// <summary>
    /// Bag currently shown. It decides which item type OnRenderWrapContent casts each cell to, so
    /// it must match what m_CurBagItemList was built from.
    /// </summary>
    private EAuctionItemType m_EType;

    /// <summary>
    /// Rows of up to AUCTION_COLUMNS items, where every row but the last is full. The elements are
    /// CItem, WELTATROBenYuanItemUnit or WELTATROJieYuanItemUnit, depending on m_EType.
    /// </summary>
    private List<List<object>> m_CurBagItemList = new List<List<object>>();


    /// <summary>
    /// Binds fields to the inspector list by fixed slot. Slots 0 to 8 are the bag and stall
    /// widgets, 9 is the record button, 10 to 12 are the bag filters, and 13 and 14 open and close
    /// the filter panel. Reordering that list rebinds these fields without any error.
    /// </summary>
    private void InitInspector()
    {
        var attrList = GetAttrList();
        var m_lstGameObj = attrList.m_lstGameObj;

        m_BagRoot = m_lstGameObj[0];
        m_BagScrollView = m_lstGameObj[1].GetComponent<UIScrollView>();
        m_BagWrapContent = m_lstGameObj[2].GetComponent<UICustomWrapContent>();
        m_SelectBagPanel = m_lstGameObj[3];
        m_SelectBagArrow = m_lstGameObj[4].GetComponent<UISprite>();
        m_SelectBagLabel = m_lstGameObj[5].GetComponent<UILabel>();

        m_StallCount = m_lstGameObj[6].GetComponent<UILabel>();  //m_StallCount
        m_StallScrollView = m_lstGameObj[7].GetComponent<UIScrollView>(); //m_StallScrollView
        m_StallGrid = m_lstGameObj[8].GetComponent<UIGrid>();  //m_StallGrid
        m_StallGridTr = m_StallGrid.transform;  //m_StallGridTr

        normalSelect = m_lstGameObj[10];
        //背包筛选按钮点击
        normalSelect.GetComponent<UIButton>().onClick.Add(new EventDelegate(CommonBagBtnOnClick));

        benYuanSelect = m_lstGameObj[11];
        benYuanSelect.GetComponent<UIButton>().onClick.Add(new EventDelegate(BenYuanBtnOnClick));

        jieYuanSelect = m_lstGameObj[12];
        jieYuanSelect.GetComponent<UIButton>().onClick.Add(new EventDelegate(JieYuanBtnOnClick));

        //展开背包筛选面板
        m_lstGameObj[13].GetComponent<UIButton>().onClick.Add(new EventDelegate(ShowSelectBagPanel));
        m_lstGameObj[14].GetComponent<UIButton>().onClick.Add(new EventDelegate(CloseSelectBagPanel));

        m_DealBtn = m_lstGameObj[9].GetComponent<UIButton>();
        var callBack = new EventDelegate(DealBtnOnClick);
        // Clearing first means DealBtnOnClick is attached only once, even if this setup runs
        // again.
        m_DealBtn.onClick.Clear();
        m_DealBtn.onClick.Add(callBack);

        // Gives every cell under every row an AuctionSaleItem before any row is rendered, so the
        // render callback finds one on any recycled row.
        var bagWrapContent = m_BagWrapContent.transform;
        for (var i = 0; i < bagWrapContent.childCount; i++)
        {
            var trans = bagWrapContent.GetChild(i);
            for (int j = 0, imax = trans.childCount; j < imax; j++)
            {
                var item = trans.GetChild(j).gameObject;
                CheckAndAddComp<AuctionSaleItem>(item);
            }
        }
    }

    /// <summary>
    /// 面板对象完成的操作
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        // The helper wraps the component bound in InitInspector; it calls OnRenderWrapContent with
        // each row object and the data index that row now shows.
        m_BagWrapContentHelper = UIWrapContentHelper.Create(m_BagWrapContent);
        m_BagWrapContentHelper.OnRenderEvent = OnRenderWrapContent;

        // OnEnable is called here directly, so the first open loads the Normal bag and registers
        // the events right after setup.
        OnEnable();
    }

    public override void OnEnable()
    {
        // Each enable resets the view to the Normal bag at the top of its scroll and overwrites
        // the cached bag type, whatever bag was shown before.
        OpOpenWangSalePanel();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAuctionBackPack,
            UpdateCurBagByType);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMySaleItem,
            UpdateMySaleItemList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBenYuanBagList, UpdateBenYuanBagList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateJieYuanBagList, UpdateJieYuanBagList);
        // This is a generic registration that carries the chosen bag type; OnDisable detaches it
        // with the same type parameter and handler.
        CEventManager.Instance.RegisterEvent<EAuctionItemType>(EEventType.Event_SelectAuctionBagByType,
            SelectAuctionBagByType);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAuctionBackPack,
            UpdateCurBagByType);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMySaleItem,
            UpdateMySaleItemList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBenYuanBagList, UpdateBenYuanBagList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateJieYuanBagList, UpdateJieYuanBagList);
        CEventManager.Instance.UnRegisterEvent<EAuctionItemType>(EEventType.Event_SelectAuctionBagByType,
            SelectAuctionBagByType);
    }

    /// <summary>
    /// Fills the stall grid from AuctionData.UserStall in order: child i shows entry i, and
    /// children past the end of the list are reset. With 3 entries and 8 children, children 0 to 2
    /// are filled, 3 to 7 are reset, and the label reads "3/8". Entries beyond the child count are
    /// not shown.
    /// </summary>
    public void UpdateMySaleItemList()
    {
        var priceItems = GameManager.gameManager.AuctionManager.AuctionData.UserStall;
        if (priceItems != null && priceItems.Count > 0)
        {
            m_StallCount.text = priceItems.Count + "/8";
            for (var i = 0; i < m_StallGridTr.childCount; i++)
            {
                var item = m_StallGrid.GetChild(i).gameObject;
                var mySaleItem = CheckAndAddComp<NewMySaleItem>(item);
                if (i < priceItems.Count)
                {
                    mySaleItem.InitMySaleItem(priceItems[i]);
                }
                else
                {
                    mySaleItem.Reset();
                }
            }
        }
        else
        {
            // A null or empty stall takes this path and resets every child.
            m_StallCount.text = "0/8";
            for (var i = 0; i < m_StallGridTr.childCount; i++)
            {
                var item = m_StallGridTr.GetChild(i).gameObject;
                CheckAndAddComp<NewMySaleItem>(item).Reset();
            }
        }
    }

    /// <summary>
    /// Sets the opening state: Normal bag, scroll at the top, label showing the Normal bag text,
    /// and the choice cached in AuctionManager.
    /// </summary>
    private void OpOpenWangSalePanel()
    {
        RefreshBagList(EAuctionItemType.Normal);
        m_BagScrollView.ResetPosition();
        m_SelectBagLabel.text = StrDictionary.GetClientDictionaryString(1662114);
        GameManager.gameManager.AuctionManager.CacheAuctionBagType = EAuctionItemType.Normal;
    }

    /// <summary>
    /// Rebuilds the row list for eType and tells the helper how many rows exist. The scroll is
    /// reset first, so callers that want to keep their position save it beforehand and restore it
    /// afterwards. An unknown type leaves the list empty and shows no rows.
    /// </summary>
    private void RefreshBagList(EAuctionItemType eType)
    {
        m_BagWrapContentHelper.ResetScroll();
        m_CurBagItemList.Clear();
        m_EType = eType;
        switch (eType)
        {
            case EAuctionItemType.Normal: GetCommonBagList();
                break;
            case EAuctionItemType.BenYuan: GetBenYuanBagList();
                break;
            case EAuctionItemType.JieYuan: GetJieYuanBagList();
                break;
            default: break;
        }

        if (m_CurBagItemList.Count > 0)
        {
            m_BagWrapContentHelper.Refresh(m_CurBagItemList.Count);
        }
        else
        {
            m_BagWrapContentHelper.Refresh(0);
        }
    }

    /// <summary>
    /// Renders the row at nIndex into a recycled row object. Cells with data are shown and given
    /// their item through ChangeItem, while cells past the row's end or holding null are hidden. A
    /// row index past the list hides the whole row, and when the list is empty nothing is changed.
    /// </summary>
    private void OnRenderWrapContent(GameObject vObj, int nIndex)
    {
        if (vObj == null)
        {
            return;
        }

        if (m_CurBagItemList.Count > 0)
        {
            if (nIndex < m_CurBagItemList.Count)
            {
                vObj.SetActive(true);
                // The row object needs at least AUCTION_COLUMNS children, since its cells are read
                // as its first children by index.
                var list = m_CurBagItemList[nIndex];
                var trans = vObj.transform;
                for (int i = 0; i < AUCTION_COLUMNS; i++)
                {
                    var teamBagItemObj = trans.GetChild(i).gameObject;
                    if (i < list.Count)
                    {
                        object item = list[i];
                        if (item != null)
                        {
                            teamBagItemObj.SetActive(true);
                            switch (m_EType)
                            {
                                case EAuctionItemType.Normal:
                                    var cItem = item as CItem;
                                    var normalAuctionItem =
                                        CheckAndAddComp<AuctionSaleItem>(teamBagItemObj);
                                    normalAuctionItem.ChangeItem(cItem);
                                    break;
                                case EAuctionItemType.BenYuan:
                                    var cBenYuan = item as WELTATROBenYuanItemUnit;
                                    var benYuanAuctionItem =
                                        CheckAndAddComp<AuctionSaleItem>(teamBagItemObj);
                                    benYuanAuctionItem.ChangeItem(cBenYuan);
                                    break;
                                case EAuctionItemType.JieYuan:
                                    var cJieYuan = item as WELTATROJieYuanItemUnit;
                                    if (cJieYuan != null)
                                    {
                                        // Showing a JieYuan item here clears the IsNew flag on the
                                        // item object taken from the bag list.
                                        cJieYuan.IsNew = false;
                                    }

                                    var jieYuanAuctionItem =
                                        CheckAndAddComp<AuctionSaleItem>(teamBagItemObj);
                                    jieYuanAuctionItem.ChangeItem(cJieYuan);
                                    break;
                            }
                        }
                        else
                        {
                            teamBagItemObj.SetActive(false);
                        }
                    }
                    else
                    {
                        teamBagItemObj.SetActive(false);
                    }
                }

                return;
            }

            vObj.SetActive(false);
        }
    }

    //背包有变化后，根据当前背包类型刷新
    private void UpdateCurBagByType()
    {
        // Only the Normal bag reacts to this event; BenYuan and JieYuan have their own events. The
        // scroll position is saved before RefreshBagList resets it, and SpringPanel then eases the
        // view back to it with strength 10.
        if (m_EType == EAuctionItemType.Normal)
        {
            vPos = m_BagScrollView.transform.localPosition;
            RefreshBagList(m_EType);
            SpringPanel.Begin(m_BagScrollView.gameObject, vPos, 10f);
        }
    }

    /// <summary>
    /// 获取背包列表
    /// </summary>
    private void GetCommonBagList()
    {
        // Keeps the backpack items that pass IsCanAuction, in backpack order and unsorted, and
        // appends them to m_CurBagItemList in rows of AUCTION_COLUMNS. With 7 sellable items,
        // firstIndex is 2 and secondIndex is 1, which gives rows of items 0 to 2 and 3 to 5, plus
        // a last row holding item 6.
        var cacheList = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
        var canSaleList = new List<CItem>();
        for (var i = 0; i < cacheList.Count; i++)
        {
            if (IsCanAuction(cacheList[i]))
            {
                canSaleList.Add(cacheList[i]);
            }
        }

        var firstIndex = canSaleList.Count / AUCTION_COLUMNS;
        var secondIndex = canSaleList.Count % AUCTION_COLUMNS;
        for (var i = 0; i < firstIndex; i++)
        {
            var list = new List<object>();
            for (var j = 0; j < AUCTION_COLUMNS; j++)
            {
                list.Add(canSaleList[i * AUCTION_COLUMNS + j]);
            }

            m_CurBagItemList.Add(list);
        }

        // Leftover items form a short last row; when the count divides evenly, no partial row is
        // added.
        if (secondIndex > 0)
        {
            var list = new List<object>();
            for (var j = 0; j < secondIndex; j++)
            {
                list.Add(canSaleList[firstIndex * AUCTION_COLUMNS + j]);
            }

            m_CurBagItemList.Add(list);
        }
    }

    /// <summary>
    /// 获取本源背包列表
    /// </summary>
    private void GetBenYuanBagList()
    {
        // Builds rows the same way as GetCommonBagList, but first sorts the sellable BenYuan items
        // by BenYuanData.CompareTo through BenYuanItemCompare.
        var cacheList = GameManager.gameManager.PlayerDataPool.BenYuanData.BagList;
        var canSaleList = new List<WELTATROBenYuanItemUnit>();
        for (var i = 0; i < cacheList.Count; i++)
        {
            if (IsCanAuction(cacheList[i]))
            {
                canSaleList.Add(cacheList[i]);
            }
        }

        var benYuanCompare = new BenYuanItemCompare();
        canSaleList.Sort(benYuanCompare);
        var firstIndex = canSaleList.Count / AUCTION_COLUMNS;
        var secondIndex = canSaleList.Count % AUCTION_COLUMNS;
        for (var i = 0; i < firstIndex; i++)
        {
            var list = new List<object>();
            for (var j = 0; j < AUCTION_COLUMNS; j++)
            {
                list.Add(canSaleList[i * AUCTION_COLUMNS + j]);
            }

            m_CurBagItemList.Add(list);
        }

        if (secondIndex > 0)
        {
            var list = new List<object>();
            for (var j = 0; j < secondIndex; j++)
            {
                list.Add(canSaleList[firstIndex * AUCTION_COLUMNS + j]);
            }

            m_CurBagItemList.Add(list);
        }
    }

    /// <summary>
    /// 获取界源背包列表
    /// </summary>
    private void GetJieYuanBagList()
    {
        // Builds rows like GetBenYuanBagList, for JieYuan items, which are sorted through this
        // class's Compare method.
        var cacheList = GameManager.gameManager.PlayerDataPool.JieYuanData.BagList;
        var canSaleList = new List<WELTATROJieYuanItemUnit>();
        for (var i = 0; i < cacheList.Count; i++)
        {
            if (IsCanAuction(cacheList[i]))
            {
                canSaleList.Add(cacheList[i]);
            }
        }

        canSaleList.Sort(Compare);
        var firstIndex = canSaleList.Count / AUCTION_COLUMNS;
        var secondIndex = canSaleList.Count % AUCTION_COLUMNS;
        for (var i = 0; i < firstIndex; i++)
        {
            var list = new List<object>();
            for (var j = 0; j < AUCTION_COLUMNS; j++)
            {
                list.Add(canSaleList[i * AUCTION_COLUMNS + j]);
            }

            m_CurBagItemList.Add(list);
        }

        if (secondIndex > 0)
        {
            var list = new List<object>();
            for (var j = 0; j < secondIndex; j++)
            {
                list.Add(canSaleList[firstIndex * AUCTION_COLUMNS + j]);
            }

            m_CurBagItemList.Add(list);
        }
    }

    /// <summary>
    /// Adapts BenYuanData.CompareTo to IComparer so that List.Sort can use it.
    /// </summary>
    private class BenYuanItemCompare : IComparer<WELTATROBenYuanItemUnit>
    {
        public int Compare(WELTATROBenYuanItemUnit x, WELTATROBenYuanItemUnit y)
        {
            return GameManager.gameManager.PlayerDataPool.BenYuanData.CompareTo(x, y);
        }
    }

    /// <summary>
    /// 界源物品排序方法
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    public int Compare(WELTATROJieYuanItemUnit x, WELTATROJieYuanItemUnit y)
    {
        return GameManager.gameManager.PlayerDataPool.JieYuanData.CompareTo(x, y);
    }

    //选择背包类型
    private void SelectAuctionBagByType(EAuctionItemType eType)
    {
        // Switches the bag type from outside this panel. Unlike the filter buttons, it plays no
        // sound, does no unlock check and leaves the filter panel as it is. A type other than the
        // three known ones gets an empty list and keeps the old label text.
        m_EType = eType;
        RefreshBagList(m_EType);
        if (eType == EAuctionItemType.Normal)
            m_SelectBagLabel.text = StrDictionary.GetClientDictionaryString(1662114);
        else if (eType == EAuctionItemType.BenYuan)
            m_SelectBagLabel.text = StrDictionary.GetClientDictionaryString(1662115);
        else if (eType == EAuctionItemType.JieYuan)
            m_SelectBagLabel.text = StrDictionary.GetClientDictionaryString(1662116);

        GameManager.gameManager.AuctionManager.CacheAuctionBagType = eType;
    }

    //更新界源背包
    private void UpdateJieYuanBagList()
    {
        // Reacts only while JieYuan is the shown bag, and keeps the scroll position across the
        // rebuild as UpdateCurBagByType does.
        if (m_EType == EAuctionItemType.JieYuan)
        {
            vPos = m_BagScrollView.transform.localPosition;
            RefreshBagList(EAuctionItemType.JieYuan);
            SpringPanel.Begin(m_BagScrollView.gameObject, vPos, 10f);
        }
    }

    //更新本源背包
    private void UpdateBenYuanBagList()
    {
        if (m_EType == EAuctionItemType.BenYuan)
        {
            vPos = m_BagScrollView.transform.localPosition;
            RefreshBagList(EAuctionItemType.BenYuan);
            SpringPanel.Begin(m_BagScrollView.gameObject, vPos, 10f);
        }
    }

    /// <summary>
    /// Scroll position that the update handlers save before a rebuild and pass to SpringPanel
    /// afterwards.
    /// </summary>
    private Vector3 vPos;

    /// <summary>
    /// Waits until the end of the frame, then moves the bag root back to the local origin.
    /// </summary>
    private IEnumerator UpdateBag()
    {
        yield return new WaitForEndOfFrame();
        m_BagRoot.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// 普通物品能否上架
    /// </summary>
    /// <returns></returns>
    public bool IsCanAuction(CItem vItem)
    {
        // A backpack item is sellable only if its item table marks it as an auction item and it is
        // unbound. It is then accepted either when its ClassID is 4 or when it has a row in
        // Tab_AuctionItem. A bound auction item is rejected before either of these checks.
        if (vItem.GetCommonItemTab.IsAuctionItem)
        {
            if (vItem.BindFlag)
            {
                return false;
            }

            if (vItem.GetCommonItemTab.ClassID == 4)
            {
                return true;
            }

            var tabAuction = DataInstance<Tab_AuctionItem>.Instance.GetDataById(vItem.ItemId);
            if (tabAuction != null)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// A BenYuan unit is sellable only if its base row exists, Component is non-zero, it is
    /// unbound, its level is 0 and it has no experience. Any level or experience leaves it out.
    /// </summary>
    public bool IsCanAuction(WELTATROBenYuanItemUnit vItem)
    {
        var itemBase = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(vItem.Id);
        if (itemBase != null)
        {
            if (itemBase.Component == 0 || vItem.IsBind || vItem.Level != 0 || vItem.Exp > 0)
            {
                return false;
            }

            return true;
        }

        return false;
    }

    public bool IsCanAuction(WELTATROJieYuanItemUnit vItem)
    {
        // A missing Tab_JieYuanBase row makes the item unsellable.
        var itemBase = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vItem.Id);
        if (itemBase != null)
        {
            if (itemBase.Component == 0) //未分解无法上架
            {
                return false;
            }

            return true;
        }

        return false;
    }

    //查看交易记录
    public void DealBtnOnClick()
    {
        // Plays the click sound and asks AuctionManager for the deal records.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        GameManager.gameManager.AuctionManager.GetDealRecord();
    }

    //展开背包筛选面板
    public void ShowSelectBagPanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        m_SelectBagPanel.SetActive(true);
        m_SelectBagArrow.transform.localEulerAngles = m_ArrowDown;
    }

    /// <summary>
    /// Closing plays no sound, so the bag handlers can call it after playing their own click sound.
    /// </summary>
    public void CloseSelectBagPanel()
    {
        m_SelectBagPanel.SetActive(false);
        m_SelectBagArrow.transform.localEulerAngles = m_ArrowUp;
    }

    public void CommonBagBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        m_EType = EAuctionItemType.Normal;
        RefreshBagList(m_EType);
        m_SelectBagLabel.text = StrDictionary.GetClientDictionaryString(1662114);
        GameManager.gameManager.AuctionManager.CacheAuctionBagType = EAuctionItemType.Normal;
        CloseSelectBagPanel();
    }

    /// <summary>
    /// Switching to BenYuan requires the bit at index 175 of PlayerDataPool.FunctionOpen. The same
    /// id selects the Tab_FunctionBase row whose locked tip is shown. When the bag is locked, the
    /// panel closes and the current bag, label and cache stay unchanged.
    /// </summary>
    public void BenYuanBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        var isUnLock = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,
            175);
        if (!isUnLock)
        {
            var UnlockTab = DataInstance<Tab_FunctionBase>.Instance.GetDataById(175);
            if (UnlockTab != null)
            {
                MessageTipManager.ShowTips(UnlockTab.LockedTipsID);
            }

            CloseSelectBagPanel();

            return;
        }

        m_EType = EAuctionItemType.BenYuan;
        RefreshBagList(m_EType);
        m_SelectBagLabel.text = StrDictionary.GetClientDictionaryString(1662115);
        GameManager.gameManager.AuctionManager.CacheAuctionBagType = EAuctionItemType.BenYuan;
        CloseSelectBagPanel();
    }

    /// <summary>
    /// Does the same as BenYuanBtnOnClick, using id 190 for the JieYuan bag.
    /// </summary>
    public void JieYuanBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        var isUnLock = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,
            190);
        if (!isUnLock)
        {
            var UnlockTab = DataInstance<Tab_FunctionBase>.Instance.GetDataById(190);
            if (UnlockTab != null)
            {
                MessageTipManager.ShowTips(UnlockTab.LockedTipsID);
            }

            CloseSelectBagPanel();

            return;
        }

        m_EType = EAuctionItemType.JieYuan;
        RefreshBagList(m_EType);
        m_SelectBagLabel.text = StrDictionary.GetClientDictionaryString(1662116);
        GameManager.gameManager.AuctionManager.CacheAuctionBagType = EAuctionItemType.JieYuan;
        CloseSelectBagPanel();
    }

    /// <summary>
    /// Hides all three filter objects, then shows only the one matching m_EType; an unknown type
    /// leaves all of them hidden.
    /// </summary>
    private void SetSelectState()
    {
        normalSelect.SetActive(false);
        benYuanSelect.SetActive(false);
        jieYuanSelect.SetActive(false);
        switch (m_EType)
        {
            case EAuctionItemType.Normal:
                normalSelect.SetActive(true);
                break;
            case EAuctionItemType.BenYuan:
                benYuanSelect.SetActive(true);
                break;
            case EAuctionItemType.JieYuan:
                jieYuanSelect.SetActive(true);
                break;
        }
    }
    
    /// <summary>
    /// Z rotations for the filter arrow: 180 degrees while the panel is open and 0 when it is
    /// closed.
    /// </summary>
    private Vector3 m_ArrowDown = new Vector3(0f, 0f, 180f);
    private Vector3 m_ArrowUp = new Vector3(0f, 0f, 0f);
}
