using Garrevex;
using Games.GlobeDefine;
using UnityEngine;
using Xunit;

// Job 23: no id in the code opens the battle-armour window (the top-left menu opens it from
// table data), so it is bound here as UIManager binds it; the season tip's history button fires
// Event_ShowZhanJiaHistroyPanel, and the window shows its history page. The season window (592) opens
// from the top-right menu.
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

    [Fact]
    public void TheTopRightMenusZhanJiaEntryOpensTheSeasonWindowWhichAsksForTheRank()
    {
        Game.EnterScene();
        // The top-right menu's battle-armour entry (EM_ZhanJiaCS, TopRightMenu row 51) opens the season
        // window (592), which asks for the world rank as it builds its tabs; its rank tab shows the answer.
        const string entry = "BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Top/TopRightMenu/GameObj0/ZhanJiaCS";
        Assert.True(Game.FramesUntil(() => Game.Find(entry) != null, 300), "the top-right menu has no battle-armour entry");
        int asks = ServerLog.Count("CG_LookZhanJiaRankAsk");
        Game.Click(entry);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(ZhanJiaSeasonUI), 100), "the season window did not open");
        Assert.Equal(asks + 1, ServerLog.Count("CG_LookZhanJiaRankAsk"));
        // Its tabs are its row's: main, rank and reward (the painting tab opens from season 2).
        GameObject window = UIManager.GetUIByUIInfo(ZhanJiaSeasonUI);
        UICommonRightDiamondTabs tabs = ComponentFactory.Inst.GetComponentInChildren<UICommonRightDiamondTabs>(window);
        Assert.Equal(3, tabs.m_diamonTabs.Count);
        // The main tab heads the first stage's chapter and lists its required power.
        AttributeList main = ComponentFactory.Inst.GetComponentInChildren<ZhanJiaCSMain>(window).GetAttrList();
        Assert.Equal("Chapter 1·The Iron Gate", main.m_lstLabel[0].text);
        Assert.Equal("[B8D7FF]1000[-]", main.m_lstLabel[2].text);
        // Its stage strip shows the chapter's forty stage points; a locked one's click tells so.
        Transform points = main.m_lstGameObj[2].transform;
        Assert.Equal(40, points.childCount);
        Assert.Equal("Stage 1", points.Find("101001/Sprite/Label").GetComponent<UILabel>().text);
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        Game.Click(points.Find("101002").gameObject);
        Assert.Equal("This stage is not open yet: clear the stages before it first", tips.DequeueTips().Message);
        // The rank tab lists the answer's player, a row each.
        Game.Click(tabs.m_diamonTabs[1].gameObject);
        Assert.True(Game.FramesUntil(() => ComponentFactory.Inst.GetComponentsInChildren<ZhanJiaRankItem>(window).Exists(i => i.GetAttrList().m_lstLabel[2].text == "Liu"), 100), "the rank tab lists no player");
        // The reward tab lists the season's (entering's season 1) rank rewards, a row each.
        Game.Click(tabs.m_diamonTabs[2].gameObject);
        Assert.True(Game.FramesUntil(() => ComponentFactory.Inst.GetComponentsInChildren<ZhanJiaCSRewardItem>(window).Count == 2, 100), "the reward tab lists no rewards");
        // The first rank's row shows its one reward (ShenWangZhanJiaCsReward row 1, item 20001) in its slots.
        Transform slots = ComponentFactory.Inst.GetComponentsInChildren<ZhanJiaCSRewardItem>(window)[0].GetAttrList().m_lstGameObj[2].transform;
        Assert.Equal(1, ComponentFactory.Inst.GetComponentsInChildren<UIItemCtrl>(slots.gameObject).Count);
        Game.Click(window.GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<AttributeList>().m_lstGameObj[2]);
        Assert.False(Game.IsOpen(ZhanJiaSeasonUI));
    }

    [Fact]
    public void TheSeasonWindowsLimitedShopShowsItsOfferAndTellsOfTooFewDiamonds()
    {
        Game.EnterScene();
        // The season window's main tab's limited shop button (season 1, no shop mark) opens the offer (595):
        // armour piece 250001094 at 1280 diamonds, more than the role's 30, so its buy button tells so.
        Game.Click(OpenTheSeasonWindow().m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(ZhanJiaItemShopUI), 100), "the limited shop did not open");
        AttributeList shop = UIManager.GetUIByUIInfo(ZhanJiaItemShopUI).GetComponent<AttributeList>();
        Assert.Equal("Season Armour", shop.m_lstLabel[0].text);
        Assert.Equal("1280", shop.m_lstLabel[1].text);
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        Game.Click(shop.m_lstUIButton[1].gameObject);
        Assert.Equal("Not enough diamonds", tips.DequeueTips().Message);
        Game.Click(shop.m_lstUIButton[0].gameObject);
        Assert.False(Game.IsOpen(ZhanJiaItemShopUI));
        // Its closing brings back the season window, which closes by its title's close button.
        Assert.True(Game.FramesUntil(() => Game.IsOpen(ZhanJiaSeasonUI), 100), "the season window did not come back");
        Game.Click(UIManager.GetUIByUIInfo(ZhanJiaSeasonUI).GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<AttributeList>().m_lstGameObj[2]);
        Assert.False(Game.IsOpen(ZhanJiaSeasonUI));
    }

    [Fact]
    public void TheSeasonWindowsShopButtonOpensShop400WhichBuysAndClosesByItsTitle()
    {
        Game.EnterScene();
        // The main tab's shop button opens the shop window (572) on shop 400: its one row, a Spirit Stone at 10,
        // buys it (CG_ShopBuy_Ask), answered with the stone in the bag; the title's close button closes the window.
        Game.Click(OpenTheSeasonWindow().m_lstUIButton[2].gameObject);
        Assert.True(Game.FramesUntil(() => Game.Find("PopUIRoot/ShopUI/GameObj0/40001") != null, 100), "the shop window listed no goods");
        Assert.Equal("Spirit Stone", Game.Find("PopUIRoot/ShopUI/GameObj0/40001/Name").GetComponent<UILabel>().text);
        Assert.Equal("Shop", Game.Find("PopUIRoot/ShopUI/GameObj2/GameObj0").GetComponent<UILabel>().text);
        int stones = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(20001);
        Game.Click("PopUIRoot/ShopUI/GameObj0/40001/BuyBtn");
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(20001) == stones + 1, 300), "the buy brought no stone");
        Game.Click("PopUIRoot/ShopUI/GameObj2/GameObj2");
        Assert.False(Game.IsOpen(UIInfo.ShopUI));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(ZhanJiaSeasonUI), 100), "the season window did not come back");
        Game.Click(UIManager.GetUIByUIInfo(ZhanJiaSeasonUI).GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<AttributeList>().m_lstGameObj[2]);
        Assert.False(Game.IsOpen(ZhanJiaSeasonUI));
    }

    [Fact]
    public void TheSeasonWindowsEnterEntersTheStagesCopySceneAndComesBack()
    {
        Game.EnterScene();
        // The main tab's Enter (stage 101001, copy scene 1600, none of today's one try used) asks first, the
        // role's armour being below the stage's; agreed, it enters scene 1600, and the scene's close leads back.
        AttributeList main = OpenTheSeasonWindow();
        Assert.Equal("Challenges today: [34BA45]0[-]/1", main.m_lstLabel[5].text);
        Game.Click(main.m_lstUIButton[0].gameObject);
        Game.Click("MessageUIRoot/MessageBox/OKButton");
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.RunningScene == 1600 && !LoadingWindow.IsLoading, 600), "the stage's copy scene did not load");
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.RunningScene == Game.FirstScene && !LoadingWindow.IsLoading, 600), "the way back did not load");
    }

    [Fact]
    public void TheSeasonWindowsChapterButtonShowsTheChapterListWhichAChosenChapterCloses()
    {
        Game.EnterScene();
        // The main tab's chapter list is hidden until its chapter button shows it; a chapter's button closes it again.
        AttributeList main = OpenTheSeasonWindow();
        GameObject chapter = main.m_lstGameObj[3].transform.GetChild(0).gameObject;
        Assert.False(chapter.activeInHierarchy, "the chapter list shows before the chapter button");
        Game.Click(main.m_lstUIButton[1].gameObject);
        Assert.True(chapter.activeInHierarchy, "the chapter button did not show the chapter list");
        Game.Click(chapter);
        Assert.False(chapter.activeInHierarchy, "the chosen chapter did not close the chapter list");
        Game.Click(UIManager.GetUIByUIInfo(ZhanJiaSeasonUI).GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<AttributeList>().m_lstGameObj[2]);
        Assert.False(Game.IsOpen(ZhanJiaSeasonUI));
    }

    /// <summary>Opens the season window from the top-right menu's battle-armour entry; gives its main tab's list.</summary>
    private static AttributeList OpenTheSeasonWindow()
    {
        const string entry = "BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Top/TopRightMenu/GameObj0/ZhanJiaCS";
        Assert.True(Game.FramesUntil(() => Game.Find(entry) != null, 300), "the top-right menu has no battle-armour entry");
        Game.Click(entry);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(ZhanJiaSeasonUI), 100), "the season window did not open");
        return ComponentFactory.Inst.GetComponentInChildren<ZhanJiaCSMain>(UIManager.GetUIByUIInfo(ZhanJiaSeasonUI)).GetAttrList();
    }

    private const int ZhanJiaItemShopUI = 595;

    private const int ZhanJiaSeasonUI = 592;
}
