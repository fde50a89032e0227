/*
 * Sets up one action button in an item or equipment tip: each Init method picks a label from the
 * client string dictionary and binds a click handler to m_Btn through UIEventListener, chosen by
 * the button type or by the selected item. The handlers here check a condition, close UI 470 and
 * then open another UI or show a tip message. The instance shares m_Lab, m_Btn, m_SelectItem,
 * m_RedPointObj and m_SelectBenYuanItem between these methods. The rune level-up and rune step-up
 * cases read m_SelectItem, so it must be assigned before InitItemBtnList is called with those
 * types. Handlers are assigned with "=", so each Init call replaces the previous handler rather
 * than adding another.
 */
using UnityEngine;
using System;

public partial class TipsBtnItem : ComponentBase
{
	/// <summary>
	/// Accepts clicks only inside the half-open window [MiJuanShopStartTime, MiJuanShopEndTime),
	/// measured against server time. At exactly the start time the jump goes ahead; at exactly the
	/// end time it is refused. A refused click shows tip 1671001 and returns before UI 470 is
	/// closed, so the current UI stays open. An accepted click closes 470, registers cached value 4
	/// for UI 647, and only then calls ShowUI(647).
	/// </summary>
	private void JumpToMiJuan(GameObject go)
	{
		ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
		DateTime tCurrentTime = ServerTimeHelper.GetCurDateTime();
		if (tCurrentTime < serverConfig.MiJuanShopStartTime || tCurrentTime >= serverConfig.MiJuanShopEndTime)
		{
			MessageTipManager.ShowTips(1671001);
			return;
		}

		UIManager.CloseUI(470);
		UIManager.AddCacheUIInfoToUI(647, 4);
		UIManager.ShowUI(647);
	}

	/// <summary>
	/// Works like JumpToMiJuan with the MiBao shop window, and opens the same UI 647. The only
	/// difference is the cached value: 5 here, 4 for MiJuan.
	/// </summary>
	private void JumpToMiBao(GameObject go)
	{
		ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
		DateTime tCurrentTime = ServerTimeHelper.GetCurDateTime();
		if (tCurrentTime < serverConfig.MiBaoShopStartTime || tCurrentTime >= serverConfig.MiBaoShopEndTime)
		{
			MessageTipManager.ShowTips(1671001);
			return;
		}

		UIManager.CloseUI(470);
		UIManager.AddCacheUIInfoToUI(647, 5);
		UIManager.ShowUI(647);
	}

	/// <summary>
	/// Uses the same half-open time check as the shop jumps. Unlike the others, it opens UI 652
	/// without registering a cached value first.
	/// </summary>
	private void JumpToQiYuanBaoGe(GameObject go)
	{
		ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
		DateTime tCurrentTime = ServerTimeHelper.GetCurDateTime();
		if (tCurrentTime < serverConfig.QiYuanBaoGeStartTime || tCurrentTime >= serverConfig.QiYuanBaoGeEndTime)
		{
			MessageTipManager.ShowTips(1671001);
			return;
		}

		UIManager.CloseUI(470);
		UIManager.ShowUI(652);
	}

	/// <summary>
	/// Opens the same UI 652 as JumpToQiYuanBaoGe, but first registers cached value 99 for it. That
	/// cached value is the only difference between the two jumps. A refusal outside the
	/// XinWuExchange window shows the same tip, 1671001.
	/// </summary>
	private void JumpToXinWuDuiHuan(GameObject go)
	{
		ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
		DateTime tCurrentTime = ServerTimeHelper.GetCurDateTime();
		if (tCurrentTime < serverConfig.XinWuExchangeStartTime || tCurrentTime >= serverConfig.XinWuExchangeEndTime)
		{
			MessageTipManager.ShowTips(1671001);
			return;
		}

		UIManager.CloseUI(470);
		UIManager.AddCacheUIInfoToUI(652, 99);
		UIManager.ShowUI(652);
	}

	/// <summary>
	/// Every path closes UI 470; the outcome depends on the last decimal digit of ChangeJobId and
	/// on the player's level. For example, ChangeJobId 36 (digit 6) at level 700 opens UI 243 if
	/// function 83 is open, and shows tip 37020 if it is not. ChangeJobId 17 (digit 7) at level 700
	/// shows tip 98245. Any digit below 6, or any level below 690, shows tip 37020.
	/// </summary>
	private void ChangeJob7BtnOnClick(GameObject go)
	{
		if (GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 >= 6 && GameManager.gameManager.PlayerDataPool.AttrData.Level >= 690)
		{
			// This is reached only when the digit is already at least 6, so this check separates a
			// digit of exactly 6, which goes on to the function check, from 7 or more, which stops
			// here.
			if (GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 >= 7)
			{
				UIManager.CloseUI(470);
				MessageTipManager.ShowTips(98245);
				return;
			}
			UIManager.CloseUI(470);
			if (CheckFunctionOpen(83))
			{
				UIManager.ShowUI(243);
			}
			else
			{
				MessageTipManager.ShowTips(37020);
			}
		}
		else
		{
			UIManager.CloseUI(470);
			MessageTipManager.ShowTips(37020);
		}
	}

