using Games.LogicObj;
using Xunit;

public class Job05SceneTests
{
    [Fact]
    public void EnterSceneLoadsTheSceneAndTheMainPlayerAppears()
    {
        Obj_MainPlayer player = Game.EnterScene();
        Assert.Equal(Game.FirstScene, GameManager.gameManager.RunningScene);
        Assert.Equal(1, player.ServerID);
        Assert.Equal(10001, player.GUID);
        Assert.Equal("Tester", GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.RoleName);
        Assert.True(GameManager.gameManager.PlayerDataPool.AttrData.Level == 1);
    }
}
