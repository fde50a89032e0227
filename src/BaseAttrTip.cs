/*
 * Fills a tooltip's block of up to four base-attribute rows for several item kinds (equipment,
 * artifact, pet equipment and two other item tables) and places a divider line under them. Awake
 * must run first, because it builds the row, up-arrow and down-arrow lists from the attached
 * attribute list. Each public Init method resets the combat-power totals and sets the height to
 * 40. It then hands each row to a matching Set helper, which hides rows without an attribute or
 * fills their name, value and bonus labels, adds 25 to the height for each shown row and
 * accumulates combat power. The divider is then moved to the final negative height, and callers
 * read the three properties afterwards.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Garrevex;
using UnityEngine;

public class BaseAttrTip : ComponentBase
{
	/// <summary>
	/// Attribute rows filled by index; each row has AttrName, AttrValue and AddValue child labels.
	/// </summary>
	private List<GameObject> m_BaseAttrList;

	/// <summary>
	/// Comparison arrows, index-aligned with m_BaseAttrList; SetCompare only ever switches them on.
	/// </summary>
	private List<GameObject> m_UpList;

	private List<GameObject> m_DownList;

	private GameObject m_Line;

	/// <summary>
	/// Block height: 40 plus 25 per shown row. For example, three shown rows give 115, which also
	/// puts the divider at y = -115.
	/// </summary>
	public int BaseAttrHeight { get; set; }

	/// <summary>
	/// Sum of combat power from the shown rows' base values; every Init method resets it.
	/// </summary>
	public float BaseCombatPower { get; set; }

	/// <summary>
	/// Sum of combat power from enhancement bonuses that matched a row.
	/// </summary>
	public float AddCombatPower { get; set; }

	private void InitAttr()
	{
		m_BaseAttrList = new List<GameObject>();
		m_UpList = new List<GameObject>();
		m_DownList = new List<GameObject>();
	}

	/// <summary>
	/// Splits the attribute list's objects by fixed position: 0-3 are rows, 4-7 up arrows, 8-11
	/// down arrows and 12 the divider, so the list needs at least 13 entries.
	/// </summary>
	private void InitInspector()
	{
		AttributeList component = GetAttrList();
		List<GameObject> obj = component.m_lstGameObj;
		_ = component.m_lstSprite;
		_ = component.m_lstLabel;
		for (int i = 0; i < 4; i++)
		{
			m_BaseAttrList.Add(obj[i]);
		}
		for (int j = 0; j < 4; j++)
		{
			m_UpList.Add(obj[4 + j]);
		}
		for (int k = 0; k < 4; k++)
		{
			m_DownList.Add(obj[8 + k]);
		}
		m_Line = obj[12];
	}

	public override void Awake()
	{
		// The lists must exist before InitInspector adds to them.
		InitAttr();
		InitInspector();
	}

	/// <summary>
	/// For the local player, the enhancement level comes from the slot holding this item by GUID,
	/// plus one when previewing the next level. For another player's tip, it comes from the shown
	/// item or, failing that, from nOtherQHLvl.
	/// </summary>
	public void InitEquipBaseAttr(CItem vEquipItem, bool bIsNextStrengthenLevel, ShowItem vShowEquip = null, int nOtherQHLvl = 0, bool bIsCompare = false, bool bIsOther = false)
	{
		BaseCombatPower = 0f;
		AddCombatPower = 0f;
		BaseAttrHeight = 40;
		int nStrengthenLvl = -1;
		if (!GameManager.gameManager.OtherPlayerData.IsOtherTips)
		{
			int equipComponentByGuId = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(vEquipItem.ItemGuid);
			// A slot index of -1 means the item is in no slot, which gives level 0.
			nStrengthenLvl = ((equipComponentByGuId != -1) ? GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[equipComponentByGuId] : 0);
			if (bIsNextStrengthenLevel)
			{
				// For example, a slot at level 4 previews as level 5.
				nStrengthenLvl++;
			}
		}
		else if (vShowEquip != null)
		{
			nStrengthenLvl = vShowEquip.EquipQHLevel;
		}
		else
		{
			nStrengthenLvl = nOtherQHLvl;
		}
		if (m_BaseAttrList != null && m_BaseAttrList.Count > 0)
		{
			for (int i = 0; i < m_BaseAttrList.Count; i++)
			{
				int nAttrId = -1;
				int nAttrValue = -1;
				switch (i)
				{
				case 0:
					nAttrId = vEquipItem.GetEquipAttrTab.Attribute0ID;
					nAttrValue = vEquipItem.GetEquipAttrTab.Attribute0Value;
					break;
				case 1:
					nAttrId = vEquipItem.GetEquipAttrTab.Attribute1ID;
					nAttrValue = vEquipItem.GetEquipAttrTab.Attribute1Value;
					break;
				case 2:
					nAttrId = vEquipItem.GetEquipAttrTab.Attribute2ID;
					nAttrValue = vEquipItem.GetEquipAttrTab.Attribute2Value;
					break;
				case 3:
					nAttrId = vEquipItem.GetEquipAttrTab.Attribute3ID;
					nAttrValue = vEquipItem.GetEquipAttrTab.Attribute3Value;
					break;
				case 4:
					nAttrId = vEquipItem.GetEquipAttrTab.Attribute4ID;
					nAttrValue = vEquipItem.GetEquipAttrTab.Attribute4Value;
					break;
				case 5:
					nAttrId = vEquipItem.GetEquipAttrTab.Attribute5ID;
					nAttrValue = vEquipItem.GetEquipAttrTab.Attribute5Value;
					break;
				}
				// Rows whose table id is negative are hidden by SetEquipBaseAttr and add no
				// height.
				SetEquipBaseAttr(m_BaseAttrList[i], nAttrId, nAttrValue, vEquipItem.GetEquipAttrTab.Component, nStrengthenLvl, i, bIsCompare, bIsOther);
			}
		}
		m_Line.transform.localPosition = new Vector3(0f, -BaseAttrHeight, 0f);
	}

	/// <summary>
	/// Reads the artifact level-up row keyed nShenQiId * 1000 + nShenQiLvl; for example, artifact 5
	/// at level 12 reads row 5012.
	/// </summary>
	public void InitShenQiBaseAttr(int nShenQiId, int nShenQiLvl)
	{
		BaseCombatPower = 0f;
		AddCombatPower = 0f;
		BaseAttrHeight = 40;
		int id = nShenQiId * 1000 + nShenQiLvl;
		Tab_ArtifactBaseLevelUp dataById = DataInstance<Tab_ArtifactBaseLevelUp>.Instance.GetDataById(id);
		// When that row is missing, no label is touched, but the divider still moves to height 40.
		if (dataById != null && m_BaseAttrList != null && m_BaseAttrList.Count > 0)
		{
			for (int i = 0; i < m_BaseAttrList.Count; i++)
			{
				int nAttrId = -1;
				int nAttrValue = -1;
				switch (i)
				{
				case 0:
					nAttrId = dataById.AttrIdList[0];
					nAttrValue = dataById.AttrValueList[0];
					break;
				case 1:
					nAttrId = dataById.AttrIdList[1];
					nAttrValue = dataById.AttrValueList[1];
					break;
				case 2:
					nAttrId = dataById.AttrIdList[2];
					nAttrValue = dataById.AttrValueList[2];
					break;
				}
				// Only indices 0-2 are read, so a fourth row keeps id -1 and is hidden. Component
				// and level -1 make SetEquipBaseAttr clear the bonus label.
				SetEquipBaseAttr(m_BaseAttrList[i], nAttrId, nAttrValue, -1, -1, i);
			}
		}
		m_Line.transform.localPosition = new Vector3(0f, -BaseAttrHeight, 0f);
	}

	/// <summary>
	/// The bonus comes from the slot-strengthen table keyed nComponent * 1000 + level; component 3
	/// at level 7 reads row 3007.
	/// </summary>
	private void SetEquipBaseAttr(GameObject vBaseObj, int nAttrId, int nAttrValue, int nComponent, int nEquipHQLvl, int nIndex, bool bIsCompare = false, bool bIsOther = false)
	{
		// A negative id hides the row and skips the height, the comparison list and combat power.
		if (nAttrId < 0)
		{
			vBaseObj.SetActive(value: false);
			return;
		}
		BaseAttrHeight += 25;
		// In a comparison, the base value is appended to the shared list for this side, one entry
		// per shown row in row order.
		if (bIsCompare)
		{
			if (bIsOther)
			{
				EquipUtils.OtherBaseAttrList.Add(nAttrValue);
			}
			else
			{
				EquipUtils.MyBaseAttrList.Add(nAttrValue);
			}
		}
		UILabel component = vBaseObj.transform.Find("AttrName").GetComponent<UILabel>();
		UILabel component2 = vBaseObj.transform.Find("AttrValue").GetComponent<UILabel>();
		UILabel component3 = vBaseObj.transform.Find("AddValue").GetComponent<UILabel>();
		// Certain attribute ids on component 10, and id 47 on components 8 and 9, get their name
		// and value labels recolored.
		if (nComponent == 10 && (nAttrId == 53 || nAttrId == 39))
		{
			component.color = Utils.GetColorByString("F93F4C");
			component2.color = Utils.GetColorByString("F93F4C");
		}
		if ((nComponent == 8 || nComponent == 9) && nAttrId == 47)
		{
			component.color = Utils.GetColorByString("F93F4C");
			component2.color = Utils.GetColorByString("F93F4C");
		}
		// Id 78 shows its dictionary text as the name alone, with an empty value.
		if (nAttrId == 78)
		{
			UIManager.SetLabel(component, StrDictionary.GetClientDictionaryString(nAttrId));
			component2.text = string.Empty;
		}
		else
		{
			StringBuilder stringBuilder = MyStrBuilder.Get();
			stringBuilder.Append(StrDictionary.GetClientDictionaryString(nAttrId));
			stringBuilder.Append("：");
			string vString = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			UIManager.SetLabel(component, vString);
			stringBuilder = MyStrBuilder.Get();
			stringBuilder.Append("+");
			stringBuilder.Append(UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId));
			vString = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			UIManager.SetLabel(component2, vString);
		}
		BaseCombatPower += MyUtility.CalcCombatPowerByAdd(nAttrValue, nAttrId);
		// Component 10 never shows a bonus.
		if (nComponent == 10)
		{
			component3.text = string.Empty;
			return;
		}
		if (nEquipHQLvl <= 0)
		{
			component3.text = string.Empty;
			return;
		}
		// In an auction tip that is not comparing against self, the bonus label is left as it was
		// and no bonus power is added.
		if (GameManager.gameManager.PlayerDataPool.IsAuctionTip && !GameManager.gameManager.PlayerDataPool.IsComareSelf)
		{
			return;
		}
		Tab_EquipSlotStrengthen dataById = DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(nComponent * 1000 + nEquipHQLvl);
		if (dataById != null)
		{
			// Walks the strengthen row's ids in order and returns at the first one that matches
			// this attribute.
			for (int i = 0; i < dataById.AttrIDList.Count; i++)
			{
				string strValue = dataById.AttrValueList[i].ToString();
				int nStrengthenAttrId = dataById.AttrIDList[i];
				int nValueIndex = i;
				// A -1 entry right after id 30 counts as attribute 2 with the previous value, so a
				// 30 followed by -1 gives one bonus to both attributes 1 and 2. Any other -1
				// clears the label and moves on.
				if (nStrengthenAttrId == -1)
				{
					if (dataById.AttrIDList[i - 1] == 30)
					{
						nStrengthenAttrId = 2;
						nValueIndex = i - 1;
						strValue = dataById.AttrValueList[nValueIndex].ToString();
					}
					else
					{
						component3.text = string.Empty;
						continue;
					}
				}
				// Id 30 matches base attribute 1 through the remap. For attribute 2 it stays 30,
				// so only the trailing -1 entry can match.
				if (nStrengthenAttrId == 30)
				{
					if (nAttrId == 2)
					{
						nAttrId = 2;
					}
					else if (nAttrId == 1)
					{
						nStrengthenAttrId = 1;
					}
				}
				// Maps some base ids onto the id the strengthen table uses; nAttrId keeps the
				// mapped value for later entries and for the bonus power below.
				switch (nAttrId)
				{
				case 81:
					nAttrId = 31;
					break;
				case 80:
					nAttrId = 0;
					break;
				case 87:
					nAttrId = 5;
					break;
				case 84:
					nAttrId = 6;
					break;
				case 82:
					break;
				case 83:
					break;
				}
				// On a match, the text is the first six characters of dictionary entry 3737 in
				// brackets, then dictionary text 1662179, the value and a closing parenthesis.
				if (nAttrId == nStrengthenAttrId)
				{
					StringBuilder stringBuilder = MyStrBuilder.Get();
					stringBuilder.Append("[");
					stringBuilder.Append(DataInstance<Tab_StrDictionary>.Instance.GetDataById(3737).StrDictionary.Substring(0, 6));
					stringBuilder.Append("]");
					stringBuilder.Append(StrDictionary.GetClientDictionaryString(1662179));
					stringBuilder.Append(strValue);
					stringBuilder.Append(")");
					string strAttr = stringBuilder.ToString();
					MyStrBuilder.Recycle(stringBuilder);
					// Uses the value at nValueIndex, which for a borrowed -1 entry is the previous
					// column.
					AddCombatPower += MyUtility.CalcCombatPowerByAdd(dataById.AttrValueList[nValueIndex], nAttrId);
					UIManager.SetLabel(component3, strAttr);
					return;
				}
			}
		}
		else
		{
			component3.text = string.Empty;
		}
	}

	/// <summary>
	/// Preview path: level 0 means no enhancement is shown.
	/// </summary>
	public void InitPetEquipBaseAttr_Preview(Tab_ShenShouEquipBase vShenShouTab)
	{
		// A null row returns before the totals are reset.
		if (vShenShouTab == null)
		{
			return;
		}
		BaseCombatPower = 0f;
		AddCombatPower = 0f;
		BaseAttrHeight = 40;
		for (int i = 0; i < m_BaseAttrList.Count; i++)
		{
			int nAttrId = -1;
			int nAttrValue = -1;
			if (i < vShenShouTab.AttrIdList.Count)
			{
				nAttrId = vShenShouTab.AttrIdList[i];
				nAttrValue = vShenShouTab.AttrValueList[i];
				// Level 0 makes SetPetEquipBaseAttr clear the bonus label.
				SetPetEquipBaseAttr(m_BaseAttrList[i], nAttrId, nAttrValue, vShenShouTab.Component, 0);
			}
			else
			{
				m_BaseAttrList[i].SetActive(value: false);
			}
		}
		m_Line.transform.localPosition = new Vector3(0f, -BaseAttrHeight, 0f);
	}

	public void InitPetEquipBaseAttr(WELTATROShenShouItem vEquipItem)
	{
		BaseCombatPower = 0f;
		AddCombatPower = 0f;
		BaseAttrHeight = 40;
		int nEquipHQLvl = -1;
		// A null item or missing row returns after the totals reset but before any row or the
		// divider changes.
		if (vEquipItem == null)
		{
			return;
		}
		nEquipHQLvl = vEquipItem.Level;
		Tab_ShenShouEquipBase dataById = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(vEquipItem.Id);
		if (dataById == null)
		{
			return;
		}
		for (int i = 0; i < m_BaseAttrList.Count; i++)
		{
			int nAttrId = -1;
			int nAttrValue = -1;
			// Rows past the table's attribute count are hidden.
			if (i < dataById.AttrIdList.Count)
			{
				nAttrId = dataById.AttrIdList[i];
				nAttrValue = dataById.AttrValueList[i];
				SetPetEquipBaseAttr(m_BaseAttrList[i], nAttrId, nAttrValue, dataById.Component, nEquipHQLvl);
			}
			else
			{
				m_BaseAttrList[i].SetActive(value: false);
			}
		}
		m_Line.transform.localPosition = new Vector3(0f, -BaseAttrHeight, 0f);
	}

	/// <summary>
	/// Unlike SetEquipBaseAttr, this never hides the row and has no comparison or color handling.
	/// The bonus comes from the pet level-up table keyed nComponent * 1000 + level, and applies
	/// only when this attribute equals that row's first id.
	/// </summary>
	private void SetPetEquipBaseAttr(GameObject vBaseObj, int nAttrId, int nAttrValue, int nComponent, int nEquipHQLvl)
	{
		BaseAttrHeight += 25;
		UILabel component = vBaseObj.transform.Find("AttrName").GetComponent<UILabel>();
		UILabel component2 = vBaseObj.transform.Find("AttrValue").GetComponent<UILabel>();
		UILabel component3 = vBaseObj.transform.Find("AddValue").GetComponent<UILabel>();
		if (nAttrId == 78)
		{
			UIManager.SetLabel(component, StrDictionary.GetClientDictionaryString(nAttrId));
			component2.text = string.Empty;
		}
		else
		{
			StringBuilder stringBuilder = MyStrBuilder.Get();
			stringBuilder.Append(StrDictionary.GetClientDictionaryString(nAttrId));
			stringBuilder.Append("：");
			string vString = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			UIManager.SetLabel(component, vString);
			stringBuilder = MyStrBuilder.Get();
			stringBuilder.Append("+");
			stringBuilder.Append(UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId));
			vString = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			UIManager.SetLabel(component2, vString);
		}
		BaseCombatPower += MyUtility.CalcCombatPowerByAdd(nAttrValue, nAttrId);
		if (nEquipHQLvl <= 0)
		{
			component3.text = string.Empty;
			return;
		}
		Tab_ShenShouEquipLevelUp dataById = DataInstance<Tab_ShenShouEquipLevelUp>.Instance.GetDataById(nComponent * 1000 + nEquipHQLvl);
		if (dataById != null)
		{
			if (nAttrId == dataById.AttrIdList[0])
			{
				string strValue = dataById.AttrValueList[0].ToString();
				AddCombatPower += MyUtility.CalcCombatPowerByAdd(dataById.AttrValueList[0], nAttrId);
				StringBuilder stringBuilder = MyStrBuilder.Get();
				stringBuilder.Append("[");
				stringBuilder.Append(DataInstance<Tab_StrDictionary>.Instance.GetDataById(3737).StrDictionary.Substring(0, 6));
				stringBuilder.Append("]");
				stringBuilder.Append(StrDictionary.GetClientDictionaryString(1662179));
				stringBuilder.Append(strValue);
				stringBuilder.Append(")");
				string strAttr = stringBuilder.ToString();
				MyStrBuilder.Recycle(stringBuilder);
				UIManager.SetLabel(component3, strAttr);
			}
			else
			{
				component3.text = string.Empty;
			}
		}
		else
		{
			component3.text = string.Empty;
		}
	}

	/// <summary>
	/// nLevel defaults to 0; it is combined with the item's component, quality and step into a
	/// level-up id.
	/// </summary>
	public void InitBenYuanBaseAttr(int nItemId, int nLevel = 0)
	{
		BaseCombatPower = 0f;
		AddCombatPower = 0f;
		BaseAttrHeight = 40;
		Tab_BenYuanItemBase dataById = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(nItemId);
		if (dataById == null)
		{
			return;
		}
		for (int i = 0; i < m_BaseAttrList.Count; i++)
		{
			if (i < dataById.AttrIdList.Count)
			{
				SetBenYuanBaseAttr(m_BaseAttrList[i], i, dataById.AttrIdList[i], dataById.AttrValueList[i], dataById.Component, dataById.Quality, nLevel, dataById.Step);
			}
			else
			{
				m_BaseAttrList[i].SetActive(value: false);
			}
		}
		m_Line.transform.localPosition = new Vector3(0f, -BaseAttrHeight, 0f);
	}

	/// <summary>
	/// When the level-up row exists, its value at the same index replaces the base value, so the
	/// shown value and combat power already include the level and no separate bonus is shown.
	/// </summary>
	private void SetBenYuanBaseAttr(GameObject vBaseObj, int nIndex, int nAttrId, int nAttrValue, int nComponent, int nQuality, int nEquipHQLvl, int nJie)
	{
		if (nAttrId < 0)
		{
			vBaseObj.SetActive(value: false);
			return;
		}
		BaseAttrHeight += 25;
		UILabel component = vBaseObj.transform.Find("AttrName").GetComponent<UILabel>();
		UILabel component2 = vBaseObj.transform.Find("AttrValue").GetComponent<UILabel>();
		UILabel component3 = vBaseObj.transform.Find("AddValue").GetComponent<UILabel>();
		component3.text = string.Empty;
		int levelUpId = BenYuanData.GetLevelUpId(nComponent, nQuality, nJie, nEquipHQLvl);
		Tab_BenYuanItemLevelUp dataById = DataInstance<Tab_BenYuanItemLevelUp>.Instance.GetDataById(levelUpId);
		if (dataById != null)
		{
			nAttrValue = dataById.AttrValueList[nIndex];
		}
		component3.text = string.Empty;
		StringBuilder stringBuilder = MyStrBuilder.Get();
		stringBuilder.Append(StrDictionary.GetClientDictionaryString(nAttrId));
		stringBuilder.Append("：");
		string vString = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		UIManager.SetLabel(component, vString);
		stringBuilder = MyStrBuilder.Get();
		stringBuilder.Append("+");
		stringBuilder.Append(UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId));
		vString = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		UIManager.SetLabel(component2, vString);
		BaseCombatPower += MyUtility.CalcCombatPowerByAdd(nAttrValue, nAttrId);
	}

	/// <summary>
	/// Switches on the up or down arrow for row nIndex (0 to 3); nothing here switches arrows off.
	/// </summary>
	public void SetCompare(int nIndex, bool bIsUp)
	{
		if (bIsUp)
		{
			m_UpList[nIndex].SetActive(value: true);
		}
		else
		{
			m_DownList[nIndex].SetActive(value: true);
		}
	}

	public void CloseLine()
	{
		m_Line.SetActive(value: false);
	}

	public void InitGuShenBaseAttr(int nItemId, long nItemGuid, bool nIsBaseAttr, bool nIsEquip)
	{
		BaseCombatPower = 0f;
		AddCombatPower = 0f;
		BaseAttrHeight = 40;
		Tab_OldGodItemBase dataById = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(nItemId);
		// A missing table row returns with the totals reset and the divider unmoved.
		if (dataById == null)
		{
			return;
		}
		_ = GameManager.gameManager.PlayerDataPool.GuShenData;
		for (int i = 0; i < m_BaseAttrList.Count; i++)
		{
			if (i < dataById.BaseAttrIdList.Count)
			{
				SetGuShenBaseAttr(m_BaseAttrList[i], i, dataById, nIsEquip, nItemGuid);
			}
			else
			{
				m_BaseAttrList[i].SetActive(value: false);
			}
		}
		m_Line.transform.localPosition = new Vector3(0f, -BaseAttrHeight, 0f);
	}

	private void SetGuShenBaseAttr(GameObject vBaseObj, int nIndex, Tab_OldGodItemBase vData, bool isEquip, long nGuid)
	{
		// Hidden first, so a row with a negative id stays hidden.
		vBaseObj.SetActive(value: false);
		int nAttrId = vData.BaseAttrIdList[nIndex];
		int nAttrValue = vData.BaseAttrValueList[nIndex];
		if (nAttrId < 0)
		{
			return;
		}
		vBaseObj.SetActive(value: true);
		BaseAttrHeight += 25;
		UILabel component = vBaseObj.transform.Find("AttrName").GetComponent<UILabel>();
		UILabel component2 = vBaseObj.transform.Find("AttrValue").GetComponent<UILabel>();
		UILabel component3 = vBaseObj.transform.Find("AddValue").GetComponent<UILabel>();
		component3.text = string.Empty;
		UIManager.SetLabel(component, StrDictionary.GetClientDictionaryString(nAttrId) + "：");
		UIManager.SetLabel(component2, "+" + UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId));
		if (isEquip)
		{
			// For an equipped item, the bonus is the level-up row's value for the same attribute
			// id; the last match wins if the id repeats. It is shown through dictionary format
			// 410043 only when positive, and adds no combat power.
			int levelUpIdByBaseConfig = GameManager.gameManager.PlayerDataPool.GuShenData.GetLevelUpIdByBaseConfig(vData);
			Tab_OldGodItemLevelUp dataById = DataInstance<Tab_OldGodItemLevelUp>.Instance.GetDataById(levelUpIdByBaseConfig);
			if (dataById != null)
			{
				int nAddValue = 0;
				if (dataById.BaseAttrIdList.Contains(nAttrId))
				{
					for (int i = 0; i < dataById.BaseAttrIdList.Count; i++)
					{
						if (dataById.BaseAttrIdList[i] == nAttrId)
						{
							nAddValue = dataById.BaseAttrValueList[i];
						}
					}
				}
				if (nAddValue > 0)
				{
					string attrValueTxt = UIManager.GetAttrValueTxt(nAddValue, (EPropertyType)nAttrId);
					UIManager.SetLabel(component3, StrDictionary.GetClientDictionaryString(410043, attrValueTxt));
				}
			}
		}
		// Combat power uses the base value only.
		BaseCombatPower += MyUtility.CalcCombatPowerByAdd(nAttrValue, nAttrId);
	}
}
