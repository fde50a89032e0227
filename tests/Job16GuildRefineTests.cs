using System.Linq;
using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 16, guild gas refining: the activity's state opens the mini map's refine page, whose stage
/// logic shows the collected counts and the personal score.
/// </summary>
public class Job16GuildRefineTests
{
    [Fact]
    public void RefiningStateOpensTheRefinePageWithTheCollectedCounts()
    {
        Game.EnterScene();
        CG_GuideCollection collect = new CG_GuideCollection();
        collect.CollectType = 1;
        NetworkSystem.Instance.SendMessage(collect);
        ComponentBase stage = null;
        Assert.True(Game.FramesUntil(() => (stage = FindStage()) != null && GameManager.gameManager.GuildManager.GuildRefineForce.PersonScore == 40, 300), "the refine page did not open");
        Assert.True(stage.gameObject.activeSelf);
        string[] shown = stage.GetAttrList().m_lstLabel.Select(l => l.text).ToArray();
        Assert.Equal("3/7", shown[0]);
        Assert.Equal("2/5", shown[1]);
        Assert.Equal("1/2", shown[2]);
        Assert.Equal("40", shown[3]);
    }

    private static ComponentBase FindStage()
    {
        return Game.Start().GetComponentsInChildren<Transform>(true)
            .Select(t => ComponentFactory.Inst.GetComponent(t.gameObject, "GuildRefineForceStageUILogic"))
            .FirstOrDefault(c => c != null);
    }
}
