/*
 * Answers whether the current timed-sale gift counts as bought, and opens its panel when it does
 * not. The parameterless IsBought finds the active Limit_t1 direct-purchase activity in the server
 * config and matches it to an IapGift2 row. It then passes that row's first RMB id to the
 * table-based IsBought, which compares mission data with the reward row's purchase limit.
 * ShowXianShiMiaoShaUI combines that result with the panel flag and the activity-open check.
 */
using System;
using Garrevex;

public class XianShiMiaoShaData
{
    public XianShiMiaoShaData()
    {
        
    }

    // 当前限时秒杀活动的礼包是否已购买
    public bool IsBought()
    {
        DateTime serverDateTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        for (int i = 0; i < serverCfg.DirectPurchaseActivities.Count; i++)
        {
            if (serverCfg.DirectPurchaseActivities[i].Kind == (int) EDirectPurchaseType.Limit_t1)
            {
                var _iaps = Tab_IapGift2.Instance.ListData;
                for (int j = 0; j < _iaps.Count; j++)
                {
                    var iapGift = _iaps[j];
                    // For each activity, the first table row that matches both its id and the
                    // Limit_t1 type decides; no later row is checked.
                    if (iapGift != null && iapGift.IapId == serverCfg.DirectPurchaseActivities[i].ActivityId &&
                        iapGift.Type == (int) EDirectPurchaseType.Limit_t1)
                    {
                        // StartTime and EndTime are read as DateTime ticks. The activity counts
                        // only when the server time is at or after its start and before its end.
                        System.DateTime beginDateTime = new DateTime(serverCfg.DirectPurchaseActivities[i].StartTime);
                        System.DateTime endDateTime = new DateTime(serverCfg.DirectPurchaseActivities[i].EndTime);
                        if (serverDateTime >= beginDateTime && serverDateTime < endDateTime)
                        {
                            // Both tables are looked up with the first RMB id of the gift row.
                            var _rmb = Tab_RMB.Instance.GetDataById(iapGift.RmbIdList[0]);
                            var _iapGiftReward =
                                Tab_IapGiftReward2.Instance
                                    .GetDataById(iapGift.RmbIdList[0]);
                            return IsBought(_iapGiftReward, _rmb);
                        }
                        // A matching row outside its time window ends the search for this
                        // activity, and the outer loop moves on to the next Limit_t1 activity.
                        break;
                    }
                }
            }
        }

        // With no active matching activity, the gift is reported as bought, which keeps
        // ShowXianShiMiaoShaUI from opening the panel.
        return true;
    }

    /// <summary>
    /// Returns false when either row is null, when MDId is negative, and for GlobalTimes, None or
    /// any other refresh type.
    /// </summary>
    public bool IsBought(Tab_IapGiftReward2 vIapGiftReward,Tab_RMB vRMB)
    {
        if (vIapGiftReward == null || vRMB == null)
        {
            return false;
        }
        bool bHaveBuy = false;
        int value = -1;
        int mdVal = -1;
        int vLimitValue = 0;
        switch (vIapGiftReward.RefreshType)
        {
            case RefreshType.Daily:
            {
                if (vRMB.MDId<0)
                {
                    bHaveBuy=false;
                }
                else
                {
                    vLimitValue = vIapGiftReward.LimitValue;
                    value = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vRMB.MDId);
                    mdVal = TimeCheckHelp.CheckRefreshTime(
                        value / 1000,
                        ERefreshType.Daily);
                    // Worked example: a value of 1234503 gives value / 1000 = 1234, value / 100 =
                    // 12345 and value % 100 = 3. With LimitValue 3, the gift counts as bought only
                    // if CheckRefreshTime(1234, Daily) returns 12345. Weekly and Monthly use the
                    // same arithmetic.
                    if (value / 100 == mdVal && value % 100 >= vLimitValue)
                    {
                        bHaveBuy = true;
                    }
                }
                break;
            }
            case RefreshType.Weekly:
            {
                if (vRMB.MDId<0)
                {
                    bHaveBuy=false;
                }
                else
                {
                    vLimitValue = vIapGiftReward.LimitValue;
                    value = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vRMB.MDId);
                    mdVal = TimeCheckHelp.CheckRefreshTime(
                        value / 1000,
                        ERefreshType.Weekly);
                    if (value / 100 == mdVal && value % 100 >= vLimitValue)
                    {
                        bHaveBuy = true;
                    }
                }
                break;
            }
            case RefreshType.Monthly:
            {
                if (vRMB.MDId<0)
                {
                    bHaveBuy=false;
                }
                else
                {
                    vLimitValue = vIapGiftReward.LimitValue;
                    value = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vRMB.MDId);
                    mdVal = TimeCheckHelp.CheckRefreshTime(
                        value / 1000,
                        ERefreshType.Month);
                    if (value / 100 == mdVal && value % 100 >= vLimitValue)
                    {
                        bHaveBuy = true;
                    }
                }
                break;
            }
            case RefreshType.Total:
            {
                if (vRMB.MDId<0)
                {
                    bHaveBuy=false;
                }
                else
                {
                    vLimitValue = vIapGiftReward.LimitValue;
                    value = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vRMB.MDId);
                    // Total compares the whole stored value with the limit, with no refresh
                    // period.
                    if (value >= vLimitValue)
                    {
                        bHaveBuy = true;
                    }
                }
                break;
            }
            case RefreshType.GlobalTimes:
                break;
            case RefreshType.None:
                break;
        }
        return bHaveBuy;
    }

    public void ShowXianShiMiaoShaUI()
    {
        // While this panel flag is set, the panel is never opened here; the option check in
        // XianShiMiaoShaLogic toggles the flag.
        if (GameManager.gameManager.XianShiMiaoShaPanel)
        {
            return;
        }
        if (ActivityUtils.IsXianshiActOopen((int)SubSystemType.XianshiMiaoSha, 21) &&
            !GameManager.gameManager.PlayerDataPool.XianShiMiaoShaData.IsBought())
        {
            UIManager.ShowUI((int) systemid.XianShiMiaoSha);
        }
    }
}
