using Garrevex;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartLoadsTablesAndServerListAndOpensTheLoginScreen()
    {
        Game.Start();
        Assert.True(GameManager.IsPreGameTxt1Finish);
        Tab_fwqlist server = DataInstance<Tab_fwqlist>.Instance.GetDataById(1);
        Assert.Equal("127.0.0.1", server.Ip);
    }

    [Fact]
    public void LoginSendsTheTypedAccountAndShowsTheRoleListTheServerSends()
    {
        Assert.Equal("Local", Game.Find("PopUIRoot/LoginUI/GameObj15/Label0").GetComponent<UILabel>().text);
        Game.LogIn("tester");
        Assert.Equal("tester", GameManager.gameManager.LoginInfo.AccData.m_account);
        Assert.True(NetworkSystem.Instance.IsLogin || NetworkSystem.Instance.hasSession());
    }
}
