/*
 * Shows the items queued for automatic selling, their total sell price, and sends them to the
 * server as one sell request. It fills its list from the Event_InitTipSellItem event. The handler
 * is registered in Awake and OnEnable and removed in OnDisable and OnDestroy. Clicking an item
 * removes it from m_CacheList, plays a short shrink tween, and then hides its slot through a queue
 * of objects waiting for their tween to finish. The sell button sends the GUIDs of whatever is
 * still in m_CacheList and closes the panel.
 */
using Games.GlobeDefine;
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.Item;

public class TipSellItemUILogic : ComponentBase
{
    #region 基础参数
    private UIScrollView m_SellScrollView; //自动出售ScrollView
    private UIGrid m_SellGrid; //自动出售Grid
    private GameObject m_SellItemObj; //自动出售占位物体
    private UILabel m_SellPrice; //自动出售总价

    private GameObject m_CommonItemPrefab;
    private GameObject itemRoot01;
    /// <summary>
    /// Items that will be sold; it is both the data behind the visible slots and the source of the
    /// GUIDs sent by SellBtnOnClick.
    /// </summary>
    private List<CItem> m_CacheList;
    UICommonTitle m_title = null;

    /// <summary>
    /// Upper limit on the number of slots created in the grid.
    /// </summary>
    private  const int TOTAL_COUNT = 50;
    private  int m_nSellPrice;

    //动画队列
    Queue<GameObject> mTweenGoCache;

    /// <summary>
    /// Overwritten in Awake by Utils.GetBitNumOfItemShowTypeList(2102) before any item is drawn; it
    /// is passed to UIItemCtrl.ChangeItem.
    /// </summary>
    private int m_tipSellItemCtrlBitNum = 1048575;

