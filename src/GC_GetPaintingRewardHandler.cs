using System.Collections.Generic;
using Garrevex;

/// <summary>
/// Reply to CG_GetPaintingReward. Type 1 claims a painting mission (PaintingRewData, redrawn by its
/// PaintMissionItem); type 2 claims level rewards (the claimed normal and paid level lists). The
/// items won go to PaintShowPanel.
/// </summary>
public class GC_GetPaintingRewardHandler
{
    public static void Execute(object msg)
    {
        GC_GetPaintingReward vMsg = msg as GC_GetPaintingReward;
        if (vMsg == null)
        {
            return;
        }

        ZhanJiaData zhanJiaData = GameManager.gameManager.PlayerDataPool.ZhanJiaData;
        if (vMsg.PaintingRewData != null)
        {
            zhanJiaData.SetPaintRewData(vMsg.PaintingRewData);
            CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdatePaintMissionItemState, vMsg.PaintingRewData.TabId);
        }

        if (vMsg.Type == 2)
        {
            zhanJiaData.SysRewardLevelList(vMsg.RewardLevelList, vMsg.PayRewardLevelList);
        }

        if (vMsg.ItemIdList.Count > 0)
        {
            CEventManager.Instance.FireEvent<List<int>, List<int>>(EEventType.Event_InitPaintShowPanel, vMsg.ItemIdList, vMsg.ItemNumList);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_CheckPaintRedPoint);
    }
}
