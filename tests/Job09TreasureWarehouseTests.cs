using Games.Item;
using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 9, warehouse: the top-right menu's Treasure entry opens the treasure window (250), whose
/// warehouse tab asks for the warehouse and shows the stored Spirit Stone stack and its draw log; the stack's tip
/// has the take-out button alone, whose click sends CG_OutTreasureWarehouse_Ask: the stack comes
/// into the bag and the warehouse answers empty.
/// </summary>
public class Job09TreasureWarehouseTests
{
    private const int TreasureUI = 250;
    private const string TreasureEntry = "BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Top/TopRightMenu/GameObj0/Treasure";
    private const string WarehouseTab = "PopUIRoot/TreasureUI/GameObj1/GameObj1/GameObj0(Clone)#8";
    private const string StoredItem = "PopUIRoot/TreasureUI/PanelContainer/ItemTreasureWarehousePanel(Clone)/GameObj0/GameObj1";

    /// <summary>Opens the treasure window by the top-right menu's Treasure entry.</summary>
    internal static void OpenTheTreasureWindow()
    {
        Game.EnterScene();
        Assert.True(Game.FramesUntil(() => Game.Find(TreasureEntry) != null && Game.Find(TreasureEntry).activeInHierarchy, 300), "the main UI shows no treasure entry");
        Game.Click(TreasureEntry);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(TreasureUI), 100), "the treasure window did not open");
    }

    [Fact]
    public void TheWarehouseTabShowsTheStoredItemAndItsTipTakesItOut()
    {
        OpenTheTreasureWindow();
        Game.Click(WarehouseTab);
        GameObject cell = null;
        Assert.True(Game.FramesUntil(() => (cell = Game.Find(StoredItem)) != null && cell.activeInHierarchy, 300), "the warehouse shows no stored item");
        Assert.Equal(90001, ComponentFactory.Inst.GetComponent<UIItemCtrl>(cell).Item.ItemGuid);
        // The draw log lists the draw that gave the stored stack.
        TreasureWarehouseRecord record = ComponentFactory.Inst.GetComponentsInChildren<TreasureWarehouseRecord>(UIManager.GetUIByUIInfo(TreasureUI)).Find(r => r.gameObject.activeInHierarchy);
        Assert.NotNull(record);
        Assert.EndsWith("Spirit Stone", record.m_RecocdLabel.text);

        int takeOuts = ServerLog.Count("CG_OutTreasureWarehouse_Ask");
        Game.Click(cell);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.CommonItemTipPanel), 100), "the item tip did not open");
        AttributeList button = null;
        foreach (Transform t in UIManager.GetUIByUIInfo(UIInfo.CommonItemTipPanel).GetComponentsInChildren<Transform>())
        {
            if (t.name == "TipsBtnItem" && t.gameObject.activeInHierarchy)
            {
                Assert.Null(button);
                button = t.GetComponent<AttributeList>();
            }
        }
        Assert.Equal(StrDictionary.GetClientDictionaryString(1662134), button.m_lstLabel[0].text);
        Game.Click(button.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => ServerLog.Count("CG_OutTreasureWarehouse_Ask") == takeOuts + 1, 100), "the take-out sent nothing");
        CItemContainer bag = GameManager.gameManager.PlayerDataPool.BackPack;
        Assert.True(Game.FramesUntil(() => bag.GetItemByGuid(90001) != null && !cell.activeInHierarchy, 300), "the taken-out stack is not in the bag or still in the warehouse");
        Assert.Empty(GameManager.gameManager.PlayerDataPool.TreasureWarehouseData.GetItemList());
        UIManager.CloseUI(TreasureUI);
    }
}
