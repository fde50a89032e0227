using Garrevex;
using Xunit;

public class Job08PlayerDataTests
{
    [Fact]
    public void AttributesAndCoinsTheServerSendsOnEnteringLandInPlayerData()
    {
        Game.EnterScene();
        PlayerData data = GameManager.gameManager.PlayerDataPool;
        Assert.True(Game.FramesUntil(() => data.AttrData.CombatValue == 12345, 100), "the detail attributes did not arrive");
        Assert.Equal(5000, data.AttrData.MaxHP);
        Assert.Equal(4200, data.AttrData.CurHp);
        Assert.Equal(321, data.AttrData.PAttack);
        Assert.Equal(77, data.AttrData.Hit);
        Assert.Equal(1500, data.Money.GetMoney_Money());
        Assert.Equal(2500, data.Money.GetMoney_BindMoney());
        Assert.Equal(30, data.Money.GetMoney_YuanBao());
    }
}
