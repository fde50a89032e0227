using System.Collections.Generic;
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 17, auction: the auction window's buy page lists the first-level classes; a class opens its
/// types, a type's click searches, and the server's listing shows as a row of the page; a buy from
/// the buy tip round-trips and searches the page again; the sell page's bag cell, its tip's total
/// price box and stall-on button put the item on the player's stall.
/// </summary>
public class Job17AuctionTests
{
    [Fact]
    public void SearchListsTheServersItemsAndBuySearchesAgain()
    {
        Game.EnterScene();
        AuctionManager auction = GameManager.gameManager.AuctionManager;

        // The window opens on the buy page (class 1, the player's school / 10), which lists the classes.
        OpenByMiniMap();
        NewWantBuyLogic page = null;
        Assert.True(Game.FramesUntil(() => (page = BuyPage()) != null, 200), "the buy page did not open");
        // The title bar shows the window's title (UIInfo 107's title text).
        GameObject title = UIManager.GetUIByUIInfo(UIInfo.NewAuctionUI).GetComponent<AttributeList>().m_lstGameObj[0];
        Assert.Equal("Auction", title.GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<UILabel>().text);
        AttributeList widgets = page.GetAttrList();
        GameObject classRow = Row(widgets.m_lstGameObj[0]);
        Game.Click(classRow.GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        GameObject typeRow = Row(widgets.m_lstGameObj[2]);
        Assert.Equal("Stones", typeRow.GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<UILabel>().text);
        Game.Click(typeRow.GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Row(widgets.m_lstGameObj[4]) != null, 300), "the search answer shows no listing");
        Assert.Equal("300", Row(widgets.m_lstGameObj[4]).GetComponent<AttributeList>().m_lstLabel[1].text);
        Assert.True(Game.FramesUntil(() => auction.AuctionData.SearchItems.Count == 1, 300), "the search list did not arrive");
        WELTATROAuctionItem listed = auction.AuctionData.SearchItems[0];
        Assert.Equal(70001, listed.ComItem.ItemGuid);
        Assert.Equal(300, listed.Price);
        Assert.Equal(1, auction.AuctionData.CurrentPage);
        Assert.Equal(1, auction.AuctionData.TotalPage);
        // The listing's icon shows the item's tip without the bag's buttons (no Sell of someone else's listing).
        Game.Click(Row(widgets.m_lstGameObj[4]).GetComponent<AttributeList>().m_lstGameObj[0]);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.CommonItemTipPanel), 100), "the listing's icon opened no item tip");
        Assert.DoesNotContain(UIManager.GetUIByUIInfo(UIInfo.CommonItemTipPanel).GetComponentsInChildren<Transform>(), t => t.name == "TipsBtnItem");
        UIManager.CloseUI(UIInfo.CommonItemTipPanel);

        // Buy: the listing's buy button asks the second-password check (type 3); unlocked, the row
        // caches the pick and opens the buy tip on it, whose buy button sends the buy; the answer
        // clears the pick and searches the current page again (the list comes back).
        Game.Click(Row(widgets.m_lstGameObj[4]).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        NewAuctionBuyTip buyTip = null;
        Assert.True(Game.FramesUntil(() => (buyTip = Tip<NewAuctionBuyTip>(EUIID.UI_NewAuction_BuyTip)) != null, 300), "the buy tip did not open");
        Assert.Same(listed, auction.CachaBuyItem);
        Assert.Equal("300", buyTip.GetAttrList().m_lstGameObj[5].GetComponent<UILabel>().text);
        // The tip shows the player's silver.
        Assert.Equal("1500", buyTip.GetAttrList().m_lstGameObj[6].GetComponent<UILabel>().text);
        auction.AuctionData.SearchItems = new List<WELTATROAuctionItem>();
        Game.Click(buyTip.GetAttrList().m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => auction.CachaBuyItem == null && auction.AuctionData.SearchItems.Count == 1, 300),
            "the buy answer did not clear the pick and search again");
        Assert.False(Game.IsOpen(EUIID.UI_NewAuction_BuyTip));
        // The 300 it cost are gone: the row's buy tip, opened again, shows the silver left.
        Game.Click(Row(widgets.m_lstGameObj[4]).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => (buyTip = Tip<NewAuctionBuyTip>(EUIID.UI_NewAuction_BuyTip)) != null, 300), "the buy tip did not open again");
        Assert.Equal("1200", buyTip.GetAttrList().m_lstGameObj[6].GetComponent<UILabel>().text);
        Game.Click(buyTip.GetAttrList().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(EUIID.UI_NewAuction_BuyTip), 100), "the buy tip's cancel did not close it");
        CloseByTitle();
    }

    /// <summary>A second click on the picked class of the buy page folds its types away; a third shows them again.</summary>
    [Fact]
    public void ASecondClickOnThePickedClassFoldsItsTypes()
    {
        Game.EnterScene();
        OpenByMiniMap();
        NewWantBuyLogic page = null;
        Assert.True(Game.FramesUntil(() => (page = BuyPage()) != null, 200), "the buy page did not open");
        AttributeList widgets = page.GetAttrList();
        GameObject classButton = Row(widgets.m_lstGameObj[0]).GetComponent<AttributeList>().m_lstUIButton[0].gameObject;
        Game.Click(classButton);
        Assert.NotNull(Row(widgets.m_lstGameObj[2]));
        Game.Click(classButton);
        Assert.Null(Row(widgets.m_lstGameObj[2]));
        Game.Click(classButton);
        Assert.Equal("Stones", Row(widgets.m_lstGameObj[2]).GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<UILabel>().text);
        CloseByTitle();
    }

    /// <summary>The sell tip's password button (VIP 4; the test sets it) opens the password window, whose confirm
    /// puts the item on sale with the password typed: once, for the item of that opening, also when the window
    /// was opened (and closed by its close button) for another item before.</summary>
    [Fact]
    public void TheSellTipsPasswordButtonPutsTheItemOnSaleWithThePasswordTyped()
    {
        Game.EnterScene();
        PlayerData pool = GameManager.gameManager.PlayerDataPool;
        Assert.True(Game.FramesUntil(() => pool.BackPack.GetItemByGuid(70001) != null, 600), "the item list did not fill the bag");
        Game.Click("BaseUIRoot/NewMainUI/GameObj4/ChatUI/Button4");
        Game.Click("PopUIRoot/UIBag/GameObj1/0/GameObj0");
        Game.Click(Job09BagTests.TipButton(1662129));
        NewAuctionItemTip tip = null;
        Assert.True(Game.FramesUntil(() => (tip = Tip<NewAuctionItemTip>(260)) != null, 300), "the item's sell tip did not open");
        NewWantSaleLogic sale = Page<NewWantSaleLogic>(UIInfo.NewAuctionUI);
        int vip = pool.VipLvl;
        pool.VipLvl = 4;
        try
        {
            // First opening, for the bag item 70001: closed by the window's close button.
            TypeTheTotalPrice900(tip);
            Game.Click(tip.GetAttrList().m_lstUIButton[7].gameObject);
            Assert.True(Game.FramesUntil(() => Game.IsOpen(383), 100), "the password window did not open");
            Game.Click(UIManager.GetUIByUIInfo(383).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
            Assert.True(Game.FramesUntil(() => !Game.IsOpen(383), 100), "the password window's close button left it open");
            UIManager.CloseUI(260);
            // Second opening, for the sell page's other item (70002): its confirm sends one stall-on, of 70002.
            Game.Click(SaleCells(sale)[1].GetComponent<AttributeList>().m_lstGameObj[0]);
            Assert.True(Game.FramesUntil(() => (tip = Tip<NewAuctionItemTip>(260)) != null, 300), "the other item's sell tip did not open");
            TypeTheTotalPrice900(tip);
            Game.Click(tip.GetAttrList().m_lstUIButton[7].gameObject);
            Assert.True(Game.FramesUntil(() => Game.IsOpen(383), 100), "the password window did not open again");
            AttributeList password = UIManager.GetUIByUIInfo(383).GetComponent<AttributeList>();
            password.m_lstGameObj[0].GetComponent<UIInput>().value = "4321";
            const string sent = "\"Price\":900,\"Type\":2,\"Password\":\"4321\"";
            int sends = ServerLog.Printed(sent);
            int stallOns = ServerLog.Count("CG_StallOn");
            Game.Click(password.m_lstUIButton[1].gameObject);
            Assert.True(Game.FramesUntil(() => ServerLog.Printed(sent) == sends + 1, 100), "no stall-on with the password went out");
            Game.FramesUntil(() => false, 30);
            Assert.Equal(stallOns + 1, ServerLog.Count("CG_StallOn"));
            Assert.False(Game.IsOpen(383));
            Assert.True(Game.FramesUntil(() => GameManager.gameManager.AuctionManager.AuctionData.UserStall.Count == 1, 300), "the stall did not arrive");
            Assert.Equal(70002, GameManager.gameManager.AuctionManager.AuctionData.UserStall[0].ComItem.ItemGuid);
        }
        finally
        {
            pool.VipLvl = vip;
        }
        GameManager.gameManager.AuctionManager.OnGetUserStall(new List<WELTATROAuctionItem>(), 0);
        UIManager.CloseUI(260);
        CloseByTitle();
        UIManager.CloseUI(UIInfo.BagUI);
    }

    /// <summary>The sell tip's total price box (its button 4) takes 900 from its keypad (object 11: keys 8, 9, 9).</summary>
    private static void TypeTheTotalPrice900(NewAuctionItemTip tip)
    {
        Game.Click(tip.GetAttrList().m_lstUIButton[4].gameObject);
        AttributeList keys = tip.GetAttrList().m_lstGameObj[11].GetComponent<AttributeList>();
        Game.Click(keys.m_lstUIButton[8].gameObject);
        Game.Click(keys.m_lstUIButton[9].gameObject);
        Game.Click(keys.m_lstUIButton[9].gameObject);
    }

    /// <summary>The mini map's auction button (MiniMapLogic.AuctionBtnonClick) opens the auction window.</summary>
    internal static void OpenByMiniMap()
    {
        Game.Click("BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/AuctionBtn");
    }

    /// <summary>The window's title close button closes it.</summary>
    internal static void CloseByTitle()
    {
        GameObject title = UIManager.GetUIByUIInfo(UIInfo.NewAuctionUI).GetComponent<AttributeList>().m_lstGameObj[0];
        Game.Click(title.GetComponent<AttributeList>().m_lstGameObj[2]);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.NewAuctionUI), 100), "the auction window did not close");
    }

    internal static NewWantBuyLogic BuyPage()
    {
        return Page<NewWantBuyLogic>(UIInfo.NewAuctionUI);
    }

    /// <summary>The open tip's logic T, null while it is not open.</summary>
    private static T Tip<T>(int uiId) where T : ComponentBase
    {
        GameObject tip = UIManager.GetUIByUIInfo(uiId);
        return tip != null && tip.activeSelf ? ComponentFactory.Inst.GetComponent<T>(tip) : null;
    }

    /// <summary>The window's loaded page of logic T, null while it is not loaded.</summary>
    internal static T Page<T>(int uiId) where T : ComponentBase
    {
        GameObject window = UIManager.GetUIByUIInfo(uiId);
        Transform pages = window != null ? window.transform.Find("PanelContainer") : null;
        for (int i = 0; pages != null && i < pages.childCount; i++)
        {
            T page = ComponentFactory.Inst.GetComponent<T>(pages.GetChild(i).gameObject);
            if (page != null)
            {
                return page;
            }
        }
        return null;
    }

    /// <summary>The sell page's shown item cells (its wrap list's rows, three cells a row), in order.</summary>
    private static List<GameObject> SaleCells(NewWantSaleLogic sale)
    {
        Transform rows = sale.GetAttrList().m_lstGameObj[2].transform;
        List<GameObject> cells = new List<GameObject>();
        for (int i = 0; i < rows.childCount; i++)
        {
            for (int j = 0; rows.GetChild(i).gameObject.activeSelf && j < rows.GetChild(i).childCount; j++)
            {
                if (rows.GetChild(i).GetChild(j).gameObject.activeSelf && ComponentFactory.Inst.GetComponent<AuctionSaleItem>(rows.GetChild(i).GetChild(j).gameObject) != null)
                {
                    cells.Add(rows.GetChild(i).GetChild(j).gameObject);
                }
            }
        }
        return cells;
    }

    /// <summary>The first shown row of a list grid, null when the list is empty.</summary>
    private static GameObject Row(GameObject grid)
    {
        for (int i = 0; i < grid.transform.childCount; i++)
        {
            if (grid.transform.GetChild(i).gameObject.activeSelf)
            {
                return grid.transform.GetChild(i).gameObject;
            }
        }
        return null;
    }

    [Fact]
    public void ASoldListingShowsSoldOnItsStallSlotAndItsTip()
    {
        Game.EnterScene();
        OpenByMiniMap();
        Assert.True(Game.FramesUntil(() => BuyPage() != null, 200), "the auction window did not open");
        UICommonRightDiamondTabs tabs = ComponentFactory.Inst.GetComponent<UICommonRightDiamondTabs>(UIManager.GetUIByUIInfo(UIInfo.NewAuctionUI).GetComponent<AttributeList>().m_lstGameObj[1]);
        Game.Click(tabs.GetAttrList().m_lstGameObj[1].transform.GetChild(1).gameObject);
        NewWantSaleLogic sale = null;
        Assert.True(Game.FramesUntil(() => (sale = Page<NewWantSaleLogic>(UIInfo.NewAuctionUI)) != null, 100), "the sell page did not open");
        // The chat line "soldout" brings the stall with one listing sold (State 2, EAuctionState.Auction_State_Sold).
        Game.ChatLine("soldout", Game.WorldChannel);
        AuctionManager auction = GameManager.gameManager.AuctionManager;
        Assert.True(Game.FramesUntil(() => auction.AuctionData.UserStall.Count == 1, 300), "the stall did not arrive");
        GameObject slot = sale.GetAttrList().m_lstGameObj[8].transform.GetChild(0).gameObject;
        Assert.True(slot.GetComponent<AttributeList>().m_lstGameObj[3].activeSelf, "the sold slot does not show its sold mark");
        Game.Click(slot);
        NewAuctionItemTip tip = null;
        Assert.True(Game.FramesUntil(() => (tip = Tip<NewAuctionItemTip>(260)) != null, 300), "the sold tip did not open");
        Assert.Equal("Sold", tip.GetAttrList().m_lstGameObj[0].GetComponent<UILabel>().text);
        // The sold tip's take-off takes it off the stall.
        Game.Click(tip.GetAttrList().m_lstUIButton[10].gameObject);
        Assert.True(Game.FramesUntil(() => auction.AuctionData.UserStall.Count == 0, 300), "the stall-off answer did not empty the stall");
        CloseByTitle();
    }

    [Fact]
    public void AFullStallOfEightPutsNothingOnSale()
    {
        Game.EnterScene();
        AuctionManager auction = GameManager.gameManager.AuctionManager;
        List<WELTATROAuctionItem> full = new List<WELTATROAuctionItem>();
        for (int i = 0; i < 8; i++)
        {
            full.Add(new WELTATROAuctionItem());
        }
        auction.OnGetUserStall(full, 0);

        try
        {
            // Had the stall-on gone out, the server's stall answer (one item) would replace the list.
            AuctionItemOperator.StallOn(80002, 1, 100, string.Empty);
            Program.RunFrames(60);
            Assert.Same(full, auction.AuctionData.UserStall);
        }
        finally
        {
            auction.OnGetUserStall(new List<WELTATROAuctionItem>(), 0);
        }
    }

    [Fact]
    public void AShopBuyKeepsTheLimitLeftThatTheServerAnswers()
    {
        Game.EnterScene();
        // The top-right menu's Treasure entry opens the treasure window; its Shop tab (its last)
        // shows the shop, whose item 501's row buys one for treasure points.
        Job09TreasureWarehouseTests.OpenTheTreasureWindow();
        Game.Click("PopUIRoot/TreasureUI/GameObj1/GameObj1/GameObj0(Clone)#9");
        TreasureShopPanel shop = null;
        Assert.True(Game.FramesUntil(() => (shop = Page<TreasureShopPanel>(250)) != null, 300), "the shop page did not open");
        Transform grid = shop.GetAttrList().m_lstGameObj[1].transform;
        Transform row = null;
        for (int i = 0; i < grid.childCount; i++)
        {
            row = grid.GetChild(i).name == "501" ? grid.GetChild(i) : row;
        }
        // The row's icon is the goods' item (CommonItem 103100002), whose click tips it.
        Game.Click(row.Find("Item").gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.CommonItemTipPanel), 100), "the goods' icon opened no item tip");
        Assert.Equal("Treasure Chest", Game.Find("TipUIRoot/CommonItemTips/Label0").GetComponent<UILabel>().text);
        UIManager.CloseUI(UIInfo.CommonItemTipPanel);
        UILabel points = shop.GetAttrList().m_lstLabel[0];
        Assert.True(Game.FramesUntil(() => points.text == "100", 300), "the shop shows no treasure points");
        Game.Click(row.Find("BuyBtn").gameObject);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.ShopItemLimitNum.ContainsKey(501), 300), "the buy answer did not arrive");
        Assert.Equal(4, GameManager.gameManager.PlayerDataPool.ShopItemLimitNum[501]);
        // The 100 points it cost are gone from the page's points.
        Assert.True(Game.FramesUntil(() => points.text == "0", 300), "the points did not drop after the buy");
        UIManager.CloseUI(250);
    }
    [Fact]
    public void TheBagItemTipsAuctionButtonOpensTheSellPageOnTheItem()
    {
        Game.EnterScene();
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.BackPack.GetItemByGuid(70001) != null, 600), "the item list did not fill the bag");
        // The bag's first slot's tip: its Auction button (open function EFO_AUCTION) asks the level-2
        // password step (type 4), which goes on to the auction window's sell page and the item's sell tip.
        Game.Click("BaseUIRoot/NewMainUI/GameObj4/ChatUI/Button4");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.BagUI), 100), "the bag did not open");
        Game.Click("PopUIRoot/UIBag/GameObj1/0/GameObj0");
        Game.Click(Job09BagTests.TipButton(1662129));
        for (var tip = GameManager.gameManager.MessagtTipManager.DequeueTips(); tip != null; tip = GameManager.gameManager.MessagtTipManager.DequeueTips())
        {
            Assert.NotEqual(StrDictionary.GetClientDictionaryString(1662159), tip.Message);
        }
        Assert.True(Game.FramesUntil(() => Page<NewWantSaleLogic>(UIInfo.NewAuctionUI) != null, 300), "the sell page did not open");
        Assert.True(Game.FramesUntil(() => Tip<NewAuctionItemTip>(260) != null, 300), "the item's sell tip did not open");
        UIManager.CloseUI(260);
        CloseByTitle();
        UIManager.CloseUI(UIInfo.BagUI);
    }

    [Fact]
    public void TheSellPagesCellPutsTheBagItemOnTheStall()
    {
        Game.EnterScene();
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.BackPack.GetItemByGuid(70001) != null, 600), "the item list did not fill the bag");
        // The window's second tab is the sell page, also once the window is opened again (two tabs,
        // not two more a reopening); its wrap list shows the bag's auction items, three a row.
        OpenByMiniMap();
        Assert.True(Game.FramesUntil(() => BuyPage() != null, 200), "the auction window did not open");
        CloseByTitle();
        UIManager.ShowUI(UIInfo.NewAuctionUI);
        Assert.True(Game.FramesUntil(() => BuyPage() != null, 200), "the auction window did not open again");
        UICommonRightDiamondTabs tabs = ComponentFactory.Inst.GetComponent<UICommonRightDiamondTabs>(UIManager.GetUIByUIInfo(UIInfo.NewAuctionUI).GetComponent<AttributeList>().m_lstGameObj[1]);
        Transform tabGrid = tabs.GetAttrList().m_lstGameObj[1].transform;
        int shownTabs = 0;
        for (int i = 0; i < tabGrid.childCount; i++)
        {
            shownTabs += tabGrid.GetChild(i).gameObject.activeSelf ? 1 : 0;
        }
        Assert.Equal(2, shownTabs);
        Game.Click(tabs.GetAttrList().m_lstGameObj[1].transform.GetChild(1).gameObject);
        NewWantSaleLogic sale = null;
        Assert.True(Game.FramesUntil(() => (sale = Page<NewWantSaleLogic>(UIInfo.NewAuctionUI)) != null, 100), "the sell page did not open");
        // The page is its own sub panel (UISubPanelPath 502), not the lucky draw's window 502.
        Assert.Equal("NewWantSale(Clone)", sale.gameObject.name);
        // The bag filter's Ben Yuan and Jie Yuan bags (functions 175 and 190, not open) tell that they are locked.
        while (GameManager.gameManager.MessagtTipManager.DequeueTips() != null)
        {
        }
        Game.Click(sale.GetAttrList().m_lstGameObj[11]);
        Assert.Equal("The Ben Yuan bag is not open yet", GameManager.gameManager.MessagtTipManager.DequeueTips()?.Message);
        Game.Click(sale.GetAttrList().m_lstGameObj[12]);
        Assert.Equal("The Jie Yuan bag is not open yet", GameManager.gameManager.MessagtTipManager.DequeueTips()?.Message);
        List<GameObject> cells = SaleCells(sale);
        Assert.Equal(2, cells.Count);

        // Sell: a cell opens the sell tip (260); the total price box takes 900 from its keypad, the
        // stall-on button puts the cell's item on sale and the server answers with the stall.
        Games.Item.CItem item = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByGuid(70001);
        Game.Click(cells[0].GetComponent<AttributeList>().m_lstGameObj[0]);
        NewAuctionItemTip tip = null;
        Assert.True(Game.FramesUntil(() => (tip = Tip<NewAuctionItemTip>(260)) != null, 300), "the sell tip did not open");
        TypeTheTotalPrice900(tip);
        Game.Click(tip.GetAttrList().m_lstUIButton[8].gameObject);
        AuctionManager auction = GameManager.gameManager.AuctionManager;
        Assert.True(Game.FramesUntil(() => auction.AuctionData.UserStall.Count == 1, 300), "the stall did not arrive");
        WELTATROAuctionItem onSale = auction.AuctionData.UserStall[0];
        Assert.Equal(70001, onSale.ComItem.ItemGuid);
        Assert.Equal(item.ItemCount, onSale.ComItem.ItemCount);
        Assert.Equal(900, onSale.Price);
        Assert.Equal(1, auction.AuctionData.ReviewCount);

        // The page's stall shows it in its first slot, whose tip (on sale) takes it off the stall.
        Assert.Equal("1/8", sale.GetAttrList().m_lstGameObj[6].GetComponent<UILabel>().text);
        GameObject slot = sale.GetAttrList().m_lstGameObj[8].transform.GetChild(0).gameObject;
        Assert.Equal("Item", slot.GetComponent<AttributeList>().m_lstGameObj[5].GetComponent<UILabel>().text);
        Assert.True(slot.GetComponent<AttributeList>().m_lstGameObj[2].activeInHierarchy, "the listed slot does not show the item's cell");
        Game.Click(slot);
        Assert.True(Game.FramesUntil(() => (tip = Tip<NewAuctionItemTip>(260)) != null, 300), "the on-sale tip did not open");
        Assert.Equal("On sale", tip.GetAttrList().m_lstGameObj[0].GetComponent<UILabel>().text);
        Game.Click(tip.GetAttrList().m_lstUIButton[6].gameObject);
        Assert.True(Game.FramesUntil(() => auction.AuctionData.UserStall.Count == 0, 300), "the stall-off answer did not empty the stall");
        Assert.False(slot.GetComponent<AttributeList>().m_lstGameObj[5].activeInHierarchy, "the emptied slot still shows the item's name");
        Assert.False(slot.GetComponent<AttributeList>().m_lstGameObj[2].activeInHierarchy, "the emptied slot still shows the item's cell");
        CloseByTitle();
    }
}
