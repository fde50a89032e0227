using Games.GlobeDefine;
using Garrevex;
using Xunit;

// Job 22 as the boss panel sends its request (the same message and fields), answered by
// tests/data/jobs.script and applied by the game's handler.
public class Job22BossTests
{
    [Fact]
    public void FollowingAWorldBossMarksItFollowedAndTellsTheBossPanels()
    {
        Game.EnterScene();
        WorldBossData bosses = GameManager.gameManager.PlayerDataPool.WorldBossData;
        Assert.True(Game.FramesUntil(() => bosses.DicWorldBossDataKeys.Contains(101), 300), "the world boss list did not arrive");
        Assert.False(bosses.IsAttentioned(101));
        int shownBoss = 0;
        bool shownAdd = false;
        System.Action<int, bool> onAttention = delegate(int bossId, bool add) { shownBoss = bossId; shownAdd = add; };
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, onAttention);
        try
        {
            // As WorldBossPanelUILogic.OnAttentionBtnClick does for a boss not yet followed.
            CG_AttentionWorldBoss_Ask ask = new CG_AttentionWorldBoss_Ask();
            ask.BossId = 101;
            ask.Add = !bosses.IsAttentioned(101);
            NetworkSystem.Instance.SendMessage(ask);
            Assert.True(Game.FramesUntil(() => bosses.IsAttentioned(101), 300), "the boss is not followed");
        }
        finally
        {
            CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, onAttention);
        }
        Assert.Equal(101, shownBoss);
        Assert.True(shownAdd);
    }
}
