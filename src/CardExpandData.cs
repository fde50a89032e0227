using System.Collections.Generic;
using Games.Item;
using Garrevex;

/// <summary>
/// Collection book state (tab_XianYuZhiYiBase rows) as sent by the server: per book the chain
/// unlock level (0–4, four chains) and the book level (0 = not unlocked yet). It answers the
/// book entries, the decompose screen and the red dots of the card panel and the main icon.
/// </summary>
public class CardExpandData
{
    /// <summary>Number of chains on a book; at this unlock level every chain is open.</summary>
    public const int MaxChainLevel = 4;

    /// <summary>Use param of the name-change talisman, which is always offered for decomposing.</summary>
    const int RenameItemUseParam = 200;

    Dictionary<int, WELTATROXianYuZhiYiData> m_BookDataDic = new Dictionary<int, WELTATROXianYuZhiYiData>();

    /// <summary>Forgets every book entry (a new player's data starts empty).</summary>
    public void CleanUp()
    {
        m_BookDataDic.Clear();
    }

    /// <summary>Login data: replaces every book entry.</summary>
    public void Init(List<WELTATROXianYuZhiYiData> dataList)
    {
        m_BookDataDic.Clear();
        if (dataList == null)
        {
            return;
        }
        for (int i = 0; i < dataList.Count; i++)
        {
            SetWELTATROXianYuZhiYiData(dataList[i]);
        }
    }

    /// <summary>Unlock or level-up answer: replaces the entry of one book.</summary>
    public void SetWELTATROXianYuZhiYiData(WELTATROXianYuZhiYiData data)
    {
        if (data == null)
        {
            return;
        }
        m_BookDataDic[data.TabId] = data;
    }

    /// <summary>Book level; 0 means the book is not unlocked.</summary>
    public int GetUnLockBookLevel(int tabId)
    {
        WELTATROXianYuZhiYiData data;
        if (m_BookDataDic.TryGetValue(tabId, out data))
        {
            return data.PerceptionLevel;
        }
        return 0;
    }

    /// <summary>Number of chains already opened on the book (0–4).</summary>
    public int GetLockBookLevel(int tabId)
    {
        WELTATROXianYuZhiYiData data;
        if (m_BookDataDic.TryGetValue(tabId, out data))
        {
            return data.UnlockLevel;
        }
        return 0;
    }

    /// <summary>True when the next chain of the book can be opened with the items in the bag.</summary>
    bool CanUnLockChain(int tabId)
    {
        int lockLevel = GetLockBookLevel(tabId);
        if (lockLevel >= MaxChainLevel)
        {
            return false;
        }
        Tab_XianYuZhiYiBase book = DataInstance<Tab_XianYuZhiYiBase>.Instance.GetDataById(tabId);
        if (book == null || GameManager.gameManager.PlayerDataPool.m_MainPlayerBaseAttr.Level < book.UnlockLevel)
        {
            return false;
        }
        Tab_XianYuZhiYiUnlockLevelUp next = DataInstance<Tab_XianYuZhiYiUnlockLevelUp>.Instance.GetDataById(lockLevel + 1);
        if (next == null)
        {
            return false;
        }
        int have = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(next.UnlockItemId);
        return have >= next.UnlockItemNum;
    }

    /// <summary>True when the unlocked book can go to its next level with the money and card score held.</summary>
    bool CanLevelUpBook(int tabId)
    {
        int level = GetUnLockBookLevel(tabId);
        if (level == 0)
        {
            return false;
        }
        Tab_XianYuZhiYiLevelUp next = DataInstance<Tab_XianYuZhiYiLevelUp>.Instance.GetDataById(level + 1);
        if (next == null)
        {
            return false;
        }
        PlayerData pool = GameManager.gameManager.PlayerDataPool;
        if (pool.Money.GetMoneyByType(next.CostMoneyType) < next.CostMoneyNum)
        {
            return false;
        }
        return pool.Money.GetMoney_CardScore() >= next.CostCardScore;
    }

    public bool CheckRedPointOfBookItem(int tabId)
    {
        return CanUnLockChain(tabId) || CanLevelUpBook(tabId);
    }

