/*
 * Wraps one inventory item on the client. A common-item or equipment message from the server is
 * copied into fields, and the item, sex-specific and equipment table rows are looked up by id and
 * cached. The constructors and Init methods fill an object, and CleanUp resets it and returns its
 * pooled lists, so one object can be reused as CleanUp then an Init call. Most queries go through
 * GetCommonItemTab or GetEquipAttrTab, which reload a missing row on demand; when there is no row,
 * a query usually falls back to -1, false or an empty string. Combat power, star count, timing and
 * trade checks combine those rows with the player state reached through GameManager.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

namespace Games.Item
{
	public class CItem
	{
		/// <summary>
		/// Item kinds by id / 10000000 (ItemTool.Mod_ItenClass) that are kept outside the item bag:
		/// runes (class 10, EItemClass.EItem_Rune) and the style items of class 16, which reward
		/// lists show without the lock and background.
		/// </summary>
		public enum eItemType
		{
			RuneStyle = 10,
			NewRuneStyle = 16,
		}

		/// <summary>
		/// Starts true and is set back to true by each constructor, by both Init methods and by
		/// CleanUp, so only the ItemShowGetPath setter can turn it off.
		/// </summary>
		private bool m_ShowGetPath = true;

		/// <summary>
		/// A value below 0 (the default -1) means IsTimeOut reports no expiry. Equipment takes this
		/// from ActiveTime, and common items take it from DeletTime.
		/// </summary>
		private long m_ActiveTime = -1L;

		private int m_nItemId;

		public long m_nItemGuid;

		public bool BindFlag;

		public int m_nItemCount;

		/// <summary>
		/// Defaults to -1. GetTmpItemRemainTime reads a positive value as a server time.
		/// </summary>
		private long m_nItemData;

		/// <summary>
		/// Holds -1 until GetExAttrPower computes it from the artifact list. For items without that
		/// list it stays -1 and is returned as is.
		/// </summary>
		private int m_ExAttrCombatValue;

		/// <summary>
		/// For common items this comes from the last digit of ItemAttr (see the common-item
		/// constructor). For equipment it is false.
		/// </summary>
		private bool IsConsumption;

		public bool m_bIsDiamond;

		/// <summary>
		/// Taken from MyListPool only for equipment and null for common items. Each entry packs an
		/// attribute id with an amount, and GetCombatValue decodes it.
		/// </summary>
		private List<int> m_ArtifactAttrList;

		private List<Tab_EquipSetStone> m_StoneHoles;

		public Tab_CommonItem m_vItemInfo;

		public Tab_EquipAttr m_vEquipInfo;

		private Tab_CommonItemDataAboutSex m_vItemSexInfo;

		/// <summary>
		/// Stays -1 unless an equipment message supplies a star count.
		/// </summary>
		private int m_nStarCount;

		private int m_DealCD;

		private int m_nItemUseCount;

		public int ShenBingLevel;

		public int BaoShiLevel;

		public int ShenQiLvl;

		public int WuHunLvl;

		private int m_CuiLianLevel;

		public bool EquipShowGetPath;

		private int PowerValue;

		public int ItemId
		{
			get
			{
				return m_nItemId;
			}
			set
			{
				m_nItemId = value;
				// The setter only reports a bad id. The cached table rows and m_bIsDiamond are
				// left as they are until CleanUp or an Init call replaces them.
				CheckItemIdVaild(m_nItemId);
			}
		}

		public long ItemGuid
		{
			get
			{
				return m_nItemGuid;
			}
			set
			{
				m_nItemGuid = value;
			}
		}

		public int ItemCount
		{
			get
			{
				return m_nItemCount;
			}
			set
			{
				m_nItemCount = value;
			}
		}

		public long ItemData
		{
			get
			{
				return m_nItemData;
			}
			set
			{
				m_nItemData = value;
			}
		}

		public int ItemDealCD
		{
			get
			{
				return m_DealCD;
			}
			set
			{
				m_DealCD = value;
			}
		}

		public bool ItemShowGetPath
		{
			get
			{
				return m_ShowGetPath;
			}
			set
			{
				m_ShowGetPath = value;
			}
		}

		public int CuiLianLevel
		{
			get
			{
				return m_CuiLianLevel;
			}
			set
			{
				m_CuiLianLevel = value;
			}
		}

		public int ItemUseCount
		{
			get
			{
				return m_nItemUseCount;
			}
			set
			{
				m_nItemUseCount = value;
			}
		}

		public List<Tab_EquipSetStone> StoneHoles => m_StoneHoles;

		/// <summary>
		/// The -1 values for id, guid, data and star count mark an empty object. IsValid stays
		/// false until an id above 0 with a table row is assigned.
		/// </summary>
		public CItem()
		{
			m_nItemId = -1;
			m_nItemGuid = -1L;
			BindFlag = false;
			m_nItemCount = 0;
			m_nItemData = -1L;
			m_ExAttrCombatValue = -1;
			m_vItemInfo = null;
			m_vEquipInfo = null;
			m_vItemSexInfo = null;
			m_ArtifactAttrList = null;
			m_ActiveTime = -1L;
			m_StoneHoles = null;
			m_nStarCount = -1;
			m_DealCD = 0;
			m_ShowGetPath = true;
			IsConsumption = false;
			ShenBingLevel = 0;
			BaoShiLevel = 0;
			m_nItemUseCount = 0;
			m_bIsDiamond = false;
			m_CuiLianLevel = 0;
		}

		/// <summary>
		/// Diagnostic only: in the editor or in development builds it logs an id of 0 or below, and
		/// it does nothing in other builds. It does not reject the id or change any state.
		/// </summary>
		private void CheckItemIdVaild(int itemId)
		{
            if (!(EnvUtils.IsUnity_Editor() || EnvUtils.IsDEVELOPMENT_BUILD()))
            {
                return;
            }
            if (itemId <= 0)
			{
				Debug.Log("CheckItemIdVaild ItemId <= 0");
			}
		}

		/// <summary>
		/// Builds a common item. The count comes from the message, there is no equipment row, and
		/// both lists are null, so the equipment queries return null or -1 for it.
		/// </summary>
		public CItem(WELTATROComItem nItem)
		{
			m_nItemId = nItem.ItemId;
			CheckItemIdVaild(m_nItemId);
			m_nItemGuid = nItem.ItemGuid;
			BindFlag = nItem.ItemBind;
			m_nItemCount = nItem.ItemCount;
			m_nItemData = nItem.ItemData;
			m_ExAttrCombatValue = -1;
			m_vItemInfo = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_nItemId);
			m_vEquipInfo = null;
			if (m_vItemInfo != null && m_vItemInfo.ClassID == 6)
			{
				m_bIsDiamond = true;
			}
			m_vItemSexInfo = DataInstance<Tab_CommonItemDataAboutSex>.Instance.GetDataById(m_nItemId);
			m_ArtifactAttrList = null;
			m_ActiveTime = nItem.DeletTime;
			m_StoneHoles = null;
			m_nStarCount = -1;
			m_DealCD = nItem.ItemDealCd;
			m_ShowGetPath = true;
			// For example, ItemAttr 31 gives 31 % 10 = 1, so the item counts as a consumption item
			// with use count 31. ItemAttr 30 gives false but still a use count of 30, because the
			// whole ItemAttr is cast to int.
			IsConsumption = ((nItem.ItemAttr % 10 != 0L) ? true : false);
			ShenBingLevel = 0;
			BaoShiLevel = 0;
			m_nItemUseCount = (int)nItem.ItemAttr;
			CuiLianLevel = nItem.CuiLianLevel;
		}

		/// <summary>
		/// Builds an equipment item with a count fixed at 1. Both lists are taken from the pool,
		/// and ShenBing and BaoShi levels take message values only when the message marks them as
		/// specified.
		/// </summary>
		public CItem(WELTATROEquipItem nEquip)
		{
			m_nItemId = nEquip.ItemId;
			CheckItemIdVaild(m_nItemId);
			m_nItemGuid = nEquip.ItemGuid;
			BindFlag = nEquip.ItemBind;
			m_nItemData = nEquip.ItemData;
			m_nItemCount = 1;
			m_DealCD = nEquip.ItemDealCd;
			m_ShowGetPath = true;
			m_ExAttrCombatValue = -1;
			m_vItemInfo = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_nItemId);
			m_vEquipInfo = DataInstance<Tab_EquipAttr>.Instance.GetDataById(m_nItemId);
			if (m_vItemInfo != null && m_vItemInfo.ClassID == 6)
			{
				m_bIsDiamond = true;
			}
			m_vItemSexInfo = DataInstance<Tab_CommonItemDataAboutSex>.Instance.GetDataById(m_nItemId);
			m_ArtifactAttrList = MyListPool<int>.Get();
			m_StoneHoles = MyListPool<Tab_EquipSetStone>.Get();
			m_nStarCount = nEquip.StarCount;
			m_ActiveTime = nEquip.ActiveTime;
			IsConsumption = false;
			// Slots holding 0 or less are skipped, so the list keeps 0 to 6 entries in slot order
			// with no gaps.
			if (nEquip.AttrAndValue1 > 0)
			{
				m_ArtifactAttrList.Add(nEquip.AttrAndValue1);
			}
			if (nEquip.AttrAndValue2 > 0)
			{
				m_ArtifactAttrList.Add(nEquip.AttrAndValue2);
			}
			if (nEquip.AttrAndValue3 > 0)
			{
				m_ArtifactAttrList.Add(nEquip.AttrAndValue3);
			}
			if (nEquip.AttrAndValue4 > 0)
			{
				m_ArtifactAttrList.Add(nEquip.AttrAndValue4);
			}
			if (nEquip.AttrAndValue5 > 0)
			{
				m_ArtifactAttrList.Add(nEquip.AttrAndValue5);
			}
			if (nEquip.AttrAndValue6 > 0)
			{
				m_ArtifactAttrList.Add(nEquip.AttrAndValue6);
			}
			if (nEquip.ShenBingLevelSpecified)
			{
				ShenBingLevel = nEquip.ShenBingLevel;
			}
			else
			{
				ShenBingLevel = 0;
			}
			if (nEquip.BaoShiLevelSpecified)
			{
				BaoShiLevel = nEquip.BaoShiLevel;
			}
			else
			{
				BaoShiLevel = 0;
			}
		}

		/// <summary>
		/// Refills an existing object from a common-item message, with the same fields as the
		/// matching constructor. It also resets PowerValue so an old combat power cannot leak into
		/// the new item.
		/// </summary>
		public void InitComItem(WELTATROComItem nItem)
		{
			m_nItemId = nItem.ItemId;
			CheckItemIdVaild(m_nItemId);
			m_nItemGuid = nItem.ItemGuid;
			BindFlag = nItem.ItemBind;
			m_nItemCount = nItem.ItemCount;
			m_nItemData = nItem.ItemData;
			m_ExAttrCombatValue = -1;
			m_vItemInfo = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_nItemId);
			// m_bIsDiamond is cleared and then set to true here for diamonds, so reusing an object
			// for a non-diamond does not keep the old flag.
			m_bIsDiamond = false;
			if (m_vItemInfo != null && m_vItemInfo.ClassID == 6)
			{
				m_bIsDiamond = true;
			}
			m_vItemSexInfo = DataInstance<Tab_CommonItemDataAboutSex>.Instance.GetDataById(m_nItemId);
			// The equipment row and both lists become null here, so after this call equipment-only
			// queries treat the object as a common item.
			m_vEquipInfo = null;
			m_ArtifactAttrList = null;
			m_StoneHoles = null;
			m_nStarCount = -1;
			m_DealCD = nItem.ItemDealCd;
			m_ShowGetPath = true;
			// Common items loaded through InitComItem take DeletTime from the message, as the
			// constructor does.
			m_ActiveTime = nItem.DeletTime;
			PowerValue = 0;
			IsConsumption = ((nItem.ItemAttr % 10 != 0L) ? true : false);
			m_nItemUseCount = (int)nItem.ItemAttr;
			CuiLianLevel = nItem.CuiLianLevel;
		}

		/// <summary>
		/// Refills an existing object from an equipment message, like the equipment constructor. In
		/// addition it clears the diamond flag and the power cache first.
		/// </summary>
		public void InitEquipItem(WELTATROEquipItem nEquip)
		{
			m_nItemId = nEquip.ItemId;
			CheckItemIdVaild(m_nItemId);
			m_nItemGuid = nEquip.ItemGuid;
			BindFlag = nEquip.ItemBind;
			m_nItemData = nEquip.ItemData;
			m_nItemCount = 1;
			m_DealCD = nEquip.ItemDealCd;
			m_ShowGetPath = true;
			m_ExAttrCombatValue = -1;
			m_vItemInfo = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_nItemId);
			m_bIsDiamond = false;
			if (m_vItemInfo != null && m_vItemInfo.ClassID == 6)
			{
				m_bIsDiamond = true;
			}
			m_vItemSexInfo = DataInstance<Tab_CommonItemDataAboutSex>.Instance.GetDataById(m_nItemId);
			m_vEquipInfo = DataInstance<Tab_EquipAttr>.Instance.GetDataById(m_nItemId);
			// InitEquipItem sets m_StoneHoles, ShenBingLevel and BaoShiLevel afresh, so no values
			// from earlier use remain.
			m_ArtifactAttrList = MyListPool<int>.Get();
			m_StoneHoles = MyListPool<Tab_EquipSetStone>.Get();
			PowerValue = 0;
			ShenBingLevel = nEquip.ShenBingLevelSpecified ? nEquip.ShenBingLevel : 0;
			BaoShiLevel = nEquip.BaoShiLevelSpecified ? nEquip.BaoShiLevel : 0;
			m_nStarCount = nEquip.StarCount;
			IsConsumption = false;
			if (nEquip.AttrAndValue1 > 0)
			{
				m_ArtifactAttrList.Add(nEquip.AttrAndValue1);
			}
			if (nEquip.AttrAndValue2 > 0)
			{
				m_ArtifactAttrList.Add(nEquip.AttrAndValue2);
			}
			if (nEquip.AttrAndValue3 > 0)
			{
				m_ArtifactAttrList.Add(nEquip.AttrAndValue3);
			}
			if (nEquip.AttrAndValue4 > 0)
			{
				m_ArtifactAttrList.Add(nEquip.AttrAndValue4);
			}
			if (nEquip.AttrAndValue5 > 0)
			{
				m_ArtifactAttrList.Add(nEquip.AttrAndValue5);
			}
			if (nEquip.AttrAndValue6 > 0)
			{
				m_ArtifactAttrList.Add(nEquip.AttrAndValue6);
			}
			m_ActiveTime = nEquip.ActiveTime;
		}

		/// <summary>
		/// After this call the id is -1, so IsValid is false and each table getter returns null
		/// until an Init call or the ItemId setter supplies a new id.
		/// </summary>
		public void CleanUp()
		{
			m_nItemId = -1;
			m_nItemGuid = -1L;
			BindFlag = false;
			m_nItemCount = 0;
			m_nItemData = -1L;
			m_ExAttrCombatValue = -1;
			m_vItemInfo = null;
			m_vItemSexInfo = null;
			m_vEquipInfo = null;
			// The artifact and stone hole lists go back to their pools here. The equipment levels
			// are left as they are.
			MyListPool<int>.Recycle(m_ArtifactAttrList);
			MyListPool<Tab_EquipSetStone>.Recycle(m_StoneHoles);
			m_StoneHoles = null;
			m_nStarCount = -1;
			m_DealCD = 0;
			m_ShowGetPath = true;
			m_ActiveTime = -1L;
			IsConsumption = false;
			m_nItemUseCount = 0;
			m_bIsDiamond = false;
			m_CuiLianLevel = 0;
			PowerValue = 0;
		}

		/// <summary>
		/// Both checks are needed: a positive id can still have no row in Tab_CommonItem, and
		/// GetCommonItemTab performs the lazy lookup.
		/// </summary>
		public bool IsValid()
		{
			if (m_nItemId > 0 && GetCommonItemTab != null)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Loads the row on first use and caches it. A null result is not cached, so a missing id
		/// is looked up again on each call, and an id of 0 or below also clears the cache.
		/// </summary>
		public Tab_CommonItem GetCommonItemTab
		{
			get
			{
				if (m_nItemId > 0)
				{
					if (m_vItemInfo == null)
					{
						m_vItemInfo = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_nItemId);
					}
					return m_vItemInfo;
				}
				m_vItemInfo = null;
				return null;
			}
		}

		/// <summary>
		/// Returns null when the item has no sex-specific row, which makes GetIcon fall back to the
		/// common icon.
		/// </summary>
		public Tab_CommonItemDataAboutSex GetCommonItemDataAboutSexTab
		{
			get
			{
				if (m_nItemId > 0)
				{
					if (m_vItemSexInfo == null)
					{
						m_vItemSexInfo = DataInstance<Tab_CommonItemDataAboutSex>.Instance.GetDataById(m_nItemId);
					}
					return m_vItemSexInfo;
				}
				m_vItemSexInfo = null;
				return null;
			}
		}

		/// <summary>
		/// A cached row is returned without rechecking the id. Otherwise a row is loaded only for
		/// items whose common ClassID is 4, so other classes and ids of 0 or below give null. An
		/// equipment id without a row is logged and also gives null.
		/// </summary>
		public Tab_EquipAttr GetEquipAttrTab
		{
			get
			{
				if (m_vEquipInfo != null)
				{
					return m_vEquipInfo;
				}
				if (m_nItemId > 0)
				{
					if (GetCommonItemTab != null && GetCommonItemTab.ClassID == 4)
					{
						m_vEquipInfo = DataInstance<Tab_EquipAttr>.Instance.GetDataById(m_nItemId);
						if (m_vEquipInfo == null)
						{
							LogModule.ErrorLog("Tab_EquipAttr±í ID Îª " + m_nItemId + "µÄÊý¾Ý²»´æÔÚ£¡ÇëÑÏ¸ñ¼ì²éTXT¡¢EXCELÏà¹ØÎÄ¼þ£¡");
						}
					}
					else
					{
						m_vEquipInfo = null;
					}
				}
				else
				{
					m_vEquipInfo = null;
				}
				return m_vEquipInfo;
			}
		}

		public List<int> ArtifactAttrList => m_ArtifactAttrList;

		/// <summary>
		/// For a class 4 item whose guid is 0 or below (such as the default -1), the star count
		/// comes from the equipment table. Otherwise it is the stored m_nStarCount, which is -1 for
		/// common items. If no common row exists, an error is logged and the stored value is
		/// returned.
		/// </summary>
		public int StartCount
		{
			get
			{
				Tab_CommonItem commonItemTab = m_vItemInfo;
				if (commonItemTab == null)
				{
					commonItemTab = GetCommonItemTab;
				}
				if (commonItemTab == null)
				{
					LogModule.ErrorLog("找不到的 item id: " + m_nItemId);
					return m_nStarCount;
				}
				if (commonItemTab.ClassID == 4)
				{
					if (m_nItemGuid <= 0)
					{
						if (m_vEquipInfo != null)
						{
							return m_vEquipInfo.StarCount;
						}
						return GetEquipAttrTab.StarCount;
					}
					return m_nStarCount;
				}
				return m_nStarCount;
			}
			set
			{
				m_nStarCount = value;
			}
		}

		public long ActiveTime
		{
			get
			{
				return m_ActiveTime;
			}
			set
			{
				m_ActiveTime = value;
			}
		}

		/// <summary>
		/// Returns -1 when there is no common row.
		/// </summary>
		public int SortId()
		{
			int nSortId = -1;
			if (GetCommonItemTab != null)
			{
				nSortId = m_vItemInfo.SortId;
			}
			return nSortId;
		}

		/// <summary>
		/// Treats ClassID 4 as equipment. It loads the row itself, the same way GetCommonItemTab
		/// does, and returns false when no row exists.
		/// </summary>
		public bool IsEquipMent()
		{
			bool bIsEquip = false;
			if (m_vItemInfo == null)
			{
				if (m_nItemId > 0)
				{
					if (m_vItemInfo == null)
					{
						m_vItemInfo = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_nItemId);
					}
				}
				else
				{
					m_vItemInfo = null;
				}
			}
			if (m_vItemInfo != null)
			{
				bIsEquip = m_vItemInfo.ClassID == 4;
			}
			return bIsEquip;
		}

		/// <summary>
		/// The three listed ids count as consumable whatever the table says. All other items follow
		/// the IsDestory column.
		/// </summary>
		public bool IsConsumble()
		{
			if (GetCommonItemTab != null)
			{
				if (m_vItemInfo.Id == 109260001 || m_vItemInfo.Id == 109260002 || m_vItemInfo.Id == 109260003)
				{
					return true;
				}
				return m_vItemInfo.IsDestory;
			}
			return false;
		}

		/// <summary>
		/// The flag is recomputed only while no common row is cached, which covers objects built
		/// empty and given an id through the setter. Once a row is loaded, the flag set by the
		/// constructors or Init methods is returned.
		/// </summary>
		public bool IsDiamond()
		{
			if (m_nItemId > 0 && m_vItemInfo == null)
			{
				m_vItemInfo = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_nItemId);
				m_bIsDiamond = m_vItemInfo != null && m_vItemInfo.ClassID == 6;
			}
			return m_bIsDiamond;
		}

		/// <summary>
		/// Material means SubClassID 30.
		/// </summary>
		public bool IsMaterial()
		{
			bool bIsMaterial = false;
			if (GetCommonItemTab != null)
			{
				bIsMaterial = m_vItemInfo.SubClassID == 30;
			}
			return bIsMaterial;
		}

		/// <summary>
		/// For equipment, rarity depends on the component. Component 2 is rare from quality 2, and
		/// every other component from quality 3; for example, component 1 at quality 2 gives false.
		/// Non-equipment items use the table's IsRareItem column.
		/// </summary>
		public bool IsRareItem()
		{
			if (GetCommonItemTab == null)
			{
				return false;
			}
			if (GetCommonItemTab.ClassID == 4)
			{
				if (GetEquipAttrTab.Component == 2)
				{
					if (GetCommonItemTab.Quality < 2)
					{
						return false;
					}
					return true;
				}
				if (GetCommonItemTab.Quality < 3)
				{
					return false;
				}
				return true;
			}
			return GetCommonItemTab.IsRareItem;
		}

		/// <summary>
		/// An item can be decomposed when its DecomposeId is above 0.
		/// </summary>
		public bool CanDecompose()
		{
			bool bCanDecompose = false;
			if (GetCommonItemTab != null)
			{
				bCanDecompose = m_vItemInfo.DecomposeId > 0;
			}
			return bCanDecompose;
		}

		/// <summary>
		/// Mount equipment is ClassID 16.
		/// </summary>
		public bool IsMountEquipMent()
		{
			bool bIsMount = false;
			if (GetCommonItemTab != null)
			{
				bIsMount = m_vItemInfo.ClassID == 16;
			}
			return bIsMount;
		}

		/// <summary>
		/// ClassID 9 marks these items.
		/// </summary>
		public bool IsZhenFaItem()
		{
			bool bIsZhenFa = false;
			if (GetCommonItemTab != null)
			{
				bIsZhenFa = m_vItemInfo.ClassID == 9;
			}
			return bIsZhenFa;
		}

		/// <summary>
		/// Reads MinLevelRequire, so it matches GetMinLevelRequire and gives -1 without a row.
		/// </summary>
		public int GetEquipLevel()
		{
			int nLevel = -1;
			if (GetCommonItemTab != null)
			{
				nLevel = m_vItemInfo.MinLevelRequire;
			}
			return nLevel;
		}

		/// <summary>
		/// Returns the JieLvl of the equipment row, or -1 for items that GetEquipAttrTab gives no
		/// row for.
		/// </summary>
		public int GetEquipStep()
		{
			int nStep = -1;
			if (GetEquipAttrTab != null)
			{
				nStep = m_vEquipInfo.JieLvl;
			}
			return nStep;
		}

		/// <summary>
		/// Filters attributes only for components 2, 8 and 9, and lets every attribute through for
		/// other components. Attribute 1 counts only when the player's attack type is 0, and
		/// attribute 2 only when it is 1. If the occupation row is missing, attackType stays 0.
		/// Example: component 8 with attack type 1 drops attribute 1 and keeps attribute 2.
		/// </summary>
		public bool CanAddCombatForAttack(int nAttrId)
		{
			int attackType = 0;
			switch (m_vEquipInfo.Component)
			{
			case 2:
			case 8:
			case 9:
			{
				Tab_OccupationBase menPaiInfo = DataInstance<Tab_OccupationBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.m_AttrData.m_MenPai);
				if (menPaiInfo != null)
				{
					attackType = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(menPaiInfo.RoleBaseId).AttackType;
				}
				if (nAttrId == 1 && attackType != 0)
				{
					return false;
				}
				if (nAttrId == 2 && attackType != 1)
				{
					return false;
				}
				break;
			}
			}
			return true;
		}

		public int GetCombatValue()
		{
			// PowerValue caches the result after the first positive computation. A result of 0 or
			// less is recomputed on every call. CleanUp and the Init methods reset the cache, so a
			// reused object does not keep the cached power of its previous item.
			if (PowerValue > 0)
			{
				return PowerValue;
			}
			// Returns -1 for items without an equipment row, and such a result is not cached.
			Tab_EquipAttr equipAttrTab = GetEquipAttrTab;
			if (equipAttrTab == null)
			{
				return -1;
			}
			float combatPower = 0f;
			// Each of the six base attributes adds Ratio × value when its id is 0 or above, it
			// passes the attack filter and it has a power row. A missing row or a rejected
			// attribute adds nothing.
			if (equipAttrTab.Attribute0ID >= 0 && CanAddCombatForAttack(equipAttrTab.Attribute0ID))
			{
				Tab_AttrPowerBase cAttrPowerBase = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(equipAttrTab.Attribute0ID);
				if (cAttrPowerBase != null)
				{
					combatPower += cAttrPowerBase.Ratio * equipAttrTab.Attribute0Value;
				}
			}
			if (equipAttrTab.Attribute1ID >= 0 && CanAddCombatForAttack(equipAttrTab.Attribute1ID))
			{
				Tab_AttrPowerBase cAttrPowerBase2 = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(equipAttrTab.Attribute1ID);
				if (cAttrPowerBase2 != null)
				{
					combatPower += cAttrPowerBase2.Ratio * equipAttrTab.Attribute1Value;
				}
			}
			if (equipAttrTab.Attribute2ID >= 0 && CanAddCombatForAttack(equipAttrTab.Attribute2ID))
			{
				Tab_AttrPowerBase cAttrPowerBase3 = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(equipAttrTab.Attribute2ID);
				if (cAttrPowerBase3 != null)
				{
					combatPower += cAttrPowerBase3.Ratio * equipAttrTab.Attribute2Value;
				}
			}
			if (equipAttrTab.Attribute3ID >= 0 && CanAddCombatForAttack(equipAttrTab.Attribute3ID))
			{
				Tab_AttrPowerBase cAttrPowerBase4 = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(equipAttrTab.Attribute3ID);
				if (cAttrPowerBase4 != null)
				{
					combatPower += cAttrPowerBase4.Ratio * equipAttrTab.Attribute3Value;
				}
			}
			if (equipAttrTab.Attribute4ID >= 0 && CanAddCombatForAttack(equipAttrTab.Attribute4ID))
			{
				Tab_AttrPowerBase cAttrPowerBase5 = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(equipAttrTab.Attribute4ID);
				if (cAttrPowerBase5 != null)
				{
					combatPower += cAttrPowerBase5.Ratio * equipAttrTab.Attribute4Value;
				}
			}
			if (equipAttrTab.Attribute5ID >= 0 && CanAddCombatForAttack(equipAttrTab.Attribute5ID))
			{
				Tab_AttrPowerBase cAttrPowerBase6 = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(equipAttrTab.Attribute5ID);
				if (cAttrPowerBase6 != null)
				{
					combatPower += cAttrPowerBase6.Ratio * equipAttrTab.Attribute5Value;
				}
			}
			if (m_ArtifactAttrList != null)
			{
				if (equipAttrTab != null)
				{
					// An entry holds the amount in entry / 10000 and the attribute id in the
					// remainder. ShenZhuang items take the id modulo 1000, other items modulo
					// 10000. Example: entry 1231005 gives an amount of 123 with attribute 5 for
					// ShenZhuang items, but attribute 1005 for other items.
					if (equipAttrTab.IsShenZhuang)
					{
						for (int j = 0; j < m_ArtifactAttrList.Count; j++)
						{
							int attrId2 = m_ArtifactAttrList[j] % 1000;
							if (CanAddCombatForAttack(attrId2))
							{
								Tab_AttrPowerBase cAttrPowerBase7 = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(attrId2);
								if (cAttrPowerBase7 != null)
								{
									combatPower += cAttrPowerBase7.Ratio * (float)(m_ArtifactAttrList[j] / 10000);
								}
							}
						}
					}
					else
					{
						for (int i = 0; i < m_ArtifactAttrList.Count; i++)
						{
							int attrId = m_ArtifactAttrList[i] % 10000;
							if (CanAddCombatForAttack(attrId))
							{
								Tab_AttrPowerBase cAttrPowerBase8 = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(attrId);
								if (cAttrPowerBase8 != null)
								{
									combatPower += cAttrPowerBase8.Ratio * (float)(m_ArtifactAttrList[i] / 10000);
								}
							}
						}
					}
				}
			}
			// Convert.ToInt32 rounds to the nearest integer with ties to even, so 12.5 becomes 12
			// and 13.5 becomes 14.
			PowerValue = Convert.ToInt32(combatPower);
			return PowerValue;
		}

		/// <summary>
		/// Sums only the artifact entries, always decoding the id modulo 10000, and truncates the
		/// total, so 12.9 becomes 12. A common item has no list, so it returns the -1 set by its
		/// constructor or Init call.
		/// </summary>
		public int GetExAttrPower()
		{
			float combatPower = 0f;
			if (m_ArtifactAttrList != null)
			{
				for (int j = 0; j < m_ArtifactAttrList.Count; j++)
				{
					int attrId = m_ArtifactAttrList[j] % 10000;
					if (CanAddCombatForAttack(attrId))
					{
						Tab_AttrPowerBase cAttrPowerBase = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(attrId);
						if (cAttrPowerBase != null)
						{
							combatPower += cAttrPowerBase.Ratio * (float)(m_ArtifactAttrList[j] / 10000);
						}
					}
				}
				m_ExAttrCombatValue = (int)combatPower;
			}
			return m_ExAttrCombatValue;
		}

		public int GetEquipAttrAndValue(int nJingJieLvl, int nQualityId, int attrType)
		{
			return 0;
		}

		/// <summary>
		/// This and the requirement getters below copy one column of the common row and return -1
		/// when there is no row.
		/// </summary>
		public int GetMenPaiRequire()
		{
			int menPai = -1;
			if (GetCommonItemTab != null)
			{
				menPai = m_vItemInfo.MenPaiRequire;
			}
			return menPai;
		}

		public int GetMinLevelRequire()
		{
			int minLevel = -1;
			if (GetCommonItemTab != null)
			{
				minLevel = m_vItemInfo.MinLevelRequire;
			}
			return minLevel;
		}

		public int GetMaxLevelRequire()
		{
			int maxLevel = -1;
			if (GetCommonItemTab != null)
			{
				maxLevel = m_vItemInfo.MaxLevelRequire;
			}
			return maxLevel;
		}

		public int GetMinAdvRequire()
		{
			int minAdvLvl = -1;
			if (GetCommonItemTab != null)
			{
				minAdvLvl = m_vItemInfo.MinAdvRequire;
			}
			return minAdvLvl;
		}

		public int GetMaxAdvRequire()
		{
			int maxAdvLvl = -1;
			if (GetCommonItemTab != null)
			{
				maxAdvLvl = m_vItemInfo.MaxAdvRequire;
			}
			return maxAdvLvl;
		}

		/// <summary>
		/// A reminder is needed when SystemRemind is above 0.
		/// </summary>
		public bool IsNeedAddRemind()
		{
			bool remind = false;
			if (GetCommonItemTab != null)
			{
				remind = m_vItemInfo.SystemRemind > 0;
			}
			return remind;
		}

		/// <summary>
		/// Only items whose UseParam is 292 are checked against Tab_BagTreasure, and every other
		/// item passes. A treasure passes when all three limits are below 0, or when any positive
		/// limit is met. A limit of exactly 0 neither blocks nor grants.
		/// </summary>
		public bool IsMeetSpecialConditions()
		{
			bool special = true;
			if (GetCommonItemTab != null && m_vItemInfo.UseParam == 292)
			{
				Tab_BagTreasure cTreasure = DataInstance<Tab_BagTreasure>.Instance.GetDataById(m_vItemInfo.Id);
				// Example: VipLimit 3 with the other two limits at -1 passes only when the
				// player's VIP level is 3 or more.
				special = cTreasure.VipLimit < 0 && cTreasure.LevelLimit < 0 && cTreasure.LimitType < 0 || (cTreasure.VipLimit > 0 && GameManager.gameManager.PlayerDataPool.VipLvl >= cTreasure.VipLimit) || (cTreasure.LevelLimit > 0 && GameManager.gameManager.PlayerDataPool.AttrData.Level >= cTreasure.LevelLimit) || (cTreasure.LimitType > 0 && GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney) > 0);
			}
			return special;
		}

		/// <summary>
		/// Returns an empty string without a common row. With a sex-specific row the player's sex
		/// picks the icon; otherwise the common Icon column is used.
		/// </summary>
		public string GetIcon()
		{
			string iconString = string.Empty;
			if (GetCommonItemTab != null)
			{
				if (GetCommonItemDataAboutSexTab != null)
				{
					// Sex 1 selects MenIcon, and any other value selects WomenIcon.
					if (GameManager.Instance.PlayerDataPool.AttrData.Sex == 1)
					{
						iconString = m_vItemSexInfo.MenIcon;
					}
					else
					{
						iconString = m_vItemSexInfo.WomenIcon;
					}
				}
				else
				{
					iconString = m_vItemInfo.Icon;
				}
			}
			return iconString;
		}

		public string GetName()
		{
			string nameString = string.Empty;
			if (GetCommonItemTab != null)
			{
				nameString = m_vItemInfo.Name;
			}
			return nameString;
		}

		public int GetClass()
		{
			int nClassId = -1;
			if (GetCommonItemTab != null)
			{
				nClassId = m_vItemInfo.ClassID;
			}
			return nClassId;
		}

		public int GetSubClass()
		{
			int nSubClassId = -1;
			if (GetCommonItemTab != null)
			{
				nSubClassId = m_vItemInfo.SubClassID;
			}
			return nSubClassId;
		}

		public int GetQuality()
		{
			if (GetCommonItemTab != null)
			{
				return m_vItemInfo.Quality;
			}
			return -1;
		}

		/// <summary>
		/// When there is no common row, the quality passed here is -1.
		/// </summary>
		public string GetTipQualityBg()
		{
			int nQuality = GetQuality();
			return Singleton<TipsManager>.Instance.GetQualityBg(nQuality);
		}

		/// <summary>
		/// An item can be sold when its SellPrice is above 0.
		/// </summary>
		public bool CanSell()
		{
			bool sell = false;
			if (GetCommonItemTab != null)
			{
				sell = m_vItemInfo.SellPrice > 0;
			}
			return sell;
		}

		/// <summary>
		/// An item is usable unless UseLogicId is -1.
		/// </summary>
		public bool CanUse()
		{
			bool use = false;
			if (GetCommonItemTab != null)
			{
				use = m_vItemInfo.UseLogicId != -1;
			}
			return use;
		}

		public bool CanThrow()
		{
			bool bVal = false;
			if (GetCommonItemTab != null)
			{
				bVal = m_vItemInfo.CanThrow;
			}
			return bVal;
		}

		/// <summary>
		/// Requires a valid equipment item whose guid is found in the player's equipment pack.
		/// </summary>
		public bool IsPlayerEquiped()
		{
			if (!IsValid())
			{
				return false;
			}
			if (!IsEquipMent())
			{
				return false;
			}
			return GameManager.gameManager.PlayerDataPool.EquipPack.GetItemByGuid(ItemGuid) != null;
		}

		/// <summary>
		/// Any ExistTime other than -1 marks a time-limited item.
		/// </summary>
		public bool IsTimeLimitItem()
		{
			bool time = false;
			if (GetCommonItemTab != null)
			{
				time = m_vItemInfo.ExistTime != -1;
			}
			return time;
		}

		/// <summary>
		/// Multiplies ExistTime by 60 and clamps negative results to 0. For example, ExistTime 30
		/// gives 1800, and -1 gives -60, which becomes 0.
		/// </summary>
		public int GetLeftTime()
		{
			int time = 0;
			if (GetCommonItemTab != null)
			{
				time = m_vItemInfo.ExistTime * 60;
				if (time < 0)
				{
					time = 0;
				}
			}
			return time;
		}

		/// <summary>
		/// Compares against the server time. A negative ActiveTime, such as the default -1, means
		/// the item never times out here.
		/// </summary>
		public bool IsTimeOut()
		{
			if (ActiveTime < 0)
			{
				return false;
			}
			return ActiveTime < ServerTimeHelper.CurServerTime;
		}

		/// <summary>
		/// Full means the count equals MaxStackSize exactly; a count above it is not reported as
		/// full.
		/// </summary>
		public bool IsItemFull()
		{
			bool isFull = false;
			if (GetCommonItemTab != null && m_nItemCount == GetCommonItemTab.MaxStackSize)
			{
				isFull = true;
			}
			return isFull;
		}

		/// <summary>
		/// This and the following cooldown queries pass the item's CooldownId to the player's
		/// cooldown data. Without a common row they return 0 or false.
		/// </summary>
		public int GetItemCDTime()
		{
			int cdTime = 0;
			if (GetCommonItemTab != null)
			{
				cdTime = GameManager.gameManager.PlayerDataPool.CoolDownData.GetCdTime(GetCommonItemTab.CooldownId);
			}
			return cdTime;
		}

		public long GetItemCDStartTime()
		{
			long cdStartTime = 0L;
			if (GetCommonItemTab != null)
			{
				cdStartTime = GameManager.gameManager.PlayerDataPool.CoolDownData.GetCdStartTime(GetCommonItemTab.CooldownId);
			}
			return cdStartTime;
		}

		public long GetItemCDTimeLeft()
		{
			long cdTimeLeft = 0L;
			if (GetCommonItemTab != null)
			{
				cdTimeLeft = GameManager.gameManager.PlayerDataPool.CoolDownData.GetCdTimeLeft(GetCommonItemTab.CooldownId);
			}
			return cdTimeLeft;
		}

		public long GetItemCDTimeElapsed()
		{
			long cdTimeElapsed = 0L;
			if (GetCommonItemTab != null)
			{
				cdTimeElapsed = GameManager.gameManager.PlayerDataPool.CoolDownData.GetCdTimeElapsed(GetCommonItemTab.CooldownId);
			}
			return cdTimeElapsed;
		}

		public bool GetItemIsCD()
		{
			bool cdState = false;
			if (GetCommonItemTab != null)
			{
				cdState = GameManager.gameManager.PlayerDataPool.CoolDownData.WhetherOutCd(GetCommonItemTab.CooldownId);
			}
			return cdState;
		}

		/// <summary>
		/// Returns -1 when ItemData is 0 or below. Otherwise it returns ItemData minus the current
		/// server time, which turns negative once that time has passed.
		/// </summary>
		public long GetTmpItemRemainTime()
		{
			long remainTime = -1L;
			if (ItemData > 0)
			{
				remainTime = ItemData - ServerTimeHelper.CurServerTime;
			}
			return remainTime;
		}

		public bool GetIsConsumption()
		{
			return IsConsumption;
		}

		public void SetIsConsumption(bool value)
		{
			IsConsumption = value;
		}

		/// <summary>
		/// Bound items cannot be auctioned. Other auction items qualify when they are equipment
		/// (ClassID 4) or have a Tab_AuctionItem row.
		/// </summary>
		public bool IsCanAuction()
		{
			if (BindFlag)
			{
				return false;
			}
			if (GetCommonItemTab.IsAuctionItem)
			{
				if (GetCommonItemTab.ClassID == 4)
				{
					return true;
				}
				if (DataInstance<Tab_AuctionItem>.Instance.GetDataById(ItemId) != null)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Matches by guid in the backpack and in the equipment pack, without checking the item
		/// class.
		/// </summary>
		public bool IsMyEquip()
		{
			if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemByGuid(ItemGuid) != null)
			{
				return true;
			}
			if (GameManager.gameManager.PlayerDataPool.EquipPack.GetItemByGuid(ItemGuid) != null)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Only component 10 equipment is checked. Unlike IsTimeOut, an ActiveTime of -1 counts as
		/// timed out here, because -1 minus the server time is not above 0.
		/// </summary>
		public bool IsShouHuTimeOut()
		{
			if (IsEquipMent())
			{
				if (GetEquipAttrTab.Component == 10)
				{
					if (ActiveTime - ServerTimeHelper.CurServerTime > 0)
					{
						return false;
					}
					return true;
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// Reads the equipment table directly by id instead of using the cached m_vEquipInfo.
		/// </summary>
		public bool IsShenZhuangEquipMent()
		{
			bool bIsShenZhuang = false;
			if (GetCommonItemTab != null && m_vItemInfo.ClassID == 4)
			{
				Tab_EquipAttr equipAttrTab = DataInstance<Tab_EquipAttr>.Instance.GetDataById(m_vItemInfo.Id);
				if (equipAttrTab != null && equipAttrTab.IsShenZhuang)
				{
					bIsShenZhuang = true;
				}
			}
			return bIsShenZhuang;
		}

		/// <summary>
		/// Rejects items without rows, non-equipment, components without a favourite-point row or
		/// with a locked one, ShenZhuang items, and items for another MenPai group. Whatever
		/// remains qualifies when any one of the four conditions below holds.
		/// </summary>
		public bool IsCollectionEquipMent()
		{
			if (GetCommonItemTab == null)
			{
				return false;
			}
			if (GetEquipAttrTab == null)
			{
				return false;
			}
			if (m_vItemInfo.ClassID != 4)
			{
				return false;
			}
			Tab_EquipFavPoint equipFavPointBase = DataInstance<Tab_EquipFavPoint>.Instance.GetDataById(m_vEquipInfo.Component);
			if (equipFavPointBase == null)
			{
				return false;
			}
			if (equipFavPointBase.Lock)
			{
				return false;
			}
			if (m_vEquipInfo.IsShenZhuang)
			{
				return false;
			}
			// MenPai values are compared after dividing by 10. For example, requirement 21 matches
			// a player MenPai of 23 (both give 2), but requirement 31 does not.
			if (m_vItemInfo.MenPaiRequire > 0 && m_vItemInfo.MenPaiRequire / 10 != GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10)
			{
				return false;
			}
			// All four flags are combined with the non-short-circuit |, so each one is evaluated.
			bool isQiJie = m_vEquipInfo.RMBAttribute >= 0;
			bool isMuJieOrHuFu = (m_vEquipInfo.Component == 8 || m_vEquipInfo.Component == 9 || m_vEquipInfo.Component == 2) && m_vItemInfo.Quality >= 3;
			bool isDengJieOrQiJie = (m_vEquipInfo.Component == 1 || m_vEquipInfo.Component == 4 || m_vEquipInfo.Component == 5 || m_vEquipInfo.Component == 6 || m_vEquipInfo.Component == 7) && m_vItemInfo.Quality >= 6;
			bool isStarMaxAndJieLvl12 = m_vEquipInfo.JieLvl >= 16;
			return isQiJie | isMuJieOrHuFu | isDengJieOrQiJie | isStarMaxAndJieLvl12;
		}

		/// <summary>
		/// Qualifies only for equipment with an equipment row that is not ShenZhuang, is not
		/// component 2, 8 or 9, and has RMBAttribute -1, with quality 5, table star count 3 and
		/// JieLvl 16 or more.
		/// </summary>
		public bool IsShenZhuangStrengthenEquip()
		{
			if (GetCommonItemTab != null && m_vItemInfo.ClassID == 4)
			{
				Tab_EquipAttr equipAttrTab = DataInstance<Tab_EquipAttr>.Instance.GetDataById(m_vItemInfo.Id);
				if (equipAttrTab == null)
				{
					return false;
				}
				if (equipAttrTab.IsShenZhuang)
				{
					return false;
				}
				if (equipAttrTab.Component == 2 || equipAttrTab.Component == 8 || equipAttrTab.Component == 9)
				{
					return false;
				}
				if (equipAttrTab.RMBAttribute != -1)
				{
					return false;
				}
				if (m_vItemInfo.Quality == 5 && equipAttrTab.StarCount == 3 && equipAttrTab.JieLvl >= 16)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Requires a ShenZhuang equipment row with a positive RMBAttribute.
		/// </summary>
		public bool IsHongMengWeapon()
		{
			if (GetEquipAttrTab == null)
			{
				return false;
			}
			if (GetEquipAttrTab.IsShenZhuang && GetEquipAttrTab.RMBAttribute > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Components 2, 8, 9 and 10 are excluded. ShenZhuang items need function-open bit 275 and
		/// use kind 20 or 21; other items need bit 274 and use kind 10 or 11. The higher kind
		/// applies when RMBAttribute is positive.
		/// </summary>
		public bool IsCanExchange()
		{
			if (GetCommonItemTab == null || GetEquipAttrTab == null)
			{
				return false;
			}
			if (GetEquipAttrTab.Component == 2 || GetEquipAttrTab.Component == 8 || GetEquipAttrTab.Component == 9 || GetEquipAttrTab.Component == 10)
			{
				return false;
			}
			int kind = -1;
			if (GetEquipAttrTab.IsShenZhuang)
			{
				if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 275))
				{
					return false;
				}
				if (GetEquipAttrTab.RMBAttribute > 0)
				{
					kind = 21;
				}
				else
				{
					kind = 20;
				}
			}
			else
			{
				if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 274))
				{
					return false;
				}
				if (GetEquipAttrTab.RMBAttribute > 0)
				{
					kind = 11;
				}
				else
				{
					kind = 10;
				}
			}
			if (kind < 0)
			{
				return false;
			}
			// The exchange id packs kind, JieLvl, quality and the stored star count. For example,
			// kind 10, JieLvl 16, quality 5 and star count 3 give 1000000 + 16000 + 500 + 3 =
			// 1016503.
			int id = kind * 100000 + GetEquipAttrTab.JieLvl * 1000 + GetCommonItemTab.Quality * 100 + m_nStarCount;
			if (DataInstance<Tab_EquipExchange>.Instance.GetDataById(id) != null)
			{
				return true;
			}
			return false;
		}
	}
}
