using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;

public class JieYuanBaseAttrTip : ComponentBase
{
	/// <summary>
	/// Ten fixed rows. Attributes past the tenth are not shown.
	/// </summary>
	private List<GameObject> m_AttrList;

	public int BaseAttrHeight;

	public float BaseCombatPower;

	private void InitAttr()
	{
		// Built once. The prefab must contain AttrList/BaseAttr_0 to BaseAttr_9, or Find returns
		// null and .gameObject throws.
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
		// The base height is 40 and each shown row adds 25. For example, 3 attributes give 40 + 75
		// = 115.
		BaseAttrHeight = 40;
		SetBaseAttr(vData, vEquip, bIsCompare);
	}

	public void SetBaseAttr(Tab_JieYuanBase vData, WELTATROJieYuanItemUnit vEquip, bool bIsCompare)
	{
		int num = 0;
		if (vEquip != null)
		{
			num = GameManager.gameManager.PlayerDataPool.JieYuanData.GetJieYuanStrengthenLevel(vData.Component);
		}
		if (bIsCompare)
		{
			// The compare view always shows level 0 bonuses.
			num = 0;
		}
		// The key is Component * 1000 + level, so Component 2 at level 15 gives 2015. A missing
		// row returns early, leaving the rows as they were and BaseCombatPower at 0.
		Tab_JieYuanLevelUp dataById = DataInstance<Tab_JieYuanLevelUp>.Instance.GetDataById(vData.Component * 1000 + num);
		if (dataById == null)
		{
			return;
		}
		List<int> list = new List<int>();
		List<int> list2 = new List<int>();
		int num2 = 0;
		// An id of -1 marks an empty slot and is skipped. Base attributes go first, and num2
		// counts them, so rows 0 to num2-1 are base and the rest are special.
		for (int i = 0; i < vData.BaseAttrIdList.Count; i++)
		{
			if (vData.BaseAttrIdList[i] != -1)
			{
				list.Add(vData.BaseAttrIdList[i]);
				list2.Add(vData.BaseAttrValueList[i]);
				num2++;
			}
		}
		for (int j = 0; j < vData.SpecialAttrIdList.Count; j++)
		{
			if (vData.SpecialAttrIdList[j] != -1)
			{
				list.Add(vData.SpecialAttrIdList[j]);
				list2.Add(vData.SpecialAttrValueList[j]);
			}
		}
		for (int k = 0; k < m_AttrList.Count; k++)
		{
			GameObject gameObject = m_AttrList[k];
			bool active = true;
			if (k < list.Count)
			{
				BaseAttrHeight += 25;
				UILabel component = gameObject.transform.Find("AttrName").GetComponent<UILabel>();
				UILabel component2 = gameObject.transform.Find("AddValue").GetComponent<UILabel>();
				int num3 = list[k];
				int num4 = list2[k];
				// A base row reads its bonus at the same index k in the level table, which must
				// have at least num2 entries. The bonus shows only when the ids match and the
				// level is above 0.
				if (k < num2)
				{
					int num5 = dataById.AttrIdList[k];
					int num6 = dataById.AttrValueList[k];
					StringBuilder stringBuilder = MyStrBuilder.Get();
					stringBuilder.Append(StrDictionary.GetClientDictionaryString(num3));
					stringBuilder.Append("[5FFFB9FF]+");
					stringBuilder.Append(UIManager.GetAttrValueTxt(num4, (EPropertyType)num3));
					string text = stringBuilder.ToString();
					MyStrBuilder.Recycle(stringBuilder);
					component.text = text;
					// Only base attributes add to BaseCombatPower. Special attributes never do.
					BaseCombatPower += MyUtility.CalcCombatPowerByAdd(num4, num3);
					if (num3 == num5)
					{
						if (num > 0)
						{
							StringBuilder stringBuilder2 = MyStrBuilder.Get();
							stringBuilder2.Append(StrDictionary.GetClientDictionaryString(1662179));
							stringBuilder2.Append(UIManager.GetAttrValueTxt(num6, (EPropertyType)num5));
							stringBuilder2.Append(")");
							text = stringBuilder2.ToString();
							MyStrBuilder.Recycle(stringBuilder2);
							component2.text = text;
						}
						else
						{
							component2.text = string.Empty;
						}
					}
					else
					{
						component2.text = string.Empty;
					}
				}
				else
				{
					StringBuilder stringBuilder3 = MyStrBuilder.Get();
					stringBuilder3.Append(StrDictionary.GetClientDictionaryString(num3));
					stringBuilder3.Append("[5FFFB9FF]+");
					stringBuilder3.Append(UIManager.GetAttrValueTxt(num4, (EPropertyType)num3));
					string text = stringBuilder3.ToString();
					MyStrBuilder.Recycle(stringBuilder3);
					component.text = text;
					int num7 = -1;
					int num8 = -1;
					// A special row searches the level table for its id, and the first match wins.
					// The bonus shows only when the level and the bonus are both above 0.
					for (int l = 0; l < dataById.AttrIdList.Count; l++)
					{
						if (num3 == dataById.AttrIdList[l])
						{
							num7 = dataById.AttrIdList[l];
							num8 = dataById.AttrValueList[l];
							if (num > 0 && num8 > 0)
							{
								StringBuilder stringBuilder4 = MyStrBuilder.Get();
								stringBuilder4.Append(StrDictionary.GetClientDictionaryString(1662179));
								stringBuilder4.Append(UIManager.GetAttrValueTxt(num8, (EPropertyType)num7));
								stringBuilder4.Append(")");
								text = stringBuilder4.ToString();
								MyStrBuilder.Recycle(stringBuilder4);
								component2.text = text;
							}
							else
							{
								component2.text = string.Empty;
							}
							break;
						}
					}
					// With no match, clear the bonus text so a reused row does not keep old text.
					if (num7 == -1)
					{
						component2.text = string.Empty;
					}
				}
			}
			else
			{
				active = false;
			}
			// Rows past the attribute count are hidden.
			UIChecker.SetActive(gameObject, active);
		}
	}
}
