using System.Collections.Generic;
using Garrevex;

/// <summary>
/// The player's war pets (战灵): the owned pets with their level, star, skills, talents and worn
/// equipment, the pet equipment bag, the pet on the field (SelectId), the culture points
/// (LevelUpdatGold, the server's CurrIntegral), the strengthening experience, the tactical array
/// (战术: level, experience and the pets set in it) and the cooldown of the field pet's skill.
/// GC_WarPet fills it; the other WarPet answers change parts of it. The red-point checks read the
/// WarPet tables against what the player holds.
/// </summary>
public class WarPetData
{
    // Rows of the per-level tables are keyed as table id * 1000 + level (e.g. Tab_WarPetLevelUp 7001).
    private const int LevelKeyBase = 1000;
    // Skill slot 0 holds the active skill that the skill bar casts.
    private const int ActiveSkillComponent = 0;
    // In the array list a locked seat is below 0 and an open empty seat is 0.
    private const long ArraySeatEmpty = 0;

    public List<WELTATROWarPetData> WarPetList = new List<WELTATROWarPetData>();
    public List<WELTATROWarPetEquipData> BagEquipList = new List<WELTATROWarPetEquipData>();
    public long SelectId;
    public long LevelUpdatGold;
    public int WarPetEquipExp;
    public int CurrentItemId;

    // Tactical array.
    public int ArrayLevel;
    public int ArrayExp;
    public int ArrayAddRate;
    public List<long> ArrayList = new List<long>();

    // Cooldown of the field pet's skill (server time in ms).
    public long CDTime;
    public long CDTimeDiff;
    public bool WarpetSkillCding;

    public void InitWarPetData(WELTATROWarPetBaseData baseData)
    {
        if (baseData == null)
        {
            return;
        }
        WarPetList = baseData.WarPetData ?? new List<WELTATROWarPetData>();
        BagEquipList = baseData.BagList ?? new List<WELTATROWarPetEquipData>();
        LevelUpdatGold = baseData.CurrIntegral;
        SelectId = baseData.CurrGoToWarId;
    }

    public bool IsFirstGetWarPet()
    {
        return WarPetList.Count <= 0;
    }

    public void AddWarPetData(WELTATROWarPetData data)
    {
        UpdateWarPetData(data);
    }

    /// <summary>The pet with the data's guid is replaced, or added when new.</summary>
    public void UpdateWarPetData(WELTATROWarPetData data)
    {
        if (data == null)
        {
            return;
        }
        for (int i = 0; i < WarPetList.Count; i++)
        {
            if (WarPetList[i].Guid == data.Guid)
            {
                WarPetList[i] = data;
                return;
            }
        }
        WarPetList.Add(data);
    }

    public void RemoveWarPetData(long guid)
    {
        for (int i = WarPetList.Count - 1; i >= 0; i--)
        {
            if (WarPetList[i].Guid == guid)
            {
                WarPetList.RemoveAt(i);
            }
        }
        if (SelectId == guid)
        {
            SelectId = 0;
        }
        for (int i = 0; i < ArrayList.Count; i++)
        {
            if (ArrayList[i] == guid)
            {
                ArrayList[i] = ArraySeatEmpty;
            }
        }
    }

    public WELTATROWarPetData GetWarPetUnitByGuid(long guid)
    {
        for (int i = 0; i < WarPetList.Count; i++)
        {
            if (WarPetList[i].Guid == guid)
            {
                return WarPetList[i];
            }
        }
        return null;
    }

    public int GetWarPetTabIdByGuid(long guid)
    {
        WELTATROWarPetData pet = GetWarPetUnitByGuid(guid);
        return pet != null ? pet.TabId : -1;
    }

    public int GetWarPetStarCountByGuid(long guid)
    {
        WELTATROWarPetData pet = GetWarPetUnitByGuid(guid);
        return pet != null ? pet.warPetStarLevel : 0;
    }

    public void SetWarPetLevel(long guid, int level)
    {
        WELTATROWarPetData pet = GetWarPetUnitByGuid(guid);
        if (pet != null)
        {
            pet.Level = level;
        }
    }

