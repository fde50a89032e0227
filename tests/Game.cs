using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game as the example starts it, once per test run: the server stand-in in this process on a
/// free port with tests/data/jobs.script, the host's part (example's StartHost with the project's
/// data folder), HotFixStart.Start(), then frames until the login panel is open.
/// </summary>
public static partial class Game
{
    public const int LoginUI = Garrevex.UIDefine.UI_LOGIN;
    public const int SelectRoleUI = 90;

    private static GameObject s_UIRoot;

    public static string RepoRoot
    {
        get
        {
            string dir = AppContext.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "data", "Assets")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return dir;
        }
    }

    /// <summary>Starts the game once; every later call finds it on the login screen or beyond.</summary>
    public static GameObject Start()
    {
        if (s_UIRoot != null)
        {
            return s_UIRoot;
        }
        StartHost();
        Assert.True(FramesUntil(() => IsOpen(LoginUI), 600), "the login panel did not open");
        return s_UIRoot;
    }

    /// <summary>
    /// Starts the game as Start does, except that the server list text the host hands in is this one
    /// (in place of its own, before the first frame); runs no frame and returns the host's own text.
    /// Only the first start of the run can do this.
    /// </summary>
    public static string StartWithServerList(string serverList)
    {
        Assert.True(s_UIRoot == null, "the game had started already");
        StartHost();
        string hostText = GfxLogicBrige.Instance.TxtServerList;
        GfxLogicBrige.Instance.TxtServerList = serverList;
        return hostText;
    }

    /// <summary>The server stand-in and the host's part; no frame runs yet.</summary>
    private static void StartHost()
    {
        string root = RepoRoot;
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Thread server = new Thread(() => GameServer.Program.Main(new[] { "--port", port.ToString(), "--script", Path.Combine(root, "tests", "data", "jobs.script") }));
        server.IsBackground = true;
        server.Start();
        s_UIRoot = Program.StartHost(Path.Combine(root, "data"), port.ToString());
    }

    /// <summary>Whether the panel with this UIInfo id is open (loaded and active).</summary>
    public static bool IsOpen(int uiId)
    {
        GameObject panel = UIManager.GetUIByUIInfo(uiId);
        return panel != null && panel.activeInHierarchy;
    }

    /// <summary>Runs frames until the condition holds or max frames have run; returns the condition.</summary>
    public static bool FramesUntil(Func<bool> done, int max)
    {
        for (int i = 0; i < max && !done(); i++)
        {
            Program.RunFrames(1);
        }
        return done();
    }

    /// <summary>The chat room's world channel button (the guild channel's echo lights the guild red point).</summary>
    public const int WorldChannel = 1;

    /// <summary>Sends a line on the chat room's guild channel (the world channel keeps the other players' lines), or on the
    /// channel of the button given, as the player opens the room from the chat bar and types it; the room closes again.</summary>
    public static void ChatLine(string line, int channelButton = 3)
    {
        const string ChatBar = "BaseUIRoot/NewMainUI/GameObj4/ChatUI";
        const string ChatRoom = "BaseUIRoot/NewMainUI/GameObj7/ChatRoomRoot/ChatRoom";
        Assert.True(FramesUntil(() => Find(ChatBar) != null && Find(ChatRoom) != null, 300), "the chat bar did not open");
        Click(Find(ChatBar).GetComponent<AttributeList>().m_lstUIButton[2].gameObject);
        AttributeList room = Find(ChatRoom).GetComponent<AttributeList>();
        Click(room.m_lstUIButton[channelButton].gameObject);
        room.m_lstGameObj[5].GetComponent<UIInput>().value = line;
        Click(room.m_lstUIButton[15].gameObject);
        Click(room.m_lstUIButton[0].gameObject);
    }

    /// <summary>The activity window (3004) as the top-right activity menu's activity button opens it.</summary>
    public const int ActivityWindowUI = EUIID.EUID_ActivityActivePanel;

    /// <summary>Opens the activity window by the activity menu's activity button.</summary>
    public static GameObject OpenActivityWindow()
    {
        const string button = "BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Top/ActivityMenuRoot/GameObj0/ActivityBtn";
        Assert.True(FramesUntil(() => Find(button) != null, 300), "the activity menu showed no activity button");
        Click(button);
        Assert.True(FramesUntil(() => IsOpen(ActivityWindowUI), 100), "the activity window did not open");
        return UIManager.GetUIByUIInfo(ActivityWindowUI);
    }

    /// <summary>Opens the activity window by the activity menu's activity button and gives its row of this activity.</summary>
    public static ActivityItem ActivityRow(int activityId)
    {
        OpenActivityWindow();
        ActivityItem item = null;
        Assert.True(FramesUntil(() => IsOpen(ActivityWindowUI) && (item = ComponentFactory.Inst.GetComponentsInChildren<ActivityItem>(UIManager.GetUIByUIInfo(ActivityWindowUI)).Find(i => i.ItemData.ID == activityId)) != null, 100), "the activity window lists no activity " + activityId);
        return item;
    }

    /// <summary>The activity window comes back when the window its row opened closes; closes it.</summary>
    public static void CloseActivityWindow()
    {
        Assert.True(FramesUntil(() => IsOpen(ActivityWindowUI), 100), "the activity window did not come back");
        UIManager.CloseUI(ActivityWindowUI);
    }

    public static GameObject Find(string path)
    {
        return Program.Lookup(Start(), path);
    }

    public static void Click(string path)
    {
        Assert.True(UICamera.Click(Find(path)), "no active object " + path);
        Program.RunFrames(5);
    }

    /// <summary>Clicks an object found another way; the frames before let a click of an earlier test
    /// pass the buttons' one click per 0.1 s.</summary>
    public static void Click(GameObject go)
    {
        Program.RunFrames(5);
        Assert.True(UICamera.Click(go), "no active object " + go.name);
        Program.RunFrames(5);
    }

    /// <summary>Logs in as the account through the login panel and waits for the role list.</summary>
    public static void LogIn(string account)
    {
        Start();
        if (IsOpen(SelectRoleUI))
        {
            return;
        }
        Find("PopUIRoot/LoginUI/Label2").GetComponent<UIInput>().value = account;
        Click("PopUIRoot/LoginUI/Button7");
        Click("PopUIRoot/LoginUI/Button19");
        Assert.True(FramesUntil(() => IsOpen(SelectRoleUI), 300), "the role list did not open");
    }
}
