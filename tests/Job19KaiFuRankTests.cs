using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 19, opening-period ranking: the ranking window (UIDef.KaiFuPaiHang2, which the top-left menu
/// opens) shows, on a ranking's tab, one reward row per reward with the stage KaiFuActivityData gives it
/// (none on a tab without a KaiFuPaiHang row), its claim button only on a claimable reward; its button after the tabs closes it.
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
        // Its claim button is the claimable chest, hidden with it: the missed reward sends no claim.
        int claims = ServerLog.Count("CG_GetKaiFuPaiHangReward_Ask");
        Assert.False(UICamera.Click(row.GetComponent<AttributeList>().m_lstUIButton[0].gameObject), "the missed reward offered its claim button");
        Program.RunFrames(10);
        Assert.Equal(claims, ServerLog.Count("CG_GetKaiFuPaiHangReward_Ask"));
        // Ranking 2 (star soul) has no KaiFuPaiHang row: its tab shows no row, not the level tab's.
        Game.Click(attrs.m_lstUIButton[2].gameObject);
        Assert.Equal(0, grid.childCount);
        // The button after the twelve tabs closes the window.
        Game.Click(attrs.m_lstUIButton[12].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIDef.KaiFuPaiHang2), 100), "the close button did not close the ranking window");
    }

    [Fact]
    public void TheBossKillTabsHelpTellsItsRulesInWords()
    {
        Game.EnterScene();
        Assert.True(Game.FramesUntil(() => Game.Find(RankEntry) != null && Game.Find(RankEntry).activeInHierarchy, 300), "the main UI shows no ranking entry");
        Game.Click(RankEntry);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIDef.KaiFuPaiHang2), 100), "the ranking window did not open");
        AttributeList attrs = UIManager.GetUIByUIInfo(UIDef.KaiFuPaiHang2).GetComponent<AttributeList>();
        // The boss kill tab's first-kill page's help button tells its rules under their title (13001, 30001112).
        Game.Click(attrs.m_lstUIButton[0].gameObject);
        Game.Click(attrs.m_lstGameObj[2].GetComponent<AttributeList>().m_lstUIButton[2].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.HelpTipsUI), 100), "the help button opened no help");
        Assert.Equal("Rules", Game.Find("TipUIRoot/HelpTipsUI/Label0").GetComponent<UILabel>().text);
        Assert.StartsWith("The first kill of each world boss", Game.Find("TipUIRoot/HelpTipsUI/Label1").GetComponent<UILabel>().text);
        UIManager.CloseUI(UIInfo.HelpTipsUI);
        Game.Click(attrs.m_lstUIButton[12].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIDef.KaiFuPaiHang2), 100), "the close button did not close the ranking window");
    }
}
