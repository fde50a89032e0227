using Garrevex;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 22, the ShenMo realm boss window (UI 628, as the activity list opens it for activity 700, ActivityItem):
/// it lists the bosses of the realm's first floor (class 1801) and its go button sends the trip and closes it.
/// </summary>
public class Job22ShenMoJiangYuTests
{
    private const int ShenMoJiangYuUI = 628;

    [Fact]
    public void TheWindowListsTheFloorsBossesAndItsGoButtonClosesIt()
    {
        Game.EnterScene();
        // The activity window's row for activity 700 opens it by its copy-scene button.
        ActivityItem item = Game.ActivityRow(700);
        // Open all day, as its time text says, the row shows its one state: its join button, not its not-open part.
        Assert.Equal(new[] { 15 }, new[] { 6, 7, 8, 15, 16, 17, 18 }.Where(k => item.GetAttrList().m_lstGameObj[k].activeSelf));
        Game.Click(item.GetAttrList().m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(ShenMoJiangYuUI), 100), "the ShenMo boss window did not open");
        GameObject window = UIManager.GetUIByUIInfo(ShenMoJiangYuUI);
        Assert.Equal("8001", window.transform.Find("LeftList/Scroll View/List").GetChild(0).name);
        // Its boss info names the two requirements (texts 101, 102) with the boss's values (none on the first floor).
        Assert.Equal("Penetration", window.transform.Find("BossInfoPanel/AttrList/Attr2").GetComponent<UILabel>().text);
        Assert.Equal("0", window.transform.Find("BossInfoPanel/AttrList/Attr2/Value").GetComponent<UILabel>().text);
        Assert.Equal("Tenacity", window.transform.Find("BossInfoPanel/AttrList/Attr4").GetComponent<UILabel>().text);
        Assert.Equal("0", window.transform.Find("BossInfoPanel/AttrList/Attr4/Value").GetComponent<UILabel>().text);
        // Its tries line counts the realm's kill tries (WorldBoss 8001's Tired 12): none bought today, none left.
        Assert.Equal("[FBFFFF][F93F4C]0[-]/0[-]", window.transform.Find("Tire").GetComponent<UILabel>().text);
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
        if (Game.FramesUntil(() => Game.IsOpen(Game.ActivityWindowUI), 30))
        {
            UIManager.CloseUI(Game.ActivityWindowUI);
        }
    }
}
