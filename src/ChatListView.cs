/*
 * Turns ChatInfo records into child items and lays them out top to bottom in lstItems order. Each
 * item's y offset is the sum of the earlier item heights plus spacing. CreateItem picks the time,
 * voice, system or text prefab for each record. AddList puts live messages at the Insert end and
 * trims from the oldest end. AddStepList adds a page of history at a chosen end, does not trim,
 * and returns the height gained so a scroll view can adjust. Prefab lookup is guarded and runs
 * from every public entry.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// 聊天列表：把聊天记录排成一列聊天条目（文字、语音、系统三种），从上往下摆放。
/// 新消息加在 Insert 指定的一端，往回翻的旧消息加在另一端；超过上限时丢掉最早的条目。
/// </summary>
public class ChatListView : ComponentBase
{
    public enum InsertPosition
    {
        FRONT = 0,
        BACK = 1,
    }

    /// <summary>
    /// 世界（普通频道）列表
    /// </summary>
    public bool isWorldListView;

    /// <summary>
    /// 新消息插入的一端，默认加在最下面
    /// </summary>
    public InsertPosition Insert = InsertPosition.BACK;

    /// <summary>
    /// 条目，按显示顺序从上到下
    /// </summary>
    public List<GameObject> lstItems = new List<GameObject>();

    private GameObject m_TextPrefab;
    private GameObject m_SoundPrefab;
    private GameObject m_SystemPrefab;
    private GameObject m_TimePrefab;
    private int m_MaxCount;
    /// <summary>
    /// This default spacing holds until ResetView sets one. m_MaxCount stays 0, which means no
    /// trimming, until ResetView sets it too.
    /// </summary>
    private int m_LineSpacing = 20;
    private bool m_bInited;

    /// <summary>
    /// AttributeList：0 文字条目，1 语音条目，2 系统条目，3 时间条目（没有时用文字条目）
    /// </summary>
    private void InitInspector()
    {
        if (m_bInited)
        {
            return;
        }
        m_bInited = true;
        List<GameObject> lstObj = GetAttrList().m_lstGameObj;
        m_TextPrefab = lstObj[0];
        // Slots 1 to 3 fall back to the text prefab when they are absent or null, so a list given
        // a single prefab can still create every kind of item.
        m_SoundPrefab = lstObj.Count > 1 && lstObj[1] != null ? lstObj[1] : m_TextPrefab;
        m_SystemPrefab = lstObj.Count > 2 && lstObj[2] != null ? lstObj[2] : m_TextPrefab;
        m_TimePrefab = lstObj.Count > 3 && lstObj[3] != null ? lstObj[3] : m_TextPrefab;
        // The templates are hidden, and each clone is activated in CreateItem.
        SetPrefabHidden(m_TextPrefab);
        SetPrefabHidden(m_SoundPrefab);
        SetPrefabHidden(m_SystemPrefab);
        SetPrefabHidden(m_TimePrefab);
    }

    private static void SetPrefabHidden(GameObject prefab)
    {
        if (prefab != null)
        {
            prefab.SetActive(false);
        }
    }

    public override void Awake()
    {
        InitInspector();
    }

    /// <summary>
    /// 清空列表，设置最多保留的条数和条目间距
    /// </summary>
    public void ResetView(int nMaxCount, int nLineSpacing)
    {
        InitInspector();
        m_MaxCount = nMaxCount;
        m_LineSpacing = nLineSpacing;
        ClearItems();
    }

    /// <summary>
    /// 加入新消息（按从旧到新的顺序给出）；bIsInit 为 true 时先清空原有条目
    /// </summary>
    public void AddList(List<ChatInfo> lstChatInfo, ChatWindow chatWindow = null, bool bIsInit = false)
    {
        InitInspector();
        if (bIsInit)
        {
            ClearItems();
        }
        if (lstChatInfo == null)
        {
            return;
        }
        for (int i = 0; i < lstChatInfo.Count; i++)
        {
            GameObject item = CreateItem(lstChatInfo[i], chatWindow);
            if (item == null)
            {
                continue;
            }
            if (Insert == InsertPosition.BACK)
            {
                lstItems.Add(item);
            }
            else
            {
                // Under FRONT each message goes to index 0, so a batch given oldest first ends
                // with its newest message on top.
                lstItems.Insert(0, item);
            }
        }
        // Trimming runs once, after the whole batch, and before layout.
        TrimToMaxCount();
        Reposition();
    }

    /// <summary>
    /// 往回翻时加入一页旧消息（按从旧到新的顺序给出），加在 ePosition 一端；返回新增的高度
    /// </summary>
    public float AddStepList(List<ChatInfo> lstChatInfo, InsertPosition ePosition)
    {
        InitInspector();
        if (lstChatInfo == null || lstChatInfo.Count <= 0)
        {
            return 0f;
        }
        float fOldHeight = GetHeight();
        List<GameObject> lstNew = new List<GameObject>();
        for (int i = 0; i < lstChatInfo.Count; i++)
        {
            GameObject item = CreateItem(lstChatInfo[i], null);
            if (item != null)
            {
                lstNew.Add(item);
            }
        }
        // 显示顺序：新消息在下面时旧消息按时间顺序排在上面，反之倒过来排在下面
        if (Insert == InsertPosition.FRONT)
        {
            // For example, a page A, B, C under FRONT becomes C, B, A, so C sits above B and B
            // above A.
            lstNew.Reverse();
        }
        if (ePosition == InsertPosition.FRONT)
        {
            lstItems.InsertRange(0, lstNew);
        }
        else
        {
            lstItems.AddRange(lstNew);
        }
        Reposition();
        // The difference includes the added spacing. Adding one 40-high item to a list of height
        // 100 with spacing 20 returns 60.
        return GetHeight() - fOldHeight;
    }

    /// <summary>
    /// 所有条目加上间距的总高度
    /// </summary>
    public float GetHeight()
    {
        float fHeight = 0f;
        for (int i = 0; i < lstItems.Count; i++)
        {
            if (lstItems[i] == null)
            {
                continue;
            }
            // Spacing goes only between items, so a single 30-high item gives 30.
            if (fHeight > 0f)
            {
                fHeight += m_LineSpacing;
            }
            fHeight += GetItemHeight(lstItems[i]);
        }
        return fHeight;
    }

    private GameObject CreateItem(ChatInfo chatInfo, ChatWindow chatWindow)
    {
        if (chatInfo == null)
        {
            return null;
        }
        GameObject item;
        // The checks run in order, so a time record wins even if it is also flagged as voice.
        if (chatInfo.IsDataTime)
        {
            // 时间条目（好友私聊每段开头的时间戳）：只显示它的发送时间 HH:mm
            item = NGUITools.AddChild(gameObject, m_TimePrefab);
            item.SetActive(true);
            // SendTime is read as DateTime ticks.
            UIManager.SetLabel(item.GetComponent<UILabel>(), new DateTime(chatInfo.SendTime).ToString("HH:mm"));
        }
        else if (chatInfo.IsSoundChat)
        {
            item = NGUITools.AddChild(gameObject, m_SoundPrefab);
            item.SetActive(true);
            CheckAndAddComp<SoundChatLabel>(item).SetChatInfo(chatInfo);
        }
        else if (IsSystemChannel(chatInfo.Channal) || (string.IsNullOrEmpty(chatInfo.Name) && chatInfo.Channal != EChannalType.FRIENDSYS))
        {
            // The system prefab is used for the SYSTEM, SYS and MSG channels and for any nameless
            // record, except FRIENDSYS, which falls through to the text item.
            item = NGUITools.AddChild(gameObject, m_SystemPrefab);
            item.SetActive(true);
            CheckAndAddComp<SystemChatLabel>(item).SetChatInfo(chatInfo, chatWindow);
        }
        else
        {
            item = NGUITools.AddChild(gameObject, m_TextPrefab);
            item.SetActive(true);
            CheckAndAddComp<MyChatLabel>(item).SetChatInfo(chatInfo, chatWindow);
        }
        return item;
    }

    private static bool IsSystemChannel(EChannalType eChannal)
    {
        return eChannal == EChannalType.SYSTEM || eChannal == EChannalType.SYS || eChannal == EChannalType.MSG;
    }

    private static float GetItemHeight(GameObject item)
    {
        // Height is the y size of the combined bounds of all widgets under the item, in the item's
        // own space.
        return NGUIMath.CalculateRelativeWidgetBounds(item.transform).size.y;
    }

    /// <summary>
    /// 从上往下依次摆放
    /// </summary>
    private void Reposition()
    {
        float fY = 0f;
        for (int i = 0; i < lstItems.Count; i++)
        {
            GameObject item = lstItems[i];
            if (item == null)
            {
                continue;
            }
            // Y goes down as negative values. With heights 40 and 60 and spacing 20, items sit at
            // 0 and -60, and a third item at -140.
            item.transform.localPosition = new Vector3(0f, -fY, 0f);
            fY += GetItemHeight(item) + m_LineSpacing;
        }
    }

    private void TrimToMaxCount()
    {
        if (m_MaxCount <= 0)
        {
            return;
        }
        while (lstItems.Count > m_MaxCount)
        {
            // 丢掉最早的：新消息在下面时最早的在最上面
            int nIndex = Insert == InsertPosition.BACK ? 0 : lstItems.Count - 1;
            GameObject item = lstItems[nIndex];
            lstItems.RemoveAt(nIndex);
            if (item != null)
            {
                // Trimmed items are destroyed as well as removed from the list.
                NGUITools.Destroy(item);
            }
        }
    }

    private void ClearItems()
    {
        for (int i = 0; i < lstItems.Count; i++)
        {
            if (lstItems[i] != null)
            {
                NGUITools.Destroy(lstItems[i]);
            }
        }
        lstItems.Clear();
    }
}
