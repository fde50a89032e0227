using System.Collections.Generic;
using Garrevex;
using UnityEngine;
using Xunit;

public class Job10EquipGrowthTests
{
    /// <summary>
    /// Strengthen as a user does: the role window's weapon slot opens the worn sword's equipment tip, its
    /// strengthen button (TipsBtnItem.QiangHuaBtnOnClick) opens 1257 on its strengthen tab with the
    /// sword's slot chosen (its tip's buttons named: no put-on or sale for the worn piece; its tag alone highlighted), the page's strengthen button asks for the slot; the server's answer shows
    /// as the slot's level on the page and lands in the slot's level and exp.
    /// </summary>
    [Fact]
    public void TheSwordsTipOpensTheStrengthenPageWhoseButtonStrengthensTheChosenSlot()
    {
        OpenSwordsTip();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        List<TipsBtnItem> buttons = ComponentFactory.Inst.GetComponentsInChildren<TipsBtnItem>(UIManager.GetUIByUIInfo(UIInfo.CommonEquipTips));
        Assert.Equal(new[] { "Strengthen", "Inlay", "Show", "Refine" }, buttons.ConvertAll(b => b.GetAttrList().m_lstLabel[0].text).ToArray());
        Game.Click(TipButton(UIManager.GetUIByUIInfo(UIInfo.CommonEquipTips), "QiangHuaBtnOnClick"));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.RefreTreasurePanel), 100), "the strengthen window did not open");

        GameObject page = null;
        Assert.True(Game.FramesUntil(() => (page = Page(UIManager.GetUIByUIInfo(UIInfo.RefreTreasurePanel))) != null, 100), "the strengthen page did not load");
        AttributeList attr = page.GetComponent<AttributeList>();
        Assert.Equal("Sword", attr.m_lstLabel[0].text);
        Assert.Equal("0", attr.m_lstLabel[1].text);
        // One tag a worn piece (the sword and the ring); only the chosen sword's is highlighted.
        List<EquipTag> tags = ComponentFactory.Inst.GetComponentsInChildren<EquipTag>(page);
        Assert.Equal(2, tags.Count);
        Assert.Equal(new[] { true, false }, tags.ConvertAll(t => t.ActivityBg.activeSelf).ToArray());

        Game.Click(attr.m_lstGameObj[2]);
        Assert.True(Game.FramesUntil(() => attr.m_lstLabel[1].text == "1", 200), "the strengthen answer did not show");
        Assert.Equal(1, player.EquipStrengthenLvl[Weapon]);
        Assert.Equal(30, player.EquipStrengthenExp[Weapon]);
        UIManager.CloseUI(UIInfo.RefreTreasurePanel);
        UIManager.CloseUI(UIID.UI_PLAYER_ATTR);
    }

    /// <summary>
    /// Inlay as a user does: the sword's tip's inlay button (TipsBtnItem.XiangQianBtnOnClick) opens 1257
    /// on its inlay tab, whose gem page (DiamondMainPanel) lists the gems of the tip's equipment
    /// (Event_InlayEquip) only: the ruby in the sword's first slot, not the ring's; the ring's tip then
    /// lists the ring's gem only.
    /// </summary>
    [Fact]
    public void TheSwordsTipsInlayButtonOpensTheGemPageOnTheSword()
    {
        OpenSwordsTip();
        DiamondTableItem row = Assert.Single(InlayPageRows().FindAll(r => r.DiamondId > 0));
        Assert.Equal(80001, row.m_equipInfo.ItemGuid);
        Assert.Equal(0, row.SlotIndex);
        UIManager.CloseUI(UIInfo.RefreTreasurePanel);
        UIManager.CloseUI(UIID.UI_PLAYER_ATTR);

        OpenTip("GameObj5");
        row = Assert.Single(InlayPageRows());
        Assert.Equal(80002, row.m_equipInfo.ItemGuid);
        Assert.Equal(109000002, row.DiamondId);
        UIManager.CloseUI(UIInfo.RefreTreasurePanel);
        UIManager.CloseUI(UIID.UI_PLAYER_ATTR);
    }

    /// <summary>The open tip's inlay button shows the gem page; its rows.</summary>
    private static List<DiamondTableItem> InlayPageRows()
    {
        Game.Click(TipButton(UIManager.GetUIByUIInfo(UIInfo.CommonEquipTips), "XiangQianBtnOnClick"));
        DiamondMainPanel page = null;
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.RefreTreasurePanel) && (page = ComponentFactory.Inst.GetComponentsInChildren<DiamondMainPanel>(UIManager.GetUIByUIInfo(UIInfo.RefreTreasurePanel)).Find(p => p.gameObject.activeSelf)) != null, 100), "the inlay button did not show the gem page");
        return ComponentFactory.Inst.GetComponentsInChildren<DiamondTableItem>(page.gameObject);
    }

    /// <summary>
    /// The function menu's equipment entry (FunctionMenuItem.EquipBtnOnClick) opens the same window,
    /// 1257, on the tab it picks (Event_OnDiamondTabSelect): with no tab reporting something to do,
    /// strengthen, its page listing the worn pieces. Its tab column holds the tabs that have a page
    /// (strengthen, inlay, refine): the refine tab shows the refine page; the title's close button closes the window.
    /// </summary>
    [Fact]
    public void TheFunctionMenusEquipmentEntryOpensTheEquipmentWindowOnItsStrengthenTab()
    {
        Game.EnterScene();
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.EquipPack.GetItemByGuid(80001) != null, 200), "no worn equipment from the server");
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_Equip).m_lstUIButton[0].gameObject);
        GameObject page = null;
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.RefreTreasurePanel) && (page = Page(UIManager.GetUIByUIInfo(UIInfo.RefreTreasurePanel))) != null && page.activeSelf, 100), "the equipment entry did not show the strengthen page");
        Assert.Equal(2, ComponentFactory.Inst.GetComponentsInChildren<EquipTag>(page).Count);
        GameObject window = UIManager.GetUIByUIInfo(UIInfo.RefreTreasurePanel);
        List<UICommonRightDiamondTabItem> tabs = ComponentFactory.Inst.GetComponentsInChildren<UICommonRightDiamondTabItem>(window);
        Assert.Equal(new[] { 0, 1, 4 }, tabs.ConvertAll(t => t.tabId).ToArray());
        Game.Click(tabs[2].obj);
        Assert.True(Game.FramesUntil(() => ComponentFactory.Inst.GetComponentsInChildren<EquipXiLianPanel>(window).Exists(p => p.gameObject.activeSelf) && !page.activeSelf, 100), "the refine tab did not show the refine page");
        Game.Click(window.GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<AttributeList>().m_lstGameObj[2]);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.RefreTreasurePanel), 100), "the title's close button did not close the window");
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The worn sword's tip shows its sections (its TipsEquipList row): the gem section lists its sockets, the ruby in
    /// the first, the open ones after it named empty.
    /// </summary>
    [Fact]
    public void TheSwordsTipListsItsGemSockets()
    {
        OpenSwordsTip();
        DiamondInlayedTips gems = Assert.Single(ComponentFactory.Inst.GetComponentsInChildren<DiamondInlayedTips>(UIManager.GetUIByUIInfo(UIInfo.CommonEquipTips)));
        Assert.Equal("Ruby", gems.m_Diamond1.transform.Find("Grid").GetChild(0).GetComponent<UILabel>().text);
        Assert.Equal("Not inlaid", gems.m_Diamond2.transform.Find("Grid").GetChild(0).GetComponent<UILabel>().text);
        UIManager.CloseUI(UIInfo.CommonEquipTips);
        UIManager.CloseUI(UIID.UI_PLAYER_ATTR);
    }

    /// <summary>The role window's weapon slot opens the worn sword's equipment tip.</summary>
    internal static void OpenSwordsTip()
    {
        OpenTip("GameObj4");
    }

    /// <summary>The role window (the main UI's portrait opens it) and its slot object (GameObj4 the weapon, GameObj5 the vice weapon: the ring), which opens its worn piece's equipment tip.</summary>
    private static void OpenTip(string slot)
    {
        Game.EnterScene();
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.EquipPack.GetItemByGuid(80001) != null, 200), "no worn equipment from the server");
        Game.Click("BaseUIRoot/NewMainUI/GameObj2/PlayerInfoBoard/Button3");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIID.UI_PLAYER_ATTR) && Game.Find("PopUIRoot/PlayerAttrUI/MainPlayer/MainPlayerShowRoot(Clone)/" + slot) != null, 200), "the role window did not open");
        Game.Click("PopUIRoot/PlayerAttrUI/MainPlayer/MainPlayerShowRoot(Clone)/" + slot);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.CommonEquipTips), 100), "the piece's tip did not open");
    }

    /// <summary>The tip's button whose click is the named TipsBtnItem method.</summary>
    internal static GameObject TipButton(GameObject tip, string method)
    {
        foreach (TipsBtnItem item in ComponentFactory.Inst.GetComponentsInChildren<TipsBtnItem>(tip))
        {
            GameObject btn = item.GetAttrList().m_lstUIButton[0].gameObject;
            UIEventListener.VoidDelegate click = UIEventListener.Get(btn).onClick;
            if (click != null && click.Method.Name == method)
            {
                return btn;
            }
        }
        Assert.Fail("no tip button " + method);
        return null;
    }

    /// <summary>
    /// Gems: window 1178, opened as the marriage missions open it (MarryMissionTargetItem; no entry of the main UI opens it), lists the gems of every worn piece:
    /// the ruby inlaid in the sword's first slot, then the ring's; the ruby's row's click opens the
    /// level-up page on that gem with its cost (no time limit), whose level-up button raises the gem to the next level
    /// as the server answers, in its row too; at that last level the page hides the cost.
    /// </summary>
    [Fact]
    public void TheGemWindowListsTheInlaidGemWhoseRowOpensItsLevelUpPage()
    {
        Game.EnterScene();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        Assert.True(Game.FramesUntil(() => player.EquipPack.GetItemByGuid(80001) != null, 200), "no worn equipment from the server");

        UIManager.ShowUI(UIInfo.DiamondMainUINew, null);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.DiamondMainUINew), 100), "the gem window did not open");
        AttributeList attr = UIManager.GetUIByUIInfo(UIInfo.DiamondMainUINew).GetComponent<AttributeList>();
        List<DiamondTableItem> rows = ComponentFactory.Inst.GetComponentsInChildren<DiamondTableItem>(attr.m_lstGameObj[0]);
        // The sword's open empty sockets (1 to 3) have rows too.
        Assert.Equal(new long[] { 80001, 80001, 80001, 80001, 80002 }, rows.ConvertAll(r => r.m_equipInfo.ItemGuid).ToArray());
        Assert.Equal("Ruby", rows[0].m_levelUpLabel.text);

        Game.Click(rows[0].gameObject);
        DiamondLevelUpPanel page = ComponentFactory.Inst.GetComponent<DiamondLevelUpPanel>(attr.m_lstGameObj[2]);
        Assert.True(page.gameObject.activeSelf, "the level-up page did not open");
        Assert.Equal(109000001, page.DiamondId);
        Assert.Equal("20", page.m_goldNumLabel.text);
        Assert.False(page.m_leftItemCtrl.m_TmpTime.gameObject.activeSelf, "the gem shows a time limit");

        Game.Click(page.m_levelUpBtn);
        Assert.True(Game.FramesUntil(() => page.DiamondId == 109000002, 200), "the level-up answer did not show");
        Assert.Equal(109000002, GameManager.gameManager.PlayerDataPool.InlayData.m_Data[0].SlotArray[0]);
        // Ruby II is the last level: the page hides its cost and its next gem.
        Assert.False(page.m_goldNumLabel.gameObject.activeInHierarchy, "the last level still shows a cost");
        // The levelled gem's row shows the new gem.
        Assert.Equal("Ruby II", rows[0].m_levelUpLabel.text);
        // The title's close button (AttributeList object 3's close) closes the window.
        Game.Click(attr.m_lstGameObj[3].GetComponent<AttributeList>().m_lstGameObj[2]);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.DiamondMainUINew), 100), "the gem window's close button left it open");
    }

    /// <summary>
    /// Inlay in the gem window (1178): the sword's open empty socket's row shows "Not inlaid"; its click inlays the bag's first
    /// gem of the socket's type (CG_DiamondInlay_Ask), and the server's answer tips "Gem inlaid" and shows the gem in the row and the socket.
    /// The stand-in cannot take it off: the socket is emptied again after.
    /// </summary>
    [Fact]
    public void TheGemWindowsEmptySocketRowInlaysABagGem()
    {
        Game.EnterScene();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        Assert.True(Game.FramesUntil(() => player.EquipPack.GetItemByGuid(80001) != null, 200), "no worn equipment from the server");
        UIManager.ShowUI(UIInfo.DiamondMainUINew, null);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.DiamondMainUINew), 100), "the gem window did not open");
        AttributeList attr = UIManager.GetUIByUIInfo(UIInfo.DiamondMainUINew).GetComponent<AttributeList>();
        DiamondTableItem row = ComponentFactory.Inst.GetComponentsInChildren<DiamondTableItem>(attr.m_lstGameObj[0]).Find(r => r.m_equipInfo.ItemGuid == 80001 && r.SlotIndex == 1);
        Assert.NotNull(row);
        Assert.Equal("Not inlaid", row.m_levelUpLabel.text);

        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        Game.Click(row.gameObject);
        Assert.True(Game.FramesUntil(() => player.InlayData.m_Data[0].SlotArray[1] > 0, 200), "the inlay answer did not fill the socket");
        Assert.Equal("Gem inlaid", tips.DequeueTips().Message);
        // The bag's gem: a Ruby, or the Ruby II the compound test made of them.
        Assert.StartsWith("Ruby", row.m_levelUpLabel.text);
        Assert.Equal(player.InlayData.m_Data[0].SlotArray[1], row.DiamondId);
        Game.Click(attr.m_lstGameObj[3].GetComponent<AttributeList>().m_lstGameObj[2]);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.DiamondMainUINew), 100), "the gem window's close button left it open");
        player.InlayData.m_Data[0].SlotArray[1] = 0;
    }

    private const int Weapon = 0;

    /// <summary>The window's strengthen page once loaded.</summary>
    private static GameObject Page(GameObject window)
    {
        List<EquipStrengthenPanel> pages = ComponentFactory.Inst.GetComponentsInChildren<EquipStrengthenPanel>(window);
        return pages.Count > 0 ? pages[0].gameObject : null;
    }

    /// <summary>
    /// Result codes other than success: a failure (1) leaves the slot as it was, "no change" (3)
    /// still stores the level and exp the server sends.
    /// </summary>
    [Fact]
    public void StrengthenFailureKeepsTheSlotAndNoChangeStoresTheServersValues()
    {
        Game.EnterScene();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        Assert.True(Game.FramesUntil(() => player.EquipStrengthenLvl.Count > Ring, 200), "no strengthen levels from the server");
        int level = player.EquipStrengthenLvl[Ring];

        GCStrengthenEquipQH.Execute(Result((int)PLAYER_STRENGTHEN_RESULT.STRENGTHEN_RESULT_FAILD, level + 5, 99));
        Assert.Equal(level, player.EquipStrengthenLvl[Ring]);

        GCStrengthenEquipQH.Execute(Result((int)PLAYER_STRENGTHEN_RESULT.STRENGTHEN_RESULT_FAILD_NOCHANGE, level + 2, 7));
        Assert.Equal(level + 2, player.EquipStrengthenLvl[Ring]);
        Assert.Equal(7, player.EquipStrengthenExp[Ring]);
    }

    private const int Ring = 3;

    private static GC_StrengthenEquipQH_Ret Result(int result, int level, int exp)
    {
        GC_StrengthenEquipQH_Ret ret = new GC_StrengthenEquipQH_Ret();
        ret.Result = result;
        ret.EquipComponent = Ring;
        ret.EquipLvl = level;
        ret.EquipExp = exp;
        return ret;
    }
}
