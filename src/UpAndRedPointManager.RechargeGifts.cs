/*
 * Decides whether each reward and activity panel has something the player can claim now. It reads
 * player state from GameManager's PlayerDataPool, static rows from DataInstance tables, and
 * mission-data integers from MissionManager. Many of those integers are bitmasks where a cleared
 * bit means the reward is still unclaimed, or packed decimals such as period*100 + count. Most
 * checks return a bool. CheckDestinyRedPoint instead updates the top-left red point set and fires
 * a menu event. CheckBossGBRedPoint must set the shared mCurRewardTab field before calling CanGet,
 * and GetCurrentTab feeds both CanGetDaily and HasFirstCanGet.
 */
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Garrevex;

public partial class UpAndRedPointManager
{
		public enum ESelectType
		{
			RedPoint,
			LevelMission,
			ItemMission
		}

		private enum EStageType
		{
			Type_Opened,			// 开启状态
        	Type_CanOpen,			// 可开启状态
        	Type_NoOpen				// 未开启状态
		}

		/// <summary>
		/// VIP福利任务
		/// </summary>
		public bool CheckVIPHaoLiRedPoint()
		{
			// With no VIP stage data the check reports nothing to claim.
			var data = GameManager.gameManager.PlayerDataPool.VipHaoliData;
			if( data == null )
			{
				return false;
			}
			
			// Only stages below CurrentStage are scanned, and the scan stops at the first null
			// stage entry, so later stages are not looked at.
			for (int i = 0; i < data.CurrentStage; i++) 
			{
				if( data.Data[i] == null )
				{
					break;
				}

				int isGet = 0; 
				for (int j = 0; j < data.Data[i].TaskList.Count; j++)
				{
					if( j >= data.Data[i].TaskList.Count )
					{
						break;
					}	
					// Any task with status 1 lights the point at once; status 2 tasks are only
					// counted toward the whole-stage test below.
					if( data.Data[i].TaskList[j].Status == 1 )
					{
						return true;
					}
					if( data.Data[i].TaskList[j].Status == 2 )
					{
						isGet += 1;
					}	
				}
				// A stage lights the point when every task has status 2 and its Reward flag is
				// false. For example, three tasks all at status 2 give isGet 3 == Count 3. An
				// empty TaskList gives 0 == 0, so such a stage also lights the point if Reward is
				// false.
				if( isGet == data.Data[i].TaskList.Count && !data.Data[i].Reward )
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 充送活动-累充
		/// </summary>
		public bool ChongJiGiftRedPoint()
		{
			List<Tab_ChongJiGift> chongJiGiftList = DataInstance<Tab_ChongJiGift>.Instance.ListData;
			for (int i = 0; i < chongJiGiftList.Count; i++) 
			{
				// True as soon as one row has a recorded recharge and its award bit is still
				// clear.
				if( HasBuyAndNoGet(chongJiGiftList[i]) )
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 充值送活动-必充
		/// </summary>
		public bool BiChongRedPoint()
		{
			List<Tab_ChongJiGift> chongJiGiftList = DataInstance<Tab_ChongJiGift>.Instance.ListData;
			for (int i = 0; i < chongJiGiftList.Count; i++)
			{
				// Same test as ChongJiGiftRedPoint, limited to rows whose Id is above 10.
				if( HasBuyAndNoGet(chongJiGiftList[i]) && chongJiGiftList[i].Id > 10 )
				{
					return true;
				}
			}
			return false;
		}
		private bool HasBuyAndNoGet( Tab_ChongJiGift vTab )
		{
			// 是否已经领取过
			int iCurMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById( EMissionDataId.EMD_ChongJiGiftAward );
			bool isRewardGetted = true;
			
			iCurMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById( EMissionDataId.EMD_ChongJiGiftAward );
			// EMD_ChongJiGiftAward is a bitmask indexed by MDIndex, and isRewardGetted is true
			// when that bit is 0. For example, value 5 (binary 101) with MDIndex 1 gives 5 & 2 =
			// 0, so true; MDIndex 2 gives 5 & 4 = 4, so false.
			isRewardGetted = ( iCurMDValue & (1 << vTab.MDIndex) ) == 0;
			
			// The recharge amount stays 0, and the method returns false, when RmbId is not
			// positive or no Tab_RMB row exists for it. Otherwise it is the mission data named by
			// that RMB row's MDId.
			int curRecharge = 0;
			// 找出所有面板显示按钮
			if( vTab.RmbId > 0 )
			{
				Tab_RMB curTableRMB = DataInstance<Tab_RMB>.Instance.GetDataById( vTab.RmbId );
				if( curTableRMB != null )
				{
					curRecharge = GameManager.gameManager.MissionManager.Missions.GetMissionDataById( (EMissionDataId)curTableRMB.MDId );
				}
			}
			return curRecharge > 0 && isRewardGetted;
		}
		
		/// <summary>
		/// 比充是否会显示红点
		/// </summary>
		/// <returns></returns>
		public bool HasBiChongAllBuyAndGet()
		{
			List<Tab_ChongJiGift> chongJiGiftList = DataInstance<Tab_ChongJiGift>.Instance.ListData;
			Tab_ChongJiGift firstTab = null;
			
			for (int i = 0; i < chongJiGiftList.Count; i++) 
			{
				// Only rows with Id of at least 10 take part. The first one that is unbought, or
				// bought with its award bit still clear, makes the method return false.
				if( chongJiGiftList[i].Id >= 10 )
				{
					firstTab = chongJiGiftList[i];
					if( BiChongHasBuy(firstTab) )
					{        
						// 是否已经领取过
						int iCurMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById( EMissionDataId.EMD_ChongJiGiftAward );
						if( ( iCurMDValue & (1 << firstTab.MDIndex) ) == 0 )
						{
							return false;
						}
					}
					else
					{
						// 不需要显示红点
						return false;
					}
				}
			}
			// Reached only when every row with Id of at least 10 is bought and has its award bit
			// set; with no such rows the result is also true.
			return true;
		}
		
		/// <summary>
		/// Uses the same RmbId to Tab_RMB to MDId lookup as HasBuyAndNoGet, without the award-bit
		/// test; a missing RMB row counts as not bought.
		/// </summary>
		private bool BiChongHasBuy( Tab_ChongJiGift vTab )
		{
			int curRecharge = 0;
			// 找出所有面板显示按钮
			if( vTab.RmbId > 0 )
			{
				Tab_RMB curTableRMB = DataInstance<Tab_RMB>.Instance.GetDataById( vTab.RmbId );
				if( curTableRMB != null )
				{
					curRecharge = GameManager.gameManager.MissionManager.Missions.GetMissionDataById( (EMissionDataId)curTableRMB.MDId );
				}
			}
			
			return curRecharge > 0;
		}
		
		/// <summary>
		/// 首充活动
		/// </summary>
		public bool NewFirstRedPoint()
		{
			int vCurPageIndex = -1;
			
			int recharges = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRMBRechargeMoney);
			DateTime now = ServerTimeHelper.GetCurDateTime();
			
			// Whole calendar days are counted. For example, now on the 15th and a first
			// recharge on the 12th gives 3.
			int vDayLeftLogin = (now.Date - new DateTime(GameManager.gameManager.PlayerDataPool.FirstRechargeTime).Date).Days;
			// For each configured gift id, the page index is ID % 100 + 1, so ID 1302 gives page
			// 3. The point lights when total recharge reaches Param, bit 3 of the row's MDId mask
			// is clear, and at least 2 days have passed since the first recharge.
			for (int i = 0; i < m_NewRechargeTabId.Length; ++i)
			{
				Tab_OperationActivityGift vOpenTab = DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(m_NewRechargeTabId[i]);
				if( vOpenTab != null )
				{
					vCurPageIndex = vOpenTab.ID % 100 + 1;
					if( !(recharges < vOpenTab.Param) )
					{
						int iCurMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vOpenTab.MDId);
						if ((iCurMDValue & (1 << vCurPageIndex)) == 0 && vDayLeftLogin >= vCurPageIndex - 1)
						{
							return true;
						}
		            }
				}
			}
			return false;
		}

		/// <summary>
		/// 升级豪礼
		/// </summary>
		public bool BaiWanHaoLiRedPoint()
		{
			List<Tab_BaiWanHaoLi> levelList = DataInstance<Tab_BaiWanHaoLi>.Instance.ListData;
			for (int i = 0; i < levelList.Count; i++)
			{
				// Type 1 rows compare character level with charLv, and type 2 rows compare total
				// login days with charLv. Rows of any other type never light the point.
				if( levelList[i].type == 1 )
				{
					if( GameManager.gameManager.PlayerDataPool.AttrData.Level >= levelList[i].charLv )
					{
						if( !HasGot(levelList[i]) )
						{
							return true;
						}
					}
				}
				else if( levelList[i].type == 2 )
				{
					if( GameManager.gameManager.MissionManager.Missions.GetMissionDataById( EMissionDataId.EMD_TotalLoginDays ) >= levelList[i].charLv )
					{
						if( !HasGot(levelList[i]) )
						{
							return true;
						}
					}
				}
			}
			return false;
		}
		
		/// <summary>
		/// A null row counts as not yet received; otherwise the row's Id is looked up in the
		/// player's received list.
		/// </summary>
		private bool HasGot( Tab_BaiWanHaoLi vCurTab )
		{
			if( vCurTab == null )
			{
				return false;
			}
			return GameManager.gameManager.PlayerDataPool.BaiWanHaoLiRewardList.Contains(vCurTab.Id);
		}
		/// <summary>
		/// 天下第一好礼 充送奖励
		/// </summary>
		public bool GMHaoLiRedPoint()
		{
			GC_QianKunDuoBao tempData = GameManager.gameManager.PlayerDataPool.GMHaoLiData;
			if (tempData == null)
			{
				return false;
			}
			
			// Keeps only the rows whose MenPai matches the main player's.
			List<Tab_QianKunDuoBaoBase1> tempList = new List<Tab_QianKunDuoBaoBase1>();
			
			List<Tab_QianKunDuoBaoBase1> tempBaseList = DataInstance<Tab_QianKunDuoBaoBase1>.Instance.ListData;
			
			for (int i = 0; i < tempBaseList.Count; i++)
			{
				if (tempBaseList[i].MenPai == Singleton<ObjManager>.GetInstance().MainPlayer.MenPai)
				{
					tempList.Add(tempBaseList[i]);
				}
			}
			
			// Stays true only if every reward item of every kept row is already in RewList, and
			// also stays true when no row is kept.
			bool somethingCanGet = true;
			
			for (int i = 0; i < tempList.Count; i++)
			{
				for (int j = 0; j < tempList[i].RewItemListList.Count; j++)
				{
					if (!tempData.DuoBaoData.RewList.Contains(tempList[i].RewItemListList[j]))
					{
						somethingCanGet = false;
					}
				}
			}
			
			int iTempIsAddNumber = GameManager.gameManager.PlayerDataPool.GMHaoLiData.DuoBaoData.Integral;
			
			// The point lights only when at least one reward is missing from RewList and Integral
			// is at least 3000.
			bool IsHaoLiClose = somethingCanGet || iTempIsAddNumber < 3000;
			return !IsHaoLiClose;
		}

		//判断黄金徽记界面是否可进阶
		public bool CheckHuiJiRedPoint()
		{
			List<int> mIdList = new List<int>();
			bool mLevelUp = false;
			List<WELTATROGoldenBadgeData> mHuiJiDataList = GameManager.gameManager.PlayerDataPool.HuiJiData;
			// The function-open bit is read up front but applied only in the final return, so both
			// inventory scans run even when the function is closed.
			bool IsFunctionOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 604);
			mIdList.Clear();
			for (int i = 0; i < mHuiJiDataList.Count; i++) 
			{
				int curId = mHuiJiDataList[i].Id;
				mIdList.Add(curId);

				int curLevel = mHuiJiDataList[i].Level;
				// Level-up rows are keyed as badgeId*10000 + nextLevel. For example, badge 3 at
				// level 4 looks up row 30005; a missing row, such as one past the top level, is
				// skipped.
				Tab_GoldenBadgeLevelUp levelUpTbl = DataInstance<Tab_GoldenBadgeLevelUp>.Instance.GetDataById(curLevel+1+curId*10000);
				if (levelUpTbl != null)
				{
					int curNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(levelUpTbl.CostItemId);
					int reqNum = levelUpTbl.CostItemCount;
					if (curNum >= reqNum)
					{
						mLevelUp = true;
					}
				}
			}
			// Badges the player does not own yet are checked against their first level row,
			// badgeId*10000 + 1, but only when no owned badge can already level up.
			if (!mLevelUp)
			{
				List<Tab_GoldenBadgeBase> baseTblList = DataInstance<Tab_GoldenBadgeBase>.Instance.ListData;
				for (int i = 0; i < baseTblList.Count; i++)
				{
					if (!mIdList.Contains(baseTblList[i].Id))
					{
						Tab_GoldenBadgeLevelUp levelUpTbl = DataInstance<Tab_GoldenBadgeLevelUp>.Instance.GetDataById(baseTblList[i].Id*10000+1);
						if (levelUpTbl != null)
						{
							int curNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(levelUpTbl.CostItemId);
							int reqNum = levelUpTbl.CostItemCount;
							if (curNum >= reqNum)
							{
								mLevelUp = true;
							}
						}
					}
				}
			}
			return mLevelUp && IsFunctionOpen;
		}

		public void CheckDestinyRedPoint()
		{
			// When function bit 519 is off, the red point set is left unchanged and no event is
			// fired.
			if( !BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 519) )
			{
				return;
			}
			// Any of the three destiny panels reporting a positive condition count adds the
			// Type_DestinyUI point; otherwise it is removed. The event then lets the bottom menu
			// refresh.
			if (DestinyUI_NatalChart.IsMeetCondition() > 0 || DestinyUI_Galaxy.IsMeetCondition() > 0 || DestinyUI_Spirit.IsMeetCondition() > 0)
			{
				AddOtherRedPoint(ETopLeftRedPointType.Type_DestinyUI);
			}
			else
			{
				DelOtherRedPoint(ETopLeftRedPointType.Type_DestinyUI);
			}
			CEventManager.Instance.FireEvent( EEventType.Event_UpdateBottomMenuRedPoint );
		}
		
