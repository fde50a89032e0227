/*
 * Shows the couple shop. It plays an opening animation and lists the shop entries from the
 * player's marriage data, sorted so that entries still buyable come first. While the panel is
 * enabled, the list is rebuilt whenever the shop update event fires. The first fill clones a
 * hidden template row into the grid, and later fills reuse the grid's children in order. Awake
 * binds the widgets, fills the list and calls OnEnable, which replays the tweens and registers the
 * listener.
 */
using UnityEngine;
using Garrevex;
using System.Collections.Generic;

public class MarryShop : ComponentBase
{   
    #region 组件属性
    private GameObject m_ShopItem;
    private UIGrid m_Gird;
    public UILabel m_TimeLabel;
    private TweenScale m_TweenScale;
    private TweenPosition m_LeftTweenPos;
    private TweenAlpha  m_LeftTweenAlpha;
    private TweenPosition m_RightTweenPos;
    private TweenAlpha m_RightTweenAlpha;
    #endregion

    public struct ShopItem
    {
        public MarryShopItemData vData;
        public int nState; //1 已购买完  0 可以购买
        public int nCompTimes;
    }

    public override void Awake()
    {
        InitAttr();
        InitShopItemList();
        OnEnable();
    }

    private void InitAttr() 
    {
        AttributeList vList = GetAttrList();
        m_Gird = vList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ShopItem = vList.m_lstGameObj[1];
        m_TweenScale = vList.m_lstGameObj[2].GetComponent<TweenScale>();

        m_LeftTweenPos = vList.m_lstGameObj[3].GetComponent<TweenPosition>();
        m_LeftTweenAlpha = vList.m_lstGameObj[3].GetComponent<TweenAlpha>();

        m_RightTweenPos = vList.m_lstGameObj[4].GetComponent<TweenPosition>();
        m_RightTweenAlpha = vList.m_lstGameObj[4].GetComponent<TweenAlpha>();
        m_TimeLabel = vList.m_lstLabel[0];
        m_ShopItem.SetActive(false);
        vList.m_lstUIButton[0].onClick.Add(new EventDelegate(ClosePanel));
    }

    private void PlayInitTween()
    {
        // Each tween is rewound before it plays, so every enable replays the full animation from
        // the start.
        m_TweenScale.ResetToBeginning();
        m_TweenScale.PlayForward();

        m_LeftTweenPos.ResetToBeginning();
        m_LeftTweenPos.PlayForward();
        m_LeftTweenAlpha.ResetToBeginning();
        m_LeftTweenAlpha.PlayForward();

        m_RightTweenPos.ResetToBeginning();
        m_RightTweenPos.PlayForward();
        m_RightTweenAlpha.ResetToBeginning();
        m_RightTweenAlpha.PlayForward();
    }

    public override void OnEnable()
    {
        PlayInitTween();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMarryShopItemList, InitShopItemList);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMarryShopItemList, InitShopItemList);
    }

    private void InitShopItemList() 
    {
        var vAllList =  GameManager.gameManager.PlayerDataPool.MarryBaseData.ShopDataList;
        Transform trans = m_Gird.transform;
        // An empty grid means this is the first fill, so rows are cloned from the template.
        // Otherwise existing children are reused by position, which needs the entry count not to
        // exceed the child count.
        bool bInit = trans.childCount == 0;
        List<ShopItem> vList = new List<ShopItem>();
        for (int i = 0; i < vAllList.Count; i++)
        {
            ShopItem item = new ShopItem();
            item.vData = vAllList[i];
            // An entry stays buyable while its Count is below SunCount. Count 2 with SunCount 3
            // gives 0 (buyable); Count 3 gives 1.
            item.nState = vAllList[i].Count < vAllList[i].SunCount ? 0 : 1;
            vList.Add(item);
        }
        //进行排序
        vList.Sort(SortShopItemList);
        for (int j = 0; j < vList.Count; j++)
        {
            GameObject vItem = null;
            if (bInit)
            {
                vItem = GameObject.Instantiate(m_ShopItem, m_Gird.transform);
                vItem.gameObject.SetActive(true);
            }
            else
            {
                vItem = trans.GetChild(j).gameObject;
            }
            var vPage = CheckAndAddComp<MarryShopItem>(vItem.gameObject);
            vPage.InitItem(vList[j].vData);
        }
    }

    /// <summary>
    /// Sorts by state first, so buyable entries (0) come before sold-out ones (1), then by
    /// ascending TabId within a state. The pairs (1, tab 2), (0, tab 5), (0, tab 3) sort to (0, 3),
    /// (0, 5), (1, 2).
    /// </summary>
    private int SortShopItemList(ShopItem x, ShopItem y) 
    {   
        if (x.nState == y.nState)
        {
            return x.vData.TabId - y.vData.TabId;
        }
        return x.nState - y.nState;
    }

    private void ClosePanel() 
    {
        SetRootObjActive(false);
    }
}