    private void SetAttributes()
    {
        AttributeList tAttrList = GetAttrList();
        // Indices into the attribute list must match the prefab's setup: 0 scroll view, 1 grid, 2
        // slot template, 3 price label, 4 item prefab, 5 title.
        m_SellScrollView = tAttrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_SellGrid = tAttrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_SellItemObj = (tAttrList.m_lstGameObj[2]);
        m_SellPrice = tAttrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_CommonItemPrefab = tAttrList.m_lstGameObj[4];
        m_title = CheckAndAddComp<UICommonTitle>(tAttrList.m_lstGameObj[5]);
        m_title.Init((int)UIManager.EUIID.UI_TipSellItem,true,false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);
        mTweenGoCache = new Queue<GameObject>();

        tAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(SellBtnOnClick)); //出售按钮事件
        tAttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(GotoSetUIBtnOnClick)); //前往设置按钮事件
    }

    #endregion

    #region 初始化函数
    public override void Awake()
    {
        SetAttributes();

        // Slots taken by NGUITools.GetChild and hidden by HideChildren are kept under this extra
        // node.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        m_CacheList = new List<CItem>();
        m_nSellPrice = 0;
        m_tipSellItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList(2102);

        // Calling OnEnable here registers the event handler as soon as the fields above are ready.
        OnEnable();
    }

    #endregion
    #region Unity事件函数
    public override void
        OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<CItem>>(EEventType.Event_InitTipSellItem, InitTipSellItem);
    }

    public override void
        OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<CItem>>(EEventType.Event_InitTipSellItem, InitTipSellItem);
    }

    public override void OnDestroy()
    {
        // Unregisters the handler so the event manager no longer calls into a destroyed component.
        OnDisable();
    }

    #endregion

    #region UI数据更新函数

    /// <summary>
    /// 接收出售物品信息，刷新自动出售物品列表
    /// </summary>
    /// <param name="vList"></param>
    private void InitTipSellItem(List<CItem> vList)
    {
        // 根据物品品质排序，先排序第一优先级再排序第二优先级
        vList.Sort((x, y) => { return SellItemCompare(x, y); });
        // Each event appends to what is already cached. Only the incoming batch is sorted, so the
        // order holds within a batch.
        m_CacheList.AddRange(vList);

        // Every slot is hidden first; the loop below takes back only the slots it needs, so with 3
        // cached items only 3 slots end up shown.
        NGUITools.HideChildren(m_SellGrid, itemRoot01);
        int nCount = m_CacheList.Count;
        m_nSellPrice = 0;
        // At most TOTAL_COUNT (50) slots are shown. Cached items past index 49 get no slot, but
        // their price is still added and they stay in m_CacheList and are still sold.
        for (int i = 0; i < TOTAL_COUNT; i++)
        {
            // A slot is fetched on every pass, including passes where i >= nCount. Slots with no
            // item are not filled.
            var obj = NGUITools.GetChild(m_SellGrid.gameObject, itemRoot01, m_SellItemObj);
            if (i < nCount)
            {
                CItem item = m_CacheList[i];
                // A prefab instance already under the slot is reused; otherwise a fresh one is made.
                Transform oldItem = obj.transform.Find("Item");
                GameObject itemCtrl = oldItem != null ? oldItem.gameObject : UnityEngine.Object.Instantiate(m_CommonItemPrefab, obj.transform);
                itemCtrl.SetActive(true);
                itemCtrl.name = "Item";
                UIItemCtrl tItemCtrl = CheckAndAddComp<UIItemCtrl>(itemCtrl);
                // Only the first 50 cached items reach this point; with 60 cached, items 50 to 59
                // get no slot.
                tItemCtrl.ChangeItem(item, m_tipSellItemCtrlBitNum);
                tItemCtrl.SetSelect(false);


                TweenScale tw = itemCtrl.GetComponent<TweenScale>();
                if (null == tw)
                {
                    tw = itemCtrl.AddComponent<TweenScale>();
                }
                // The tween is configured but left disabled; CancleItem enables it when the item
                // is clicked.
                tw.enabled = false;
                tw.from = new Vector3(1.1f, 1.1f, 1.1f);
                tw.to = Vector3.one;
                tw.duration = 0.15f;

                // Replaces any earlier click handler on a reused slot, so each item has exactly
                // one cancel handler.
                UIEventListener.Get(tItemCtrl.gameObject).onClick = CancleItem;
            }
        }
        // The total is rebuilt from zero over the whole cached list on each refresh.
        for (int i = 0; i < nCount; i++)
        {
            m_nSellPrice += m_CacheList[i].GetCommonItemTab.SellPrice;
        }

        UpdateSellPrice();
        m_SellGrid.Reposition();
        m_SellScrollView.ResetPosition();
    }

    /// <summary>
    /// 按优先顺序排序接口
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    public int SellItemCompare(CItem x, CItem y)
    {
        // Sorts in ascending quality; ties are broken by the equip table's Component value.
        // Example: quality 2 vs 3 gives -1, so the quality 2 item goes first.
        if (x.GetQuality() == y.GetQuality())
        {
            return x.GetEquipAttrTab.Component - y.GetEquipAttrTab.Component;
        }
        return x.GetQuality() - y.GetQuality();
    }

    /// <summary>
    /// 取消自动出售物品，点击物品后移出自动出售列表
    /// </summary>
    /// <param name="vObj"></param>
    public void CancleItem(GameObject vObj)
    {
        UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(vObj);

        var tw = vObj.transform.GetComponent<TweenScale>();
        // Clearing the click handler at once stops a second click from enqueuing the same object
        // twice while it animates.
        UIEventListener.Get(vObj).onClick = null;
        mTweenGoCache.Enqueue(vObj);
        // RecyeleItem dequeues in FIFO order, which pairs each finishing tween with the earliest
        // object still queued.
        tw.SetOnFinished(RecyeleItem);
        tw.enabled = true;

        itemCtrl.SetSelect(true);
        // Only the data list shrinks here; the slot stays visible until its tween ends, and the
        // grid is not repositioned.
        m_CacheList.Remove(itemCtrl.Item);
        // 刷新售价
        int nPrice = 0;
        // Recomputed from the remaining items rather than subtracted. Example: prices 10, 20, 30
        // with the 20 item removed give 40.
        for (int i = 0; i < m_CacheList.Count; i++)
        {
            nPrice += m_CacheList[i].GetCommonItemTab.SellPrice;
        }
        m_nSellPrice = nPrice;
        UpdateSellPrice();
    }

    //回收元素
    public void RecyeleItem()
    {
        // Does nothing when the queue is empty or was never created.
        if (mTweenGoCache == null || mTweenGoCache.Count <= 0)
        {
            return;
        }

        var itemObj = mTweenGoCache.Dequeue();
        if (itemObj != null)
        {
            itemObj.SetActive(false);
        }
    }

    /// <summary>
    /// 刷新出售总价
    /// </summary>
    private void UpdateSellPrice()
    {
        m_SellPrice.text = m_nSellPrice.ToString();
    }
    #endregion


    #region 按钮交互事件

    /// <summary>
    /// 关闭TIP面板
    /// </summary>
    public void CloseUIBtnOnClick()
    {
        UIManager.CloseUI((int)UIManager.EUIID.UI_TipSellItem);
    }

    /// <summary>
    /// 前往设置按钮交互事件
    /// </summary>
    public void GotoSetUIBtnOnClick()
    {
        CloseUIBtnOnClick();
        // This panel is closed first; Event_GotoAutoSellSet is fired only from the ShowUI
        // callback, after the settings UI has been shown.
        UIManager.ShowUI((int)UIManager.EUIID.UI_AutoSellSet, (bool bSync, System.Object[] vParams) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_GotoAutoSellSet);
        });
    }

    /// <summary>
    /// 出售按钮交互事件
    /// </summary>
    public void SellBtnOnClick()
    {
        // With nothing to sell, the panel stays open and no message is sent.
        if(m_CacheList.Count == 0)
        {
            return;
        }
        List<long> itemGuidList = new List<long>();
        for (int i = 0; i < m_CacheList.Count; ++i)
        {
            itemGuidList.Add(m_CacheList[i].ItemGuid);
        }

        CG_ShopSell_Ask msg = new CG_ShopSell_Ask();
        // Request type stays as given.
        msg.Type = 1;
        msg.ItemGuids.AddRange(itemGuidList);
        NetworkSystem.Instance.SendMessage(msg);
        // The panel closes right after sending, without waiting for a server reply.
        CloseUIBtnOnClick();
    }
    #endregion
}
