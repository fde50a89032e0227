/*
 * Drives a panel where the player picks a yuan bao investment tier, opens or upgrades it through a
 * server request, and sees the reward rows for that tier. Awake binds widgets from the attribute
 * list, takes the stored tier from mission data when it is nonzero, builds the reward grid and
 * registers two events. Tier picks arrive as Event_SelectYuanBao from YuanBaoPlusSelectTag rows
 * and rebuild the grid. Event_YuanBanInestReq refreshes money labels, tip state and row buttons
 * after a request. The stored tier (EMD_YuanBaoInvestPlusCostType) and the claim bitmask
 * (EMD_YuanBaoInvestPlusRecord) are read again on each refresh, not cached.
 */
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;

public class YuanBaoInvestPlusLogic : ComponentBase
{
	/// <summary>
	/// Tier ID that is shown and sent in requests. It starts at 13 and is replaced by the stored
	/// tier in Awake when that is nonzero, or by a pick from the selection panel.
	/// </summary>
	public int SelectIndex = 13;
	public UIGrid m_GiftGrid;
	public UIScrollView m_GiftScrollView;
	public GameObject m_GiftTypeObj;

	public UILabel m_BindYuanBao;
	public UILabel m_YuanBao;

	public const int MDId = 1092;
	public const int MDId2 = 1093;

	/// 帮助提示
	public UILabel m_Tips1;

	public UILabel m_Tips2;
	public UILabel m_Tips3;

	/// 3种状态按钮界面
	public GameObject m_Type1;  //开通界面

	public GameObject m_Type2;  //进阶界面
	public GameObject m_Type3;  //完成界面
	/// 选择面板
	public GameObject m_SelectPanel;

	public UIGrid m_SelectGrid;
	public GameObject m_SelectTypeObj;
	public UILabel m_SelectLable;
	public GameObject m_OnClickBg;
	public GameObject m_SelectBg;
	/// <summary>
	/// Pool roots passed to NGUITools.HideChildren and GetChild, so rows are hidden and reused
	/// rather than rebuilt. itemRoot01 serves the reward grid and itemRoot02 the selection grid.
	/// </summary>
	GameObject itemRoot01 = null;
	GameObject itemRoot02 = null;
	public override void Awake()
	{
		// The indices must match the order of objects in the attribute list; a reordered list
		// binds the wrong widget or throws.
		List<GameObject> gameObjectList = GetAttrList().m_lstGameObj;
		m_GiftGrid = gameObjectList[0].GetComponent<UIGrid>();
		m_GiftScrollView = gameObjectList[1].GetComponent<UIScrollView>();
		m_GiftTypeObj = gameObjectList[2];
		m_BindYuanBao = gameObjectList[3].GetComponent<UILabel>();
		m_YuanBao = gameObjectList[4].GetComponent<UILabel>();
		m_Tips1 = gameObjectList[5].GetComponent<UILabel>();
		m_Tips2 = gameObjectList[6].GetComponent<UILabel>();
		m_Tips3 = gameObjectList[7].GetComponent<UILabel>();
		m_Type1 = gameObjectList[8];
		m_Type2 = gameObjectList[9];
		m_Type3 = gameObjectList[10];
		m_SelectPanel = gameObjectList[11];
		m_SelectGrid = gameObjectList[12].GetComponent<UIGrid>();
		m_SelectTypeObj = gameObjectList[13];
		m_SelectLable = gameObjectList[14].GetComponent<UILabel>();
		m_SelectBg = gameObjectList[15];
		m_OnClickBg = gameObjectList[16];

		if (itemRoot01 == null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
		}

		if (itemRoot02 == null)
		{
			itemRoot02 = UIManager.CreateEmptyNode(this.gameObject);
		}
		// Help is found two parents above the scroll view, so moving the scroll view in the
		// hierarchy breaks this lookup.
		UIEventListener.Get(m_GiftScrollView.transform.parent.parent.Find("Help").gameObject).onClick = OnClickHelp;
		UIEventListener.Get(m_Type1.transform.Find("Sprite").gameObject).onClick = OnClickKaiTong;
		UIEventListener.Get(m_Type2.transform.Find("Sprite").gameObject).onClick = OnClickAddInvest;//进阶
		UIEventListener.Get(m_SelectPanel.transform.Find("Mask").gameObject).onClick = OnCloseSelect;
		UIEventListener.Get(m_OnClickBg).onClick = SelectBtnOnClick;

		EffectManager.Instance.CreateEffect(6005, m_Type1);//开通按钮上的特效

		int TmpMissionIndedx = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestPlusCostType);
		if (TmpMissionIndedx != 0)
		{
			SelectIndex = TmpMissionIndedx;
		}

		InitGift(SelectIndex);

