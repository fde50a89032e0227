using System.Linq;
using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 25, te zhi (traits): the trait bag arrives on entering the scene; the star soul window opened
/// on its te zhi page (cached tab 3) shows the trait page, whose help button shows the trait help, whose bag button opens the trait bag; a
/// bag trait's row shows the wear button, and its click goes to the server stand-in, whose answer
/// (tests/data/jobs.script) moves the trait from the bag to the worn traits and off the bag's list.
/// The worn trait's slot on the te zhi page opens its tip (TipTeZhiItem), whose take-off button
/// puts it back into the bag and empties the slot.
/// </summary>
public class Job25TeZhiTests
{
    private const long TraitGuid = 90001;
    private const int NewStarSoulUI = 429;

    [Fact]
    public void TheTraitBagsWearButtonWearsTheTraitAndItsTipTakesItOff()
    {
        Game.EnterScene();
        XingHunData traits = GameManager.gameManager.PlayerDataPool.XingHunData;
        Assert.True(Game.FramesUntil(() => traits.TeZhiBagList.Any(t => t.Guid == TraitGuid), 300), "the trait did not come into the bag");

        UIManager.AddCacheUIInfoToUI(NewStarSoulUI, 3);
        UIManager.ShowUI(NewStarSoulUI);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(NewStarSoulUI), 100), "the star soul window did not open");
        GameObject window = UIManager.GetUIByUIInfo(NewStarSoulUI);
        GameObject teZhiPage = window.GetComponent<AttributeList>().m_lstGameObj[3];
        Assert.True(teZhiPage.activeSelf);
        // Its right-side tabs (objects 12-15) switch pages: the cultivation tab shows the cultivation page, the te zhi tab the trait page again, its tab lit.
        AttributeList tabs = window.GetComponent<AttributeList>();
        Game.Click(tabs.m_lstGameObj[12]);
        Assert.True(tabs.m_lstGameObj[0].activeSelf, "the cultivation tab showed no cultivation page");
        Assert.False(teZhiPage.activeSelf, "the trait page stayed after the cultivation tab");
        Game.Click(tabs.m_lstGameObj[15]);
        Assert.True(teZhiPage.activeSelf, "the te zhi tab showed no trait page");
        Assert.True(tabs.m_lstGameObj[7].transform.Find("ActivityBtn").gameObject.activeSelf, "the te zhi tab is not lit");
        TeZhiUILogiccs page = ComponentFactory.Inst.GetComponent<TeZhiUILogiccs>(teZhiPage);
        // With no trait worn yet, its attribute part tells so.
        Assert.Equal("No trait worn", page.GetAttrList().m_lstGameObj[5].GetComponent<UILabel>().text);
        // Its help button shows the trait help under its title, in words.
        Game.Click(page.GetAttrList().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.HelpTipsUI), 100), "the help button opened no help");
        Assert.Equal("Traits", Game.Find("TipUIRoot/HelpTipsUI/Label0").GetComponent<UILabel>().text);
        Assert.Equal("Wear traits in the six trait slots to add their attributes; decompose the traits you do not need", Game.Find("TipUIRoot/HelpTipsUI/Label1").GetComponent<UILabel>().text);
        UIManager.CloseUI(UIInfo.HelpTipsUI);
        // The page's first worn slot (component 1, the trait's), as the prefab holds it.
        GameObject slot = page.GetAttrList().m_lstGameObj[0].transform.Find("TeZhi1").gameObject;

        Game.Click(page.GetAttrList().m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.TeZhiBagUI), 100), "the trait bag did not open");
        AttributeList bag = UIManager.GetUIByUIInfo(UIInfo.TeZhiBagUI).GetComponent<AttributeList>();
        Game.Click(Child(bag.m_lstGameObj[0], TraitGuid.ToString()));
        GameObject wear = Child(bag.m_lstGameObj[2].GetComponent<AttributeList>().m_lstGameObj[0], "TipsBtnItem");
        Game.Click(wear.GetComponent<AttributeList>().m_lstUIButton[0].gameObject);

        Assert.True(Game.FramesUntil(() => traits.TeZhiEquipList.Any(t => t.Guid == TraitGuid), 300), "the trait was not worn");
        Assert.DoesNotContain(traits.TeZhiBagList, t => t.Guid == TraitGuid);
        Assert.Null(Child(bag.m_lstGameObj[0], TraitGuid.ToString()));

        // Closing the bag and opening the star soul window again shows the worn trait in its slot.
        Game.Click(bag.m_lstUIButton[0].gameObject);
        UIManager.AddCacheUIInfoToUI(NewStarSoulUI, 3);
        UIManager.ShowUI(NewStarSoulUI);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(NewStarSoulUI), 100), "the star soul window did not open again");
        // The window is destroyed on close (UIInfo 429 DestroyOnUnload TRUE): the slot is the new opening's.
        page = ComponentFactory.Inst.GetComponent<TeZhiUILogiccs>(UIManager.GetUIByUIInfo(NewStarSoulUI).GetComponent<AttributeList>().m_lstGameObj[3]);
        slot = page.GetAttrList().m_lstGameObj[0].transform.Find("TeZhi1").gameObject;
        Assert.False(slot.transform.Find("Empty").gameObject.activeSelf);
        // Its attribute part lists the worn trait's attribute (XingHunItemBase row 102000001), no empty-state text.
        Assert.False(page.GetAttrList().m_lstGameObj[5].activeSelf, "the page still tells that no trait is worn");
        Assert.Equal("Extra Attack:", page.GetAttrList().m_lstGameObj[1].transform.GetChild(0).GetComponent<UILabel>().text);
        Game.Click(slot);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.TipTeZhiItem), 100), "the worn trait's tip did not open");
        GameObject column = UIManager.GetUIByUIInfo(UIInfo.TipTeZhiItem).GetComponent<AttributeList>().m_lstGameObj[8];
        AttributeList takeOff = Child(column.GetComponent<AttributeList>().m_lstGameObj[0], "TipsBtnItem").GetComponent<AttributeList>();
        Assert.Equal("Take off", takeOff.m_lstLabel[0].text);
        Game.Click(takeOff.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => traits.TeZhiBagList.Any(t => t.Guid == TraitGuid), 300), "the trait was not taken off");
        Assert.Empty(traits.TeZhiEquipList);
        Assert.False(Game.IsOpen(UIInfo.TipTeZhiItem));
        Assert.True(slot.transform.Find("Empty").gameObject.activeSelf);
        // Left open, the window (destroyed on close, UIInfo 429) would come back from the reopen stack as later windows close.
        UIManager.CloseUI(NewStarSoulUI);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(NewStarSoulUI), 100), "the star soul window did not close");
    }

    /// <summary>The list row of this name under the grid, null when there is none.</summary>
    private static GameObject Child(GameObject grid, string name)
    {
        for (int i = 0; i < grid.transform.childCount; i++)
        {
            if (grid.transform.GetChild(i).name == name)
            {
                return grid.transform.GetChild(i).gameObject;
            }
        }
        return null;
    }
}
