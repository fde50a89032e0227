using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 19, opening-period ranking: the ranking window (UIDef.KaiFuPaiHang2, which the top-left menu
/// opens) shows, on a ranking's tab, one reward row per reward with the stage KaiFuActivityData gives it.
/// </summary>
public class Job19KaiFuRankTests
{
    private const string RankEntry = "BaseUIRoot/NewMainUI/GameObj2/GameObj0/KaiFuPaiHang";

    [Fact]
    public void AnEndedRankingWithoutTheOwnEntryShowsItsRewardMissed()
    {
        Game.EnterScene();
        // The top-left menu's ranking entry (TopLeftMenu row 2) opens the window.
        Assert.True(Game.FramesUntil(() => Game.Find(RankEntry) != null && Game.Find(RankEntry).activeInHierarchy, 300), "the main UI shows no ranking entry");
        Game.Click(RankEntry);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIDef.KaiFuPaiHang2), 100), "the ranking window did not open");
        AttributeList attrs = UIManager.GetUIByUIInfo(UIDef.KaiFuPaiHang2).GetComponent<AttributeList>();
        // Ranking 1 (level) ended on the open day; no rank list holds the player.
        Game.Click(attrs.m_lstUIButton[1].gameObject);
        Transform grid = attrs.m_lstGameObj[0].transform;
        Assert.Equal(1, grid.childCount);
        Transform row = grid.GetChild(0);
        Assert.Equal("Level 1", row.GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<UILabel>().text);
        Assert.True(row.Find("Stage/NoDaCheng").gameObject.activeSelf);
        Assert.False(row.Find("Stage/CanOpen").gameObject.activeSelf);
        UIManager.CloseUI(UIDef.KaiFuPaiHang2);
    }
}
