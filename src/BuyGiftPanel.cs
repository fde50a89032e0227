/*
 * Shows what a gift-bag item holds and what it costs, and on confirmation asks the server to open
 * it. Setup happens in Awake: InitInspector binds the widgets, and Init is registered on
 * Event_InitBuyGiftPanel, whose int argument is the item id. Init reads the common-item row for
 * the title and the bag-treasure row for the prices and contents, and keeps that row in vCurTab.
 * OnClickOpen later sends that row's ID in a CG_BagTreasure_Ask, then closes UI 290 the same way
 * the close button does.
 */
using System;
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

public class BuyGiftPanel : ComponentBase
{
	public override void Awake()
	{
		// The bit number has to be cached before anything calls Init, because Init passes it to
		// every UIItemCtrl it sets up.
		base.Awake();
		this.m_BitNum = Utils.GetBitNumOfItemShowTypeList(5601);
		// InitInspector runs before the event registration, so by the time Init can fire, the
		// labels and grids it writes to are assigned.
		this.InitInspector();
		this.OnEnable();
	}

	/// <summary>
	/// The AttributeList slots are read by fixed index. Objects are 0 first grid, 1 template root,
	/// 2 title, 3 second grid; labels are 0 old price, 1 current price, 2 description; buttons are
	/// 0 open, 1 close. Reordering them in the prefab breaks this mapping.
	/// </summary>
	private void InitInspector()
	{
		AttributeList attrList = base.GetAttrList();
		List<GameObject> lstGameObj = attrList.m_lstGameObj;
		this.m_Grid = lstGameObj[0].GetComponent<UIGrid>();
		this.m_ItemRoot = lstGameObj[1];
		this.m_commonTitle = base.CheckAndAddComp<UICommonTitle>(lstGameObj[2], true, null);
		this.m_commonTitle.Init(290, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
		this.m_Grid_2 = lstGameObj[3].GetComponent<UIGrid>();
		List<UILabel> lstLabel = attrList.m_lstLabel;
		this.m_OldMoney = lstLabel[0].GetComponent<UILabel>();
		this.m_NowMoney = lstLabel[1].GetComponent<UILabel>();
		this.m_Label = lstLabel[2].GetComponent<UILabel>();
		attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickOpen)));
		attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickClose)));
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_InitBuyGiftPanel, new Action<int>(this.Init));
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_InitBuyGiftPanel, new Action<int>(this.Init));
	}

	public void Init(int nItemId)
	{
		// An id with no common-item row leaves the whole panel unchanged, including vCurTab from
		// any earlier call.
		Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
		if (dataById == null)
		{
			return;
		}
		this.m_commonTitle.SetTitle(dataById.Name);
		Tab_BagTreasure dataById2 = DataInstance<Tab_BagTreasure>.Instance.GetDataById(nItemId);
		int nIndex = 0;
		// vCurTab is stored before the null check. A missing bag row clears it, and OnClickOpen
		// then sends nothing.
		this.vCurTab = dataById2;
		if (dataById2 == null)
		{
			return;
		}
		// ParamList[1] is shown as the old price and ParamList[0] as the current one; the current
		// price is also formatted into dictionary string 58005.
		this.m_OldMoney.text = dataById2.ParamList[1].ToString();
		this.m_NowMoney.text = dataById2.ParamList[0].ToString();
		this.m_Label.text = StrDictionary.GetClientDictionaryString(58005, new object[]
		{
			dataById2.ParamList[0]
		});
		if (dataById2 != null)
		{
			// Only bag type 4 builds content slots; any other type shows the title and prices
			// alone.
			if (dataById2.BagType == 4)
			{
				int num = 0;
				Transform transform = this.m_ItemRoot.transform;
				// ItemList and ItemNumList are read in parallel by index. Entries of zero or less
				// are skipped and do not advance nIndex, so ItemList {101, 0, 205} yields slots
				// named "0" and "1".
				for (int i = 0; i < dataById2.ItemList.Count; i++)
				{
					if (dataById2.ItemList[i] > 0)
					{
						num++;
						EItemClass itemClass = ItemTool.GetItemClass(dataById2.ItemList[i]);
						GameObject obj = null;
						// The item's class chooses which child of m_ItemRoot is cloned: child 1
						// for ShenShou, 2 for BenYuan, 3 for JieYuan, and child 0 for any other
						// class.
						switch (itemClass)
						{
						case EItemClass.EItem_ShenShou:
							obj = transform.GetChild(1).gameObject;
							break;
						case EItemClass.EItem_BenYuan:
							obj = transform.GetChild(2).gameObject;
							break;
						case EItemClass.EItem_JieYuan:
							obj = transform.GetChild(3).gameObject;
							break;
						default:
							obj = transform.GetChild(0).gameObject;
							break;
						}
						// Every item goes into both grids, so either layout can be shown later
						// without rebuilding. The clones are activated because the templates under
						// m_ItemRoot may be inactive.
						GameObject gameObject = NGUITools.AddChild(this.m_Grid.gameObject, obj, false);
						GameObject gameObject2 = NGUITools.AddChild(this.m_Grid_2.gameObject, obj, false);
						gameObject.SetActive(true);
						gameObject2.SetActive(true);
						EItemClass eItemClass = itemClass;
						if (eItemClass != EItemClass.EItem_ShenShou)
						{
							if (eItemClass != EItemClass.EItem_BenYuan)
							{
								if (eItemClass != EItemClass.EItem_JieYuan)
								{
									CItem cItem = new CItem();
									cItem.ItemId = dataById2.ItemList[i];
									UIItemCtrl uiitemCtrl = base.CheckAndAddComp<UIItemCtrl>(gameObject, true, null);
									uiitemCtrl.ChangeItem(cItem, this.m_BitNum);
									uiitemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
									UIItemCtrl uiitemCtrl2 = base.CheckAndAddComp<UIItemCtrl>(gameObject2, true, null);
									uiitemCtrl2.ChangeItem(cItem, this.m_BitNum);
									uiitemCtrl2.SetBtnOnClickNoneBtnAndNoneGetPath();
								}
								else
								{
									JieYuanItemCtrl jieYuanItemCtrl = base.CheckAndAddComp<JieYuanItemCtrl>(gameObject, true, null);
									jieYuanItemCtrl.ChangeItem(dataById2.ItemList[i], true, false);
									JieYuanItemCtrl jieYuanItemCtrl2 = base.CheckAndAddComp<JieYuanItemCtrl>(gameObject2, true, null);
									jieYuanItemCtrl2.ChangeItem(dataById2.ItemList[i], true, false);
								}
							}
							else
							{
								BenYuanItemCtrl benYuanItemCtrl = base.CheckAndAddComp<BenYuanItemCtrl>(gameObject, true, null);
								benYuanItemCtrl.ChangeItem(dataById2.ItemList[i]);
								benYuanItemCtrl.SetButtonOnBtnOnClic();
								BenYuanItemCtrl benYuanItemCtrl2 = base.CheckAndAddComp<BenYuanItemCtrl>(gameObject2, true, null);
								benYuanItemCtrl2.ChangeItem(dataById2.ItemList[i]);
								benYuanItemCtrl2.SetButtonOnBtnOnClic();
							}
						}
						else
						{
							ShenShouItemCtrl shenShouItemCtrl = base.CheckAndAddComp<ShenShouItemCtrl>(gameObject, true, null);
							shenShouItemCtrl.SetItem(dataById2.ItemList[i]);
							ShenShouItemCtrl shenShouItemCtrl2 = base.CheckAndAddComp<ShenShouItemCtrl>(gameObject2, true, null);
							shenShouItemCtrl2.SetItem(dataById2.ItemList[i]);
						}
						// A count of 1 or less hides the count label, so only stacks of two or
						// more show a number.
						if (dataById2.ItemNumList[i] > 1)
						{
							UILabel component = NGUITools.GetAndAddComponent<UILabel>(gameObject.transform.Find("ItemCountTxt/label"));
							component.text = dataById2.ItemNumList[i].ToString();
							UILabel component2 = NGUITools.GetAndAddComponent<UILabel>(gameObject2.transform.Find("ItemCountTxt/label"));
							component2.text = dataById2.ItemNumList[i].ToString();
						}
						else
						{
							gameObject.transform.Find("ItemCountTxt/label").gameObject.SetActive(false);
							gameObject2.transform.Find("ItemCountTxt/label").gameObject.SetActive(false);
						}
						Tab_CommonItem dataById3 = DataInstance<Tab_CommonItem>.Instance.GetDataById(dataById2.ItemList[i]);
						Tab_ShenShouEquipBase dataById4 = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(dataById2.ItemList[i]);
						if (dataById3 == null && dataById4 != null)
						{
							string name = dataById4.Name;
							int quality = dataById4.Quality;
						}
						else if (dataById3 != null)
						{
							string name = dataById3.Name;
							int quality = dataById3.Quality;
						}
						// Names follow display order among the kept entries, not the index in
						// ItemList.
						gameObject.name = nIndex.ToString();
						gameObject2.name = nIndex.ToString();
						nIndex++;
					}
					// This runs on every pass of the loop, so the grid left visible is decided by
					// the final count. With five items, m_Grid_2 is shown; with three, m_Grid is
					// shown.
					if (num > 3)
					{
						this.m_Grid_2.gameObject.SetActive(true);
						this.m_Grid.gameObject.SetActive(false);
					}
					else
					{
						this.m_Grid_2.gameObject.SetActive(false);
						this.m_Grid.gameObject.SetActive(true);
					}
				}
			}
		}
	}

	public void OnClickClose()
	{
		UIManager.CloseUI(290, true, false, null, new object[0]);
	}

	/// <summary>
	/// Adds a UIItemCtrl to the object if it has none, then forwards the click to it.
	/// </summary>
	public void OnClickItem(GameObject go)
	{
		UIItemCtrl uiitemCtrl = base.CheckAndAddComp<UIItemCtrl>(go, true, null);
		uiitemCtrl.BtnOnClick();
	}

	public void OnClickOpen()
	{
		// vCurTab is null until Init finds a bag row, and this check turns the button into a no-op
		// in that case.
		if (this.vCurTab == null)
		{
			return;
		}
		CG_BagTreasure_Ask cg_BagTreasure_Ask = new CG_BagTreasure_Ask();
		cg_BagTreasure_Ask.ItemId = this.vCurTab.ID;
		NetworkSystem.Instance.SendMessage(cg_BagTreasure_Ask);
		this.OnClickClose();
	}

	/// <summary>
	/// NGUI colour markup prefixes in [RRGGBBAA] form, one for each quality tier.
	/// </summary>
	private string Quality_1 = "[C4C4C4FF]";

	private string Quality_2 = "[399FF6FF]";

	private string Quality_3 = "[C042DCFF]";

	private string Quality_4 = "[FF7800FF]";

	private string Quality_5 = "[FF0A0AFF]";

	private string Quality_6 = "[FFDB00FF]";

	private UIGrid m_Grid;

	private GameObject m_ItemRoot;

	private UICommonTitle m_commonTitle;

	private UILabel m_OldMoney;

	private UILabel m_NowMoney;

	private UILabel m_Label;

	private UIGrid m_Grid_2;

	/// <summary>
	/// The bag row from the latest Init that found a common item. OnClickOpen reads its ID.
	/// </summary>
	private Tab_BagTreasure vCurTab;

	/// <summary>
	/// Item show-type bits computed in Awake and handed to UIItemCtrl.ChangeItem for ordinary
	/// items.
	/// </summary>
	private int m_BitNum;
}
