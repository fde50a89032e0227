/*
 * Handles the GC_Level2PwdShow message on the client. Execute reads its show field. When show is
 * 1, it opens the Level2PwdUI and forwards the message's type and param through an event. When
 * show is 0, it treats type as an ELevel2PwdUnLockType and carries on the matching action: it
 * reads the current selection from an open panel, the player data or table rows, then sends a CG_
 * request, opens a confirm box or fires an event. Each confirm box carries a value (an item, table
 * index or draw type), which comes back as the object argument of the callbacks below. Those
 * callbacks check money and then either send the request or open the recharge UI.
 */
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Games.Mission;
using Garrevex;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// The class holds no state: every member is static, and everything it uses is read at call time
/// from GameManager, open UI panels and table data.
/// </summary>
public class GC_Level2PwdShowHandeler
{
	/// <summary>
	/// msg is cast with 'as', so an object of any other type fails the null check and the method
	/// does nothing.
	/// </summary>
	public static void Execute(object msg)
	{
		GC_Level2PwdShow gc_Level2PwdShow = msg as GC_Level2PwdShow;
		if (gc_Level2PwdShow != null)
		{
			int show = gc_Level2PwdShow.show;
			// Only 0 and 1 are handled; any other show value passes both branches and nothing
			// happens.
			if (show != 0)
			{
				if (show == 1)
				{
					// The event is fired from the ShowUI callback rather than right after ShowUI,
					// so type and param are sent once the UI has been shown.
					UIManager.ShowUI(UIInfo.Level2PwdUI, delegate(bool bSync, object[] vParam)
					{
						CEventManager.Instance.FireEvent<int, int>(EEventType.Event_UpdateLevel2PwdSelectUIType, gc_Level2PwdShow.type, gc_Level2PwdShow.param, null);
					}, new object[0]);
				}
			}
			else
			{
				// type is cast straight to the enum. A value with no matching case leaves the
				// switch without any action.
				ELevel2PwdUnLockType type = (ELevel2PwdUnLockType)gc_Level2PwdShow.type;
				switch (type)
				{
				case ELevel2PwdUnLockType.UI_GuildWarehouseDonate:
				{
					// Each panel-based case first looks up that panel's GameObject. If the UI is
					// not open, the lookup gives null and the case just returns.
					GameObject uibyUIInfo = UIManager.GetUIByUIInfo(UIInfo.GuildWarehousePanel);
					if (uibyUIInfo != null)
					{
						GuildWarehousePanel guildWarehousePanel = ComponentFactory.Inst.GetComponent<GuildWarehousePanel>(uibyUIInfo, null);
						guildWarehousePanel.OnDonation();
					}
					return;
				}
				case ELevel2PwdUnLockType.UI_AutionPutAway:
				{
					GameObject uibyUIInfo2 = UIManager.GetUIByUIInfo(UIInfo.NewAuctionUI);
					if (uibyUIInfo2 != null)
					{
						NewAuctionUIControl newAuctionUIControl = ComponentFactory.Inst.GetComponent<NewAuctionUIControl>(uibyUIInfo2, null);
						// Calls the auction-item click on the panel's current sale selection, as
						// if the player had pressed it again.
						newAuctionUIControl.m_curSelectSaleUIItemCtrl.AuctionItemBtnOnClick();
					}
					return;
				}
				case ELevel2PwdUnLockType.UI_AutionBuyByPassword:
				{
					GameObject uibyUIInfo3 = UIManager.GetUIByUIInfo(UIInfo.NewAuctionUI);
					if (uibyUIInfo3 != null)
					{
						NewAuctionUIControl newAuctionUIControl2 = ComponentFactory.Inst.GetComponent<NewAuctionUIControl>(uibyUIInfo3, null);
						newAuctionUIControl2.m_curSelectBuyItem.BuyBtnOnClick();
					}
					return;
				}
				case ELevel2PwdUnLockType.UI_EquipSplit:
				{
					GameObject uibyUIInfo4 = UIManager.GetUIByUIInfo(UIInfo.BagUI);
					if (uibyUIInfo4 != null)
					{
						UIBagCtrl uibagCtrl = ComponentFactory.Inst.GetComponent<UIBagCtrl>(uibyUIInfo4, null);
						// m_curSelectCitemForLevel2PwdUnLock is the item the bag panel holds as
						// its selection. The decompose box for it is opened through an event, not
						// called directly.
						CEventManager.Instance.FireEvent<CItem>(EEventType.Event_ShowEquipDecomposeMsgBox, uibagCtrl.m_curSelectCitemForLevel2PwdUnLock, null);
					}
					return;
				}
				case ELevel2PwdUnLockType.UI_Auction:
				{
					GameObject uibyUIInfo5 = UIManager.GetUIByUIInfo(UIInfo.BagUI);
					if (uibyUIInfo5 != null)
					{
						UIBagCtrl uibagCtrl2 = ComponentFactory.Inst.GetComponent<UIBagCtrl>(uibyUIInfo5, null);
						// The selected item is copied into a local before ShowUI. The later
						// callback then uses this item even if the bag field changes before the
						// auction UI is shown.
						CItem itemUsed = uibagCtrl2.m_curSelectCitemForLevel2PwdUnLock;
						UIManager.ShowUI(UIInfo.NewAuctionUI, delegate(bool bSynnc, object[] vParam)
						{
							CEventManager.Instance.FireEvent<object, EAuctionItemType>(EEventType.Event_JumpWantSaleUIStep0, itemUsed, EAuctionItemType.Normal, null);
						}, new object[0]);
					}
					return;
				}
				case ELevel2PwdUnLockType.UI_Abandon:
				{
					GameObject uibyUIInfo6 = UIManager.GetUIByUIInfo(UIInfo.BagUI);
					if (uibyUIInfo6 != null)
					{
						UIBagCtrl uibagCtrl3 = ComponentFactory.Inst.GetComponent<UIBagCtrl>(uibyUIInfo6, null);
						CItem citem = uibagCtrl3.m_curSelectCitemForLevel2PwdUnLock;
						// The text argument is the item name, prefixed with the
						// ColorManager.ItemQualityColor entry for the item's quality.
						string vMsg = ColorManager.ItemQualityColor[citem.GetQuality()] + citem.GetCommonItemTab.Name;
						GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
						// The CItem is passed as the box parameter and is handed to AbandonItem
						// when OK is clicked.
						MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(11620, new object[]
						{
							vMsg
						}), null, new MessageBoxLogic.OnOKClickParam(GC_Level2PwdShowHandeler.AbandonItem), null, citem, null, NGUIText.Alignment.Center, -1, -1, null, null, null, null, null, -1);
					}
					return;
				}
				case ELevel2PwdUnLockType.UI_Sell:
				{
					GameObject uibyUIInfo7 = UIManager.GetUIByUIInfo(UIInfo.BagUI);
					if (uibyUIInfo7 != null)
					{
						UIBagCtrl uibagCtrl4 = ComponentFactory.Inst.GetComponent<UIBagCtrl>(uibyUIInfo7, null);
						CItem uiItem = uibagCtrl4.m_curSelectCitemForLevel2PwdUnLock;
						Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
						// Without a main player no sale can be made, so the case stops before
						// using the item.
						if (mainPlayer == null)
						{
							return;
						}
						// There are three sell paths. Rare items get a confirm box first, and
						// PerSell then repeats the stack check. Items with MaxStackSize above 1
						// open the batch popup with SellItem as its callback. All others sell one
						// unit at once.
						if (uiItem.IsRareItem())
						{
							string vMsg2 = ColorManager.ItemQualityColor[uiItem.GetQuality()] + StrDictionary.GetClientDictionaryString(11657, new object[]
							{
								uiItem.GetName()
							});
							GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
							MessageBoxLogic.OpenOKCancelBox(vMsg2, "", new MessageBoxLogic.OnOKClickParam(GC_Level2PwdShowHandeler.PerSell), null, uiItem, null, NGUIText.Alignment.Center, -1, -1, null, null, null, null, null, -1);
						}
						else if (uiItem.GetCommonItemTab.MaxStackSize > 1)
						{
							PopBatchUsed.OpenPopBatchUsedUI(uiItem, new PopBatchUsed.OnPopBatchBtnClick(mainPlayer.SellItem), PopBatchUsed.BatchTipType.Sell);
						}
						else
						{
							mainPlayer.SellItem(uiItem, 1, false);
						}
						GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
					}
					return;
				}
				case ELevel2PwdUnLockType.UI_VipXuFei:
					UIManager.ShowUI(UIInfo.VipXuFeiUI, null, new object[0]);
					return;
				case ELevel2PwdUnLockType.UI_YueKaTouZi:
				{
					// The text id depends on YueKaInvertRMBId: 0 or below picks 38101, above 0
					// picks 38115. OnClickYueKaOk makes the same split when OK is clicked.
					string vMsg3 = StrDictionary.GetClientDictionaryString((GameManager.gameManager.PlayerDataPool.YueKaInvertRMBId <= 0) ? 38101 : 38115, new object[0]);
					MessageBoxLogic.OpenOKCancelBox(vMsg3, null, new MessageBoxLogic.OnOKClickParam(GC_Level2PwdShowHandeler.OnClickYueKaOk), null, null, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001, new object[0]), StrDictionary.GetClientDictionaryString(1990002, new object[0]), null, null, null, -1);
					GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
					return;
				}
				case ELevel2PwdUnLockType.UI_MergeTouZi:
				{
					GameObject uibyUIInfo8 = UIManager.GetUIByUIInfo(UIInfo.MergerActivityPanel);
					if (uibyUIInfo8 != null)
					{
						MergeActivityPanel mergeActivityPanel = ComponentFactory.Inst.GetComponent<MergeActivityPanel>(uibyUIInfo8, null);
						// SelectIndex is both the Tab_MergeTouZiType id used for the cost text and
						// the parameter OnClickMergeTouZiOk receives.
						int selectIndex = mergeActivityPanel.m_MergeTouZiPanel.SelectIndex;
						Tab_MergeTouZiType dataById = DataInstance<Tab_MergeTouZiType>.Instance.GetDataById(selectIndex);
						if (dataById == null)
						{
							return;
						}
						MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(38231, new object[]
						{
							dataById.MoneyConsum,
							dataById.MoneyNum
						}), null, new MessageBoxLogic.OnOKClickParam(GC_Level2PwdShowHandeler.OnClickMergeTouZiOk), null, selectIndex, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001, new object[0]), StrDictionary.GetClientDictionaryString(1990002, new object[0]), null, null, null, -1);
						GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
					}
					return;
				}
				case ELevel2PwdUnLockType.UI_VipInvest:
				{
					VIPInvestData vipinvestData = GameManager.gameManager.PlayerDataPool.VIPInvestData;
					// A box or tip appears only when there is no VIP invest or its
					// ResidueInvestDays is 0. An active invest with days left leaves this case
					// silently.
					if (!vipinvestData.IsHaveVIPInvest() || vipinvestData.ResidueInvestDays == 0)
					{
						// VipLvl 4 or above gets the confirm box, whose text argument 300 matches
						// the money check in MakeSureInvest; lower levels get a tip instead.
						if (GameManager.gameManager.PlayerDataPool.VipLvl >= 4)
						{
							// This uses the parameterless OnOKClick delegate, so MakeSureInvest
							// takes no argument.
							MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(9301, new object[]
							{
								300
							}), null, new MessageBoxLogic.OnOKClick(GC_Level2PwdShowHandeler.MakeSureInvest), null, NGUIText.Alignment.Left, -1, -1, null, null, null, false);
						}
						else
						{
							MessageTipManager.ShowTips(1662468, new object[0]);
						}
					}
					return;
				}
				case ELevel2PwdUnLockType.UI_BOSSInvest:
				{
					// Same split as the YueKa case, based on BossInvertRMBId: 0 or below picks
					// 38201, above 0 picks 38223. OnClickBossOk branches on the same id.
					string vMsg4 = StrDictionary.GetClientDictionaryString((GameManager.gameManager.PlayerDataPool.BossInvertRMBId <= 0) ? 38201 : 38223, new object[0]);
					MessageBoxLogic.OpenOKCancelBox(vMsg4, null, new MessageBoxLogic.OnOKClickParam(GC_Level2PwdShowHandeler.OnClickBossOk), null, null, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001, new object[0]), StrDictionary.GetClientDictionaryString(1990002, new object[0]), null, null, null, -1);
					GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
					return;
				}
				case ELevel2PwdUnLockType.UI_YuanBaoInvest:
				{
					GameObject uibyUIInfo9 = UIManager.GetUIByUIInfo(UIInfo.VIPMainPanel);
					if (uibyUIInfo9 != null)
					{
						VIPMainPanel vipmainPanel = ComponentFactory.Inst.GetComponent<VIPMainPanel>(uibyUIInfo9, null);
						// The selected index is both the Tab_SYHYuanBaoInvestType id for the cost
						// text and the parameter handed to InvestBtn.
						int selectIndex2 = vipmainPanel.m_YuanBaoInvestPanel.SelectIndex;
						Tab_SYHYuanBaoInvestType dataById2 = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(selectIndex2);
						if (dataById2 == null)
						{
							return;
						}
						MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(134006, new object[]
						{
							dataById2.MoneyConsum,
							dataById2.MoneyNum
						}), null, new MessageBoxLogic.OnOKClickParam(GC_Level2PwdShowHandeler.InvestBtn), null, selectIndex2, null, NGUIText.Alignment.Left, -1, -1, null, null, null, null, null, -1);
						GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
					}
					return;
				}
				case ELevel2PwdUnLockType.UI_YuanBaoAddInvest:
				{
					GameObject uibyUIInfo10 = UIManager.GetUIByUIInfo(UIInfo.VIPMainPanel);
					if (uibyUIInfo10 != null)
					{
						VIPMainPanel vipmainPanel2 = ComponentFactory.Inst.GetComponent<VIPMainPanel>(uibyUIInfo10, null);
						int selectIndex3 = vipmainPanel2.m_YuanBaoInvestPanel.SelectIndex;
						// The mission data slot holds the invest type id already in place. Both it
						// and the selected type must have table rows, or nothing is shown.
						int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestCostType);
						Tab_SYHYuanBaoInvestType dataById3 = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(missionDataById);
						if (dataById3 == null)
						{
							return;
						}
						Tab_SYHYuanBaoInvestType dataById4 = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(selectIndex3);
						if (dataById4 == null)
						{
							return;
						}
						// The box shows only the MoneyConsum difference between the selected type
						// and the current one. For example, with 500 selected and 200 current it
						// shows 300. AddInvestBtnOnClick repeats this subtraction for its money
						// check.
						MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(134054, new object[]
						{
							dataById4.MoneyConsum - dataById3.MoneyConsum,
							dataById4.MoneyNum
						}), null, new MessageBoxLogic.OnOKClickParam(GC_Level2PwdShowHandeler.AddInvestBtnOnClick), null, selectIndex3, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001, new object[0]), StrDictionary.GetClientDictionaryString(1990002, new object[0]), null, null, null, -1);
						GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
					}
					return;
				}
				case ELevel2PwdUnLockType.UI_ItemTreasureFifty:
				{
					// All three ItemTreasure cases use shop id 1000010 for the price and item id
					// 102500014 for the name and bag count. If either row is missing, the case
					// returns.
					Tab_ShopItem dataById5 = DataInstance<Tab_ShopItem>.Instance.GetDataById(1000010);
					if (dataById5 == null)
					{
						return;
					}
					Tab_CommonItem dataById6 = DataInstance<Tab_CommonItem>.Instance.GetDataById(102500014);
					if (dataById6 == null)
					{
						return;
					}
					int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500014);
					// If the bag holds fewer than 45 of the item, the box shows the shortfall and
					// its gold cost: with 30 held, 15 are missing at 15 * PayGold. With 45 or
					// more, OnClickOk(2) runs at once with no box.
					if (itemCountByDataId < 45)
					{
						// The box parameter 2 is the Type OnClickOk will send; the Ten case uses 1
						// and the One case uses 0.
						MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(7901, new object[]
						{
							dataById6.Name,
							(45 - itemCountByDataId) * dataById5.PayGold,
							45 - itemCountByDataId
						}), null, new MessageBoxLogic.OnOKClickParam(GC_Level2PwdShowHandeler.OnClickOk), null, 2, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001, new object[0]), StrDictionary.GetClientDictionaryString(1990002, new object[0]), null, null, null, -1);
						GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
					}
					else
					{
						GC_Level2PwdShowHandeler.OnClickOk(2);
					}
					return;
				}
				case ELevel2PwdUnLockType.UI_ItemTreasureTen:
				{
					Tab_ShopItem dataById7 = DataInstance<Tab_ShopItem>.Instance.GetDataById(1000010);
					if (dataById7 == null)
					{
						return;
					}
					Tab_CommonItem dataById8 = DataInstance<Tab_CommonItem>.Instance.GetDataById(102500014);
					if (dataById8 == null)
					{
						return;
					}
					int itemCountByDataId2 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500014);
					// Same logic with a threshold of 10: holding 4 shows 6 missing at 6 * PayGold,
					// and 10 or more sends Type 1 directly.
					if (itemCountByDataId2 < 10)
					{
						MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(7901, new object[]
						{
							dataById8.Name,
							(10 - itemCountByDataId2) * dataById7.PayGold,
							10 - itemCountByDataId2
						}), null, new MessageBoxLogic.OnOKClickParam(GC_Level2PwdShowHandeler.OnClickOk), null, 1, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001, new object[0]), StrDictionary.GetClientDictionaryString(1990002, new object[0]), null, null, null, -1);
						GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
					}
					else
					{
						GC_Level2PwdShowHandeler.OnClickOk(1);
					}
					return;
				}
				case ELevel2PwdUnLockType.UI_ItemTreasureOne:
				{
					Tab_ShopItem dataById9 = DataInstance<Tab_ShopItem>.Instance.GetDataById(1000010);
					if (dataById9 == null)
					{
						return;
					}
					Tab_CommonItem dataById10 = DataInstance<Tab_CommonItem>.Instance.GetDataById(102500014);
					if (dataById10 == null)
					{
						return;
					}
					// Only an empty count prompts, and the cost shown is a single PayGold for 1
					// item.
					if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500014) < 1)
					{
						MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(7901, new object[]
						{
							dataById10.Name,
							dataById9.PayGold,
							1
						}), null, new MessageBoxLogic.OnOKClickParam(GC_Level2PwdShowHandeler.OnClickOk), null, 0, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001, new object[0]), StrDictionary.GetClientDictionaryString(1990002, new object[0]), null, null, null, -1);
						GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
					}
					else
					{
						GC_Level2PwdShowHandeler.OnClickOk(0);
					}
					return;
				}
				case ELevel2PwdUnLockType.UI_SkipMission:
					// Only a positive param triggers a mission skip request. Zero or a negative
					// value does nothing.
					if (gc_Level2PwdShow.param > 0)
					{
						GameManager.gameManager.MissionManager.MissionSkip(gc_Level2PwdShow.param);
					}
					return;
				case ELevel2PwdUnLockType.UI_LingYuanGou1:
				{
					// The nine LingYuanGou cases differ only in id: 0 through 8 for LingYuanGou1
					// to LingYuanGou9. Each sends its request at once, without a box.
					CG_LingYuanGouBuy_Ask cg_LingYuanGouBuy_Ask = new CG_LingYuanGouBuy_Ask();
					cg_LingYuanGouBuy_Ask.id = 0;
					NetworkSystem.Instance.SendMessage(cg_LingYuanGouBuy_Ask);
					return;
				}
				case ELevel2PwdUnLockType.UI_LingYuanGou2:
				{
					CG_LingYuanGouBuy_Ask cg_LingYuanGouBuy_Ask2 = new CG_LingYuanGouBuy_Ask();
					cg_LingYuanGouBuy_Ask2.id = 1;
					NetworkSystem.Instance.SendMessage(cg_LingYuanGouBuy_Ask2);
					return;
				}
				case ELevel2PwdUnLockType.UI_LingYuanGou3:
				{
					CG_LingYuanGouBuy_Ask cg_LingYuanGouBuy_Ask3 = new CG_LingYuanGouBuy_Ask();
					cg_LingYuanGouBuy_Ask3.id = 2;
					NetworkSystem.Instance.SendMessage(cg_LingYuanGouBuy_Ask3);
					return;
				}
				case ELevel2PwdUnLockType.UI_LingYuanGou4:
				{
					CG_LingYuanGouBuy_Ask cg_LingYuanGouBuy_Ask4 = new CG_LingYuanGouBuy_Ask();
					cg_LingYuanGouBuy_Ask4.id = 3;
					NetworkSystem.Instance.SendMessage(cg_LingYuanGouBuy_Ask4);
					return;
				}
				case ELevel2PwdUnLockType.UI_LingYuanGou5:
				{
					CG_LingYuanGouBuy_Ask cg_LingYuanGouBuy_Ask5 = new CG_LingYuanGouBuy_Ask();
					cg_LingYuanGouBuy_Ask5.id = 4;
					NetworkSystem.Instance.SendMessage(cg_LingYuanGouBuy_Ask5);
					return;
				}
				case ELevel2PwdUnLockType.UI_LingYuanGou6:
				{
					CG_LingYuanGouBuy_Ask cg_LingYuanGouBuy_Ask6 = new CG_LingYuanGouBuy_Ask();
					cg_LingYuanGouBuy_Ask6.id = 5;
					NetworkSystem.Instance.SendMessage(cg_LingYuanGouBuy_Ask6);
					return;
				}
				case ELevel2PwdUnLockType.UI_LingYuanGou7:
				{
					CG_LingYuanGouBuy_Ask cg_LingYuanGouBuy_Ask7 = new CG_LingYuanGouBuy_Ask();
					cg_LingYuanGouBuy_Ask7.id = 6;
					NetworkSystem.Instance.SendMessage(cg_LingYuanGouBuy_Ask7);
					return;
				}
				case ELevel2PwdUnLockType.UI_LingYuanGou8:
				{
					CG_LingYuanGouBuy_Ask cg_LingYuanGouBuy_Ask8 = new CG_LingYuanGouBuy_Ask();
					cg_LingYuanGouBuy_Ask8.id = 7;
					NetworkSystem.Instance.SendMessage(cg_LingYuanGouBuy_Ask8);
					return;
				}
				case ELevel2PwdUnLockType.UI_LingYuanGou9:
				{
					CG_LingYuanGouBuy_Ask cg_LingYuanGouBuy_Ask9 = new CG_LingYuanGouBuy_Ask();
					cg_LingYuanGouBuy_Ask9.id = 8;
					NetworkSystem.Instance.SendMessage(cg_LingYuanGouBuy_Ask9);
					return;
				}
				case ELevel2PwdUnLockType.UI_StarWishOne:
				{
					// The StarWish cases use shop id 1000047 and item id 102500038, and pass a
					// Type to OnClickStarWishOk: 0 for one, 1 or 2 for ten, 3 for fifty.
					Tab_ShopItem dataById11 = DataInstance<Tab_ShopItem>.Instance.GetDataById(1000047);
					if (dataById11 == null)
					{
						return;
					}
					Tab_CommonItem dataById12 = DataInstance<Tab_CommonItem>.Instance.GetDataById(102500038);
					if (dataById12 == null)
					{
						return;
					}
					if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500038) < 1)
					{
						MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(30005011, new object[]
						{
							dataById11.PayGold,
							1,
							dataById12.Name
						}), null, new MessageBoxLogic.OnOKClickParam(GC_Level2PwdShowHandeler.OnClickStarWishOk), null, 0, null, NGUIText.Alignment.Left, -1, -1, null, StrDictionary.GetClientDictionaryString(1990002, new object[0]), null, null, null, -1);
						GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
					}
					else
					{
						GC_Level2PwdShowHandeler.OnClickStarWishOk(0);
					}
					return;
				}
				case ELevel2PwdUnLockType.UI_StarWishTen:
				{
					Tab_ShopItem dataById13 = DataInstance<Tab_ShopItem>.Instance.GetDataById(1000047);
					if (dataById13 == null)
					{
						return;
					}
					Tab_CommonItem dataById14 = DataInstance<Tab_CommonItem>.Instance.GetDataById(102500038);
					if (dataById14 == null)
					{
						return;
					}
					// The draw count comes from UITool.GetTenDrawTimes and is not fixed at 10.
					int tenDrawTimes = UITool.GetTenDrawTimes();
					// Type is 2 when the draw count is 10 or less, and 1 when it is higher. So 10
					// gives 2 and 12 gives 1.
					int num = (tenDrawTimes <= 10) ? 2 : 1;
					int itemCountByDataId3 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500038);
					if (itemCountByDataId3 < tenDrawTimes)
					{
						// num2 is the number missing. For example, 12 draws with 5 held gives 7,
						// shown as 7 * PayGold.
						int num2 = tenDrawTimes - itemCountByDataId3;
						MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(30005011, new object[]
						{
							num2 * dataById13.PayGold,
							num2,
							dataById14.Name
						}), null, new MessageBoxLogic.OnOKClickParam(GC_Level2PwdShowHandeler.OnClickStarWishOk), null, num, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001, new object[0]), StrDictionary.GetClientDictionaryString(1990002, new object[0]), null, null, null, -1);
						GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
					}
					else
					{
						GC_Level2PwdShowHandeler.OnClickStarWishOk(num);
					}
					return;
				}
				case ELevel2PwdUnLockType.UI_StarWishFifty:
				{
					Tab_ShopItem dataById15 = DataInstance<Tab_ShopItem>.Instance.GetDataById(1000047);
					if (dataById15 == null)
					{
						return;
					}
					Tab_CommonItem dataById16 = DataInstance<Tab_CommonItem>.Instance.GetDataById(102500038);
					if (dataById16 == null)
					{
						return;
					}
					int itemCountByDataId4 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500038);
					// The fifty case reads its draw count from UITool.GetMoreDrawTimes and always
					// sends Type 3, whatever that count is.
					int moreDrawTimes = UITool.GetMoreDrawTimes();
					if (itemCountByDataId4 < moreDrawTimes)
					{
						int num3 = moreDrawTimes - itemCountByDataId4;
						MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(30005011, new object[]
						{
							num3 * dataById15.PayGold,
							num3,
							dataById16.Name
						}), null, new MessageBoxLogic.OnOKClickParam(GC_Level2PwdShowHandeler.OnClickStarWishOk), null, 3, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001, new object[0]), StrDictionary.GetClientDictionaryString(1990002, new object[0]), null, null, null, -1);
						GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
					}
					else
					{
						GC_Level2PwdShowHandeler.OnClickStarWishOk(3);
					}
					return;
				}
				case ELevel2PwdUnLockType.UI_XingYunQiYuan:
				{
					// The event row is looked up by ExtraEventData.ExtraEventId. If there is no
					// row, nothing happens.
					Tab_XingYunGuideEvent dataById17 = DataInstance<Tab_XingYunGuideEvent>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.XingyunData.ExtraEventData.ExtraEventId);
					if (dataById17 == null)
					{
						return;
					}
					// An EvaLevel of 2 or below shows an option box first; higher levels call
					// XingYunQiYuanClick straight away.
					if (dataById17.EvaLevel <= 2)
					{
						// The level text id is EvaLevel + 30020023, so EvaLevel 1 reads 30020024.
						// It is prefixed with an NGUI color tag and placed in text 30020021.
						string arg = "[D9BB00]" + StrDictionary.GetClientDictionaryString(dataById17.EvaLevel + 30020023, new object[0]);
						string vMsg5 = StrDictionary.GetClientDictionaryString(30020021, new object[]
						{
							arg
						});
						string dictionaryString = StrDictionary.GetClientDictionaryString(1672014, new object[0]);
						MessageBoxLogic.OpenOptionOkCancelBox(vMsg5, dictionaryString, new MessageBoxLogic.OnOKClickParam(GC_Level2PwdShowHandeler.XingYunQiYuanClick), null, null, NGUIText.Alignment.Left, -1, -1, null, null, false);
					}
					else
					{
						GC_Level2PwdShowHandeler.XingYunQiYuanClick(29);
					}
					return;
				}
				case ELevel2PwdUnLockType.UI_StepUpChaiJie:
				{
					GameObject uibyUIInfo11 = UIManager.GetUIByUIInfo(UIInfo.BagUI);
					if (uibyUIInfo11 != null)
					{
						UIBagCtrl uibagCtrl5 = ComponentFactory.Inst.GetComponent<UIBagCtrl>(uibyUIInfo11, null);
						// Like the equip split case, but the selected bag item goes to the step-up
						// box event.
						CEventManager.Instance.FireEvent<CItem>(EEventType.Event_ShowStepUpChaiJieMsgBox, uibagCtrl5.m_curSelectCitemForLevel2PwdUnLock, null);
					}
					return;
				}
				case ELevel2PwdUnLockType.UI_NewTreasure:
					// No local work is done here; the listeners of Event_TreasureCheckLevel2Pwd
					// carry on from this point.
					CEventManager.Instance.FireEvent(EEventType.Event_TreasureCheckLevel2Pwd, null);
					return;
				}
			}
		}
	}

	/// <summary>
	/// Money is checked first. If there is too little, a tip shows and nothing is sent or changed.
	/// </summary>
	private static void XingYunQiYuanClick(object param)
	{
		if (!GameManager.gameManager.PlayerDataPool.XingyunData.HasEnoughMoney())
		{
			MessageTipManager.ShowTips(3103, new object[0]);
			return;
		}
		CG_XingYunExtra_Ask cg_XingYunExtra_Ask = new CG_XingYunExtra_Ask();
		// RepleaceGuideEventId is the ExtraEventId of the first ExtraListData entry, or 0 when the
		// list is null or empty.
		if (GameManager.gameManager.PlayerDataPool.XingyunData.ExtraListData == null || GameManager.gameManager.PlayerDataPool.XingyunData.ExtraListData.Count <= 0)
		{
			cg_XingYunExtra_Ask.RepleaceGuideEventId = 0;
		}
		else
		{
			cg_XingYunExtra_Ask.RepleaceGuideEventId = GameManager.gameManager.PlayerDataPool.XingyunData.ExtraListData[0].ExtraEventId;
		}
		NetworkSystem.Instance.SendMessage(cg_XingYunExtra_Ask);
		// IsPlaying and HasZhanbu are set right after the send, without waiting for a reply, and
		// then the UI with id 609 is closed.
		GameManager.gameManager.PlayerDataPool.XingyunData.IsPlaying = true;
		GameManager.gameManager.PlayerDataPool.XingyunData.HasZhanbu = true;
		UIManager.CloseUI(609, true, false, null, new object[0]);
	}

	/// <summary>
	/// param is a boxed int Type: 0, 1 or 2 from the One, Ten and Fifty treasure cases, either
	/// through the box or by a direct call. Any other boxed type makes the cast throw.
	/// </summary>
	public static void OnClickOk(object param)
	{
		CG_TreasureItem_Ask cg_TreasureItem_Ask = new CG_TreasureItem_Ask();
		cg_TreasureItem_Ask.Type = (int)param;
		NetworkSystem.Instance.SendMessage(cg_TreasureItem_Ask);
		// TreasureWarehouseData.IsSort is set to false after each treasure request is sent.
		GameManager.gameManager.PlayerDataPool.TreasureWarehouseData.IsSort = false;
	}

	/// <summary>
	/// Sends the Type chosen in the StarWish cases, from 0 to 3, unchanged.
	/// </summary>
	public static void OnClickStarWishOk(object param)
	{
		CG_StarWish_Ask cg_StarWish_Ask = new CG_StarWish_Ask();
		cg_StarWish_Ask.Type = (int)param;
		NetworkSystem.Instance.SendMessage(cg_StarWish_Ask);
	}

	/// <summary>
	/// param is the selected Tab_SYHYuanBaoInvestType id. OptType 1 marks this request, against
	/// OptType 0 in InvestBtn.
	/// </summary>
	public static void AddInvestBtnOnClick(object param)
	{
		int num = (int)param;
		int money_YuanBao = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
		Tab_SYHYuanBaoInvestType dataById = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(num);
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestCostType);
		Tab_SYHYuanBaoInvestType dataById2 = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(missionDataById);
		if (dataById == null || dataById2 == null)
		{
			return;
		}
		// The YuanBao needed is the selected MoneyConsum minus the current type's MoneyConsum. Too
		// little opens the recharge UI instead of sending.
		if (money_YuanBao < dataById.MoneyConsum - dataById2.MoneyConsum)
		{
			UIManager.ShowUI(UIInfo.VipRechargeMainUI, null, new object[0]);
			return;
		}
		CG_YuanBaoInvest_Ask cg_YuanBaoInvest_Ask = new CG_YuanBaoInvest_Ask();
		cg_YuanBaoInvest_Ask.OptType = 1;
		cg_YuanBaoInvest_Ask.YuanBaoInvestType = num;
		NetworkSystem.Instance.SendMessage(cg_YuanBaoInvest_Ask);
	}

	public static void InvestBtn(object param)
	{
		int num = (int)param;
		int money_YuanBao = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
		Tab_SYHYuanBaoInvestType dataById = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(num);
		if (dataById == null)
		{
			return;
		}
		// Here the full MoneyConsum of the chosen type must be covered, or the recharge UI opens.
		if (money_YuanBao < dataById.MoneyConsum)
		{
			UIManager.ShowUI(UIInfo.VipRechargeMainUI, null, new object[0]);
			return;
		}
		CG_YuanBaoInvest_Ask cg_YuanBaoInvest_Ask = new CG_YuanBaoInvest_Ask();
		cg_YuanBaoInvest_Ask.OptType = 0;
		cg_YuanBaoInvest_Ask.YuanBaoInvestType = num;
		NetworkSystem.Instance.SendMessage(cg_YuanBaoInvest_Ask);
	}

	private static void OnClickBossOk(object param)
	{
		// A positive BossInvertRMBId routes the purchase through RMBBuyData. Otherwise the YuanBao
		// cost comes from row 1 of Tab_BossInvestType.
		if (GameManager.gameManager.PlayerDataPool.BossInvertRMBId > 0)
		{
			GC_Level2PwdShowHandeler.RMBBuyData(GameManager.gameManager.PlayerDataPool.BossInvertRMBId);
			return;
		}
		int money_YuanBao = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
		Tab_BossInvestType dataById = DataInstance<Tab_BossInvestType>.Instance.GetDataById(1);
		if (dataById == null)
		{
			return;
		}
		if (money_YuanBao < dataById.MoneyConsum)
		{
			UIManager.ShowUI(UIInfo.VipRechargeMainUI, null, new object[0]);
			return;
		}
		CG_BOSSInvest_Ask cg_BOSSInvest_Ask = new CG_BOSSInvest_Ask();
		cg_BOSSInvest_Ask.AskType = 1;
		NetworkSystem.Instance.SendMessage(cg_BOSSInvest_Ask);
	}

	private static void MakeSureInvest()
	{
		// 300 YuanBao is the threshold here, the same number shown in the box text built in
		// Execute.
		if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() >= 300)
		{
			CG_VIPInvest_Ask cg_VIPInvest_Ask = new CG_VIPInvest_Ask();
			cg_VIPInvest_Ask.OptType = 0;
			cg_VIPInvest_Ask.VIPInvestType = 0;
			NetworkSystem.Instance.SendMessage(cg_VIPInvest_Ask);
		}
		else
		{
			UIManager.ShowUI(UIInfo.VipRechargeMainUI, null, new object[0]);
		}
	}

	private static void RMBBuyData(int RMBID)
	{
		PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
		LoginData loginInfo = GameManager.gameManager.LoginInfo;
		Tab_RMB dataById = DataInstance<Tab_RMB>.Instance.GetDataById(RMBID);
		// If there is no Tab_RMB row for the id, nothing is paid.
		if (dataById != null)
		{
			// num is the quantity string passed to Utils.Pay. It is Price / 10 when ShopId is 0 or
			// below (Price 65 gives 6, since integer division drops the rest), and 1 when ShopId
			// is positive.
			int num = (dataById.ShopId <= 0) ? (dataById.Price / 10) : 1;
			Utils.Pay(dataById.Name, dataById.ID, 1, dataById.Price, dataById.Name, playerDataPool.Money.GetMoney_YuanBao(), Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), playerDataPool.MainPlayerBaseAttr.Level, playerDataPool.MainPlayerBaseAttr.RoleName, loginInfo.AccData.m_nServerId.ToString(), loginInfo.AccData.m_strServerName, playerDataPool.VipLvl.ToString(), dataById.PlatformProductId, dataById.ShopId, num.ToString(), false);
		}
	}

	private static void OnClickYueKaOk(object param)
	{
		// Same split as the text choice in Execute: a positive RMB id pays through RMBBuyData,
		// otherwise a CG_YueKa_Ask with AskType 1 is sent.
		if (GameManager.gameManager.PlayerDataPool.YueKaInvertRMBId > 0)
		{
			GC_Level2PwdShowHandeler.RMBBuyData(GameManager.gameManager.PlayerDataPool.YueKaInvertRMBId);
			return;
		}
		CG_YueKa_Ask cg_YueKa_Ask = new CG_YueKa_Ask();
		cg_YueKa_Ask.AskType = 1;
		NetworkSystem.Instance.SendMessage(cg_YueKa_Ask);
	}

	private static void OnClickMergeTouZiOk(object param)
	{
		int touZiType = (int)param;
		CG_YueKa_Ask cg_YueKa_Ask = new CG_YueKa_Ask();
		// The merge invest reuses CG_YueKa_Ask with AskType 11, and carries the selected table id
		// in TouZiType.
		cg_YueKa_Ask.AskType = 11;
		cg_YueKa_Ask.TouZiType = touZiType;
		NetworkSystem.Instance.SendMessage(cg_YueKa_Ask);
	}

	private static void PerSell(object param)
	{
		// param is the CItem given to the rare-item box. As in the Sell case, MaxStackSize above 1
		// opens the batch popup, and otherwise one unit is sold.
		CItem citem = param as CItem;
		Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
		if (mainPlayer == null)
		{
			return;
		}
		if (citem.GetCommonItemTab.MaxStackSize > 1)
		{
			PopBatchUsed.OpenPopBatchUsedUI(citem, new PopBatchUsed.OnPopBatchBtnClick(mainPlayer.SellItem), PopBatchUsed.BatchTipType.Sell);
		}
		else
		{
			mainPlayer.SellItem(citem, 1, false);
		}
	}

	public static void AbandonItem(object param)
	{
		CItem citem = param as CItem;
		Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
		if (mainPlayer == null)
		{
			return;
		}
		// This branches on the item's current ItemCount, not on MaxStackSize as PerSell does. More
		// than 1 opens the delete popup; otherwise DeleteItem gets the full ItemCount.
		if (citem.ItemCount > 1)
		{
			PopBatchUsed.OpenPopBatchUsedUI(citem, new PopBatchUsed.OnPopBatchBtnClick(mainPlayer.DeleteItem), PopBatchUsed.BatchTipType.Delete);
		}
		else
		{
			mainPlayer.DeleteItem(citem, citem.ItemCount, false);
		}
	}
}
