using System.Collections.Generic;
using Games.GlobeDefine;
using Garrevex;
using Xunit;

/// <summary>
/// Job 18, ranks, achievements and titles: the rank panel's first board request brings the board to
/// the rank view, the achievement list arrives and a claimed reward marks the achievement drawn, the
/// title list arrives with the worn title.
/// </summary>
public class Job18HonorTests
{
    [Fact]
    public void RankBoardAchievementsAndTitlesArriveAndAClaimedRewardIsMarkedDrawn()
    {
        Game.EnterScene();

        // Ranks: the rank panel asks for board 0 on open; the board goes to the rank view's event.
        List<WELTATRORankUnit> board = null;
        System.Action<int, List<WELTATRORankUnit>> onBoard = (type, list) => { if (type == 0) board = list; };
        CEventManager.Instance.RegisterEvent<int, List<WELTATRORankUnit>>(EEventType.Event_UpdateRankList, onBoard);
        try
        {
            GameManager.gameManager.RankManager.GetRankList(0, 0);
            Assert.True(Game.FramesUntil(() => board != null, 300), "the rank board did not reach the rank view");
        }
        finally
        {
            CEventManager.Instance.UnRegisterEvent<int, List<WELTATRORankUnit>>(EEventType.Event_UpdateRankList, onBoard);
        }
        Assert.Equal(2, board.Count);
        Assert.Equal(10001, board[0].Guid);
        Assert.Equal(30, board[0].Level);

        // Achievements: the list, then the reward of the one achieved but not drawn.
        HonorData honor = GameManager.gameManager.PlayerDataPool.HonorData;
        honor.RequestAchievementList();
        Assert.True(Game.FramesUntil(() => honor.GetAchvWELTATRODataById(10101) != null, 300), "the achievement list did not arrive");
        Assert.Equal((int)HonorData.eAchvState.ACHIEVED_BUT_NOT_DRAW, honor.GetAchvWELTATRODataById(10101).Status);
        Assert.Single(honor.GetAchvedButNotDrawList());

        // The claim the achievement row's button sends (AchvDetailTableItem).
        CG_RequestAchievementAward claim = new CG_RequestAchievementAward();
        claim.Id = 10101;
        NetworkSystem.Instance.SendMessage(claim);
        Assert.True(Game.FramesUntil(() => honor.GetAchvWELTATRODataById(10101).Status == (int)HonorData.eAchvState.ACHIEVED_AND_DRAWN, 300),
            "the claimed reward was not marked drawn");
        Assert.Empty(honor.GetAchvedButNotDrawList());

        // Titles: the whole list with the worn title.
        honor.RequestTitleList();
        Assert.True(Game.FramesUntil(() => honor.TitleList != null && honor.TitleList.Count == 1, 300), "the title list did not arrive");
        Assert.Equal(130000002, honor.CurrentTitleId);
        Assert.Equal(130000002, honor.GetTitleWELTATROData(130000002).Id);
    }
}
