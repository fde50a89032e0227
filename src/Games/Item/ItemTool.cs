/*
 * Static helpers for inventory items keyed by item id. An id's class comes from dividing it by
 * Mod_ItenClass, and that class picks which config table, reached through DataInstance, supplies
 * the drop model, quality or name. Equip checks read the shared PlayerDataPool. CanEquipItem needs
 * the item in the backpack and CanUnEquipItem needs it in the equip pack. IsCombatUp reuses
 * CanEquipItem with tips off, then compares combat value against equipped items of the same
 * Component. The sort methods split a list with IsEquipMent and IsCombatUp, sort each group with
 * descending comparators and write the groups back into the caller's list.
 */
using System;
using System.Collections.Generic;
using Garrevex;

namespace Games.Item
{
	class ItemTool
	{
		/// <summary>
		/// Item ids carry their class in the digits from the eighth up: GetItemClass divides by
		/// this value, so any id below it lands in class 0.
		/// </summary>
		public static readonly int Mod_ItenClass = 10000000;
		public static EItemClass GetItemClass(int nItemId)
		{
			// Integer division truncates toward zero: for example 23000105 / 10000000 = 2, which
			// is cast to EItemClass value 2 whether or not the enum names it.
			return (EItemClass)(nItemId / Mod_ItenClass);
		}
		/// <summary>
		/// Looks the id up in the table for its class and returns that row's drop model. Classes
		/// without a branch of their own read Tab_CommonItem, and null comes back when no lookup
		/// finds a row.
		/// </summary>
		public static string GetDropModel(int nItemId)
		{
			EItemClass nType = GetItemClass(nItemId);
			if (nType == EItemClass.EItem_ShenShou)
			{
				Tab_ShenShouEquipBase pubShenShou = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(nItemId);
				if (pubShenShou != null)
				{
					return pubShenShou.DropModle;
				}
			}
			if (nType == EItemClass.EItem_ShenWangEquip)
			{
				Tab_ShenWangZhanJiaEquip pubShenWangZhanJia = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(nItemId);
				if (pubShenWangZhanJia != null)
				{
					return pubShenWangZhanJia.DropModle;
				}
			}
			else if (nType == EItemClass.EItem_BenYuan)
			{
				Tab_BenYuanItemBase pubBenYuan = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(nItemId);
				if (pubBenYuan != null)
				{
					return pubBenYuan.DropModle;
				}
			}
			else if (nType == EItemClass.EItem_JieYuan)
			{
				Tab_JieYuanBase pubJieYuan = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(nItemId);
				if (pubJieYuan != null)
				{
					return pubJieYuan.DropModle;
				}
			}
			else if (nType == EItemClass.EItem_WarPetEquip)
			{
				Tab_WarPetEquip pubShenWangZhanJia = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(nItemId);
				if (pubShenWangZhanJia != null)
				{
					return pubShenWangZhanJia.DropModle;
				}
			}
			else if (nType == EItemClass.EItem_OldGodItem)
			{
				Tab_OldGodItemBase pubJieYuan = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(nItemId);
				if (pubJieYuan != null)
				{
					return pubJieYuan.DropModel;
				}
			}
			else if (nType == EItemClass.EItem_OldGodDiamond)
			{
				Tab_OldGodDiamondBase pubJieYuan = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(nItemId);
				if (pubJieYuan != null)
				{
					return pubJieYuan.DropModle;
				}
			}
			else
			{
				Tab_CommonItem pubItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
				if (pubItem != null)
				{
					return pubItem.DropModle;
				}
			}
			return null;
		}

