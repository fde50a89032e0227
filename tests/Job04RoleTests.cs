using Garrevex;
using Games.GlobeDefine;
using Xunit;

public class Job04RoleTests
{
    [Fact]
    public void TheRoleListShowsTheServersRolesAndACreatedRoleEntersTheGame()
    {
        Game.LogIn("tester");
        UnityEngine.Transform list = Game.Find("PopUIRoot/SelectRoleRoot").transform;
        Assert.Contains(list.Find("GameObj1/GameObj3").GetComponentsInChildren<UILabel>(true), l => l.text == "Tester");
        Assert.Contains(list.Find("GameObj1/GameObj4").GetComponentsInChildren<UILabel>(true), l => l.text == "Second");

        // The second role (sex 0, no soul level: its soul-level row hides, the slot stays) is chosen, then the first again.
        Game.Click("PopUIRoot/SelectRoleRoot/GameObj1/GameObj4/Button0");
        Assert.Equal(1, GameManager.gameManager.SelectRoleNum);
        Assert.False(list.Find("GameObj1/GameObj4/HSRow").gameObject.activeSelf);
        Game.Click("PopUIRoot/SelectRoleRoot/GameObj1/GameObj3/Button0");
        Assert.Equal(0, GameManager.gameManager.SelectRoleNum);
        // The chosen role's slot lights in its class's colours: the Tester's (class 10, icon Roleicon_01) in the first class's.
        UISprite highlight = list.Find("GameObj1/GameObj3").GetComponent<AttributeList>().m_lstSprite[0];
        Assert.True(Game.FramesUntil(() => highlight.spriteName == "xr78", 100), "the chosen role's slot did not light");

        // An empty slot opens the create-role window; its class buttons carry their CreatePlayer
        // id as name (data/Host/Prefabs/NewUI/SelectRoleRoot.txt); class 10 has both sexes (ids 1, 2),
        // the male button picks id 1. An all-digit name is refused.
        // The create-role window takes the role list's place (GameObj1, with the slots and the enter button, whose click
        // would enter no role); its back button brings the list back.
        Game.Click("PopUIRoot/SelectRoleRoot/GameObj1/GameObj5/Button0");
        Assert.Null(Game.Find("PopUIRoot/SelectRoleRoot/GameObj1/Button1"));
        Game.Click("PopUIRoot/SelectRoleRoot/Button2");
        Assert.NotNull(Game.Find("PopUIRoot/SelectRoleRoot/GameObj1/Button1"));
        Assert.Null(Game.Find("PopUIRoot/SelectRoleRoot/GameObj0/Button0"));
        Game.Click("PopUIRoot/SelectRoleRoot/GameObj1/GameObj5/Button0");
        Game.Click("PopUIRoot/SelectRoleRoot/GameObj0/1");
        Game.Click("PopUIRoot/SelectRoleRoot/GameObj0/Button1");
        Assert.True(Game.Find("PopUIRoot/SelectRoleRoot/GameObj0/Button1/Selected").activeSelf);
        Game.Find("PopUIRoot/SelectRoleRoot/GameObj0/GameObj20").GetComponent<UIInput>().value = "12345";
        UnityEngine.GameObject create = Game.Find("PopUIRoot/SelectRoleRoot/GameObj0/Button0");
        Program.RunFrames(5);
        Assert.True(UICamera.Click(create));
        // The refusal is drawn by the role list's tips part (MessageTips), on one of its tip items.
        UnityEngine.Transform tips = list.Find("MessageTips/GameObj0");
        Assert.True(Game.FramesUntil(() => System.Array.Exists(tips.GetComponentsInChildren<UILabel>(), l => l.text == "A name cannot be only digits"), 100), "the refusal tip was not drawn");
        Assert.Equal(1, GameManager.gameManager.PlayerDataPool.KneadFaceData.CurCreatePlayerId);

        // The random-name button fills the field from the name table (Client/RoleName.txt).
        Game.Click(Game.Find("PopUIRoot/SelectRoleRoot/GameObj0/Button3"));
        Assert.Contains(Game.Find("PopUIRoot/SelectRoleRoot/GameObj0/GameObj20").GetComponent<UIInput>().value, new[] { "LinFeng", "LinTao", "LinYun", "ShenFeng", "ShenTao", "ShenYun", "QiaoFeng", "QiaoTao", "QiaoYun" });

        // A name it accepts is sent with the picked class (CG_CreateChar; the stand-in answers with the name).
        Game.Find("PopUIRoot/SelectRoleRoot/GameObj0/GameObj20").GetComponent<UIInput>().value = "Newcomer";
        Game.Click(create);
        Assert.True(Game.FramesUntil(() => PlayerPreferenceData.RoleName == "Newcomer", 300), "the created role was not entered");
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.RunningScene == Game.FirstScene, 600), "the scene did not load");
        Assert.True(Game.FramesUntil(() => ObjManager.Instance.MainPlayer != null, 300), "the main player did not appear");
    }
}
