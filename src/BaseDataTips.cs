/*
 * Fills the base-attribute section of an equipment tooltip for several kinds of equipment. Each
 * Init method resets the running height and combat-power totals, reads attribute ids and values
 * from a config table row, and passes each pair to a matching private Set method that fills one
 * grid row. A Set method writes a name label and a "+value" label. When the strengthen level is
 * above zero and a level-up table entry matches, it also writes a bracketed bonus on the row's
 * "QHValue" label, and it adds to BaseDataPanelHeight, BaseCombatPower and AddCombatPower. Most
 * Init methods then move the line objects to minus the final height. Awake must run first, because
 * every method uses the grid and line objects it caches.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.GlobeDefine;
using Games.Item;
using Garrevex;
using UnityEngine;

public class BaseDataTips : ComponentBase
{
	/// <summary>
	/// Running layout height. Each Init sets a start value (28 or 40), every shown row adds 25, and
	/// most Init methods then add a net 3 before placing the lines at its negative. Example: start
	/// 28 with three shown rows gives 28+75=103, then 103-7+10=106, so the lines sit at y=-106.
	/// </summary>
	public int BaseDataPanelHeight { get; set; }

	/// <summary>
	/// Sum of MyUtility.CalcCombatPowerByAdd over every shown base row, including an id-78 row
	/// whose value text is left blank. Each Init resets it to 0 at the start.
	/// </summary>
	public float BaseCombatPower { get; set; }

	/// <summary>
	/// Sum of CalcCombatPowerByAdd over strengthen bonuses that matched a row. It stays 0 in the
	/// GuShen and diamond paths, and whenever the level passed to a Set method is 0 or below.
	/// </summary>
	public float AddCombatPower { get; set; }

	/// <summary>
	/// Caches the three objects from the attribute list by slot: 0 is the line, 1 is the grid whose
	/// children are the attribute rows, and 2 is the second line. The list needs at least three
	/// entries, and every other method relies on these fields being set here.
	/// </summary>
	public override void Awake()
	{
		this.attriList = base.GetAttrList();
		this.m_Line = this.attriList.m_lstGameObj[0];
		this.m_Grid = this.attriList.m_lstGameObj[1];
		this.m_GridTr = this.m_Grid.transform;
		this.m_HideLine = this.attriList.m_lstGameObj[2];
	}

	/// <summary>
	/// Fills the grid for a ZhanJia equip. The season and strengthen level come from the player's
	/// season data for this item's Guid. If season data is found, the level is read for that season
	/// and component; if not, the level is 0 and the current season is used. A null item, or a
	/// missing base or equip table row, returns after the reset with the rows and line positions
	/// left as they were.
	/// </summary>
	public void InitZhanJiaEquipBaseAttr(WELTATROShenWangEquip vEquipItem)
	{
		this.m_Line.SetActive(true);
		this.BaseDataPanelHeight = 28;
		this.BaseCombatPower = 0f;
		this.AddCombatPower = 0f;
		int strengthenLevel = -1;
		if (vEquipItem == null)
		{
			return;
		}
		ZhanJiaData zhanJiaData = GameManager.gameManager.PlayerDataPool.ZhanJiaData;
		WELTATROSeasonData seasonData = zhanJiaData.GetWELTATROSeasonDataByGuid(vEquipItem.Guid);
		if (seasonData == null)
		{
			strengthenLevel = 0;
		}
		else
		{
			strengthenLevel = zhanJiaData.GetLevelByComponent(seasonData.SeasonId, 1, vEquipItem.Component);
		}
		Tab_ShenWangZhanJiaBase baseTab = DataInstance<Tab_ShenWangZhanJiaBase>.Instance.GetDataById((seasonData != null) ? seasonData.SeasonId : zhanJiaData.CurrSeasonId);
		if (baseTab == null)
		{
			return;
		}
		// AttrRatio is in ten-thousandths. A ratio of 12000 gives 1.2, so a table value of 333
		// becomes (int)399.6 = 399; the cast truncates rather than rounds.
		float attrRatio = baseTab.AttrRatio / 10000f;
		Tab_ShenWangZhanJiaEquip equipTab = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vEquipItem.TabId);
		if (equipTab == null)
		{
			return;
		}
		// shownCount is the next free grid child. For ids 319, 320 and -1, the Set call hides the
		// child without advancing shownCount, so the next attribute lands in the same child and
		// the shown rows stay packed at the top. Example: ids [5, 319, 7] fill child 0 with 5,
		// hide child 1, then refill child 1 with 7.
		int shownCount = 0;
		for (int i = 0; i < this.m_GridTr.childCount; i++)
		{
			int attrId = -1;
			int attrValue = -1;
			if (i < equipTab.AttrIdList.Count)
			{
				attrId = equipTab.AttrIdList[i];
				// AttrValueList must be at least as long as AttrIdList, because the index is
				// bounded only by AttrIdList.Count.
				attrValue = (int)(equipTab.AttrValueList[i] * attrRatio);
				this.SetZhanJiaEquipBaseAttr(this.m_GridTr.GetChild(shownCount).gameObject, attrId, attrValue, equipTab.Component, strengthenLevel);
				if (attrId != 319 && attrId != 320 && attrId != -1)
				{
					shownCount++;
				}
			}
			else
			{
				this.m_GridTr.GetChild(i).gameObject.SetActive(false);
			}
		}
		// Hides every child from the first unused slot onward. This clears skipped rows and any
		// rows still active from an earlier call with more attributes.
		for (int j = shownCount; j < this.m_GridTr.childCount; j++)
		{
			this.m_GridTr.GetChild(j).gameObject.SetActive(false);
		}
		// Adds a net 3 to the height before both lines move to its negative. The lines are moved
		// even when no row is shown.
		this.BaseDataPanelHeight -= 7;
		this.BaseDataPanelHeight += 10;
		this.m_Line.transform.localPosition = new Vector3(0f, (float)(-(float)this.BaseDataPanelHeight), 0f);
		this.m_HideLine.transform.localPosition = new Vector3(0f, (float)(-(float)this.BaseDataPanelHeight), 0f);
	}

	/// <summary>
	/// Follows the same flow as InitZhanJiaEquipBaseAttr but ignores the item's own season data. It
	/// always uses the current season's ratio and passes level 0, so no bonus text or
	/// AddCombatPower results.
	/// </summary>
	public void InitZhanJiaEquipBaseAttrOnlyShow(WELTATROShenWangEquip vEquipItem)
	{
		this.m_Line.SetActive(true);
		this.BaseDataPanelHeight = 28;
		this.BaseCombatPower = 0f;
		this.AddCombatPower = 0f;
		int strengthenLevel = -1;
		if (vEquipItem == null)
		{
			return;
		}
		_ = GameManager.gameManager.PlayerDataPool.ZhanJiaData;
		int currSeasonId = GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurrSeasonId;
		strengthenLevel = 0;
		Tab_ShenWangZhanJiaBase baseTab = DataInstance<Tab_ShenWangZhanJiaBase>.Instance.GetDataById(currSeasonId);
		if (baseTab == null)
		{
			return;
		}
		float attrRatio = baseTab.AttrRatio / 10000f;
		Tab_ShenWangZhanJiaEquip equipTab = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vEquipItem.TabId);
		if (equipTab == null)
		{
			return;
		}
		int shownCount = 0;
		for (int i = 0; i < this.m_GridTr.childCount; i++)
		{
			int attrId = -1;
			int attrValue = -1;
			if (i < equipTab.AttrIdList.Count)
			{
				attrId = equipTab.AttrIdList[i];
				attrValue = (int)(equipTab.AttrValueList[i] * attrRatio);
				this.SetZhanJiaEquipBaseAttr(this.m_GridTr.GetChild(shownCount).gameObject, attrId, attrValue, equipTab.Component, strengthenLevel);
				if (attrId != 319 && attrId != 320 && attrId != -1)
				{
					shownCount++;
				}
			}
			else
			{
				this.m_GridTr.GetChild(i).gameObject.SetActive(false);
			}
		}
		for (int j = shownCount; j < this.m_GridTr.childCount; j++)
		{
			this.m_GridTr.GetChild(j).gameObject.SetActive(false);
		}
		this.BaseDataPanelHeight -= 7;
		this.BaseDataPanelHeight += 10;
		this.m_Line.transform.localPosition = new Vector3(0f, (float)(-(float)this.BaseDataPanelHeight), 0f);
		this.m_HideLine.transform.localPosition = new Vector3(0f, (float)(-(float)this.BaseDataPanelHeight), 0f);
	}

	/// <summary>
	/// The preview resets BaseCombatPower and AddCombatPower, as Init does. The values are used
	/// raw, with no season ratio, and at level
	/// 0, so no bonus is shown.
	/// </summary>
	public void InitZhanJiaEquipBaseAttr_Preview(Tab_ShenWangZhanJiaEquip vZhanJiaTab, bool isHeChengUI = false)
	{
		if (vZhanJiaTab == null)
		{
			return;
		}
		// Starts from 40 rather than 28. Rows are packed the same way as in the ZhanJia Init, with
		// ids 319, 320 and -1 not taking a slot.
		int shownCount = 0;
		this.m_isHeChengUI = isHeChengUI;
		this.BaseDataPanelHeight = 40;
		this.BaseCombatPower = 0f;
		this.AddCombatPower = 0f;
		this.m_Line.SetActive(true);
		for (int i = 0; i < this.m_GridTr.childCount; i++)
		{
			int attrID = -1;
			int attrValue = -1;
			if (i < vZhanJiaTab.AttrIdList.Count)
			{
				attrID = vZhanJiaTab.AttrIdList[i];
				attrValue = vZhanJiaTab.AttrValueList[i];
				this.SetZhanJiaEquipBaseAttr(this.m_GridTr.GetChild(shownCount).gameObject, attrID, attrValue, vZhanJiaTab.Component, 0);
				if (attrID != 319 && attrID != 320 && attrID != -1)
				{
					shownCount++;
				}
			}
			else
			{
				this.m_GridTr.GetChild(i).gameObject.SetActive(false);
			}
		}
		for (int j = shownCount; j < this.m_GridTr.childCount; j++)
		{
			this.m_GridTr.GetChild(j).gameObject.SetActive(false);
		}
		this.BaseDataPanelHeight -= 7;
		this.BaseDataPanelHeight += 10;
		this.m_Line.transform.localPosition = new Vector3(0f, (float)(-(float)this.BaseDataPanelHeight), 0f);
		this.m_HideLine.transform.localPosition = new Vector3(0f, (float)(-(float)this.BaseDataPanelHeight), 0f);
		// The line is positioned before it is hidden, so a later SetActive(true) shows it at this
		// height.
		if (this.m_isHeChengUI)
		{
			this.m_Line.SetActive(false);
		}
	}

	/// <summary>
	/// Fills one ZhanJia row. Ids 319 and 320, and any negative id, hide the row and add nothing.
	/// For other ids, nameLabel gets the dictionary text for the id plus a full-width colon, and
	/// baseValueLabel gets "+" and the formatted value; id 78 shows its name alone with an empty
	/// value. The row object needs children named "BaseValue" and "QHValue" that carry UILabel
	/// components.
	/// </summary>
	private void SetZhanJiaEquipBaseAttr(GameObject vBaseObj, int nId, int nValue, int nComponent, int nQHLvl)
	{
		if (nId == 319 || nId == 320)
		{
			vBaseObj.SetActive(false);
			return;
		}
		if (nId < 0)
		{
			vBaseObj.SetActive(false);
			return;
		}
		vBaseObj.SetActive(true);
		this.BaseDataPanelHeight += 25;
		UILabel nameLabel = vBaseObj.GetComponent<UILabel>();
		UILabel baseValueLabel = vBaseObj.transform.Find("BaseValue").GetComponent<UILabel>();
		UILabel qhValueLabel = vBaseObj.transform.Find("QHValue").GetComponent<UILabel>();
		int sDictionary = nId;
		if (nId == 78)
		{
			UIManager.SetLabel(nameLabel, StrDictionary.GetClientDictionaryString(sDictionary, Array.Empty<object>()));
			baseValueLabel.text = string.Empty;
		}
		else
		{
			UIManager.SetLabel(nameLabel, StrDictionary.GetClientDictionaryString(sDictionary, Array.Empty<object>()) + "：");
			UIManager.SetLabel(baseValueLabel, "+" + UIManager.GetAttrValueTxt(nValue, (EPropertyType)nId, 0));
		}
		// Base power is added for id 78 as well, even though its value text is blank.
		this.BaseCombatPower += MyUtility.CalcCombatPowerByAdd(nValue, nId);
		bool found = false;
		// found is read only inside the level-up branch. A level of 0 or below ends here with an
		// empty bonus label.
		if (nQHLvl <= 0)
		{
			qhValueLabel.text = string.Empty;
			return;
		}
		// Level-up rows are keyed component*1000+level; for example, component 3 at level 12 reads
		// row 3012.
		Tab_ShenWangZhanJiaMakeLevelUp levelUpTab = DataInstance<Tab_ShenWangZhanJiaMakeLevelUp>.Instance.GetDataById(nComponent * 1000 + nQHLvl);
		if (levelUpTab != null)
		{
			// The loop does not stop at a match. Each matching entry adds to AddCombatPower and
			// rewrites the label, so with duplicate ids the last entry's text is shown while all
			// of them are summed.
			for (int i = 0; i < levelUpTab.AttrIdList.Count; i++)
			{
				if (nId == levelUpTab.AttrIdList[i])
				{
					found = true;
					string valueText = levelUpTab.AttrValueList[i].ToString();
					this.AddCombatPower += MyUtility.CalcCombatPowerByAdd(levelUpTab.AttrValueList[i], nId);
					StringBuilder stringBuilder = MyStrBuilder.Get();
					stringBuilder.Append("[");
					// Substring(0, 6) throws if dictionary entry 3737 is shorter than six
					// characters. The label reads "[" + those six characters + "]" + entry 1662179
					// + the value + ")".
					stringBuilder.Append(DataInstance<Tab_StrDictionary>.Instance.GetDataById(3737).StrDictionary.Substring(0, 6));
					stringBuilder.Append("]");
					stringBuilder.Append(StrDictionary.GetClientDictionaryString(1662179, Array.Empty<object>()));
					stringBuilder.Append(valueText);
					stringBuilder.Append(")");
					string strVal = stringBuilder.ToString();
					MyStrBuilder.Recycle(stringBuilder);
					UIManager.SetLabel(qhValueLabel, strVal);
				}
			}
			if (!found)
			{
				qhValueLabel.text = string.Empty;
				return;
			}
		}
		else
		{
			qhValueLabel.text = string.Empty;
		}
	}

	/// <summary>
	/// Fills the grid for a ShenShou item, using the item's own Level as the strengthen level.
	/// Unlike the ZhanJia path there is no packing: attribute i always goes to child i, and a
	/// negative id leaves a hidden gap at that position.
	/// </summary>
	public void InitPetEquipBaseAttr(WELTATROShenShouItem vEquipItem)
	{
		this.m_Line.SetActive(true);
		this.BaseDataPanelHeight = 28;
		this.BaseCombatPower = 0f;
		this.AddCombatPower = 0f;
		int strengthenLevel = -1;
		if (vEquipItem == null)
		{
			return;
		}
		strengthenLevel = vEquipItem.Level;
		Tab_ShenShouEquipBase equipTab = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(vEquipItem.Id);
		if (equipTab == null)
		{
			return;
		}
		for (int i = 0; i < this.m_GridTr.childCount; i++)
		{
			int attrID = -1;
			int attrValue = -1;
			if (i < equipTab.AttrIdList.Count)
			{
				attrID = equipTab.AttrIdList[i];
				attrValue = equipTab.AttrValueList[i];
				this.SetPetEquipBaseAttr(this.m_GridTr.GetChild(i).gameObject, attrID, attrValue, equipTab.Component, strengthenLevel);
			}
			else
			{
				this.m_GridTr.GetChild(i).gameObject.SetActive(false);
			}
		}
		this.BaseDataPanelHeight -= 7;
		this.BaseDataPanelHeight += 10;
		this.m_Line.transform.localPosition = new Vector3(0f, (float)(-(float)this.BaseDataPanelHeight), 0f);
		this.m_HideLine.transform.localPosition = new Vector3(0f, (float)(-(float)this.BaseDataPanelHeight), 0f);
	}

	/// <summary>
	/// Preview for a ShenShou table row. It starts the height at 40 and passes level 0, so only
	/// base values show; in the HeCheng UI the line is hidden afterwards.
	/// </summary>
	public void InitPetEquipBaseAttr_Preview(Tab_ShenShouEquipBase vShenShouTab, bool isHeChengUI = false)
	{
		if (vShenShouTab == null)
		{
			return;
		}
		this.m_isHeChengUI = isHeChengUI;
		this.BaseDataPanelHeight = 40;
		this.BaseCombatPower = 0f;
		this.AddCombatPower = 0f;
		this.m_Line.SetActive(true);
		for (int i = 0; i < this.m_GridTr.childCount; i++)
		{
			int attrID = -1;
			int attrValue = -1;
			if (i < vShenShouTab.AttrIdList.Count)
			{
				attrID = vShenShouTab.AttrIdList[i];
				attrValue = vShenShouTab.AttrValueList[i];
				this.SetPetEquipBaseAttr(this.m_GridTr.GetChild(i).gameObject, attrID, attrValue, vShenShouTab.Component, 0);
			}
			else
			{
				this.m_GridTr.GetChild(i).gameObject.SetActive(false);
			}
		}
		this.BaseDataPanelHeight -= 7;
		this.BaseDataPanelHeight += 10;
		this.m_Line.transform.localPosition = new Vector3(0f, (float)(-(float)this.BaseDataPanelHeight), 0f);
		this.m_HideLine.transform.localPosition = new Vector3(0f, (float)(-(float)this.BaseDataPanelHeight), 0f);
		if (this.m_isHeChengUI)
		{
			this.m_Line.SetActive(false);
		}
	}

	/// <summary>
	/// Fills one ShenShou row like the ZhanJia row, but without excluding 319 and 320. Only the
	/// first entry of the level-up row is compared, so its AttrIdList must not be empty, and a
	/// bonus for any later entry never appears.
	/// </summary>
	private void SetPetEquipBaseAttr(GameObject vBaseObj, int nId, int nValue, int nComponent, int nQHLvl)
	{
		if (nId < 0)
		{
			vBaseObj.SetActive(false);
			return;
		}
		vBaseObj.SetActive(true);
		this.BaseDataPanelHeight += 25;
		UILabel nameLabel = vBaseObj.GetComponent<UILabel>();
		UILabel baseValueLabel = vBaseObj.transform.Find("BaseValue").GetComponent<UILabel>();
		UILabel qhValueLabel = vBaseObj.transform.Find("QHValue").GetComponent<UILabel>();
		int sDictionary = nId;
		if (nId == 78)
		{
			UIManager.SetLabel(nameLabel, StrDictionary.GetClientDictionaryString(sDictionary, Array.Empty<object>()));
			baseValueLabel.text = string.Empty;
		}
		else
		{
			UIManager.SetLabel(nameLabel, StrDictionary.GetClientDictionaryString(sDictionary, Array.Empty<object>()) + "：");
			UIManager.SetLabel(baseValueLabel, "+" + UIManager.GetAttrValueTxt(nValue, (EPropertyType)nId, 0));
		}
		this.BaseCombatPower += MyUtility.CalcCombatPowerByAdd(nValue, nId);
		if (nQHLvl <= 0)
		{
			qhValueLabel.text = string.Empty;
			return;
		}
		Tab_ShenShouEquipLevelUp levelUpTab = DataInstance<Tab_ShenShouEquipLevelUp>.Instance.GetDataById(nComponent * 1000 + nQHLvl);
		if (levelUpTab != null)
		{
			if (nId == levelUpTab.AttrIdList[0])
			{
				string valueText = levelUpTab.AttrValueList[0].ToString();
				this.AddCombatPower += MyUtility.CalcCombatPowerByAdd(levelUpTab.AttrValueList[0], nId);
				StringBuilder stringBuilder = MyStrBuilder.Get();
				stringBuilder.Append("[");
				stringBuilder.Append(DataInstance<Tab_StrDictionary>.Instance.GetDataById(3737).StrDictionary.Substring(0, 6));
				stringBuilder.Append("]");
				stringBuilder.Append(StrDictionary.GetClientDictionaryString(1662179, Array.Empty<object>()));
				stringBuilder.Append(valueText);
				stringBuilder.Append(")");
				string strVal = stringBuilder.ToString();
				MyStrBuilder.Recycle(stringBuilder);
				UIManager.SetLabel(qhValueLabel, strVal);
				return;
			}
			qhValueLabel.text = string.Empty;
			return;
		}
		else
		{
			qhValueLabel.text = string.Empty;
		}
	}

	/// <summary>
	/// Fills the grid for a WarPet equip. Its StrengthenLevel drives the bonus, and attributes map
	/// one-to-one onto children as in the ShenShou path.
	/// </summary>
	public void InitWarPetEquipBaseAttr(WELTATROWarPetEquipData vEquipItem)
	{
		this.m_Line.SetActive(true);
		this.BaseDataPanelHeight = 28;
		this.BaseCombatPower = 0f;
		this.AddCombatPower = 0f;
		int strengthenLevel = -1;
		if (vEquipItem == null)
		{
			return;
		}
		strengthenLevel = vEquipItem.StrengthenLevel;
		Tab_WarPetEquip equipTab = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(vEquipItem.TabId);
		if (equipTab == null)
		{
			return;
		}
		for (int i = 0; i < this.m_GridTr.childCount; i++)
		{
			int attrID = -1;
			int attrValue = -1;
			if (i < equipTab.AttrIdList.Count)
			{
				attrID = equipTab.AttrIdList[i];
				attrValue = equipTab.AttrValueList[i];
				this.SetWarPetEquipBaseAttr(this.m_GridTr.GetChild(i).gameObject, attrID, attrValue, equipTab.Component, strengthenLevel);
			}
			else
			{
				this.m_GridTr.GetChild(i).gameObject.SetActive(false);
			}
		}
		this.BaseDataPanelHeight -= 7;
		this.BaseDataPanelHeight += 10;
		this.m_Line.transform.localPosition = new Vector3(0f, (float)(-(float)this.BaseDataPanelHeight), 0f);
		this.m_HideLine.transform.localPosition = new Vector3(0f, (float)(-(float)this.BaseDataPanelHeight), 0f);
	}

	/// <summary>
	/// Preview for a Tab_WarPetEquip row. It starts the height at 40, passes level 0 so no bonus
	/// shows, and hides the line in the HeCheng UI.
	/// </summary>
	public void InitWarPetEquipBaseAttr_Preview(Tab_WarPetEquip vShenShouTab, bool isHeChengUI = false)
	{
		if (vShenShouTab == null)
		{
			return;
		}
		this.m_isHeChengUI = isHeChengUI;
		this.BaseDataPanelHeight = 40;
		this.BaseCombatPower = 0f;
		this.AddCombatPower = 0f;
		this.m_Line.SetActive(true);
		for (int i = 0; i < this.m_GridTr.childCount; i++)
		{
			int attrID = -1;
			int attrValue = -1;
			if (i < vShenShouTab.AttrIdList.Count)
			{
				attrID = vShenShouTab.AttrIdList[i];
				attrValue = vShenShouTab.AttrValueList[i];
				this.SetWarPetEquipBaseAttr(this.m_GridTr.GetChild(i).gameObject, attrID, attrValue, vShenShouTab.Component, 0);
			}
			else
			{
				this.m_GridTr.GetChild(i).gameObject.SetActive(false);
			}
		}
		this.BaseDataPanelHeight -= 7;
		this.BaseDataPanelHeight += 10;
		this.m_Line.transform.localPosition = new Vector3(0f, (float)(-(float)this.BaseDataPanelHeight), 0f);
		this.m_HideLine.transform.localPosition = new Vector3(0f, (float)(-(float)this.BaseDataPanelHeight), 0f);
		if (this.m_isHeChengUI)
		{
			this.m_Line.SetActive(false);
		}
	}

	/// <summary>
	/// Fills one WarPet row like the ShenShou row, but it scans the whole level-up AttrIdList,
	/// reading values from AttrValList. It stops at the first match, so a duplicate id is counted
	/// only once.
	/// </summary>
	private void SetWarPetEquipBaseAttr(GameObject vBaseObj, int nId, int nValue, int nComponent, int nQHLvl)
	{
		if (nId < 0)
		{
			vBaseObj.SetActive(false);
			return;
		}
		vBaseObj.SetActive(true);
		this.BaseDataPanelHeight += 25;
		UILabel nameLabel = vBaseObj.GetComponent<UILabel>();
		UILabel baseValueLabel = vBaseObj.transform.Find("BaseValue").GetComponent<UILabel>();
		UILabel qhValueLabel = vBaseObj.transform.Find("QHValue").GetComponent<UILabel>();
		int sDictionary = nId;
		if (nId == 78)
		{
			UIManager.SetLabel(nameLabel, StrDictionary.GetClientDictionaryString(sDictionary, Array.Empty<object>()));
			baseValueLabel.text = string.Empty;
		}
		else
		{
			UIManager.SetLabel(nameLabel, StrDictionary.GetClientDictionaryString(sDictionary, Array.Empty<object>()) + "：");
			UIManager.SetLabel(baseValueLabel, "+" + UIManager.GetAttrValueTxt(nValue, (EPropertyType)nId, 0));
		}
		this.BaseCombatPower += MyUtility.CalcCombatPowerByAdd(nValue, nId);
		if (nQHLvl <= 0)
		{
			qhValueLabel.text = string.Empty;
			return;
		}
		Tab_WarPetEquipLevelUp levelUpTab = DataInstance<Tab_WarPetEquipLevelUp>.Instance.GetDataById(nComponent * 1000 + nQHLvl);
		if (levelUpTab != null)
		{
			bool found = false;
			for (int i = 0; i < levelUpTab.AttrIdList.Count; i++)
			{
				if (nId == levelUpTab.AttrIdList[i])
				{
					string valueText = levelUpTab.AttrValList[i].ToString();
					this.AddCombatPower += MyUtility.CalcCombatPowerByAdd(levelUpTab.AttrValList[i], nId);
					StringBuilder stringBuilder = MyStrBuilder.Get();
					stringBuilder.Append("[");
					stringBuilder.Append(DataInstance<Tab_StrDictionary>.Instance.GetDataById(3737).StrDictionary.Substring(0, 6));
					stringBuilder.Append("]");
					stringBuilder.Append(StrDictionary.GetClientDictionaryString(1662179, Array.Empty<object>()));
					stringBuilder.Append(valueText);
					stringBuilder.Append(")");
					string strVal = stringBuilder.ToString();
					MyStrBuilder.Recycle(stringBuilder);
					UIManager.SetLabel(qhValueLabel, strVal);
					found = true;
					break;
				}
			}
			if (!found)
			{
				qhValueLabel.text = string.Empty;
				return;
			}
		}
		else
		{
			qhValueLabel.text = string.Empty;
		}
	}

	/// <summary>
	/// Fills up to six rows for a general CItem equip from Attribute0 through Attribute5 of its
	/// attribute table; children past index 5 get id -1 and are hidden. vEquip and its
	/// GetEquipAttrTab are used without a null check. When isHeChengUI is true, the line is hidden
	/// at the start.
	/// </summary>
	public void Init(CItem vEquip, bool bIsOther, bool bIsEnd, ShowItem nOtherEquip, bool isHeChengUI = false)
	{
		this.m_isHeChengUI = isHeChengUI;
		this.m_Line.SetActive(!this.m_isHeChengUI);
		this.BaseDataPanelHeight = 28;
		this.BaseCombatPower = 0f;
		this.AddCombatPower = 0f;
		// The strengthen level comes from one of three sources. For another player's item it is
		// the ShowItem's EquipQHLevel, and for component -1 it is always 0. Otherwise it is the
		// player's level for that component, but only if this exact Guid is in the equip pack; any
		// other copy shows no bonus.
		int strengthenLevel = 0;
		int equipComponent = vEquip.GetEquipAttrTab.Component;
		if (bIsOther)
		{
			strengthenLevel = nOtherEquip.EquipQHLevel;
		}
		else if (equipComponent == -1)
		{
			strengthenLevel = 0;
		}
		else
		{
			bool isEquipped = false;
			List<CItem> equipList = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
			for (int i = 0; i < equipList.Count; i++)
			{
				if (equipList[i].ItemGuid == vEquip.ItemGuid)
				{
					isEquipped = true;
					break;
				}
			}
			if (isEquipped)
			{
				// EquipStrengthenLvl is indexed by component, so the component must be within its
				// bounds.
				strengthenLevel = GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[equipComponent];
			}
		}
		for (int j = 0; j < this.m_GridTr.childCount; j++)
		{
			int id = -1;
			int value = -1;
			switch (j)
			{
			case 0:
				id = vEquip.GetEquipAttrTab.Attribute0ID;
				value = vEquip.GetEquipAttrTab.Attribute0Value;
				break;
			case 1:
				id = vEquip.GetEquipAttrTab.Attribute1ID;
				value = vEquip.GetEquipAttrTab.Attribute1Value;
				break;
			case 2:
				id = vEquip.GetEquipAttrTab.Attribute2ID;
				value = vEquip.GetEquipAttrTab.Attribute2Value;
				break;
			case 3:
				id = vEquip.GetEquipAttrTab.Attribute3ID;
				value = vEquip.GetEquipAttrTab.Attribute3Value;
				break;
			case 4:
				id = vEquip.GetEquipAttrTab.Attribute4ID;
				value = vEquip.GetEquipAttrTab.Attribute4Value;
				break;
			case 5:
				id = vEquip.GetEquipAttrTab.Attribute5ID;
				value = vEquip.GetEquipAttrTab.Attribute5Value;
				break;
			}
			this.SetBaseData(this.m_GridTr.GetChild(j).gameObject, id, value, strengthenLevel, equipComponent);
		}
		this.BaseDataPanelHeight -= 7;
		this.BaseDataPanelHeight += 10;
		this.m_Line.transform.localPosition = new Vector3(0f, (float)(-(float)this.BaseDataPanelHeight), 0f);
		this.m_HideLine.transform.localPosition = new Vector3(0f, (float)(-(float)this.BaseDataPanelHeight), 0f);
	}

	/// <summary>
	/// Fills one general-equip row. When component 10 is paired with id 53 or 39, or component 8 or
	/// 9 with id 47, the name and value labels are colored with "F93F4C". Other rows keep whatever
	/// color their labels already had.
	/// </summary>
	private void SetBaseData(GameObject vBaseObj, int nId, int nValue, int nQHLvl, int nComponent)
	{
		if (nId < 0)
		{
			vBaseObj.SetActive(false);
			return;
		}
		vBaseObj.SetActive(true);
		this.BaseDataPanelHeight += 25;
		UILabel nameLabel = vBaseObj.GetComponent<UILabel>();
		UILabel baseValueLabel = vBaseObj.transform.Find("BaseValue").GetComponent<UILabel>();
		UILabel qhValueLabel = vBaseObj.transform.Find("QHValue").GetComponent<UILabel>();
		if (nComponent == 10 && (nId == 53 || nId == 39))
		{
			nameLabel.color = Utils.GetColorByString("F93F4C", false, 1);
			baseValueLabel.color = Utils.GetColorByString("F93F4C", false, 1);
		}
		if ((nComponent == 8 || nComponent == 9) && nId == 47)
		{
			nameLabel.color = Utils.GetColorByString("F93F4C", false, 1);
			baseValueLabel.color = Utils.GetColorByString("F93F4C", false, 1);
		}
		int sDictionary = nId;
		if (nId == 78)
		{
			UIManager.SetLabel(nameLabel, StrDictionary.GetClientDictionaryString(sDictionary, Array.Empty<object>()));
			baseValueLabel.text = string.Empty;
		}
		else
		{
			UIManager.SetLabel(nameLabel, StrDictionary.GetClientDictionaryString(sDictionary, Array.Empty<object>()) + "：");
			UIManager.SetLabel(baseValueLabel, "+" + UIManager.GetAttrValueTxt(nValue, (EPropertyType)nId, 0));
		}
		this.BaseCombatPower += MyUtility.CalcCombatPowerByAdd(nValue, nId);
		// Component 10 never shows a strengthen bonus. This check comes after the BaseCombatPower
		// line, so its base power is still counted.
		if (nComponent == 10)
		{
			qhValueLabel.text = string.Empty;
			return;
		}
		if (nQHLvl <= 0)
		{
			qhValueLabel.text = string.Empty;
			return;
		}
		// In an auction tip that is not comparing the player's own gear, this clears QHValue and
		// returns before any bonus text is written.
		if (GameManager.gameManager.PlayerDataPool.IsAuctionTip && !GameManager.gameManager.PlayerDataPool.IsComareSelf)
		{
			qhValueLabel.text = string.Empty;
			return;
		}
		// Uses the same component*1000+level key as the other level-up tables; for example,
		// component 8 at level 5 reads row 8005.
		Tab_EquipSlotStrengthen strengthenTab = DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(nComponent * 1000 + nQHLvl);
		if (strengthenTab != null)
		{
			for (int i = 0; i < strengthenTab.AttrIDList.Count; i++)
			{
				strengthenTab.AttrValueList[i].ToString();
				int attrId = strengthenTab.AttrIDList[i];
				// A -1 directly after an entry 30 is read as id 2, pairing it with the 30 before
				// it. Any other -1 clears the label and moves on. An AttrIDList that starts with
				// -1 would read index -1 and throw.
				if (attrId == -1)
				{
					if (strengthenTab.AttrIDList[i - 1] == 30)
					{
						attrId = 2;
						strengthenTab.AttrValueList[i - 1].ToString();
					}
					else
					{
						qhValueLabel.text = string.Empty;
						continue;
					}
				}
				// An entry 30 matches a row with id 1 by turning attrId into 1. For a row with id
				// 2 it stays 30, so id 2 is matched only by the -1 that follows. Example:
				// AttrIDList [30, -1] with row id 2: at i=0, 30 misses; at i=1 the -1 becomes 2
				// and AttrValueList[1] is shown.
				if (attrId == 30)
				{
					if (nId == 2)
					{
						nId = 2;
					}
					else if (nId == 1)
					{
						attrId = 1;
					}
				}
				// Maps some row ids onto the ids used by the strengthen table: 80→0, 81→31, 84→6
				// and 87→5, while 82 and 83 stay unchanged. nId keeps the mapped value for later
				// iterations and for the combat-power call.
				switch (nId)
				{
				case 80:
					nId = 0;
					break;
				case 81:
					nId = 31;
					break;
				case 82:
					break;
				case 83:
					break;
				case 84:
					nId = 6;
					break;
				case 87:
					nId = 5;
					break;
				}
				// The first match wins. It adds the power, writes the bracketed bonus formatted by
				// GetTeQuanAttrValue with the QiangHua tag, and returns. If nothing matches, the
				// label is cleared after the loop.
				if (nId == attrId)
				{
					this.AddCombatPower += MyUtility.CalcCombatPowerByAdd(strengthenTab.AttrValueList[i], nId);
					StringBuilder stringBuilder = MyStrBuilder.Get();
					stringBuilder.Append("[");
					stringBuilder.Append(DataInstance<Tab_StrDictionary>.Instance.GetDataById(3737).StrDictionary.Substring(0, 6));
					stringBuilder.Append("]");
					stringBuilder.Append(StrDictionary.GetClientDictionaryString(1662179, Array.Empty<object>()));
					stringBuilder.Append(Utils.GetTeQuanAttrValue((EPropertyType)attrId, strengthenTab.AttrValueList[i], EPrivilegeTagType.QiangHua));
					stringBuilder.Append(")");
					string strVal = stringBuilder.ToString();
					MyStrBuilder.Recycle(stringBuilder);
					UIManager.SetLabel(qhValueLabel, strVal);
					return;
				}
			}
			qhValueLabel.text = string.Empty;
			return;
		}
		qhValueLabel.text = string.Empty;
	}

	/// <summary>
	/// Hides only m_Line; m_HideLine is not changed.
	/// </summary>
	public void HideLine()
	{
		this.m_Line.SetActive(false);
	}

	/// <summary>
	/// Fills the grid for a GuShen item from Tab_OldGodItemBase. The height starts at 40 with no
	/// final net-3 adjustment, and only m_Line is moved and then always shown. A missing table row
	/// returns after the reset with the rows untouched.
	/// </summary>
	public void InitGuShenBaseAttr(int nItemId, long nItemGuid, bool nIsBaseAttr, bool nIsEquip = true)
	{
		this.BaseCombatPower = 0f;
		this.AddCombatPower = 0f;
		this.BaseDataPanelHeight = 40;
		Tab_OldGodItemBase itemBase = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(nItemId);
		if (itemBase == null)
		{
			return;
		}
		_ = GameManager.gameManager.PlayerDataPool.GuShenData;
		for (int i = 0; i < this.m_Grid.transform.childCount; i++)
		{
			if (i < itemBase.BaseAttrIdList.Count)
			{
				this.SetGuShenBaseAttr(this.m_Grid.transform.GetChild(i).gameObject, i, itemBase, nIsEquip, nItemGuid);
			}
			else
			{
				this.m_Grid.transform.GetChild(i).gameObject.SetActive(false);
			}
		}
		this.m_Line.transform.localPosition = new Vector3(0f, (float)(-(float)this.BaseDataPanelHeight), 0f);
		this.m_Line.SetActive(true);
	}

	/// <summary>
	/// Hides the row first, so a negative id leaves it hidden. For an equipped item, the level-up
	/// row comes from GuShenData.GetLevelUpIdByBaseConfig, and the last matching entry's value is
	/// used. Only a positive value writes the bonus, through dictionary entry 410043. The bonus is
	/// not added to AddCombatPower; only the base value counts toward BaseCombatPower.
	/// </summary>
	private void SetGuShenBaseAttr(GameObject vBaseObj, int nIndex, Tab_OldGodItemBase vData, bool isEquip, long nGuid)
	{
		vBaseObj.SetActive(false);
		int attrId = vData.BaseAttrIdList[nIndex];
		int attrValue = vData.BaseAttrValueList[nIndex];
		if (attrId < 0)
		{
			return;
		}
		vBaseObj.SetActive(true);
		this.BaseDataPanelHeight += 25;
		UILabel nameLabel = vBaseObj.GetComponent<UILabel>();
		UILabel baseValueLabel = vBaseObj.transform.Find("BaseValue").GetComponent<UILabel>();
		UILabel qhValueLabel = vBaseObj.transform.Find("QHValue").GetComponent<UILabel>();
		qhValueLabel.text = string.Empty;
		UIManager.SetLabel(nameLabel, StrDictionary.GetClientDictionaryString(attrId, Array.Empty<object>()) + "：");
		UIManager.SetLabel(baseValueLabel, "+" + UIManager.GetAttrValueTxt(attrValue, (EPropertyType)attrId, 0));
		if (isEquip)
		{
			int levelUpId = GameManager.gameManager.PlayerDataPool.GuShenData.GetLevelUpIdByBaseConfig(vData);
			Tab_OldGodItemLevelUp levelUpTab = DataInstance<Tab_OldGodItemLevelUp>.Instance.GetDataById(levelUpId);
			if (levelUpTab != null)
			{
				int levelUpValue = 0;
				if (levelUpTab.BaseAttrIdList.Contains(attrId))
				{
					for (int i = 0; i < levelUpTab.BaseAttrIdList.Count; i++)
					{
						if (levelUpTab.BaseAttrIdList[i] == attrId)
						{
							levelUpValue = levelUpTab.BaseAttrValueList[i];
						}
					}
				}
				if (levelUpValue > 0)
				{
					string attrValueTxt = UIManager.GetAttrValueTxt(levelUpValue, (EPropertyType)attrId, 0);
					UIManager.SetLabel(qhValueLabel, StrDictionary.GetClientDictionaryString(410043, new object[]
					{
						attrValueTxt
					}));
				}
			}
		}
		this.BaseCombatPower += MyUtility.CalcCombatPowerByAdd(attrValue, attrId);
	}

	/// <summary>
	/// Fills the grid for a GuShen diamond from Tab_OldGodDiamondBase, with base values only: no
	/// bonus text and no AddCombatPower. The height starts at 40, and the line is positioned at its
	/// negative and then hidden.
	/// </summary>
	public void InitGuShenDiamondBaseAttr(int nItemId, bool nIsBaseAttr = true, bool nIsEquip = false)
	{
		this.BaseCombatPower = 0f;
		this.AddCombatPower = 0f;
		this.BaseDataPanelHeight = 40;
		Tab_OldGodDiamondBase diamondBase = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(nItemId);
		if (diamondBase == null)
		{
			return;
		}
		_ = GameManager.gameManager.PlayerDataPool.GuShenData;
		for (int i = 0; i < this.m_Grid.transform.childCount; i++)
		{
			if (i < diamondBase.BaseAttrIdList.Count)
			{
				this.SetGuShenDiamondBaseAttr(this.m_Grid.transform.GetChild(i).gameObject, i, diamondBase, nIsEquip);
			}
			else
			{
				this.m_Grid.transform.GetChild(i).gameObject.SetActive(false);
			}
		}
		this.m_Line.transform.localPosition = new Vector3(0f, (float)(-(float)this.BaseDataPanelHeight), 0f);
		this.m_Line.SetActive(false);
	}

	/// <summary>
	/// Always clears QHValue, so a reused row loses any earlier bonus text, and shows only the base
	/// name and value.
	/// </summary>
	private void SetGuShenDiamondBaseAttr(GameObject vBaseObj, int nIndex, Tab_OldGodDiamondBase vData, bool isEquip)
	{
		vBaseObj.SetActive(false);
		int attrId = vData.BaseAttrIdList[nIndex];
		int attrValue = vData.BaseAttrValueList[nIndex];
		if (attrId < 0)
		{
			return;
		}
		vBaseObj.SetActive(true);
		vBaseObj.SetActive(true);
		this.BaseDataPanelHeight += 25;
		UILabel nameLabel = vBaseObj.GetComponent<UILabel>();
		UILabel baseValueLabel = vBaseObj.transform.Find("BaseValue").GetComponent<UILabel>();
		vBaseObj.transform.Find("QHValue").GetComponent<UILabel>().text = string.Empty;
		UIManager.SetLabel(nameLabel, StrDictionary.GetClientDictionaryString(attrId, Array.Empty<object>()) + "：");
		UIManager.SetLabel(baseValueLabel, "+" + UIManager.GetAttrValueTxt(attrValue, (EPropertyType)attrId, 0));
		this.BaseCombatPower += MyUtility.CalcCombatPowerByAdd(attrValue, attrId);
	}

	/// <summary>
	/// Line moved to minus the final height; HideLine, the HeCheng flag and the diamond path turn
	/// it off.
	/// </summary>
	private GameObject m_Line;

	/// <summary>
	/// Grid whose children are the attribute rows, filled in child order.
	/// </summary>
	private GameObject m_Grid;

	/// <summary>
	/// Cached grid transform used by most Init methods; the GuShen methods read m_Grid.transform,
	/// which is the same object.
	/// </summary>
	private Transform m_GridTr;

	/// <summary>
	/// Moved together with m_Line by most Init methods, but its active state is never changed here.
	/// </summary>
	private GameObject m_HideLine;

	private AttributeList attriList;

	/// <summary>
	/// Set by Init and the three preview methods; when true, the line is hidden.
	/// </summary>
	private bool m_isHeChengUI;
}
