/*
 * Holds chat records oldest first in a single list capped at m_MaxCount. Every add path ends in
 * TrimToMaxCount, which drops records from the front. That lets the same list serve as a history
 * and as a FIFO queue: Enqueue appends and Dequeue takes index 0.
 */
using System.Collections.Generic;

/// <summary>
/// 一组聊天记录（一个频道的缓存、主界面聊天、发送历史、喇叭队列、好友私聊等）。
/// 超过上限时丢掉最早的记录；也可以当作先进先出的队列使用。
/// </summary>
public class ChatContainer
{
    /// <summary>
    /// 默认上限：聊天窗口每页 20 条，保留 5 页
    /// </summary>
    public const int DEFAULT_MAX_COUNT = 100;

    private List<ChatInfo> m_ChatInfoList = new List<ChatInfo>();
    private int m_MaxCount = DEFAULT_MAX_COUNT;

    /// <summary>
    /// 记录，从旧到新
    /// </summary>
    public List<ChatInfo> ChatInfoList
    {
        get { return m_ChatInfoList; }
    }

    /// <summary>
    /// 最多保留的条数
    /// </summary>
    public int MaxCount
    {
        get { return m_MaxCount; }
    }

    public void SetMaxCount(int nMaxCount)
    {
        m_MaxCount = nMaxCount;
        // Lowering the cap trims the existing records at once. A cap of 0 or below turns trimming
        // off, so the list keeps everything.
        TrimToMaxCount();
    }

    public void CleanUp()
    {
        m_ChatInfoList.Clear();
    }

    public int GetCount()
    {
        return m_ChatInfoList.Count;
    }

    public void AddChatInfo(ChatInfo vChatInfo)
    {
        if (vChatInfo == null)
        {
            return;
        }
        m_ChatInfoList.Add(vChatInfo);
        TrimToMaxCount();
    }

    /// <summary>
    /// 把另一组记录全部移过来，移完后那一组清空
    /// </summary>
    public void AddChatInfo(ChatContainer vOther)
    {
        // Merging a container into itself is refused, because AddRange followed by CleanUp would
        // empty this list.
        if (vOther == null || vOther == this)
        {
            return;
        }
        // Merged records go after this list's own and are then trimmed. For example, with cap 100,
        // 80 records here plus 40 merged keeps 100, dropping the 20 oldest of this list.
        m_ChatInfoList.AddRange(vOther.m_ChatInfoList);
        vOther.CleanUp();
        TrimToMaxCount();
    }

    public void RemoveChatInfo(int nIndex)
    {
        if (nIndex >= 0 && nIndex < m_ChatInfoList.Count)
        {
            m_ChatInfoList.RemoveAt(nIndex);
        }
    }

    /// <summary>
    /// 按序号取记录，越界时为 null
    /// </summary>
    public ChatInfo GetChatInfoByIndex(int nIndex)
    {
        if (nIndex >= 0 && nIndex < m_ChatInfoList.Count)
        {
            return m_ChatInfoList[nIndex];
        }
        return null;
    }

    /// <summary>
    /// 入队（排在最后）
    /// </summary>
    public void Enqueue(ChatInfo vChatInfo)
    {
        // The queue is bound by the same cap, so when it is full the oldest unread entry is
        // dropped.
        AddChatInfo(vChatInfo);
    }

    /// <summary>
    /// 取出最早的一条，没有时为 null
    /// </summary>
    public ChatInfo Dequeue()
    {
        if (m_ChatInfoList.Count <= 0)
        {
            return null;
        }
        ChatInfo vChatInfo = m_ChatInfoList[0];
        m_ChatInfoList.RemoveAt(0);
        return vChatInfo;
    }

    private void TrimToMaxCount()
    {
        if (m_MaxCount <= 0)
        {
            return;
        }
        // For example, 103 records with cap 100 gives nOver 3, which removes indexes 0 to 2.
        int nOver = m_ChatInfoList.Count - m_MaxCount;
        if (nOver > 0)
        {
            m_ChatInfoList.RemoveRange(0, nOver);
        }
    }
}
