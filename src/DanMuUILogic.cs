/*
 * Shows three lanes of scrolling chat messages, one per king NPC, reusing a fixed set of moving
 * items in each lane. Awake gathers each lane's child items into a free pool and hooks each item's
 * TweenPosition finish so the item goes back into that pool. Messages arrive in bulk through
 * GetAllDanMu or one at a time through UpdateDanMu, and each is routed to a lane by the sender
 * king's guid. The first message for a lane starts a repeating timer, and each tick fills a random
 * free item with the next message and plays its tween.
 */
using Games.LogicObj;
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;

public class DanMuUILogic : ComponentBase
{
    /// <summary>
    /// Per-lane flags that let each lane's timer be created only once. They are cleared when the
    /// timer starts and are never set back to true here.
    /// </summary>
    private bool m_bIsFirst_King1 = true;
    private bool m_bIsFirst_King2 = true;
    private bool m_bIsFirst_King3 = true;

    private GameObject m_King1Root;
    private GameObject m_King2Root;
    private GameObject m_King3Root;

    /// <summary>
    /// Free pools holding the items that are not moving. An item is removed when a tick launches it
    /// and is added back when its tween finishes.
    /// </summary>
    private List<Transform> m_King1List;
    private List<Transform> m_King2List;
    private List<Transform> m_King3List;

    /// <summary>
    /// Per-lane message queues, read in order by the matching nKing counter, which holds the index
    /// of the next message to show.
    /// </summary>
    private List<string> m_King1MsgList;
    private List<string> m_King2MsgList;
    private List<string> m_King3MsgList;
    private int nKing1Count;
    private int nKing2Count;
    private int nKing3Count;

    /// <summary>
    /// Ids returned by CreateAndAddTimer for each lane's repeating timer; each stays -1 until its
    /// timer is created.
    /// </summary>
    private int nTimeId1 = -1;
    private int nTimeId2 = -1;
    private int nTimeId3 = -1;

    /// <summary>
    /// Expects the attribute list to hold the three lane roots at indices 0, 1 and 2. Every direct
    /// child of a root becomes one reusable item in that lane.
    /// </summary>
    public override void Awake()
    {
        var mAttriList = GetAttrList();
        m_King1Root = mAttriList.m_lstGameObj[0];
        m_King2Root = mAttriList.m_lstGameObj[1];
        m_King3Root = mAttriList.m_lstGameObj[2];

        m_King1List = new List<Transform>();
        m_King2List = new List<Transform>();
        m_King3List = new List<Transform>();

        m_King1MsgList = new List<string>();
        m_King2MsgList = new List<string>();
        m_King3MsgList = new List<string>();

        TweenPosition tween = null;
        // tf is declared inside the loop body, so each finish callback captures its own item
        // rather than the last one.
        for (int i = 0; i < m_King1Root.transform.childCount; i++)
        {
            var tf = m_King1Root.transform.GetChild(i);
            m_King1List.Add(tf);
            tween = tf.GetComponent<TweenPosition>();
            if (null != tween)
            {
                // Clearing first leaves only this callback on the tween, so the item's return to
                // the pool is not stacked with earlier handlers.
                tween.onFinished.Clear();
                tween.AddOnFinished(() =>
                {
                    if (null != tf)
                    {
                        King1TweenEnd(tf);
                    }
                    return;
                });
            }
        }
        for (int i = 0; i < m_King2Root.transform.childCount; i++)
        {
            var tf = m_King2Root.transform.GetChild(i);
            m_King2List.Add(tf);
            tween = tf.GetComponent<TweenPosition>();
            if (null != tween)
            {
                tween.onFinished.Clear();
                tween.AddOnFinished(() =>
                {
                    if (null != tf)
                    {
                        King2TweenEnd(tf);
                    }
                    return;
                });
            }
        }
        for (int i = 0; i < m_King3Root.transform.childCount; i++)
        {
            var tf = m_King3Root.transform.GetChild(i);
            m_King3List.Add(tf);
            tween = tf.GetComponent<TweenPosition>();
            if (null != tween)
            {
                tween.onFinished.Clear();
                tween.AddOnFinished(() =>
                {
                    if (null != tf)
                    {
                        King3TweenEnd(tf);
                    }
                    return;
                });
            }
        }
        // Runs the same mask and event registration as OnEnable, once the pools and queues exist,
        // because the handlers write into them.
        OnEnable();
    }

    public override void OnEnable()
    {
        // The mask for UI path 300 and both event handlers added here are paired with the removals
        // in OnDisable.
        UIManager.AddMask(UIPathData.GetUIPathData(300));
        CEventManager.Instance.RegisterEvent(EEventType.Event_GetAllDanMu, GetAllDanMu);
        CEventManager.Instance.RegisterEvent<long, string>(EEventType.Event_UpdateDanMu, UpdateDanMu);
    }

