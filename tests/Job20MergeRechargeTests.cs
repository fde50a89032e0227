using System;
using System.Linq;
using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 20, the server-merge activity window: opened as the activity menu opens it, its recharge
/// page shows the player's merge recharge total from the mission data, and its sign-in page's claim
/// marks the day claimed.
/// </summary>
public class Job20MergeRechargeTests
{
    [Fact]
    public void MergeActivityWindowShowsTheRechargePage()
    {
        OpenMergeWindow();
        GameObject page = UIManager.GetUIByUIInfo(UIInfo.MergerActivityPanel).transform.Find("MergeRechargeAndConsume").gameObject;
        Assert.NotNull(ComponentFactory.Inst.GetComponent<MergeRechargeAndConsumePanel>(page));
        Assert.Equal("0", page.GetComponent<AttributeList>().m_lstLabel[1].text);
        UIManager.CloseUI(UIInfo.MergerActivityPanel);
    }

    [Fact]
    public void MergeWindowsSignInPageClaimsTheDay()
    {
        // The merge window's sign-in page lists days 1 to 3: day 3, the day on entering, still to claim.
        OpenMergeWindow();
        GameObject page = UIManager.GetUIByUIInfo(UIInfo.MergerActivityPanel).transform.Find("MergeSignIn").gameObject;
        Transform rows = page.GetComponent<AttributeList>().m_lstGameObj[1].transform;
        Func<AttributeList> day3 = () => Enumerable.Range(0, rows.childCount).Select(i => rows.GetChild(i).GetComponent<AttributeList>())
            .First(row => row.m_lstGameObj[1].GetComponent<UILabel>().text == "Day 3");
        Assert.True(day3().m_lstUIButton[0].gameObject.activeSelf, "day 3 showed no claim button");
        // The claim asks the server, whose answer marks day 3 claimed; the page lists its rows again.
        Game.Click(day3().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => day3().m_lstGameObj[4].activeSelf, 100), "the claim did not mark day 3 claimed");
        Assert.False(day3().m_lstUIButton[0].gameObject.activeSelf);
        UIManager.CloseUI(UIInfo.MergerActivityPanel);
    }

    /// <summary>The window's title bar (its part Title, the common title of UIInfo row 1098) names it and its close button closes it.</summary>
    [Fact]
    public void TheTitlesCloseButtonClosesTheWindow()
    {
        OpenMergeWindow();
        AttributeList title = UIManager.GetUIByUIInfo(UIInfo.MergerActivityPanel).transform.Find("Title").GetComponent<AttributeList>();
        Assert.Equal("Merge Activity", title.m_lstGameObj[0].GetComponent<UILabel>().text);
        Game.Click(title.m_lstGameObj[2]);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.MergerActivityPanel), 100), "the title's close button left the merge window open");
    }

    /// <summary>The activity menu lists the merge activity (1013) within the configuration's merge sign-in times; its item
    /// opens the merge window.</summary>
    private static void OpenMergeWindow()
    {
        Game.EnterScene();
        const string item = "BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Top/ActivityMenuRoot/GameObj0/MergeBtn";
        Assert.True(Game.FramesUntil(() => Game.Find(item) != null, 300), "the activity menu showed no merge item");
        Game.Click(item);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.MergerActivityPanel), 100), "the merge activity window did not open");
    }
}