		/// <summary>
		/// Uses the same class dispatch as GetDropModel but returns Quality. The final -1 means no
		/// table row was found, so it is not a real quality value.
		/// </summary>
		public static int GetItemQuality(int nItemId)
		{
			EItemClass nType = GetItemClass(nItemId);
			if (nType == EItemClass.EItem_ShenShou)
			{
				Tab_ShenShouEquipBase pubShenShou = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(nItemId);
				if (pubShenShou != null)
				{
					return pubShenShou.Quality;
				}
			}
			if (nType == EItemClass.EItem_ShenWangEquip)
			{
				Tab_ShenWangZhanJiaEquip pubShenWangZhanJia = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(nItemId);
				if (pubShenWangZhanJia != null)
				{
					return pubShenWangZhanJia.Quality;
				}
			}
			else if (nType == EItemClass.EItem_BenYuan)
			{
				Tab_BenYuanItemBase pubBenYuan = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(nItemId);
				if (pubBenYuan != null)
				{
					return pubBenYuan.Quality;
				}
			}
			else if (nType == EItemClass.EItem_JieYuan)
			{
				Tab_JieYuanBase pubJieYuan = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(nItemId);
				if (pubJieYuan != null)
				{
					return pubJieYuan.Quality;
				}
			}
			else if (nType == EItemClass.EItem_WarPetEquip)
			{
				Tab_WarPetEquip pubWarPet = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(nItemId);
				if (pubWarPet != null)
				{
					return pubWarPet.Quality;
				}
			}
			else if (nType == EItemClass.EItem_OldGodItem)
			{
				Tab_OldGodItemBase pubJieYuan = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(nItemId);
				if (pubJieYuan != null)
				{
					return pubJieYuan.Quality;
				}
			}
			else if (nType == EItemClass.EItem_OldGodDiamond)
			{
				Tab_OldGodDiamondBase pubJieYuan = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(nItemId);
				if (pubJieYuan != null)
				{
					return pubJieYuan.Quality;
				}
			}
			else
			{
				Tab_CommonItem pubItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
				if (pubItem != null)
				{
					return pubItem.Quality;
				}
			}
			return -1;
		}

        /// <summary>
        /// Two items with equal ids merge no matter what when that id is in BagSetUpData. Otherwise
        /// ids, bind flag and ItemDealCD must all match, and diamonds must also share CuiLianLevel.
        /// For example, two unbound diamonds with one id and one CD but CuiLian levels 1 and 2 do
        /// not merge.
        /// </summary>
        public static bool CanMergeItem(CItem vSourceItem, CItem vTargetItem)
        {
            if (vSourceItem.ItemId == vTargetItem.ItemId && GameManager.gameManager.PlayerDataPool.BagSetUpData.Contains(vTargetItem.ItemId))
            {
				return true;
            }

			if (vSourceItem.IsDiamond() && vTargetItem.IsDiamond())
			{
				if ( vSourceItem.ItemId == vTargetItem.ItemId 
					&& vSourceItem.BindFlag == vTargetItem.BindFlag 
					&& vSourceItem.ItemDealCD == vTargetItem.ItemDealCD )
				{
					if (vSourceItem.CuiLianLevel == vTargetItem.CuiLianLevel)
					{
						return true;
					}
					return false;
				}
				return false;
			}

            if (vSourceItem.ItemId == vTargetItem.ItemId && vSourceItem.BindFlag == vTargetItem.BindFlag && vSourceItem.ItemDealCD == vTargetItem.ItemDealCD)
                return true;
            return false;
        }

		/// <summary>
		/// 是否可以战力上升
		/// 只检查战力，不看品质等级
		/// </summary>
		/// <param name="vItem"></param>
		/// <returns></returns>
		public static bool IsCombatUp(CItem vItem)
		{
			// Rejects items without an equip attribute row and items the player cannot wear;
			// CanEquipItem is called with bShowTips false, so no tip appears. It also rejects
			// timed items whose ActiveTime is set and already earlier than server time.
			if (vItem.GetEquipAttrTab == null)
			{
				return false;
			}
			if (!CanEquipItem(vItem, false))
			{
				return false;
			}
			if (vItem.ActiveTime > 0 && vItem.ActiveTime < ServerTimeHelper.CurServerTime)
			{
                return false;
			}
			// The candidate counts as an upgrade if it beats any one equipped item of the same
			// Component, not every one. An empty slot, where bUped stays false, also counts. For
			// example, value 500 against an equipped 450 returns true, and against 600 it returns
			// false.
			long nValue = vItem.GetCombatValue();
			bool bUped = false;
			CItemContainer vEquipPack = GameManager.gameManager.PlayerDataPool.EquipPack;
			for (int i = 0; i < vEquipPack.GetList().Count; i++)
			{
				CItem other = vEquipPack.GetList()[i];
				if (other.GetEquipAttrTab != null && vItem.GetEquipAttrTab.Component == other.GetEquipAttrTab.Component)
				{
					bUped = true;
					if (nValue > other.GetCombatValue())
					{
						return true;
					}
				}
			}
			if (!bUped)
			{
				//都没有对应部位的装备也算
				return true;
			}
			return false;
		}