		// Called directly so the events are registered and the money labels are filled before the
		// first grid animation.
		OnEnable();

		UIAnimationUtil.Animation_4(m_GiftGrid, m_GiftScrollView);
	}

	public override void OnEnable()
	{
		// Each registration here has a matching removal in OnDisable, which keeps repeated enables
		// from adding handlers twice.
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SelectYuanBao, SelectUpdateInfo);
		CEventManager.Instance.RegisterEvent(EEventType.Event_YuanBanInestReq, UpdateReqInfo);
		m_BindYuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao().ToString();
		m_YuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao().ToString();
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SelectYuanBao, SelectUpdateInfo);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_YuanBanInestReq, UpdateReqInfo);
	}

	public void OnClickHelp(GameObject vObj)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		// Stored text uses a literal backslash-n, so it is turned into real line breaks for the
		// help box.
		var tip = StrDictionary.GetClientDictionaryString(134201).Replace("\\n", "\n");
		var title = StrDictionary.GetClientDictionaryString(134200);
		HelpTipsUI.OpenWaitBox(tip, title, NGUIText.Alignment.Left);
	}

	/// <summary>
	/// 更新请求购买回复处理
	/// </summary>
	public void UpdateReqInfo()
	{
		m_BindYuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao().ToString();
		m_YuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao().ToString();

		// Reads the stored tier fresh, since the server reply may have changed it.
		int TmpMissionIndedx = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestPlusCostType);
		InitTipPanel(TmpMissionIndedx);//玩家已投资类型
		UpdateShopInfo();//领取状态
		InitGift(TmpMissionIndedx);//土豪内容
	}

	/// <summary>
	/// 更新选择完的数据
	/// </summary>
	public void SelectUpdateInfo(int Index)
	{
		// Stores the pick first so InitGift and the tip panel compare against the new selection.
		SelectIndex = Index;
		InitGift(Index);
		OnCloseSelect(null);
	}

	/// <summary>
	/// 更新领取状态
	/// </summary>
	public void UpdateShopInfo()
	{
		// Re-fetches the child list on each pass and calls UpdateIsLingQuBtn on every grid child,
		// then fires the red point check event.
		for (int i = 0; i < m_GiftGrid.GetChildList().Count; ++i)
		{
			this.CheckAndAddComp<YuanBaoInvestPlusItem>(m_GiftGrid.GetChildList()[i].gameObject, true, null).UpdateIsLingQuBtn();
		}
		CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint);
	}

	/// <summary>
	/// 开通投资
	/// </summary>
	public void InvestBtn(object param)
	{
		// Opening checks the full MoneyConsum of the selected tier against non-bound yuan bao
		// only; if it is short, UI 281 opens and nothing is sent.
		var playerMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
		var tabYuanBaoInvestType = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(SelectIndex);
		if (tabYuanBaoInvestType == null)
		{
			return;
		}
		if (playerMoney < tabYuanBaoInvestType.MoneyConsum)
		{
			UIManager.ShowUI(281);
			return;
		}
		CG_YuanBaoInvest_Ask Check = new CG_YuanBaoInvest_Ask();
		Check.OptType = 3;
		Check.YuanBaoInvestType = SelectIndex;

		NetworkSystem.Instance.SendMessage(Check);
	}

	/// <summary>
	/// 追加投资
	/// </summary>
	public void AddInvestBtnOnClick(object param)
	{
		// An upgrade costs only the difference between tiers. With the selected tier at 1000 and
		// the stored tier at 300, 700 yuan bao is enough to send OptType 4.
		var playerMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
		var selectTabInfo = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(SelectIndex);
		int index = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestPlusCostType);
		var tabInfo = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(index);
		if (selectTabInfo == null || tabInfo == null)
		{
			return;
		}

		if (playerMoney < selectTabInfo.MoneyConsum - tabInfo.MoneyConsum)
		{
			UIManager.ShowUI(281);
			return;
		}
		CG_YuanBaoInvest_Ask Check = new CG_YuanBaoInvest_Ask();
		Check.OptType = 4;
		Check.YuanBaoInvestType = SelectIndex;

		NetworkSystem.Instance.SendMessage(Check);
	}

	/// <summary>
	/// 初始化展示列表
	/// </summary>
	/// <param name="OpenIndex"></param>
	public void InitGift(int OpenIndex)
	{
		// The stored tier feeds the tip panel at the end, while OpenIndex only filters rows, so
		// the grid can show a tier the player has not bought.
		int index = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestPlusCostType);
		Tab_SYHYuanBaoInvestType tab2 = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(OpenIndex);
		if (tab2 == null)
		{
			return;
		}
		m_SelectLable.text = tab2.MoneyConsum.ToString();
		NGUITools.HideChildren(m_GiftGrid, itemRoot01);
		m_GiftScrollView.ResetPosition();

		List<Tab_SYHYuanBaoInvest> Tmptables = DataInstance<Tab_SYHYuanBaoInvest>.Instance.ListData;
		List<Tab_SYHYuanBaoInvest> BeautyTables = new List<Tab_SYHYuanBaoInvest>();
		for (int i = 0; i < Tmptables.Count; i++)
		{
			BeautyTables.Add(Tmptables[i]);
		}
		if (BeautyTables.Count > 0)
		{
			for (int i = 0; i < BeautyTables.Count; i++)
			{
				GameObject GameObj = null;
				YuanBaoInvestPlusItem uiItem = null;
				// Row IDs encode tier times 100 plus a bit index. ID 1305 belongs to tier 13 and
				// tests bit 5 of the record.
				if (BeautyTables[i].ID / 100 == OpenIndex)
				{
					if (GetYuanBaoInvest(BeautyTables[i].ID % 100) == true)
					{
						GameObj = NGUITools.GetChild(m_GiftGrid.gameObject, itemRoot01, m_GiftTypeObj);
						uiItem = this.CheckAndAddComp<YuanBaoInvestPlusItem>(GameObj, true, null);
						uiItem.InitItem(BeautyTables[i], BeautyTables[i].ID);
					}
				}
			}

			// The second pass adds rows whose bit is set, so they come after every row whose bit
			// is clear.
			for (int i = 0; i < BeautyTables.Count; i++)
			{
				GameObject GameObj = null;
				YuanBaoInvestPlusItem uiItem = null;
				if (BeautyTables[i].ID / 100 == OpenIndex)
				{
					if (GetYuanBaoInvest(BeautyTables[i].ID % 100) == false)
					{
						GameObj = NGUITools.GetChild(m_GiftGrid.gameObject, itemRoot01, m_GiftTypeObj);
						uiItem = this.CheckAndAddComp<YuanBaoInvestPlusItem>(GameObj, true, null);
						uiItem.InitItem(BeautyTables[i], BeautyTables[i].ID);
					}
				}
			}
		}
		m_BindYuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao().ToString();
		m_YuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao().ToString();

		InitTipPanel(index);//玩家已投资类型
	}

	/// <summary>
	/// 获取领取信息
	/// </summary>
	public bool GetYuanBaoInvest(int Index)
	{
		int YuanBaoInvestRecord = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestPlusRecord);
		// Returns true when the bit is clear. With record 32, only bit 5 is set, so index 5 gives
		// false and every other index in range gives true.
		return (YuanBaoInvestRecord & (1 << Index)) == 0 ? true : false;
	}

	/// <summary>
	/// 初始化帮助提示面板
	/// </summary>
	public void InitTipPanel(int Type)
	{
		// Three states follow. If the stored tier is 13 or equals the selection, the finish view
		// m_Type3 is shown. Any other nonzero tier shows the upgrade view with the cost
		// difference. Zero shows the open view with the full cost.
		var tabInfo = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(Type);
		var selectTab = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(SelectIndex);
		if (Type == 13 || Type == SelectIndex)
		{
			if (tabInfo == null)
			{
				return;
			}
			m_Tips3.text = StrDictionary.GetClientDictionaryString(134001, tabInfo.MoneyConsum);
			m_Tips3.gameObject.SetActive(true);
			m_Tips2.gameObject.SetActive(false);
			m_Tips1.gameObject.SetActive(false);
			m_Type3.SetActive(true);
			m_Type2.SetActive(false);
			m_Type1.SetActive(false);
		}
		else if (Type != 0)
		{
			if (tabInfo == null || selectTab == null)
			{
				return;
			}
			m_Tips1.text = StrDictionary.GetClientDictionaryString(134001, tabInfo.MoneyConsum);
			m_Tips2.text = StrDictionary.GetClientDictionaryString(134002, selectTab.MoneyConsum - tabInfo.MoneyConsum);
			m_Tips3.gameObject.SetActive(false);
			m_Tips2.gameObject.SetActive(true);
			m_Tips1.gameObject.SetActive(true);
			m_Type3.SetActive(false);
			m_Type2.SetActive(true);
			m_Type1.SetActive(false);
		}
		else
		{
			if (selectTab == null)
			{
				return;
			}
			m_Tips1.text = StrDictionary.GetClientDictionaryString(134000);
			m_Tips2.text = StrDictionary.GetClientDictionaryString(134002, selectTab.MoneyConsum);
			m_Tips3.gameObject.SetActive(false);
			m_Tips2.gameObject.SetActive(true);
			m_Tips1.gameObject.SetActive(true);
			m_Type3.SetActive(false);
			m_Type2.SetActive(false);
			m_Type1.SetActive(true);
		}
	}

	/// <summary>
	/// Confirms with the selected tier's cost and MoneyNum; InvestBtn runs only on OK.
	/// </summary>
	public void OnClickKaiTong(GameObject vObj)
	{
		var tabInfo = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(SelectIndex);
		if (tabInfo == null)
		{
			return;
		}
		MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(134202, tabInfo.MoneyConsum, tabInfo.MoneyNum), null, InvestBtn, null);
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
	}

	public void OnClickAddInvest(GameObject vObj)
	{
		int index = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestPlusCostType);
		var tabInfo = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(index);
		if (tabInfo == null)
		{
			return;
		}
		var selectTabInfo = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(SelectIndex);
		if (selectTabInfo == null)
		{
			return;
		}
		// The dialog shows the difference, matching the check in AddInvestBtnOnClick.
		MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(134202, selectTabInfo.MoneyConsum - tabInfo.MoneyConsum, selectTabInfo.MoneyNum), null, AddInvestBtnOnClick, null);
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
	}

	/// <summary>
	/// 关闭选择
	/// </summary>
	public void OnCloseSelect(GameObject vObj)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		m_SelectPanel.SetActive(false);
		// Hides pooled tags so the next open starts from an empty grid.
		NGUITools.HideChildren(m_SelectGrid, itemRoot02);
		m_SelectGrid.Reposition();
	}

	/// <summary>
	/// 选择按钮
	/// </summary>
	/// <param name="vnObj"></param>
	public void SelectBtnOnClick(GameObject vnObj)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		// The height is reset before the tier-13 check, so it is restored even when the panel does
		// not open.
		m_SelectBg.gameObject.GetComponent<UIWidget>().height = 160;
		int index = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestPlusCostType);
		if (index == 13)
		{
			return;
		}
		NGUITools.HideChildren(m_SelectGrid, itemRoot02);
		m_SelectGrid.Reposition();
		List<Tab_SYHYuanBaoInvestType> Tmptables = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.ListData;
		List<Tab_SYHYuanBaoInvestType> BeautyTables = new List<Tab_SYHYuanBaoInvestType>();
		for (int i = 0; i < Tmptables.Count; i++)
		{
			BeautyTables.Add(Tmptables[i]);
		}
		if (BeautyTables.Count > 0)
		{
			for (int i = 0; i < BeautyTables.Count; i++)
			{
				// Only Type 2 rows appear. Rows with IDs at or above the stored tier become tags,
				// and with a stored tier of 0 every Type 2 row qualifies.
				if (BeautyTables[i].ID >= index)
				{
					if (BeautyTables[i].Type == 2)
					{
						GameObject GameObj = null;
						YuanBaoPlusSelectTag uiItem = null;
						GameObj = NGUITools.GetChild(m_SelectGrid.gameObject, itemRoot02, m_SelectTypeObj);
						uiItem = this.CheckAndAddComp<YuanBaoPlusSelectTag>(GameObj, true, null);
						uiItem.InitItem(BeautyTables[i], BeautyTables[i].ID);
						m_SelectGrid.Reposition();
					}
				}
				else
				{
					if (BeautyTables[i].Type == 2)
					{
						// Each Type 2 row below the stored tier takes 44 off the background. Three
						// such rows give 160 - 132 = 28.
						m_SelectBg.gameObject.GetComponent<UIWidget>().height = m_SelectBg.gameObject.GetComponent<UIWidget>().height - 44;
					}
				}
			}
		}
		m_SelectPanel.SetActive(true);
	}
}

