using Garrevex;
using Games.GlobeDefine;
using UnityEngine;
using Xunit;

// Job 23 (issue 24): no id in the code opens the battle-armour window (the top-left menu opens it from
// table data), so it is bound here as UIManager binds it; the season tip's history button fires
// Event_ShowZhanJiaHistroyPanel, and the window shows its history page.
public class Job23ZhanJiaHistoryTests
{
    [Fact]
    public void TheHistoryButtonsEventShowsTheHistoryPage()
    {
        Game.EnterScene();
        GameObject window = (GameObject)Resources.Load("ShenWangZhanJiaPanel");
        ShenWangZhanJiaUILogic logic = ComponentFactory.Inst.CheckAndCreateComponent<ShenWangZhanJiaUILogic>(window);
        GameObject page = logic.GetAttrList().m_lstGameObj[0];
        page.SetActive(false);
        CEventManager.Instance.FireEvent(EEventType.Event_ShowZhanJiaHistroyPanel, 1);
        Assert.True(page.activeSelf, "the history page did not show");
        Assert.NotNull(ComponentFactory.Inst.GetComponent<ZhanJiaHistroyPanel>(page));
        logic.OnDestroy();
    }
}
