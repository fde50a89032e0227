/*
 * Client requests and server reply handlers for the ancient seal shop and search. CG_ classes fill
 * a request and send it with NetworkSystem. GC_ classes cast the reply, write it into
 * PlayerDataPool.AcTreasureHuntDataList and fire UI events. CurSelectedIndex and IsReset are
 * shared state that the open-search reply reads and then clears. A search reply that reaches the
 * next level sends a new open-search request, so the full seal data is fetched again.
 */
using System.Collections.Generic;
using Garrevex;
using Games.GlobeDefine;


/// <summary>
/// 邀月擦亮
/// 打开界面获取数据
/// </summary>
public class GC_AncientSealShopData_RetHandler
{
    public static void Execute(object msg)
    {
        GC_AncientSealShopData vRecv = msg as GC_AncientSealShopData;

        if (vRecv == null)
        {
            return;
        }

        // Each shop entry is synced in turn, and the end time is written after the loop. An empty
        // list only updates the end time.
        List<AncientShopItemData> vList = vRecv.AncientSealShopData;
        for(int i = 0; i < vList.Count; i++)
        {
            GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.SyncAcHuntShopItem(vList[i]);
        }
        GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.ShopEndTime = vRecv.ShopEndTime;
    }
}

/// <summary>
/// 邀月擦亮
/// 购买物品
/// </summary>
public class CG_BuyAncientSealShop_RetHandler
{
    /// <summary>
    /// Sends a purchase request for one shop entry. Local shop data changes only when the purchase
    /// reply arrives.
    /// </summary>
    public static void Execute(int mTabId, int mBuyCount)
    {
        CG_BuyAncientSealShop vSend = new CG_BuyAncientSealShop();

        if (vSend == null)
        {
            return;
        }

        vSend.TabId = mTabId;
        vSend.BuyCount = mBuyCount;

        NetworkSystem.Instance.SendMessage(vSend);
    }
}

/// <summary>
/// 邀月擦亮
/// 购物返回
/// </summary>
public class GC_BuyAncientSealShop_RetHandler
{
    public static void Execute(object msg)
    {
        GC_BuyAncientSealShop vRecv = msg as GC_BuyAncientSealShop;

        if (vRecv == null)
        {
            return;
        }

        // Only Status 0 updates anything: the tip shows, the bought entry is synced and both
        // events fire. Any other status is ignored with no feedback.
        if (vRecv.Status == 0)
        {
            MessageTipManager.ShowTips(3117);
            GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.SyncAcHuntShopItem(vRecv.BuyShopData);

            CEventManager.Instance.FireEvent<int>(EEventType.Event_GC_BuyAncientSealShop, vRecv.BuyShopData.TabId);
            CEventManager.Instance.FireEvent(EEventType.Event_GC_BuyAncientSealShopCostItem);
        }
    }
}

/// <summary>
/// 邀月擦亮
/// 打开搜寻界面
/// </summary>
public class CG_OpenSearchAncientSealUI_RetHandler
{
    /// <summary>
    /// Sends the open-search request; the search reply handler also calls this after a next-level
    /// result.
    /// </summary>
    public static void Execute()
    {
        CG_OpenSearchAncientSealUI vSend = new CG_OpenSearchAncientSealUI();

        if (vSend == null)
        {
            return;
        }

        NetworkSystem.Instance.SendMessage(vSend);
    }
}

/// <summary>
/// 邀月擦亮
/// 获取数据
/// </summary>
public class GC_OpenSearchAncientSealUI_RetHandler
{
    public static void Execute(object msg)
    {
        GC_OpenSearchAncientSealUI vRecv = msg as GC_OpenSearchAncientSealUI;

        // On a missing payload nothing is synced, and CurSelectedIndex and IsReset keep their
        // values.
        if (vRecv == null || vRecv.AncientSealData == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.SyncAcHuntUserLV(vRecv.AncientSealData.UserLevel);
        GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.SyncAcHuntTotalData(vRecv.AncientSealData.AncientSealUnits);
        // A CurSelectedIndex of -1 means nothing is selected. A set index is mapped to its hunt id
        // and shown with true, then reset to -1 below so it is used only once.
        int vHuntIndex = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.CurSelectedIndex;
        if (vHuntIndex != -1)
        {
            int vHuntID = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntId(vHuntIndex);
            CEventManager.Instance.FireEvent<int, bool>(EEventType.Event_AcTreasHuntCheckAndAddShowHunt, vHuntID, true);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_AcTreasHuntSetRedShow);
        GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.CurSelectedIndex = -1;

        // IsReset is consumed here: the reset event fires once and the flag is cleared.
        if (GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsReset)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_AcTreasHuntReset);
            GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsReset = false;
        }
    }
}

