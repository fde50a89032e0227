/*
 * Reads and writes the id, guid and count of an auction entry that holds either a common item or
 * an equipment item, and forwards stall, restall, buy and stall-off requests to the game's auction
 * manager. The getters and setters share no state, and IsRare builds on GetItemId to look up the
 * common item table. The three Set…Name methods map a filter value to a localized label, with -1
 * getting its own entry. GetSearchAuctionItemType sorts an auction type id into one of three item
 * kinds by its hundreds.
 */
using Garrevex;
using Games.Item;
using UnityEngine;

/// <summary>
/// Static helpers over WELTATROAuctionItem, which carries either a ComItem or an EquipItem; each getter
/// checks ComItem first, so ComItem wins when both are set.
/// </summary>
public class AuctionItemOperator
{
    /// <summary>
    /// 获得物品的ID
    /// </summary>
    /// <param name="vItem"></param>
    /// <returns></returns>
    public static int GetItemId(WELTATROAuctionItem vItem)
    {
        // vItem itself must not be null, since it is dereferenced with no check. When neither part
        // is set the result is -1, and IsRare passes that on as a table id.
        if(vItem.ComItem != null)
        {
            return vItem.ComItem.ItemId;
        }

        if(vItem.EquipItem != null)
        {
            return vItem.EquipItem.ItemId;
        }

        return -1;
    }

    /// <summary>
    /// 获得物品的Guid
    /// </summary>
    /// <param name="vItem"></param>
    /// <returns></returns>
    public static long GetGuid(WELTATROAuctionItem vItem)
    {
        // Same precedence as GetItemId: -1 means the entry carries neither item.
        if(vItem.ComItem != null)
        {
            return vItem.ComItem.ItemGuid;
        }
        else if(vItem.EquipItem != null)
        {
            return vItem.EquipItem.ItemGuid;
        }
        return -1;
    }

    /// <summary>
    /// 设置物品的Guid
    /// </summary>
    /// <param name="vItem"></param>
    /// <param name="lItemGuid"></param>
    public static void SetGuid(WELTATROAuctionItem vItem, long lItemGuid)
    {
        // Unlike the getters, this writes both parts when both are present, so each ends up with
        // the same guid.
        if(vItem.ComItem != null)
        {
            vItem.ComItem.ItemGuid = lItemGuid;
        }
        if(vItem.EquipItem != null)
        {
            vItem.EquipItem.ItemGuid = lItemGuid;
        }
    }

