using System.Collections.Generic;
using Garrevex;
using UnityEngine;
using Xunit;

public class Job10XiLianTests
{
    /// <summary>
    /// Refine as a user does: the role window's weapon slot opens the worn sword's item tip, its
    /// refine button (TipsBtnItem.XiLianBtnOnClick) opens 1257 on its refine tab, whose page lists a
    /// row a worn piece with the sword's chosen; the sword's row opens its slot
    /// (CG_OpenEquipXiLian_Ask), whose first refine line, open but not refined yet (0), stays hidden as
    /// the tip hides it, and the page's refine button's answer (5000050: attribute 5, Hit, value 50) shows
    /// that line in words as the tip reads it; the ring's row opens the ring's slot and chooses it. The
    /// sword's tip, opened again, lists the refined line in its refine section.
    /// </summary>
    [Fact]
    public void TheSwordsTipOpensTheRefinePageWhoseRowOpensTheSlotAndRefineChangesItsLine()
    {
        Job10EquipGrowthTests.OpenSwordsTip();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        Game.Click(Job10EquipGrowthTests.TipButton(UIManager.GetUIByUIInfo(UIInfo.CommonEquipTips), "XiLianBtnOnClick"));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.RefreTreasurePanel), 100), "the equipment window did not open");

        EquipXiLianPanel page = null;
        Assert.True(Game.FramesUntil(() => (page = Page(UIManager.GetUIByUIInfo(UIInfo.RefreTreasurePanel))) != null, 100), "the refine page did not load");
        AttributeList attr = page.gameObject.GetComponent<AttributeList>();
        List<XiLianEquipTag> tags = ComponentFactory.Inst.GetComponentsInChildren<XiLianEquipTag>(page.gameObject);
        Assert.Equal(2, tags.Count);
        Assert.Equal(Weapon, tags[0].EquipPoint);
        UILabel line = attr.m_lstLabel[0];
        Assert.False(line.gameObject.activeSelf, "the sword's first line shows before its slot is open");

        int opens = ServerLog.Count("CG_OpenEquipXiLian_Ask");
        Game.Click(tags[0].GetAttrList().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => player.EquipXiLianAttrAndValue[Weapon] == 0, 200), "the slot did not open");
        Assert.Equal(opens + 1, ServerLog.Count("CG_OpenEquipXiLian_Ask"));
        Assert.False(line.gameObject.activeSelf, "the opened slot's line shows its raw 0 before any refine");

        Game.Click(attr.m_lstGameObj[2]);
        Assert.True(Game.FramesUntil(() => line.gameObject.activeSelf, 200), "the refine answer did not show");
        Assert.Equal("Hit+50", line.text);
        Assert.Equal(5000050, player.EquipXiLianAttrAndValue[Weapon]);

        // The ring's row opens the ring's slot, which is then the chosen one: its line shows and refine asks for it.
        Game.Click(tags[1].GetAttrList().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => player.EquipXiLianAttrAndValue[Ring] == 0 && !line.gameObject.activeSelf, 200), "the opened ring was not chosen");
        Game.Click(attr.m_lstGameObj[2]);
        Assert.True(Game.FramesUntil(() => player.EquipXiLianAttrAndValue[Ring] == 5000050 && line.text == "Hit+50", 200), "the refine did not ask for the ring");
        // The opened ring's row reads open; chosen again after the sword's, it asks for no second opening.
        Assert.Equal("Refined lines: 1", tags[1].GetAttrList().m_lstLabel[0].text);
        Game.Click(tags[0].GetAttrList().m_lstUIButton[0].gameObject);
        opens = ServerLog.Count("CG_OpenEquipXiLian_Ask");
        Game.Click(tags[1].GetAttrList().m_lstUIButton[0].gameObject);
        Assert.Equal(opens, ServerLog.Count("CG_OpenEquipXiLian_Ask"));
        UIManager.CloseUI(UIInfo.RefreTreasurePanel);
        UIManager.CloseUI(UIID.UI_PLAYER_ATTR);

        // The sword's tip, opened again from the role window's weapon slot, shows its refine section with the refined line (attribute 5, Hit).
        Job10EquipGrowthTests.OpenSwordsTip();
        LegendOrXiLianTips refine = ComponentFactory.Inst.GetComponentsInChildren<LegendOrXiLianTips>(UIManager.GetUIByUIInfo(UIInfo.CommonEquipTips)).Find(t => t.gameObject.activeSelf);
        Assert.NotNull(refine);
        Assert.Equal("Refine attributes", refine.GetAttrList().m_lstLabel[0].text);
        Assert.Equal("Hit+50", refine.GetAttrList().m_lstGameObj[0].transform.GetChild(0).Find("value").GetComponent<UILabel>().text);
        UIManager.CloseUI(UIInfo.CommonEquipTips);
        UIManager.CloseUI(UIID.UI_PLAYER_ATTR);
    }

    private const int Weapon = 0;
    private const int Ring = 3;

    private static EquipXiLianPanel Page(GameObject window)
    {
        List<EquipXiLianPanel> pages = ComponentFactory.Inst.GetComponentsInChildren<EquipXiLianPanel>(window);
        return pages.Count > 0 ? pages[0] : null;
    }
}
