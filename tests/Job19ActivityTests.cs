using Garrevex;
using Xunit;

/// <summary>
/// Job 19, activities (eggs): the egg activity's trigger comes with the server's configuration, the
/// egg panel's opening ask brings the eggs and the record, smashing an egg marks it smashed.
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
}
