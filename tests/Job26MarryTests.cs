using Games.GlobeDefine;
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

    /// <summary>
    /// A proposal (arriving twice) keeps the proposer and puts the invite into the event bar's
    /// queue; the wedding then stores the partner (school read through MarryManager for the
    /// spouse panel), clears the open proposal and closes the proposal picker.
    /// </summary>
    [Fact]
    public void AProposalQueuesAnInviteAndTheWeddingStoresThePartner()
    {
        Game.EnterScene();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        FuncEventManager events = GameManager.gameManager.FuncEventManager;
        int invite = (int)EventType.FriendMarryInviteFuben;

        GC_RequestMarry_Ask proposal = new GC_RequestMarry_Ask();
        proposal.RequestUserName = "Suitor";
        proposal.RequestUserGuid = 10005;
        proposal.RequestMarryType = 2;
        GC_RequestMarryHandler.Execute(proposal);
        GC_RequestMarryHandler.Execute(proposal);
        Assert.Equal("Suitor", player.MemMarryName);
        Assert.Equal(2, player.MemMarryType);
        Assert.True(player.MemMarryTime > 0);
        Assert.True(events.IsContainsCurList(invite) || events.IsContainsWaitList(invite), "the invite is not in the event bar");

        bool closed = false;
        System.Action<bool> onClose = delegate(bool show) { closed = true; };
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_CloseMarryPlayer, onClose);
        try
        {
            GC_MarrySuccess wedding = new GC_MarrySuccess();
            wedding.PartnerName = "Suitor";
            wedding.PartnerGuid = 10005;
            wedding.PartnerMenPai = 20;
            wedding.PartnerHair = 3;
            GC_MarrySuccessHandler.Execute(wedding);
        }
        finally
        {
            CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_CloseMarryPlayer, onClose);
        }
        Assert.True(closed);
        Assert.Equal(-1, player.MemMarryType);
        Assert.Equal("Suitor", player.PartnerName);
        Assert.Equal(10005, player.PartnerGuid);
        Assert.Equal(20, GameManager.gameManager.MarryManager.GetParnetMenPai());
    }
}
