using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 20, the operation activity window (OperationActivityUI; its id comes from the activity
/// menu's table, row 10101 here): it lists the open activities as tabs and opens on the first, the
/// online gifts, whose page lists the tiers; the first, ten minutes online, counts down, and once the
/// ten minutes are online its claim marks it done.
/// </summary>
public class Job20OnLineGiftTests
{
    private const int OperationActivityUI = 10101;

    [Fact]
    public void TheOnlineTabShowsTheTiersAndCountsDownTheFirst()
    {
        Game.EnterScene();
        Assert.True(UIManager.ShowUI(OperationActivityUI));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(OperationActivityUI), 100), "the operation activity window did not open");
        AttributeList window = UIManager.GetUIByUIInfo(OperationActivityUI).GetComponent<AttributeList>();
        GameObject tab = window.m_lstGameObj[0].transform.GetChild(0).gameObject;
        Assert.Equal("Online Gifts", tab.GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<UILabel>().text);
        Game.Click(tab);

        GameObject page = window.m_lstGameObj[2];
        Assert.True(page.activeSelf);
        Transform tiers = page.GetComponent<AttributeList>().m_lstGameObj[2].transform;
        Assert.Equal(1, tiers.childCount);
        AttributeList tier = tiers.GetChild(0).GetComponent<AttributeList>();
        Assert.True(tier.m_lstGameObj[4].activeSelf, "the first tier does not count down");
        Assert.Matches("^0[0-9]:[0-5][0-9]$", tier.m_lstLabel[2].text);
        Assert.Equal("Online gift 1", tier.m_lstLabel[0].text);
        Assert.Equal("Online for 10 min", tier.m_lstLabel[1].text);
        UIManager.CloseUI(OperationActivityUI);
        // Ten minutes online (the chat line "online": the server's online time, 600 s) the tier shows its claim
        // button; the claim (CG_RewardType type 2) comes back with the tier claimed, which shows it done.
        Game.ChatLine("online", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OnlineRewardTime) == 600, 100), "the online time did not come");
        Assert.True(UIManager.ShowUI(OperationActivityUI));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(OperationActivityUI), 100), "the operation activity window did not open");
        Game.Click(tab);
        tier = tiers.GetChild(0).GetComponent<AttributeList>();
        Assert.False(tier.m_lstGameObj[4].activeSelf, "the tier still counts down after ten minutes");
        Assert.True(tier.m_lstGameObj[5].activeSelf, "the tier shows no claim button");
        Game.Click(tier.m_lstGameObj[5].transform.Find("Bg").gameObject);
        Assert.True(Game.FramesUntil(() => tier.m_lstGameObj[3].activeSelf && !tier.m_lstGameObj[5].activeSelf, 100), "the claim did not mark the tier done");
        UIManager.CloseUI(OperationActivityUI);
    }
}