        /// <summary>
        /// The all-items tab puts non-upgrade equipment and other items into one quality-ordered
        /// group, while other tabs keep three separate groups.
        /// </summary>
        public static void ItemSortOfUIBag(List<CItem> list, bool bAllItemTab)
        {
            if (bAllItemTab)
            {
                AllItemSortNoSortId(list);
            }
            else
            {
                ItemSortNoSortId(list);
            }
        }

		/// <summary>
		/// 通用道具 按quality sortid equipsort
		/// </summary>
		/// <param name="list"></param>
		public static void ItemSort(List<CItem> list)
		{
			// Splits the list into upgrade equipment, non-equipment and other equipment using
			// pooled lists, then rewrites the caller's list in that group order. The pooled lists
			// go back to MyListPool only after their items have been copied out.
			List<CItem> equipList = MyListPool<CItem>.Get();
			List<CItem> otherEquip = MyListPool<CItem>.Get();
			List<CItem> comItem = MyListPool<CItem>.Get();
			for (int i = 0; i < list.Count; i++)
			{
				CItem it = list[i];
				if (it.IsEquipMent())
				{
					if (IsCombatUp(list[i]))
					{
						equipList.Add(it);
					}
					else
					{
						otherEquip.Add(it);
					}
				}
				else
				{
					comItem.Add(it);
				}
			}
			// Each group is sorted on its own, so the comparators never decide order between
			// groups.
			equipList.Sort(EquipCompare);
			comItem.Sort(ComItemCompare);
			otherEquip.Sort(EquipCompare);
			list.Clear();
			list.AddRange(equipList);
			list.AddRange(comItem);
			list.AddRange(otherEquip);
			MyListPool<CItem>.Recycle(equipList);
			MyListPool<CItem>.Recycle(comItem);
			MyListPool<CItem>.Recycle(otherEquip);
		}

		/// <summary>
		/// 通用道具 按quality equipsort
		/// </summary>
		/// <param name="list"></param>
		public static void ItemSortNoSortId(List<CItem> list)
		{
			// Uses the same three-group layout as ItemSort, but with comparators that ignore
			// SortId and fall back to ItemId.
			List<CItem> equipList = MyListPool<CItem>.Get();
			List<CItem> otherEquip = MyListPool<CItem>.Get();
			List<CItem> comItem = MyListPool<CItem>.Get();
			for (int i = 0; i < list.Count; i++)
			{
				CItem it = list[i];
				if (it.IsEquipMent())
				{
					if (IsCombatUp(list[i]))
					{
						equipList.Add(it);
					}
					else
					{
						otherEquip.Add(it);
					}
				}
				else
				{
					comItem.Add(it);
				}
			}
			equipList.Sort(EquipCompareNoSortId);
			otherEquip.Sort(EquipCompareNoSortId);
			comItem.Sort(ComItemCompareNoSortId);
			list.Clear();
			list.AddRange(equipList);
			list.AddRange(comItem);
			list.AddRange(otherEquip);
			MyListPool<CItem>.Recycle(equipList);
			MyListPool<CItem>.Recycle(comItem);
			MyListPool<CItem>.Recycle(otherEquip);
		}

