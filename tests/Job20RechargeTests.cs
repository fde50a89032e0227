using System.Linq;
using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 20, VIP and recharge: the main UI's VIP button opens the VIP window (UI 1022); with its
/// recharge tab cached (as the artifact window's VIP button leaves it) the window shows the recharge
/// page, which lists the currency packs. A pack's buy goes to the channel's billing with the pack's product; the
/// stand-in answers unpaid, so nothing is granted, and a second tap within two seconds does not
/// reach the billing; the window's tabs switch its pages, one page shown at a time. The main UI's voucher button opens the real-pay voucher window (UI 898), whose
/// title's close button closes it. The recharge prompt's (CZkuang) recharge button opens the recharge window (881),
/// whose pack reaches the billing. The month card and investment pages each show one product whose buy
/// reaches the billing. The gift privilege page shows its three packs, whose buy and buy-all reach the billing, and the
/// real-pay investment page its seven days, whose buy reaches the billing; the VIP investment page its seven days, whose
/// buy and day buttons give their tips below VIP 4. The investment page's help button shows its rules. At level 20 the
/// window hides the tabs its checks hide and opens on the investment page. The artifact window's privilege button opens the privilege
/// window (824) on its ShenBing tab, whose buy reaches the billing, and its ShenPu tab shows its own offer.
/// </summary>
public class Job20RechargeTests
{
    private const string VipButton = "BaseUIRoot/NewMainUI/GameObj2/PlayerInfoBoard/Button0";
    private const string VoucherButton = "BaseUIRoot/NewMainUI/GameObj2/PlayerInfoBoard/Button4";