    public override void OnDisable()
    {
        UIManager.RemoveMask(UIPathData.GetUIPathData(300));
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GetAllDanMu, GetAllDanMu);
        CEventManager.Instance.UnRegisterEvent<long, string>(EEventType.Event_UpdateDanMu, UpdateDanMu);
    }

    /// <summary>
    /// Runs when an item's tween finishes. It puts x back to 0 and keeps y so the item stays on its
    /// row, rewinds the tween and returns the item to the free pool. King2TweenEnd and
    /// King3TweenEnd do the same for their lanes.
    /// </summary>
    public void King1TweenEnd(Transform vTf)
    {
        if (null != vTf)
        {
            var pos = new Vector3(0, vTf.localPosition.y, 0);
            vTf.localPosition = pos;
            vTf.GetComponent<TweenPosition>().ResetToBeginning();
            m_King1List.Add(vTf);
        }
    }

    public void King2TweenEnd(Transform vTf)
    {
        var pos = new Vector3(0, vTf.localPosition.y, 0);
        vTf.localPosition = pos;
        vTf.GetComponent<TweenPosition>().ResetToBeginning();
        m_King2List.Add(vTf);
    }

    public void King3TweenEnd(Transform vTf)
    {
        var pos = new Vector3(0, vTf.localPosition.y, 0);
        vTf.localPosition = pos;
        vTf.GetComponent<TweenPosition>().ResetToBeginning();
        m_King3List.Add(vTf);
    }

    /// <summary>
    /// Timer tick for lane 1. While the counter is below the queue length and an item is free, it
    /// shows one message and advances. If no item is free, the counter stays and the same message
    /// is tried on the next tick. When the counter reaches the queue length, the tick only resets
    /// it to 0: with 3 messages, ticks show 0, 1 and 2, then reset, then show 0 again.
    /// </summary>
    private void King1DanMuStart(System.Object obj)
    {
        if (nKing1Count < m_King1MsgList.Count)
        {
            if (m_King1List.Count != 0)
            {
                // The item leaves the pool before it moves, so it cannot be picked again until
                // King1TweenEnd adds it back.
                var index = RandomHelper.Instance.Range(0, m_King1List.Count);
                var tf = m_King1List[index];
                m_King1List.RemoveAt(index);
                // GetKingName can return null, in which case the label reads only "To ".
                var name = GetKingName(0);
                tf.Find("KingName").GetComponent<UILabel>().text = "To " + name;
                tf.Find("Message").GetComponent<UILabel>().text = m_King1MsgList[nKing1Count];
                var tpos = tf.GetComponent<TweenPosition>();
                tpos.enabled = true;
                tpos.PlayForward();
                nKing1Count++;
            }
        }
        else
        {
            nKing1Count = 0;
        }
    }

    /// <summary>
    /// Same as King1DanMuStart for lane 2, using king index 1.
    /// </summary>
    private void King2DanMuStart(System.Object obj)
    {
        if (nKing2Count < m_King2MsgList.Count)
        {
            if (m_King2List.Count != 0)
            {
                var index = RandomHelper.Instance.Range(0, m_King2List.Count);
                var tf = m_King2List[index];
                m_King2List.RemoveAt(index);
                var name = GetKingName(1);
                tf.Find("KingName").GetComponent<UILabel>().text = "To " + name;
                tf.Find("Message").GetComponent<UILabel>().text = m_King2MsgList[nKing2Count];
                var tpos = tf.GetComponent<TweenPosition>();
                tpos.enabled = true;
                tpos.PlayForward();
                nKing2Count++;
            }
        }
        else
        {
            nKing2Count = 0;
        }
    }

    /// <summary>
    /// Lane 3 counterpart, using king index 2.
    /// </summary>
    private void King3DanMuStart(System.Object obj)
    {
        if (nKing3Count < m_King3MsgList.Count)
        {
            if (m_King3List.Count != 0)
            {
                var index = RandomHelper.Instance.Range(0, m_King3List.Count);
                var tf = m_King3List[index];
                m_King3List.RemoveAt(index);
                var name = GetKingName(2);
                tf.Find("KingName").GetComponent<UILabel>().text = "To " + name;
                tf.Find("Message").GetComponent<UILabel>().text = m_King3MsgList[nKing3Count];
                var tpos = tf.GetComponent<TweenPosition>();
                tpos.enabled = true;
                tpos.PlayForward();
            }
            nKing3Count++;
        }
        else
        {
            nKing3Count = 0;
        }
    }

    /// <summary>
    /// Bulk load. ChatManager returns messages grouped by king guid, and GetKingIndex routes each
    /// group to a lane, where it is appended to what the lane already holds. Groups whose guid maps
    /// to -1 or to no case are dropped. A lane's timer then starts only if the lane has messages
    /// and its timer has not been started before.
    /// </summary>
    private void GetAllDanMu()
    {
        var dict = GameManager.gameManager.ChatManager.GetAllKingMsg();
        foreach (var key in dict.Keys)
        {
            var index = GetKingIndex(key);
            var msg = dict[key];
            switch (index)
            {
                case 0:
                    for (int i = 0; i < msg.Count; i++)
                    {
                        m_King1MsgList.Add(msg[i].Message);

                    }
                    break;
                case 1:
                    for (int i = 0; i < msg.Count; i++)
                    {
                        m_King2MsgList.Add(msg[i].Message);
                    }
                    break;
                case 2:
                    for (int i = 0; i < msg.Count; i++)
                    {
                        m_King3MsgList.Add(msg[i].Message);

                    }
                    break;
            }
        }

        if (m_King1MsgList.Count > 0 && m_bIsFirst_King1)
        {
            // The three lanes use the same 1.5 and differ only in their first argument: 0, 0.5 and
            // 1.
            nTimeId1 = CreateAndAddTimer(0f, 1.5f, -1, false, King1DanMuStart);
            m_bIsFirst_King1 = false;
        }
        if (m_King2MsgList.Count > 0 && m_bIsFirst_King2)
        {
            nTimeId2 = CreateAndAddTimer(0.5f, 1.5f, -1, false, King2DanMuStart);
            m_bIsFirst_King2 = false;
        }
        if (m_King3MsgList.Count > 0 && m_bIsFirst_King3)
        {
            nTimeId3 = CreateAndAddTimer(1f, 1.5f, -1, false, King3DanMuStart);
            m_bIsFirst_King3 = false;
        }
    }

    /// <summary>
    /// Handles a live message for one king. The lane's timer starts on its first message even when
    /// that message arrives here rather than through GetAllDanMu. The queue is capped at 20 by
    /// dropping the oldest entry after adding, so the 21st message removes entry 0 and leaves 20.
    /// </summary>
    private void UpdateDanMu(long lGuid, string vMessage)
    {
        var index = GetKingIndex(lGuid);
        switch (index)
        {
            case 0:
                m_King1MsgList.Add(vMessage);
                if (m_bIsFirst_King1)
                {
                    nTimeId1 = CreateAndAddTimer(0f, 1.5f, -1, false, King1DanMuStart);
                    m_bIsFirst_King1 = false;
                }
                if (m_King1MsgList.Count > 20)
                {
                    m_King1MsgList.RemoveAt(0);
                }
                break;
            case 1:
                m_King2MsgList.Add(vMessage);
                if (m_bIsFirst_King2)
                {
                    nTimeId2 = CreateAndAddTimer(0.5f, 1.5f, -1, false, King2DanMuStart);
                    m_bIsFirst_King2 = false;
                }
                if (m_King2MsgList.Count > 20)
                {
                    m_King2MsgList.RemoveAt(0);
                }
                break;
            case 2:
                m_King3MsgList.Add(vMessage);
                if (m_bIsFirst_King3)
                {
                    nTimeId3 = CreateAndAddTimer(1f, 1.5f, -1, false, King3DanMuStart);
                    m_bIsFirst_King3 = false;
                }
                if (m_King3MsgList.Count > 20)
                {
                    m_King3MsgList.RemoveAt(0);
                }
                break;
        }
    }

    /// <summary>
    /// Finds the lane for a king guid: the king NPC whose avatar guid matches gives RoleBaseId %
    /// 10, so 1002 gives 2. The loop does not stop at a match, so the last matching NPC wins. The
    /// result is -1 when no king with that guid is present.
    /// </summary>
    private int GetKingIndex(long lGuid)
    {
        var Lst = Singleton<ObjManager>.Instance.FindNpcLstByType(NPCType.NPCType_King);
        int index = -1;
        for (int i = 0; i < Lst.Count; i++)
        {
            var npc = Lst[i];
            if (npc.m_KingAvatarData != null)
            {
                if (npc.m_KingAvatarData.Guid == lGuid)
                {
                    index = npc.RoleBaseId % 10;
                }
            }
        }
        // The list goes back to the pool here, so it is not used after this call; the result has
        // already been copied out.
        MyListPool<Games.LogicObj.Obj_NPC>.Recycle(Lst);
        return index;
    }

    /// <summary>
    /// Reverse of GetKingIndex. Returns the avatar name of the first king whose RoleBaseId % 10
    /// equals nIndex, or null when none matches.
    /// </summary>
    private string GetKingName(int nIndex)
    {
        var Lst = Singleton<ObjManager>.Instance.FindNpcLstByType(NPCType.NPCType_King);
        string name = null;
        for (int i = 0; i < Lst.Count; i++)
        {
            var npc = Lst[i];
            if (npc.m_KingAvatarData != null)
            {
                if (npc.RoleBaseId % 10 == nIndex)
                {
                    name = npc.m_KingAvatarData.Name;
                    break;
                }
            }
        }
        MyListPool<Games.LogicObj.Obj_NPC>.Recycle(Lst);
        return name;
    }
}
