using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 19, activities (eggs, prayer): the egg activity's trigger comes with the server's
/// configuration, the egg panel's opening ask brings the eggs and the record, smashing an egg marks
/// it smashed; the prayer window asks for the prayer activity the configuration names.
/// </summary>
public class Job19ActivityTests
{
    [Fact]
    public void EggActivityTriggerArrivesThePanelsAskShowsTheEggsAndASmashMarksTheEgg()
    {
        Game.EnterScene();
        ServerConfig config = GameManager.gameManager.ServerCfg;
        ActivityZaDanData eggs = GameManager.gameManager.PlayerDataPool.ActivityZaDanData;
        Assert.True(Game.FramesUntil(() => config.ActivityEggActivityId == 31001, 300), "the egg activity's trigger did not arrive");
        Assert.Equal(1, config.ActivityEggParam);
        Assert.Equal(1, config.ActivityEggWorldLevel);

        // The egg panel's opening ask (ActivityZaDanUILogic.InitVar).
        CG_ActivityZaDan_Ask open = new CG_ActivityZaDan_Ask();
        open.Action = 0;
        open.ActivityId = config.ActivityEggActivityId;
        NetworkSystem.Instance.SendMessage(open);
        Assert.True(Game.FramesUntil(() => eggs.EggData.EggList.Count == 3, 300), "the eggs did not arrive");
        Assert.Equal(3, eggs.GetEggRemianCount());
        Assert.Equal(0, eggs.EggData.DrawTimes);
        Assert.Equal("Other", eggs.EggRecordData.RecordList[0].UserName);

        // Smash egg 0 (OnOptionOkClick: action 1, the egg's index in Param).
        CG_ActivityZaDan_Ask smash = new CG_ActivityZaDan_Ask();
        smash.Action = 1;
        smash.ActivityId = config.ActivityEggActivityId;
        smash.Param = 0;
        NetworkSystem.Instance.SendMessage(smash);
        Assert.True(Game.FramesUntil(() => eggs.GetEggRemianCount() == 2, 300), "the smashed egg was not marked");
        Assert.Equal(1, eggs.GetWELTATROEggUnitByIndex(0).State);
        Assert.Equal(20001, eggs.GetWELTATROEggUnitByIndex(0).ItemId);
        Assert.Equal(1, eggs.EggData.DrawTimes);
    }

    [Fact]
    public void ThePrayerWindowAsksForTheConfiguredPrayerActivity()
    {
        Game.EnterScene();
        ServerConfig config = GameManager.gameManager.ServerCfg;
        Assert.True(Game.FramesUntil(() => config.ActivityPrayActivityId == 31003, 300), "the prayer activity's trigger did not arrive");
        Assert.Equal(3103, config.ActivityPrayBaseId);

        // The prayer window (placeholder prefab, blank widgets) asks for its activity's record on opening.
        GameObject window = Object.Instantiate(Resources.Load<GameObject>("Prefab/UI/ActivityPrayUI"));
        window.name = "ActivityPrayUI";
        ComponentFactory.Inst.CheckAndCreateComponent<ActivityPrayUILogic>(window);
        ActivityPrayData pray = GameManager.gameManager.PlayerDataPool.ActivityPrayData;
        Assert.True(Game.FramesUntil(() => pray.RecordData.ActivityId == 31003, 300), "no record of the configured prayer activity");
    }
}
