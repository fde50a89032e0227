using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 3, login queue: back from the role list, the server picked from the login window's list gets
/// the login of "queued"; the stand-in answers with its place (7th) and two seconds later with the
/// queue's news (3rd), which the open box shows. OK leaves the queue; "tester" logs in again for the later jobs.
/// </summary>
public class Job03LoginTests
{
    private const string Box = "MessageUIRoot/MessageBox";

    [Fact]
    public void APickedServerGetsTheLoginAndTheQueueBoxShowsTheLaterPosition()
    {
        Game.LogIn("tester");
        Game.Click("PopUIRoot/SelectRoleRoot/GameObj1/Button0");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(Game.LoginUI), 300), "the login window did not open again");
        // The server list (m_lstGameObj[1]) stays hidden until the server button opens it.
        Assert.False(Game.Find("PopUIRoot/LoginUI").GetComponent<AttributeList>().m_lstGameObj[1].activeInHierarchy, "the server list showed before the server button");
        Game.Click("PopUIRoot/LoginUI/Button1");
        Assert.True(Game.Find("PopUIRoot/LoginUI").GetComponent<AttributeList>().m_lstGameObj[1].activeInHierarchy, "the server button did not open the server list");
        Game.Click(ComponentFactory.Inst.GetComponentsInChildren<ServerItemProperty>(Game.Find("PopUIRoot/LoginUI"))
            .Find(s => s.gameObject.activeInHierarchy && s.ServerName == "Local").gameObject);
        Assert.Equal("Local", Game.Find("PopUIRoot/LoginUI/GameObj15/Label0").GetComponent<UILabel>().text);
        Assert.True(Game.FramesUntil(() => !ComponentFactory.Inst.GetComponentsInChildren<ServerItemProperty>(Game.Find("PopUIRoot/LoginUI"))
            .Exists(s => s.gameObject.activeInHierarchy), 60), "the server list stayed on screen");

        Enter("queued");
        Assert.True(Game.FramesUntil(() => BoxText() == "Number 7 in the queue, about 4 min to wait", 300), "no queue box: " + BoxText());
        Assert.Equal("OK", Game.Find(Box + "/OKButton/Label").GetComponent<UILabel>().text);
        Assert.True(Game.FramesUntil(() => BoxText() == "Number 3 in the queue, about 2 min to wait", 300), "the box kept: " + BoxText());

        Assert.False(Game.IsOpen(Game.SelectRoleUI), "the role list opened behind the box");
        Game.Click(Box + "/OKButton");
        Assert.False(NetworkSystem.Instance.IsLogin);
        Enter("tester");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(Game.SelectRoleUI) && NetworkSystem.Instance.IsLogin, 300), "tester did not log in again");
    }

    [Fact]
    public void WithoutTheTermsEnterTipsAndAClosedServersLoginShowsTheClosingNotice()
    {
        Game.LogIn("tester");
        Game.Click("PopUIRoot/SelectRoleRoot/GameObj1/Button0");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(Game.LoginUI), 300), "the login window did not open again");
        // The terms button takes the agreement back; enter then draws the terms tip on an item of the
        // window's tips part (m_lstGameObj[20], MessageTips) and logs nobody in.
        Game.Click("PopUIRoot/LoginUI/Button7");
        Enter("closed");
        Transform tips = Game.Find("PopUIRoot/LoginUI/GameObj20/GameObj0").transform;
        Assert.True(Game.FramesUntil(() => System.Array.Exists(tips.GetComponentsInChildren<UILabel>(), l => l.text == "Please agree to the game's terms first"), 100), "the terms tip was not drawn");
        Assert.Null(BoxText());
        Game.Click("PopUIRoot/LoginUI/Button7");
        Enter("closed");
        Assert.True(Game.FramesUntil(() => BoxText() == "The server is closed for maintenance, please come back later", 300), "no closing notice: " + BoxText());
        Assert.Equal("OK", Game.Find(Box + "/OKButton/Label").GetComponent<UILabel>().text);

        Assert.False(Game.IsOpen(Game.SelectRoleUI), "the role list opened behind the box");
        Game.Click(Box + "/OKButton");
        Assert.False(NetworkSystem.Instance.IsLogin);
        Enter("tester");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(Game.SelectRoleUI) && NetworkSystem.Instance.IsLogin, 300), "tester did not log in again");
    }

    private static string BoxText()
    {
        return Game.IsOpen(UIInfo.MessageBoxBasic) ? Game.Find(Box + "/Content/Text").GetComponent<UILabel>().text : null;
    }

    /// <summary>Types the account and presses enter once the window's five seconds between two presses have passed.</summary>
    private static void Enter(string account)
    {
        Program.RunFrames(155);
        Game.Find("PopUIRoot/LoginUI/Label2").GetComponent<UIInput>().value = account;
        Game.Click("PopUIRoot/LoginUI/Button19");
    }
}