		/// <summary>
		/// 检查每日特权礼包是否可以领取
		/// </summary>
		/// <returns></returns>
		public bool CanGetDaily()
		{
			int iCurrentDayCheck = TimeCheckHelp.CheckRefreshTime( 0 , ERefreshType.Daily );
			int iCurMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById( EMissionDataId.EMD_VipDailyGiftNew );
			// EMD_VipDailyGiftNew packs refreshDay*100 + level. For example, 1234507 splits into
			// day 12345 and level 7.
			int iLastOpenTime = iCurMDValue / 100;
			int iLastLevel = iCurMDValue % 100;

			// Claimable when the stored day is before the current daily refresh value, the current
			// VIP row's ID is above the stored level, or any first-claim bit is still clear.
			// GetCurrentTab must find a row, because its ID is read directly.
			if ( iLastOpenTime < iCurrentDayCheck || GetCurrentTab().ID > iLastLevel || HasFirstCanGet() )
			{
				return true;
			}
			return false;
		}

		Tab_VIPLevelPower GetCurrentTab()
		{
			Tab_VIPLevelPower vCurrentTab = null;
			List<Tab_VIPLevelPower> vList = DataInstance<Tab_VIPLevelPower>.Instance.ListData;
			// Walks backwards and returns the last row in list order whose Exp is at or below the
			// character level; it returns null when none qualifies.
			for (int i = vList.Count - 1; i >= 0 ; --i)
			{
				if( vList[i].Exp <= GameManager.gameManager.PlayerDataPool.AttrData.Level )
				{
					vCurrentTab = vList[i];
					break;
				}
			}

			return vCurrentTab;
		}

