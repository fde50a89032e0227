/*
 * Builds, from the player's backpack, the list of equipment a compound panel can take. The panel's
 * equip type picks the test: IsSameGradeEquip against the target's attribute row for normal
 * compounds, or IsRequiredEquip against the compound row for the others. The two tests are public
 * so the god-equipment list reuses them.
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;

/// <summary>
/// 装备合成界面可放入材料格子的背包装备列表（选择列表与一键放入共用）。
/// 普通装备合成：与目标装备同阶（JieLvl）、同品质、同星数的装备；
/// 太古武器/戒指/太古升阶：合成表 RequireIDList 第 1 项之后列出的装备（第 0 项是额外材料，见 UpdateMaterial）。
/// </summary>
public static class SelectEquipListPanel
{
    /// <param name="bExcludePutIn">true 时不列出已放入格子的装备</param>
    public static List<CItem> GetEquipList(EquipCompoundPanel panel, bool bExcludePutIn)
    {
        List<CItem> lstRet = new List<CItem>();
        if (panel == null || panel.GetTargetCommonItem() == null)
        {
            return lstRet;
        }

        bool bIsNormal = panel.GetEquipType() == EquipTypeItem.EEquipType.Normal;
        Tab_EquipAttr vTargetAttr = panel.GetEquipAttr();
        Tab_ItemCompoundBase vCompoundBase = panel.GetItemCompoundBase();
        // Each test needs its own row: a normal compound with no attribute row, or another type
        // with no compound row, returns the empty list.
        if (bIsNormal ? vTargetAttr == null : vCompoundBase == null)
        {
            return lstRet;
        }

        List<CItem> lstBack = GameManager.gameManager.PlayerDataPool.BackPack.ItemList;
        for (int i = 0; i < lstBack.Count; ++i)
        {
            CItem vItem = lstBack[i];
            // Skipping items with no equipment attribute row also keeps IsSameGradeEquip from
            // reading a null row.
            if (vItem == null || !vItem.IsValid() || vItem.GetEquipAttrTab == null)
            {
                continue;
            }
            if (bExcludePutIn && panel.IsThisEquipInSlot(vItem))
            {
                continue;
            }
            bool bMatch = bIsNormal
                ? IsSameGradeEquip(vItem, panel.GetTargetCommonItem(), vTargetAttr)
                : IsRequiredEquip(vCompoundBase, vItem.ItemId);
            if (bMatch)
            {
                lstRet.Add(vItem);
            }
        }
        return lstRet;
    }

    /// <summary>
    /// 同阶、同品质、同星数
    /// </summary>
    public static bool IsSameGradeEquip(CItem vItem, Tab_CommonItem vTarget, Tab_EquipAttr vTargetAttr)
    {
        // All three must match, so an item of the same tier and quality but one star fewer is left
        // out.
        return vItem.GetEquipAttrTab.JieLvl == vTargetAttr.JieLvl
               && vItem.GetQuality() == vTarget.Quality
               && vItem.StartCount == vTargetAttr.StarCount;
    }

    /// <summary>
    /// RequireIDList[0] 是额外材料（左侧材料格），其后的才是放入格子的装备
    /// </summary>
    public static bool IsRequiredEquip(Tab_ItemCompoundBase vCompoundBase, int nItemId)
    {
        // Starting at 1 skips the extra material: with RequireIDList {A, B, C} only B and C match,
        // and a list of one entry matches nothing.
        for (int i = 1; i < vCompoundBase.RequireIDList.Count; ++i)
        {
            if (vCompoundBase.RequireIDList[i] == nItemId)
            {
                return true;
            }
        }
        return false;
    }
}
