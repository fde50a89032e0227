using System.Collections.Generic;
using System.Linq;
using Games.LogicObj;
using Xunit;
using Xunit.Abstractions;

// Tests share one game that only goes forward (login screen -> role list -> scene), so the classes
// run in a fixed order: the start and login screen first, then the job classes by name (jobs 1-4
// stay before the scene, the later jobs enter it).
[assembly: TestCollectionOrderer("GameProgressOrderer", "Garrevex.Tests")]

/// <summary>Entering the scene: log in, select the first role, wait for the scene and the main player.</summary>
public static partial class Game
{
    /// <summary>Scene the server stand-in's jobs.script sends on CG_SelectChar.</summary>
    public const int FirstScene = 10;

    /// <summary>
    /// Logs in, clicks "enter game" on the role list (the first role is selected), and waits until
    /// the scene has loaded, the main player exists and the loading window is done. Later calls return at once.
    /// </summary>
    public static Obj_MainPlayer EnterScene()
    {
        if (ObjManager.Instance.MainPlayer == null)
        {
            LogIn("tester");
            Click("PopUIRoot/SelectRoleRoot/GameObj1/Button1");
            Assert.True(FramesUntil(() => GameManager.gameManager.RunningScene == FirstScene, 600), "the scene did not load");
            Assert.True(FramesUntil(() => ObjManager.Instance.MainPlayer != null, 300), "the main player did not appear");
        }
        // Messages wait in the queue until the loading window lets them through (also after a test
        // that entered the scene itself).
        Assert.True(FramesUntil(() => !LoadingWindow.IsLoading, 600), "the scene is still loading");
        return ObjManager.Instance.MainPlayer;
    }
}

/// <summary>Runs StartTests first, then the other test classes by name.</summary>
public class GameProgressOrderer : ITestCollectionOrderer
{
    public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
    {
        return testCollections.OrderBy(c => c.DisplayName.EndsWith(" StartTests") ? 0 : 1).ThenBy(c => c.DisplayName, System.StringComparer.Ordinal);
    }
}