/// <summary>
/// 邀月擦亮
/// 寻宝
/// </summary>
public class CG_SearchAncientSeal_RetHandler
{
    /// <summary>
    /// Sends a search at the given level and type; no local data changes until the search reply
    /// arrives.
    /// </summary>
    public static void Execute(int mSearchLevel, int mSearchType)
    {
        CG_SearchAncientSeal vSend = new CG_SearchAncientSeal();

        if (vSend == null)
        {
            return;
        }

        vSend.SearchLevel = mSearchLevel;
        vSend.SearchType = mSearchType;

        NetworkSystem.Instance.SendMessage(vSend);
    }
}

/// <summary>
/// 邀月擦亮
/// 寻宝返回
/// </summary>
public class GC_SearchAncientSeal_RetHandler
{
    public static void Execute(object msg)
    {
        GC_SearchAncientSeal vRecv = msg as GC_SearchAncientSeal;

        if (vRecv == null)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_AcTreasHuntItemExplosionEffect);

        // The unit is synced before GetHuntId, which takes the unit's TreasureLevel as its index.
        GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.SyncAcHuntingData(vRecv.AncientSealUnit);
        int vID = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntId(vRecv.AncientSealUnit.TreasureLevel);

        // Passes false here, where the open-search reply passes true for the selected hunt.
        CEventManager.Instance.FireEvent<int, bool>(EEventType.Event_AcTreasHuntCheckAndAddShowHunt, vID, false);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_GC_RewardAncientSeal, vID);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_AcTreasHuntSetRedItemShow, vID);
        CEventManager.Instance.FireEvent(EEventType.Event_AcTreasHuntSetRedShow);

        // On reaching the next level a tip shows and a new open-search request is sent, so the
        // whole seal data is reloaded from the server.
        if (vRecv.IsNextLevl)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_AcTreasHuntCheckIsExitPoint);

            MessageTipManager.ShowTips(2120027);
            CG_OpenSearchAncientSealUI_RetHandler.Execute();
        }
    }
}

/// <summary>
/// 邀月擦亮
/// 奖励
/// </summary>
public class CG_RewardAncientSeal_RetHandler
{
    /// <summary>
    /// Arguments are id then level: mRewardID goes into RewardPoint and mRewardLevel into
    /// RewardLevel.
    /// </summary>
    public static void Execute(int mRewardID, int mRewardLevel)
    {
        CG_RewardAncientSeal vSend = new CG_RewardAncientSeal();

        if (vSend == null)
        {
            return;
        }

        vSend.RewardLevel = mRewardLevel;
        vSend.RewardPoint = mRewardID;

        NetworkSystem.Instance.SendMessage(vSend);
    }
}

/// <summary>
/// 邀月擦亮
/// 领取
/// </summary>
public class GC_RewardAncientSeal_RetHandler
{
    public static void Execute(object msg)
    {
        GC_RewardAncientSeal vRecv = msg as GC_RewardAncientSeal;
        if (vRecv == null)
        {
            return;
        }

        // Same sync and reward and red point events as the search reply, but with no explosion
        // effect, no hunt display and no next-level check.
        GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.SyncAcHuntingData(vRecv.AncientSealUnit);
        int vID = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntId(vRecv.AncientSealUnit.TreasureLevel);

        CEventManager.Instance.FireEvent<int>(EEventType.Event_GC_RewardAncientSeal, vID);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_AcTreasHuntSetRedItemShow, vID);
        CEventManager.Instance.FireEvent(EEventType.Event_AcTreasHuntSetRedShow);
    }
}
