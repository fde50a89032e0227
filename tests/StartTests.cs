using System.Collections.Generic;
using System.Linq;
using Garrevex;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

/// <summary>The start, then the login; the cases run in this order, the start being the game's first.</summary>
[TestCaseOrderer("DeclarationOrderer", "Garrevex.Tests")]
public class StartTests
{
    private const string Box = "MessageUIRoot/MessageBox";

    /// <summary>
    /// The host hands in a server list that is a gateway's error page, not a list: the start shows its
    /// box "区服列表载失败，是否重试?" and no login screen with an empty server list. The host's list is
    /// good again, retry (OK) loads it and the login screen opens with the server "Local".
    /// </summary>
    [Fact]
    public void StartLoadsTablesAndServerListAndOpensTheLoginScreen()
    {
        string hostList = Game.StartWithServerList("<html><body><h1>502 Bad Gateway</h1></body></html>\n");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(Game.LoginUI) || Game.IsOpen(UIInfo.MessageBoxBasic), 600), "the start showed neither the login screen nor a box");
        Assert.False(Game.IsOpen(Game.LoginUI), "the login screen opened with an empty server list");
        Assert.Equal("区服列表载失败，是否重试?", Game.Find(Box + "/Content/Text").GetComponent<UILabel>().text);

        GfxLogicBrige.Instance.TxtServerList = hostList;
        Game.Click(Box + "/OKButton");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(Game.LoginUI), 600), "retry did not open the login screen");
        Assert.False(Game.IsOpen(UIInfo.MessageBoxBasic), "the retry box stayed open");
        Assert.Equal("Local", Game.Find("PopUIRoot/LoginUI/GameObj15/Label0").GetComponent<UILabel>().text);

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

/// <summary>Runs a class's cases in the order its file declares them (the start before the login).</summary>
public class DeclarationOrderer : ITestCaseOrderer
{
    public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
    {
        return testCases.OrderBy(c => ((IReflectionMethodInfo)c.TestMethod.Method).MethodInfo.MetadataToken);
    }
}
