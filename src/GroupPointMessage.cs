/*
 * Queues target IDs together with group-point IDs and sends each target ID to the server as the
 * SceneBuffId of a CG_ActiveSceneBuff message. AddMsg enqueues its pair and then sends the entry
 * at the front of the queue straight away. MyUpdate, which the owner must call every frame, sends
 * at most one more queued entry every half second. When the group point's table row has subtype 1,
 * camera effect 3 is shown before sending.
 */
using System.Collections.Generic;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class GroupPointMessage : ComponentBase
{
    private Queue<int> m_MsgQueue = new Queue<int>();
    private Queue<int> m_GroupPointId = new Queue<int>();
    private float m_fDelay = 0f;
    /// <summary>
    /// MyUpdate reuses this one message object for every send, while AddMsg builds a new one each
    /// time.
    /// </summary>
    private CG_ActiveSceneBuff vMsg = new CG_ActiveSceneBuff();
    int m_TargetId = 0;
    int nGroupPointId = 0;
    struct GroupPointSkill
    {
        public int SkillId;
        public int TargeId;
    }

    

    /// <summary>
    /// 消息驱动
    /// </summary>
    public void MyUpdate()
    {
        m_fDelay += Time.deltaTime;
        // The timer resets after crossing 0.5 s whether or not anything was sent, so at most one
        // entry goes out per interval.
        if (m_fDelay > 0.5f)
        {
            if (m_MsgQueue.Count > 0)
            {
                m_TargetId = m_MsgQueue.Dequeue();
                // The two queues are dequeued in step, so the Nth target ID is paired with the Nth
                // group-point ID.
                nGroupPointId = m_GroupPointId.Dequeue();
                // Without a main player the dequeued entry is dropped and nothing is sent.
                if (ObjManager.Instance.MainPlayer != null)
                {
                    var group = DataInstance<Tab_GroupPoint>.Instance.GetDataById(nGroupPointId);
                    if (group != null && group.subtype == 1)
                    {
                        GameManager.gameManager.ShowCameraEffect(3);
                    }
                    vMsg.SceneBuffId = m_TargetId;
                    NetworkSystem.Instance.SendMessage(vMsg);
                }

            }

            m_fDelay = 0;
        }
    }

    /// <summary>
    /// AddMsg
    /// </summary>
    public void AddMsg(int nTargetID, int nGroupPointId)
    {
        // Each queue skips its own duplicates separately, so a repeated group-point ID with a new
        // target adds only to the target queue.
        if (!m_MsgQueue.Contains(nTargetID))
        {
            m_MsgQueue.Enqueue(nTargetID);
        }

        if (!m_GroupPointId.Contains(nGroupPointId))
        {
            m_GroupPointId.Enqueue(nGroupPointId);
        }

        // Right after the enqueue the front entry is dequeued and sent, so with empty queues a
        // call sends its own pair at once.
        if (m_MsgQueue.Count > 0)
        {
            m_TargetId = m_MsgQueue.Dequeue();
            nGroupPointId = m_GroupPointId.Dequeue();
            if (ObjManager.Instance.MainPlayer != null)
            {
                var group = DataInstance<Tab_GroupPoint>.Instance.GetDataById(nGroupPointId);
                if (group != null && group.subtype == 1)
                {
                    GameManager.gameManager.ShowCameraEffect(3);
                }
                CG_ActiveSceneBuff msg = new CG_ActiveSceneBuff();
                msg.SceneBuffId = m_TargetId;
                NetworkSystem.Instance.SendMessage(msg);
            }

        }
    }
}
