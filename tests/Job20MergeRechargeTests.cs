using System.Linq;
using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 20, the server-merge activity window: opened as the activity menu opens it, its recharge
/// page shows the player's merge recharge total from the mission data.
/// </summary>
public class Job20MergeRechargeTests
{
    [Fact]
    public void MergeActivityWindowShowsTheRechargePage()
    {
        Game.EnterScene();
        Assert.True(UIManager.ShowUI(UIInfo.MergerActivityPanel));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.MergerActivityPanel), 100), "the merge activity window did not open");
        GameObject page = UIManager.GetUIByUIInfo(UIInfo.MergerActivityPanel).transform.Find("MergeRechargeAndConsume").gameObject;
        Assert.NotNull(ComponentFactory.Inst.GetComponent<MergeRechargeAndConsumePanel>(page));
        Assert.Equal("0", page.GetComponent<AttributeList>().m_lstLabel[1].text);
        UIManager.CloseUI(UIInfo.MergerActivityPanel);
    }
}
