using Garrevex;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 22, the ShenMo realm boss window (UI 628, as the racing task window's (634) go button opens it for the ShenMo boss task,
/// XingYuTicketMission 9002):
/// it lists the bosses of the realm's first floor (class 1801), its floor buttons each floor's, its kill record button the
/// boss's kill record, its add-tries button the buy-tries tip, its shop button the shop window on shop 600, and its go button
/// sends the trip and closes it.
/// </summary>
public class Job22ShenMoJiangYuTests
{
    private const int ShenMoJiangYuUI = 628;

    private static void OpenFromTheRacingTask()
    {
        Transform rows = Job27RacingTaskTests.OpenTheTaskWindow(Job27RacingTaskTests.RacingPage());
        AttributeList task = null;
        Assert.True(Game.FramesUntil(() => (task = Enumerable.Range(0, rows.childCount).Select(i => rows.GetChild(i).GetComponent<AttributeList>()).FirstOrDefault(r => r.gameObject.activeSelf && r.m_lstLabel[0].text == "Defeat realm bosses 0/5")) != null, 300), "the task window lists no ShenMo boss task");
        Game.Click(task.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(ShenMoJiangYuUI), 100), "the ShenMo boss window did not open");
    }

    [Fact]
    public void TheWindowListsTheFloorsBossesAndItsGoButtonClosesIt()
    {
        Game.EnterScene();
        // The racing window's (the top-right menu's MoYu entry) task button opens the task window, which lists the
        // racing data's ShenMo boss task (9002, 0 of its first 5 kills) with its go button, which opens the window.
        OpenFromTheRacingTask();
        GameObject window = UIManager.GetUIByUIInfo(ShenMoJiangYuUI);
        Assert.Equal("8001", window.transform.Find("LeftList/Scroll View/List").GetChild(0).name);
        // The boss is named (its FakeObject's CharModel) in its list entry, with its level, and over its model.
        Assert.Equal("Demon LordLv.1", window.transform.Find("LeftList/Scroll View/List/8001/Normal/Alive/Name").GetComponent<UILabel>().text);
        Assert.Equal("Demon Lord", window.transform.Find("MonsterPanel/Name").GetComponent<UILabel>().text);
        // The floor buttons (buttons 1-3, named by their floor) list their floor's bosses: floor 2 (class 1802) its boss 8101,
        // floor 1 its 8001 again.
        AttributeList buttons = window.GetComponent<AttributeList>();
        Game.Click(buttons.m_lstUIButton[2].gameObject);
        Assert.Equal("8101", window.transform.Find("LeftList/Scroll View/List").GetChild(0).name);
        Game.Click(buttons.m_lstUIButton[1].gameObject);
        Assert.Equal("8001", window.transform.Find("LeftList/Scroll View/List").GetChild(0).name);
        // The kill record button (8) opens the record panel on the boss's kill, as the server's ShenMo refresh names it.
        Game.Click(buttons.m_lstUIButton[8].gameObject);
        Assert.Equal("Killed by [S1]Liu", window.transform.Find("LeftList/KillInfoPanel/InfoList/Desc1").GetComponent<UILabel>().text);
        Assert.Equal("20:30:15", window.transform.Find("LeftList/KillInfoPanel/InfoList/Desc1/Time").GetComponent<UILabel>().text);
        // Its boss info names the two requirements (texts 101, 102) with the boss's values (none on the first floor).
        Assert.Equal("Penetration", window.transform.Find("BossInfoPanel/AttrList/Attr2").GetComponent<UILabel>().text);
        Assert.Equal("0", window.transform.Find("BossInfoPanel/AttrList/Attr2/Value").GetComponent<UILabel>().text);
        Assert.Equal("Tenacity", window.transform.Find("BossInfoPanel/AttrList/Attr4").GetComponent<UILabel>().text);
        Assert.Equal("0", window.transform.Find("BossInfoPanel/AttrList/Attr4/Value").GetComponent<UILabel>().text);
        // Its tries line counts the realm's kill tries (WorldBoss 8001's Tired 12): none bought today, none left.
        Assert.Equal("[FBFFFF][F93F4C]0[-]/0[-]", window.transform.Find("Tire").GetComponent<UILabel>().text);
        // Its add-tries button opens the buy-tries tip (228) on the realm's VIP allowance (VIPLimit 32): none at VIP 0, one from SVIP1.
        Game.Click(window.transform.Find("Tire/AttBtn").gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIType.UI_BuyCopySceneCount), 100), "the add-tries button opened no tip");
        Assert.Equal("Reach SVIP1 to buy more tries", Game.Find("TipUIRoot/TipBuyCopySceneCount/GameObj0").GetComponent<UILabel>().text);
        Assert.Equal("Tries to buy: [34BA45]1 a day", Game.Find("TipUIRoot/TipBuyCopySceneCount/GameObj9").GetComponent<UILabel>().text);
        UIManager.CloseUI(EUIType.UI_BuyCopySceneCount);
        // Its boss info button opens the boss attribute tip, the boss's five stats each under its name; its
        // defence, hit and dodge lines are its own (attribute types 252, 254, 256: percentages), no earlier tip's.
        Game.Click(window.GetComponent<AttributeList>().m_lstUIButton[7].gameObject);
        string[] lines = Job22BossTests.BossTipLines();
        Assert.Equal(new[] { "HP", "Attack", "Defense", "Hit", "Dodge" }, lines.Select(l => l.Substring(8, l.IndexOf("  ") - 8)));
        Assert.All(lines.Skip(2), l => Assert.EndsWith("%", l));
        // WorldBoss 8001's own values: HP and attack plain, the percentages (hundredths) as percentages.
        Assert.Equal(new[] { "1000000", "2000", "10%", "5%", "2%" }, lines.Select(l => l.Substring(l.IndexOf("[FBFFFF]") + 8)));
        UIManager.CloseUI(UIInfo.BossAttrUI);
        // Its help button shows the realm's rules under their title (texts 25601, 25600).
        Game.Click(window.GetComponent<AttributeList>().m_lstUIButton[5].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.HelpTipsUI), 100), "the help button opened no help");
        Assert.Equal("Boss Realm", Game.Find("TipUIRoot/HelpTipsUI/Label0").GetComponent<UILabel>().text);
        Assert.StartsWith("Bosses here drop their rewards", Game.Find("TipUIRoot/HelpTipsUI/Label1").GetComponent<UILabel>().text);
        UIManager.CloseUI(UIInfo.HelpTipsUI);
        Game.Click(window.GetComponent<AttributeList>().m_lstUIButton[4].gameObject);
        Assert.False(Game.IsOpen(ShenMoJiangYuUI));
        // The racing window (859) stays open under it.
        UIManager.CloseUI(859);
    }

    [Fact]
    public void ADeadBossWhoseRespawnTimePassesWhileTheWindowIsOpenIsDrawnAlive()
    {
        Game.EnterScene();
        // The server kills boss 8001 (the chat line "shenmodie": back in five seconds); the window, opened then, draws its
        // unit dead with its countdown.
        Game.ChatLine("shenmodie", Game.WorldChannel);
        WorldBossData bosses = GameManager.gameManager.PlayerDataPool.WorldBossData;
        Assert.True(Game.FramesUntil(() => bosses.IsBossDie(8001), 300), "the boss did not die");
        OpenFromTheRacingTask();
        Transform unit = UIManager.GetUIByUIInfo(ShenMoJiangYuUI).transform.Find("LeftList/Scroll View/List/8001");
        Assert.True(unit.Find("Normal/CountDown").gameObject.activeSelf, "the dead boss's unit shows no countdown");
        Assert.False(unit.Find("Normal/Alive").gameObject.activeSelf, "the dead boss's unit is drawn alive");
        // Once its respawn time passes, the window's one-second tick draws the unit alive again, named, its countdown gone.
        Assert.True(Game.FramesUntil(() => unit.Find("Normal/Alive").gameObject.activeSelf, 300), "the respawned boss's unit is not drawn alive");
        Assert.False(unit.Find("Normal/CountDown").gameObject.activeSelf, "the respawned boss's unit still shows its countdown");
        Assert.Equal("Demon LordLv.1", unit.Find("Normal/Alive/Name").GetComponent<UILabel>().text);
        UIManager.CloseUI(ShenMoJiangYuUI);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(859), 100), "the racing window did not come back");
        UIManager.CloseUI(859);
    }

    [Fact]
    public void TheActivityWindowsShenMoRealmJoinOpensTheManMoDaoWindowListingItsBoss()
    {
        // The activity window's ShenMo Realm row (activity 700) opens by its Join the ManMoDao window (385), which lists its
        // boss (WorldBoss 899, class 801) named with its level.
        Game.EnterScene();
        Game.Click(Game.ActivityRow(700).GetAttrList().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(385), 100), "the Join did not open the ManMoDao window");
        Transform list = UIManager.GetUIByUIInfo(385).GetComponent<AttributeList>().m_lstGameObj[0].transform;
        Assert.Equal("899", list.GetChild(0).name);
        Assert.Equal("Demon LordLv.1", list.Find("899/Normal/Alive/Name").GetComponent<UILabel>().text);
        UIManager.CloseUI(385);
        Game.CloseActivityWindow();
    }

    [Fact]
    public void TheShopButtonOpensShop600WhoseGoodsBuy()
    {
        Game.EnterScene();
        // The window, opened from the racing task window's ShenMo boss task, has its shop button (6) open the
        // shop window (572) on shop 600: its one row, a Spirit Stone at 10, buys it (CG_ShopBuy_Ask), answered
        // with the stone in the bag; the title's close button closes the shop.
        OpenFromTheRacingTask();
        Game.Click(UIManager.GetUIByUIInfo(ShenMoJiangYuUI).GetComponent<AttributeList>().m_lstUIButton[6].gameObject);
        Assert.True(Game.FramesUntil(() => Game.Find("PopUIRoot/ShopUI/GameObj0/60001") != null, 100), "the shop window listed no goods");
        Assert.Equal("Spirit Stone", Game.Find("PopUIRoot/ShopUI/GameObj0/60001/Name").GetComponent<UILabel>().text);
        Assert.Equal("10", Game.Find("PopUIRoot/ShopUI/GameObj0/60001/Price").GetComponent<UILabel>().text);
        int stones = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(20001);
        Game.Click("PopUIRoot/ShopUI/GameObj0/60001/BuyBtn");
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(20001) == stones + 1, 300), "the buy brought no stone");
        Game.Click("PopUIRoot/ShopUI/GameObj2/GameObj2");
        Assert.False(Game.IsOpen(UIInfo.ShopUI));
        // Its closing brings back the ShenMo boss window.
        Assert.True(Game.FramesUntil(() => Game.IsOpen(ShenMoJiangYuUI), 100), "the ShenMo boss window did not come back");
        UIManager.CloseUI(ShenMoJiangYuUI);
        // Then the racing window (859) comes back under it.
        Assert.True(Game.FramesUntil(() => Game.IsOpen(859), 100), "the racing window did not come back");
        UIManager.CloseUI(859);
    }
}
