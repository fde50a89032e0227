/*
 * Fills up to ten attribute rows of a JieYuan tip and totals a combat power and a height.
 * InitJieYuanBaseAttr resets the two totals and calls SetBaseAttr. SetBaseAttr collects the
 * non-empty base attributes, then the special ones, shows one row per attribute and hides the
 * remaining rows. Each row's bonus text comes from a level table row chosen by component and
 * strengthen level. BaseAttrHeight and BaseCombatPower hold the totals after the call.
 */
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;

public class JieYuanBaseAttrTip : ComponentBase
{
	/// <summary>
	/// Rows are found by path once and cached. Attributes beyond the tenth get no row.
	/// </summary>
	private List<GameObject> m_AttrList;

	public int BaseAttrHeight;

	public float BaseCombatPower;

	private void InitAttr()
	{
		// Each of the ten child paths must exist under this transform for the list to be built.
		if (m_AttrList == null || m_AttrList.Count <= 0)
		{
			m_AttrList = new List<GameObject>();
			m_AttrList.Add(transform.Find("AttrList/BaseAttr_0").gameObject);
			m_AttrList.Add(transform.Find("AttrList/BaseAttr_1").gameObject);
			m_AttrList.Add(transform.Find("AttrList/BaseAttr_2").gameObject);
			m_AttrList.Add(transform.Find("AttrList/BaseAttr_3").gameObject);
			m_AttrList.Add(transform.Find("AttrList/BaseAttr_4").gameObject);
			m_AttrList.Add(transform.Find("AttrList/BaseAttr_5").gameObject);
			m_AttrList.Add(transform.Find("AttrList/BaseAttr_6").gameObject);
			m_AttrList.Add(transform.Find("AttrList/BaseAttr_7").gameObject);
			m_AttrList.Add(transform.Find("AttrList/BaseAttr_8").gameObject);
			m_AttrList.Add(transform.Find("AttrList/BaseAttr_9").gameObject);
		}
	}

	public void InitJieYuanBaseAttr(Tab_JieYuanBase vData, WELTATROJieYuanItemUnit vEquip, bool bIsCompare = false)
	{
		InitAttr();
		BaseCombatPower = 0f;
		// Height starts at 40 and each shown row adds 25, so 3 attributes give 40 + 75 = 115.
		BaseAttrHeight = 40;
		SetBaseAttr(vData, vEquip, bIsCompare);
	}

