/*
 * Builds the god-equipment compound panel's list of backpack equipment by the same steps as
 * SelectEquipListPanel.GetEquipList, reusing its two tests. The ShenZhuangEquip type compares
 * tier, quality and stars with the target; the other types look the item id up in the compound
 * row.
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;

/// <summary>
/// 神装合成界面可放入材料格子的背包装备列表（选择列表与一键放入共用）。
/// 神装合成：与目标装备同阶、同品质、同星数的装备；
/// 其他类型（戒指、进阶、鸿蒙）：合成表 RequireIDList 第 1 项之后列出的装备（第 0 项是额外材料）。
/// </summary>
public static class SelectShenZhuangEquipListPanel
{
    /// <param name="bExcludePutIn">true 时不列出已放入格子的装备</param>
    public static List<CItem> GetShenZhuangEquipList(RoleShenZhuangHeChengPanel panel, bool bExcludePutIn)
    {
        List<CItem> lstRet = new List<CItem>();
        if (panel == null || panel.GetTargetCommonItem() == null)
        {
            return lstRet;
        }

        bool bIsNormal = panel.GetEquipType() == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangEquip;
        Tab_EquipAttr vTargetAttr = panel.GetEquipAttr();
        Tab_ItemCompoundBase vCompoundBase = panel.GetItemCompoundBase();
        // When the row that the chosen test needs is missing, the list comes back empty.
        if (bIsNormal ? vTargetAttr == null : vCompoundBase == null)
        {
            return lstRet;
        }

        List<CItem> lstBack = GameManager.gameManager.PlayerDataPool.BackPack.ItemList;
        for (int i = 0; i < lstBack.Count; ++i)
        {
            CItem vItem = lstBack[i];
            // Invalid items and items with no equipment attribute row never reach the tests.
            if (vItem == null || !vItem.IsValid() || vItem.GetEquipAttrTab == null)
            {
                continue;
            }
            if (bExcludePutIn && panel.IsThisEquipInSlot(vItem))
            {
                continue;
            }
            bool bMatch = bIsNormal
                ? SelectEquipListPanel.IsSameGradeEquip(vItem, panel.GetTargetCommonItem(), vTargetAttr)
                : SelectEquipListPanel.IsRequiredEquip(vCompoundBase, vItem.ItemId);
            if (bMatch)
            {
                lstRet.Add(vItem);
            }
        }
        return lstRet;
    }
}
