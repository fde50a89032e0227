/*
 * Shows special notices from event requests in a fixed pool of SpecialTipItem children found under
 * "List". A request whose type is already showing does not open a second notice; for the mission
 * type the visible notice gets the new text instead. Otherwise the request takes the lowest free
 * slot index if a child is free, or goes into a wait queue. Children call RecycleItem when their
 * display time ends, which makes them free again.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.GlobeDefine;

public class SpecialMessageTips : ComponentBase
    {

    private List<SpecialTipItem> m_UsingList;
    private Queue<SpecialTipItem> m_AvailableQueue;
    private Queue<WaitItem> m_WaitQueue;

    public class WaitItem
        {
        public ESpecialMessageTipType TipType { get; set; }
        public string Params { get; set; }
        }

    /// <summary>
    /// Despite its name, this also overwrites the waiting entry's parameters when the type matches,
    /// so the newest text replaces the older one.
    /// </summary>
    private bool IsContains(ESpecialMessageTipType eType, string vParams)
        {
        var ie = m_WaitQueue.GetEnumerator();
        while (ie.MoveNext())
            {
            var item = ie.Current;
            if (item.TipType == eType)
                {
                item.Params = vParams;
                return true;
                }
            }
        return false;
        }

    public override void Awake()
        {
        InitAttr();
        OnEnable();
        }

    public override void OnEnable()
        {
        CEventManager.Instance.RegisterEvent<ESpecialMessageTipType, string>(EEventType.Event_ShowSpecialTipItem, ShowTip);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_DestinyHideOtherUI, SetState);
        }

    public override void OnDisable()
        {
        CEventManager.Instance.UnRegisterEvent<ESpecialMessageTipType, string>(EEventType.Event_ShowSpecialTipItem, ShowTip);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_DestinyHideOtherUI, SetState);
        }

    void InitAttr()
        {
        m_UsingList = new List<SpecialTipItem>();
        m_AvailableQueue = new Queue<SpecialTipItem>();
        m_WaitQueue = new Queue<WaitItem>();
        // The pool size is the number of children under "List"; each child gets a back-reference
        // to this object so it can return itself.
        var rootTransform = transform.Find("List");
        for (int i = 0; i < rootTransform.childCount; i++)
            {
            var item = rootTransform.GetChild(i);
            var tipItem = CheckAndAddComp<SpecialTipItem>(item.gameObject);
            tipItem.m_Logic = this;
            m_AvailableQueue.Enqueue(tipItem);
            }
        }

    public void ShowTip(ESpecialMessageTipType eType, string vParams)
        {
        if (m_UsingList.Count > 0)
            {
            for (int i = 0; i < m_UsingList.Count; i++)
                {
                var item = m_UsingList[i];
                if (item.TipType == eType)
                    {
                    if (item.TipType == ESpecialMessageTipType.Type_Mission)
                        {
                        item.ReInit(eType, vParams);
                        }
                    // Any other duplicate type is dropped while that type is visible.
                    return;
                    }
                }
            }

        if (m_AvailableQueue.Count > 0)
            {
            // The slot index is the lowest slot no visible notice holds;
            // with all free the first notice gets slot 0.
            int nIndex = 0;
            // For example, with slots 0 and 2 in use, the loop passes 0, stops at 1, and the new
            // notice takes slot 1.
            while (m_UsingList.Exists(vUsing => vUsing.Index == nIndex))
                {
                nIndex++;
                }
            SpecialTipItem tipItem = m_AvailableQueue.Dequeue();
            tipItem.Init(nIndex, eType, vParams);
            m_UsingList.Add(tipItem);
            }
        else
            {
            // With no free child, at most one waiting entry is kept per type.
            if (!IsContains(eType, vParams))
                {
                WaitItem item = new WaitItem ();
                item.TipType = eType;
                item.Params = vParams;
                m_WaitQueue.Enqueue(item);
                }
            }
        }

    public void RecycleItem(SpecialTipItem vItem)
        {
        m_UsingList.Remove(vItem);
        m_AvailableQueue.Enqueue(vItem);
        }

    void SetState(bool b)
        {
        // A true value hides the whole notice area, and false shows it again.
        this.gameObject.SetActive(!b);
        }
    }