	/// <summary>
	/// When called directly, this adds to the current totals without resetting them and expects
	/// InitAttr to have filled the row list.
	/// </summary>
	public void SetBaseAttr(Tab_JieYuanBase vData, WELTATROJieYuanItemUnit vEquip, bool bIsCompare)
	{
		int strengthenLevel = 0;
		// The strengthen level is read only when an equip unit is given. It is forced to 0 for a
		// compare tip, so a comparison shows the unstrengthened level.
		if (vEquip != null)
		{
			strengthenLevel = GameManager.gameManager.PlayerDataPool.JieYuanData.GetJieYuanStrengthenLevel(vData.Component);
		}
		if (bIsCompare)
		{
			strengthenLevel = 0;
		}
		// The level row id packs component and level: component 3 at level 5 gives 3005. If no
		// such row exists, nothing is written and the rows keep their previous state.
		Tab_JieYuanLevelUp dataById = DataInstance<Tab_JieYuanLevelUp>.Instance.GetDataById(vData.Component * 1000 + strengthenLevel);
		if (dataById == null)
		{
			return;
		}
		// The id and value lists stay parallel. Each table's value list is read at the same index
		// as its id list, so the paired lists must have equal length.
		List<int> attrIds = new List<int>();
		List<int> attrValues = new List<int>();
		int baseAttrCount = 0;
		// An id of -1 marks an empty slot and is skipped. Base attributes go first, and baseAttrCount
		// counts them, so rows 0 to baseAttrCount-1 are base and the rest are special.
		for (int i = 0; i < vData.BaseAttrIdList.Count; i++)
		{
			if (vData.BaseAttrIdList[i] != -1)
			{
				attrIds.Add(vData.BaseAttrIdList[i]);
				attrValues.Add(vData.BaseAttrValueList[i]);
				baseAttrCount++;
			}
		}
		for (int j = 0; j < vData.SpecialAttrIdList.Count; j++)
		{
			if (vData.SpecialAttrIdList[j] != -1)
			{
				attrIds.Add(vData.SpecialAttrIdList[j]);
				attrValues.Add(vData.SpecialAttrValueList[j]);
			}
		}
		for (int k = 0; k < m_AttrList.Count; k++)
		{
			GameObject gameObject = m_AttrList[k];
			bool active = true;
			if (k < attrIds.Count)
			{
				BaseAttrHeight += 25;
				UILabel nameLabel = gameObject.transform.Find("AttrName").GetComponent<UILabel>();
				UILabel addValueLabel = gameObject.transform.Find("AddValue").GetComponent<UILabel>();
				int attrId = attrIds[k];
				int attrValue = attrValues[k];
				// A base row reads its bonus at the same index k in the level table, which must
				// have at least baseAttrCount entries. The bonus shows only when the ids match and the
				// level is above 0.
				if (k < baseAttrCount)
				{
					int levelAttrId = dataById.AttrIdList[k];
					int levelAttrValue = dataById.AttrValueList[k];
					StringBuilder stringBuilder = MyStrBuilder.Get();
					stringBuilder.Append(StrDictionary.GetClientDictionaryString(attrId));
					stringBuilder.Append("[5FFFB9FF]+");
					stringBuilder.Append(UIManager.GetAttrValueTxt(attrValue, (EPropertyType)attrId));
					string labelText = stringBuilder.ToString();
					MyStrBuilder.Recycle(stringBuilder);
					nameLabel.text = labelText;
					// Only base rows add combat power; special rows show text but add nothing.
					BaseCombatPower += MyUtility.CalcCombatPowerByAdd(attrValue, attrId);
					if (attrId == levelAttrId)
					{
						if (strengthenLevel > 0)
						{
							StringBuilder stringBuilder2 = MyStrBuilder.Get();
							// The prefix text comes from the client dictionary, and the closing
							// parenthesis is appended here.
							stringBuilder2.Append(StrDictionary.GetClientDictionaryString(1662179));
							stringBuilder2.Append(UIManager.GetAttrValueTxt(levelAttrValue, (EPropertyType)levelAttrId));
							stringBuilder2.Append(")");
							labelText = stringBuilder2.ToString();
							MyStrBuilder.Recycle(stringBuilder2);
							addValueLabel.text = labelText;
						}
						else
						{
							addValueLabel.text = string.Empty;
						}
					}
					else
					{
						addValueLabel.text = string.Empty;
					}
				}
				else
				{
					StringBuilder stringBuilder3 = MyStrBuilder.Get();
					stringBuilder3.Append(StrDictionary.GetClientDictionaryString(attrId));
					stringBuilder3.Append("[5FFFB9FF]+");
					stringBuilder3.Append(UIManager.GetAttrValueTxt(attrValue, (EPropertyType)attrId));
					string labelText = stringBuilder3.ToString();
					MyStrBuilder.Recycle(stringBuilder3);
					nameLabel.text = labelText;
					int matchedAttrId = -1;
					int matchedAttrValue = -1;
					// A special row searches the whole level table for its id instead of using its
					// index, and the first match wins.
					for (int l = 0; l < dataById.AttrIdList.Count; l++)
					{
						if (attrId == dataById.AttrIdList[l])
						{
							matchedAttrId = dataById.AttrIdList[l];
							matchedAttrValue = dataById.AttrValueList[l];
							if (strengthenLevel > 0 && matchedAttrValue > 0)
							{
								StringBuilder stringBuilder4 = MyStrBuilder.Get();
								stringBuilder4.Append(StrDictionary.GetClientDictionaryString(1662179));
								stringBuilder4.Append(UIManager.GetAttrValueTxt(matchedAttrValue, (EPropertyType)matchedAttrId));
								stringBuilder4.Append(")");
								labelText = stringBuilder4.ToString();
								MyStrBuilder.Recycle(stringBuilder4);
								addValueLabel.text = labelText;
							}
							else
							{
								addValueLabel.text = string.Empty;
							}
							break;
						}
					}
					if (matchedAttrId == -1)
					{
						addValueLabel.text = string.Empty;
					}
				}
			}
			else
			{
				active = false;
			}
			// Rows past the attribute count are hidden, so a shorter item reuses the same rows
			// without leftover text.
			UIChecker.SetActive(gameObject, active);
		}
	}
}