		/// <summary>
		/// 通用道具 按quality equipsort
		/// </summary>
		/// <param name="list"></param>
		public static void AllItemSortNoSortId(List<CItem> list)
		{
			// Only two groups are used here: upgrade equipment comes first, and everything else,
			// equipment or not, shares one list ordered by quality before kind.
			List<CItem> equipList = MyListPool<CItem>.Get();
			List<CItem> otherItem = MyListPool<CItem>.Get();
			for (int i = 0; i < list.Count; i++)
			{
				CItem it = list[i];
				if (it.IsEquipMent() && IsCombatUp(list[i]))
				{
					equipList.Add(it);
				}
				else
				{
					otherItem.Add(it);
				}
			}
			equipList.Sort(EquipCompareNoSortId);
			otherItem.Sort(ComItemAndEquipCompareNoSortId);
			list.Clear();
			list.AddRange(equipList);
			list.AddRange(otherItem);
			MyListPool<CItem>.Recycle(equipList);
			MyListPool<CItem>.Recycle(otherItem);
		}

		/// <summary>
		/// Each comparator in this class returns 1 when a's key is less than or equal to b's, so
		/// larger keys sort first. This one orders by SortId descending, then unbound before bound,
		/// then higher CuiLianLevel, then larger stacks. For example, SortIds 3 and 5 return 1,
		/// which places a after b.
		/// </summary>
		public static int ComItemCompare(CItem a, CItem b)
		{
			if (a.SortId() != b.SortId()) 
                 return a.SortId() <= b.SortId() ? 1 : -1;
			if (a.BindFlag != b.BindFlag)
				 return a.BindFlag ? 1 : -1;
			if(a.CuiLianLevel != b.CuiLianLevel)
				return b.CuiLianLevel-a.CuiLianLevel;
			if (a.ItemCount!= b.ItemCount) return a.ItemCount <= b.ItemCount? 1 : -1;
			return 0;
		}

		/// <summary>
		/// Orders by SortId, quality, StartCount, equip step and combat value in turn, each
		/// descending. Items equal on all five compare as 0, and List.Sort does not keep their
		/// original order.
		/// </summary>
		public static int EquipCompare(CItem a, CItem b)
		{
			if (a.SortId() != b.SortId()) return a.SortId() <= b.SortId() ? 1 : -1;
			if (a.GetQuality() != b.GetQuality()) return a.GetQuality() <= b.GetQuality() ? 1 : -1;
			if (a.StartCount != b.StartCount) return a.StartCount <= b.StartCount ? 1 : -1;
			if (a.GetEquipStep() != b.GetEquipStep()) return a.GetEquipStep() <= b.GetEquipStep() ? 1 : -1;
			int aValue = a.GetCombatValue();
			int bValue = b.GetCombatValue();
			if (aValue != bValue) return aValue <= bValue ? 1 : -1;
			return 0;
		}

		public static int EquipCompareNoSortId(CItem a, CItem b)
		{
			// Checks quality first, then equip step ahead of StartCount (the reverse of
			// EquipCompare), then combat value. The final ItemId check separates different items
			// that tie on everything else.
			if (a.GetQuality() != b.GetQuality()) return a.GetQuality() <= b.GetQuality() ? 1 : -1;
			if (a.GetEquipStep() != b.GetEquipStep()) return a.GetEquipStep() <= b.GetEquipStep() ? 1 : -1;
			if (a.StartCount != b.StartCount) return a.StartCount <= b.StartCount ? 1 : -1;
			int aValue = a.GetCombatValue();
			int bValue = b.GetCombatValue();
			if (aValue != bValue) return aValue <= bValue ? 1 : -1;
			if (a.ItemId != b.ItemId) return a.ItemId <= b.ItemId ? 1 : -1;
			return 0;
		}

		public static int ComItemCompareNoSortId(CItem a, CItem b)
		{
			// Orders by quality, ItemId and stack size descending, then unbound before bound, then
			// higher CuiLianLevel first, so items with the same id end up next to each other.
			if (a.GetQuality() != b.GetQuality()) return a.GetQuality() <= b.GetQuality() ? 1 : -1;
			if (a.ItemId != b.ItemId) return a.ItemId <= b.ItemId ? 1 : -1;
			if (a.ItemCount != b.ItemCount) return a.ItemCount <= b.ItemCount ? 1 : -1;
			if (a.BindFlag != b.BindFlag)  return a.BindFlag ? 1 : -1;
			if (a.CuiLianLevel != b.CuiLianLevel) return b.CuiLianLevel - a.CuiLianLevel;
			
			return 0;
		}

