/*
 * Builds a tooltip section that lists an equipment's base attributes scaled by the slot's ghost
 * level, plus extra attributes unlocked at that level. GetGhostAttrList reads the six attribute
 * columns of the equipment table and appends GetExAttrList's per-id sums from the slot's unlock
 * table. InitEquipGhostAttr fills one child row per entry through SetAttrLabel, which sets
 * m_IsActive when a scaled row finds its level row. The section stays visible only if that
 * happened; otherwise it is hidden and reports zeros.
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

public class EquipGhostAttrTip : ComponentBase
{
	/// <summary>
	/// One displayed row: Type 0 is a base column to be scaled by level, and Type 1 is an unlocked
	/// extra value shown as is.
	/// </summary>
	private class AttrUnit
	{
		public int AttrId { get; set; }

		public int AttrValue { get; set; }

		public int Type { get; set; }

		public int Component { get; set; }
	}

	private GameObject m_AttrRoot;

	private Transform m_AttrRootTr;

	private GameObject m_Line;

	/// <summary>
	/// Set during SetAttrLabel; decides whether the section stays visible.
	/// </summary>
	private bool m_IsActive;

	private bool m_isHeChengUI;

	/// <summary>
	/// 30 plus 29 per shown row; for example, four rows give 146. It is 0 when the section is
	/// hidden.
	/// </summary>
	public int BaseAttrHeight { get; set; }

	public float BaseCombatPower { get; set; }

	public float AddCombatPower { get; set; }

	public override void Awake()
	{
		// Expects AttrList and Line children; each child of AttrList is one row.
		m_AttrRoot = transform.Find("AttrList").gameObject;
		m_AttrRootTr = m_AttrRoot.transform;
		m_Line = transform.Find("Line").gameObject;
	}

	public void InitEquipGhostAttr(CItem vItem, bool bIsEnd = false, bool bIsOther = false, ShowItem nOtherItem = null, bool isHeChengUI = false)
	{
		m_IsActive = false;
		m_isHeChengUI = isHeChengUI;
		BaseCombatPower = 0f;
		AddCombatPower = 0f;
		BaseAttrHeight = 30;
		List<AttrUnit> ghostAttrList = GetGhostAttrList(vItem.ItemId, vItem.GetEquipAttrTab.Component, bIsOther, nOtherItem);
		if (ghostAttrList.Count > 0)
		{
			int i;
			// Only as many entries as AttrList has children are shown, and children beyond the
			// entries are hidden.
			for (i = 0; i < m_AttrRootTr.childCount; i++)
			{
				Transform child = m_AttrRootTr.GetChild(i);
				if (i < ghostAttrList.Count)
				{
					child.gameObject.SetActive(value: true);
					SetAttrLabel(child, ghostAttrList[i], bIsOther, nOtherItem);
					BaseAttrHeight += 29;
				}
				else
				{
					child.gameObject.SetActive(value: false);
				}
			}
			m_Line.transform.localPosition = new Vector3(0f, -BaseAttrHeight, 0f);
			// bIsEnd hides the divider.
			m_Line.SetActive(!bIsEnd);
		}
		// When isHeChengUI is set, the section is always hidden.
		if (m_isHeChengUI)
		{
			m_IsActive = false;
		}
		if (m_IsActive)
		{
			base.gameObject.SetActive(value: true);
			return;
		}
		// A hidden section reports zero height and zero power.
		BaseCombatPower = 0f;
		AddCombatPower = 0f;
		BaseAttrHeight = 0;
		base.gameObject.SetActive(value: false);
	}

	private void SetAttrLabel(Transform vChild, AttrUnit vAttr, bool bIsOther = false, ShowItem OtherItem = null)
	{
		UILabel component = vChild.Find("AttrName").GetComponent<UILabel>();
		UILabel component2 = vChild.Find("AttrValue").GetComponent<UILabel>();
		if (vAttr.Type == 0)
		{
			int num = 0;
			// The ghost level comes from the local slot, or from the other player's item (0
			// without a ghost unit).
			num = ((!bIsOther) ? GameManager.gameManager.PlayerDataPool.EquipGhostData.GetGhostLevelByComponent(vAttr.Component) : ((OtherItem.GhostUnit == null) ? 0 : OtherItem.GhostUnit.Level));
			// Level rows are keyed component * 10000 + level; component 3 at level 12 gives 30012.
			// Without that row, the labels keep their old text and the section is not marked
			// active.
			int id = vAttr.Component * 10000 + num;
			Tab_EquipFuLingLevelUp dataById = DataInstance<Tab_EquipFuLingLevelUp>.Instance.GetDataById(id);
			if (dataById == null)
			{
				return;
			}
			m_IsActive = true;
			component.text = StrDictionary.GetClientDictionaryString(vAttr.AttrId) + "：";
			// Scales by the level row's value over 10000 and truncates; for example, 200 * 5000 /
			// 10000 = 100.
			int vValue = (int)((float)vAttr.AttrValue * (float)dataById.AttrValue / 10000f);
			component2.text = "+" + UIManager.GetAttrValueTxt(vValue, (EPropertyType)vAttr.AttrId);
			AddCombatPower += MyUtility.CalcCombatPowerByAdd(vValue, vAttr.AttrId);
			component.color = Utils.GetColorByString("ffffff");
			component2.color = Utils.GetColorByString("ffffff");
		}
		else
		{
			// Extra attributes show the name without the colon, in another fixed color.
			component.text = StrDictionary.GetClientDictionaryString(vAttr.AttrId);
			component2.text = "+" + UIManager.GetAttrValueTxt(vAttr.AttrValue, (EPropertyType)vAttr.AttrId);
			AddCombatPower += MyUtility.CalcCombatPowerByAdd(vAttr.AttrValue, vAttr.AttrId);
			component.color = Utils.GetColorByString("34BA45");
			component2.color = Utils.GetColorByString("34BA45");
		}
	}

	private List<AttrUnit> GetGhostAttrList(int nItemId, int nComponent, bool bIsOther, ShowItem nOtherItem)
	{
		List<AttrUnit> list = new List<AttrUnit>();
		Tab_EquipAttr dataById = DataInstance<Tab_EquipAttr>.Instance.GetDataById(nItemId);
		// For another player's item, a missing ghost unit returns an empty list, and the table row
		// comes from that item's equipment id.
		if (bIsOther)
		{
			if (nOtherItem.GhostUnit == null)
			{
				return list;
			}
			dataById = DataInstance<Tab_EquipAttr>.Instance.GetDataById(nOtherItem.Equip.ItemId);
		}
		if (dataById == null)
		{
			return list;
		}
		// Columns whose id is -1 are skipped.
		if (dataById.Attribute0ID != -1)
		{
			AttrUnit attrUnit = new AttrUnit();
			attrUnit.AttrId = dataById.Attribute0ID;
			attrUnit.AttrValue = dataById.Attribute0Value;
			attrUnit.Type = 0;
			attrUnit.Component = ((!bIsOther) ? nComponent : nOtherItem.Equip.GetEquipAttrTab.Component);
			list.Add(attrUnit);
		}
		if (dataById.Attribute1ID != -1)
		{
			AttrUnit attrUnit2 = new AttrUnit();
			attrUnit2.AttrId = dataById.Attribute1ID;
			attrUnit2.AttrValue = dataById.Attribute1Value;
			attrUnit2.Type = 0;
			attrUnit2.Component = ((!bIsOther) ? nComponent : nOtherItem.Equip.GetEquipAttrTab.Component);
			list.Add(attrUnit2);
		}
		if (dataById.Attribute2ID != -1)
		{
			AttrUnit attrUnit3 = new AttrUnit();
			attrUnit3.AttrId = dataById.Attribute2ID;
			attrUnit3.AttrValue = dataById.Attribute2Value;
			attrUnit3.Type = 0;
			attrUnit3.Component = ((!bIsOther) ? nComponent : nOtherItem.Equip.GetEquipAttrTab.Component);
			list.Add(attrUnit3);
		}
		if (dataById.Attribute3ID != -1)
		{
			AttrUnit attrUnit4 = new AttrUnit();
			attrUnit4.AttrId = dataById.Attribute3ID;
			attrUnit4.AttrValue = dataById.Attribute3Value;
			attrUnit4.Type = 0;
			attrUnit4.Component = ((!bIsOther) ? nComponent : nOtherItem.Equip.GetEquipAttrTab.Component);
			list.Add(attrUnit4);
		}
		if (dataById.Attribute4ID != -1)
		{
			AttrUnit attrUnit5 = new AttrUnit();
			attrUnit5.AttrId = dataById.Attribute4ID;
			attrUnit5.AttrValue = dataById.Attribute4Value;
			attrUnit5.Type = 0;
			attrUnit5.Component = ((!bIsOther) ? nComponent : nOtherItem.Equip.GetEquipAttrTab.Component);
			list.Add(attrUnit5);
		}
		if (dataById.Attribute5ID != -1)
		{
			AttrUnit attrUnit6 = new AttrUnit();
			attrUnit6.AttrId = dataById.Attribute5ID;
			attrUnit6.AttrValue = dataById.Attribute5Value;
			attrUnit6.Type = 0;
			attrUnit6.Component = ((!bIsOther) ? nComponent : nOtherItem.Equip.GetEquipAttrTab.Component);
			list.Add(attrUnit6);
		}
		List<AttrUnit> list2 = new List<AttrUnit>();
		if (bIsOther)
		{
			if (nOtherItem != null)
			{
				list2 = ((nOtherItem.GhostUnit == null) ? GetExAttrList(nComponent, bIsOther, 0) : GetExAttrList(nComponent, bIsOther, nOtherItem.GhostUnit.Level));
			}
		}
		else
		{
			list2 = GetExAttrList(nComponent, bIsOther, 0);
		}
		// Extra attributes follow the base ones.
		list.AddRange(list2);
		return list;
	}

	/// <summary>
	/// Sums the values of every unlock row at or below the level, grouped by attribute id. For
	/// example, rows (id 5, value 10, unlock 1) and (id 5, value 20, unlock 3) at level 3 give one
	/// entry of 30.
	/// </summary>
	private List<AttrUnit> GetExAttrList(int nComponent, bool bIsOther, int nOtherLevl)
	{
		List<AttrUnit> list = new List<AttrUnit>();
		Dictionary<int, int> dictionary = new Dictionary<int, int>();
		List<Tab_EquipFuLingAttr> ghostAttrList = GetGhostAttrList(nComponent);
		int num = 0;
		num = ((!bIsOther) ? GameManager.gameManager.PlayerDataPool.EquipGhostData.GetGhostLevelByComponent(nComponent) : nOtherLevl);
		for (int i = 0; i < ghostAttrList.Count; i++)
		{
			Tab_EquipFuLingAttr tab_EquipFuLingAttr = ghostAttrList[i];
			if (num >= tab_EquipFuLingAttr.UnlockLevel)
			{
				if (dictionary.ContainsKey(tab_EquipFuLingAttr.AttrId))
				{
					dictionary[tab_EquipFuLingAttr.AttrId] += tab_EquipFuLingAttr.AttrValue;
				}
				else
				{
					dictionary.Add(tab_EquipFuLingAttr.AttrId, tab_EquipFuLingAttr.AttrValue);
				}
			}
		}
		foreach (int key in dictionary.Keys)
		{
			AttrUnit attrUnit = new AttrUnit();
			attrUnit.AttrId = key;
			attrUnit.AttrValue = dictionary[key];
			attrUnit.Type = 1;
			attrUnit.Component = nComponent;
			list.Add(attrUnit);
		}
		return list;
	}

	private List<Tab_EquipFuLingAttr> GetGhostAttrList(int nComponent)
	{
		List<Tab_EquipFuLingAttr> list = new List<Tab_EquipFuLingAttr>();
		List<Tab_EquipFuLingAttr> listData = DataInstance<Tab_EquipFuLingAttr>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			Tab_EquipFuLingAttr tab_EquipFuLingAttr = listData[i];
			if (tab_EquipFuLingAttr.Component == nComponent)
			{
				list.Add(tab_EquipFuLingAttr);
			}
		}
		// Sorted ascending by ID.
		list.Sort((Tab_EquipFuLingAttr left, Tab_EquipFuLingAttr right) => left.ID - right.ID);
		return list;
	}

	public void HideLine()
	{
		// The bool cast also treats a destroyed object as absent.
		if ((bool)m_Line && m_Line.activeSelf)
		{
			m_Line.SetActive(value: false);
		}
	}
}
