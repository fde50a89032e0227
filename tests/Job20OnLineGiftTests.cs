using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 20, the operation activity window (OperationActivityUI; its id comes from the menu's table,
/// row 10101 here), which the top-right menu's welfare entry (EM_FuLi, TopRightMenu row 2) opens: it
/// lists the open activities as tabs, one a tab at every opening, and opens on the first, the online
/// gifts, whose page lists the tiers; the first, ten minutes online, counts down, and once the ten
/// minutes are online its claim marks it done.
/// </summary>
public class Job20OnLineGiftTests
{
    private const int OperationActivityUI = 10101;
    private const string Entry = "BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Top/TopRightMenu/GameObj0/FuLi";

    /// <summary>Opens the window by the welfare entry, checks that it lists one tab, the online gifts, and clicks it.</summary>
    private static AttributeList OpenOnTheOnlineTab()
    {
        Assert.True(Game.FramesUntil(() => Game.Find(Entry) != null, 300), "the top-right menu showed no welfare entry");
        Game.Click(Entry);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(OperationActivityUI), 100), "the operation activity window did not open");
        AttributeList window = UIManager.GetUIByUIInfo(OperationActivityUI).GetComponent<AttributeList>();
        Transform tabs = window.m_lstGameObj[0].transform;
        Assert.Equal(1, tabs.childCount);
        GameObject tab = tabs.GetChild(0).gameObject;
        Assert.Equal("Online Gifts", tab.GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<UILabel>().text);
        Game.Click(tab);
        Assert.True(window.m_lstGameObj[2].activeSelf, "the online tab showed no page");
        return window;
    }

    [Fact]
    public void TheOnlineTabShowsTheTiersAndCountsDownTheFirst()
    {
        Game.EnterScene();
        AttributeList window = OpenOnTheOnlineTab();
        Transform tiers = window.m_lstGameObj[2].GetComponent<AttributeList>().m_lstGameObj[2].transform;
        Assert.Equal(1, tiers.childCount);
        AttributeList tier = tiers.GetChild(0).GetComponent<AttributeList>();
        Assert.True(tier.m_lstGameObj[4].activeSelf, "the first tier does not count down");
        Assert.False(tier.m_lstGameObj[3].activeSelf, "the unclaimed tier shows its done mark");
        Assert.Matches("^0[0-9]:[0-5][0-9]$", tier.m_lstLabel[2].text);
        Assert.Equal("Online gift 1", tier.m_lstLabel[0].text);
        Assert.Equal("Online for 10 min", tier.m_lstLabel[1].text);
        UIManager.CloseUI(OperationActivityUI);
        // Ten minutes online (the chat line "online": the server's online time, 600 s) the tier shows its claim
        // button; the claim (CG_RewardType type 2) comes back with the tier claimed, which shows it done.
        Game.ChatLine("online", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OnlineRewardTime) == 600, 100), "the online time did not come");
        window = OpenOnTheOnlineTab();
        tier = tiers.GetChild(0).GetComponent<AttributeList>();
        Assert.False(tier.m_lstGameObj[4].activeSelf, "the tier still counts down after ten minutes");
        Assert.True(tier.m_lstGameObj[5].activeSelf, "the tier shows no claim button");
        Assert.False(tier.m_lstGameObj[3].activeSelf, "the unclaimed tier shows its done mark");
        Game.Click(tier.m_lstGameObj[5].transform.Find("Bg").gameObject);
        Assert.True(Game.FramesUntil(() => tier.m_lstGameObj[3].activeSelf && !tier.m_lstGameObj[5].activeSelf, 100), "the claim did not mark the tier done");
        UIManager.CloseUI(OperationActivityUI);
        OpenOnTheOnlineTab();
        UIManager.CloseUI(OperationActivityUI);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(OperationActivityUI), 100), "the operation activity window stayed open");
    }
}