		public static int ComItemAndEquipCompareNoSortId(CItem a, CItem b)
		{
			if (a.GetQuality() != b.GetQuality()) return a.GetQuality() <= b.GetQuality() ? 1 : -1;
			// Within one quality, non-equipment sorts ahead of equipment: when a is equipment and
			// b is not, 1 is returned and a goes later.
			if (a.IsEquipMent() && !b.IsEquipMent()) return 1;
			if (!a.IsEquipMent() && b.IsEquipMent()) return -1;
			if (a.ItemId != b.ItemId) return a.ItemId <= b.ItemId ? 1 : -1;
			if (a.ItemCount != b.ItemCount) return a.ItemCount <= b.ItemCount ? 1 : -1;
			return 0;
		}

		/// <summary>
		/// Compares two item ids through their Tab_CommonItem rows, with higher quality and then
		/// higher SortId first. If either row is missing, the pair counts as equal.
		/// </summary>
		public static int CompareTab(int x,int y)
		{
			Tab_CommonItem tabx = DataInstance<Tab_CommonItem>.Instance.GetDataById(x); 
			Tab_CommonItem taby = DataInstance<Tab_CommonItem>.Instance.GetDataById(y);
			if (null == tabx || null == taby)
			{
				return 0;
			}
			if (tabx.Quality != taby.Quality)
			{
				return tabx.Quality <= taby.Quality ? 1 : -1;
			}
			if (tabx.SortId != taby.SortId)
			{
				return tabx.SortId <= taby.SortId ? 1 : -1;
			}
			return 0;
		}

