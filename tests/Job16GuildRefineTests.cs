using System.Linq;
using System.Text.RegularExpressions;
using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 16, guild gas refining: the activity's state (the server's answer to the chat line "refine") opens the mini map's refine page, whose stage
/// logic shows the collected counts, the personal score and the time to the next round, counting down. The guild defence state (the server's
/// answer to the chat line "defence") opens the mini map's defence page with its stage, kills and exp.
/// </summary>
public class Job16GuildRefineTests
{
    [Fact]
    public void RefiningStateOpensTheRefinePageWithTheCollectedCounts()
    {
        Game.EnterScene();
        // The chat line "refine" (the server's activity state and collected counts), typed in the chat window.
        Game.ChatLine("refine", Game.WorldChannel);
        ComponentBase stage = null;
        Assert.True(Game.FramesUntil(() => (stage = FindPage("GuildRefineForceStageUILogic")) != null && GameManager.gameManager.GuildManager.GuildRefineForce.PersonScore == 40, 300), "the refine page did not open");
        Assert.True(stage.gameObject.activeSelf);
        string[] shown = stage.GetAttrList().m_lstLabel.Select(l => l.text).ToArray();
        Assert.Equal("3/7", shown[0]);
        Assert.Equal("2/5", shown[1]);
        Assert.Equal("1/2", shown[2]);
        Assert.Equal("40", shown[3]);
        // The time to the next round (minutes and seconds, two digits each, "mm:ss"): with no next time sent, a 45 s round
        // counted from the activity's open time (ActivityBase 31); it counts down.
        UILabel timeLeft = stage.GetAttrList().m_lstLabel[4];
        int first = 0;
        Assert.True(Game.FramesUntil(() => Regex.IsMatch(timeLeft.text, @"^00:\d\d$") && (first = int.Parse(timeLeft.text.Substring(3))) >= 3, 200), "no time left: '" + timeLeft.text + "'");
        Assert.True(Game.FramesUntil(() => int.Parse(timeLeft.text.Substring(3)) < first, 90), "the time left did not count down from " + first);
        // The server's next round time, 2 min 5 s ahead, is the one shown then.
        GC_RefreshGuideCollectionHandler.Execute(new GC_RefreshGuideCollection { NextTime = (ServerTimeHelper.CurServerTime + 125500) * 10000 });
        Assert.True(Game.FramesUntil(() => Regex.IsMatch(timeLeft.text, "^02:0[345]$"), 60), "the next round's time is not shown: '" + timeLeft.text + "'");
    }

    [Fact]
    public void DefenceStateOpensTheDefencePageWithItsStageKillsAndExp()
    {
        Game.EnterScene();
        Game.ChatLine("defence", Game.WorldChannel);
        ComponentBase page = null;
        Assert.True(Game.FramesUntil(() => (page = FindPage("GuildDefenceBattleLogic")) != null, 300), "the defence page did not open");
        Assert.True(page.gameObject.activeInHierarchy);
        string[] shown = page.GetAttrList().m_lstLabel.Select(l => l.text).ToArray();
        Assert.Equal("Stage 2", shown[0]);
        Assert.Equal("15", shown[1]);
        Assert.Equal("3000", shown[2]);
        Assert.Equal("Defend the guild", shown[4]);
    }

    private static ComponentBase FindPage(string logic)
    {
        return Game.Start().GetComponentsInChildren<Transform>(true)
            .Select(t => ComponentFactory.Inst.GetComponent(t.gameObject, logic))
            .FirstOrDefault(c => c != null);
    }
}
