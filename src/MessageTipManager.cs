using System.Collections.Generic;
using Games.Item;

/// <summary>
/// Queue of the floating tips at the middle of the screen. ShowTips and its kin put a tip in the
/// queue (the text from the string table, formatted with its arguments); the MessageTips panel
/// takes them out in order and shows them, and EquipMessageTips does the same with CacheEquipTips.
/// </summary>
public class MessageTipManager
{
    /// <summary>Named tips of the honour panel; each value is its text's StrDictionary id (ShowTips reads it as one).</summary>
    public enum TIPS_ID
    {
        ID_GOT_ACHV_REWARD_FAILED = 2010250,
        ID_GOT_ACHV_TITLE = 2010251,
        ID_GOT_ACHV_POSE = 2010252,
        ID_ID_0_SHOW_NO_TITLE = 2010253,
        ID_SHOW_CHANGED_TITLE = 2010254,
        ID_CHANGE_TITLE_FAILED = 2010255,
    }

    /// <summary>The queue holds at most this many tips; the oldest give way to new ones.</summary>
    private const int MaxCachedTips = 20;

    private readonly Queue<CacheTipInfo> m_CacheTips = new Queue<CacheTipInfo>();
    private readonly Queue<CItem> m_CacheEquipTips = new Queue<CItem>();

    /// <summary>Seconds that a tip stays before it has faded out.</summary>
    public float TipsIntervalTime = 1.5f;

    public Queue<CItem> CacheEquipTips
    {
        get { return m_CacheEquipTips; }
    }

    private static MessageTipManager Current
    {
        get { return GameManager.gameManager != null ? GameManager.gameManager.MessagtTipManager : null; }
    }

    public static void ShowTips(int nStrId, params object[] args)
    {
        ShowTipsText(StrDictionary.GetClientDictionaryString(nStrId, args));
    }

    public static void ShowTips(TIPS_ID eId, params object[] args)
    {
        ShowTips((int)eId, args);
    }

    public static void ShowTips(string strMessage, params object[] args)
    {
        if (!string.IsNullOrEmpty(strMessage))
        {
            strMessage = StrDictionary.GetClientDictionaryString(strMessage, args);
        }
        ShowTipsText(strMessage);
    }

    public static void ShowItemTips(int nItemId, int nCount = 1)
    {
        if (nItemId <= 0)
        {
            return;
        }
        CacheTipInfo info = new CacheTipInfo();
        info.Type = (int)ETipsDisplayType.ItemGotTips;
        info.Message = nItemId.ToString();
        info.ItemId = nItemId;
        info.Count = nCount;
        Enqueue(info);
    }

    public static void ShowMoneyTips(string strName, string strIcon, int nQuality, long nCount)
    {
        CacheTipInfo info = new CacheTipInfo();
        info.Type = (int)ETipsDisplayType.MoneyTips;
        info.Message = strName;
        info.ItemIcon = strIcon;
        info.Quality = nQuality;
        info.Count = nCount;
        Enqueue(info);
    }

    private static void ShowTipsText(string strMessage)
    {
        if (string.IsNullOrEmpty(strMessage))
        {
            return;
        }
        CacheTipInfo info = new CacheTipInfo();
        info.Type = (int)ETipsDisplayType.NormalTips;
        info.Message = strMessage;
        Enqueue(info);
    }

    private static void Enqueue(CacheTipInfo info)
    {
        MessageTipManager manager = Current;
        if (manager == null)
        {
            LogModule.WarningLog("tip before the game manager: " + info.Message);
            return;
        }
        while (manager.m_CacheTips.Count >= MaxCachedTips)
        {
            manager.m_CacheTips.Dequeue();
        }
        manager.m_CacheTips.Enqueue(info);
        LogModule.DebugLog("[tip] " + info.Message);
    }

    public bool ContainCachedTips()
    {
        return m_CacheTips.Count > 0;
    }

    public CacheTipInfo DequeueTips()
    {
        return m_CacheTips.Count > 0 ? m_CacheTips.Dequeue() : null;
    }

    public void OnChangeScenClearTips()
    {
        m_CacheTips.Clear();
        m_CacheEquipTips.Clear();
    }

    public void CleanUp()
    {
        OnChangeScenClearTips();
    }
}
