/*
 * Shows a player's equipment history for past seasons: a season list on the left, six equipped
 * slots plus a core slot, summed attribute totals, a bag popup for filling an empty slot, and a
 * checkbox that sends an activation request. Awake builds the lists, binds the prefab objects and
 * registers the event handlers, and InitSeasonList then fills the season grid and calls
 * SetLeftTag. SetLeftTag and the event handlers re-run the same refresh chain: slots, then
 * attributes, then checkbox. Every view reads the shared m_selectedSeasonId. The current season is
 * always drawn as empty, with no attributes, no checkbox and no clickable slots.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class ZhanJiaHistroyPanel : ComponentBase
{
	/// <summary>
	/// The lists must exist before InitBind fills them. OnEnable is called directly so the event
	/// handlers are registered once setup finishes.
	/// </summary>
	public override void Awake()
	{
		if (this.itemRoot01 == null)
		{
			this.itemRoot01 = UIManager.CreateEmptyNode(base.gameObject);
		}
		// Slot i holds component i + 2, so the six slots cover components 2 to 7. Component 1 is
		// the separate core slot.
		this.EquipedList = new ZhanJiaItemCtrl[6];
		this.BagList = new List<WELTATROShenWangEquip>();
		this.attrList = new List<Transform>();
		this.InitBind();
		this.OnEnable();
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ZhanJiaHistroyLeftSelect, new Action<int>(this.SetLeftTag));
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ZhanJiaActive, new Action<int>(this.UpdateActiveInfo));
		CEventManager.Instance.RegisterEvent<bool, long>(EEventType.Event_EquipZhanJiaItem, new Action<bool, long>(this.OnEquipedOrUnEquiped));
	}

	/// <summary>
	/// Each new delegate has the same target and method as the one registered in OnEnable, and C#
	/// delegates with the same target and method compare equal.
	/// </summary>
	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ZhanJiaHistroyLeftSelect, new Action<int>(this.SetLeftTag));
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ZhanJiaActive, new Action<int>(this.UpdateActiveInfo));
		CEventManager.Instance.UnRegisterEvent<bool, long>(EEventType.Event_EquipZhanJiaItem, new Action<bool, long>(this.OnEquipedOrUnEquiped));
	}

	/// <summary>
	/// Removes the event handlers so a destroyed panel no longer receives callbacks.
	/// </summary>
	public override void OnDestroy()
	{
		this.OnDisable();
	}

	/// <summary>
	/// Reads the player data pool on every access, so each refresh sees the latest server data.
	/// </summary>
	private ZhanJiaData ZhanJiaData
	{
		get
		{
			return GameManager.gameManager.PlayerDataPool.ZhanJiaData;
		}
	}

	/// <summary>
	/// Binding depends on the fixed index order of the AttributeList objects; reordering that list
	/// in the prefab moves every reference below.
	/// </summary>
	private void InitBind()
	{
		AttributeList attrList = this.GetAttrList();
		this.m_SeasonGrid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
		this.m_SeasonItemObj = attrList.m_lstGameObj[1];
		this.m_Core = base.CheckAndAddComp<ZhanJiaItemCtrl>(attrList.m_lstGameObj[2], true, null);
		this.EquipedList[0] = base.CheckAndAddComp<ZhanJiaItemCtrl>(attrList.m_lstGameObj[3], true, null);
		this.EquipedList[1] = base.CheckAndAddComp<ZhanJiaItemCtrl>(attrList.m_lstGameObj[4], true, null);
		this.EquipedList[2] = base.CheckAndAddComp<ZhanJiaItemCtrl>(attrList.m_lstGameObj[5], true, null);
		this.EquipedList[3] = base.CheckAndAddComp<ZhanJiaItemCtrl>(attrList.m_lstGameObj[6], true, null);
		this.EquipedList[4] = base.CheckAndAddComp<ZhanJiaItemCtrl>(attrList.m_lstGameObj[7], true, null);
		this.EquipedList[5] = base.CheckAndAddComp<ZhanJiaItemCtrl>(attrList.m_lstGameObj[8], true, null);
		this.BagPanel = attrList.m_lstGameObj[9];
		this.BagItemList = base.CheckAndAddComp<WrapScrollViewContent>(attrList.m_lstGameObj[10], true, null);
		this.BagItemUnit = attrList.m_lstGameObj[11];
		this.attrList.Clear();
		this.attrList.Add(attrList.m_lstGameObj[12].transform);
		this.attrList.Add(attrList.m_lstGameObj[13].transform);
		this.attrList.Add(attrList.m_lstGameObj[14].transform);
		this.attrList.Add(attrList.m_lstGameObj[15].transform);
		this.attrList.Add(attrList.m_lstGameObj[16].transform);
		this.attrList.Add(attrList.m_lstGameObj[17].transform);
		// The seventh attribute row comes from index 23. Indexes 18 to 22 are the other widgets
		// bound below.
		this.attrList.Add(attrList.m_lstGameObj[23].transform);
		this.m_attrRoot = attrList.m_lstGameObj[18];
		this.m_noAttr = attrList.m_lstGameObj[19];
		this.m_checkBox = attrList.m_lstGameObj[20];
		this.m_checkBoxSprite = attrList.m_lstGameObj[21];
		this.m_activeRoot = attrList.m_lstGameObj[22];
		attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnCloseBagPanelBtnClick)));
		UIEventListener.Get(this.m_checkBox).onClick = new UIEventListener.VoidDelegate(this.OnClickCheckBox);
	}

	/// <summary>
	/// Hides the old season items under itemRoot01, then takes one child per season up to the
	/// current season and rebinds it. Example: current season 3 and table ids 1, 2, 3, 4 give items
	/// for seasons 1 to 3; a curIndex of 5 is not listed, so season 3 is selected.
	/// </summary>
	public void InitSeasonList(int curIndex)
	{
		NGUITools.HideChildren(this.m_SeasonGrid, this.itemRoot01, 0);
		int currSeasonId = this.ZhanJiaData.CurrSeasonId;
		bool curIndexListed = false;
		List<Tab_ShenWangZhanJiaBase> listData = DataInstance<Tab_ShenWangZhanJiaBase>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			// Stopping at the first larger id assumes the table rows are sorted by ascending Id.
			if (listData[i].Id > currSeasonId)
			{
				break;
			}
			ZhanJiaSeasonItem zhanJiaSeasonItem = base.CheckAndAddComp<ZhanJiaSeasonItem>(NGUITools.GetChild(this.m_SeasonGrid.gameObject, this.itemRoot01, this.m_SeasonItemObj), true, null);
			zhanJiaSeasonItem.Init(listData[i].Id);
			if (curIndex == listData[i].Id)
			{
				curIndexListed = true;
			}
		}
		this.m_SeasonGrid.Reposition();
		if (curIndexListed)
		{
			this.SetLeftTag(curIndex);
			return;
		}
		this.SetLeftTag(currSeasonId);
	}

	/// <summary>
	/// For the current season, each slot gets a null item, component 0 and no click callback, so it
	/// shows empty and cannot open the bag. For past seasons, an empty slot's click goes to
	/// OnNullBtnClick with that slot's component.
	/// </summary>
	private void InitEquipedZhanJiaItemList()
	{
		for (int i = 0; i < this.EquipedList.Length; i++)
		{
			WELTATROShenWangEquip equipedZhanJiaByComponent = this.ZhanJiaData.GetEquipedZhanJiaByComponent(this.m_selectedSeasonId, i + 2);
			if (this.m_selectedSeasonId == this.ZhanJiaData.CurrSeasonId)
			{
				equipedZhanJiaByComponent = null;
				this.EquipedList[i].IsShowRedPoint(false);
				this.EquipedList[i].SetItem(equipedZhanJiaByComponent, 0, null, 0);
			}
			else
			{
				this.EquipedList[i].SetItem(equipedZhanJiaByComponent, i + 2, new ZhanJiaItemCtrl.OnItemNullBtnClickWithComponent(this.OnNullBtnClick), this.m_selectedSeasonId);
			}
			this.EquipedList[i].IsShowBtn(true);
			this.EquipedList[i].IsEquiped(true);
			this.ResetUnit(this.EquipedList[i], equipedZhanJiaByComponent, i + 2);
		}
		WELTATROShenWangEquip equipedZhanJiaByComponent2 = this.ZhanJiaData.GetEquipedZhanJiaByComponent(this.m_selectedSeasonId, 1);
		if (this.m_selectedSeasonId == this.ZhanJiaData.CurrSeasonId)
		{
			equipedZhanJiaByComponent2 = null;
			this.m_Core.IsShowRedPoint(false);
			this.m_Core.SetItem(equipedZhanJiaByComponent2, 0, null, 0);
		}
		else
		{
			this.m_Core.SetItem(equipedZhanJiaByComponent2, 1, new ZhanJiaItemCtrl.OnItemNullBtnClickWithComponent(this.OnNullBtnClick), this.m_selectedSeasonId);
		}
		this.m_Core.IsShowBtn(true);
		this.m_Core.IsEquiped(true);
		this.ResetUnit(this.m_Core, equipedZhanJiaByComponent2, 1);
	}

	/// <summary>
	/// Clears this slot's earlier quality effect, then sets the quality sprite and creates a new
	/// effect from the equipment's table row.
	/// </summary>
	private void ResetUnit(ZhanJiaItemCtrl ctrl, WELTATROShenWangEquip nItem, int component)
	{
		// Effect groups are named by component number, so each slot's effect can be found and
		// removed on the next refresh.
		EffectManager.Instance.RemoveByGroupName("Quality3_" + component.ToString());
		if (nItem == null)
		{
			// An empty slot only needs its sprite cleared, because its effect was already removed
			// above.
			ctrl.transform.Find("QualityIcon").GetComponent<UISprite>().spriteName = "";
			return;
		}
		Tab_ShenWangZhanJiaEquip dataById = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(nItem.TabId);
		if (dataById != null)
		{
			Transform transform = ctrl.transform;
			Transform transform2 = transform.Find("QualityIcon");
			transform2.GetComponent<UISprite>().spriteName = "quality_" + dataById.Quality.ToString();
			transform2 = transform.Find("EffectRoot");
			string qualityString = this.GetQualityString(dataById.Quality, 1);
			EffectManager.Instance.CreateEffect(qualityString, transform2.gameObject, 0, "Quality3_" + dataById.Component.ToString(), -1, null, false);
		}
	}

	/// <summary>
	/// Maps quality 2 to 5 to an effect path; layer 2 picks the "_tip" variant. Any other quality
	/// or layer returns an empty string. Example: quality 4 at layer 1 gives the path ending in
	/// "_cheng".
	/// </summary>
	private string GetQualityString(int quality, int layer)
	{
		string result = "";
		if (layer == 1)
		{
			switch (quality)
			{
			case 2:
				result = "WSUIeffect/WS_UI_SWzhanjia_02_lan";
				break;
			case 3:
				result = "WSUIeffect/WS_UI_SWzhanjia_02_zi";
				break;
			case 4:
				result = "WSUIeffect/WS_UI_SWzhanjia_02_cheng";
				break;
			case 5:
				result = "WSUIeffect/WS_UI_SWzhanjia_02_hong";
				break;
			}
		}
		else if (layer == 2)
		{
			if (quality != 2)
			{
				if (quality != 3)
				{
					if (quality != 4)
					{
						if (quality == 5)
						{
							result = "WSUIeffect/WS_UI_SWzhanjia_02_hong_tip";
						}
					}
					else
					{
						result = "WSUIeffect/WS_UI_SWzhanjia_02_cheng_tip";
					}
				}
				else
				{
					result = "WSUIeffect/WS_UI_SWzhanjia_02_zi_tip";
				}
			}
			else
			{
				result = "WSUIeffect/WS_UI_SWzhanjia_02_lan_tip";
			}
		}
		return result;
	}

	/// <summary>
	/// Totals the attributes of every type-2 equipment in the selected season from four sources.
	/// Base and make-level values are scaled by the season ratio; legend and practice values are
	/// added unscaled. The ids keep the order in which they are first seen.
	/// </summary>
	private void UpdateAttrRoot()
	{
		List<int> attrIds = new List<int>();
		List<long> attrValues = new List<long>();
		if (this.m_selectedSeasonId == this.ZhanJiaData.CurrSeasonId)
		{
			this.m_attrRoot.SetActive(false);
			this.m_noAttr.SetActive(true);
			return;
		}
		List<WELTATROShenWangEquip> equipList = this.ZhanJiaData.GetWELTATROShenWangEquip(this.m_selectedSeasonId, 2);
		if (equipList == null || equipList.Count == 0)
		{
			this.m_attrRoot.SetActive(false);
			this.m_noAttr.SetActive(true);
			return;
		}
		this.m_noAttr.SetActive(false);
		Tab_ShenWangZhanJiaBase baseData = DataInstance<Tab_ShenWangZhanJiaBase>.Instance.GetDataById(this.m_selectedSeasonId);
		// Returning here leaves m_noAttr hidden and m_attrRoot in its earlier state.
		if (baseData == null)
		{
			return;
		}
		// AttrRatio is in ten-thousandths. Example: 5000 gives 0.5, so a base value of 123 becomes
		// (int)61.5 = 61.
		float ratio = (float)baseData.AttrRatio / 10000f;
		for (int i = 0; i < equipList.Count; i++)
		{
			WELTATROShenWangEquip equip = equipList[i];
			if (equip != null)
			{
				Tab_ShenWangZhanJiaEquip equipData = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(equip.TabId);
				if (equipData != null)
				{
					for (int j = 0; j < equipData.AttrIdList.Count; j++)
					{
						// A negative id ends the attribute list; later entries are ignored.
						if (equipData.AttrIdList[j] < 0)
						{
							break;
						}
						// Ids 319 and 320 are left out of the scaled sums. The same rule applies
						// to make-level attributes.
						if (equipData.AttrIdList[j] != 319 && equipData.AttrIdList[j] != 320)
						{
							int value = (int)((float)equipData.AttrValueList[j] * ratio);
							// Merges duplicate ids into one total, keeping the index of the first
							// occurrence so attrIds and attrValues stay parallel.
							if (attrIds.Contains(equipData.AttrIdList[j]))
							{
								for (int k = 0; k < attrIds.Count; k++)
								{
									if (attrIds[k] == equipData.AttrIdList[j])
									{
										attrValues[k] += (long)value;
										break;
									}
								}
							}
							else
							{
								attrIds.Add(equipData.AttrIdList[j]);
								attrValues.Add((long)value);
							}
						}
					}
				}
				// The legend row key combines season and equipment. Example: season 3 and TabId
				// 2051 give 3 * 100000 + 2051 = 302051.
				Tab_ShenWangZhanJiaLegendAttr legendData = DataInstance<Tab_ShenWangZhanJiaLegendAttr>.Instance.GetDataById(this.m_selectedSeasonId * 100000 + equip.TabId);
				if (legendData != null)
				{
					for (int l = 0; l < legendData.AttrIdList.Count; l++)
					{
						if (legendData.AttrIdList[l] < 0)
						{
							break;
						}
						if (attrIds.Contains(legendData.AttrIdList[l]))
						{
							for (int m = 0; m < attrIds.Count; m++)
							{
								if (attrIds[m] == legendData.AttrIdList[l])
								{
									attrValues[m] += legendData.AttrValueList[l];
									break;
								}
							}
						}
						else
						{
							attrIds.Add(legendData.AttrIdList[l]);
							attrValues.Add((long)legendData.AttrValueList[l]);
						}
					}
				}
				// The make-level key uses level type 1. Example: component 4 at level 7 gives
				// 4007.
				int makeLevelId = equip.Component * 1000 + this.ZhanJiaData.GetLevelByComponent(this.m_selectedSeasonId, 1, equip.Component);
				Tab_ShenWangZhanJiaMakeLevelUp makeData = DataInstance<Tab_ShenWangZhanJiaMakeLevelUp>.Instance.GetDataById(makeLevelId);
				if (makeData != null)
				{
					for (int n = 0; n < makeData.AttrIdList.Count; n++)
					{
						if (makeData.AttrIdList[n] < 0)
						{
							break;
						}
						if (makeData.AttrIdList[n] != 319 && makeData.AttrIdList[n] != 320)
						{
							int makeValue = (int)((float)makeData.AttrValueList[n] * ratio);
							if (attrIds.Contains(makeData.AttrIdList[n]))
							{
								for (int p = 0; p < attrIds.Count; p++)
								{
									if (attrIds[p] == makeData.AttrIdList[n])
									{
										attrValues[p] += (long)makeValue;
										break;
									}
								}
							}
							else
							{
								attrIds.Add(makeData.AttrIdList[n]);
								attrValues.Add((long)makeValue);
							}
						}
					}
				}
				// The practice-level key also includes the season and uses level type 2. Example:
				// season 3, component 4, level 7 gives 304007.
				int practiceLevelId = this.m_selectedSeasonId * 100000 + equip.Component * 1000 + this.ZhanJiaData.GetLevelByComponent(this.m_selectedSeasonId, 2, equip.Component);
				Tab_ShenWangZhanJiaPracticeLevelUp practiceData = DataInstance<Tab_ShenWangZhanJiaPracticeLevelUp>.Instance.GetDataById(practiceLevelId);
				if (practiceData != null)
				{
					for (int q = 0; q < practiceData.AttrIdList.Count; q++)
					{
						if (practiceData.AttrIdList[q] < 0)
						{
							break;
						}
						if (attrIds.Contains(practiceData.AttrIdList[q]))
						{
							for (int r = 0; r < attrIds.Count; r++)
							{
								if (attrIds[r] == practiceData.AttrIdList[q])
								{
									attrValues[r] += practiceData.AttrValueList[q];
									break;
								}
							}
						}
						else
						{
							attrIds.Add(practiceData.AttrIdList[q]);
							attrValues.Add((long)practiceData.AttrValueList[q]);
						}
					}
					// Each practice row also carries legend attributes. They are matched by
					// position in LegendAttrValueList and merged the same way.
					for (int s = 0; s < practiceData.LegendAttrIdList.Count; s++)
					{
						if (practiceData.LegendAttrIdList[s] < 0)
						{
							break;
						}
						if (attrIds.Contains(practiceData.LegendAttrIdList[s]))
						{
							for (int t = 0; t < attrIds.Count; t++)
							{
								if (attrIds[t] == practiceData.LegendAttrIdList[s])
								{
									attrValues[t] += practiceData.LegendAttrValueList[s];
									break;
								}
							}
						}
						else
						{
							attrIds.Add(practiceData.LegendAttrIdList[s]);
							attrValues.Add((long)practiceData.LegendAttrValueList[s]);
						}
					}
				}
			}
		}
		// Only as many ids as there are rows are shown (seven from InitBind); extra ids are not
		// displayed, and unused rows are hidden.
		for (int u = 0; u < this.attrList.Count; u++)
		{
			if (u < attrIds.Count)
			{
				this.attrList[u].Find("Attr").GetComponent<UILabel>().text = UIManager.GetAttrNameById(attrIds[u]);
				// Adjusts the name label's spacing using the full-width colon.
				UITool.AdjustLabelXSpace(this.attrList[u].Find("Attr").GetComponent<UILabel>(), "：");
				this.attrList[u].Find("Cur").GetComponent<UILabel>().text = UIManager.GetAttrValueTxt(attrValues[u], (EPropertyType)attrIds[u], 0);
				this.attrList[u].gameObject.SetActive(true);
			}
			else
			{
				this.attrList[u].gameObject.SetActive(false);
			}
		}
		this.m_attrRoot.SetActive(true);
	}

	/// <summary>
	/// The checkbox area is hidden for the current season. For past seasons, the tick shows the
	/// type-2 season data's IsActivation value, or false when no such data exists.
	/// </summary>
	private void UpdateCheckBox()
	{
		if (this.m_selectedSeasonId == this.ZhanJiaData.CurrSeasonId)
		{
			this.m_activeRoot.SetActive(false);
			return;
		}
		WELTATROSeasonData weltaTroSeasonDataBySeasonId = this.ZhanJiaData.GetWELTATROSeasonDataBySeasonId(this.m_selectedSeasonId, 2);
		if (weltaTroSeasonDataBySeasonId != null)
		{
			this.m_isActive = weltaTroSeasonDataBySeasonId.IsActivation;
		}
		else
		{
			this.m_isActive = false;
		}
		this.m_checkBoxSprite.SetActive(this.m_isActive);
		this.m_activeRoot.SetActive(true);
	}

	/// <summary>
	/// Refreshes only the season item whose id matches. UpdateCheckBox sits inside the loop, so it
	/// runs once per grid child and never when the grid is empty.
	/// </summary>
	private void UpdateActiveInfo(int seasonId)
	{
		for (int i = 0; i < this.m_SeasonGrid.GetChildList().Count; i++)
		{
			ZhanJiaSeasonItem zhanJiaSeasonItem = base.CheckAndAddComp<ZhanJiaSeasonItem>(this.m_SeasonGrid.GetChildList()[i].gameObject, true, null);
			if (zhanJiaSeasonItem.m_seasonId == seasonId)
			{
				zhanJiaSeasonItem.UpdateInfo();
			}
			this.UpdateCheckBox();
		}
	}

	/// <summary>
	/// m_selectedSeasonId changes only if a grid child has that id; otherwise the last selection
	/// stays, but the refresh below still runs. The selection must be set before the three refresh
	/// calls because each one reads it.
	/// </summary>
	public void SetLeftTag(int nIndex)
	{
		for (int i = 0; i < this.m_SeasonGrid.GetChildList().Count; i++)
		{
			ZhanJiaSeasonItem zhanJiaSeasonItem = base.CheckAndAddComp<ZhanJiaSeasonItem>(this.m_SeasonGrid.GetChildList()[i].gameObject, true, null);
			if (zhanJiaSeasonItem.m_seasonId == nIndex)
			{
				zhanJiaSeasonItem.SetSelectTrue();
				this.m_selectedSeasonId = nIndex;
			}
			else
			{
				zhanJiaSeasonItem.SetSelectFalse();
			}
		}
		this.InitEquipedZhanJiaItemList();
		this.UpdateAttrRoot();
		this.UpdateCheckBox();
	}

	/// <summary>
	/// Stores the slot's component so later equip events can rebuild the bag for the same slot.
	/// </summary>
	private void OnNullBtnClick(int component)
	{
		this.m_selectedComponent = component;
		this.ShowBagPanel(component);
	}

	/// <summary>
	/// Rebuilds the bag list only while the bag is open and a slot is known, then refreshes every
	/// view for the selected season.
	/// </summary>
	private void OnEquipedOrUnEquiped(bool isUnEquip, long guid = -1L)
	{
		if (this.BagPanel.activeSelf && this.m_selectedComponent != -1)
		{
			this.ResetBagItemPanel(this.m_selectedComponent);
		}
		this.InitEquipedZhanJiaItemList();
		this.UpdateAttrRoot();
		this.UpdateBtnRedPoint();
		this.UpdateCheckBox();
	}

	/// <summary>
	/// Red points are redrawn through the season item refresh in UpdateActiveInfo.
	/// </summary>
	private void UpdateBtnRedPoint()
	{
		this.UpdateActiveInfo(this.m_selectedSeasonId);
	}

	/// <summary>
	/// The flag blocks a second open while the bag is showing; OnCloseBagPanelBtnClick clears it.
	/// </summary>
	private void ShowBagPanel(int component)
	{
		if (this.m_isShowingEquipBag)
		{
			return;
		}
		this.m_isShowingEquipBag = true;
		UIAnimationUtil.AddPopUIAnimation(1, this.BagPanel, false, null, null);
		this.InitBagPanel(component);
	}

	private void InitBagPanel(int component)
	{
		this.InitBagItemList();
		this.ResetBagItemPanel(component);
	}

	/// <summary>
	/// Tops the bag up to 60 children and never removes extras. Example: 45 existing children lead
	/// to 15 new instances.
	/// </summary>
	private void InitBagItemList()
	{
		for (int i = 0; i < 60; i++)
		{
			if (i >= this.BagItemList.transform.childCount)
			{
				UnityEngine.Object.Instantiate<GameObject>(this.BagItemUnit, this.BagItemList.transform);
			}
		}
	}

	/// <summary>
	/// Collects the selected season's type-1 equipment whose table Component matches the slot,
	/// sorts it, and binds every bag child. Children past the list count get a null item and show
	/// empty, so at most the child count can be shown.
	/// </summary>
	private void ResetBagItemPanel(int component)
	{
		this.BagList.Clear();
		for (int i = 0; i < this.ZhanJiaData.ZhanJiaBagList.Count; i++)
		{
			if (this.ZhanJiaData.ZhanJiaBagList[i].SeasonId == this.m_selectedSeasonId)
			{
				List<WELTATROShenWangEquip> weltaTroShenWangEquip = this.ZhanJiaData.GetWELTATROShenWangEquip(this.ZhanJiaData.ZhanJiaBagList[i].SeasonId, 1);
				for (int j = 0; j < weltaTroShenWangEquip.Count; j++)
				{
					Tab_ShenWangZhanJiaEquip dataById = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(weltaTroShenWangEquip[j].TabId);
					if (dataById != null && dataById.Component == component)
					{
						this.BagList.Add(weltaTroShenWangEquip[j]);
					}
				}
			}
		}
		// The order comes from SortBagItem.
		this.BagList.Sort(new Comparison<WELTATROShenWangEquip>(this.SortBagItem));
		for (int k = 0; k < this.BagItemList.transform.childCount; k++)
		{
			WELTATROShenWangEquip nWELTATROItem = null;
			if (k < this.BagList.Count)
			{
				nWELTATROItem = this.BagList[k];
			}
			ZhanJiaItemCtrl zhanJiaItemCtrl = base.CheckAndAddComp<ZhanJiaItemCtrl>(this.BagItemList.transform.GetChild(k).gameObject, true, null);
			if (zhanJiaItemCtrl != null)
			{
				zhanJiaItemCtrl.SetItemWithSeason(nWELTATROItem, this.m_selectedSeasonId);
				zhanJiaItemCtrl.IsShowBtn(true);
				zhanJiaItemCtrl.IsEquiped(false);
				zhanJiaItemCtrl.SetEquipDoubleClick();
			}
		}
		this.BagItemList.ResetPosition();
	}

	/// <summary>
	/// Items with no table row or no type-1 season data go last. Otherwise: newer season first;
	/// then component 100 before others and -1 after others; then higher quality, lower component,
	/// and finally higher stage. Example: within one season, a quality 5 item comes before a
	/// quality 3 item.
	/// </summary>
	public int SortBagItem(WELTATROShenWangEquip vItem1, WELTATROShenWangEquip vItem2)
	{
		Tab_ShenWangZhanJiaEquip dataById = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vItem1.TabId);
		if (dataById == null)
		{
			return 1;
		}
		Tab_ShenWangZhanJiaEquip dataById2 = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vItem2.TabId);
		if (dataById2 == null)
		{
			return -1;
		}
		WELTATROSeasonData weltaTroSeasonDataByGuid = this.ZhanJiaData.GetWELTATROSeasonDataByGuid(1, vItem1.Guid);
		if (weltaTroSeasonDataByGuid == null)
		{
			return 1;
		}
		WELTATROSeasonData weltaTroSeasonDataByGuid2 = this.ZhanJiaData.GetWELTATROSeasonDataByGuid(1, vItem2.Guid);
		if (weltaTroSeasonDataByGuid2 == null)
		{
			return -1;
		}
		// A larger SeasonId sorts earlier, so the newest season leads.
		if (weltaTroSeasonDataByGuid.SeasonId != weltaTroSeasonDataByGuid2.SeasonId)
		{
			if (weltaTroSeasonDataByGuid.SeasonId > weltaTroSeasonDataByGuid2.SeasonId)
			{
				return -1;
			}
			return 1;
		}
		else
		{
			// Components 100 and -1 are handled before quality, so they stay at the ends whatever
			// their quality.
			if (dataById.Component != dataById2.Component)
			{
				if (dataById.Component == 100)
				{
					return -1;
				}
				if (dataById.Component == -1)
				{
					return 1;
				}
				if (dataById2.Component == 100)
				{
					return 1;
				}
				if (dataById2.Component == -1)
				{
					return -1;
				}
			}
			if (dataById.Quality != dataById2.Quality)
			{
				if (dataById.Quality > dataById2.Quality)
				{
					return -1;
				}
				return 1;
			}
			else if (dataById.Component != dataById2.Component)
			{
				if (dataById.Component < dataById2.Component)
				{
					return -1;
				}
				return 1;
			}
			else
			{
				if (dataById.Stage != dataById2.Stage)
				{
					if (dataById.Stage > dataById2.Stage)
					{
						return -1;
					}
					return 1;
				}
				return 0;
			}
		}
	}

	/// <summary>
	/// The flag and slot are reset at once, while the panel is only hidden when the close animation
	/// calls OnCloseBagPanel. A component of -1 stops equip events from rebuilding the closed bag.
	/// </summary>
	public void OnCloseBagPanelBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
		UIAnimationUtil.CommonCloseUI(this.BagPanel, new EventDelegate.Callback(this.OnCloseBagPanel), null, false, null);
		this.m_isShowingEquipBag = false;
		this.m_selectedComponent = -1;
	}

	private void OnCloseBagPanel()
	{
		this.BagPanel.SetActive(false);
	}

	/// <summary>
	/// Only seasons older than the current one can be toggled. Turning the tick on needs a season
	/// with equipment and fewer than two activated seasons. Type 1 is sent while the tick is hidden
	/// and type 2 while it shows; nothing here changes the tick itself.
	/// </summary>
	private void OnClickCheckBox(GameObject vObj)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		if (this.ZhanJiaData.CurrSeasonId <= this.m_selectedSeasonId)
		{
			LogModule.DebugLog("所選賽季不是舊賽季");
			return;
		}
		WELTATROSeasonData weltaTroSeasonDataBySeasonId = this.ZhanJiaData.GetWELTATROSeasonDataBySeasonId(this.m_selectedSeasonId, 2);
		// Both checks apply only when the tick is hidden, so a visible tick can always send type
		// 2.
		if (!this.m_checkBoxSprite.activeSelf)
		{
			if (weltaTroSeasonDataBySeasonId == null || weltaTroSeasonDataBySeasonId.EquipList.Count <= 0)
			{
				MessageTipManager.ShowTips(1150051, new object[0]);
				return;
			}
			if (this.ZhanJiaData.GetIsActivationCount() >= 2)
			{
				MessageTipManager.ShowTips(1150050, new object[0]);
				return;
			}
		}
		CG_ActivationBeforeZhanJia cg_ActivationBeforeZhanJia = new CG_ActivationBeforeZhanJia();
		cg_ActivationBeforeZhanJia.Type = ((!this.m_checkBoxSprite.activeSelf) ? 1 : 2);
		cg_ActivationBeforeZhanJia.SeasonId = this.m_selectedSeasonId;
		NetworkSystem.Instance.SendMessage(cg_ActivationBeforeZhanJia);
	}

	/// <summary>
	/// Parent grid of the season items; SetLeftTag and UpdateActiveInfo search its children by
	/// season id.
	/// </summary>
	private UIGrid m_SeasonGrid;

	private GameObject m_SeasonItemObj;

	private ZhanJiaItemCtrl[] EquipedList;

	private ZhanJiaItemCtrl m_Core;

	/// <summary>
	/// Parent for hidden pooled season items; Awake creates an empty node when none is assigned.
	/// </summary>
	private GameObject itemRoot01;

	/// <summary>
	/// Stays -1 until SetLeftTag finds a matching season item.
	/// </summary>
	private int m_selectedSeasonId = -1;

	/// <summary>
	/// -1 means no bag slot is open; OnNullBtnClick sets it, and closing the bag resets it.
	/// </summary>
	private int m_selectedComponent = -1;

	private bool m_isShowingEquipBag;

	/// <summary>
	/// Rebuilt from empty on each ResetBagItemPanel call.
	/// </summary>
	private List<WELTATROShenWangEquip> BagList;

	private GameObject BagPanel;

	private WrapScrollViewContent BagItemList;

	private GameObject BagItemUnit;

	private List<Transform> attrList;

	private GameObject m_attrRoot;

	private GameObject m_noAttr;

	private GameObject m_checkBox;

	private GameObject m_checkBoxSprite;

	private GameObject m_activeRoot;

	/// <summary>
	/// Written by UpdateCheckBox; OnClickCheckBox reads the tick sprite's state instead.
	/// </summary>
	private bool m_isActive;
}