		/// <summary>
		/// Returns true only when vEquip's ShenWangZhanJia quality is strictly higher than vItem's.
		/// A null vEquip or a missing table row on either side gives false.
		/// </summary>
		public static bool IsShowZhanJia(WELTATROShenWangEquip vItem, WELTATROShenWangEquip vEquip)
		{
			if (vEquip == null)
			{
				return false;
			}
			Tab_ShenWangZhanJiaEquip tabNow = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vItem.TabId);
			Tab_ShenWangZhanJiaEquip tabTarget = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vEquip.TabId);
			if(tabNow == null)
			{
				return false;
			}
			if (tabTarget == null)
			{
				return false;
			}
			if (tabNow.Quality < tabTarget.Quality)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// The checks run in order and any one is enough: vEquip wins on higher quality, else on
		/// more stars, else on higher JieLvl when both have attribute rows. For example, vItem with
		/// quality 4 and 5 stars against vEquip with quality 3 and 6 stars returns true at the star
		/// check.
		/// </summary>
		public static bool IsShowEquip(CItem vItem, CItem vEquip)
		{
			if (vEquip == null)
			{
				return false;
			}
			if (vItem.GetQuality() < vEquip.GetQuality())
			{
				return true;
			}
			if (vItem.StartCount < vEquip.StartCount)
			{
				return true;
			}
			if(vItem.GetEquipAttrTab != null && vEquip.GetEquipAttrTab != null && vItem.GetEquipAttrTab.JieLvl < vEquip.GetEquipAttrTab.JieLvl)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// An item can be taken off only if it is in the equip pack and has both a Tab_CommonItem
		/// row and a Tab_EquipAttr row.
		/// </summary>
		public static bool CanUnEquipItem(CItem vItem)
		{
			if (!GameManager.gameManager.PlayerDataPool.EquipPack.GetList().Contains(vItem))
			{
				return false;
			}
			Tab_CommonItem pubItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vItem.ItemId);
			if (null == pubItem)
			{
				return false;
			}
			Tab_EquipAttr equipAttr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(vItem.ItemId);
			if (null == equipAttr)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The item must be in the backpack. A failure shows a tip only when bShowTips is true, and
		/// IsCombatUp calls this with it set to false.
		/// </summary>
		public static bool CanEquipItem(CItem item, bool bShowTips = true)
		{
			if (!GameManager.gameManager.PlayerDataPool.BackPack.GetList().Contains(item))
			{
				return false;
			}
			Tab_CommonItem pubItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(item.ItemId);
			if (null == pubItem)
			{
				return false;
			}
			//等级
			int nLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
			int nChangeJobId = GameManager.gameManager.PlayerDataPool.ChangeJobId;
			// Job ids are compared by their tens group through integer division by 10. Job 23
			// against requirement 21 gives 2 == 2 and passes here, while job 31 gives 3 and fails
			// with tip 11610.
			if (pubItem.MenPaiRequire > 0)
			{
				if (nChangeJobId / 10 != pubItem.MenPaiRequire / 10)
				{
					if (bShowTips)
					{
						MessageTipManager.ShowTips(11610);
					}
					return false;
				}
			}
			
			// Within a matching group, EquipUtils.IsFitMenPai has the final say. The branches
			// below only pick which tip to show before the item is rejected.
			if (!EquipUtils.IsFitMenPai(pubItem.MenPaiRequire))
			{
				if (bShowTips)
				{
					// At or above the level floor, a lower job id in the same group gets tip
					// 11668. Below the floor, the tip names the required level and the required
					// job's AdvancedName, and it is skipped if that job row is missing.
					if (nLevel >= pubItem.MinLevelRequire)
					{
						if (nChangeJobId/10 == pubItem.MenPaiRequire / 10)
						{
							if (nChangeJobId < pubItem.MenPaiRequire)
							{
								if (bShowTips)
								{
									MessageTipManager.ShowTips(11668);
								}
							}
						}
					}
					else
					{
						Tab_ChangeJobBase pubChangeJob = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(pubItem.MenPaiRequire);
						if (pubChangeJob != null)
						{
							MessageTipManager.ShowTips(11662, pubItem.MinLevelRequire, pubChangeJob.AdvancedName);
						}
					}
				}
				return false;
			}
			// Both level bounds are inclusive, so a level equal to MinLevelRequire or
			// MaxLevelRequire passes.
			if (nLevel < pubItem.MinLevelRequire || nLevel > pubItem.MaxLevelRequire)
			{
				if (bShowTips)
				{
				    MessageTipManager.ShowTips(11612);
				}
			    return false;
			}
			// Even after every earlier check passes, the item still needs an equip attribute row
			// to be wearable.
			Tab_EquipAttr equipAttr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(item.ItemId);
			if (null == equipAttr)
			{
				return false;
			}
			return true;
		}

		public static void GetItemNameAndQuality(int nItemId,out string strName,out int nQuality)
		{
			// The outputs start as an empty name and quality 0, and they keep those values when no
			// lookup below finds a row.
			strName = "";
			nQuality = 0;
			EItemClass nType = GetItemClass(nItemId);
			if (nType == EItemClass.EItem_WarPetEquip)
			{
				Tab_WarPetEquip pubShenShou = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(nItemId);
				if (pubShenShou != null)
				{
					nQuality = pubShenShou.Quality;
					strName = pubShenShou.Name;
				}
			}
			if (nType == EItemClass.EItem_ShenShou)
			{
				Tab_ShenShouEquipBase pubShenShou = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(nItemId);
				if (pubShenShou != null)
				{
					nQuality = pubShenShou.Quality;
					strName = pubShenShou.Name;
				}
			}
			if (nType == EItemClass.EItem_ShenWangEquip)
			{
				Tab_ShenWangZhanJiaEquip pubShenWangZhanJia = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(nItemId);
				if (pubShenWangZhanJia != null)
				{
					nQuality = pubShenWangZhanJia.Quality;
					strName = pubShenWangZhanJia.Name;
				}
			}
			else if (nType == EItemClass.EItem_BenYuan)
			{
				Tab_BenYuanItemBase pubBenYuan = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(nItemId);
				if (pubBenYuan != null)
				{
					nQuality = pubBenYuan.Quality;
					strName = pubBenYuan.Name;
				}
			}
			else if (nType == EItemClass.EItem_JieYuan)
			{
				Tab_JieYuanBase pubJieYuan = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(nItemId);
				if (pubJieYuan != null)
				{
					Tab_JieYuanSuitInfo pubSuitInfo = DataInstance<Tab_JieYuanSuitInfo>.Instance.GetDataById(pubJieYuan.SuitId);
					nQuality = pubJieYuan.Quality;
					if (pubSuitInfo != null)
					{
						strName = pubJieYuan.Name;
					}
					else
					{
						strName = pubJieYuan.Name;
					}
				}
			}
			else if (nType == EItemClass.EItem_XingHun)
			{
				Tab_XingHunItemBase pubXingHun = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(nItemId);
				if (pubXingHun != null)
				{
					nQuality = pubXingHun.Quality;
					strName = pubXingHun.Name;
				}
			}
			else if (nType == EItemClass.EItem_OldGodItem)
			{
				Tab_OldGodItemBase pubJieYuan = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(nItemId);
				if (pubJieYuan != null)
				{
					nQuality = pubJieYuan.Quality;
					strName = pubJieYuan.Name;
				}
			}
			else if (nType == EItemClass.EItem_OldGodDiamond)
			{
				Tab_OldGodDiamondBase pubJieYuan = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(nItemId);
				if (pubJieYuan != null)
				{
					nQuality = pubJieYuan.Quality;
					strName = pubJieYuan.Name;
				}
			}
			else
			{
				Tab_CommonItem pubItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
				if (pubItem != null)
				{
					nQuality = pubItem.Quality;
					strName = pubItem.Name;
				}
			}
		}

		/// <summary>
		/// Maps an equipment Component and a slot index to a type code. Components 0, 2 and 3 give
		/// 1 for index 0 and 3 otherwise. Components 1 and 4 to 7 give 2 and 4. Any other component
		/// gives -1; for example, component 5 with index 2 returns 4.
		/// </summary>
		public static int GetZhuHunType(int vComponent, int nIndex)
		{
			switch (vComponent)
			{
				//武器佩饰主魂魄
				case 0:
				case 2:
				case 3:
					if (nIndex == 0)
					{
						//主魂
						return 1;
					}
					else
					{
						return 3;
					}
				//上下衣鞋子主魂魄
				case 1:
				case 4:
				case 5:
				case 6:
				case 7:
					if (nIndex == 0)
					{
						return 2;
					}
					else
					{
						return 4;
					}
				//头盔，屠鬼 和 天使之翼不做处理
				default:
					break;
			}
			return -1;
		}

		/// <summary>
		/// 部位主魂升级用 去除头盔 屠鬼 与 天使之翼
		/// </summary>
		/// <returns></returns>
		private static List<CItem> vList = null;
		/// <summary>
		/// Returns the same static list on every call, cleared and refilled each time, so a list
		/// held from an earlier call has its contents replaced. Components 8, 9 and 10 are left
		/// out. Every equipped item is expected to have a GetEquipAttrTab row, because its
		/// Component is read directly.
		/// </summary>
		public static List<CItem> GetZhuHunEquipList()
		{
			if (null == vList)
			{
				vList = new List<CItem>();
			}
			vList.Clear();
			List<CItem> vData = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
			foreach (var kv in vData)
			{
				if (kv.GetEquipAttrTab.Component == 8 || kv.GetEquipAttrTab.Component == 9 || kv.GetEquipAttrTab.Component == 10)
				{

				}
				else
				{
					vList.Add(kv);
				}
			}
			vList.Sort((CItem left, CItem right) =>
			{
				// Subtracting the Components sorts them ascending: for example, 2 - 5 = -3 puts
				// component 2 first.
				return left.GetEquipAttrTab.Component - right.GetEquipAttrTab.Component;
			});
			return vList;
		}
	}
}
