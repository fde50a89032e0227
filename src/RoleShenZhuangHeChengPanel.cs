/*
 * Runs a compound panel with a two-level list of categories and entries, a right side that
 * switches between an empty view, a target picker grid and a compound view, five material slots, a
 * left material counter and a success rate. Init caches the two category lists and builds the main
 * rows, then clicks one of them automatically. That click fills the sub grid and picks a sub row,
 * and the sub row chooses what the right side shows. The selection lives in m_curMainTableItem,
 * m_curSubTableItem, m_targetCommonItem and the five slot components, and every later step reads
 * it. The compound button checks the slots, may ask the player to confirm bound materials or a
 * rate under 100, and sends one of three request messages. Results come back through events
 * registered in OnEnable, which refresh the view and play effects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

/// <summary>
/// Holds all selection state for one panel instance. The static EquipJumpParam is the only state
/// shared across instances: list building reads it, and it is reset to -1 once a ShenZhuangEquip
/// sub row has been selected automatically.
/// </summary>
public class RoleShenZhuangHeChengPanel : ComponentBase
{
	/// <summary>
	/// Modes of the right side. SelectEquipPoint and SelectStepUpPoint both show
	/// m_selectEquipPointPanel, but only SelectEquipPoint rebuilds its grid inside
	/// SetRightPanelState.
	/// </summary>
	enum ERightPanelState
	{
		Empty,
		SelectEquipPoint,
		Compound,
		SelectStepUpPoint
	}

	UILabel m_successfulLabel;

	UIItemCtrl m_leftItemCtrl_1;

	UIItemCtrl m_tgtItemCtrl;

	GameObject m_leftLock_1;

	GameObject m_prfbMainTableItem;

	GameObject m_prfbSubTableItem;

	/// <summary>
	/// Vertical offset added to the selected main row's position so the sub grid is placed just
	/// below it.
	/// </summary>
	int m_yOffset = -76;

	GameObject m_effectContainer;

	GameObject m_effectContainer2;

	GameObject m_effectContainer3;

	GameObject m_effectContainer4;

	GameObject m_effectContainer5;

	GameObject m_effectContainer6;

	GameObject m_effectContainer7;

	GameObject m_bottomInfoContainer;

	GameObject m_compoundPanel;

	GameObject m_emptyPanel;

	GameObject m_selectEquipPointPanel;

	GameObject m_prfbEquipPointTableItem;

	UIScrollView m_equipPointScrollView;

	UIGrid m_equipPointGrid;

	ShenZhuangHeChengItemInfo m_equipItemInfo_1;

	ShenZhuangHeChengItemInfo m_equipItemInfo_2;

	ShenZhuangHeChengItemInfo m_equipItemInfo_3;

	ShenZhuangHeChengItemInfo m_equipItemInfo_4;

	ShenZhuangHeChengItemInfo m_equipItemInfo_5;

	UIScrollView m_newScrollView;

	UIGrid m_mainGrid;

	UIGrid m_subGrid;

	/// <summary>
	/// Empty nodes created in SetAttributes. They are passed to NGUITools.GetChild and HideChildren
	/// together with the equip-point grid, the main grid and the sub grid, in that order.
	/// </summary>
	GameObject itemRoot01;
	GameObject itemRoot02;
	GameObject itemRoot03;

	ShenZhuangEquipTypeItem m_curMainTableItem;

	ShenZhuangEquipSubTableItem m_curSubTableItem;

	/// <summary>
	/// The lists given to Init. They are kept so the MenPai toggle can rebuild the working caches
	/// from the full data.
	/// </summary>
	List<Tab_EquipCompoundTypeShenZhuang> m_itemCompoundTypeList;

	List<Tab_ItemCompoundType> m_specialCompoundTypeList;

	CItemContainer m_backPack;

	/// <summary>
	/// Set by UpdateMaterial when the backpack holds fewer materials than needed.
	/// CompoundBtnOnClick refuses to continue while it is true.
	/// </summary>
	bool m_bIsMaterialShortage;

	InlayData m_inlayData;

	/// <summary>
	/// Jump target shared across instances. InitScrollView splits it into a main-row key and
	/// FillSubGrid takes a sub-row key from it. For example, 123456 gives idx 12 (123456 / 10000),
	/// idy 9 ((456 / 100) + 5) and sub key 56 (123456 % 100).
	/// </summary>
	public static int EquipJumpParam = -1;

	/// <summary>
	/// Equip point of the target chosen in the equip-point grid.
	/// </summary>
	int m_equipPoint;

	string COMPOUND_EFFECT_NAME1 = "WSUIeffect/WS_UI_hecheng_02";

	string COMPOUND_EFFECT_NAME2 = "WSUIeffect/WS_UI_hecheng_01";

	string COMPOUND_EFFECT_NAME3 = "WSUIeffect/WS_UI_hecheng_shibai_01";

	string COMPOUND_EFFECT_NAME4 = "WSUIeffect/WS_UI_hecheng_03";

	string COMPOUND_EFFECT_NAME5 = "WSUIeffect/WS_UI_hecheng_04_SJCG";

	/// <summary>
	/// Id and table row of the item being compounded. They are set when a target is clicked and
	/// read by the rate, material, tips and request code.
	/// </summary>
	int m_targetItemId;

	Tab_CommonItem m_targetCommonItem;

	/// <summary>
	/// True when the target's Quality is 6. Such targets use only the first three slots and show
	/// the left material slot.
	/// </summary>
	bool m_bIsGoldEquip;

	BaseAttr m_mainPlayerAttr;

	/// <summary>
	/// Success percentage computed by UpdateRate. Continue asks for confirmation when it is below
	/// 100.
	/// </summary>
	int m_rate;

	ScrollviewItemFit m_autoSelect;

	/// <summary>
	/// Scroll-view positions captured in Awake so later code can spring each view back to where it
	/// started.
	/// </summary>
	Vector3 m_orgScrollViewPos;

	Vector3 equipPointSVPos;

	/// <summary>
	/// Set around the automatic main-row click in InitScrollView so that click plays no sound.
	/// </summary>
	bool m_StopClickEffectFlag;

	EquipTipsUILogic equipTips;

	UILabel targetItemName;

	UITable tipsTabel;

	int TopOpenJie = 1;

	GameObject m_CZEffectRoot;

	/// <summary>
	/// Coroutine that shows m_CZEffectRoot again after a success effect. It is stopped before a new
	/// one starts and whenever the compound effects are cleared.
	/// </summary>
	Coroutine PlayEffectEndCor;

	/// <summary>
	/// Display bit masks for the left material control and the target control. Awake replaces these
	/// defaults with values from the item show-type list.
	/// </summary>
	int equipLeftItemBitNum = 0xFFFFF;

	int equipItemBitNum = 0xFFFFF;

	/// <summary>
	/// Distinct Component values of all Tab_EquipAttr rows. Filled in SetAttributes and used to
	/// find components the player owns no item of.
	/// </summary>
	List<int> allComponentType = new List<int>();

	UILabel m_BottomTips;
	UILabel m_ComBtnLabel;
	GameObject m_ComBtnMoney;
	UILabel m_ComMoneyLabel;

	UILabel m_ShowMenPaiLabel;
	GameObject m_ShowMenPaiBtn;
	GameObject m_ShowMenPaiSure;
	GameObject m_Tanhao;

	/// <summary>
	/// Compound-base id of a pending jump. CheckSelectItem takes it from InlayData, and FillSubGrid
	/// clears it once it selects the matching sub row.
	/// </summary>
	int ItemJumpParam = -1;





	/// <summary>
	/// Working copies of the two lists. SetMainItemNewList and SetMainSpecialNewList remove rows
	/// only from these copies, so turning the filter off restores every row on the next Init.
	/// </summary>
	List<Tab_EquipCompoundTypeShenZhuang> m_CacheEquipData = new List<Tab_EquipCompoundTypeShenZhuang>();
	List<Tab_ItemCompoundType> m_CacheSpecialData = new List<Tab_ItemCompoundType>();



	/// <summary>
	/// SetAttributes has to run first because it assigns the scroll-view fields read below.
	/// OnEnable is called here so the event handlers are registered from the start.
	/// </summary>
	public override void Awake()
	{
		SetAttributes();
		equipLeftItemBitNum = Utils.GetBitNumOfItemShowTypeList(eItemType.EquipCompoundLeftBtn);
		equipItemBitNum = Utils.GetBitNumOfItemShowTypeList(eItemType.EquipCompoundRightBtn);
		m_orgScrollViewPos = m_newScrollView.transform.localPosition;
		equipPointSVPos = m_equipPointScrollView.transform.localPosition;
		OnEnable();
	}

	/// <summary>
	/// Binds fields to GameObjects in the attribute list by fixed index, so the order of
	/// m_lstGameObj in the prefab has to match these indices. It also adds the row components to
	/// the three row prefabs and wires the compound, one-key and MenPai buttons.
	/// </summary>
	void SetAttributes()
	{
		AttributeList attributeList = GetAttrList();

		m_successfulLabel = attributeList.m_lstGameObj[0].GetComponent<UILabel>();
		m_leftItemCtrl_1 = CheckAndAddComp<UIItemCtrl>(attributeList.m_lstGameObj[1], true);
		m_tgtItemCtrl = CheckAndAddComp<UIItemCtrl>(attributeList.m_lstGameObj[2], true);
		m_leftLock_1 = attributeList.m_lstGameObj[3];
		m_prfbMainTableItem = attributeList.m_lstGameObj[6];
		m_prfbSubTableItem = attributeList.m_lstGameObj[7];
		m_effectContainer = attributeList.m_lstGameObj[8];
		m_bottomInfoContainer = attributeList.m_lstGameObj[9];
		m_compoundPanel = attributeList.m_lstGameObj[10];
		m_emptyPanel = attributeList.m_lstGameObj[11];
		m_selectEquipPointPanel = attributeList.m_lstGameObj[12];
		m_prfbEquipPointTableItem = attributeList.m_lstGameObj[14];
		m_equipPointScrollView = attributeList.m_lstGameObj[15].GetComponent<UIScrollView>();
		m_equipPointGrid = attributeList.m_lstGameObj[16].GetComponent<UIGrid>();
		m_equipItemInfo_1 = CheckAndAddComp<ShenZhuangHeChengItemInfo>(attributeList.m_lstGameObj[17], true);
		m_equipItemInfo_2 = CheckAndAddComp<ShenZhuangHeChengItemInfo>(attributeList.m_lstGameObj[18], true);
		m_equipItemInfo_3 = CheckAndAddComp<ShenZhuangHeChengItemInfo>(attributeList.m_lstGameObj[19], true);
		m_equipItemInfo_4 = CheckAndAddComp<ShenZhuangHeChengItemInfo>(attributeList.m_lstGameObj[20], true);
		m_equipItemInfo_5 = CheckAndAddComp<ShenZhuangHeChengItemInfo>(attributeList.m_lstGameObj[21], true);
		m_newScrollView = attributeList.m_lstGameObj[22].GetComponent<UIScrollView>();
		m_mainGrid = attributeList.m_lstGameObj[23].GetComponent<UIGrid>();
		m_subGrid = attributeList.m_lstGameObj[24].GetComponent<UIGrid>();
		attributeList.m_lstGameObj[25].GetComponent<UIButton>().onClick.Add(new EventDelegate(CompoundBtnOnClick));
		attributeList.m_lstGameObj[27].GetComponent<UIButton>().onClick.Add(new EventDelegate(OneKeyBtnOnClick));
		CheckAndAddComp<EquipTypeItem>(m_prfbMainTableItem, true);
		CheckAndAddComp<EquipSubTableItem>(m_prfbSubTableItem, true);
		CheckAndAddComp<EquipPointTableItem>(m_prfbEquipPointTableItem, true);
		equipTips = CheckAndAddComp<EquipTipsUILogic>(attributeList.m_lstGameObj[28], true);
		targetItemName = attributeList.m_lstGameObj[29].GetComponent<UILabel>();
		tipsTabel = attributeList.m_lstGameObj[30].GetComponent<UITable>();
		m_effectContainer2 = attributeList.m_lstGameObj[31];
		m_effectContainer3 = attributeList.m_lstGameObj[32];
		m_effectContainer4 = attributeList.m_lstGameObj[33];
		m_effectContainer5 = attributeList.m_lstGameObj[34];
		m_effectContainer6 = attributeList.m_lstGameObj[35];
		m_effectContainer7 = attributeList.m_lstGameObj[36];
		m_CZEffectRoot = attributeList.m_lstGameObj[37];

		m_BottomTips = attributeList.m_lstGameObj[38].GetComponent<UILabel>();
        m_Tanhao = attributeList.m_lstGameObj[39];

        m_ComBtnLabel = attributeList.m_lstGameObj[40].GetComponent<UILabel>();
		m_ComBtnMoney = attributeList.m_lstGameObj[41];
		m_ComMoneyLabel = attributeList.m_lstGameObj[42].GetComponent<UILabel>();

        m_ShowMenPaiLabel = attributeList.m_lstGameObj[43].GetComponent<UILabel>();
        UIManager.SetLabel(m_ShowMenPaiLabel, StrDictionary.GetClientDictionaryString(194301));
        m_ShowMenPaiSure = attributeList.m_lstGameObj[45];
		m_ShowMenPaiBtn = attributeList.m_lstGameObj[44];
		m_ShowMenPaiBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnIsShowMenPaiBtnClick));
	
		//插入的节点
		if (itemRoot01 == null)
		{
			// The null checks keep these nodes from being created a second time if this method
			// runs again.
			itemRoot01 = UIManager.CreateEmptyNode(gameObject);
		}
		if (itemRoot02 == null)
		{
			itemRoot02 = UIManager.CreateEmptyNode(gameObject);
		}
		if (itemRoot03 == null)
		{
			itemRoot03 = UIManager.CreateEmptyNode(gameObject);
		}
		// Collects each Component value once, in the order it is first seen.
		List<Tab_EquipAttr> listDatas = DataInstance<Tab_EquipAttr>.Instance.ListData;
		for (int i = 0; i < listDatas.Count; i++)
		{
			if (!allComponentType.Contains(listDatas[i].Component))
			{
				allComponentType.Add(listDatas[i].Component);
			}
		}
    }

	/// <summary>
	/// Gives the five slot components a back reference to this panel. Init calls this before any
	/// slot is used.
	/// </summary>
	void BindEvents()
	{
		m_equipItemInfo_1.m_parentPanel = m_equipItemInfo_2.m_parentPanel =
			m_equipItemInfo_3.m_parentPanel = m_equipItemInfo_4.m_parentPanel = m_equipItemInfo_5.m_parentPanel = this;
	}

	/// <summary>
	/// If the object has a BoxCollider, its size is set to 95 by 95. In every case the object's
	/// clicks are routed to EquipItemInfoOnClick.
	/// </summary>
	public void SetBtnClick(GameObject go)
	{
		if (go.GetComponent<BoxCollider>() != null)
		{
			go.GetComponent<BoxCollider>().size = new Vector3(95f, 95f, 0f);
		}
		UIEventListener.Get(go).onClick = EquipItemInfoOnClick;
	}

	/// <summary>
	/// The slot component sits on the clicked object's parent. Only an Empty slot opens the
	/// selection list, so Item and Lock slots do nothing beyond playing the sound.
	/// </summary>
	private void EquipItemInfoOnClick(GameObject vGo)
	{
		if (vGo == null)
		{
			return;
		}
		ShenZhuangHeChengItemInfo equipItemInfo = CheckAndAddComp<ShenZhuangHeChengItemInfo>(vGo.transform.parent.gameObject, true);
		if (equipItemInfo == null)
		{
			return;
		}
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		if (equipItemInfo.GetState() == ShenZhuangHeChengItemInfo.EState.Empty)
		{
			Singleton<TipsManager>.Instance.ShowSelectShenZhuangListTips(this, equipItemInfo);
		}
	}

	/// <summary>
	/// True when vCItem is the item held in any of the five slots.
	/// </summary>
	public bool IsThisEquipInSlot(CItem vCItem)
	{
		if (m_equipItemInfo_1.m_CItem == vCItem)
		{
			return true;
		}
		if (m_equipItemInfo_2.m_CItem == vCItem)
		{
			return true;
		}
		if (m_equipItemInfo_3.m_CItem == vCItem)
		{
			return true;
		}
		if (m_equipItemInfo_4.m_CItem == vCItem)
		{
			return true;
		}
		if (m_equipItemInfo_5.m_CItem == vCItem)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// After each state exactly one of the three right panels is active. Compound leaves the
	/// content to SetRightInfo, which the callers invoke next.
	/// </summary>
	void SetRightPanelState(ERightPanelState eState)
	{
		switch (eState)
		{
			case ERightPanelState.Empty:
				m_emptyPanel.SetActive(true);
				m_compoundPanel.SetActive(false);
				m_selectEquipPointPanel.SetActive(false);
				break;
			case ERightPanelState.SelectEquipPoint:
				m_emptyPanel.SetActive(false);
				m_compoundPanel.SetActive(false);
				m_selectEquipPointPanel.SetActive(true);
				InitEquipPointScrollView();
				break;
			case ERightPanelState.Compound:
				m_emptyPanel.SetActive(false);
				m_compoundPanel.SetActive(true);
				m_selectEquipPointPanel.SetActive(false);
				break;
			case ERightPanelState.SelectStepUpPoint:
				m_emptyPanel.SetActive(false);
				m_compoundPanel.SetActive(false);
				m_selectEquipPointPanel.SetActive(true);
				break;
		}
	}

	/// <summary>
	/// Needs m_curMainTableItem and m_curSubTableItem to be set. EquipPoint is a comma-separated
	/// list, and each entry has to parse as an int or int.Parse throws.
	/// </summary>
	void InitEquipPointScrollView()
	{
		string[] point = m_curMainTableItem.m_equipCompoundType.EquipPoint.Split(',');
		// Gap between the rows needed and the rows that exist. A positive value adds that many new
		// rows, a negative value hides the rows beyond point.Length, and zero reuses them all. For
		// example, 6 points and 4 rows add 2 rows.
		int iNum = point.Length - m_equipPointGrid.transform.childCount;
		GameObject go = null;
		EquipPointTableItem item = null;
		if (iNum > 0)
		{
			for (int i = 0; i < iNum; i++)
			{
				// Only newly created rows get the click handler here. Reused rows keep the handler
				// they were given earlier.
				go = NGUITools.GetChild(m_equipPointGrid.gameObject, itemRoot01 ,m_prfbEquipPointTableItem);
				item = CheckAndAddComp<EquipPointTableItem>(go, true);
				UIEventListener.Get(item.gameObject).onClick = EquipPointTableItemOnClick;
			}
		}
		else if (iNum < 0)
		{
			NGUITools.HideChildren(m_equipPointGrid, itemRoot01, point.Length);
		}
		for (int i = 0; i < point.Length; i++)
		{
			go = m_equipPointGrid.GetChild(i).gameObject;
			go.SetActive(true);
			item = CheckAndAddComp<EquipPointTableItem>(go, true);
			item.EquipPoint = int.Parse(point[i]);
			item.Selected = false; 
			// A throwaway CItem used only as a preview. Its id is built from the point, the main
			// row's type and the sub row's PinJie.
			CItem cItem = new CItem();
			cItem.ItemId = MakeItemId(item.EquipPoint, m_curMainTableItem.m_equipCompoundType, m_curSubTableItem.PinJie);
			item.m_commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(cItem.ItemId);
			Tab_EquipAttr dataById = DataInstance<Tab_EquipAttr>.Instance.GetDataById(cItem.ItemId);
			if(dataById != null)
			{
				cItem.StartCount = dataById.StarCount;
				item.m_EquipAttr = dataById;
				item.SetTuiJianActive(CheckNeedShowTuiJian(dataById, item.m_commonItem));
			}
			item.m_itemCtrl.ChangeItem(cItem, item.m_equipItemCtrlBitNum);
			item.m_itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
			item.m_itemCtrl.SetShowGetWay(false);
			// Tab_CommonItem has to contain the generated id, because m_commonItem is used here
			// without a null check.
			item.SetName(item.m_commonItem.Name);
			item.m_itemCtrl.m_Combat.gameObject.SetActive(false);
		}
		m_equipPointGrid.Reposition();
		// Runs after every row has its m_EquipAttr so it can switch on extra TuiJian markers. It
		// never switches any off.
		CheckOtherNeedTuiJian();
		// Springs the point list back to the position saved in Awake.
		SpringPanel.Begin(m_equipPointScrollView.gameObject, equipPointSVPos, 1000);
	}

	/// <summary>
	/// Returns true only when the MenPai matches and no owned item beats the candidate. MenPai is
	/// compared after integer division by 10, so 23 and 21 both give 2. An owned item counts only
	/// if it has the same Component, RMBAttribute -1, quality above Colorful and at least 2 stars.
	/// It beats the candidate with a higher JieLvl, or an equal JieLvl and higher quality, or an
	/// equal JieLvl, equal quality and at least as many stars.
	/// </summary>
	bool CheckNeedShowTuiJian(Tab_EquipAttr nowEquipData, Tab_CommonItem commonData)
	{
		if (commonData == null) return false;
		if((commonData.MenPaiRequire/10) != Singleton<ObjManager>.GetInstance().MainPlayer.MenPai/10)
		{
			return false;
		}
		bool hasBetterOwned = false;
		// First pass: equipped items, which need both equip info and item info.
		List<CItem> equipPack = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
		for (int i = 0; i < equipPack.Count; i++)
		{
			if(equipPack[i].m_vEquipInfo!=null && equipPack[i].m_vItemInfo != null 
				&& equipPack[i].m_vEquipInfo.Component == nowEquipData.Component && equipPack[i].m_vEquipInfo.RMBAttribute == -1 
				&& equipPack[i].m_vItemInfo.Quality > (int)eBaseQualityType.Colorful && equipPack[i].StartCount>=2)
			{
				if(equipPack[i].m_vEquipInfo.JieLvl > nowEquipData.JieLvl)
				{
					hasBetterOwned = true;
				}
				else if(nowEquipData.JieLvl == equipPack[i].m_vEquipInfo.JieLvl)
				{
					if(equipPack[i].GetQuality()>commonData.Quality)
					{
						hasBetterOwned = true;
					}
					else if(equipPack[i].GetQuality() == commonData.Quality && equipPack[i].StartCount >= nowEquipData.StarCount)
					{
						hasBetterOwned = true;
					}
				}
			}
		}

		// Second pass: backpack items. Each item is skipped once a better item has already been
		// found.
		List<CItem> itemList = GameManager.gameManager.PlayerDataPool.BackPack.ItemList;
		for (int i = 0; i < itemList.Count; i++)
		{
            if(itemList[i].GetCommonItemTab != null)
            {
				// The MenPai test in this pass takes the third character of the item id and
				// multiplies it by 10. An id whose third digit is 3 therefore matches MenPai 30.
				if (int.Parse(itemList[i].GetCommonItemTab.Id.ToString().Substring(2, 1)) * 10 == Singleton<ObjManager>.GetInstance().MainPlayer.MenPai)
				{
					var _tab = DataInstance<Tab_EquipAttr>.Instance.GetDataById(itemList[i].ItemId);
					if (_tab != null && !hasBetterOwned && _tab.Component == nowEquipData.Component
					 && _tab.RMBAttribute == -1&& itemList[i].GetCommonItemTab.Quality > (int)eBaseQualityType.Colorful && itemList[i].StartCount >= 2)
					{
						if (itemList[i].m_vEquipInfo.JieLvl > nowEquipData.JieLvl)
						{
							hasBetterOwned = true;
						}
						else if (itemList[i].m_vEquipInfo.JieLvl == nowEquipData.JieLvl)
						{
							if (itemList[i].GetQuality() > commonData.Quality)
							{
								hasBetterOwned = true;
							}
							else if (itemList[i].GetQuality() == commonData.Quality && itemList[i].StartCount >= nowEquipData.StarCount)
							{
								hasBetterOwned = true;
							}
						}
					}
				}
			}
			


		}

		if (hasBetterOwned)
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Marks every point row whose Component appears neither among equipped items nor in the
	/// backpack. It does this only when the main row's MenPai times 10 equals the player's MenPai.
	/// </summary>
	void CheckOtherNeedTuiJian()
	{
		if (m_curMainTableItem.m_equipCompoundType == null) return;
		if ((m_curMainTableItem.m_equipCompoundType.MenPai * 10) != Singleton<ObjManager>.GetInstance().MainPlayer.MenPai)
		{
			return;
		}
		List<CItem> equipPack = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
		List<int> equipComponent = new List<int>();


		for (int i = 0; i < equipPack.Count; i++)
		{
			var dateEquipData = DataInstance<Tab_EquipAttr>.Instance.GetDataById(equipPack[i].ItemId);
			if (dateEquipData != null) equipComponent.Add(dateEquipData.Component);
		}

		List<CItem> itemList = GameManager.gameManager.PlayerDataPool.BackPack.ItemList;
		List<int> backComponent = new List<int>();
		for (int i = 0; i < itemList.Count; i++)
		{
			var dateEquipData = DataInstance<Tab_EquipAttr>.Instance.GetDataById(itemList[i].ItemId);
			if (dateEquipData != null) backComponent.Add(dateEquipData.Component);
		}

		// Components from allComponentType of which the player owns no item at all.
		List<int> lackComponent = new List<int>();
		for (int i = 0; i < allComponentType.Count; i++)
		{
			if (!equipComponent.Contains(allComponentType[i]) && !backComponent.Contains(allComponentType[i]))
			{
				lackComponent.Add(allComponentType[i]);
			}
		}
		for (int i = 0; i < m_equipPointGrid.transform.childCount; i++)
		{
			EquipPointTableItem _item = CheckAndAddComp<EquipPointTableItem>(m_equipPointGrid.transform.GetChild(i).gameObject, true);
			
			// Reads m_EquipAttr without a null check, so InitEquipPointScrollView has to have set
			// it on every row first.
			if(_item!=null && lackComponent.Contains(_item.m_EquipAttr.Component))
			{
				_item.SetTuiJianActive(true);
			}
		}

	}

	/// <summary>
	/// Builds the id by joining fields: type, MenPai and StarNum with one digit each, equip point
	/// and PinJie with two digits each, and Quality with one digit. With type prefix T, MenPai 3,
	/// StarNum 2, point 5, PinJie 4 and Quality 6, the string is T followed by 3205046. The format
	/// only pads, so each value has to fit its width to keep this layout, and the whole number has
	/// to fit an int for int.Parse.
	/// </summary>
	int MakeItemId(int nEquipPoint, Tab_EquipCompoundTypeShenZhuang vEquipCompoundType, int nPinJie)
	{
		string itemId = string.Format("{0}{1:D1}{2:D1}{3:D2}{4:D2}{5:D1}", (int)Utils.ENUM_ITEMTYPE.ITEM_TYPE_SZ_EQUIP, vEquipCompoundType.MenPai, vEquipCompoundType.StarNum, nEquipPoint, nPinJie, vEquipCompoundType.Quality);
		return int.Parse(itemId);
	}

	/// <summary>
	/// Stores the chosen point and its target item, then switches to the compound view and fills
	/// it. m_commonItem was set when the row was built.
	/// </summary>
	void EquipPointTableItemOnClick(GameObject vGo)
	{
		if (vGo == null)
		{
			return;
		}
		EquipPointTableItem item = CheckAndAddComp<EquipPointTableItem>(vGo, true);
		m_equipPoint = item.EquipPoint;
		m_targetItemId = item.m_commonItem.Id;
		m_targetCommonItem = item.m_commonItem;
		SetRightPanelState(ERightPanelState.Compound);
		SetRightInfo(m_targetCommonItem);
	}

	/// <summary>
	/// Every visibility and unlock check in this panel uses YuanShenLevel as the player level.
	/// </summary>
	int GetPlayerLevel()
	{
		return GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel;
	}

	/// <summary>
	/// Resets and rebuilds the whole panel; the MenPai toggle also calls it. The order matters.
	/// Effects and the pending coroutine are cleared first and the caches refreshed. Then
	/// m_backPack and m_inlayData are set before InitScrollView, because its automatic clicks reach
	/// UpdateMaterial and CheckSelectItem reads InlayData afterwards.
	/// </summary>
	public void Init(List<Tab_EquipCompoundTypeShenZhuang> data, List<Tab_ItemCompoundType> _data)
	{
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME1);
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME2);
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME3);
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME4);
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME5);
		if (PlayEffectEndCor != null)
		{
			StartCoroutineManager.inst.StopCor(PlayEffectEndCor);
		}
		m_CZEffectRoot.SetActive(true);
		m_itemCompoundTypeList = data;
		m_specialCompoundTypeList = _data;
		m_mainPlayerAttr = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr;


		m_ShowMenPaiSure.SetActive(PlayerPreferenceData.IsShowMenPai);

		// A null list leaves the previous cache in place instead of clearing it.
		if(data!=null)
        {
			m_CacheEquipData.Clear();
			m_CacheEquipData.AddRange(data);
        }
		if (_data != null)
		{
			m_CacheSpecialData.Clear();
			m_CacheSpecialData.AddRange(_data);
		}
		{
			// TopOpenJie keeps its previous value when config row 40003 is missing.
			Tab_ClientConfig tabclientcofing = DataInstance<Tab_ClientConfig>.Instance.GetDataById(40003);
			if (tabclientcofing != null)
				TopOpenJie = tabclientcofing.Param;
		}
		BindEvents();
		// The right side starts empty and the bottom info stays hidden until a target is chosen.
		SetRightPanelState(ERightPanelState.Empty);
		m_bIsMaterialShortage = false;
		m_bottomInfoContainer.SetActive(false);
		m_backPack = GameManager.gameManager.PlayerDataPool.BackPack;
		m_inlayData = GameManager.gameManager.PlayerDataPool.InlayData;
		InitScrollView();
		//解决红盟部分装备图纸从背包物品跳转过来的问题
		CheckSelectItem();
	}

    /// <summary>
    /// Uses InlayData.CurrentItemId once. It resets the field to -1 so the jump does not repeat,
    /// stores the id in ItemJumpParam for FillSubGrid, and fires Event_SelectSecondCompoundType
    /// with the SecondPage of the id's compound type. The id in config row 40002 is excluded.
    /// </summary>
    private void CheckSelectItem()
    {
		int numId = -1;
		Tab_ClientConfig tabclientcofing = DataInstance<Tab_ClientConfig>.Instance.GetDataById(40002);
		if (tabclientcofing != null)
			numId = tabclientcofing.Param;
		if (m_inlayData.CurrentItemId != -1 && m_inlayData.CurrentItemId != numId)
		{
			int nowItemidx = m_inlayData.CurrentItemId;

			m_inlayData.CurrentItemId = -1;

			ItemJumpParam = nowItemidx;

			Tab_ItemCompoundBase tabItemCompoundBase = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(nowItemidx);
			if (tabItemCompoundBase == null)
			{
				return;
			}
			Tab_ItemCompoundType tabItemCompoundType = DataInstance<Tab_ItemCompoundType>.Instance.GetDataById(tabItemCompoundBase.Type);
			if (tabItemCompoundType == null)
			{
				return;
			}
			CEventManager.Instance.FireEvent(EEventType.Event_SelectSecondCompoundType, 9, tabItemCompoundType.SecondPage);
		}
	}

	/// <summary>
	/// True when nItemId appears anywhere in RequireIDList, found by a linear scan.
	/// </summary>
	private bool IsMaterialMatch(Tab_ItemCompoundBase vItemCompoundBase, int nItemId)
	{
		for (int i = 0; i < vItemCompoundBase.RequireIDList.Count; i++)
		{
			if (vItemCompoundBase.RequireIDList[i] == nItemId)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Hides all main and sub rows and resets the scroll. It then creates one main row for each
	/// cached equip type and each cached special type that has at least one visible sub entry, and
	/// finally selects one row automatically.
	/// </summary>
	void InitScrollView()
	{

		m_curMainTableItem = null;
		m_curSubTableItem = null;
		NGUITools.HideChildren(m_mainGrid,itemRoot02, 0);
		NGUITools.HideChildren(m_subGrid,itemRoot03, 0);
		SpringPanel.Begin(m_newScrollView.gameObject, m_orgScrollViewPos, 1000);
		GameObject go;
		GameObject toSelectGo = null;
		ShenZhuangEquipTypeItem mainTableItem = null;

		//解决背包神装 跳转问题
		int idx = (EquipJumpParam > 0) ? (EquipJumpParam / 10000) : -1;
		// Main-row jump key, matched against MenPai (idx) and StarNum (idy). Without a jump both
		// are -1.
		int idy = (EquipJumpParam > 0) ? (((EquipJumpParam % 1000) / 100) + 5) : -1;

		if (m_itemCompoundTypeList != null)
		{
            #region 门派分类
            // With the MenPai filter on, the cache is trimmed before the loop. Rows removed here
            // stay out until Init reloads the caches.
            if (PlayerPreferenceData.IsShowMenPai)
			{
				SetMainItemNewList();
			}
			#endregion

			for (int i = 0; i < m_CacheEquipData.Count; i++)
            {
				Tab_EquipCompoundTypeShenZhuang componentNode = m_CacheEquipData[i];
                List<int> menuItemIdList = GetMenuItemIdList(componentNode);
                if (menuItemIdList != null && menuItemIdList.Count > 0)
                {
                    go = NGUITools.GetChild(m_mainGrid.gameObject, itemRoot02, m_prfbMainTableItem);
                    go.SetActive(true);
                    go.name = i.ToString();
                    mainTableItem = CheckAndAddComp<ShenZhuangEquipTypeItem>(go, true);
                    // Index records the position in the cache. ShiftMainDiamondTypeItemPosit moves
                    // every grid child after this Index.
                    mainTableItem.Index = i;
                    mainTableItem.Selected = false;
                    mainTableItem.SetBgState(false);
                    mainTableItem.IsSingle = false;
                    if (mainTableItem.IsSingle)
                    {
                        mainTableItem.m_arrow.SetActive(false);
                    }

                    mainTableItem.m_equipType = ShenZhuangEquipTypeItem.EEquipType.ShenZhuangEquip;
                    mainTableItem.m_equipCompoundType = componentNode;
                    mainTableItem.SetName(componentNode.Name);

                    UIEventListener.Get(go).onClick = MainTabSound;

                    // The first row created is the fallback selection, and a row matching the jump
                    // key replaces it.
                    if (toSelectGo == null)
                    {
                        toSelectGo = go;
                    }
                    //跳转指引
                    if (componentNode.MenPai == idx && componentNode.StarNum == idy)
                    {
                        toSelectGo = go;
                    }
                }
            }
		}
		if (m_specialCompoundTypeList != null)
		{
			#region 门派分类
			if(PlayerPreferenceData.IsShowMenPai)
            {
				SetMainSpecialNewList();
			}
			#endregion

			for (int i = 0; i < m_CacheSpecialData.Count; i++)
			{
				Tab_ItemCompoundType componentNode = m_CacheSpecialData[i];
				// Only special types with at least one entry visible at the current level get a
				// row, so IsSingle below comes out false for every special row.
				List<int> menuItemIdList = GetUnNormalItemList(componentNode, false);
				if (menuItemIdList != null && menuItemIdList.Count > 0)
				{
					go = NGUITools.GetChild(m_mainGrid.gameObject, itemRoot02, m_prfbMainTableItem);
					go.SetActive(true);
					mainTableItem = CheckAndAddComp<ShenZhuangEquipTypeItem>(go, true);
					mainTableItem.Index = i;
					mainTableItem.Selected = false;
					mainTableItem.SetBgState(false);
					mainTableItem.IsSingle = (menuItemIdList.Count == 0);
					if (mainTableItem.IsSingle)
					{
						mainTableItem.m_arrow.SetActive(false);
					}
					// Page sets the row's type: 23 gives HongMengWeapond, 24 gives HongMengStepUp,
					// 20 gives ShenZhuangStepUp, and any other page gives ShenZhuangRing.
					if (componentNode.Page == 23)
					{
						mainTableItem.m_equipType = ShenZhuangEquipTypeItem.EEquipType.HongMengWeapond;
					}
					else if(componentNode.Page == 24)
					{
						mainTableItem.m_equipType = ShenZhuangEquipTypeItem.EEquipType.HongMengStepUp;
					}
					else if(componentNode.Page == 20)
					{
						mainTableItem.m_equipType = ShenZhuangEquipTypeItem.EEquipType.ShenZhuangStepUp;
						// ShenZhuangStepUp rows get an Index after all equip rows. With 8 equip
						// rows, the special row at i = 2 gets Index 10, while other special rows
						// keep i.
						mainTableItem.Index = m_CacheEquipData.Count + i;
					}
					else
					{
						mainTableItem.m_equipType = ShenZhuangEquipTypeItem.EEquipType.ShenZhuangRing;
					}
					go.name = mainTableItem.Index.ToString();
					mainTableItem.m_itemCompoundType = componentNode;
					mainTableItem.SetName(componentNode.Name);
					UIEventListener.Get(go).onClick = MainTabSound;
					if (toSelectGo == null)
					{
						toSelectGo = go;
					}
				}
			}
		}
		m_mainGrid.Reposition();
		//跳转指引或有飞升的情况
		if ((mainTableItem != null && mainTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangRing) || idx>0)
		{
			// mainTableItem is the last row created. This branch runs when that row is a
			// ShenZhuangRing or a jump key is set; otherwise the default search below picks the
			// row.
			m_StopClickEffectFlag = true;
			MainTableItemOnClick(toSelectGo);
			m_StopClickEffectFlag = false;
		}
		else
		{
			ShowDefaultItem();
        }

	}

	/// <summary>
	/// Removes equip types whose MenPai times 10 differs from the player's MenPai, so MenPai 3
	/// stays for a player with MenPai 30. Walking backwards keeps RemoveAt from skipping the
	/// element that follows each removal.
	/// </summary>
	void SetMainItemNewList()
	{
		int menpai = Singleton<ObjManager>.GetInstance().MainPlayer.MenPai;
		for (int i = m_CacheEquipData.Count-1; i >= 0; i--)
        {
			if((m_CacheEquipData[i].MenPai*10) != menpai)
            {
				m_CacheEquipData.RemoveAt(i);
            }
        }
	}

	/// <summary>
	/// Same filter for special types, except that a MenPai of 0 or less keeps the row for every
	/// player.
	/// </summary>
	void SetMainSpecialNewList()
	{
		int menpai = Singleton<ObjManager>.GetInstance().MainPlayer.MenPai;
		Tab_ItemCompoundType specail = null;
		for (int i = m_CacheSpecialData.Count - 1; i >= 0; i--)
		{
			specail =  m_CacheSpecialData[i];
			if (specail.MenPai>0 && (specail.MenPai *10) != menpai)
			{
				m_CacheSpecialData.RemoveAt(i);
			}
		}
	}


	/// <summary>
	/// Flips the stored preference and its check mark, then rebuilds through Init from the original
	/// lists so the filter starts from the full data.
	/// </summary>
	void OnIsShowMenPaiBtnClick()
    {
		bool state = PlayerPreferenceData.IsShowMenPai; 
		m_ShowMenPaiSure.SetActive(!state);
		PlayerPreferenceData.IsShowMenPai = !state;
		Init(m_itemCompoundTypeList, m_specialCompoundTypeList);
	}

	/// <summary>
	/// Clicks the first main row that fits and stops. Only rows with a non-null m_equipCompoundType
	/// are checked. An equip row fits when its MenPai times 10 equals the player's. Other rows
	/// depend on ItemJumpParam: with the fixed id below a HongMengStepUp row fits; otherwise a
	/// HongMengWeapond row fits if one of its compound ids has MenPaiRequire / 10 equal to the
	/// player's MenPai / 10. If no row fits, nothing is selected.
	/// </summary>
	void ShowDefaultItem()
	{
		for (int i = 0; i < m_mainGrid.transform.childCount; i++)
		{
			ShenZhuangEquipTypeItem mainTableItem = CheckAndAddComp<ShenZhuangEquipTypeItem>(m_mainGrid.GetChild(i).gameObject, true);
			
			if(mainTableItem!=null && mainTableItem.m_equipCompoundType != null)
            {
				if(mainTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangEquip)
                {
					if((mainTableItem.m_equipCompoundType.MenPai*10) == Singleton<ObjManager>.GetInstance().MainPlayer.MenPai)
					{
						MainTableItemOnClick(m_mainGrid.GetChild(i).gameObject);
						return;
					}
				}
                else
                {
					if(ItemJumpParam == 221180105)
                    {
						if(mainTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.HongMengStepUp)
                        {
							MainTableItemOnClick(m_mainGrid.GetChild(i).gameObject);
							return;
						}
                    }
                    else
                    {
						if(mainTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.HongMengWeapond && mainTableItem.m_itemCompoundType!= null)
                        {
							Tab_CommonItem _common;
							for (int index = 0; index < mainTableItem.m_itemCompoundType.CompoundIDList.Count; index++)
							{
								_common = DataInstance<Tab_CommonItem>.Instance.GetDataById(mainTableItem.m_itemCompoundType.CompoundIDList[index]);
								if(_common!=null && (_common.MenPaiRequire / 10) == (Singleton<ObjManager>.GetInstance().MainPlayer.MenPai / 10))
                                {
									MainTableItemOnClick(m_mainGrid.GetChild(i).gameObject);
									return;
								}
							}
						}
                    }
                }
			}
		}
	}

	/// <summary>
	/// Handles three cases. Clicking the open row collapses it. Clicking the current row while it
	/// is collapsed opens it again; this case is reached only when that row is not Selected,
	/// because the first case returns. Clicking another row deselects the old one, selects the new
	/// one and fills the sub grid, which also picks a sub row.
	/// </summary>
	void MainTableItemOnClick(GameObject vGo)
	{
		if (vGo == null)
		{
			return;
		}
		if (!m_StopClickEffectFlag)
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		}
		if (m_curMainTableItem != null)
		{
			LogModule.DebugLog("===============");
			if (m_curMainTableItem.Selected && m_curMainTableItem.gameObject == vGo && !m_curMainTableItem.IsSingle)
			{
				m_curMainTableItem.Selected = false;
				m_curMainTableItem.SetBgState(true);
				m_subGrid.gameObject.SetActive(false);
				m_mainGrid.Reposition();
				return;
			}
		}
		if (m_curMainTableItem != null && m_curMainTableItem.gameObject == vGo && !m_curMainTableItem.IsSingle)
		{
			m_curMainTableItem.Selected = true;
			m_curMainTableItem.SetBgState(true);
			m_subGrid.gameObject.SetActive(true);
			ShiftMainDiamondTypeItemPosit(m_curMainTableItem);
			CheckExpand();
			return;
		}
		if (m_curMainTableItem != null)
		{
			m_curMainTableItem.Selected = false;
			m_curMainTableItem.SetBgState(false);
			if (!m_curMainTableItem.IsSingle)
			{
				m_subGrid.gameObject.SetActive(false);
			}
		}
		m_curMainTableItem = CheckAndAddComp<ShenZhuangEquipTypeItem>(vGo, true);
		m_curMainTableItem.Selected = true;
		m_curMainTableItem.SetBgState(true);
		m_mainGrid.Reposition();
		if (!m_curMainTableItem.IsSingle)
		{
			m_subGrid.gameObject.SetActive(true);
			// Places the sub grid m_yOffset below the selected row.
			m_subGrid.transform.localPosition = m_curMainTableItem.transform.localPosition + new Vector3(0f, m_yOffset);
			List<int> lstItemId = new List<int>();
			if (m_curMainTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangEquip)
			{
				lstItemId = GetMenuItemIdList(m_curMainTableItem.m_equipCompoundType);
			}
			else
			{
				lstItemId = GetUnNormalItemList(m_curMainTableItem.m_itemCompoundType, false);
			}
			// Passing true makes FillSubGrid click a sub row, which in turn fills the right side.
			FillSubGrid(m_curMainTableItem, lstItemId, true);
			CheckExpand();
		}
	}

	/// <summary>
	/// Click handler for main rows. The sound is played in MainTableItemOnClick, subject to
	/// m_StopClickEffectFlag.
	/// </summary>
	void MainTabSound(GameObject go)
	{
		MainTableItemOnClick(go);
	}

	/// <summary>
	/// For equip and ShenZhuangStepUp rows, scrolls so the selected sub row sits no lower than
	/// -220; a sub row at y -300 moves the view up by 80 from its start. Other row types reset the
	/// scroll to its start.
	/// </summary>
	void CheckExpand()
	{
		if (m_curMainTableItem != null)
		{
			if (m_curMainTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangEquip
				|| m_curMainTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangStepUp)
			{
				if (m_curSubTableItem != null)
				{
					float y = m_curSubTableItem.transform.localPosition.y + m_subGrid.transform.localPosition.y;
					if (y < -220f)
					{
						Vector3 targetPos = m_orgScrollViewPos + new Vector3(0f, -220f - y);
						SpringPanel.Begin(m_newScrollView.gameObject, targetPos, 7f);
					}
				}
			}
			else
			{
				SpringPanel.Begin(m_newScrollView.gameObject, m_orgScrollViewPos, 7f);
			}
		}
	}

	/// <summary>
	/// Lays out both grids, then moves every main row after the current Index down by the sub
	/// grid's height plus 6. With 3 sub rows and a cellHeight of 60, the shift is 186.
	/// </summary>
	void ShiftMainDiamondTypeItemPosit(ShenZhuangEquipTypeItem vTypeItem)
	{
		m_subGrid.Reposition();
		m_mainGrid.Reposition();
		for (int i = m_curMainTableItem.Index + 1; i < m_mainGrid.transform.childCount; i++)
		{
			m_mainGrid.transform.GetChild(i).localPosition += new Vector3(0f, -1 * m_subGrid.transform.childCount * m_subGrid.cellHeight - 6f);
		}
	}

	/// <summary>
	/// With bIsAll, returns every id that has a compound-base row or a step-up row. Otherwise it
	/// keeps ids whose base LevelVisible the player has reached, and step-up ids with at least one
	/// reachable compound entry. Both lists follow the order of CompoundIDList.
	/// </summary>
	List<int> GetUnNormalItemList(Tab_ItemCompoundType vItemCompoundType, bool bIsAll)
	{
		List<int> lstItemId = new List<int>();
		for (int i = 0; i < vItemCompoundType.CompoundIDList.Count; i++)
		{
			int itemId = vItemCompoundType.CompoundIDList[i];
			Tab_ItemCompoundBase baseTab = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(itemId);
			Tab_ItemStepUpBase stepUpTab = DataInstance<Tab_ItemStepUpBase>.Instance.GetDataById(itemId);

			if (bIsAll)
			{
				if (baseTab != null)
				{
					lstItemId.Add(itemId);
				}
				else if(stepUpTab != null)
				{
					lstItemId.Add(itemId);
				}
				continue;
			}

			if (baseTab != null && GetPlayerLevel() >= baseTab.LevelVisible)
			{
				lstItemId.Add(itemId);
			}
			else if (stepUpTab != null)
			{
				for (int j = 0; j < stepUpTab.CompoundIDList.Count; j++)
				{
					baseTab = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(stepUpTab.CompoundIDList[j]);
					if (baseTab != null && GetPlayerLevel() >= baseTab.LevelVisible)
					{
						lstItemId.Add(itemId);
						break;
					}
				}
			}
		}
		return lstItemId;
	}

	/// <summary>
	/// Returns the PinJie values 1, 2, ... that the player's level unlocks, capped at the type's
	/// EquipGrade. A null type gives an empty list.
	/// </summary>
	List<int> GetMenuItemIdList(Tab_EquipCompoundTypeShenZhuang m_equipCompoundType)
	{
		List<int> lstItemId = new List<int>();
		if(m_equipCompoundType == null)
        {
			return lstItemId;
        }
		int iPlayerLevel = GetPlayerLevel();
		int iMinJie = 1;
		SplitItemId(iPlayerLevel, iMinJie, lstItemId, m_equipCompoundType.EquipGrade);
		return lstItemId;
	}

	/// <summary>
	/// Adds level / 50 + 1 consecutive values starting at nMinJie and stops once maxlevel is
	/// reached. Level 120 gives 3 values, 1, 2 and 3; with maxlevel 2 the list stops at 1, 2.
	/// GetUnLockLevel is the inverse: PinJie n unlocks at (n - 1) * 50.
	/// </summary>
	void SplitItemId(int nLevel, int nMinJie, List<int> lstRet, int maxlevel)
	{
		int iVisibleNum = nLevel / 50 + 1;
		for (int i = 0; i < iVisibleNum; i++)
		{
			lstRet.Add(nMinJie);
			if(nMinJie >= maxlevel)
            {
				break;
            }
			nMinJie++;
		}
	}

	/// <summary>
	/// Sets up a sub row for a HongMengWeapond or ShenZhuangRing compound base. Its unlock level
	/// comes from LevelVisible.
	/// </summary>
	private void InitUnNormalSubGridItem(GameObject vGo, int nIndex, bool bAbountToUnlock, Tab_ItemCompoundBase vItemCompoundBase, Tab_CommonItem vCom, ShenZhuangEquipTypeItem.EEquipType equipType)
	{
		vGo.SetActive(true);
		UIEventListener.Get(vGo).onClick = SubTabSound;
		ShenZhuangEquipSubTableItem subItem = CheckAndAddComp<ShenZhuangEquipSubTableItem>(vGo, true);
		subItem.Selected = false;
		subItem.Index = nIndex;
		subItem.IsAboutToUnLock = bAbountToUnlock;
		subItem.m_commonItem = vCom;
		subItem.m_itemCompoundBase = vItemCompoundBase;
		subItem.m_equipType = equipType;
		CommonInitLevelItem(subItem, vItemCompoundBase.LevelVisible, bAbountToUnlock);
		subItem.SetName(vItemCompoundBase.Name);
	}

	/// <summary>
	/// Hides the current sub rows and creates new ones for the main row's type. When called from a
	/// main click it also picks a sub row, and it finally moves the main rows again if the main row
	/// is open. An empty id list returns before anything is hidden.
	/// </summary>
	void FillSubGrid(ShenZhuangEquipTypeItem vMainEquipTypeItem, List<int> lstItemId, bool bIsMainBtnOnClick)
	{
		if (lstItemId == null || lstItemId.Count == 0)
		{
			return;
		}
		GameObject go;
		GameObject toSelectGo = null;

		NGUITools.HideChildren(m_subGrid, itemRoot03, 0);
		
		if (vMainEquipTypeItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangEquip)
		{
			// Quality 6 selects the gold variant, and the flag is passed on to each row.
			bool bIsNormalGold = vMainEquipTypeItem.m_equipCompoundType.Quality == 6;


			// Sub-row jump key, matched against PinJie values.
			int idx = (EquipJumpParam > 0) ? (EquipJumpParam % 100) : -1;
			int i = 0;
			for (i = 0; i < lstItemId.Count; i++)
			{
				go = NGUITools.GetChild(m_subGrid.gameObject, itemRoot03, m_prfbSubTableItem);
				if (idx == lstItemId[i])
				{
					toSelectGo = go;
				}
				InitNormalSubGridItem(go, lstItemId, i, false, bIsNormalGold);
			}

			// When the highest visible PinJie is below EquipGrade, one more locked row for the
			// next PinJie is added. For example, visible 1 to 3 with EquipGrade 5 adds a locked 4.
			if (lstItemId[lstItemId.Count - 1] < vMainEquipTypeItem.m_equipCompoundType.EquipGrade)
			{
				go = NGUITools.GetChild(m_subGrid.gameObject, itemRoot03, m_prfbSubTableItem);
				InitNormalSubGridItem(go, lstItemId, i, true, bIsNormalGold);
			}
		}
		else if (vMainEquipTypeItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.HongMengWeapond || vMainEquipTypeItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangRing)
		{
			int i = 0;
			Tab_CommonItem _common;
			Tab_ItemCompoundBase _checkDetial;
			// i ends equal to lstItemId.Count even when rows were skipped. The locked row below is
			// therefore the entry at that position in the full list.
			for (i = 0; i < lstItemId.Count; i++)
			{
				_common = DataInstance<Tab_CommonItem>.Instance.GetDataById(lstItemId[i]);
				_checkDetial = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(lstItemId[i]);
				if (_common != null && _checkDetial != null)
				{
					go = NGUITools.GetChild(m_subGrid.gameObject, itemRoot03, m_prfbSubTableItem);
					if(ItemJumpParam == _checkDetial.ID)
                    {
						toSelectGo = go;
                    }
					InitUnNormalSubGridItem(go, i, false, _checkDetial, _common, vMainEquipTypeItem.m_equipType);
				}
			}

			// With 3 visible ids and 5 ids in the full list, full[3] is shown as the next locked
			// row.
			List<int> menuItemIdList2 = GetUnNormalItemList(vMainEquipTypeItem.m_itemCompoundType, true);
			if (i < menuItemIdList2.Count)
			{
				_common = DataInstance<Tab_CommonItem>.Instance.GetDataById(menuItemIdList2[i]);
				_checkDetial = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(menuItemIdList2[i]);
				if (_common != null && _checkDetial != null)
				{
					go = NGUITools.GetChild(m_subGrid.gameObject, itemRoot03, m_prfbSubTableItem);
					InitUnNormalSubGridItem(go, i, true, _checkDetial, _common, vMainEquipTypeItem.m_equipType);
				}
			}
		}
		else if (vMainEquipTypeItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.HongMengStepUp || vMainEquipTypeItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangStepUp)
		{
			for (int i = 0; i < lstItemId.Count; i++)
			{
				int itemCompoundBaseId = lstItemId[i];
				// Negative ids are skipped, and each remaining id needs a step-up row to get a sub
				// row.
				if (itemCompoundBaseId >= 0)
				{
					Tab_ItemStepUpBase _step = DataInstance<Tab_ItemStepUpBase>.Instance.GetDataById(itemCompoundBaseId);
					if (_step != null)
					{
						go = NGUITools.GetChild(m_subGrid.gameObject, itemRoot03, m_prfbSubTableItem);
						InitStepUpSubGridItem(go, _step, vMainEquipTypeItem.m_equipType);
					}
				}
			}
		}
		m_subGrid.Reposition();
		if (bIsMainBtnOnClick)
		{
			int childCount = m_subGrid.transform.childCount;
			if (childCount > 0)
			{
				GameObject itSelectGo = null;
				// Equip rows pick the jump match if there is one. Otherwise they pick the
				// second-to-last child when a locked row was added last, else the last child,
				// which is the highest unlocked PinJie in both cases. EquipJumpParam is then
				// cleared. Other types pick the jump match, clearing ItemJumpParam, or else the
				// first child.
				if (m_curMainTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangEquip)
				{
					if (toSelectGo != null)
					{
						itSelectGo = toSelectGo;
					}
					else if (lstItemId[lstItemId.Count - 1] < m_curMainTableItem.m_equipCompoundType.EquipGrade)
					{
						itSelectGo = m_subGrid.transform.GetChild(childCount - 2).gameObject;
					}
					else
					{
						itSelectGo = m_subGrid.transform.GetChild(childCount - 1).gameObject;
					}
					SubTableItemOnClick(itSelectGo);
					EquipJumpParam = -1;
				}
				else
				{
					if (toSelectGo != null)
					{
						itSelectGo = toSelectGo;
						ItemJumpParam = -1;
					}
					else
					{
						itSelectGo = m_subGrid.transform.GetChild(0).gameObject;
					}
					SubTableItemOnClick(itSelectGo);
				}
			}
		}
		// Moves the rows below again, because the sub grid's child count may have changed.
		if (m_curMainTableItem.Selected)
		{
			ShiftMainDiamondTypeItemPosit(m_curMainTableItem);
		}
	}

	/// <summary>
	/// Step-up rows are never locked, so the unlock label and lock icon are hidden and the name is
	/// centered.
	/// </summary>
	private void InitStepUpSubGridItem(GameObject vGo, Tab_ItemStepUpBase vBase, ShenZhuangEquipTypeItem.EEquipType m_equipType)
	{
		if (vGo == null)
		{
			return;
		}
		vGo.SetActive(true);
		UIEventListener.Get(vGo).onClick = SubTabSound;
		ShenZhuangEquipSubTableItem subItem = CheckAndAddComp<ShenZhuangEquipSubTableItem>(vGo, true);
		subItem.Selected = false;
		subItem.IsAboutToUnLock = false;
		subItem.m_equipType = m_equipType;
		subItem.ItemStepUpBase = vBase;
		subItem.SetName(vBase.Name);
		subItem.m_unSelectedNameLabel.transform.localPosition = Vector3.zero;
		subItem.m_unlockLevelLabel.gameObject.SetActive(false);
		subItem.m_lockIcon.SetActive(false);
	}

	/// <summary>
	/// PinJie n unlocks at level (n - 1) * 50, so PinJie 4 unlocks at 150.
	/// </summary>
	int GetUnLockLevel(int nPinJie, bool bIsNormalGold)
	{
		return (nPinJie - 1) * 50;
	}

	string GetTipsParam(int nLevel, bool bIsNeedPrefix)
	{
		return Utils.GetLvlString(nLevel, bIsNeedPrefix);
	}

	/// <summary>
	/// PinJie is the list entry, or one above the highest entry for the locked row. The name comes
	/// from consecutive dictionary ids, so PinJie 3 reads id 1667066 followed by the text of id
	/// 1667104.
	/// </summary>
	void InitNormalSubGridItem(GameObject vGo, List<int> lstItemId, int nIndex, bool bAbountToUnlock, bool bIsNormalGold)
	{
		if (vGo == null)
		{
			return;
		}
		vGo.SetActive(true);
		UIEventListener.Get(vGo).onClick = SubTabSound;
		ShenZhuangEquipSubTableItem subItem = CheckAndAddComp<ShenZhuangEquipSubTableItem>(vGo, true);
		subItem.Selected = false;
		subItem.Index = nIndex;
		subItem.IsAboutToUnLock = bAbountToUnlock;
		subItem.m_equipType = ShenZhuangEquipTypeItem.EEquipType.ShenZhuangEquip;
		if (bAbountToUnlock)
		{
			subItem.PinJie = lstItemId[lstItemId.Count - 1] + 1;
		}
		else
		{
			subItem.PinJie = lstItemId[nIndex];
		}
		int vLvl = GetUnLockLevel(subItem.PinJie, bIsNormalGold);
		CommonInitLevelItem(subItem, vLvl, bAbountToUnlock);
		subItem.SetName(StrDictionary.GetClientDictionaryString(1667064 + subItem.PinJie - 1) + StrDictionary.GetClientDictionaryString(1667104));
	}

	/// <summary>
	/// Locked rows raise the name by 12 and show the unlock level. Levels above 350 also show
	/// m_dianFengIcon and move the label 13 to the right. Unlocked rows center the name again and
	/// hide both the label and the lock.
	/// </summary>
	private void CommonInitLevelItem(ShenZhuangEquipSubTableItem vLvlItem, int nLevel, bool bAbountToUnlock)
	{
		if (bAbountToUnlock)
		{
			vLvlItem.m_unSelectedNameLabel.transform.localPosition = new Vector3(0f, 12f);
			vLvlItem.m_unlockLevelLabel.gameObject.SetActive(true);
			string tipsParam = GetTipsParam(nLevel, false);
			vLvlItem.m_unlockLevelLabel.text = StrDictionary.GetClientDictionaryString(7586, tipsParam);
			if (nLevel > 350)
			{
				vLvlItem.m_dianFengIcon.gameObject.SetActive(true);
				vLvlItem.m_unlockLevelLabel.transform.localPosition = new Vector3(13f, -15f);
			}
			else
			{
				vLvlItem.m_dianFengIcon.gameObject.SetActive(false);
				vLvlItem.m_unlockLevelLabel.transform.localPosition = new Vector3(0f, -15f);
			}
			vLvlItem.m_lockIcon.SetActive(true);
		}
		else
		{
			vLvlItem.m_unSelectedNameLabel.transform.localPosition = Vector3.zero;
			vLvlItem.m_unlockLevelLabel.gameObject.SetActive(false);
			vLvlItem.m_lockIcon.SetActive(false);
		}
	}

	/// <summary>
	/// Selecting a sub row clears every compound effect and the pending coroutine and shows
	/// m_CZEffectRoot again, so effects from the previous target do not stay on screen.
	/// </summary>
	void SetSubSelctedItem(GameObject vGo)
	{
		m_curSubTableItem = CheckAndAddComp<ShenZhuangEquipSubTableItem>(vGo, true);
		m_curSubTableItem.Selected = true;
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME1);
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME2);
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME3);
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME4);
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME5);

		if (PlayEffectEndCor != null)
		{
			StartCoroutineManager.inst.StopCor(PlayEffectEndCor);
		}

		m_CZEffectRoot.SetActive(true);
	}

	/// <summary>
	/// Resets the five slots for the current target: Empty slots accept materials and Lock slots do
	/// not. Equip rows open slots 1-3, plus 4-5 unless the target is gold. HongMengWeapond,
	/// ShenZhuangStepUp and Quality 4 two-star targets open 1-3, while HongMengStepUp and all other
	/// targets open only slot 1. These counts need to agree with UpdateRate, CompoundBtnOnClick and
	/// OneKeyBtnOnClick.
	/// </summary>
	void ClearRightEquipInfo(bool bIsGold)
	{
		if (m_curSubTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangEquip)
		{
			m_equipItemInfo_1.SetSate(ShenZhuangHeChengItemInfo.EState.Empty);
			m_equipItemInfo_2.SetSate(ShenZhuangHeChengItemInfo.EState.Empty);
			m_equipItemInfo_3.SetSate(ShenZhuangHeChengItemInfo.EState.Empty);
			if (bIsGold)
			{
				m_equipItemInfo_4.SetSate(ShenZhuangHeChengItemInfo.EState.Lock);
				m_equipItemInfo_5.SetSate(ShenZhuangHeChengItemInfo.EState.Lock);
			}
			else
			{
				m_equipItemInfo_4.SetSate(ShenZhuangHeChengItemInfo.EState.Empty);
				m_equipItemInfo_5.SetSate(ShenZhuangHeChengItemInfo.EState.Empty);
			}
		}
		else
		{
			// A non-equip target without a Tab_EquipAttr row returns before any slot is reset.
			Tab_EquipAttr tabEquipAttr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(m_targetItemId);
			if (tabEquipAttr == null)
			{
				return;
			}
			//红盟武器
			if (m_curSubTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.HongMengWeapond)
			{
				m_equipItemInfo_1.SetSate(ShenZhuangHeChengItemInfo.EState.Empty);
				m_equipItemInfo_2.SetSate(ShenZhuangHeChengItemInfo.EState.Empty);
				m_equipItemInfo_3.SetSate(ShenZhuangHeChengItemInfo.EState.Empty);
				m_equipItemInfo_4.SetSate(ShenZhuangHeChengItemInfo.EState.Lock);
				m_equipItemInfo_5.SetSate(ShenZhuangHeChengItemInfo.EState.Lock);
			}
			else if (m_curSubTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.HongMengStepUp)
			{
				m_equipItemInfo_1.SetSate(ShenZhuangHeChengItemInfo.EState.Empty);
				m_equipItemInfo_2.SetSate(ShenZhuangHeChengItemInfo.EState.Lock);
				m_equipItemInfo_3.SetSate(ShenZhuangHeChengItemInfo.EState.Lock);
				m_equipItemInfo_4.SetSate(ShenZhuangHeChengItemInfo.EState.Lock);
				m_equipItemInfo_5.SetSate(ShenZhuangHeChengItemInfo.EState.Lock);
			}
			else if (m_curSubTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangStepUp)
			{
				m_equipItemInfo_1.SetSate(ShenZhuangHeChengItemInfo.EState.Empty);
				m_equipItemInfo_2.SetSate(ShenZhuangHeChengItemInfo.EState.Empty);
				m_equipItemInfo_3.SetSate(ShenZhuangHeChengItemInfo.EState.Empty);
				m_equipItemInfo_4.SetSate(ShenZhuangHeChengItemInfo.EState.Lock);
				m_equipItemInfo_5.SetSate(ShenZhuangHeChengItemInfo.EState.Lock);
			}
			else if (m_targetCommonItem.Quality == 4 && tabEquipAttr.StarCount == 2)
			{
				m_equipItemInfo_1.SetSate(ShenZhuangHeChengItemInfo.EState.Empty);
				m_equipItemInfo_2.SetSate(ShenZhuangHeChengItemInfo.EState.Empty);
				m_equipItemInfo_3.SetSate(ShenZhuangHeChengItemInfo.EState.Empty);
				m_equipItemInfo_4.SetSate(ShenZhuangHeChengItemInfo.EState.Lock);
				m_equipItemInfo_5.SetSate(ShenZhuangHeChengItemInfo.EState.Lock);
			}
			else
			{
				m_equipItemInfo_1.SetSate(ShenZhuangHeChengItemInfo.EState.Empty);
				m_equipItemInfo_2.SetSate(ShenZhuangHeChengItemInfo.EState.Lock);
				m_equipItemInfo_3.SetSate(ShenZhuangHeChengItemInfo.EState.Lock);
				m_equipItemInfo_4.SetSate(ShenZhuangHeChengItemInfo.EState.Lock);
				m_equipItemInfo_5.SetSate(ShenZhuangHeChengItemInfo.EState.Lock);
			}
		}
	}

	/// <summary>
	/// Counts the slots that hold an item, whatever their state. UpdateRate, the one-key fill and
	/// the compound check all rely on this count.
	/// </summary>
	int GetPutInEquipCount()
	{
		int count = 0;
		if (m_equipItemInfo_1.m_CItem != null)
		{
			count++;
		}
		if (m_equipItemInfo_2.m_CItem != null)
		{
			count++;
		}
		if (m_equipItemInfo_3.m_CItem != null)
		{
			count++;
		}
		if (m_equipItemInfo_4.m_CItem != null)
		{
			count++;
		}
		if (m_equipItemInfo_5.m_CItem != null)
		{
			count++;
		}
		return count;
	}

	/// <summary>
	/// Unlike the slot-only check in CompoundBtnOnClick, this also counts the left material item.
	/// </summary>
	bool IsHavePutInBindEquip()
	{
		int count = 0;
		if (m_equipItemInfo_1.m_CItem != null && m_equipItemInfo_1.m_CItem.BindFlag)
		{
			count++;
		}
		if (m_equipItemInfo_2.m_CItem != null && m_equipItemInfo_2.m_CItem.BindFlag)
		{
			count++;
		}
		if (m_equipItemInfo_3.m_CItem != null && m_equipItemInfo_3.m_CItem.BindFlag)
		{
			count++;
		}
		if (m_equipItemInfo_4.m_CItem != null && m_equipItemInfo_4.m_CItem.BindFlag)
		{
			count++;
		}
		if (m_equipItemInfo_5.m_CItem != null && m_equipItemInfo_5.m_CItem.BindFlag)
		{
			count++;
		}
		if (m_leftItemCtrl_1 != null && m_leftItemCtrl_1.Item != null && m_leftItemCtrl_1.Item.BindFlag)
		{
			count++;
		}
		return count > 0;
	}

	/// <summary>
	/// Recomputes m_rate from the number of filled slots and writes it into the success label.
	/// Non-gold equip targets get 70, 85 or 100 for 3, 4 or 5 items, and gold equip targets get 100
	/// for at least 3. HongMengWeapond gets 100 only for exactly 3, and ShenZhuangStepUp gets 70
	/// for 2 and 100 for 3. HongMengStepUp and other targets get 100 only for exactly 1. Any other
	/// count gives 0.
	/// </summary>
	public void UpdateRate()
	{
		if (!m_bottomInfoContainer.activeSelf)
		{
			m_bottomInfoContainer.SetActive(true);
		}
		StringBuilder sb = new StringBuilder();
		int iCount = GetPutInEquipCount();
		sb.Append(StrDictionary.GetClientDictionaryString(1667063));
		m_rate = 0;
		if (m_curSubTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangEquip)
		{
			if (m_bIsGoldEquip)
			{
				if (iCount >= 3)
				{
					m_rate = 100;
				}
				else
				{
					m_rate = 0;
				}
			}
			else if (iCount < 3)
			{
				m_rate = 0;
			}
			else if (iCount == 3)
			{
				m_rate = 70;
			}
			else if (iCount == 4)
			{
				m_rate = 85;
			}
			else
			{
				m_rate = 100;
			}
		}
		else
		{
			// If this returns early, m_rate is already 0 but the label keeps its old text.
			Tab_EquipAttr tabEquipAttr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(m_targetCommonItem.Id);
			if (tabEquipAttr == null)
			{
				return;
			}
			//红盟武器
			if (m_curSubTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.HongMengWeapond)
			{
				m_rate = iCount == 3 ? 100 : 0;
			}
			else if (m_curSubTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.HongMengStepUp)
			{
				m_rate = iCount == 1 ? 100 : 0;
			}
			else if (m_curSubTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangStepUp)
			{
				if (iCount == 2)
				{
					m_rate = 70;
				}
				else if (iCount == 3)
				{
					m_rate = 100;
				}
				else
				{
					m_rate = 0;
				}
			}
			else
			{
				m_rate = iCount == 1 ? 100 : 0;
			}
		}
		sb.Append(m_rate);
		sb.Append("%");
		m_successfulLabel.text = sb.ToString();
		sb = null;
		// The target preview never shows the bind marker.
		if (m_tgtItemCtrl.m_Bind != null)
		{
			m_tgtItemCtrl.m_Bind.SetActive(false);
		}
	}

	/// <summary>
	/// Looks up the count for the target's JieLvl in parameter row 2; JieLvl 3 reads ParamList[2].
	/// A missing row or a JieLvl outside the list gives 0. The target needs a Tab_EquipAttr row,
	/// because its JieLvl is read directly.
	/// </summary>
	public static long GetMatialNeedCount(Tab_CommonItem vCommonItem)
	{
		Tab_ParamCollectionPublic tabParam = DataInstance<Tab_ParamCollectionPublic>.Instance.GetDataById(2);
		if (tabParam == null)
		{
			return 0L;
		}
		int index = DataInstance<Tab_EquipAttr>.Instance.GetDataById(vCommonItem.Id).JieLvl - 1;
		if (index < 0 || index >= tabParam.ParamList.Count)
		{
			return 0L;
		}
		return tabParam.ParamList[index];
	}

	/// <summary>
	/// Refreshes the left material control for gold equip, HongMeng and ring targets. It does
	/// nothing for ShenZhuangStepUp, for non-gold equip targets, or while the control is hidden. It
	/// also runs on Event_UpdateCompoundMaterial, so stock changes reach the counter.
	/// </summary>
	void UpdateMaterial()
	{
		if (m_curSubTableItem == null)
		{
			return;
		}
		if (!m_bIsGoldEquip && m_curSubTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangEquip)
		{
			return;
		}

		if(m_curSubTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangStepUp)
        {
			return;
        }

		if (m_targetCommonItem == null)
		{
			return;
		}
		if (!m_leftItemCtrl_1.gameObject.activeSelf)
		{
			return;
		}
		CItem cItem = null;
		cItem = new CItem();
		int my = 0;
		int reqCount = 0;
		bool bIsShortage;
		if (m_curSubTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangEquip)
		{
			// Equip targets use the material id from config row 40002 (-1 when the row is missing)
			// and the count from GetMatialNeedCount.
			int commonItemId = -1;
			Tab_ClientConfig tabClientConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(40002);
			if (tabClientConfig != null)
			{
				commonItemId = tabClientConfig.Param;
			}
			cItem.ItemId = commonItemId;
			reqCount = (int)GetMatialNeedCount(m_targetCommonItem);
		}
		else
		{
			// Other targets use the first required id and first required count of the sub row's
			// compound base.
			cItem.ItemId = m_curSubTableItem.m_itemCompoundBase.RequireIDList[0];
			reqCount = m_curSubTableItem.m_itemCompoundBase.RequireNumList[0];
		}
		my = m_backPack.GetItemCountByDataId(cItem.ItemId);
		bIsShortage = (my < reqCount);
		// The preview is marked bound when bound stock would have to be used; see
		// CheckUseUnBindMaterial.
		cItem.BindFlag = !CheckUseUnBindMaterial(cItem.ItemId, reqCount);
		m_leftItemCtrl_1.SetNeedCount(reqCount, true, false);
		m_leftItemCtrl_1.ChangeItem(cItem, equipLeftItemBitNum);
		m_leftItemCtrl_1.SetBtnOnClickNoneBtn();
		m_leftItemCtrl_1.SetShowGetWay(true);
		UIManager.SetItemNumLabelByTowColor(m_leftItemCtrl_1.m_ItemCount, my, reqCount);
		// CompoundBtnOnClick reads this flag, so it has to be refreshed whenever the stock or the
		// target changes.
		m_bIsMaterialShortage = bIsShortage;
		
	}

	/// <summary>
	/// Fills the compound view for a target, and needs m_curSubTableItem to be set. The left
	/// material slot is used for gold targets and for every type except ShenZhuangEquip and
	/// ShenZhuangStepUp. Otherwise the slot is locked and the shortage flag is cleared so it cannot
	/// block the button. It then resets the slots, recomputes the rate, and refreshes the button,
	/// the preview and the tips.
	/// </summary>
	void SetRightInfo(Tab_CommonItem vCommonItem)
	{
		m_bIsGoldEquip = (vCommonItem.Quality == 6);
		if (m_bIsGoldEquip || (m_curSubTableItem.m_equipType != ShenZhuangEquipTypeItem.EEquipType.ShenZhuangEquip && m_curSubTableItem.m_equipType != ShenZhuangEquipTypeItem.EEquipType.ShenZhuangStepUp))
		{
			if (m_leftLock_1.activeSelf)
			{
				m_leftLock_1.SetActive(false);
			}
			if (!m_leftItemCtrl_1.gameObject.activeSelf)
			{
				m_leftItemCtrl_1.gameObject.SetActive(true);
			}
			m_effectContainer2.SetActive(true);
			UpdateMaterial();
		}
		else
		{
			m_bIsMaterialShortage = false;
			if (!m_leftLock_1.activeSelf)
			{
				m_leftLock_1.SetActive(true);
			}
			m_effectContainer2.SetActive(false);
			if (m_leftItemCtrl_1.gameObject.activeSelf)
			{
				m_leftItemCtrl_1.ChangeItem(null, equipLeftItemBitNum);
				m_leftItemCtrl_1.SetBtnOnClickNoneBtn();
			}
		}
		ClearRightEquipInfo(m_bIsGoldEquip);
		UpdateRate();
		SyncAllBreathing();
		SetComBtnLabel();
		// A single unbound preview copy of the target, with its star count taken from
		// Tab_EquipAttr when that row exists.
		CItem cItem = new CItem();
		cItem.ItemId = m_targetCommonItem.Id;
		cItem.ItemCount = 1;
		cItem.BindFlag = false;
		Tab_EquipAttr dataById = DataInstance<Tab_EquipAttr>.Instance.GetDataById(m_targetCommonItem.Id);
		if (dataById != null)
		{
			cItem.StartCount = dataById.StarCount;
		}
		m_tgtItemCtrl.ChangeItem(cItem, equipItemBitNum);
		m_tgtItemCtrl.SetNoneBtnOnClick();
		m_tgtItemCtrl.SetShowGetWay(false);
		m_tgtItemCtrl.m_Combat.gameObject.SetActive(false);
		targetItemName.text = Utils.GetFellowNameColor(vCommonItem.Quality) + vCommonItem.Name;
		// The list from RejectDefaultOnList is passed to equipTips.Init and returned with
		// RejectDefaultRecycleList only after that call.
		List<int> usePList = DataInstance<Tab_TipsEquipList>.Instance.GetDataById(vCommonItem.TipEquipDataList).UseParamList;
		usePList = Utils.RejectDefaultOnList(usePList);

		string tipsStr = GetTipsData();
		UIManager.SetLabel(m_BottomTips, tipsStr);
		// The warning icon shows only when GetTipsData returns text.
		m_Tanhao.SetActive(!string.IsNullOrEmpty(tipsStr));

		equipTips.Init(usePList, cItem, false, false, null, true, false);
		tipsTabel.Reposition();
		Utils.RejectDefaultRecycleList(usePList);
	}

    /// <summary>
    /// Only HongMengStepUp shows a YuanBao cost under the button label. The cost label uses the
    /// color from dictionary id 3712 when the player has less YuanBao than CostValue, and a fixed
    /// color tag otherwise.
    /// </summary>
    void SetComBtnLabel()
    {
		if(m_curSubTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.HongMengStepUp)
        {
			m_ComBtnLabel.transform.localPosition = new Vector3(0f ,9f);
			m_ComBtnMoney.transform.localPosition = new Vector3(-17f, -12f);
			m_ComBtnMoney.SetActive(true);
			if(m_curSubTableItem != null && m_curSubTableItem.m_itemCompoundBase != null)
            {
				int costValue = m_curSubTableItem.m_itemCompoundBase.CostValue;
				m_ComMoneyLabel.text = costValue.ToString();
				bool showFalg = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() >= costValue;
				if (!showFalg)
				{
					// The builder comes from MyStrBuilder and is recycled right after ToString.
					StringBuilder _sBuilder = MyStrBuilder.Get();
					_sBuilder.Append('[');
					_sBuilder.Append(StrDictionary.GetClientDictionaryString(3712));
					_sBuilder.Append(']');
					string _color = _sBuilder.ToString();
					MyStrBuilder.Recycle(_sBuilder);
					UIManager.SetLabelColor(m_ComMoneyLabel, _color);
				}
				else
				{
					UIManager.SetLabelColor(m_ComMoneyLabel, "[39a947ff]");
				}
			}
        }
        else
        {
			m_ComBtnLabel.transform.localPosition = new Vector3(0 , 0);
			m_ComBtnMoney.SetActive(false);
		}
    }

    /// <summary>
    /// Returns the target item control, or null if SetAttributes has not run yet.
    /// </summary>
    public UIItemCtrl GetTargetItemCtrl()
    {
		if(m_tgtItemCtrl!=null)
        {
			return m_tgtItemCtrl;
        }
		return null;
    }

	/// <summary>
	/// True when unbound stock alone covers the need, or when there is no bound stock. False when
	/// unbound stock falls short and some bound stock exists. For a need of 5, 3 unbound and 4
	/// bound give false, while 3 unbound and 0 bound give true.
	/// </summary>
	bool CheckUseUnBindMaterial(int nItemId, int nNeedCount)
	{
		if (m_backPack.GetUnBindItemCountByDataId(nItemId) >= nNeedCount)
		{
			return true;
		}
		if (m_backPack.GetBindItemCountByDataId(nItemId) > 0)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Resets the bind-warning flag, then acts on the row. A locked row only shows tip 7587 with
	/// its unlock level. Any other row becomes the current sub row, and its type picks the view.
	/// Equip rows open the equip-point grid, HongMengWeapond and ring rows go straight to the
	/// compound view, and step-up rows open the step-up grid.
	/// </summary>
	void SubTableItemOnClick(GameObject vGo)
	{
		if (vGo == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.IsAreadyShowedBindMessageOnEquipCompound = false;
		ShenZhuangEquipSubTableItem subTableItem = CheckAndAddComp<ShenZhuangEquipSubTableItem>(vGo, true);
		if (subTableItem == null)
		{
			return;
		}
		if (subTableItem.IsAboutToUnLock)
		{
			int vLvl = 0;
			if (subTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangEquip)
			{
				vLvl = GetUnLockLevel(subTableItem.PinJie, subTableItem.m_isNormalGold);
			}
			else
			{
				vLvl = subTableItem.m_itemCompoundBase.LevelVisible;
			}
			string tipsParam = GetTipsParam(vLvl, true);
			MessageTipManager.ShowTips(7587, tipsParam);
			return;
		}
		if (m_curSubTableItem != null && m_curSubTableItem.Selected)
		{
			m_curSubTableItem.Selected = false;
		}
		SetSubSelctedItem(vGo);
		if (subTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangEquip)
		{
			SetRightPanelState(ERightPanelState.SelectEquipPoint);
		}
		else if (subTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.HongMengWeapond  || subTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangRing)
		{
			m_targetItemId = subTableItem.m_commonItem.Id;
			m_targetCommonItem = subTableItem.m_commonItem;
			SetRightPanelState(ERightPanelState.Compound);
			SetRightInfo(m_targetCommonItem);
		}
		else if (subTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.HongMengStepUp || subTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangStepUp)
		{
			SetRightPanelState(ERightPanelState.SelectStepUpPoint);
			InitEquipStepUpScrollView(subTableItem);
		}
	}

	/// <summary>
	/// Lists the compound bases of a step-up row whose result has both a common item row and an
	/// equip attr row, leaving out other MenPai when the filter is on. It then reuses the shared
	/// point grid to show them, and every shown row's click goes to ItemStepUpTableItemOnClick.
	/// </summary>
	void InitEquipStepUpScrollView(ShenZhuangEquipSubTableItem vSubItem)
	{
		List<int> itemIdList = new List<int>();
		for (int i = 0; i < vSubItem.ItemStepUpBase.CompoundIDList.Count; i++)
		{
			int itemCompoundBaseId = vSubItem.ItemStepUpBase.CompoundIDList[i];
			if (itemCompoundBaseId >= 0)
			{
				Tab_ItemCompoundBase _base = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(itemCompoundBaseId);
				if (_base != null)
				{
					Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(_base.CompoundID);
					Tab_EquipAttr tabEquipAttr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(_base.CompoundID);
					if (commonItem != null && tabEquipAttr != null)
					{
						if (PlayerPreferenceData.IsShowMenPai)
						{
							int curmenpai = Singleton<ObjManager>.GetInstance().MainPlayer.MenPai;
							if (commonItem.MenPaiRequire / 10 != curmenpai / 10)
							{
								continue;
							}
						}
						itemIdList.Add(itemCompoundBaseId);
					}
				}
			}
		}
		// Same grow-or-hide logic as InitEquipPointScrollView, applied to the same grid.
		int iNum = itemIdList.Count - m_equipPointGrid.transform.childCount;
		GameObject go = null;
		EquipPointTableItem item = null;
		if (iNum > 0)
		{
			for (int i = 0; i < iNum; i++)
			{
				go = NGUITools.GetChild(m_equipPointGrid.gameObject, itemRoot01 ,m_prfbEquipPointTableItem);
				item = CheckAndAddComp<EquipPointTableItem>(go, true);
				UIEventListener.Get(item.gameObject).onClick = ItemStepUpTableItemOnClick;
			}
		}
		else if (iNum < 0)
		{
			NGUITools.HideChildren(m_equipPointGrid, itemRoot01, itemIdList.Count);
		}

		for (int i = 0; i < itemIdList.Count; i++)
		{
			int baseId = itemIdList[i];
			Tab_ItemCompoundBase _base = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(baseId);
			if (_base != null)
			{
				int itemCompoundBaseId = _base.CompoundID;
				if (itemCompoundBaseId >= 0)
				{
					go = m_equipPointGrid.GetChild(i).gameObject;
					go.SetActive(true);
					item = CheckAndAddComp<EquipPointTableItem>(go, true);
					UIEventListener.Get(item.gameObject).onClick = ItemStepUpTableItemOnClick;
					item.Selected = false;
					// The row keeps the compound-base id, while its preview item uses the base's
					// result id.
					item.ItemCompoundBaseId = baseId;
					CItem cItem = new CItem();
					cItem.ItemId = itemCompoundBaseId;
					item.m_commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(cItem.ItemId);
					Tab_EquipAttr dataById = DataInstance<Tab_EquipAttr>.Instance.GetDataById(cItem.ItemId);
					if (dataById != null)
					{
						cItem.StartCount = dataById.StarCount;
						item.m_EquipAttr = dataById;
						item.SetTuiJianActive(CheckNeedShowTuiJian(dataById , item.m_commonItem));
					}
					item.m_itemCtrl.ChangeItem(cItem, item.m_equipItemCtrlBitNum);
					item.m_itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
					item.m_itemCtrl.SetShowGetWay(false);
					item.SetName(item.m_commonItem.Name);
					item.m_itemCtrl.m_Combat.gameObject.SetActive(false);
				}
			}
		}
		m_equipPointGrid.Reposition();
		m_equipPointScrollView.ResetPosition();
	}

	/// <summary>
	/// Sets the target from the clicked row, then finds the compound base whose id equals that item
	/// id. It stores the base on the current sub row, where UpdateMaterial and SetComBtnLabel read
	/// it. If no such base exists, the click stops after setting the target.
	/// </summary>
	void ItemStepUpTableItemOnClick(GameObject vGo)
	{
		if (vGo == null)
		{
			return;
		}
		EquipPointTableItem item = CheckAndAddComp<EquipPointTableItem>(vGo, true);
		m_targetItemId = item.m_commonItem.Id;
		m_targetCommonItem = item.m_commonItem;
		Tab_ItemCompoundBase _itemCompoundBase = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(m_targetCommonItem.Id);
		if(_itemCompoundBase == null)
        {
			return;
        }
		m_curSubTableItem.m_itemCompoundBase = _itemCompoundBase;
		SetRightPanelState(ERightPanelState.Compound);
		SetRightInfo(m_targetCommonItem);
	}

	/// <summary>
	/// Click handler for sub rows that plays the sound. The automatic selection in FillSubGrid
	/// calls SubTableItemOnClick directly and plays none.
	/// </summary>
	void SubTabSound(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		SubTableItemOnClick(go);
	}

	/// <summary>
	/// Checks in order that a target exists, that no material is short, and that enough slots are
	/// filled: 3 for equip and HongMengWeapond, 2 for ShenZhuangStepUp, 1 otherwise. Quality 6
	/// equip types go through DoRougeRedEquipCompound. The rest may show a bind warning and then
	/// reach Continue, which checks the rate.
	/// </summary>
	public void CompoundBtnOnClick()
	{
		if (m_targetCommonItem == null)
		{
			MessageTipManager.ShowTips(1542);
			return;
		}
		if (m_bIsMaterialShortage)
		{
			MessageTipManager.ShowTips(1539);
			return;
		}
		int minEquipCount = 0;
		// Only equip targets ask about bound materials, and not while
		// IsAreadyShowedBindMessageOnEquipCompound is set.
		bool askBindConfirm = true;
		bool hasBoundEquip = false;
		if (m_curSubTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangEquip)
		{
			minEquipCount = 3;
		}
		else
		{
			Tab_EquipAttr tabEquipAttr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(m_targetCommonItem.Id);
			if (tabEquipAttr == null)
			{
				return;
			}
			askBindConfirm = false;
			//红盟武器
			if (m_curSubTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.HongMengWeapond)
			{
				minEquipCount = 3;
			}
			else if (m_curSubTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.HongMengStepUp)
			{
				minEquipCount = 1;
			}
			else if (m_curSubTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangStepUp)
			{
				minEquipCount = 2;
			}
			else
			{
				minEquipCount = 1;
			}
		}
		if (GetPutInEquipCount() < minEquipCount)
		{
			MessageTipManager.ShowTips(1539);
			return;
		}
		// The Quality 6 path is chosen by the main row's equip type, not by the target item.
		Tab_EquipCompoundTypeShenZhuang equipCompoundType = GetEquipCompoundType();
		if (equipCompoundType != null && equipCompoundType.Quality == 6)
		{
			DoRougeRedEquipCompound();
		}
		else
		{
			if (GameManager.gameManager.PlayerDataPool.IsAreadyShowedBindMessageOnEquipCompound)
			{
				askBindConfirm = false;
			}
			if (askBindConfirm)
			{
				if (m_equipItemInfo_1.m_CItem != null && m_equipItemInfo_1.m_CItem.BindFlag)
				{
					hasBoundEquip = true;
				}
				if (!hasBoundEquip && m_equipItemInfo_2.m_CItem != null && m_equipItemInfo_2.m_CItem.BindFlag)
				{
					hasBoundEquip = true;
				}
				if (!hasBoundEquip && m_equipItemInfo_3.m_CItem != null && m_equipItemInfo_3.m_CItem.BindFlag)
				{
					hasBoundEquip = true;
				}
				if (!hasBoundEquip && m_equipItemInfo_4.m_CItem != null && m_equipItemInfo_4.m_CItem.BindFlag)
				{
					hasBoundEquip = true;
				}
				if (!hasBoundEquip && m_equipItemInfo_5.m_CItem != null && m_equipItemInfo_5.m_CItem.BindFlag)
				{
					hasBoundEquip = true;
				}
				if (hasBoundEquip)
				{
					// Continue runs only if the player confirms the warning.
					MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1546), string.Empty, Continue, null, NGUIText.Alignment.Center, -1, -1, null, null, null, false);
				}
				else
				{
					Continue();
				}
			}
			else
			{
				Continue();
			}
		}
	}

	/// <summary>
	/// Warns when any slot or the left material item is bound, and goes on to Continue after
	/// confirmation.
	/// </summary>
	void DoRougeRedEquipCompound()
	{
		if (IsHavePutInBindEquip())
		{
			MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1593), string.Empty, Continue, null, NGUIText.Alignment.Center, -1, -1, null, null, null, false);
		}
		else
		{
			Continue();
		}
	}

	/// <summary>
	/// Sends the request for the current type. Each filled slot plays an effect in its own
	/// container (slots 1-5 use containers 3-7), and container 2 always plays one. Resetting the
	/// flag lets the bind warning appear again on the next attempt.
	/// </summary>
	void ConfirmCompound()
	{
		GameManager.gameManager.PlayerDataPool.IsAreadyShowedBindMessageOnEquipCompound = false;
		if (m_curSubTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.HongMengStepUp)
		{
			SendTaiGuStepUpMsg();
			return;
		}
		else if (m_curSubTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangStepUp)
		{
			SendShenZhuangStepUpMsg();
			return;
		}
		else
		{
			CG_NewCompound_Ask vMsg = new CG_NewCompound_Ask();
			vMsg.ItemId = m_targetCommonItem.Id;
			vMsg.IsEquipCompound = (m_curSubTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangEquip);
			if (m_equipItemInfo_1.m_CItem != null)
			{
				vMsg.MaterialEquip.Add(m_equipItemInfo_1.m_CItem.ItemGuid);
				EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, m_effectContainer3, 0, COMPOUND_EFFECT_NAME2, 1600);
			}
			if (m_equipItemInfo_2.m_CItem != null)
			{
				vMsg.MaterialEquip.Add(m_equipItemInfo_2.m_CItem.ItemGuid);
				EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, m_effectContainer4, 0, COMPOUND_EFFECT_NAME2, 1600);
			}
			if (m_equipItemInfo_3.m_CItem != null)
			{
				vMsg.MaterialEquip.Add(m_equipItemInfo_3.m_CItem.ItemGuid);
				EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, m_effectContainer5, 0, COMPOUND_EFFECT_NAME2, 1600);
			}
			// Slots 4 and 5 are sent only for non-gold equip targets, the same case in which
			// ClearRightEquipInfo opened them.
			if (!m_bIsGoldEquip && m_curSubTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangEquip)
			{
				if (m_equipItemInfo_4.m_CItem != null)
				{
					vMsg.MaterialEquip.Add(m_equipItemInfo_4.m_CItem.ItemGuid);
					EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, m_effectContainer6, 0, COMPOUND_EFFECT_NAME2, 1600);
				}
				if (m_equipItemInfo_5.m_CItem != null)
				{
					vMsg.MaterialEquip.Add(m_equipItemInfo_5.m_CItem.ItemGuid);
					EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, m_effectContainer7, 0, COMPOUND_EFFECT_NAME2, 1600);
				}
			}
			EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, m_effectContainer2, 0, COMPOUND_EFFECT_NAME2, 1600);
			NetworkSystem.Instance.SendMessage(vMsg);
		}
	}

	/// <summary>
	/// Step-up request for HongMengStepUp, carrying only slot 1's guid.
	/// </summary>
	void SendTaiGuStepUpMsg()
	{
		CG_EquipStepUp_Ask vMsg = new CG_EquipStepUp_Ask();
		vMsg.TargetId = m_targetCommonItem.Id;
		if (m_equipItemInfo_1.m_CItem != null)
		{
			vMsg.Guid = m_equipItemInfo_1.m_CItem.ItemGuid;
			EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, m_effectContainer3, 0, COMPOUND_EFFECT_NAME2, 1600);
		}
		EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, m_effectContainer2, 0, COMPOUND_EFFECT_NAME2, 1600);
		NetworkSystem.Instance.SendMessage(vMsg);
	}

	/// <summary>
	/// Request for ShenZhuangStepUp that sends the target id as the formula id and slots 1-3 as
	/// materials.
	/// </summary>
	void SendShenZhuangStepUpMsg()
	{
		CG_ShenZhuangCompound_Ask vMsg = new CG_ShenZhuangCompound_Ask();
		vMsg.FormulaId = m_targetCommonItem.Id;
		if (m_equipItemInfo_1.m_CItem != null)
		{
			vMsg.MaterialList.Add(m_equipItemInfo_1.m_CItem.ItemGuid);
			EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, m_effectContainer3, 0, COMPOUND_EFFECT_NAME2, 1600);
		}
		if (m_equipItemInfo_2.m_CItem != null)
		{
			vMsg.MaterialList.Add(m_equipItemInfo_2.m_CItem.ItemGuid);
			EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, m_effectContainer4, 0, COMPOUND_EFFECT_NAME2, 1600);
		}
		if (m_equipItemInfo_3.m_CItem != null)
		{
			vMsg.MaterialList.Add(m_equipItemInfo_3.m_CItem.ItemGuid);
			EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, m_effectContainer5, 0, COMPOUND_EFFECT_NAME2, 1600);
		}
		EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, m_effectContainer2, 0, COMPOUND_EFFECT_NAME2, 1600);
		NetworkSystem.Instance.SendMessage(vMsg);
	}

	/// <summary>
	/// True when any of the five slots holds a bound item.
	/// </summary>
	bool IsRightEquipHasBindEquip()
	{
		if ((m_equipItemInfo_1.m_CItem == null || !m_equipItemInfo_1.m_CItem.BindFlag) && (m_equipItemInfo_2.m_CItem == null || !m_equipItemInfo_2.m_CItem.BindFlag) && (m_equipItemInfo_3.m_CItem == null || !m_equipItemInfo_3.m_CItem.BindFlag) && (m_equipItemInfo_4.m_CItem == null || !m_equipItemInfo_4.m_CItem.BindFlag))
		{
			return m_equipItemInfo_5.m_CItem != null && m_equipItemInfo_5.m_CItem.BindFlag;
		}
		return true;
	}

	/// <summary>
	/// Below 100 percent, closes the guide dialog if it is open and asks for confirmation, with the
	/// rate in the text, before calling ConfirmCompound. At 100 percent it sends at once.
	/// </summary>
	void Continue()
	{
		if (m_rate < 100)
		{
			string text = StrDictionary.GetClientDictionaryString(1548, m_rate);
			if ((bool)UIManager.GetUIByUIInfo(eUIID.Override_Guide_Dialog))
			{
				UIManager.CloseUI(eUIID.Override_Guide_Dialog);
			}
			MessageBoxLogic.OpenOKCancelBox(text, string.Empty, ConfirmCompound, Cancle, NGUIText.Alignment.Center, -1, -1, null, null, null, false);
		}
		else
		{
			ConfirmCompound();
		}
	}

	/// <summary>
	/// Cancel action of the rate confirmation; declining leaves the slots as they are.
	/// </summary>
	void Cancle()
	{
	}

	/// <summary>
	/// SetRightInfo resets the slots first, so the used materials leave the view whatever the
	/// result. A success whose item id has a Tab_CommonItem row plays the success effects, hides
	/// m_CZEffectRoot and starts WaitForNormalCZEffect to show it again. A success without such a
	/// row plays nothing, and a failure plays only the failure effect.
	/// </summary>
	void UpdateCompoundResult(GC_NewCompound_Ret vMsg)
	{
		SetRightInfo(m_targetCommonItem);
		if (vMsg.Result)
		{
			if (DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.ItemId) == null)
			{
				return;
			}
			EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME1, m_effectContainer, 0, COMPOUND_EFFECT_NAME1, 2700);
			m_CZEffectRoot.SetActive(false);
			EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME4);
			if (PlayEffectEndCor != null)
			{
				StartCoroutineManager.inst.StopCor(PlayEffectEndCor);
			}
			EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME4, m_effectContainer, 0, COMPOUND_EFFECT_NAME4, 1666);
			PlayEffectEndCor = StartCoroutineManager.inst.StartCoroutine(WaitForNormalCZEffect());
			GameManager.gameManager.SoundManager.PlaySoundEffect(22032);
		}
		else
		{
			EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME3, m_effectContainer, 0, COMPOUND_EFFECT_NAME3, 2800);
		}
	}

	/// <summary>
	/// Same success sequence for step-up results, with the fifth effect in place of the first.
	/// </summary>
	void UpdateTaiGuStepUpResult(WELTATROEquipItem vUnit)
	{
		SetRightInfo(m_targetCommonItem);
		EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME5, m_effectContainer, 0, COMPOUND_EFFECT_NAME5, 2700);
		m_CZEffectRoot.SetActive(false);
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME4);
		if (PlayEffectEndCor != null)
		{
			StartCoroutineManager.inst.StopCor(PlayEffectEndCor);
		}
		EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME4, m_effectContainer, 0, COMPOUND_EFFECT_NAME4, 1666);
		PlayEffectEndCor = StartCoroutineManager.inst.StartCoroutine(WaitForNormalCZEffect());
		GameManager.gameManager.SoundManager.PlaySoundEffect(22032);
	}

	/// <summary>
	/// The 1.666-second wait matches the 1666 passed when the fourth effect is created; after it,
	/// m_CZEffectRoot is shown again.
	/// </summary>
	public IEnumerator WaitForNormalCZEffect()
	{
		//等结束
		yield return new WaitForSeconds(1.666f);
		m_CZEffectRoot.SetActive(true);
	}

	/// <summary>
	/// Fills empty slots in order from the list returned by GetShenZhuangEquipList, skipping filled
	/// and locked slots. Gold and non-equip targets fill slots 1-3, and non-gold equip targets fill
	/// slots 1-5.
	/// </summary>
	public void OneKeyBtnOnClick()
	{
		int slotCount = 0;
		if (m_curSubTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangEquip)
		{
			slotCount = 5;
		}
		else if (m_curSubTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangRing || m_curSubTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.HongMengStepUp)
		{
			slotCount = 1;
		}
		else if (m_curSubTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangStepUp)
        {
			slotCount = 3;
		}
		else if(m_curSubTableItem.m_equipType == ShenZhuangEquipTypeItem.EEquipType.HongMengWeapond)
        {
			slotCount = 3;
		}
		// slotCount is the slot capacity for the type. When every slot is filled there is nothing to
		// auto-fill.
		if (GetPutInEquipCount() >= slotCount)
		{
			MessageTipManager.ShowTips(1697);
		}
		else
		{
			List<CItem> shenZhuangEquipList = SelectShenZhuangEquipListPanel.GetShenZhuangEquipList(this, true);
			if (shenZhuangEquipList.Count == 0)
			{
				MessageTipManager.ShowTips(1545);
			}
			else
			{
				// The first fill needs no bounds check because the list is already known to be
				// non-empty.
				int nextEquipIndex = 0;
				if (m_bIsGoldEquip || m_curSubTableItem.m_equipType != ShenZhuangEquipTypeItem.EEquipType.ShenZhuangEquip)
				{
					if (m_equipItemInfo_1.GetState() == ShenZhuangHeChengItemInfo.EState.Empty)
					{
						m_equipItemInfo_1.SetSate(ShenZhuangHeChengItemInfo.EState.Item, shenZhuangEquipList[nextEquipIndex++]);
					}
					if (nextEquipIndex < shenZhuangEquipList.Count && m_equipItemInfo_2.GetState() == ShenZhuangHeChengItemInfo.EState.Empty)
					{
						m_equipItemInfo_2.SetSate(ShenZhuangHeChengItemInfo.EState.Item, shenZhuangEquipList[nextEquipIndex++]);
					}
					if (nextEquipIndex < shenZhuangEquipList.Count && m_equipItemInfo_3.GetState() == ShenZhuangHeChengItemInfo.EState.Empty)
					{
						m_equipItemInfo_3.SetSate(ShenZhuangHeChengItemInfo.EState.Item, shenZhuangEquipList[nextEquipIndex++]);
					}
				}
				else
				{
					if (m_equipItemInfo_1.GetState() == ShenZhuangHeChengItemInfo.EState.Empty)
					{
						m_equipItemInfo_1.SetSate(ShenZhuangHeChengItemInfo.EState.Item, shenZhuangEquipList[nextEquipIndex++]);
					}
					if (nextEquipIndex < shenZhuangEquipList.Count && m_equipItemInfo_2.GetState() == ShenZhuangHeChengItemInfo.EState.Empty)
					{
						m_equipItemInfo_2.SetSate(ShenZhuangHeChengItemInfo.EState.Item, shenZhuangEquipList[nextEquipIndex++]);
					}
					if (nextEquipIndex < shenZhuangEquipList.Count && m_equipItemInfo_3.GetState() == ShenZhuangHeChengItemInfo.EState.Empty)
					{
						m_equipItemInfo_3.SetSate(ShenZhuangHeChengItemInfo.EState.Item, shenZhuangEquipList[nextEquipIndex++]);
					}
					if (nextEquipIndex < shenZhuangEquipList.Count && m_equipItemInfo_4.GetState() == ShenZhuangHeChengItemInfo.EState.Empty)
					{
						m_equipItemInfo_4.SetSate(ShenZhuangHeChengItemInfo.EState.Item, shenZhuangEquipList[nextEquipIndex++]);
					}
					if (nextEquipIndex < shenZhuangEquipList.Count && m_equipItemInfo_5.GetState() == ShenZhuangHeChengItemInfo.EState.Empty)
					{
						m_equipItemInfo_5.SetSate(ShenZhuangHeChengItemInfo.EState.Item, shenZhuangEquipList[nextEquipIndex++]);
					}
				}
				// The rate and slot highlights are refreshed after filling.
				UpdateRate();
				SyncAllBreathing();
			}
		}
	}

	/// <summary>
	/// Returns the target's tip text. It returns an empty string when no main row is selected, when
	/// the target has no Tab_EquipAttr row, or when TipsStrId is -1.
	/// </summary>
	public string GetTipsData()
	{
		if (m_curMainTableItem == null)
		{
			return "";
		}
		Tab_EquipAttr dataById = DataInstance<Tab_EquipAttr>.Instance.GetDataById(m_targetItemId);
		if (dataById != null && dataById.TipsStrId != -1)
		{
			return StrDictionary.GetClientDictionaryString(dataById.TipsStrId);
		}
		return "";
	}

	/// <summary>
	/// Accessors used by other components. Each reads the current selection, so a main row, sub row
	/// or target has to be selected first.
	/// </summary>
	public Tab_EquipCompoundTypeShenZhuang GetEquipCompoundType()
	{
		return m_curMainTableItem.m_equipCompoundType;
	}

	public Tab_EquipAttr GetEquipAttr()
	{
		return DataInstance<Tab_EquipAttr>.Instance.GetDataById(m_targetCommonItem.Id);
	}

	public int GetPinJie()
	{
		return m_curSubTableItem.PinJie;
	}

	public ShenZhuangEquipTypeItem.EEquipType GetEquipType()
	{
		return m_curSubTableItem.m_equipType;
	}

    public Tab_ItemCompoundBase GetItemCompoundBase()
    {
		return m_curSubTableItem.m_itemCompoundBase;
    }

    public Tab_ItemStepUpBase GetItemCompoundType()
    {
		return m_curSubTableItem.ItemStepUpBase;
    }

    public Tab_CommonItem GetTargetCommonItem()
    {
		return m_targetCommonItem;
    }

    /// <summary>
    /// Asks each of the five slots to refresh its highlight.
    /// </summary>
    public void SyncAllBreathing()
	{
		m_equipItemInfo_1.SyncBreathing();
		m_equipItemInfo_2.SyncBreathing();
		m_equipItemInfo_3.SyncBreathing();
		m_equipItemInfo_4.SyncBreathing();
		m_equipItemInfo_5.SyncBreathing();
	}

	/// <summary>
	/// Registers the three handlers for results and material updates. Awake also calls this method.
	/// </summary>
	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<GC_NewCompound_Ret>(EEventType.Event_UpdateEquipCompoundResult, UpdateCompoundResult);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateCompoundMaterial, UpdateMaterial);
		CEventManager.Instance.RegisterEvent< WELTATROEquipItem>(EEventType.Event_EquipStepUpSuccess, UpdateTaiGuStepUpResult);

	}

	/// <summary>
	/// Unregisters the same handlers and clears every compound effect and the pending coroutine.
	/// </summary>
	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<GC_NewCompound_Ret>(EEventType.Event_UpdateEquipCompoundResult, UpdateCompoundResult);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateCompoundMaterial, UpdateMaterial);
		CEventManager.Instance.UnRegisterEvent<WELTATROEquipItem>(EEventType.Event_EquipStepUpSuccess, UpdateTaiGuStepUpResult);

		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME1);
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME2);
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME3);
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME4);
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME5);
		if (PlayEffectEndCor != null)
		{
			StartCoroutineManager.inst.StopCor(PlayEffectEndCor);
		}
	}

	/// <summary>
	/// Calls OnDisable so the handlers are removed and the effects cleared when the panel is
	/// destroyed.
	/// </summary>
	public override void OnDestroy()
	{
		OnDisable();
	}
}
