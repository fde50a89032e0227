/*
 * Asks the server for the drop-notice list and listens for the event that delivers it. Awake
 * caches the scroll view, grid and item template, then calls OnEnable, which sends the request and
 * registers the handler; OnDisable removes the handler. Each event rebuilds the grid: earlier
 * entries are hidden, then top notices and then common notices are shown, each list read from its
 * last element to its first. A single running index is passed to every item.
 */
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

public class NoticeUILogic : ComponentBase
{
    private UIScrollView m_NoticeScrollView;                //通知滚动列表
    private UIGrid m_NoticeGrid;                            //宽度为1的Grid

    /// <summary>
    /// Item template, taken from the first entry of the attribute list and cloned into the grid by
    /// NGUITools.GetChild.
    /// </summary>
    private GameObject m_DropNocticItemObj;            //Item

    //GameObject
    private GameObject itemRoot01;
    public override void Awake()
    {
        InitAttribute();
        OnEnable();
    }

    private void InitAttribute()
    {
        m_NoticeScrollView = transform.Find("List/Scroll View").GetComponent<UIScrollView>();
        m_NoticeGrid = transform.Find("List/Scroll View/Grid").GetComponent<UIGrid>();

        m_DropNocticItemObj = GetAttrList().m_lstGameObj[0];

        // The extra node is created only once, so repeated InitAttribute calls keep the same root
        // for HideChildren and GetChild.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
    }

    public override void OnEnable()
    {
        SendMessage();
        CEventManager.Instance.RegisterEvent<List<DropItemNotice>, List<DropItemNotice>>(EEventType.Event_UpdateDropNoticeList, UpdateDropNoticeList);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<DropItemNotice>, List<DropItemNotice>>(EEventType.Event_UpdateDropNoticeList, UpdateDropNoticeList);
    }

    private void SendMessage()
    {
        CG_DropNotice_Ask ask = new CG_DropNotice_Ask();
        ask.AskType = 0;
        NetworkSystem.Instance.SendMessage(ask);
    }

    private void UpdateDropNoticeList(List<DropItemNotice> vTopList, List<DropItemNotice> vCommonList)
    {

        NGUITools.HideChildren(m_NoticeGrid, itemRoot01);
        // The index keeps counting across both lists. For example, 2 top and 3 common notices give
        // vTopList[1], vTopList[0] indexes 0 and 1, and common entries indexes 2 to 4.
        int nIndex = 0;
        if (vTopList.Count > 0)
        {
            for (int i = vTopList.Count - 1; i >= 0; i--)
            {
                GameObject itemGo = NGUITools.GetChild(m_NoticeGrid.gameObject, itemRoot01, m_DropNocticItemObj);
                DropNoticeItem item = CheckAndAddComp<DropNoticeItem>(itemGo);
                // The flag is true for top-list entries and false for common ones.
                item.InitNotice(vTopList[i], true, nIndex);
                nIndex++;
            }
        }
        if (vCommonList.Count > 0)
        {
            for (int i = vCommonList.Count - 1; i >= 0; i--)
            {
                GameObject itemGo = NGUITools.GetChild(m_NoticeGrid.gameObject, itemRoot01, m_DropNocticItemObj);
                DropNoticeItem item = CheckAndAddComp<DropNoticeItem>(itemGo);
                item.InitNotice(vCommonList[i], false, nIndex);
                nIndex++;
            }
        }
        // Lay out the grid only after every item is filled, then scroll back to the start.
        m_NoticeGrid.Reposition();
        m_NoticeScrollView.ResetPosition();
    }
}
