/*
 * Decides whether any equipped piece can take a new fusion attribute, either for one suit or
 * across all suits. Attribute ids are the suit id times 100 plus the equipment component, and the
 * player's fusion data records which of these ids are already active in each suit. A new attribute
 * needs several things: the previous suit fully activated, the same component's attribute in the
 * previous suit active, enough cost items in the backpack and a high enough job change level. Each
 * query rebuilds the equipped list into one shared cached list.
 */
using System;
using System.Collections.Generic;
using Games.Item;
using Garrevex;

public class EquipFusionManager
{
    /// <summary>
    /// Reused by GetOnEquipList on every call, and callers receive this same instance, so a list
    /// held from an earlier call is cleared and refilled by the next call.
    /// </summary>
    private List<CItem> vEquipList;

    public bool IsHaveCanActiveEquipBySuit(int baseId)
    {
        bool vRet = false;

        Tab_EquipFusionBase data = DataInstance<Tab_EquipFusionBase>.Instance.GetDataById(baseId);
        if (data == null)
        {
            return false;
        }

        // An Unlock of zero or less means the suit needs no job change level.
        if (data.Unlock > 0 && GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.ChangeJobLevel < data.Unlock)
        {
            return false;
        }

        List<CItem> list = GetOnEquipList();
        for (int i = 0; i < list.Count; i++)
        {
            int component = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(list[i].ItemGuid);
            // For example, suit 3 with component 5 gives attribute id 305.
            int AttrId = baseId * 100 + component;

            if (IsCanActivited(AttrId, baseId))
            {
                vRet = true;
                break;
            }
        }
        // Clears the shared cached list, which is the same object GetOnEquipList returns.
        list.Clear();
        return vRet;
    }

    public bool IsHaveCanActiveEquip(bool NeedSort = true)
    {
        bool vRet = false;
        List<CItem> list = GetOnEquipList(NeedSort);

        List<Tab_EquipFusionBase> allSuitData = DataInstance<Tab_EquipFusionBase>.Instance.ListData;
        PlayerData mPlayerData = GameManager.gameManager.PlayerDataPool;
        for (int k = 0; k < allSuitData.Count; k++)
        {
            //未开放的套装
            if (allSuitData[k].Unlock > 0 && mPlayerData.MainPlayerBaseAttr.ChangeJobLevel < allSuitData[k].Unlock)
            {
                // The break ends the whole suit scan at the first locked suit, so suits after it
                // in table order are not checked.
                break;
            }

            for (int i = 0; i < list.Count; i++)
            {
                int component = mPlayerData.EquipPack.GetEquipComponetByGuId(list[i].ItemGuid);

                int AttrId = allSuitData[k].ID * 100 + component;

                if (IsCanActivited(AttrId, allSuitData[k].ID))
                {
                    vRet = true;
                    // Only leaves the component loop; the suit loop keeps running though the
                    // result is already true.
                    break;
                }
            }
        }
        list.Clear();

        return vRet;
    }

