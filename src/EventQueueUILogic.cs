using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The event bar of the main UI: one EventItem icon per pending prompt in
/// FuncEventManager.CurEventList, in list order. Each frame it moves the prompts queued in
/// FuncEventManager's cache (AddCacheEventQueue) on into the current list. It rebuilds when a
/// prompt is added or updated (Event_UpdateCurEvent) and removes a prompt when asked for its type
/// (Event_FindEventUnit).
/// </summary>
public class EventQueueUILogic : ComponentBase
{
    private GameObject m_ItemPrefab;
    private readonly List<EventItem> m_Items = new List<EventItem>();

    /// <summary>
    /// The icon template is the "EventItem" child; the icons place themselves by index.
    /// </summary>
    public override void Awake()
    {
        base.Awake();
        Transform prefab = transform.Find("EventItem");
        m_ItemPrefab = prefab != null ? prefab.gameObject : null;
        if (m_ItemPrefab != null)
        {
            m_ItemPrefab.SetActive(false);
        }
        OnEnable();
        Refresh();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void Update()
    {
        FuncEventManager events = GameManager.gameManager.FuncEventManager;
        while (events.CacheEventQueue.Count > 0)
        {
            EventUnit unit = events.CacheEventQueue.Dequeue();
            events.CurEventList.Add(unit);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateCurEvent, unit);
        }
    }

    public override void OnEnable()
    {
        CEventManager.Instance.UnRegisterEvent<EventUnit>(EEventType.Event_UpdateCurEvent, OnUpdateCurEvent);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_FindEventUnit, OnFindEventUnit);
        CEventManager.Instance.RegisterEvent<EventUnit>(EEventType.Event_UpdateCurEvent, OnUpdateCurEvent);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_FindEventUnit, OnFindEventUnit);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<EventUnit>(EEventType.Event_UpdateCurEvent, OnUpdateCurEvent);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_FindEventUnit, OnFindEventUnit);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void OnUpdateCurEvent(EventUnit vData)
    {
        Refresh();
    }

    /// <summary>
    /// A prompt of type nType is done (timed out or handled): it leaves the list and the bar.
    /// </summary>
    private void OnFindEventUnit(int nType)
    {
        GameManager.gameManager.FuncEventManager.RemoveCurList(nType);
        Refresh();
    }

    private void Refresh()
    {
        if (m_ItemPrefab == null || GameManager.gameManager.FuncEventManager == null)
        {
            return;
        }
        List<EventUnit> list = GameManager.gameManager.FuncEventManager.CurEventList;
        for (int i = 0; i < list.Count; i++)
        {
            bool bNew = i >= m_Items.Count;
            if (bNew)
            {
                GameObject go = NGUITools.AddChild(gameObject, m_ItemPrefab);
                go.SetActive(true);
                m_Items.Add(CheckAndAddComp<EventItem>(go));
            }
            bool bChanged = m_Items[i].EventData != list[i];
            m_Items[i].InitItem(list[i], i);
            if (bNew || bChanged)
            {
                m_Items[i].StartMove();
            }
        }
        // Icons past the list end are parked hidden (index -1) for reuse.
        for (int i = list.Count; i < m_Items.Count; i++)
        {
            m_Items[i].UpdateIndex(-1);
        }
    }
}