		bool HasFirstCanGet()
		{
			List<Tab_VIPLevelPower> vList = DataInstance<Tab_VIPLevelPower>.Instance.ListData;
			for (int i = 0; i < vList.Count; ++i)
			{
				if( vList[i].ID <= GetCurrentTab().ID )
				{
					int iCurMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById( EMissionDataId.EMD_VipDailyGiftGetFlag );

					// Subtraction binds tighter than shift, so this tests bit ID-1. For example,
					// ID 3 tests mask 4, and a clear bit means that tier's first gift is
					// unclaimed.
					if ( ( iCurMDValue & (1 << vList[i].ID - 1) ) == 0 )
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// 检查VIP是否可以领取
		/// </summary>
		/// <returns></returns>
		public bool HasBuyVipCard()
		{

			List<Tab_VIPPower> vList = new List<Tab_VIPPower>();
			List<Tab_VIPPower> vTempList = DataInstance<Tab_VIPPower>.Instance.ListData;
			// Collects only rows with a real RMBID, in reverse table order.
			for (int i = vTempList.Count - 1; i >= 0; --i)
			{
				if( vTempList[i].RMBID != -1 )
				{
					vList.Add(vTempList[i]);
				}
			}

			for (int i = 0; i < vList.Count; ++i)
			{
				// A card whose refresh limit blocks further purchase counts as bought and lights
				// the point; otherwise the result falls back to the VIP level check.
				if( !CanBuyItemByRefresh(vList[i].RMBID) )
				{
					return true;
				}
			}
			return HasBuyVIP();
		}

		bool HasBuyVIP()
		{
			bool bIsProblistFlag = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_VipProbationFlag);
			// VIP level 0, or level 1 reached while the probation flag is set, counts as having no
			// bought VIP.
			if( GameManager.gameManager.PlayerDataPool.VipLvl < 1 || ( bIsProblistFlag && GameManager.gameManager.PlayerDataPool.VipLvl == 1  ) )
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns whether the RMB item can still be bought in its current refresh period; a
		/// missing RMB row returns false.
		/// </summary>
		bool CanBuyItemByRefresh(int vCurRMBID)
		{
			Tab_RMB curTableRMB = DataInstance<Tab_RMB>.Instance.GetDataById(vCurRMBID);
			if( curTableRMB == null )
			{
				return false;
			}
			bool bHasThis = true;
			int iCurMDValue = -1;
			int iTempTime = -1;
			switch(curTableRMB.RefreshType)
			{
			case (int)ERMBRefreshType.ERRT_Day:
				if( curTableRMB.MDId < 0 )
				{
					bHasThis = false;
				}
				else
				{
					iCurMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)curTableRMB.MDId);
					// For day, week and month refresh, the stored value packs period and count.
					// For example, 4567803 gives /1000 = 4567 passed to the refresh check, /100 =
					// 45678 compared with the current period, and %100 = 3 purchases. With a
					// matching period and LimitValue 3, buying is blocked.
					int iOpenDay = iCurMDValue / 1000;
					iTempTime = TimeCheckHelp.CheckRefreshTime( iOpenDay , ERefreshType.Daily);//现在的时间
					// When the stored period differs from the current one, the count belongs to an
					// older period and buying stays allowed.
					if (iCurMDValue / 100 == iTempTime)
					{
						int iBuyCount = iCurMDValue % 100;
						if (iCurMDValue % 100 >= curTableRMB.LimitValue)
						{
							bHasThis = false;
						}
					}
				}
				break;
			case (int)ERMBRefreshType.ERRT_Week:
				if( curTableRMB.MDId < 0 )
				{
					bHasThis = false;
				}
				else
				{
					iCurMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)curTableRMB.MDId);
					int iOpenWeekDay = iCurMDValue / 1000;
					iTempTime = TimeCheckHelp.CheckRefreshTime( iOpenWeekDay , ERefreshType.Weekly);//现在的时间
					if (iCurMDValue / 100 == iTempTime)
					{
						int iBuyCount = iCurMDValue % 100;
						if (iCurMDValue % 100 >= curTableRMB.LimitValue)
						{
							bHasThis = false;
						}
					}
				}
				break;
			case (int)ERMBRefreshType.ERRT_Month:
				if( curTableRMB.MDId < 0 )
				{
					bHasThis = false;
				}
				else
				{
					iCurMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)curTableRMB.MDId);
					int iOpenMonthDay = iCurMDValue / 1000;
					iTempTime = TimeCheckHelp.CheckRefreshTime( iOpenMonthDay , ERefreshType.Month);//现在的时间
					if (iCurMDValue / 100 == iTempTime)
					{
						int iBuyCount = iCurMDValue % 100;
						if (iCurMDValue % 100 >= curTableRMB.LimitValue)
						{
							bHasThis = false;
						}
					}
				}
				break;
			case (int)ERMBRefreshType.ERRT_Total:
			case (int)ERMBRefreshType.ERRT_FirstLogin:
				if( curTableRMB.MDId < 0 )
				{
					bHasThis = false;
				}
				else
				{
					iCurMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)curTableRMB.MDId);
					// Total and first-login items compare the whole stored value with LimitValue,
					// with no period part.
					if (iCurMDValue >= curTableRMB.LimitValue)
					{
						bHasThis = false;
					}
				}
				break;
			// Items with no refresh type, or an unknown one, stay buyable.
			case (int)ERMBRefreshType.ERRT_None:
				break;
			default:
				break;
			}
			return bHasThis;
		}

		/// <summary>
		/// 开服活动-首充活动
		/// </summary>
		public bool CheckShouChongRedPoint()
		{
			// SCLst is filled lazily with the ids of first-recharge rows and reused on later
			// calls. If the table has no such rows, the list stays empty and the table is
			// rescanned on each call.
			if( SCLst.Count <= 0 )
			{
				List<Tab_OperationActivityGift> vEventTable = DataInstance<Tab_OperationActivityGift>.Instance.ListData;
				for (int i = 0; i < vEventTable.Count; i++) 
				{
					if( vEventTable[i].Type == (int)EMissionBigType.EMBT_FirstRecharge)
					{
						SCLst.Add(vEventTable[i].ID);
					}
				}
			}
			for (int i = 0; i < SCLst.Count; i++) 
			{
				int temp = SCLst[i];
				if( CanGetSCActPrize(SCLst[i]) )
				{
					return true;
				}
			}
			return false;
		}

		public bool CanGetSCActPrize( int oActId )
		{
			Tab_OperationActivityGift activeTab = DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(oActId);
			if(activeTab == null)
			{
				return false;
			}
			DateTime now = ServerTimeHelper.GetCurDateTime();
			int vDayLeftLogin = (now.Date - new DateTime(GameManager.gameManager.PlayerDataPool.FirstRechargeTime).Date).Days;
			// The page index is ID % 100 + 1, but the day requirement uses oActId % 10. For
			// example, ID 1203 tests bit 4 and needs at least 3 days since the first recharge.
			int curPageIndex = activeTab.ID % 100 + 1;
			int CanGetNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById( EMissionDataId.EMD_TotalRMBRechargeMoney );
			if (!(CanGetNum < activeTab.Param)) 
			{
				int iCurMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)activeTab.MDId);
				if ((iCurMDValue & (1 << curPageIndex)) == 0) 
				{
					if( vDayLeftLogin >= oActId % 10 ) 
					{
						return true;
					}
				}
			}
			return false;
		}
		
		private bool IsBuyRMB(Tab_OperationActivityGift vOperTab, out Tab_RMB vdate)
		{
			vdate = null;
			if (vOperTab == null)
			{
				return false;
			}
			// Only BuyType 1 rows with an RMBID other than -1 and an existing RMB row count. The
			// out value is that row, and null in every other case.
			if (vOperTab.BuyType == 1 && vOperTab.RMBID != -1)
			{
				Tab_RMB tabRMB = DataInstance<Tab_RMB>.Instance.GetDataById(vOperTab.RMBID);
				if (tabRMB != null)
				{
					vdate = tabRMB;
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// 首充活动是否显示红点
		/// </summary>
		/// <returns></returns>
		public bool FirstRechargeHasAllBuyAndGet()
		{
			bool bCurActHasCMD = false;
			List<Tab_OperationActivityGift> vEventTable = DataInstance<Tab_OperationActivityGift>.Instance.ListData;

			Tab_OperationActivityGift firstTab = null;
			int iCurMDValue = 0;
			int curPageIndex = 0;
		
			// Each first-recharge gift row overwrites bCurActHasCMD, so only the last such row in
			// table order decides the result. With no such rows the result is false.
			for (int i = 0; i < vEventTable.Count; i++)
			{
				if( vEventTable[i].Type == (int)EMissionBigType.EMBT_FirstRechargeGift )
				{
					firstTab = vEventTable[i];
					
					Tab_RMB aRmb;
					if ( IsBuyRMB(vEventTable[i], out aRmb) )
					{
						iCurMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)firstTab.MDId);
						curPageIndex = firstTab.ID % 100 + 1;
						// That row counts as done when its purchase limit is used up and its MDId
						// value % 100 equals its page index.
						if(!CanBuyItemByRefresh( aRmb.ID ))
						{
							if( iCurMDValue % 100 == curPageIndex )
							{
								bCurActHasCMD = true;
							}
							else
							{
								bCurActHasCMD = false;
							}
						}
						else
						{
							bCurActHasCMD = false;
						}

					}
					else
					{
						bCurActHasCMD = false;
					}
					
				}
			}
			return bCurActHasCMD;
		}
		/// <summary>
		/// 钻石馆活动
		/// </summary>
		/// <returns></returns>
		public bool CheckDZGDrawRed()
		{
			int _iMDCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RongYaoLotteryGeRewardId);
			int _iMDPoint = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RongYaoLotteryCount);

			List<Tab_RongYaoLotteryReward> _TableList = new List<Tab_RongYaoLotteryReward>();
			// Only reward rows whose Index matches the server's active activity index are
			// considered.
			int _Index = GameManager.gameManager.ServerCfg.DZGDrawActivityIndex;

			List<Tab_RongYaoLotteryReward> temp_List = DataInstance<Tab_RongYaoLotteryReward>.Instance.ListData;
			for (int i = 0; i <temp_List.Count ; i++) 
			{
				if( temp_List[i].Index == _Index )
				{
					_TableList.Add(temp_List[i]);
				}
			}
			
			for (int i = 0; i < _TableList.Count; i++) 
			{
				// A row lights the point when bit RewardIndex-1 of the claimed mask is clear and
				// the draw count has reached PointLimit. For example, RewardIndex 2 tests mask 2.
				if ( ( _iMDCount & (1 << (_TableList[i].RewardIndex -1)) ) == 0 )
				{
					if( _iMDPoint >= _TableList[i].PointLimit )
					{
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// 高爆活动
		/// </summary>
		/// <returns></returns>
		public bool CheckBossGBRedPoint()
		{
			// The whole check is false while function bit 1006 is off.
			if( !BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 1006) )
			{
				return false;
			}
			bool bIsEventRed = false;
			Tab_RMB curTableRMB = null;

			List<Tab_GaoBaoReward> _TableList = DataInstance<Tab_GaoBaoReward>.Instance.ListData;
			
			for (int i = 0; i < _TableList.Count; i++)
			{
				// CanGet reads the shared mCurRewardTab field rather than a parameter, so it must
				// be assigned before the call. After the loop it still holds the last row visited.
				mCurRewardTab = _TableList[i];

				if( mCurRewardTab == null )
				{
					// A null row ends the scan with false for the whole check.
					return false;
				}
				if (mCurRewardTab.Type == (int)EMissionBigType.EMBT_Xiaofei)
				{
					// 找出购买档的充值数,是否购买了->只要有一个购买了就显示
					if( curTableRMB == null )
					{
						continue;
					}
					if(CanBuyItemByRefresh( curTableRMB.ID ))
					{
						bIsEventRed = true;
					}
				}
				else
				{
					// A claimable non-consumption row returns true at once, so a later row cannot
					// clear it.
					bool bIsFlagGetted = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)mCurRewardTab.MFId);
					if (CanGet() && !bIsFlagGetted)
					{
						return true;
					}
					else
					{
						// A non-claimable row resets the result to false, so an earlier true from
						// a consumption row does not survive it.
						bIsEventRed = false;
					}
				}
			}
			return bIsEventRed;
		}
		
		bool CanGet()
		{
			if (mCurRewardTab == null)
			{
				return false;
			}
			
			// Daily-recharge rows need the last recharge date to equal today's refresh value, then
			// compare the daily amount with Param. Daily RMB rows compare only the amount, and any
			// other type returns false.
			if (mCurRewardTab.Type == (int)EMissionBigType.EMBT_Daily_Recharge)
			{
				int lastDay = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_LastRechargeDate);
				int currentDay = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.Daily);
				if( lastDay != currentDay )
				{
					return false;
				}
				return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyRechargeMoney) >= mCurRewardTab.Param;
			}
			else if (mCurRewardTab.Type == (int)EMissionBigType.EMBT_Daily_RMBRecharge)
			{
				GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyRMBRechargeMoney);
				return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyRMBRechargeMoney) >= mCurRewardTab.Param;
			}
			return false;
		}
		
		/// <summary>
		/// 新手礼包
		/// </summary>
		public bool NewWelcomeRedPoint()
		{
			// Bit 0 of EMD_NewLevelUpReward marks the main gift; a clear bit means it can still be
			// claimed.
			bool hasMainCanGet = ( GameManager.gameManager.MissionManager.Missions.GetMissionDataById( EMissionDataId.EMD_NewLevelUpReward ) & 1 ) == 0;
			int curLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
			List<Tab_OpenScreenLevel> mCMDList = DataInstance<Tab_OpenScreenLevel>.Instance.ListData;
			bool hasSideCanGet = false;
			for (int i = 0; i < mCMDList.Count; i++ )
			{
				if( mCMDList[i].level <= curLevel )
				{
					// Each row at or below the current level is tested on bit ID. For example, ID
					// 3 tests mask 8, and the first clear bit ends the scan.
					if ( ( GameManager.gameManager.MissionManager.Missions.GetMissionDataById( EMissionDataId.EMD_NewLevelUpReward ) & (1 << mCMDList[i].ID) ) == 0 )
					{
						hasSideCanGet = true;
						break;
					}
				}
			}
			return hasSideCanGet || hasMainCanGet;
		}
}
