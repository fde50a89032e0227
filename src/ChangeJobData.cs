/*
 * Keeps a map from item id to unlocked state for the sixth change-job items.
 * InitChangeJob6ItemList replaces the whole map, UpdateChangeJob6Item overwrites one entry, and
 * Is6ChangeJobRedPoint checks the map against the item table and the backpack.
 */
using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 六转数据：六转需要的各个物品是否已解锁，登录时由 GC_UserBaseData 填充
/// </summary>
public class ChangeJobData
{
    /// <summary>
    /// 物品 id -> 是否已解锁
    /// </summary>
    private Dictionary<int, bool> m_ChangeJob6ItemDic = new Dictionary<int, bool>();

    public void InitChangeJob6ItemList(WELTATROChangeJobSixUserData vData)
    {
        // The map is cleared before the null check, so a null vData leaves it empty and every item
        // then reads as locked.
        m_ChangeJob6ItemDic.Clear();
        if (vData == null)
        {
            return;
        }
        for (int i = 0; i < vData.ChangeJobItemList.Count; i++)
        {
            WELTATROChangeJobSixItemData item = vData.ChangeJobItemList[i];
            // This uses indexer assignment, so when an ItemId appears twice in the list the later
            // entry's state wins.
            m_ChangeJob6ItemDic[item.ItemId] = item.IsUnlock;
        }
    }

    /// <summary>
    /// 一个六转物品的解锁状态变了（服务器通知）
    /// </summary>
    public void UpdateChangeJob6Item(WELTATROChangeJobSixItemData vItem)
    {
        if (vItem == null)
        {
            return;
        }
        m_ChangeJob6ItemDic[vItem.ItemId] = vItem.IsUnlock;
    }

    /// <summary>
    /// 该六转物品是否已解锁
    /// </summary>
    private bool IsChangeJob6ItemUnlock(int nItemId)
    {
        bool bUnlock;
        // An id missing from the map reads as locked, the same as an explicit false.
        return m_ChangeJob6ItemDic.TryGetValue(nItemId, out bUnlock) && bUnlock;
    }

    /// <summary>
    /// 六转红点：还没过六转，且有未解锁的六转物品在背包里数量足够
    /// </summary>
    public bool Is6ChangeJobRedPoint()
    {
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        // The red dot never shows once the processing level is above 6 or the stage equals
        // int.MaxValue.
        if (playerData.ProcessingChangeJobLevel > 6 || playerData.ProcessingChangeJobStage == int.MaxValue)
        {
            return false;
        }
        List<Tab_ChangeJob6ItemBase> itemList = DataInstance<Tab_ChangeJob6ItemBase>.Instance.ListData;
        for (int i = 0; i < itemList.Count; i++)
        {
            Tab_ChangeJob6ItemBase itemBase = itemList[i];
            if (IsChangeJob6ItemUnlock(itemBase.ItemId))
            {
                continue;
            }
            // The scan stops at the first locked item whose backpack count reaches its table
            // count. For example, with ItemCount 3, holding 3 lights the dot and holding 2 does
            // not.
            if (playerData.BackPack.GetItemCountByDataId(itemBase.ItemId) >= itemBase.ItemCount)
            {
                return true;
            }
        }
        return false;
    }
}
