using Games.Item;
using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 25, runes: the rune window (RuneUI, UIInfo.eRuneSetUI) opens on its set and decompose page;
/// its compose tab shows the compose page, its description in words, which with no recipe chosen hides its compose button.
/// The page lists the rune recipes (ItemCompoundBase type 3xx) under their type (ItemCompoundType 301); a chosen recipe shows
/// its rune and its material (an Attack Rune, which the chat line "rune" brings into the rune bag with one open rune slot),
/// and its compose turns the material into a Might Rune; its compose button, then off for want of the Attack Rune, sends nothing. Back on the set page, the decompose view's Might Rune opens its tip,
/// whose equip button puts it into the open slot, which then shows it worn, and the decompose view no longer lists it;
/// a tap on that slot selects it (its frame, the side panel with the rune, its tip), a tap on the empty special slot selects that one.
/// </summary>
public class Job25RuneTests
{
    [Fact]
    public void TheComposePageComposesTheRecipesRuneAndItsTipsEquipButtonPutsItOn()
    {
        Game.EnterScene();
        RuneData runes = GameManager.gameManager.PlayerDataPool.RuneData;
        Game.ChatLine("rune", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => runes.GetRuneUnitInBagByGuid(95001) != null && runes.EquipedRuneList.Count == 1, 300), "the chat line brought no rune and no slot");

        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_ShenWen).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.eRuneSetUI), 100), "the rune window did not open");
        AttributeList window = UIManager.GetUIByUIInfo(UIInfo.eRuneSetUI).GetComponent<AttributeList>();
        Assert.True(window.m_lstGameObj[0].activeSelf);

        Game.Click(window.m_lstUIButton[1].gameObject);
        GameObject compose = window.m_lstGameObj[1];
        AttributeList page = compose.GetComponent<AttributeList>();
        Assert.True(compose.activeSelf);
        Assert.False(window.m_lstGameObj[0].activeSelf);
        Assert.False(page.m_lstGameObj[12].activeSelf);
        Assert.Equal("Choose a rune from the list to see what composing it takes; compose it once you hold its materials and cost.", page.m_lstGameObj[3].GetComponent<UILabel>().text);

        // The recipe list: the type's row, whose click unfolds its recipes, the Might Rune's.
        Transform type = page.m_lstGameObj[1].transform.Find("301");
        Assert.NotNull(type);
        Assert.Equal("Runes", type.Find("Name").GetComponent<UILabel>().text);
        Game.Click(type.gameObject);
        Transform recipe = type.Find("ChildList/161000101");
        Assert.True(recipe.gameObject.activeInHierarchy);
        Assert.Equal("Might Rune", recipe.Find("Active/Name").GetComponent<UILabel>().text);
        Game.Click(recipe.gameObject);
        Assert.Equal("Might Rune lv.1", page.m_lstGameObj[8].GetComponent<UILabel>().text);
        Assert.Equal("Attack Rune lv.1", page.m_lstLabel[0].text);
        UIButton composeButton = page.m_lstGameObj[12].GetComponent<UIButton>();
        Assert.True(composeButton.gameObject.activeSelf);
        Assert.True(composeButton.isEnabled);

        // The compose asks for the recipe; the answer takes the Attack Rune and brings the Might Rune.
        int asks = ServerLog.Count("CG_NewCompound_Ask");
        Game.Click(page.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => ServerLog.Count("CG_NewCompound_Ask") == asks + 1, 100), "the compose button sent nothing");
        Assert.True(Game.FramesUntil(() => runes.GetRuneUnitInBagByGuid(95002) != null, 200), "the compose's answer brought no rune");
        Assert.Null(runes.GetRuneUnitInBagByGuid(95001));
        Assert.Equal(161000101, runes.GetRuneUnitInBagByGuid(95002).Id);
        Assert.False(composeButton.isEnabled);
        Game.Click(page.m_lstUIButton[0].gameObject);
        Assert.False(Game.FramesUntil(() => ServerLog.Count("CG_NewCompound_Ask") > asks + 1, 30), "the compose button, off, sent the compose again");

        // The set page: the decompose view's Might Rune opens its tip, whose equip button puts it on.
        Game.Click(window.m_lstUIButton[0].gameObject);
        AttributeList setPage = window.m_lstGameObj[0].GetComponent<AttributeList>();
        RuneBagItem bagRune = null;
        foreach (Transform row in setPage.m_lstGameObj[1].GetComponent<AttributeList>().m_lstGameObj[1].transform)
        {
            RuneBagItem item = ComponentFactory.Inst.GetComponent<RuneBagItem>(row.gameObject);
            if (row.gameObject.activeSelf && item != null && item.m_ItemCtrl.Item != null && item.m_ItemCtrl.Item.ItemId == 161000101)
            {
                bagRune = item;
            }
        }
        Assert.NotNull(bagRune);
        Game.Click(bagRune.m_ItemCtrl.gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.CommonItemTipPanel), 100), "the rune's tip did not open");
        TipsRuneUILogic runeBlock = ComponentFactory.Inst.GetComponentInChildren<TipsRuneUILogic>(UIManager.GetUIByUIInfo(UIInfo.CommonItemTipPanel));
        Assert.Equal("No unlock condition", runeBlock.GetAttrList().m_lstGameObj[1].GetComponent<UILabel>().text);
        int equips = ServerLog.Count("CG_EquipRune_Ask");
        Game.Click(Job09BagTests.TipButton(1662153));
        Assert.True(Game.FramesUntil(() => ServerLog.Count("CG_EquipRune_Ask") == equips + 1, 100), "the tip's equip button sent nothing");
        Assert.True(Game.FramesUntil(() => runes.GetEquipedRuneUnitByIndex(0) != null, 200), "the equip's answer put nothing on");
        Assert.Equal(95002, runes.GetEquipedRuneUnitByIndex(0).Guid);
        Assert.Null(runes.GetRuneUnitInBagByGuid(95002));
        Transform worn = setPage.m_lstGameObj[0].GetComponent<AttributeList>().m_lstGameObj[30].transform.Find("Active/SquareItemBig");
        Assert.True(worn.gameObject.activeSelf);
        Assert.Equal("Might Rune", worn.Find("Level/Name").GetComponent<UILabel>().text);
        Assert.False(bagRune.gameObject.activeSelf);

        // A tap on the worn rune's slot selects it: its frame shows, the side panel shows the rune, its tip opens;
        // a tap on the empty special slot selects that one instead and hides the side panel.
        UIManager.CloseAllTipUI();
        AttributeList slots = setPage.m_lstGameObj[0].GetComponent<AttributeList>();
        Game.Click(slots.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => slots.m_lstGameObj[5].activeSelf, 100), "the tap on the worn rune's slot selected nothing");
        Assert.True(slots.m_lstGameObj[30].transform.Find("Select").gameObject.activeSelf);
        Assert.Equal("Might Rune LV.1", slots.m_lstGameObj[7].GetComponent<UILabel>().text);
        Assert.True(Game.IsOpen(UIInfo.CommonItemTipPanel));
        Game.Click(slots.m_lstUIButton[21].gameObject);
        Assert.True(Game.FramesUntil(() => !slots.m_lstGameObj[5].activeSelf, 100), "the tap on the special slot kept the worn rune selected");
        Assert.False(slots.m_lstGameObj[30].transform.Find("Select").gameObject.activeSelf);

        UIManager.CloseAllTipUI();
        Game.Click(window.m_lstUIButton[2].gameObject);
        Assert.False(Game.IsOpen(UIInfo.eRuneSetUI));
        Job28FunctionOpenTests.CloseMenu();
    }
}