    /// <summary>
    /// 获得物品的数量
    /// </summary>
    /// <param name="vItem"></param>
    /// <returns></returns>
    public static int GetCount(WELTATROAuctionItem vItem)
    {
        // An equipment item always counts as exactly 1. An entry with neither part counts as 0,
        // not -1.
        if(vItem.ComItem != null)
        {
            return vItem.ComItem.ItemCount;
        }
        else if(vItem.EquipItem != null)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// 设置物品的数量
    /// </summary>
    /// <param name="vItem"></param>
    /// <param name="nCount"></param>
    public static void SetCount(WELTATROAuctionItem vItem, int nCount)
    {
        // Equipment has no count of its own, so for an equipment-only entry this does nothing and
        // GetCount keeps returning 1.
        if (vItem.ComItem != null)
        {
            vItem.ComItem.ItemCount = nCount;
        }
    }

    /// <summary>
    /// 是否是珍品（默认否）
    /// </summary>
    /// <param name="vItem"></param>
    /// <returns></returns>
    public static bool IsRare(WELTATROAuctionItem vItem)
    {
        // With no item part GetItemId yields -1. A missing table row for that id, or for any other
        // id, makes the item count as not rare.
        Tab_CommonItem cItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(GetItemId(vItem));
        if (cItem == null) return false;
        return cItem.IsRareItem;
    }

    /// <summary>
    /// 物品在摊位上架
    /// </summary>
    /// <param name="lGuid"></param>
    /// <param name="nCount"></param>
    /// <param name="nTotalPrice"></param>
    public static void StallOn(long lGuid, int nCount, int nTotalPrice, string password)
    {
        // When the player's stall list holds exactly 8 entries, this shows a tip and sends
        // nothing. Any other count goes through to the auction manager.
        if (GameManager.gameManager.AuctionManager.AuctionData.UserStall.Count == 8)
        {
            MessageTipManager.ShowTips(3307);
            return;
        }
        GameManager.gameManager.AuctionManager.StallOn(lGuid, nCount, nTotalPrice, password);
    }

    /// <summary>
    /// 物品重新挂单
    /// </summary>
    /// <param name="lItemGuid"></param>
    /// <param name="nItemId"></param>
    /// <param name="nPrice"></param>
    public static void ReStallOn(long lItemGuid, int nItemId, int nPrice, string password)
    {
        // Forwarded as is; unlike StallOn, no stall count check is made here.
        GameManager.gameManager.AuctionManager.ReSatllOn(lItemGuid, nItemId, nPrice, password);
    }

    /// <summary>
    /// 购买物品
    /// </summary>
    /// <param name="lItemGuid"></param>
    /// <param name="nCount"></param>
    /// <param name="password"></param>
    public static void BuyItem(long lItemGuid, int nCount, string password)
    {
        // nCount and password pass through unchanged. The buy tip sends string.Empty here when the
        // stall has no password.
        GameManager.gameManager.AuctionManager.BuyItem(lItemGuid, nCount, password);
    }

    /// <summary>
    /// 物品在摊位上下架 
    /// </summary>
    /// <param name="lGuid"></param>
    public static void StallOff(long lGuid)
    {
        // Thin wrapper; all stall-off handling happens in the auction manager.
        GameManager.gameManager.AuctionManager.StallOff(lGuid);
    }

    public static string SetStarCountName(int nCount)
    {
        // Any value without a case below, including values under -1, returns the empty string set
        // here.
        string name = "";
        switch (nCount)
        {
            // -1 has its own label, separate from every star value.
            case -1:
                name = StrDictionary.GetClientDictionaryString(1662078);
                break;
            case (int)EGS_StarCountName.WhiteStarName:
                name = StrDictionary.GetClientDictionaryString(1662079);
                break;
            case (int)EGS_StarCountName.OneStarName:
                name = StrDictionary.GetClientDictionaryString(1662080);
                break;
            case (int)EGS_StarCountName.TwoStarName:
                name = StrDictionary.GetClientDictionaryString(1662081);
                break;
            case (int)EGS_StarCountName.ThrStarName:
                name = StrDictionary.GetClientDictionaryString(1662082);
                break;
        }

        return name;
    }

    public static string SetQualityName(int nQuality)
    {
        // Quality values not listed below fall through and return an empty string.
        string name = "";
        switch (nQuality)
        {
            case -1:
                name = StrDictionary.GetClientDictionaryString(1662083);
                break;
            case (int)EGS_PropertyItemColor.EPIC_White:
                name = StrDictionary.GetClientDictionaryString(1662084);
                break;
            case (int)EGS_PropertyItemColor.EPIC_Green:
                name = StrDictionary.GetClientDictionaryString(1672101);
                break;
            case (int)EGS_PropertyItemColor.EPIC_Blue:
                name = StrDictionary.GetClientDictionaryString(1662085);
                break;
            case (int)EGS_PropertyItemColor.EPIC_Purple:
                name = StrDictionary.GetClientDictionaryString(1662086);
                break;
            case (int)EGS_PropertyItemColor.EPIC_Orange:
                name = StrDictionary.GetClientDictionaryString(1662087);
                break;
            case (int)EGS_PropertyItemColor.EPIC_Red:
                name = StrDictionary.GetClientDictionaryString(1662088);
                break;
            case (int)EGS_PropertyItemColor.EPIC_Gold:
                name = StrDictionary.GetClientDictionaryString(1662089);
                break;
        }

        return name;
    }

    public static string SetJieLvlName(int nJieLvl)
    {
        string name = "";
        switch (nJieLvl)
        {
            // -1 and EICL_None share one label.
            case -1:
            case (int)EGS_ItemClearLevel.EICL_None:
                name = StrDictionary.GetClientDictionaryString(1662090);
                break;
            case (int)EGS_ItemClearLevel.EICL_Straw:
                name = StrDictionary.GetClientDictionaryString(1662091);
                break;
            case (int)EGS_ItemClearLevel.EICL_Caowu:
                name = StrDictionary.GetClientDictionaryString(1662092);
                break;
            case (int)EGS_ItemClearLevel.EICL_MuXiang:
                name = StrDictionary.GetClientDictionaryString(1662093);
                break;
            case (int)EGS_ItemClearLevel.EICL_ShiQi:
                name = StrDictionary.GetClientDictionaryString(1662094);
                break;
            case (int)EGS_ItemClearLevel.EICL_GongLing:
                name = StrDictionary.GetClientDictionaryString(1662095);
                break;
            case (int)EGS_ItemClearLevel.EICL_GongMing:
                name = StrDictionary.GetClientDictionaryString(1662096);
                break;
            case (int)EGS_ItemClearLevel.EICL_ZhanQi:
                name = StrDictionary.GetClientDictionaryString(1662097);
                break;
            case (int)EGS_ItemClearLevel.EICL_ZhanMing:
                name = StrDictionary.GetClientDictionaryString(1662098);
                break;
            case (int)EGS_ItemClearLevel.EICL_ShenSheng:
                name = StrDictionary.GetClientDictionaryString(1662099);
                break;
            case (int)EGS_ItemClearLevel.EICL_ShenHui:
                name = StrDictionary.GetClientDictionaryString(1662100);
                break;
            case (int)EGS_ItemClearLevel.EICL_JiaoLong:
                name = StrDictionary.GetClientDictionaryString(1662101);
                break;
            case (int)EGS_ItemClearLevel.EICL_WuLun:
                name = StrDictionary.GetClientDictionaryString(1662102);
                break;
            case (int)EGS_ItemClearLevel.EICL_ChuangShi:
                name = StrDictionary.GetClientDictionaryString(1662103);
                break;
            case (int)EGS_ItemClearLevel.EICL_KaiDao:
                name = StrDictionary.GetClientDictionaryString(1662104);
                break;
            case (int)EGS_ItemClearLevel.EICL_HunDun:
                name = StrDictionary.GetClientDictionaryString(1662105);
                break;
            case (int)EGS_ItemClearLevel.EICL_YuanShi:
                name = StrDictionary.GetClientDictionaryString(1667079);
                break;
            // The literal 17 is matched directly. C# rejects duplicate case labels, so it differs
            // from every enum value listed above.
            case 17:
                name = StrDictionary.GetClientDictionaryString(1667080);
                break;
        }

        return name;
    }

    public static EAuctionItemType GetSearchAuctionItemType(int nAuctionTypeId)
    {
        // Integer division keeps the hundreds: 1305 / 100 = 13 gives BenYuan, 1620 / 100 = 16
        // gives JieYuan, and 1299 / 100 = 12 gives Normal. Negative ids truncate toward zero, so
        // -1305 gives -13 and also falls to Normal.
        if(nAuctionTypeId / 100 == 13)
        {
            return EAuctionItemType.BenYuan;
        }
        else if (nAuctionTypeId / 100 == 16)
        {
            return EAuctionItemType.JieYuan;
        }
        return EAuctionItemType.Normal;
    }
}
