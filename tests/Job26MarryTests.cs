using Garrevex;
using Xunit;

// Job 26 marriage: the couple reward data arrives on entering the scene; a reward row's claim
// (MarryMissionRankItem.RewardOnClick's request) is answered by tests/data/jobs.script and
// GC_ReceiveMarryReward_RetHandler stores the claimed state the reward rows read.
public class Job26MarryTests
{
    [Fact]
    public void ClaimingACoupleRewardMarksItsRowClaimed()
    {
        Game.EnterScene();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        Assert.True(Game.FramesUntil(() => player.MarryRewardData != null && player.MarryRewardData.MarryRewardState.Count == 2, 300), "the couple reward data did not arrive");
        Assert.Equal(120, player.MarryRewardData.MarryLovePoints);
        Assert.Same(player.MarryRewardData, player.MarryBaseData.RewardData);
        Assert.Equal(0, player.MarryRewardData.MarryRewardState[0]);

        // As MarryMissionRankItem.RewardOnClick does for a claimable row (table id 1).
        CG_ReceiveMarryReward ask = new CG_ReceiveMarryReward();
        ask.RewardType = 1;
        NetworkSystem.Instance.SendMessage(ask);
        Assert.True(Game.FramesUntil(() => player.MarryRewardData.MarryRewardState[0] == 1, 300), "the claimed reward was not stored");
        Assert.Equal(0, player.MarryRewardData.MarryRewardState[1]);
    }
}