    /// <summary>
    /// Checks in this order: not already active, suit row exists, previous suit complete, attribute
    /// row exists, previous suit row exists, the same component active in the previous suit, enough
    /// cost items in the backpack, and the job level meets the suit's Unlock.
    /// </summary>
    public bool IsCanActivited(int attrId, int baseId)
    {
        if (IsActivited(attrId, baseId))
        {
            return false;
        }

        if (DataInstance<Tab_EquipFusionBase>.Instance.GetDataById(baseId) == null)
        {
            return false;
        }

        // Suit 0 skips this check; otherwise the previous suit's active count must reach the
        // number of attribute rows whose id divided by 100 is that suit.
        if (baseId != 0 && GetSuitCount(baseId - 1) < GetAttrCount(baseId - 1))
        {
            return false;
        }

        if (DataInstance<Tab_EquipFusionAttr>.Instance.GetDataById(attrId) == null)
        {
            return false;
        }
        Tab_EquipFusionBase FusionBaseData = DataInstance<Tab_EquipFusionBase>.Instance.GetDataById(baseId - 1);
        if (FusionBaseData == null)
        {
            return false;
        }

        // Keeps the component in the last two digits and swaps the suit, so attribute 305 in suit
        // 3 maps to 205 in suit 2.
        int lastAttrId = (baseId - 1) * 100 + attrId % 100;
        if (GameManager.gameManager.EquipFusionManager.IsActivited(lastAttrId, baseId - 1) == false)
        {
            return false;
        }

        int itemId = DataInstance<Tab_EquipFusionAttr>.Instance.GetDataById(attrId).CostItemId;
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId) < DataInstance<Tab_EquipFusionAttr>.Instance.GetDataById(attrId).CostItemNum)
        {
            return false;
        }

        if (GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.ChangeJobLevel < DataInstance<Tab_EquipFusionBase>.Instance.GetDataById(baseId).Unlock)
        {
            return false;
        }
        return true;
    }

    public bool IsActivited(int attrId, int baseId)
    {
        List<WELTATROEquipFusionData> vList = GameManager.gameManager.PlayerDataPool.EquipFusionData;
        for (int i = 0; i < vList.Count; i++)
        {
            // The id counts as active if any entry for the suit holds it.
            if (vList[i].FustionBaseId == baseId)
            {
                if (vList[i].EquipFusionIdList.Contains(attrId) == true)
                {
                    return true;
                }
            }
        }
        return false;
    }
    public bool OtherPlayerIsActivited(int attrId, WELTATROEquipFusionData data)
    {
        if (data.EquipFusionIdList.Contains(attrId) == true)
        {
            return true;
        }
        return false;
    }

    public int GetSuitCount(int baseId)
    {
        int suitCount = 0;
        List<WELTATROEquipFusionData> vList = GameManager.gameManager.PlayerDataPool.EquipFusionData;
        for (int i = 0; i < vList.Count; i++)
        {
            if (vList[i].FustionBaseId == baseId)
            {
                // If several entries share the suit id, the count of the last one wins.
                suitCount = vList[i].EquipFusionIdList.Count;
            }
        }
        return suitCount;
    }
    public int GetOtherPlayerSuitCount(int baseId, List<WELTATROEquipFusionData> vList)
    {
        int suitCount = 0;
        for (int i = 0; i < vList.Count; i++)
        {
            if (vList[i].FustionBaseId == baseId)
            {
                suitCount = vList[i].EquipFusionIdList.Count;
            }
        }
        return suitCount;
    }

    public List<CItem> GetOnEquipList(bool NeedSort = true)
    {
        if (vEquipList == null)
        {
            vEquipList = new List<CItem>();
        }
        vEquipList.Clear();

        List<CItem> EquipList = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
        if (EquipList == null || EquipList.Count == 0)
        {
            return vEquipList;
        }
        for (int i = 0; i < EquipList.Count; i++)
        {
            // Component 10 items are left out of the fusion list.
            if (EquipList[i].GetEquipAttrTab.Component != 10)
            {
                vEquipList.Add(EquipList[i]);
            }
        }
        if (vEquipList == null || vEquipList.Count == 0)
        {
            return vEquipList;
        }
        else
        {
            if (NeedSort == true)
            {
                if (vEquipList != null && vEquipList.Count != 0)
                {
                    vEquipList.Sort((x, y) =>
                    {
                        return Compare(x, y);
                    });
                }
            }
        }
        return vEquipList;
    }
    private int[] rank;
    public int Compare(CItem x, CItem y)
    {
        if (rank == null)
        {
            // Rank is indexed by component, so components must be 0 to 11; component 3 ranks 1 and
            // sorts before component 1, which ranks 2.
            rank = new int[] { 0, 2, 7, 1, 6, 4, 3, 5, 8, 9, 10, 11 };
        }
        int m = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(x.ItemGuid);
        int n = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(y.ItemGuid);

        // Sorts ascending by rank, and the difference of two small ranks cannot overflow.
        return rank[m] - rank[n];
    }



    public int GetAttrCount(int baseId)
    {
        int vCount = 0;
        List<Tab_EquipFusionAttr> vList = DataInstance<Tab_EquipFusionAttr>.Instance.ListData;
        for (int i = 0; i < vList.Count; i++)
        {
            // Integer division groups attribute ids by suit, so ids 300 to 399 all count for suit
            // 3.
            if (vList[i].ID / 100 == baseId)
            {
                vCount += 1;
            }

        }
        return vCount;
    }
}
