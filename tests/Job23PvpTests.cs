using Garrevex;
using Xunit;

// Job 23 as the activity item sends its request (the same message and fields), answered by
// tests/data/jobs.script and applied by the game's handler.
public class Job23PvpTests
{
    [Fact]
    public void AskingForTheLadderRecordStoresTheServersScoreAndCounts()
    {
        Game.EnterScene();
        // As ActivityItem does for the ladder activity (LadderType 1).
        CG_LadderData ask = new CG_LadderData();
        ask.LadderType = 1;
        NetworkSystem.Instance.SendMessage(ask);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.LadderData != null, 300), "no ladder data arrived");
        WELTATROLadderData data = GameManager.gameManager.PlayerDataPool.LadderData;
        Assert.Equal(1520, data.Score);
        Assert.Equal(30, data.Honor);
        Assert.Equal(6, data.CombatCount);
        Assert.Equal(4, data.CombatWinCount);
    }
}
