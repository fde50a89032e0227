using Garrevex;
using Games.GlobeDefine;
using Xunit;

public class Job04RoleTests
{
    [Fact]
    public void TheRoleListShowsTheServersRoleAndACreatedRoleEntersTheGame()
    {
        Game.LogIn("tester");
        UnityEngine.Transform slot = Game.Find("PopUIRoot/SelectRoleRoot").transform.Find("GameObj3");
        Assert.Contains(slot.GetComponentsInChildren<UILabel>(true), l => l.text == "Tester");

        // An empty slot opens the create-role window; its class buttons carry their CreatePlayer
        // id as name (data/Host/Prefabs/NewUI/SelectRoleRoot.txt). An all-digit name is refused.
        Game.Click("PopUIRoot/SelectRoleRoot/GameObj4/Button0");
        Game.Click("PopUIRoot/SelectRoleRoot/GameObj0/1");
        Game.Find("PopUIRoot/SelectRoleRoot/GameObj0/GameObj20").GetComponent<UIInput>().value = "12345";
        UnityEngine.GameObject create = Game.Find("PopUIRoot/SelectRoleRoot/GameObj0/Button0");
        Program.RunFrames(5);
        Assert.True(UICamera.Click(create));
        Assert.Equal("2460", GameManager.gameManager.MessagtTipManager.DequeueTips().Message);
        Assert.Equal(1, GameManager.gameManager.PlayerDataPool.KneadFaceData.CurCreatePlayerId);

        // A name it accepts is sent with the picked class (CG_CreateChar; the stand-in answers with the name).
        Game.Find("PopUIRoot/SelectRoleRoot/GameObj0/GameObj20").GetComponent<UIInput>().value = "Newcomer";
        Game.Click(create);
        Assert.True(Game.FramesUntil(() => PlayerPreferenceData.RoleName == "Newcomer", 300), "the created role was not entered");
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.RunningScene == Game.FirstScene, 600), "the scene did not load");
        Assert.True(Game.FramesUntil(() => ObjManager.Instance.MainPlayer != null, 300), "the main player did not appear");
    }
}
