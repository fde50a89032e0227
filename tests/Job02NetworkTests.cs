using System;
using Games.GlobeDefine;
using Garrevex;
using Xunit;

public class Job02NetworkTests
{
    [Fact]
    public void PingsAfterLoginGetTheServersPongDispatchedToThePongHandler()
    {
        Game.LogIn("tester");
        Assert.True(NetworkSystem.Instance.IsLogin);

        // After login the heartbeat goes out; the stand-in's pong comes back to MsgPongHandler,
        // which updates the server clock and publishes the round trip.
        int pongs = 0;
        Action<int> onPing = ping => pongs++;
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdatePing, onPing);
        try
        {
            Assert.True(Game.FramesUntil(() => pongs > 0, 600), "no pong was dispatched");
        }
        finally
        {
            CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdatePing, onPing);
        }
        Assert.InRange(ServerTimeHelper.CurServerTime - ServerTimeHelper.CurLocalTime, -5000, 5000);
    }

    [Fact]
    public void TheDisconnectDialogsRetryResumesTheSessionWithoutASecondLogin()
    {
        Game.LogIn("tester");
        int logins = ServerLog.Count("Msg_CS_Ask_Login");
        int reconnects = ServerLog.Count("CG_ReconnectWithSession");
        // The stream breaks; the dialog's first button reconnects with the kept session. The login
        // window closed under the role list sends no fresh login on the new connection.
        NetWorkHelper.Instance.Disconnect();
        NetWorkHelper.Instance.m_ActOnDisConnect(NettyWorkHelper.ReasonBadFrame);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.Disconnect), 100), "the disconnect dialog did not open");
        Game.Click("TipUIRoot/OfflineMessageBox/Button0");
        Assert.True(Game.FramesUntil(() => NetworkSystem.Instance.IsLogin, 300), "the session was not resumed");
        Program.RunFrames(30);
        Assert.Equal(reconnects + 1, ServerLog.Count("CG_ReconnectWithSession"));
        Assert.Equal(logins, ServerLog.Count("Msg_CS_Ask_Login"));
    }

    [Fact]
    public void TheRefusedReconnectBoxsOkGoesBackToTheLoginWindow()
    {
        Game.EnterScene();
        // The server no longer knows the session: the retry is refused and the offline box opens;
        // its OK goes back to the login scene, whose loading end opens the login window.
        NetWorkHelper.Instance.Session = "stub-session-gone";
        NetWorkHelper.Instance.Disconnect();
        NetWorkHelper.Instance.m_ActOnDisConnect(NettyWorkHelper.ReasonBadFrame);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.Disconnect), 100), "the disconnect dialog did not open");
        Game.Click("TipUIRoot/OfflineMessageBox/Button0");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.OfflineTip), 300), "the refused-reconnect box did not open");
        int exceptions = ServerLog.Printed("Exception");
        Game.Click("MessageUIRoot/OfflineUI/Button0");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(Game.LoginUI) && !LoadingWindow.IsLoading, 600), "the login window did not open");
        Assert.Equal((int)GameDefine_Globe.SCENE_DEFINE.SCENE_LOGIN, GameManager.gameManager.RunningScene);
        Assert.Null(ObjManager.Instance.MainPlayer);
        Program.RunFrames(60);
        Assert.Equal(exceptions, ServerLog.Printed("Exception"));
        // Logs in again to the role list the next classes start from (the agreement stays ticked,
        // so only the account and the enter button).
        Game.Find("PopUIRoot/LoginUI/Label2").GetComponent<UIInput>().value = "tester";
        Game.Click("PopUIRoot/LoginUI/Button19");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(Game.SelectRoleUI) && NetworkSystem.Instance.IsLogin, 300), "tester did not log in again");
    }
}

/// <summary>
/// What the server stand-in (in this process) prints that it received: its "recv NAME" lines, read
/// from the console it writes to.
/// </summary>
public static class ServerLog
{
    private static Tee s_Tee;

    /// <summary>How many NAME messages the server has received since the log started.</summary>
    public static int Count(string name)
    {
        return Printed("recv " + name + " ");
    }

    /// <summary>How many times the text has been printed since the log started.</summary>
    public static int Printed(string text)
    {
        lock (typeof(ServerLog))
        {
            if (s_Tee == null)
            {
                s_Tee = new Tee(Console.Out);
                Console.SetOut(s_Tee);
            }
        }
        System.Threading.Thread.Sleep(100);
        string all;
        lock (s_Tee.All)
        {
            all = s_Tee.All.ToString();
        }
        int count = 0;
        for (int i = all.IndexOf(text); i >= 0; i = all.IndexOf(text, i + 1))
        {
            count++;
        }
        return count;
    }

    private sealed class Tee : System.IO.TextWriter
    {
        public readonly System.Text.StringBuilder All = new System.Text.StringBuilder();
        private readonly System.IO.TextWriter m_Out;

        public Tee(System.IO.TextWriter output)
        {
            m_Out = output;
        }

        public override System.Text.Encoding Encoding
        {
            get { return m_Out.Encoding; }
        }

        public override void Write(char value)
        {
            lock (All)
            {
                All.Append(value);
            }
            m_Out.Write(value);
        }

        public override void Write(string value)
        {
            lock (All)
            {
                All.Append(value);
            }
            m_Out.Write(value);
        }
    }
}