    public void SetWarPetTalentAndSkill(long guid, List<WELTATROWarPetTalentData> talentList, List<WELTATROWarPetSkillData> skillList)
    {
        WELTATROWarPetData pet = GetWarPetUnitByGuid(guid);
        if (pet == null)
        {
            return;
        }
        pet.WarPetTalentData = talentList ?? new List<WELTATROWarPetTalentData>();
        pet.WarPetSkillData = skillList ?? new List<WELTATROWarPetSkillData>();
    }

    /// <summary>The skill of the same table id is replaced (a level-up), or added when new.</summary>
    public void UpdateWarPetSkill(long guid, WELTATROWarPetSkillData skill)
    {
        WELTATROWarPetData pet = GetWarPetUnitByGuid(guid);
        if (pet == null || skill == null)
        {
            return;
        }
        for (int i = 0; i < pet.WarPetSkillData.Count; i++)
        {
            if (pet.WarPetSkillData[i].SkillTabId == skill.SkillTabId)
            {
                pet.WarPetSkillData[i] = skill;
                return;
            }
        }
        pet.WarPetSkillData.Add(skill);
    }

    public void ForgetWarPetSkill(long guid, int skillId, bool isForgetAll)
    {
        WELTATROWarPetData pet = GetWarPetUnitByGuid(guid);
        if (pet == null)
        {
            return;
        }
        if (isForgetAll)
        {
            pet.WarPetSkillData.Clear();
            return;
        }
        for (int i = pet.WarPetSkillData.Count - 1; i >= 0; i--)
        {
            if (pet.WarPetSkillData[i].SkillTabId == skillId)
            {
                pet.WarPetSkillData.RemoveAt(i);
            }
        }
    }

    /// <summary>The skills of the pet; an empty list for an unknown pet.</summary>
    public List<WELTATROWarPetSkillData> GetWarPetSkillData(long guid)
    {
        WELTATROWarPetData pet = GetWarPetUnitByGuid(guid);
        return pet != null ? pet.WarPetSkillData : new List<WELTATROWarPetSkillData>();
    }

