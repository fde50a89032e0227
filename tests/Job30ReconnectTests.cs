using Garrevex;
using Xunit;

// Job 2's dropped connection, run after every scene test (on the role list the login panel is
// still open and logs in again on the new connection, which closes the role list).
public class Job30ReconnectTests
{
    [Fact]
    public void ADroppedConnectionShowsTheDialogWhoseRetryResumesTheSession()
    {
        Game.EnterScene();

        // The server closes the connection (the stand-in does so on an impossible frame length):
        // the session is kept and the disconnect dialog opens.
        NettyWorkHelper.Instance.tcpClient.Client.Send(new byte[4]);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.Disconnect), 100), "the disconnect dialog did not open");
        Assert.False(NetworkSystem.Instance.IsLogin);
        Assert.True(NetworkSystem.Instance.hasSession());

        // Its first button reconnects; the connection resumes with CG_ReconnectWithSession and the
        // stand-in's answer logs the client in again, leaving the game connected.
        Game.Click("TipUIRoot/OfflineMessageBox/Button0");
        Assert.True(Game.FramesUntil(() => NetworkSystem.Instance.IsLogin, 300), "the session was not resumed");
        Assert.True(NetWorkHelper.Instance.IsConnected);
        Assert.False(Game.IsOpen(UIInfo.Disconnect));
    }
}
