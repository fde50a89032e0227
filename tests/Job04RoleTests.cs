using Garrevex;
using Games.GlobeDefine;
using Xunit;

public class Job04RoleTests
{
    [Fact]
    public void TheRoleListShowsTheServersRoleAndACreatedRoleEntersTheGame()
    {
        Game.LogIn("tester");
        // The first slot shows the role's name (a blank placeholder prefab nests the slot's rows in
        // the slot itself, so hiding the soul-level row's parent hides the slot: look inactive too).
        UnityEngine.Transform slot = Game.Find("PopUIRoot/SelectRoleRoot").transform.Find("GameObj3");
        Assert.Contains(slot.GetComponentsInChildren<UILabel>(true), l => l.text == "Tester");

        // An empty slot opens the create panel. Its enter button needs the preview model of the
        // class picked by a class button whose prefab name is the CreatePlayer id; placeholder
        // buttons are not named so, so the test sends what the button sends for class row 1.
        Game.Click("PopUIRoot/SelectRoleRoot/GameObj4/Button0");
        Assert.True(Game.IsOpen(Game.SelectRoleUI));
        Assert.Equal(EChangeNameResule.Success, MyUtility.CanUseName("Newcomer"));
        GameManager.gameManager.PlayerDataPool.KneadFaceData.CurCreatePlayerId = 1;
        NetworkSystem.Instance.CreateRole("Newcomer", null);
        Assert.True(Game.FramesUntil(() => PlayerPreferenceData.RoleName == "Newcomer", 300), "the created role was not entered");
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.RunningScene == Game.FirstScene, 600), "the scene did not load");
        Assert.True(Game.FramesUntil(() => ObjManager.Instance.MainPlayer != null, 300), "the main player did not appear");
    }
}