    /// <summary>Any book whose next chain can be opened.</summary>
    public bool CheckRedPointOfUnLockBook()
    {
        foreach (var pair in DataInstance<Tab_XianYuZhiYiBase>.Instance.GetData())
        {
            if (CanUnLockChain(pair.Key))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>Any unlocked book that can level up.</summary>
    public bool CheckRedPointOfBookLevelUp()
    {
        foreach (var pair in m_BookDataDic)
        {
            if (CanLevelUpBook(pair.Key))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>Decompose dot: the bag holds items that no book needs any more.</summary>
    public bool ShowBatchRedPoint()
    {
        List<int> unLocked = GeteBatchAlreadyUnLockItemList();
        if (unLocked.Count == 0)
        {
            return false;
        }
        CItemContainer backPack = GameManager.gameManager.PlayerDataPool.BackPack;
        for (int i = 0; i < unLocked.Count; i++)
        {
            if (backPack.GetItemCountByDataId(unLocked[i]) > 0)
            {
                return true;
            }
        }
        return false;
    }

    public bool CheckRedPointOfMainIcon()
    {
        return CheckRedPointOfUnLockBook() || CheckRedPointOfBookLevelUp() || ShowBatchRedPoint();
    }

    /// <summary>
    /// Chain unlock items that every book has passed: for each item, the highest chain level that
    /// uses it is at or below the lowest chain level of all books.
    /// </summary>
    public List<int> GeteBatchAlreadyUnLockItemList()
    {
        int minLockLevel = MaxChainLevel;
        foreach (var pair in DataInstance<Tab_XianYuZhiYiBase>.Instance.GetData())
        {
            int lockLevel = GetLockBookLevel(pair.Key);
            if (lockLevel < minLockLevel)
            {
                minLockLevel = lockLevel;
            }
        }

        Dictionary<int, int> itemMaxLevel = new Dictionary<int, int>();
        foreach (var pair in DataInstance<Tab_XianYuZhiYiUnlockLevelUp>.Instance.GetData())
        {
            int itemId = pair.Value.UnlockItemId;
            int level;
            if (!itemMaxLevel.TryGetValue(itemId, out level) || level < pair.Key)
            {
                itemMaxLevel[itemId] = pair.Key;
            }
        }

        List<int> result = new List<int>();
        foreach (var pair in itemMaxLevel)
        {
            if (pair.Value <= minLockLevel)
            {
                result.Add(pair.Key);
            }
        }
        return result;
    }

    /// <summary>Bag items this screen can decompose: chain unlock items and name-change talismans.</summary>
    public List<CItem> GetDecomposeItemList()
    {
        HashSet<int> unLockItems = new HashSet<int>();
        foreach (var pair in DataInstance<Tab_XianYuZhiYiUnlockLevelUp>.Instance.GetData())
        {
            unLockItems.Add(pair.Value.UnlockItemId);
        }

        List<CItem> result = new List<CItem>();
        List<CItem> items = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
        for (int i = 0; i < items.Count; i++)
        {
            CItem item = items[i];
            if (item == null || item.ItemId <= 0)
            {
                continue;
            }
            Tab_CommonItem row = DataInstance<Tab_CommonItem>.Instance.GetDataById(item.ItemId);
            if (row == null)
            {
                continue;
            }
            if (unLockItems.Contains(item.ItemId) || row.UseParam == RenameItemUseParam)
            {
                result.Add(item);
            }
        }
        return result;
    }

    /// <summary>Higher quality first, then by item id.</summary>
    public void SortFenJieItem(List<CItem> items)
    {
        items.Sort((a, b) =>
        {
            int qa = a.GetQuality();
            int qb = b.GetQuality();
            if (qa != qb)
            {
                return qb.CompareTo(qa);
            }
            return a.ItemId.CompareTo(b.ItemId);
        });
    }

    /// <summary>
    /// True when the selection holds a chain unlock item that some book still needs, so the
    /// player is asked before it is decomposed.
    /// </summary>
    public bool ContionsUnLockDataMoeny(List<UIItemCtrl> selectList)
    {
        List<int> alreadyUnLocked = GeteBatchAlreadyUnLockItemList();
        HashSet<int> unLockItems = new HashSet<int>();
        foreach (var pair in DataInstance<Tab_XianYuZhiYiUnlockLevelUp>.Instance.GetData())
        {
            unLockItems.Add(pair.Value.UnlockItemId);
        }
        for (int i = 0; i < selectList.Count; i++)
        {
            int itemId = selectList[i].Item.ItemId;
            if (unLockItems.Contains(itemId) && !alreadyUnLocked.Contains(itemId))
            {
                return true;
            }
        }
        return false;
    }
}
