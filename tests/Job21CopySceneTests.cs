using Games.GlobeDefine;
using Garrevex;
using Xunit;

// Job 21 as the copy scene's enter button sends its request (MoDuoDSLogic's for copy scene 957),
// answered by tests/data/jobs.script with the scene change into the copy scene and its start.
public class Job21CopySceneTests
{
    private const int CopyScene = 102;

    [Fact]
    public void EnteringACopySceneLoadsItsSceneAndThenStartsItsStageCountdown()
    {
        Game.EnterScene();
        GameManager.gameManager.CopySceneStartTime = 0;
        bool countDown = false;
        System.Action onCountDown = delegate { countDown = true; };
        CEventManager.Instance.RegisterEvent(EEventType.Event_CsCountDownOpen, onCountDown);
        try
        {
            CG_RequestGoToCopyScene ask = new CG_RequestGoToCopyScene();
            ask.CopySceneId = 957;
            NetworkSystem.Instance.SendMessage(ask);
            // The start waits behind the scene load: messages resume only when the load has ended.
            Assert.True(Game.FramesUntil(() => GameManager.gameManager.CopySceneStartTime > 0, 600), "the copy scene's load did not end");
        }
        finally
        {
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_CsCountDownOpen, onCountDown);
        }
        Assert.Equal(CopyScene, GameManager.gameManager.RunningScene);
        Assert.False(LoadingWindow.IsLoading);
        Assert.Equal(3, GameManager.gameManager.PlayerDataPool.CurTowerId);
        Assert.True(countDown);

        // Leaving, as the end panel's return does, brings the player back to the field.
        Game.EnterScene().QuitCopyScene();
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.RunningScene == Game.FirstScene && !LoadingWindow.IsLoading, 600), "the way back did not load");
    }
}
