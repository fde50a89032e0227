using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 9, bag: the main UI's bag button opens the bag window (77), whose BagItem slots show the four
/// items of the entering data; a slot's click opens the item tip. The tip's use button sends
/// CG_USE_ITEM; its sell button goes through the level-2 password step (no password set) and the
/// count window to CG_ShopSell_Ask. Each answer (tests/data/jobs.script) takes one item out, and
/// the slot shows the new count. The split button goes through the count window to CG_SplitItem_Ask; a Hui Ling Dan split
/// comes back as a second stack.
/// The worn Sword and Ring, taken off into the bag, have equipment tips whose Equip button sends CG_EQUIP_ITEM.
/// An Orange Ring's tip Dismantle button goes through the level-2 password step and a confirm box to CG_DecomposeItem_Ask.
/// </summary>
public class Job09BagTests
{
    internal const int BagUI = EUIType.PlayerBag;
    internal const string BagButton = "BaseUIRoot/NewMainUI/GameObj4/ChatUI/Button4";

    [Fact]
    public void TheBagButtonShowsTheItemsAndTheTipsUseAndSellButtonsTakeOneOutEach()
    {
        Game.EnterScene();
        CItemContainer bag = GameManager.gameManager.PlayerDataPool.BackPack;
        Assert.True(Game.FramesUntil(() => bag.GetItemByGuid(70001) != null && bag.GetItemByGuid(70002) != null, 600), "the item list did not fill the bag");

        Game.Click(BagButton);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(BagUI), 100), "the bag did not open");
        AttributeList window = UIManager.GetUIByUIInfo(BagUI).GetComponent<AttributeList>();
        List<BagItem> slots = Slots(window.m_lstGameObj[1]);
        Assert.Equal(4, slots.Count);
        Assert.Equal(70001, slots[0].m_ItemCtrl.Item.ItemGuid);
        Assert.Equal(70002, slots[1].m_ItemCtrl.Item.ItemGuid);
        Assert.Equal(70003, slots[2].m_ItemCtrl.Item.ItemGuid);
        Assert.Equal("5", slots[0].m_ItemCtrl.m_ItemCount.text);
        Assert.False(slots[0].m_ItemCtrl.m_TmpTime.gameObject.activeSelf, "an item without time limit shows a time");

        Game.Click(slots[0].m_ItemCtrl.gameObject);
        GameObject use = TipButton(1662147);
        // The tip's captions are words from StrDictionary, not their ids.
        Assert.DoesNotContain(UIManager.GetUIByUIInfo(UIInfo.CommonItemTipPanel).GetComponentsInChildren<UILabel>(), l => l.text.Length > 5 && int.TryParse(l.text, out _));
        // Its type line shows the item's kind (CommonItem's TipsType).
        Assert.Equal("Consumable", UIManager.GetUIByUIInfo(UIInfo.CommonItemTipPanel).GetComponent<AttributeList>().m_lstLabel[1].text);
        Game.Click(use);
        Assert.True(Game.FramesUntil(() => slots[0].m_ItemCtrl.m_ItemCount.text == "4", 100), "the use did not take one item out");

        Game.Click(slots[0].m_ItemCtrl.gameObject);
        Game.Click(TipButton(1662127));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(2990), 100), "the sale's count window did not open");
        Game.Click(UIManager.GetUIByUIInfo(2990).transform.Find("OkBtn").gameObject);
        Assert.True(Game.FramesUntil(() => slots[0].m_ItemCtrl.m_ItemCount.text == "3", 100), "the sale did not take one item out");
        Assert.Equal(3, bag.GetItemByGuid(70001).ItemCount);
        Assert.Equal(4, Slots(window.m_lstGameObj[1]).Count);

        // The split button needs a free bag slot: the bag's size comes with the base data.
        int splits = ServerLog.Count("CG_SplitItem_Ask");
        Game.Click(slots[0].m_ItemCtrl.gameObject);
        Game.Click(TipButton(1662128));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(2990), 100), "the split's count window did not open");
        Game.Click(UIManager.GetUIByUIInfo(2990).transform.Find("OkBtn").gameObject);
        Assert.True(Game.FramesUntil(() => ServerLog.Count("CG_SplitItem_Ask") == splits + 1, 100), "the split sent nothing");

        // The Hui Ling Dan's split (one of five) comes back as a second stack in the bag.
        Game.Click(Slots(window.m_lstGameObj[1]).Find(s => s.m_ItemCtrl.Item.ItemGuid == 70005).m_ItemCtrl.gameObject);
        Game.Click(TipButton(1662128));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(2990), 100), "the split's count window did not open");
        Game.Click(UIManager.GetUIByUIInfo(2990).transform.Find("OkBtn").gameObject);
        Assert.True(Game.FramesUntil(() => Slots(window.m_lstGameObj[1]).FindAll(s => s.m_ItemCtrl.Item.ItemId == 20011).Count == 2, 100), "the Hui Ling Dan's split gave no new stack");
        Assert.Equal(5, bag.GetItemCountByDataId(20011));

        Game.Click(window.m_lstUIButton[0].gameObject);
        Assert.False(Game.IsOpen(BagUI));

        // The worn Sword and Ring, taken off into the bag (the chat line "unequip"), go back on through their
        // bag tips' Equip buttons: the class-10 player may wear them (MenPaiRequire -1, levels 0-999).
        Game.ChatLine("unequip");
        Assert.True(Game.FramesUntil(() => bag.GetItemByGuid(80001) != null && bag.GetItemByGuid(80002) != null, 300), "the Sword and Ring did not come into the bag");
        Game.Click(BagButton);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(BagUI), 100), "the bag did not open");
        foreach (long guid in new long[] { 80001, 80002 })
        {
            window = UIManager.GetUIByUIInfo(BagUI).GetComponent<AttributeList>();
            Game.Click(Slots(window.m_lstGameObj[1]).Find(s => s.m_ItemCtrl.Item.ItemGuid == guid).m_ItemCtrl.gameObject);
            Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.CommonEquipTips), 100), "the equipment's bag tip did not open");
            int equips = ServerLog.Count("CG_EQUIP_ITEM");
            Game.Click(TipButton(1662151, UIInfo.CommonEquipTips));
            Assert.True(Game.FramesUntil(() => ServerLog.Count("CG_EQUIP_ITEM") == equips + 1, 100), "the Equip button sent nothing");
            Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.EquipPack.GetItemByGuid(guid) != null, 100), "the equipment did not go back on");
        }

        // An Orange Ring (the chat line "orange") put on by its tip's Equip button takes the worn Ring (same
        // off-hand slot) off into the bag; the Ring's Equip button puts it back and the Orange Ring comes off.
        Game.Click(UIManager.GetUIByUIInfo(BagUI).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Game.ChatLine("orange");
        Assert.True(Game.FramesUntil(() => bag.GetItemByGuid(70211) != null, 300), "no Orange Ring in the bag");
        CItemContainer worn = GameManager.gameManager.PlayerDataPool.EquipPack;
        Game.Click(BagButton);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(BagUI), 100), "the bag did not open");
        foreach (long[] swap in new[] { new long[] { 70211, 80002 }, new long[] { 80002, 70211 } })
        {
            window = UIManager.GetUIByUIInfo(BagUI).GetComponent<AttributeList>();
            Game.Click(Slots(window.m_lstGameObj[1]).Find(s => s.m_ItemCtrl.Item.ItemGuid == swap[0]).m_ItemCtrl.gameObject);
            Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.CommonEquipTips), 100), "the equipment's bag tip did not open");
            Game.Click(TipButton(1662151, UIInfo.CommonEquipTips));
            Assert.True(Game.FramesUntil(() => worn.GetItemByGuid(swap[0]) != null && bag.GetItemByGuid(swap[1]) != null, 100), "the piece in the same slot did not come off into the bag");
            Assert.Null(worn.GetItemByGuid(swap[1]));
        }

        // The other Orange Ring (CommonItem's DecomposeId) is dismantled: its tip's Dismantle button, the password step
        // (type 2) and the confirm box send CG_DecomposeItem_Ask, answered with the ring taken out. It needs level 20
        // (the chat line "level20"; "level1" takes the player back).
        Game.Click(UIManager.GetUIByUIInfo(BagUI).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Game.ChatLine("level20");
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level == 20, 300), "the player did not reach level 20");
        Game.Click(BagButton);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(BagUI), 100), "the bag did not open");
        window = UIManager.GetUIByUIInfo(BagUI).GetComponent<AttributeList>();
        Game.Click(Slots(window.m_lstGameObj[1]).Find(s => s.m_ItemCtrl.Item.ItemGuid == 70212).m_ItemCtrl.gameObject);
        Game.Click(TipButton(1662138, UIInfo.CommonEquipTips));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.MessageBoxBasic), 100), "the dismantle asked nothing");
        Assert.Equal("Decompose Orange Ring?", Game.Find("MessageUIRoot/MessageBox/Content/Text").GetComponent<UILabel>().text);
        Game.Click("MessageUIRoot/MessageBox/OKButton");
        Assert.True(Game.FramesUntil(() => bag.GetItemByGuid(70212) == null, 100), "the dismantle did not take the ring out");
        Game.Click(UIManager.GetUIByUIInfo(BagUI).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Game.ChatLine("level1");
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level == 1, 300), "the player did not go back to level 1");
    }

    /// <summary>
    /// Item classes: a plain item of the bag (class 1) has the plain tip, its level line the
    /// required level and no ju hun part, the Ruby's its description; the worn sword (class 4, with its EquipAttr row) opens
    /// the equipment tip from the role window's weapon slot.
    /// </summary>
    [Fact]
    public void APlainItemsTipHasThePlainLayoutAndTheWornSwordsTipIsAnEquipmentTip()
    {
        Game.EnterScene();
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.BackPack.GetItemByGuid(70001) != null, 600), "the item list did not fill the bag");
        Game.Click(BagButton);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(BagUI), 100), "the bag did not open");
        AttributeList window = UIManager.GetUIByUIInfo(BagUI).GetComponent<AttributeList>();
        Game.Click(Slots(window.m_lstGameObj[1])[0].m_ItemCtrl.gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.CommonItemTipPanel), 100), "the item tip did not open");
        AttributeList tip = UIManager.GetUIByUIInfo(UIInfo.CommonItemTipPanel).GetComponent<AttributeList>();
        Assert.Equal("Required level", tip.m_lstLabel[3].text);
        Assert.False(tip.m_lstGameObj[26].activeSelf, "a plain item's tip shows the ju hun part");
        UIManager.CloseUI(UIInfo.CommonItemTipPanel);
        // The Ruby's tip describes it (CommonItem's Tips) in its explain part.
        Game.Click(Slots(window.m_lstGameObj[1]).Find(s => s.m_ItemCtrl.Item.ItemGuid == 70003).m_ItemCtrl.gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.CommonItemTipPanel), 100), "the Ruby's tip did not open");
        ItemExplainTipsUILogic explain = ComponentFactory.Inst.GetComponentsInChildren<ItemExplainTipsUILogic>(UIManager.GetUIByUIInfo(UIInfo.CommonItemTipPanel)).Find(e => e.gameObject.activeInHierarchy);
        Assert.Equal("A gem to inlay in equipment. Three Rubies compound into a Ruby II.", explain.GetAttrList().m_lstLabel[0].text);
        UIManager.CloseUI(UIInfo.CommonItemTipPanel);
        Game.Click(window.m_lstUIButton[0].gameObject);

        Game.Click("BaseUIRoot/NewMainUI/GameObj2/PlayerInfoBoard/Button3");
        const string Weapon = "PopUIRoot/PlayerAttrUI/MainPlayer/MainPlayerShowRoot(Clone)/GameObj4";
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIID.UI_PLAYER_ATTR) && Game.Find(Weapon) != null, 300), "the role window did not open");
        Game.Click(Weapon);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.CommonEquipTips), 100), "the sword's slot opened no equipment tip");
        Assert.False(Game.IsOpen(UIInfo.CommonItemTipPanel));
        Assert.Equal("[34BA45]Sword[-]", UIManager.GetUIByUIInfo(UIInfo.CommonEquipTips).GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<AttributeList>().m_lstLabel[0].text);
        UIManager.CloseUI(UIInfo.CommonEquipTips);
        Game.Click("PopUIRoot/PlayerAttrUI/GameObj4/GameObj2");
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIID.UI_PLAYER_ATTR), 100), "the role window did not close");
    }

    /// <summary>
    /// The split's count window: its Max button picks all but one of the stack (a split of the whole stack moves it
    /// and splits nothing); its close button sends nothing.
    /// </summary>
    [Fact]
    public void TheSplitsMaxButtonLeavesOneInTheStack()
    {
        Game.EnterScene();
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.BackPack.GetItemByGuid(70005) != null, 600), "the item list did not fill the bag");
        Game.Click(BagButton);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(BagUI), 100), "the bag did not open");
        AttributeList window = UIManager.GetUIByUIInfo(BagUI).GetComponent<AttributeList>();
        BagItem slot = Slots(window.m_lstGameObj[1]).Find(s => s.m_ItemCtrl.Item.ItemGuid == 70005);
        int count = slot.m_ItemCtrl.Item.ItemCount;
        int splits = ServerLog.Count("CG_SplitItem_Ask");
        Game.Click(slot.m_ItemCtrl.gameObject);
        Game.Click(TipButton(1662128));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(2990), 100), "the split's count window did not open");
        Transform batch = UIManager.GetUIByUIInfo(2990).transform;
        Game.Click(batch.Find("MaxBtn").gameObject);
        Assert.Equal((count - 1).ToString(), batch.Find("Count").GetComponent<UILabel>().text);
        Game.Click(batch.Find("CloseBtn").gameObject);
        Assert.False(Game.IsOpen(2990));
        Assert.Equal(splits, ServerLog.Count("CG_SplitItem_Ask"));
        Game.Click(window.m_lstUIButton[0].gameObject);
        Assert.False(Game.IsOpen(BagUI));
    }

    /// <summary>The shown slots of the bag's grid.</summary>
    internal static List<BagItem> Slots(GameObject grid)
    {
        List<BagItem> slots = new List<BagItem>();
        for (int i = 0; i < grid.transform.childCount; i++)
        {
            GameObject slot = grid.transform.GetChild(i).gameObject;
            if (slot.activeSelf)
            {
                slots.Add(ComponentFactory.Inst.GetComponent<BagItem>(slot));
            }
        }
        return slots;
    }

    /// <summary>The button of the open item tip (or equipment tip) whose label shows this string.</summary>
    internal static GameObject TipButton(int labelId, int tipUI = UIInfo.CommonItemTipPanel)
    {
        Assert.True(Game.FramesUntil(() => Game.IsOpen(tipUI), 100), "the tip did not open");
        Transform tip = UIManager.GetUIByUIInfo(tipUI).transform;
        foreach (Transform btn in tip.GetComponentsInChildren<Transform>())
        {
            AttributeList widgets = btn.name == "TipsBtnItem" && btn.gameObject.activeInHierarchy ? btn.GetComponent<AttributeList>() : null;
            if (widgets != null && widgets.m_lstLabel[0].text == StrDictionary.GetClientDictionaryString(labelId))
            {
                return widgets.m_lstUIButton[0].gameObject;
            }
        }
        Assert.Fail("the tip shows no button " + labelId);
        return null;
    }
}
