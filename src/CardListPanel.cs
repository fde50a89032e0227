/*
 * Fills a scrolling grid with the cards of one star map section, reusing existing grid children
 * and cloning the item prefab only when more are needed. Cards with a red point come first, each
 * group sorted by quality and then id, both descending. The grid is padded with blank cells up to
 * eight. Each filled CardItem is kept in cardItemList so ClearCardItemList can unregister their
 * listeners.
 */
using Garrevex;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CardListPanel : ComponentBase
{
    GameObject m_cardItemPref;
    UIGrid m_grid;
    Transform m_gridTr;
    UIScrollView m_scrollView;

    // 配置表的奖励物品根
    GameObject itemRoot01;

    List<CardItem> cardItemList;

    private CardGameData m_cardGameData;

    public override void Awake()
    {
        if(null == itemRoot01)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        m_cardGameData = GameManager.gameManager.PlayerDataPool.CardGameData;
        cardItemList = new List<CardItem>();

        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList listPrepeb = GetAttrList();
        m_cardItemPref = listPrepeb.m_lstGameObj[0];
        m_grid = listPrepeb.m_lstGameObj[1].GetComponent<UIGrid>();
        m_gridTr = m_grid.transform;
        m_scrollView = listPrepeb.m_lstGameObj[2].GetComponent<UIScrollView>();
    }

    public void Init(Tab_StarmapSection tab)
    {
        List<ListCardInfo> paringList = new List<ListCardInfo>();
        List<ListCardInfo> notParingList = new List<ListCardInfo>();

        ListCardInfo card;
        // A section id with no entry in CCBChapterIdDict yields no cards, so the grid shows only
        // eight blank cells.
        if(DataOpt.CCBChapterIdDict.TryGetValue(tab.ID, out List<Tab_ChapterCardBase> ccbList))
        {
            for (int i = 0; i < ccbList.Count; i++)
            {
                if (m_cardGameData.CheckCardRedPointById(ccbList[i].ID))
                {
                    card = new ListCardInfo();
                    card.Id = ccbList[i].ID;
                    card.Quanlity = m_cardGameData.GetCardQuality(ccbList[i].ID);
                    paringList.Add(card);
                }
                else
                {
                    card = new ListCardInfo();
                    card.Id = ccbList[i].ID;
                    card.Quanlity = m_cardGameData.GetCardQuality(ccbList[i].ID);
                    notParingList.Add(card);
                }
            }
        }

        // For example, red-point cards with quality 3 and id 12, quality 3 and id 15, and quality
        // 1 and id 20 come out as 15, 12, 20, and the other group follows.
        paringList = paringList.OrderByDescending(card => card.Quanlity).ThenByDescending(card => card.Id).ToList();
        notParingList = notParingList.OrderByDescending(card => card.Quanlity).ThenByDescending(card => card.Id).ToList();

        paringList.AddRange(notParingList);

        // Every child is hidden first, and children beyond the ones reused below stay hidden.
        for (int i  = 0; i< m_gridTr.childCount; i++)
        {
            m_gridTr.GetChild(i).gameObject.SetActive(false);
        }

        for (int i = 0; i < paringList.Count; i++)
        {
            GameObject itemObj = null;
            if (i < m_gridTr.childCount)
            {
                itemObj = m_gridTr.GetChild(i).gameObject;
            }
            else
            {
                itemObj = NGUITools.AddChild(m_grid.gameObject, m_cardItemPref);
            }

            if (itemObj)
            {
                itemObj.SetActive(true);
                CardItem item = CheckAndAddComp<CardItem>(itemObj);
                item.Init(paringList[i].Id);
                cardItemList.Add(item);
            }
        }

        GameObject itemObjNull = null;
        // Padding covers the indices from the card count up to 7: three cards give five blanks,
        // while eight or more cards give none.
        for (int i = paringList.Count; i < 8; i++)
        {
            if (i < m_gridTr.childCount)
            {
                itemObjNull = m_gridTr.GetChild(i).gameObject;
            }
            else
            {
                itemObjNull = NGUITools.AddChild(m_grid.gameObject, m_cardItemPref);
            }

            itemObjNull.SetActive(true);
            CardItem item = CheckAndAddComp<CardItem>(itemObjNull);
            item.InitNullItem(true, i);
        }

        // Layout and scroll position are refreshed after the cells change.
        m_grid.Reposition();
        m_scrollView.ResetPosition();
    }

    public void ClearCardItemList()
    {
        if (null != cardItemList && cardItemList.Count > 0)
        {
            for(int i = 0; i < cardItemList.Count; i++)
            {
                // OnDestroy here only unregisters each item's update listener, and the objects
                // stay in the grid.
                cardItemList[i].OnDestroy();
            }

            cardItemList.Clear();
        }
    }
}