/// <summary>
/// One tier row in the selection panel. Clicking the parent of its label fires Event_SelectYuanBao
/// with the tier ID, which YuanBaoInvestPlusLogic.SelectUpdateInfo handles.
/// </summary>
public class YuanBaoPlusSelectTag : ComponentBase
{
	public UILabel m_YuanBaoLabel;
	public Tab_SYHYuanBaoInvestType ShopData;
	public int Index = 10;

	public override void Awake()
	{
		List<UILabel> LabelList = GetAttrList().m_lstLabel;
		m_YuanBaoLabel = LabelList[0];
		UIEventListener.Get(m_YuanBaoLabel.transform.parent.gameObject).onClick = SelectOnClick;
	}

	/// <summary>
	/// Index and ShopData are set before the null check, so a null row still reports its ID when
	/// clicked.
	/// </summary>
	public void InitItem(Tab_SYHYuanBaoInvestType vShopInfo, int index)
	{
		Index = index;
		ShopData = vShopInfo;
		if (vShopInfo == null)
		{
			return;
		}
		m_YuanBaoLabel.text = ShopData.MoneyConsum.ToString();
	}

	public void SelectOnClick(GameObject vObj)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		CEventManager.Instance.FireEvent(EEventType.Event_SelectYuanBao, Index);
	}
}