    [Fact]
    public void TheVipButtonOpensTheRechargePageWhosePackBuyReachesTheBillingAndComesBackUnpaid()
    {
        Game.EnterScene();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        int yuanBao = player.Money.GetMoney_YuanBao();
        int vip = player.VipLvl;

        Assert.True(Game.FramesUntil(() => Game.Find(VipButton) != null, 300), "the main UI did not open");
        // The artifact window's VIP button leaves the recharge tab (1) cached for the VIP window.
        UIManager.AddCacheUIInfoToUI(UIInfo.VIPPanel, 1);
        Game.Click(VipButton);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.VIPPanel), 100), "the VIP window did not open");
        VIPMainPanel window = ComponentFactory.Inst.GetComponent<VIPMainPanel>(UIManager.GetUIByUIInfo(UIInfo.VIPPanel));
        RechargePanel recharge = null;
        Assert.True(Game.FramesUntil(() => (recharge = FindRechargePage(window)) != null, 100), "the recharge page was not made");
        Assert.Equal("Recharge", window.m_Title.spriteName);
        // The page is the sub panel 201 of UISubPanelPath (the window's pages are not windows).
        Assert.Equal("RechargePanel(Clone)", recharge.gameObject.name);
        Assert.Equal(1, recharge.m_grid.transform.childCount);
        GameObject pack = recharge.m_grid.transform.GetChild(0).gameObject;
        Assert.Equal(1, ComponentFactory.Inst.GetComponent<ProductItem>(pack).m_rmbData.ID);

        Game.Click(pack);
        LitJson.JsonData request = ChanConnector.LastPayRequest;
        Assert.NotNull(request);
        Assert.Equal("1", (string)request["productId"]);
        Assert.Equal("standin.yuanbao60", (string)request["platformProductId"]);
        Assert.Equal(6, (int)request["price"]);

        // A second tap within two seconds does not reach the billing.
        Game.Click(pack);
        Assert.Same(request, ChanConnector.LastPayRequest);

        // Unpaid: no money, no VIP, no settled order.
        Program.RunFrames(60);
        Assert.Equal(yuanBao, player.Money.GetMoney_YuanBao());
        Assert.Equal(vip, player.VipLvl);
        Assert.Equal(-1, BillingManager.Instance.LastBillingResult);

        // The window's tabs switch pages: the month card tab (the recharge tab itself is hidden on opening).
        Game.Click(window.RightTabBtns.transform.Find("YueKaTag/InactiveBtn").gameObject);
        Assert.Equal("YueKa", window.m_Title.spriteName);
        // Its page replaces the recharge page: one page shows.
        Transform pages = window.transform.Find("PanelContainer");
        Assert.True(Game.FramesUntil(() => !recharge.gameObject.activeSelf, 100), "the recharge page stayed shown under another tab");
        int shown = 0;
        for (int i = 0; i < pages.childCount; i++)
        {
            shown += pages.GetChild(i).gameObject.activeSelf ? 1 : 0;
        }
        Assert.Equal(1, shown);
        Game.Click(window.m_CloseBtn);
        Assert.False(Game.IsOpen(UIInfo.VIPPanel));
    }

    [Fact]
    public void TheVoucherButtonOpensTheVoucherWindowWhoseTitleClosesIt()
    {
        Game.EnterScene();
        Assert.True(Game.FramesUntil(() => Game.Find(VoucherButton) != null, 300), "the main UI did not open");
        Game.Click(VoucherButton);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.UI_RealPayVoucher), 100), "the voucher window did not open");
        GameObject title = UIManager.GetUIByUIInfo(EUIID.UI_RealPayVoucher).GetComponent<AttributeList>().m_lstGameObj[0];
        Game.Click(title.GetComponent<AttributeList>().m_lstGameObj[2]);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(EUIID.UI_RealPayVoucher), 100), "the voucher window stayed open");
    }

    [Fact]
    public void TheRechargePromptsButtonOpensTheRechargeWindowWhosePackReachesTheBilling()
    {
        Game.EnterScene();
        // The prompt as the guardian window's short-money buy opens it; its recharge button opens
        // the recharge window (881), whose pack (RMB row 1, no purchase limit) goes to the billing.
        Assert.True(UIManager.ShowUI(UIConfig.CZkuang));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIConfig.CZkuang), 100), "the recharge prompt did not open");
        Game.Click(UIManager.GetUIByUIInfo(UIConfig.CZkuang).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        const string pack = "PopUIRoot/RMBRechargeMainPanel/MainPanel/RMBPanel(Clone)/GameObj1/GameObj2";
        Assert.True(Game.FramesUntil(() => Game.Find(pack) != null, 100), "the recharge window showed no pack");
        Assert.False(Game.IsOpen(UIConfig.CZkuang));
        // Past the billing's two-second guard of an earlier buy.
        Program.RunFrames(70);
        LitJson.JsonData before = ChanConnector.LastPayRequest;
        Game.Click(pack);
        Assert.NotSame(before, ChanConnector.LastPayRequest);
        Assert.Equal("1", (string)ChanConnector.LastPayRequest["productId"]);
        // Unpaid; the frames also run out the guard for the next test's buy.
        Program.RunFrames(70);
        Assert.Equal(-1, BillingManager.Instance.LastBillingResult);
        UIManager.CloseUI(881);
    }

    [Fact]
    public void TheTopRightMenusFirstRechargeEntryOpensTheFirstRechargeWindowOnDayOne()
    {
        Game.EnterScene();
        const string entry = "BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Top/TopRightMenu/GameObj0/FirstRecharge";
        Assert.True(Game.FramesUntil(() => Game.Find(entry) != null, 300), "the top-right menu has no first-recharge entry");
        // The entry reads its caption (TopRightMenu row 19's name label), not the row's button name.
        Assert.Equal("First Recharge", Game.Find(entry + "/Label0").GetComponent<UILabel>().text);
        Game.Click(entry);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.UItbFirstRecharge), 100), "the first-recharge window did not open");
        AttributeList window = UIManager.GetUIByUIInfo(UIInfo.UItbFirstRecharge).GetComponent<AttributeList>();
        // Day 1's button shows its selected label, days 2 and 3 their plain ones.
        Assert.True(window.m_lstLabel[4].gameObject.activeSelf);
        Assert.False(window.m_lstLabel[1].gameObject.activeSelf);
        Assert.True(window.m_lstLabel[2].gameObject.activeSelf && window.m_lstLabel[3].gameObject.activeSelf);
        // Day 2's button shows day 2.
        Game.Click(window.m_lstGameObj[15]);
        Assert.True(window.m_lstLabel[5].gameObject.activeSelf && window.m_lstLabel[1].gameObject.activeSelf);
        Game.Click(window.m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.UItbFirstRecharge), 100), "the first-recharge window stayed open");
    }

    [Fact]
    public void TheFirstRechargeWindowsClaimButtonOpensTheRechargeWindowBeforeAnyRecharge()
    {
        Game.EnterScene();
        Game.Click("BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Top/TopRightMenu/GameObj0/FirstRecharge");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.UItbFirstRecharge), 100), "the first-recharge window did not open");
        // Day 3's claim button, with no recharge yet, leads to the recharge window (881).
        Game.Click("PopUIRoot/FirstRechargePanel/3");
        Game.Click("PopUIRoot/FirstRechargePanel/GameObj9/Btn_2/Bg");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(881), 100), "the claim button opened no recharge window");
        // Its title's close brings the first-recharge window back, whose close button closes it.
        Game.Click("PopUIRoot/RMBRechargeMainPanel/GameObj0/GameObj2");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.UItbFirstRecharge), 100), "the first-recharge window did not come back");
        Game.Click(UIManager.GetUIByUIInfo(UIInfo.UItbFirstRecharge).GetComponent<AttributeList>().m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.UItbFirstRecharge), 100), "the first-recharge window stayed open");
    }

    [Fact]
    public void TheMonthCardAndInvestmentPagesEachShowAProductWhoseBuyReachesTheBilling()
    {
        VIPMainPanel window = OpenVipWindow();
        const string pages = "PopUIRoot/VIPMainPanel/PanelContainer/";
        // Investment (tier 1, a real-pay tier of RMB row 2): the window opens on its page, no tab being cached
        // (a close drops the cached one), though its tab shows only from level 100; its buy.
        Program.RunFrames(70);
        Assert.True(Game.FramesUntil(() => Game.Find(pages + "YuanBaoInvestPanel(Clone)/GameObj0/GameObj2") != null, 100), "the investment page shows no row");
        Game.Click(pages + "YuanBaoInvestPanel(Clone)/GameObj8/Sprite");
        Assert.Equal("2", (string)ChanConnector.LastPayRequest["productId"]);
        // Month card (RMB row 3 through ClientConfig 3450): its row's buy box.
        Program.RunFrames(70);
        Game.Click(window.RightTabBtns.transform.Find("YueKaTag/InactiveBtn").gameObject);
        Assert.True(Game.FramesUntil(() => Game.Find(pages + "YueKaPanel(Clone)/GameObj4/GameObj6") != null, 100), "the month card page shows no row");
        Game.Click(pages + "YueKaPanel(Clone)/GameObj4/GameObj6/GameObj1");
        Assert.True(Game.FramesUntil(() => Game.Find("MessageUIRoot/MessageBox/OKButton") != null, 100), "no buy box");
        Game.Click("MessageUIRoot/MessageBox/OKButton");
        Assert.Equal("3", (string)ChanConnector.LastPayRequest["productId"]);
        // Unpaid; the frames also run out the guard for the next buy.
        Program.RunFrames(70);
        Assert.Equal(-1, BillingManager.Instance.LastBillingResult);
        Game.Click(window.m_CloseBtn);
        Assert.False(Game.IsOpen(UIInfo.VIPPanel));
    }

    [Fact]
    public void TheInvestmentPagesHelpButtonShowsItsRules()
    {
        VIPMainPanel window = OpenVipWindow();
        Program.RunFrames(70);
        // The window opens on the investment page, no tab being cached.
        Assert.Equal("YuanBaoInvest", window.m_Title.spriteName);
        Game.Click("PopUIRoot/VIPMainPanel/PanelContainer/YuanBaoInvestPanel(Clone)/Button0");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.HelpTipsUI), 100), "the help button opened no help");
        Assert.Equal("Investment Plan Rules", Game.Find("TipUIRoot/HelpTipsUI/Label0").GetComponent<UILabel>().text);
        Assert.StartsWith("Invest yuanbao in a plan to unlock its rewards.\n", Game.Find("TipUIRoot/HelpTipsUI/Label1").GetComponent<UILabel>().text);
        UIManager.CloseUI(UIInfo.HelpTipsUI);
        Game.Click(window.m_CloseBtn);
    }

    [Fact]
    public void TheGiftPrivilegeAndRealPayInvestPagesShowTheirPacksAndDaysWhoseBuysReachTheBilling()
    {
        // Their tabs show once the server opens their functions (603, 632): the chat line "vipgifts".
        Game.EnterScene();
        Game.ChatLine("vipgifts", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 632), 300), "the chat line opened no functions");
        VIPMainPanel window = OpenVipWindow();
        const string pages = "PopUIRoot/VIPMainPanel/PanelContainer/";
        // Gift privilege (IapGift2 row of type 12): three packs (RMB rows 5-7) and the three together (8).
        Program.RunFrames(70);
        Game.Click(window.RightTabBtns.transform.Find("GiftPrivilegeTag/InactiveBtn").gameObject);
        const string gifts = pages + "GiftPrivilegePanel(Clone)/";
        Assert.True(Game.FramesUntil(() => Game.Find(gifts + "GameObj1/Label1") != null, 100), "the gift privilege page shows no pack");
        Assert.Equal("30 yuan", Game.Find(gifts + "GameObj1/Label1").GetComponent<UILabel>().text);
        Game.Click(gifts + "GameObj1/Button0");
        Assert.Equal("6", (string)ChanConnector.LastPayRequest["productId"]);
        Program.RunFrames(70);
        Game.Click(gifts + "GameObj3");
        Assert.Equal("8", (string)ChanConnector.LastPayRequest["productId"]);
        // Real-pay investment (page 13, its tab the column's thirteenth): seven days, its buy (RMB row 13004).
        Program.RunFrames(70);
        Game.Click(window.RightTabBtns.transform.Find("RealPayInvestTag/InactiveBtn").gameObject);
        const string invest = pages + "RealPayInvestPanel(Clone)/";
        Assert.True(Game.FramesUntil(() => Game.Find(invest + "GameObj4/GameObj5#7/GameObj9") != null, 100), "the investment page shows no days");
        Assert.Equal("Day 7", Game.Find(invest + "GameObj4/GameObj5#7/GameObj9").GetComponent<UILabel>().text);
        Game.Click(invest + "GameObj0");
        Assert.Equal("13004", (string)ChanConnector.LastPayRequest["productId"]);
        Program.RunFrames(70);
        Assert.Equal(-1, BillingManager.Instance.LastBillingResult);
        // VIP investment (VIPInvestReward rows): seven days; below VIP 4 its buy (through the level-2 password step) and a
        // later day's button give their tips.
        Game.Click(window.RightTabBtns.transform.Find("VIPInvestTag/InactiveBtn").gameObject);
        const string vipInvest = pages + "VIPInvestPanel(Clone)/";
        Assert.True(Game.FramesUntil(() => Game.Find(vipInvest + "GameObj4/GameObj5#7/GameObj9") != null, 100), "the VIP investment page shows no days");
        Assert.Equal("Day 7", Game.Find(vipInvest + "GameObj4/GameObj5#7/GameObj9").GetComponent<UILabel>().text);
        // Each day's gift root holds its three reward slots, the day's one reward (VIPInvestReward) filled in.
        Assert.Equal(1, ComponentFactory.Inst.GetComponentsInChildren<UIItemCtrl>(Game.Find(vipInvest + "GameObj4/GameObj5#7/GameObj0")).Count);
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        Game.Click(vipInvest + "GameObj0");
        Assert.True(Game.FramesUntil(() => tips.ContainCachedTips(), 100), "the VIP investment's buy gave no tip");
        Assert.Equal("The VIP investment needs VIP 4", tips.DequeueTips().Message);
        Game.Click(vipInvest + "GameObj4/GameObj5#3/GameObj3");
        Assert.Equal("Buy the investment first", tips.DequeueTips().Message);
        Game.Click(window.m_CloseBtn);
        Assert.False(Game.IsOpen(UIInfo.VIPPanel));
    }

    [Fact]
    public void TheVipTabShowsTheVipPage()
    {
        VIPMainPanel window = OpenVipWindow();
        // At level 20 the column hides the boss investment tab (from level 50) and the second recharge tab (one bundle only).
        Assert.False(window.RightTabBtns.transform.Find("BOSSInvestTag").gameObject.activeSelf);
        Assert.False(window.RightTabBtns.transform.Find("ZaldaRaRecharge").gameObject.activeSelf);
        // The VIP tab's button, wired by the prefab to SwitchVIPPanel, shows page 12 (VipPanel).
        Game.Click(window.RightTabBtns.transform.Find("VipTag/InactiveBtn").gameObject);
        Assert.Equal("VIP", window.m_Title.spriteName);
        Assert.True(Game.FramesUntil(() => Game.Find("PopUIRoot/VIPMainPanel/PanelContainer/VipPanel(Clone)/Label0") != null, 100), "the VIP tab showed no VIP page");
        // At VIP 0 it shows the way to VIP 1 (VIPPower row 1): its exp, its name and its privileges.
        AttributeList vip = Game.Find("PopUIRoot/VIPMainPanel/PanelContainer/VipPanel(Clone)").GetComponent<AttributeList>();
        Assert.Equal("0/60", vip.m_lstLabel[1].text);
        Assert.Equal("VIP 1", vip.m_lstLabel[2].text);
        Assert.Equal("Daily free sweeps +1\nShop discount 5%", vip.m_lstLabel[3].text);
        Game.Click(window.m_CloseBtn);
        Assert.False(Game.IsOpen(UIInfo.VIPPanel));
    }

    [Fact]
    public void AtLevel20TheVipWindowOpensOnTheInvestmentPageWithTheTabsItsChecksHideHidden()
    {
        VIPMainPanel window = OpenVipWindow();
        Transform tabs = window.RightTabBtns.transform;
        // Hidden on opening at level 20: recharge (IsRechargeOpen), investment (from level 100), investment plus
        // (from ClientConfig 2600's level 100, and only with the investment's cost type 3), gift packs (IsGiftOpen,
        // always), boss investment (from level 50), second recharge (one bundle only) and the recharge gift (IsRechargeGiftOpen:
        // its 7 days from RechargeGiftTime, never set by the server, are over, so its page would only read Ended).
        foreach (string hidden in new[] { "Recharge", "YuanBaoInvestTag", "YuanBaoInvestPlusTag", "RMBGift", "BOSSInvestTag", "ZaldaRaRecharge", "RechargeGiftTag" })
        {
            Assert.False(tabs.Find(hidden).gameObject.activeSelf, hidden + " showed at level 20");
        }
        foreach (string shown in new[] { "YueKaTag", "VIPInvestTag", "VipTag" })
        {
            Assert.True(tabs.Find(shown).gameObject.activeSelf, shown + " was hidden");
        }
        // No tab is cached (a close drops it): the window opens on the investment page (SwitchPanel), the one page shown.
        const string invest = "PopUIRoot/VIPMainPanel/PanelContainer/YuanBaoInvestPanel(Clone)";
        Assert.True(Game.FramesUntil(() => Game.Find(invest) != null, 100), "the window did not open on the investment page");
        Assert.Equal("YuanBaoInvest", window.m_Title.spriteName);
        Transform pages = window.transform.Find("PanelContainer");
        Assert.Equal(1, Enumerable.Range(0, pages.childCount).Count(i => pages.GetChild(i).gameObject.activeSelf));
        Game.Click(window.m_CloseBtn);
        Assert.False(Game.IsOpen(UIInfo.VIPPanel));
    }

    /// <summary>
    /// The artifact window's unit page (its privilege button shown: server level 30 within IapGift2 row 2's levels) opens the
    /// privilege window (824) on its ShenBing tab (type 15), the tabs of the open privileges shown (ShenBing, ShenPu and LingBao,
    /// functions 516, 1 and 180); the ShenBing page's offer (RMB row 9) buys through the billing, unpaid, and the ShenPu tab shows
    /// its own offer (RMB row 10) in its place.
    /// </summary>
    [Fact]
    public void TheArtifactPagesPrivilegeButtonOpensThePrivilegeWindowWhoseTabsSwitchAndWhoseBuyReachesTheBilling()
    {
        const string window = "PopUIRoot/PrivilegeUI/";
        const string tabs = window + "Scroll View/RightTabBtns/";
        Game.EnterScene();
        // The window opens on its ShenBing row (class 2); its unit button shows the unit page.
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_Artifact).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.ArtifactPanel), 100), "the artifact window did not open");
        Game.Click("PopUIRoot/ArtifactUI/Button12");
        // The page's privilege state (IapGift2 type 15's RMB row 9, its mission data unset).
        UILabel state = Game.Find("PopUIRoot/ArtifactUI/GameObj28/Label52").GetComponent<UILabel>();
        Assert.Equal("Privilege not active", state.text);
        Game.Click("PopUIRoot/ArtifactUI/GameObj28/Button11");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.PrivilegeUI), 100), "the privilege window did not open");
        Assert.True(Game.FramesUntil(() => Game.Find(window + "PanelContainer/PrivilegeShenBingPanel(Clone)/Label1") != null, 100), "the ShenBing tab shows no offer");
        Assert.Equal("30 yuan", Game.Find(window + "PanelContainer/PrivilegeShenBingPanel(Clone)/Label1").GetComponent<UILabel>().text);
        Transform column = Game.Find(tabs.TrimEnd('/')).transform;
        Assert.Equal(new[] { "ShenQiTag", "LingYinTag", "ShiPinTag" }, Enumerable.Range(0, column.childCount).Select(i => column.GetChild(i)).Where(t => t.gameObject.activeSelf).Select(t => t.name));

        // Past the billing's two-second guard of an earlier buy.
        Program.RunFrames(70);
        Game.Click(window + "PanelContainer/PrivilegeShenBingPanel(Clone)/Button0");
        Assert.Equal("9", (string)ChanConnector.LastPayRequest["productId"]);
        Assert.Equal("standin.shenbingprivilege30", (string)ChanConnector.LastPayRequest["platformProductId"]);

        Game.Click(tabs + "LingYinTag/InactiveBtn");
        Assert.True(Game.FramesUntil(() => Game.Find(window + "PanelContainer/PrivilegeShenPuPanel(Clone)/Label1") != null, 100), "the ShenPu tab shows no offer");
        Assert.Equal("68 yuan", Game.Find(window + "PanelContainer/PrivilegeShenPuPanel(Clone)/Label1").GetComponent<UILabel>().text);
        Assert.Null(Game.Find(window + "PanelContainer/PrivilegeShenBingPanel(Clone)"));
        // Unpaid; the frames also run out the guard for the next buy.
        Program.RunFrames(70);
        Assert.Equal(-1, BillingManager.Instance.LastBillingResult);
        Game.Click(window + "Button0");
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.PrivilegeUI) && Game.IsOpen(UIInfo.ArtifactPanel), 100), "the artifact window did not come back");
        // The privilege window cleared the windows cached to come back (PrivilegeUI.Start): the function menu stays shut.
        Game.Click("PopUIRoot/ArtifactUI/Button4");
        Assert.False(Game.IsOpen(UIInfo.ArtifactPanel));
        Assert.False(Game.IsOpen(EUI.FunctionSetUI));
    }

    /// <summary>
    /// The month card page shown a second time (its tab clicked again after the VIP tab; each show re-inits it by
    /// ForceInit) still holds its rows' behaviours as its children, so closing the window disposes them.
    /// </summary>
    [Fact]
    public void TheMonthCardPageShownTwiceHasItsRowsDisposedWithTheWindow()
    {
        VIPMainPanel window = OpenVipWindow();
        const string row = "PopUIRoot/VIPMainPanel/PanelContainer/YueKaPanel(Clone)/GameObj4/GameObj6";
        Game.Click(window.RightTabBtns.transform.Find("YueKaTag/InactiveBtn").gameObject);
        Assert.True(Game.FramesUntil(() => Game.Find(row) != null, 100), "the month card page shows no row");
        Game.Click(window.RightTabBtns.transform.Find("VipTag/InactiveBtn").gameObject);
        Game.Click(window.RightTabBtns.transform.Find("YueKaTag/InactiveBtn").gameObject);
        GameObject rowObj = Game.Find(row);
        Assert.NotNull(ComponentFactory.Inst.GetComponent<YueKaTag>(rowObj));
        Game.Click(window.m_CloseBtn);
        Assert.Null(ComponentFactory.Inst.GetComponent<YueKaTag>(rowObj));
    }

    private static RechargePanel FindRechargePage(VIPMainPanel window)
    {
        Transform pages = window.transform.Find("PanelContainer");
        for (int i = 0; i < pages.childCount; i++)
        {
            RechargePanel page = ComponentFactory.Inst.GetComponent<RechargePanel>(pages.GetChild(i).gameObject);
            if (page != null && pages.GetChild(i).gameObject.activeSelf)
            {
                return page;
            }
        }
        return null;
    }

    /// <summary>Enters the scene and opens the VIP window by the main UI's VIP button.</summary>
    private static VIPMainPanel OpenVipWindow()
    {
        Game.EnterScene();
        Assert.True(Game.FramesUntil(() => Game.Find(VipButton) != null, 300), "the main UI did not open");
        Game.Click(VipButton);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.VIPPanel), 100), "the VIP window did not open");
        return ComponentFactory.Inst.GetComponent<VIPMainPanel>(UIManager.GetUIByUIInfo(UIInfo.VIPPanel));
    }
}