    /// <summary>The pet on the field has an active skill (slot 0) for the skill bar.</summary>
    public bool IsHaveActiveSkill()
    {
        List<WELTATROWarPetSkillData> skills = GetWarPetSkillData(SelectId);
        for (int i = 0; i < skills.Count; i++)
        {
            if (skills[i].Component == ActiveSkillComponent)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The bag piece goes on the pet; the piece it wore in that slot goes back to the bag.
    /// </summary>
    public void WearWarPetEquip(long warPetGuid, long equipGuid)
    {
        WELTATROWarPetData pet = GetWarPetUnitByGuid(warPetGuid);
        if (pet == null)
        {
            return;
        }
        int bagIndex = FindEquipIndex(BagEquipList, equipGuid);
        if (bagIndex < 0)
        {
            return;
        }
        WELTATROWarPetEquipData equip = BagEquipList[bagIndex];
        BagEquipList.RemoveAt(bagIndex);
        int component = GetEquipComponent(equip);
        for (int i = pet.EquipedList.Count - 1; i >= 0; i--)
        {
            if (GetEquipComponent(pet.EquipedList[i]) == component)
            {
                BagEquipList.Add(pet.EquipedList[i]);
                pet.EquipedList.RemoveAt(i);
            }
        }
        pet.EquipedList.Add(equip);
    }

    /// <summary>The piece equipGuid comes off the pet warPetGuid and goes back to the bag.</summary>
    public void FallOffWarPetEquip(long warPetGuid, long equipGuid)
    {
        WELTATROWarPetData pet = GetWarPetUnitByGuid(warPetGuid);
        if (pet == null)
        {
            return;
        }
        int index = FindEquipIndex(pet.EquipedList, equipGuid);
        if (index < 0)
        {
            return;
        }
        BagEquipList.Add(pet.EquipedList[index]);
        pet.EquipedList.RemoveAt(index);
    }

    /// <summary>A strengthened piece: on the pet warPetGuid, or in the bag when the guid is -1.</summary>
    public void UpdateEquipData(long warPetGuid, WELTATROWarPetEquipData equip)
    {
        if (equip == null)
        {
            return;
        }
        List<WELTATROWarPetEquipData> list = BagEquipList;
        if (warPetGuid != -1)
        {
            WELTATROWarPetData pet = GetWarPetUnitByGuid(warPetGuid);
            if (pet == null)
            {
                return;
            }
            list = pet.EquipedList;
        }
        int index = FindEquipIndex(list, equip.Guid);
        if (index >= 0)
        {
            list[index] = equip;
        }
        else
        {
            list.Add(equip);
        }
    }

    public void SetWarPetArrayData(WELTATROWarPetArrayData arrayData)
    {
        if (arrayData == null)
        {
            return;
        }
        ArrayLevel = arrayData.warPetArrayLevel;
        ArrayExp = arrayData.warPetArrayExp;
        ArrayAddRate = arrayData.warPetArrayAddRate;
        ArrayList = arrayData.warPetArrayList ?? new List<long>();
    }

    public void SetWarPetArray(int arrayLevel, int arrayExp, List<long> arrayList)
    {
        ArrayLevel = arrayLevel;
        ArrayExp = arrayExp;
        if (arrayList != null)
        {
            ArrayList = arrayList;
        }
    }

    /// <summary>
    /// The combat power of a piece: its table attributes plus those of its strengthening level, each
    /// weighed by the attribute power table. 0 for no piece.
    /// </summary>
    public float GetEquipCombat(WELTATROWarPetEquipData equip)
    {
        if (equip == null)
        {
            return 0f;
        }
        float combat = 0f;
        Tab_WarPetEquip tabEquip = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(equip.TabId);
        if (tabEquip != null)
        {
            combat += GetAttrListCombat(tabEquip.AttrIdList, tabEquip.AttrValueList);
        }
        Tab_WarPetEquipLevelUp tabLevel = DataInstance<Tab_WarPetEquipLevelUp>.Instance.GetDataById(equip.StrengthenLevel);
        if (tabLevel != null)
        {
            combat += GetAttrListCombat(tabLevel.AttrIdList, tabLevel.AttrValList);
        }
        return combat;
    }

    // ---- red points ----

    /// <summary>The bag holds an item that war pets turn into culture points.</summary>
    public bool HasWarPetJingYanDan()
    {
        List<Games.Item.CItem> items = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i] == null || items[i].ItemCount <= 0)
            {
                continue;
            }
            Tab_WarPetItemDecompose tabDecompose = DataInstance<Tab_WarPetItemDecompose>.Instance.GetDataById(items[i].ItemId);
            if (tabDecompose != null && tabDecompose.Decompose > 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>A pet not owned yet can be unlocked with the items in the bag.</summary>
    public bool CanUnLockWarPet()
    {
        List<Tab_WarPetBase> rows = DataInstance<Tab_WarPetBase>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            Tab_WarPetBase row = rows[i];
            if (row.ItemId <= 0 || IsOwnWarPetTab(row.ID))
            {
                continue;
            }
            if (GetBagItemCount(row.ItemId) >= row.ItemNum)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>A talent (研习) can be learned: an owned pet lacks it and the bag holds its item.</summary>
    public bool CanShowRedPointOfShowWarPetLearnSkill()
    {
        if (WarPetList.Count <= 0)
        {
            return false;
        }
        List<Tab_WarPetTalent> rows = DataInstance<Tab_WarPetTalent>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            if (rows[i].CostItemId <= 0 || GetBagItemCount(rows[i].CostItemId) <= 0)
            {
                continue;
            }
            for (int j = 0; j < WarPetList.Count; j++)
            {
                if (!HasTalent(WarPetList[j], rows[i].ID))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>A pet below its top level has the culture points for its next level.</summary>
    public bool WarPetLevelUpTabsCanShowRedPoint()
    {
        for (int i = 0; i < WarPetList.Count; i++)
        {
            WELTATROWarPetData pet = WarPetList[i];
            Tab_WarPetBase tabBase = DataInstance<Tab_WarPetBase>.Instance.GetDataById(pet.TabId);
            if (tabBase == null || pet.Level >= tabBase.MaxLevel)
            {
                continue;
            }
            Tab_WarPetLevelUp tabLevel = DataInstance<Tab_WarPetLevelUp>.Instance.GetDataById(pet.TabId * LevelKeyBase + pet.Level);
            if (tabLevel != null && tabLevel.PetExp > 0 && LevelUpdatGold >= tabLevel.PetExp)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>A pet skill below its top level has its level-up item in the bag.</summary>
    public bool WarPetSkillTabsCanShowRedPoint()
    {
        for (int i = 0; i < WarPetList.Count; i++)
        {
            List<WELTATROWarPetSkillData> skills = WarPetList[i].WarPetSkillData;
            for (int j = 0; j < skills.Count; j++)
            {
                Tab_WarPetSkill tabSkill = DataInstance<Tab_WarPetSkill>.Instance.GetDataById(skills[j].SkillTabId);
                if (tabSkill == null || skills[j].Level >= tabSkill.MaxLevel)
                {
                    continue;
                }
                Tab_WarPetSkillLevelUp tabLevel = DataInstance<Tab_WarPetSkillLevelUp>.Instance.GetDataById(skills[j].SkillTabId * LevelKeyBase + skills[j].Level);
                if (tabLevel != null && tabLevel.CostItemId > 0 && GetBagItemCount(tabLevel.CostItemId) >= tabLevel.CostItemNum)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>The array has an open empty seat and an owned pet is not set in it.</summary>
    public bool CanShowTacticalTabRedPoint()
    {
        bool hasEmptySeat = false;
        for (int i = 0; i < ArrayList.Count; i++)
        {
            if (ArrayList[i] == ArraySeatEmpty)
            {
                hasEmptySeat = true;
                break;
            }
        }
        if (!hasEmptySeat)
        {
            return false;
        }
        for (int i = 0; i < WarPetList.Count; i++)
        {
            if (!ArrayList.Contains(WarPetList[i].Guid))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>The array's next level needs no item and its experience is reached.</summary>
    public bool CanShowTacticalLevelUpRedPoint()
    {
        Tab_WarPetArrayTechniqueLevelUp next = DataInstance<Tab_WarPetArrayTechniqueLevelUp>.Instance.GetDataById(ArrayLevel + 1);
        Tab_WarPetArrayTechniqueLevelUp cur = DataInstance<Tab_WarPetArrayTechniqueLevelUp>.Instance.GetDataById(ArrayLevel);
        if (next == null || cur == null || next.UnLockItem > 0)
        {
            return false;
        }
        return cur.PetExp > 0 && ArrayExp >= cur.PetExp;
    }

    /// <summary>The array's next level is a breakthrough (进阶): experience reached and its item held.</summary>
    public bool CanShowTacticalJinJieRedPoint()
    {
        Tab_WarPetArrayTechniqueLevelUp next = DataInstance<Tab_WarPetArrayTechniqueLevelUp>.Instance.GetDataById(ArrayLevel + 1);
        Tab_WarPetArrayTechniqueLevelUp cur = DataInstance<Tab_WarPetArrayTechniqueLevelUp>.Instance.GetDataById(ArrayLevel);
        if (next == null || cur == null || next.UnLockItem <= 0)
        {
            return false;
        }
        return ArrayExp >= cur.PetExp && GetBagItemCount(next.UnLockItem) >= next.UnLockItemNum;
    }

    /// <summary>A locked array seat that the reached levels open with an item held in the bag.</summary>
    public bool CanShowTacticalItemUnLockRedPoint()
    {
        List<Tab_WarPetArrayTechniqueLevelUp> rows = DataInstance<Tab_WarPetArrayTechniqueLevelUp>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            Tab_WarPetArrayTechniqueLevelUp row = rows[i];
            if (row.ID > ArrayLevel || row.UnLockItem <= 0 || row.UnLockItemIndex < 0 || row.UnLockItemIndex >= ArrayList.Count)
            {
                continue;
            }
            if (ArrayList[row.UnLockItemIndex] < ArraySeatEmpty && GetBagItemCount(row.UnLockItem) >= row.UnLockItemNum)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// A bag piece beats what a pet wears in its slot; with onlySelect only the pet on the field
    /// counts.
    /// </summary>
    public bool CanShowWarPetEquipBagRedPoint(bool onlySelect)
    {
        for (int i = 0; i < WarPetList.Count; i++)
        {
            WELTATROWarPetData pet = WarPetList[i];
            if (onlySelect && pet.Guid != SelectId)
            {
                continue;
            }
            for (int j = 0; j < BagEquipList.Count; j++)
            {
                WELTATROWarPetEquipData bagEquip = BagEquipList[j];
                WELTATROWarPetEquipData worn = GetWornEquip(pet, GetEquipComponent(bagEquip));
                if (GetEquipCombat(bagEquip) > GetEquipCombat(worn))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>A worn piece has a next strengthening level that the strengthening experience pays.</summary>
    public bool CanShowWarPetEquipStrengthenRedPoint()
    {
        for (int i = 0; i < WarPetList.Count; i++)
        {
            List<WELTATROWarPetEquipData> worn = WarPetList[i].EquipedList;
            for (int j = 0; j < worn.Count; j++)
            {
                Tab_WarPetEquipLevelUp next = DataInstance<Tab_WarPetEquipLevelUp>.Instance.GetDataById(worn[j].StrengthenLevel + 1);
                Tab_WarPetEquipLevelUp cur = DataInstance<Tab_WarPetEquipLevelUp>.Instance.GetDataById(worn[j].StrengthenLevel);
                if (next != null && cur != null && cur.CostExp > 0 && WarPetEquipExp >= cur.CostExp)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>A worn piece below its top star has the items of its next star in the bag.</summary>
    public bool CanShowWarPetEquipStarUpgradeRedPoint()
    {
        for (int i = 0; i < WarPetList.Count; i++)
        {
            List<WELTATROWarPetEquipData> worn = WarPetList[i].EquipedList;
            for (int j = 0; j < worn.Count; j++)
            {
                Tab_WarPetEquip tabEquip = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(worn[j].TabId);
                if (tabEquip == null || worn[j].StarLevel >= tabEquip.MaxStar)
                {
                    continue;
                }
                Tab_WarPetEquipStarLevelUp tabStar = DataInstance<Tab_WarPetEquipStarLevelUp>.Instance.GetDataById(worn[j].StarLevel + 1);
                if (tabStar != null && HasItems(tabStar.CostItemIdList, tabStar.CostItemNumList))
                {
                    return true;
                }
            }
        }
        return false;
    }

    // ---- helpers ----

    private static float GetAttrListCombat(List<int> attrIds, List<int> attrValues)
    {
        float combat = 0f;
        if (attrIds == null || attrValues == null)
        {
            return combat;
        }
        for (int i = 0; i < attrIds.Count && i < attrValues.Count; i++)
        {
            if (attrIds[i] >= 0)
            {
                combat += Utils.GetAttrCombat(attrIds[i], attrValues[i]);
            }
        }
        return combat;
    }

    private static int GetEquipComponent(WELTATROWarPetEquipData equip)
    {
        if (equip == null)
        {
            return -1;
        }
        Tab_WarPetEquip tabEquip = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(equip.TabId);
        return tabEquip != null ? tabEquip.Component : equip.Component;
    }

    private static WELTATROWarPetEquipData GetWornEquip(WELTATROWarPetData pet, int component)
    {
        for (int i = 0; i < pet.EquipedList.Count; i++)
        {
            if (GetEquipComponent(pet.EquipedList[i]) == component)
            {
                return pet.EquipedList[i];
            }
        }
        return null;
    }

    private static int FindEquipIndex(List<WELTATROWarPetEquipData> list, long guid)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] != null && list[i].Guid == guid)
            {
                return i;
            }
        }
        return -1;
    }

    private bool IsOwnWarPetTab(int tabId)
    {
        for (int i = 0; i < WarPetList.Count; i++)
        {
            if (WarPetList[i].TabId == tabId)
            {
                return true;
            }
        }
        return false;
    }

    private static bool HasTalent(WELTATROWarPetData pet, int talentId)
    {
        for (int i = 0; i < pet.WarPetTalentData.Count; i++)
        {
            if (pet.WarPetTalentData[i].TalentTabId == talentId)
            {
                return true;
            }
        }
        return false;
    }

    private static int GetBagItemCount(int itemId)
    {
        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
    }

    private static bool HasItems(List<int> itemIds, List<int> itemNums)
    {
        if (itemIds == null || itemNums == null)
        {
            return false;
        }
        bool needsAny = false;
        for (int i = 0; i < itemIds.Count && i < itemNums.Count; i++)
        {
            if (itemIds[i] <= 0)
            {
                continue;
            }
            needsAny = true;
            if (GetBagItemCount(itemIds[i]) < itemNums[i])
            {
                return false;
            }
        }
        return needsAny;
    }
}
