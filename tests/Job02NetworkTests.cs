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
}
