using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 22, the ShenMo realm boss window (UI 628, as the activity list opens it for activity 700, ActivityItem):
/// it lists the bosses of the realm's first floor (class 1801) and its go button sends the trip and closes it.
/// </summary>
public class Job22ShenMoJiangYuTests
{
    private const int ShenMoJiangYuUI = 628;
    private const int ActivityWindowUI = 3004;

    [Fact]
    public void TheWindowListsTheFloorsBossesAndItsGoButtonClosesIt()
    {
        Game.EnterScene();
        // The activity window's row for activity 700 opens it by its copy-scene button.
        Game.Click("BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Top/ActivityMenuRoot/GameObj0/ActivityBtn");
        ActivityItem item = null;
        Assert.True(Game.FramesUntil(() => Game.IsOpen(ActivityWindowUI) && (item = ComponentFactory.Inst.GetComponentsInChildren<ActivityItem>(UIManager.GetUIByUIInfo(ActivityWindowUI)).Find(i => i.ItemData.ID == 700)) != null, 100), "the activity window lists no ShenMo realm row");
        Game.Click(item.GetAttrList().m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(ShenMoJiangYuUI), 100), "the ShenMo boss window did not open");
        GameObject window = UIManager.GetUIByUIInfo(ShenMoJiangYuUI);
        Assert.Equal("8001", window.transform.Find("LeftList/Scroll View/List").GetChild(0).name);
        Game.Click(window.GetComponent<AttributeList>().m_lstUIButton[4].gameObject);
        Assert.False(Game.IsOpen(ShenMoJiangYuUI));
        if (Game.FramesUntil(() => Game.IsOpen(ActivityWindowUI), 30))
        {
            UIManager.CloseUI(ActivityWindowUI);
        }
    }
}