	/// <summary>
	/// Each case writes the label first and then binds the handler. A type with no case leaves both
	/// the label and the handler exactly as they were. Some types share a handler and differ only
	/// in label: JuHunCompose, JuHunProCompose, JuHunShengLingCompose and JuHunQiHun all bind
	/// OnComposeJuHunBtnClick. Labels are also reused across families; for example, 1662137 is used
	/// by every unequip or demount type.
	/// </summary>
	public void InitItemBtnList(EItemLeftBtnType tType)
	{
		switch (tType)
		{
			case EItemLeftBtnType.Type_QianHua:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662152);
					UIEventListener.Get(m_Btn.gameObject).onClick = QiangHuaBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_XiangQian:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662153);
					UIEventListener.Get(m_Btn.gameObject).onClick = XiangQianBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_QiLing:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662154);
					UIEventListener.Get(m_Btn.gameObject).onClick = QiLingBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_XiLian:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662155);
					UIEventListener.Get(m_Btn.gameObject).onClick = XiLianBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_Sell:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662127);
					UIEventListener.Get(m_Btn.gameObject).onClick = SellBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_Abandon:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662130);
					UIEventListener.Get(m_Btn.gameObject).onClick = AbandonBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_Auction:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662129);
					UIEventListener.Get(m_Btn.gameObject).onClick = AuctionBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_BatchUsed:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662131);
					UIEventListener.Get(m_Btn.gameObject).onClick = BatchUsedBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_ItemXiangQian:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662153);
					UIEventListener.Get(m_Btn.gameObject).onClick = ItemXiangQianBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_Split:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662128);
					UIEventListener.Get(m_Btn.gameObject).onClick = SplitBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_JuHunDecompose:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662133);
					UIEventListener.Get(m_Btn.gameObject).onClick = OnDecomposeJuHunBtnClick;
				}
				break;
			case EItemLeftBtnType.Type_JuHunCompose:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1672029);
					UIEventListener.Get(m_Btn.gameObject).onClick = OnComposeJuHunBtnClick;
				}
				break;
			case EItemLeftBtnType.Type_JuHunProCompose:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662135);
					UIEventListener.Get(m_Btn.gameObject).onClick = OnComposeJuHunBtnClick;
				}
				break;
			case EItemLeftBtnType.Type_JuHunUnEquip:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662137);
					UIEventListener.Get(m_Btn.gameObject).onClick = OnUnEquipJuHunBtnClick;
				}
				break;
			case EItemLeftBtnType.Type_JuHunEquip:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662158);
					UIEventListener.Get(m_Btn.gameObject).onClick = OnEquipJuHunBtnClick;
				}
				break;
			case EItemLeftBtnType.Type_JuHunSplit:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662138);
					UIEventListener.Get(m_Btn.gameObject).onClick = OnSplitJuHunBtnClick;
				}
				break;
			case EItemLeftBtnType.Type_JuHunLevelUp:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662157);
					UIEventListener.Get(m_Btn.gameObject).onClick = OnLevelUpJuHunBtnClick;
				}
				break;
			case EItemLeftBtnType.Type_BenYuanQH:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662152);
					UIEventListener.Get(m_Btn.gameObject).onClick = BenYuanQHBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_BenYuanAuction:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662129);
					UIEventListener.Get(m_Btn.gameObject).onClick = BenYuanAuctionBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_BenYuanSJ:
				{
					// Besides the label and handler, this case sets the red-point marker from the
					// selected BenYuan item.
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662156);
					UIEventListener.Get(m_Btn.gameObject).onClick = BenYuanSJBtnOnClick;

					// The red point is updated only when the marker object exists. It is shown
					// when IsItemMaxLevel is true for m_SelectBenYuanItem and hidden otherwise.
					if (m_RedPointObj != null)
					{
						if (GameManager.gameManager.PlayerDataPool.BenYuanData.IsItemMaxLevel(m_SelectBenYuanItem))
						{
							m_RedPointObj.SetActive(true);
						}
						else
						{
							m_RedPointObj.SetActive(false);
						}
					}
				}
				break;
			case EItemLeftBtnType.Type_JieYuanQH:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662152);
					UIEventListener.Get(m_Btn.gameObject).onClick = JieYuanQHBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_JieYuanAuction:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662129);
					UIEventListener.Get(m_Btn.gameObject).onClick = JieYuanAuctionBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_JieYuanEquip:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662151);
					UIEventListener.Get(m_Btn.gameObject).onClick = JieYuanEnEquipBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_JieYuanUnEquip:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662137);
					UIEventListener.Get(m_Btn.gameObject).onClick = JieYuanUnEquipBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_JieYuanFenJie:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662133);
					UIEventListener.Get(m_Btn.gameObject).onClick = JieYuanFenJieBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_JuHunShengLingCompose:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1672082);
					UIEventListener.Get(m_Btn.gameObject).onClick = OnComposeJuHunBtnClick;
				}
				break;
			case EItemLeftBtnType.Type_JuHunQiHun:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(85025);
					UIEventListener.Get(m_Btn.gameObject).onClick = OnComposeJuHunBtnClick;
				}
				break;
			case EItemLeftBtnType.Type_BenYuanSell:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662127);
					UIEventListener.Get(m_Btn.gameObject).onClick = BenYuanSellBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_ShowRuneLevelUpPanel:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662157);
					UIEventListener.Get(m_Btn.gameObject).onClick = ShowRuneLevelUpPanel;

					// Looks up the selected item's GUID in RuneData, so m_SelectItem has to be set
					// already. A negative index means the rune was not found. In that case the red
					// point keeps whatever state it had before; otherwise it shows whether the
					// rune at that index can level up.
					int tIndex = GameManager.gameManager.PlayerDataPool.RuneData.GetIndexBylGuid(m_SelectItem.ItemGuid);
					if (tIndex >= 0)
					{
						m_RedPointObj.SetActive(GameManager.gameManager.PlayerDataPool.RuneData.CanLevelUp(tIndex));
					}
				}
				break;
			case EItemLeftBtnType.Type_RuneDemount:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662137);
					UIEventListener.Get(m_Btn.gameObject).onClick = DemountRune;
				}
				break;
			case EItemLeftBtnType.Type_SpecialRuneDemount:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662137);
					UIEventListener.Get(m_Btn.gameObject).onClick = DemountSpecialRune;
				}
				break;
			case EItemLeftBtnType.Type_ShowRuneJieUpPanel:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662156);
					UIEventListener.Get(m_Btn.gameObject).onClick = ShowRuneJieUpPanel;

					// Uses the same lookup as the level-up case, but the red point reflects
					// CanJieUp instead of CanLevelUp. A negative index again leaves the marker
					// untouched.
					int tIndex = GameManager.gameManager.PlayerDataPool.RuneData.GetIndexBylGuid(m_SelectItem.ItemGuid);
					if (tIndex >= 0)
					{
						m_RedPointObj.SetActive(GameManager.gameManager.PlayerDataPool.RuneData.CanJieUp(tIndex));
					}
				}
				break;
			case EItemLeftBtnType.Type_EquipRune:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662153);
					UIEventListener.Get(m_Btn.gameObject).onClick = ShowRuneEquip;
				}
				break;
			case EItemLeftBtnType.Type_BaoShiHeCheng:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662132);
					UIEventListener.Get(m_Btn.gameObject).onClick = BaoSheHeChengBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_ShenShouEquip:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662151);
					UIEventListener.Get(m_Btn.gameObject).onClick = ShenShouEnEquipedBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_ShenShouUnEquip:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662137);
					UIEventListener.Get(m_Btn.gameObject).onClick = ShenShouUnEquipedBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_ShenShouQH:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662152);
					UIEventListener.Get(m_Btn.gameObject).onClick = ShenShouQHBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_ShenShouSell:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662127);
					UIEventListener.Get(m_Btn.gameObject).onClick = ShenShouSellBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_ShenShouAbandon:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662130);
					UIEventListener.Get(m_Btn.gameObject).onClick = ShenShouAbandonBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_ZhanJiaEquip:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1150018);
					UIEventListener.Get(m_Btn.gameObject).onClick = ZhanJiaEquipedBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_ZhanJiaUnEquip:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1150019);
					UIEventListener.Get(m_Btn.gameObject).onClick = ZhanJiaUnEquipedBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_ZhanJiaTrain:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1150020);
					UIEventListener.Get(m_Btn.gameObject).onClick = ZhanJiaTrainBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_ZhanJiaOpenHistroy:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(60000043);
					UIEventListener.Get(m_Btn.gameObject).onClick = ZhanJiaHistroyBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_ZhanJiaSell:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1150017);
					UIEventListener.Get(m_Btn.gameObject).onClick = ZhanJiaSellBtnOnClick;
				}
				break;
			// The handler is bound before the label is set here. The two assignments are
			// independent, so their order has no effect.
			case EItemLeftBtnType.Type_ZhanJiaAddHistroy:
				{
					UIEventListener.Get(m_Btn.gameObject).onClick = ZhanJiaAddHistoryBtnOnClick;
					m_Lab.text = StrDictionary.GetClientDictionaryString(1150022);
				}
				break;
			case EItemLeftBtnType.Type_ZhanJiaRemoveHistroy:
				{
					UIEventListener.Get(m_Btn.gameObject).onClick = ZhanJiaRemoveHistoryBtnOnClick;
					m_Lab.text = StrDictionary.GetClientDictionaryString(60000044);
				}
				break;
			case EItemLeftBtnType.Type_ZhanJiaDecompose:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1150021);
					UIEventListener.Get(m_Btn.gameObject).onClick = ZhanJiaDecomposeBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_WarPetEquip:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662151);
					UIEventListener.Get(m_Btn.gameObject).onClick = WarPetEquipedBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_WarPetUnEquip:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662137);
					UIEventListener.Get(m_Btn.gameObject).onClick = WarPetUnEquipedBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_WarPetEquipStrengthen:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(30010006);
					UIEventListener.Get(m_Btn.gameObject).onClick = WarPetEquipedStrengthenBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_WarPetEquipStarUpgrade:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(30010007);
					UIEventListener.Get(m_Btn.gameObject).onClick = WarPetEquipedStarUpgradeBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_TeZhiEquip:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662151);
					UIEventListener.Get(m_Btn.gameObject).onClick = TeZhiEnEquipBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_TeZhiUnEquip:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662137);
					UIEventListener.Get(m_Btn.gameObject).onClick = TeZhiUnEquipBtnOnClick;
				}
				break;
		}
	}

	/// <summary>
	/// Covers the button types available for equipment. Some types appear only here (EquipSplit,
	/// EquipDisplay, ShouHuUnDress, EquipStepUpChaiJie), and some item-only types such as Split do
	/// not appear at all. A type with no case leaves the button unchanged. Shared cases such as
	/// Sell, Abandon and Auction bind the same handlers and labels as InitItemBtnList.
	/// </summary>
	public void InitEquipBtnList(EItemLeftBtnType tType)
	{
		switch (tType)
		{
			case EItemLeftBtnType.Type_Sell:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662127);
					UIEventListener.Get(m_Btn.gameObject).onClick = SellBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_Abandon:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662130);
					UIEventListener.Get(m_Btn.gameObject).onClick = AbandonBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_Auction:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662129);
					UIEventListener.Get(m_Btn.gameObject).onClick = AuctionBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_EquipSplit:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662138);
					UIEventListener.Get(m_Btn.gameObject).onClick = EquipSplitBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_QianHua:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662152);
					UIEventListener.Get(m_Btn.gameObject).onClick = QiangHuaBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_XiangQian:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662153);
					UIEventListener.Get(m_Btn.gameObject).onClick = XiangQianBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_QiLing:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662154);
					UIEventListener.Get(m_Btn.gameObject).onClick = QiLingBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_XiLian:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662155);
					UIEventListener.Get(m_Btn.gameObject).onClick = XiLianBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_EquipDisplay:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662149);
					UIEventListener.Get(m_Btn.gameObject).onClick = DisplayOnClick;
				}
				break;
			case EItemLeftBtnType.Type_ShouHuUnDress:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(1662137);
					UIEventListener.Get(m_Btn.gameObject).onClick = UnDressBtnOnClick;
				}
				break;
			case EItemLeftBtnType.Type_EquipStepUpChaiJie:
				{
					m_Lab.text = StrDictionary.GetClientDictionaryString(4759);
					UIEventListener.Get(m_Btn.gameObject).onClick = EquipStepUpChaiJieBtnOnClick;
				}
				break;
		}
	}

	/// <summary>
	/// Sets the label through UIManager.SetLabel rather than by writing m_Lab.text directly. Three
	/// cases share label 1662134 but bind different handlers: ID_FuDaiWarehouse_GetOut binds
	/// JuBaoGetOutItemBtnClick, ID_Warehouse_GetOut binds GetOutItemBtnClick, and
	/// ID_Warehouse_OnRemove binds OnRemoveWarehouseBtnClick. An unlisted type leaves the button
	/// unchanged.
	/// </summary>
	public void InitWarehouseBtn(WarehouseBtnType tType)
	{
		switch (tType)
		{
			case WarehouseBtnType.ID_FuDaiWarehouse_GetOut:
				{
					UIManager.SetLabel(m_Lab, StrDictionary.GetClientDictionaryString(1662134));
					UIEventListener.Get(m_Btn.gameObject).onClick = JuBaoGetOutItemBtnClick;
				}
				break;

			case WarehouseBtnType.ID_Warehouse_GetOut:
				{
					UIManager.SetLabel(m_Lab, StrDictionary.GetClientDictionaryString(1662134));
					UIEventListener.Get(m_Btn.gameObject).onClick = GetOutItemBtnClick;
				}
				break;

			case WarehouseBtnType.ID_Warehouse_OnDonation:
				{
					UIManager.SetLabel(m_Lab, StrDictionary.GetClientDictionaryString(1662140));
					UIEventListener.Get(m_Btn.gameObject).onClick = OnDonationBtnClick;
				}
				break;

			case WarehouseBtnType.ID_Warehouse_OnExchange:
				{
					UIManager.SetLabel(m_Lab, StrDictionary.GetClientDictionaryString(1662141));
					UIEventListener.Get(m_Btn.gameObject).onClick = OnExchangeBtnClick;
				}
				break;

			case WarehouseBtnType.ID_Warehouse_OnAdd:
				{
					UIManager.SetLabel(m_Lab, StrDictionary.GetClientDictionaryString(1662142));
					UIEventListener.Get(m_Btn.gameObject).onClick = OnAddWarehouseBtnClick;
				}
				break;


			case WarehouseBtnType.ID_Warehouse_OnRemove:
				{
					UIManager.SetLabel(m_Lab, StrDictionary.GetClientDictionaryString(1662134));
					UIEventListener.Get(m_Btn.gameObject).onClick = OnRemoveWarehouseBtnClick;
				}
				break;
		}
	}

	/// <summary>
	/// Stores the item before anything else, so any handler bound below, and InitCollectEquipBtn,
	/// act on this item. The branches are checked in a fixed order: the collect flag, then the
	/// inset case, then expiry, then the dress case. Only the first match applies; for example, a
	/// ClassID 6 item that has also expired still gets the inset button.
	/// </summary>
	public void InitFirstEquipBtn(Games.Item.CItem vCItem, bool isCollect = false)
	{
		m_SelectItem = vCItem;

		if (isCollect)
		{
			InitCollectEquipBtn(vCItem);
		}
		else
		{
            // Requires all three conditions at once: ClassID 6, CanCompound true, and
            // function-open bit 30 set on the player. If any one fails, the checks fall through to
            // the expiry test.
            if (vCItem.GetCommonItemTab.ClassID == 6 && vCItem.GetCommonItemTab.CanCompound && BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 30))
            {
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662153);
                UIEventListener.Get(m_Btn.gameObject).onClick = ItemXiangQianBtnOnClick;
            }
            else if (vCItem.ActiveTime != -1 && vCItem.ActiveTime < ServerTimeHelper.CurServerTime)
            {
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662150);
                UIEventListener.Get(m_Btn.gameObject).onClick = RenewBtnOnClick;
            }
            else
            {
                // The label is the same whichever handler is bound below; only the click behaviour
                // changes.
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662151);

                // Adds the main player's MenPai to ProcessingChangeJobLevel and compares the total
                // with the item's MenPaiRequire. For example, 3 + 1 = 4 against a requirement of 4
                // binds DressBtnOnClick. Against a requirement of 5 it binds PromptOnClick
                // instead.
                int checkPlayerMengpai = Singleton<ObjManager>.GetInstance().MainPlayer.MenPai;
                if (checkPlayerMengpai + GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel >= vCItem.GetCommonItemTab.MenPaiRequire)
                {
                    UIEventListener.Get(m_Btn.gameObject).onClick = DressBtnOnClick;
                }
                else
                {
                    UIEventListener.Get(m_Btn.gameObject).onClick = PromptOnClick;
                }
            }
		}
	}

	/// <summary>
	/// Assigns m_SelectItem itself as well, so the field is set even when this is the only Init
	/// method that runs. It always binds EquipCollectBtnOnClick with label 7260, whatever kind of
	/// item is passed in.
	/// </summary>
	private void InitCollectEquipBtn(Games.Item.CItem vCItem)
	{
		m_SelectItem = vCItem;
		m_Lab.text = StrDictionary.GetClientDictionaryString(7260);
		UIEventListener.Get(m_Btn.gameObject).onClick = EquipCollectBtnOnClick;
	}

	private void InitEquip(int eType)
	{
	}
}
