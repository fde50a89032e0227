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
        // The stream breaks; the dialog's first button reconnects with the kept session. The login
        // window closed under the role list sends no fresh login on the new connection.
        NetWorkHelper.Instance.Disconnect();
        NetWorkHelper.Instance.m_ActOnDisConnect(NettyWorkHelper.ReasonBadFrame);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.Disconnect), 100), "the disconnect dialog did not open");
        Game.Click("MessageUIRoot/OfflineMessageBox/Button0");
        Assert.True(Game.FramesUntil(() => NetworkSystem.Instance.IsLogin, 300), "the session was not resumed");
        Program.RunFrames(30);
        Assert.Equal(1, ServerLog.Count("CG_ReconnectWithSession"));
        Assert.Equal(logins, ServerLog.Count("Msg_CS_Ask_Login"));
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
        for (int i = all.IndexOf("recv " + name + " "); i >= 0; i = all.IndexOf("recv " + name + " ", i + 1))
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
