using System.Collections.Generic;
using Garrevex;

/// <summary>
/// Marriage data the server sends apart from the partner itself: the love token (信物), the gift
/// boxes of the player and of the partner, the marriage shop and the 完美情人 missions with their love
/// points and rewards, and the red points of the marriage panels.
/// </summary>
public class MarryBaseData
{
    public WELTATROMarryXinWuInfo XinWuInfo;
    public WELTATROMarryGiftInfo MyGiftInfo;
    public WELTATROMarryGiftInfo PartnerGiftInfo;

    public List<MarryShopItemData> ShopDataList = new List<MarryShopItemData>();

    public WELTATROMarryDailyMission MissionData;
    // Love points and, by reward row id - 1, whether the reward was taken (0 not yet).
    public WELTATROMarryRewardData RewardData;

    public void InitMarryXinWuInfo(WELTATROMarryXinWuInfo info)
    {
        XinWuInfo = info;
    }

    public void InitMyGiftInfo(WELTATROMarryGiftInfo info)
    {
        MyGiftInfo = info;
    }

    public void InitPartnerGiftInfo(WELTATROMarryGiftInfo info)
    {
        PartnerGiftInfo = info;
    }

    // The token is active, has a next level and its feeding item is in the bag.
    public bool CanShowMarryXinWuRedPoint()
    {
        if (XinWuInfo == null || !XinWuInfo.XinWuStatus || GameManager.gameManager.PlayerDataPool.PartnerGuid <= 0)
        {
            return false;
        }
        Tab_MarryXinWuBase cur = DataInstance<Tab_MarryXinWuBase>.Instance.GetDataById(XinWuInfo.XinWuLevel);
        Tab_MarryXinWuBase next = DataInstance<Tab_MarryXinWuBase>.Instance.GetDataById(XinWuInfo.XinWuLevel + 1);
        if (cur == null || next == null)
        {
            return false;
        }
        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(cur.PayItemID) > 0;
    }

    // The player's gift box is active and today's award has not been taken.
    public bool CanShowMarryGiftBoxRedPoint()
    {
        return MyGiftInfo != null && MyGiftInfo.ActiveStatus && !MyGiftInfo.AwardDayStatus;
    }

    // A love point reward is reached and not taken.
    public bool CanShowMarryMissionRedPoint()
    {
        if (RewardData == null)
        {
            return false;
        }
        List<Tab_MarryActivityMissionReward> rewards = DataInstance<Tab_MarryActivityMissionReward>.Instance.ListData;
        for (int i = 0; i < rewards.Count; i++)
        {
            Tab_MarryActivityMissionReward reward = rewards[i];
            if (RewardData.MarryLovePoints < reward.ScoreLimit)
            {
                continue;
            }
            int index = reward.ID - 1;
            if (index >= 0 && index < RewardData.MarryRewardState.Count && RewardData.MarryRewardState[index] == 0)
            {
                return true;
            }
        }
        return false;
    }
}
