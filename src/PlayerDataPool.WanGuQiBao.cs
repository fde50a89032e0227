/*
 * Request and reply handlers for the WanGu treasure activity's missions, property experience and
 * property rewards. Each CG_ class sends one request through NetworkSystem. Each GC_ class casts
 * the reply, writes it into PlayerDataPool.AcWGQiBaoDataList and fires refresh events. A mission
 * is stored as CanGet when it arrives and set to AwDone after a successful reward reply.
 */
using System.Collections.Generic;
using Garrevex;
using Games.GlobeDefine;


#region 万古奇宝

public class CG_UpdateWanGuDataHandler
{
    /// <summary>
    /// Sends a request with no fields set; its reply carries both the mission data and the level
    /// reward data.
    /// </summary>
    public static void Execute()
    {
        var vSend = new Garrevex.CG_UpdateWanGuData();

        if (vSend == null)
        {
            return;
        }
        NetworkSystem.Instance.SendMessage(vSend);
    }
}

public class GC_UpdateWanGuDataHandler
{
    public static void Execute(object msg)
    {
        var vRecv = msg as Garrevex.GC_UpdateWanGuData;
        if (vRecv == null)
        {
            return;
        }

        // Both lists are synced even when UI 590 is closed; only the refresh events depend on it.
        // -1 is passed in place of a mission id, whereas the single-mission handlers pass the real
        // id.
        GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.SyncAcQBMissionDataList(vRecv.vMissionData);
        GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.SyncAcQBLevelAwData(vRecv.vPropData);
        if (UIManager.GetUIByUIInfo(590) != null)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateAcQBStepMissionAwList, -1);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateAcQBStepMissionRed);
        }
    }
}

public class GC_WanGuMissionAddNewHandler
{
    public static void Execute(object msg)
    {
        var vRecv = msg as Garrevex.GC_WanGuMissionAddNew;
        if (vRecv == null)
        {
            return;
        }
        // A newly added mission is stored as CanGet with its progress, and then only its own list
        // entry is refreshed.
        GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.SyncAcQBMissionDataItem(vRecv.nMissionRewardId, EAcWGQiBaoAwType.CanGet, vRecv.nProgress);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateAcQBStepMissionAwList, vRecv.nMissionRewardId);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateAcQBStepMissionRed);
    }
}



public class CG_WanGuMissionDataRewardHandler
{
    public static void Execute(int nMissionId)
    {
        var vSend = new Garrevex.CG_WanGuMissionDataReward();

        if (vSend == null)
        {
            return;
        }

        vSend.nMissionRewardId = nMissionId;

        NetworkSystem.Instance.SendMessage(vSend);
    }
}

public class GC_WanGuMissionDataRewardHandler
{
    public static void Execute(object msg)
    {
        var vRecv = msg as Garrevex.GC_WanGuMissionDataReward;
        if (vRecv == null)
        {
            return;
        }

        // Only a Success result marks the mission AwDone; the property experience red point is
        // refreshed along with the mission events.
        if (vRecv.nRetType == (int)EAcWGQiBaoMissionAwRetType.Success)
        {
            GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.SyncAcQBMissionDataItem(vRecv.nMissionRewardId, EAcWGQiBaoAwType.AwDone);
            CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateAcQBStepMissionAwList, vRecv.nMissionRewardId);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateAcQBStepMissionRed);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateAcQBPropExpRed);
        }
    }
}

public class CG_UpdateWanGuPropExpHandler
{
    public static void Execute(bool isQuick)
    {
        var vSend = new Garrevex.CG_UpdateWanGuPropExp();

        if (vSend == null)
        {
            return;
        }
        vSend.IsQuick = isQuick;

        NetworkSystem.Instance.SendMessage(vSend);
    }
}

public class GC_UpdateWanGuPropExpHandler
{
    public static void Execute(object msg)
    {
        var vRecv = msg as Garrevex.GC_UpdateWanGuPropExp;
        if (vRecv == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.SyncQBExpAndLv(vRecv);

        // The reply's CriticalCount list, IsQuick flag and MoneyCost go to the view in one event,
        // after the experience and level are synced.
        CEventManager.Instance.FireEvent<List<int>, bool, int>(EEventType.Event_UpdateAcQBPropExp, vRecv.CriticalCount, vRecv.IsQuick, vRecv.MoneyCost);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateAcQBPropExpRed);
    }
}

public class CG_UpdateWanGuPropRewardHandler
{
    /// <summary>
    /// -1 is sent when no level reward id is given; the reply handler reads the id only for the
    /// LevelReward type.
    /// </summary>
    public static void Execute(int nType, int nLevelRewardId = -1)
    {
        var vSend = new Garrevex.CG_UpdateWanGuPropReward();

        if (vSend == null)
        {
            return;
        }
        vSend.nType = nType;
        vSend.nLevelRewardId = nLevelRewardId;

        NetworkSystem.Instance.SendMessage(vSend);
    }
}

public class GC_UpdateWanGuPropRewardHandler
{
    public static void Execute(object msg)
    {
        var vRecv = msg as Garrevex.GC_UpdateWanGuPropReward;
        if (vRecv == null)
        {
            return;
        }
        // SeniorOpen sets the flag and shows a tip, and LevelReward syncs the one reward id. Any
        // other type skips both but still fires the two reward events.
        if (vRecv.nType == (int)EAcWGQiBaoPropOpenType.SeniorOpen)
        {
            GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.IsSeniorOpened = true;
            MessageTipManager.ShowTips(173016);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateAcQBStepMissionRed);
        }
        else if (vRecv.nType == (int)EAcWGQiBaoPropOpenType.LevelReward)
        {
            GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.SyncAcQBLevelAwDataItem(vRecv.nLevelRewardId);
        }
        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateAcQBPropReward, vRecv.nType);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateAcQBPropRewardRed);
    }
}

#endregion
