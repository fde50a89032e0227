using Games.GlobeDefine;
using Garrevex;
using Xunit;

// Job 21 as the enter panel sends its request (the same message and fields), answered by
// tests/data/jobs.script and applied by the game's handler.
public class Job21CopySceneTests
{
    [Fact]
    public void GoingToACopySceneStartsItsStageCountdownWithTheServersStartTimeAndTower()
    {
        Game.EnterScene();
        GameManager.gameManager.CopySceneStartTime = 0;
        bool countDown = false;
        System.Action onCountDown = delegate { countDown = true; };
        CEventManager.Instance.RegisterEvent(EEventType.Event_CsCountDownOpen, onCountDown);
        try
        {
            // As MoDuoDSLogic's enter button does for its copy scene.
            CG_RequestGoToCopyScene ask = new CG_RequestGoToCopyScene();
            ask.CopySceneId = 957;
            NetworkSystem.Instance.SendMessage(ask);
            Assert.True(Game.FramesUntil(() => GameManager.gameManager.CopySceneStartTime > 0, 300), "no copy scene start arrived");
        }
        finally
        {
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_CsCountDownOpen, onCountDown);
        }
        Assert.Equal(3, GameManager.gameManager.PlayerDataPool.CurTowerId);
        Assert.True(countDown);
    }
}
