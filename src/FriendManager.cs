using LitJson;
using Garrevex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class FriendManager
{
	private Dictionary<long, ChatContainer> m_ChatInfoDict = new Dictionary<long, ChatContainer>();

	private Dictionary<long, int> m_NoReadCountDict = new Dictionary<long, int>();

	// Empty until the server syncs the list (the friend panel asks for it); chat and menus ask it before.
	private FriendContainer m_FriendContainer = new FriendContainer(null);

	public const int MAX_RECENT_COUNT = 20;

	private ChatContainer m_FriendSysMsg = new ChatContainer();

	private List<FriendUnit> m_GiftList = new List<FriendUnit>();

	private ChatInfo m_LastChatInfo;

	private long m_lSysMsgRedPointTime;

	private const long FiveMin = 300000L;

	private Dictionary<long, long> m_ChatTimeDict = new Dictionary<long, long>();

	private bool m_IsGetSysMsg;

	public static long CacheTopGuid;

	public static long CacheSelectRecent;

	private bool m_IsOffLineSysMsg;

	public List<FriendUnit> GiftList => m_GiftList;

	public bool IsGetSysmsg => m_IsGetSysMsg;

	public long SysMsgRedPointTime
	{
		get
		{
			return m_lSysMsgRedPointTime;
		}
		set
		{
			m_lSysMsgRedPointTime = value;
		}
	}

	public List<FriendUnit> RecentList => m_FriendContainer.RecentList;

	public Dictionary<long, FriendUnit> FriendDict => m_FriendContainer.FriendDict;

	public Dictionary<int, List<long>> FriendGroup => m_FriendContainer.FriendGroup;

	public List<long> NoReadMsgList => m_FriendContainer.NoReadMsgList;

	public Dictionary<long, int> NoReadCountDict => m_NoReadCountDict;

	public List<ChatInfo> FriendSysMsgList => m_FriendSysMsg.ChatInfoList;

	public long CacheFriendGuid
	{
		get;
		set;
	}

	public long CacheFriendMsgGuid
	{
		get;
		set;
	}

	public void AddGiftList(long lGuid)
	{
		m_GiftList.Clear();
		FriendUnit friendUnit = m_FriendContainer.GetFriendUnit(lGuid);
		if (friendUnit != null)
		{
			m_GiftList.Add(friendUnit);
			List<FriendUnit> sortFriendList = GetSortFriendList(EFriendGroup.Friend_Group_FriendAll);
			for (int i = 0; i < sortFriendList.Count; i++)
			{
				if (sortFriendList[i].Guid != lGuid)
				{
					m_GiftList.Add(sortFriendList[i]);
				}
			}
			MyListPool<FriendUnit>.Recycle(sortFriendList);
		}
	}

	public void AddFriend(long lGuid)
	{
		if (lGuid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
		{
			MessageTipManager.ShowTips(520001);
		}
		else if (m_FriendContainer.GetFrienCount() >= 80)
		{
			MessageTipManager.ShowTips(2704);
		}
		else
		{
			CG_AddFriend cG_AddFriend = new CG_AddFriend();
			cG_AddFriend.Guid = lGuid;
			cG_AddFriend.FriendType = 2;
			NetworkSystem.Instance.SendMessage(cG_AddFriend);
		}
	}

	public void AddBlackName(long lGuid, int nLevel = 0, int nVipLvl = 0, string strName = null, string strContent = null)
	{
		CG_AddFriend cG_AddFriend = new CG_AddFriend();
		cG_AddFriend.Guid = lGuid;
		cG_AddFriend.FriendType = 1;
		if (nLevel != 0)
		{
			cG_AddFriend.Level = nLevel;
		}
		cG_AddFriend.VipLvl = nVipLvl;
		if (!string.IsNullOrEmpty(strName))
		{
			cG_AddFriend.PlayerName = strName;
		}
		if (!string.IsNullOrEmpty(strContent))
		{
			cG_AddFriend.ChatContent = strContent;
		}
		NetworkSystem.Instance.SendMessage(cG_AddFriend);
	}

	public void DelFriend(int nFriendType, long lGuid)
	{
		long partnerGuid = GameManager.gameManager.PlayerDataPool.PartnerGuid;
		if (partnerGuid > 0 && partnerGuid == lGuid)
		{
			MessageTipManager.ShowTips(2030438);
			return;
		}
		CG_DelFriend cG_DelFriend = new CG_DelFriend();
		cG_DelFriend.Guid = lGuid;
		cG_DelFriend.FriendType = nFriendType;
		NetworkSystem.Instance.SendMessage(cG_DelFriend);
	}

	public void DelRecentRequest(long lGuid)
	{
		CG_DelRecent cG_DelRecent = new CG_DelRecent();
		cG_DelRecent.Guid = lGuid;
		NetworkSystem.Instance.SendMessage(cG_DelRecent);
		if (RecentList.Count > 0)
		{
			int index = -1;
			for (int i = 0; i < RecentList.Count; i++)
			{
				if (RecentList[i].Guid == lGuid)
				{
					index = i;
					break;
				}
			}
			if (index >= 0)
			{
				RecentList.RemoveAt(index);
			}
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateRecent);
			GameManager.gameManager.FriendManager.SaveRecent();
		}
	}

	public void AddRecent(long lGuid, bool InitiativeOrPassive)
	{
		if (!m_FriendContainer.IsRecentOnTop(lGuid))
		{
			if (m_FriendContainer.GetRecentFriendUnit(lGuid) == null)
			{
				FriendUnit friendUnit = m_FriendContainer.GetFriendUnit(lGuid);
				if (friendUnit != null)
				{
					m_FriendContainer.AddRecent(friendUnit);
					OnRecentListUpdate();
				}
				else
				{
					CG_UpdateFriendList cG_UpdateFriendList = new CG_UpdateFriendList();
					cG_UpdateFriendList.Guid.Add(lGuid);
					if (InitiativeOrPassive)
					{
						cG_UpdateFriendList.type = 2;
					}
					else
					{
						cG_UpdateFriendList.type = 3;
					}
					NetworkSystem.Instance.SendMessage(cG_UpdateFriendList);
				}
			}
		}
	}

	public void MoveFirstRecent(long lGuid)
	{
		if (m_FriendContainer.GetRecentFriendUnit(lGuid) != null)
		{
			CacheFriendGuid = lGuid;
			GetSortRecentList(lGuid);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateFriend);
		}
	}

	public void ClearChatByGuid(long lGuid)
	{
		if (m_ChatInfoDict.TryGetValue(lGuid, out var value))
		{
			value.CleanUp();
		}
		else
		{
			LogModule.ErrorLog("m_ChatInfoDict is not have Guid : " + lGuid);
		}
	}

	public void SetSelectTure(long lGuid)
	{
		if (IsRecent(lGuid))
		{
			for (int i = 0; i < m_FriendContainer.RecentList.Count; i++)
			{
				FriendUnit friendUnit = m_FriendContainer.RecentList[i];
				if (lGuid == friendUnit.Guid)
				{
					friendUnit.IsSelect = true;
					break;
				}
			}
		}
		if (IsFriend(lGuid))
		{
			m_FriendContainer.FriendDict[lGuid].IsSelect = true;
		}
	}

	public void SetGiftListSelectTrue(long lGuid)
	{
		for (int i = 0; i < m_GiftList.Count; i++)
		{
			if (m_GiftList[i].Guid == lGuid)
			{
				m_GiftList[i].IsSelect = true;
				break;
			}
		}
	}

	public void SetSelectFalse(long lGuid)
	{
		if (IsRecent(lGuid))
		{
			for (int i = 0; i < m_FriendContainer.RecentList.Count; i++)
			{
				FriendUnit friendUnit = m_FriendContainer.RecentList[i];
				if (lGuid == friendUnit.Guid)
				{
					friendUnit.IsSelect = false;
					break;
				}
			}
		}
		if (IsFriend(lGuid))
		{
			m_FriendContainer.FriendDict[lGuid].IsSelect = false;
		}
	}

	public FriendUnit GetRecentFriendUnit(long lGuid)
	{
		return m_FriendContainer.GetRecentFriendUnit(lGuid);
	}

	public void DelRecent(FriendUnit vFriendUnit)
	{
		m_FriendContainer.DelRecent(vFriendUnit);
		DelRecentRequest(vFriendUnit.Guid);
		OnRecentListUpdate();
	}

	public bool IsFriend(long lGuid)
	{
		return m_FriendContainer.IsFriend(lGuid);
	}

	public bool IsBlackList(long lGuid)
	{
		return m_FriendContainer.IsBlackList(lGuid);
	}

	public List<ChatInfo> GetChatlistByGuid(long lGuid)
	{
        if(m_ChatInfoDict.TryGetValue(lGuid, out var value))
        {
			return value.ChatInfoList;
        }

		return null;
	}

	public bool IsFriendByGroup(long lGuid)
	{
		return m_FriendContainer.IsFriendByGroup(lGuid);
	}

	public bool IsBlackNameByGroup(long lGuid)
	{
		return m_FriendContainer.IsBlackNameByGroup(lGuid);
	}

	public bool IsRecent(long lGuid)
	{
		return m_FriendContainer.IsRecent(lGuid);
	}

	public List<FriendUnit> GetSortFriendList(EFriendGroup vGroup)
	{
		return m_FriendContainer.GetSortFriendList(vGroup);
	}

	public List<FriendUnit> GetSortDiffFriendList()
	{
		return m_FriendContainer.GetSortFriendList();
	}

	public void GetSortRecentList(long lTopGuid = -1L)
	{
		m_FriendContainer.GetSortRecentList(lTopGuid);
	}

	public void SetAllSelectFalse()
	{
		foreach (long key in FriendDict.Keys)
		{
			FriendDict[key].IsSelect = false;
		}
		for (int i = 0; i < RecentList.Count; i++)
		{
			RecentList[i].IsSelect = false;
		}
	}

	public void SetAllFriendOffLine()
	{
		foreach (long key in FriendDict.Keys)
		{
			FriendDict[key].IsOnline = false;
		}
	}

	public void SearchByName(string name)
	{
		CG_SearchFriend_Ask cG_SearchFriend_Ask = new CG_SearchFriend_Ask();
		cG_SearchFriend_Ask.Name = name;
		cG_SearchFriend_Ask.SearchType = 0;
		NetworkSystem.Instance.SendMessage(cG_SearchFriend_Ask);
	}

	public void SearchByGuid(long lGuid)
	{
		CG_SearchFriend_Ask cG_SearchFriend_Ask = new CG_SearchFriend_Ask();
		cG_SearchFriend_Ask.Guid = lGuid;
		cG_SearchFriend_Ask.SearchType = 1;
		NetworkSystem.Instance.SendMessage(cG_SearchFriend_Ask);
	}

	public void SearchByRemmend()
	{
		CG_SearchFriend_Ask cG_SearchFriend_Ask = new CG_SearchFriend_Ask();
		cG_SearchFriend_Ask.SearchType = 2;
		NetworkSystem.Instance.SendMessage(cG_SearchFriend_Ask);
	}

	public void SyncFriendsResponse(WELTATROFriend vFriends)
	{
		m_FriendContainer = new FriendContainer(vFriends);
		Load();
	}

	public void AddFriendResponse(WELTATROFriendUnit vWeltatroFriendUnit)
	{
		if (vWeltatroFriendUnit.Group == 5)
		{
			MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(2729u, vWeltatroFriendUnit.Member.Name));
			DelRecentRequest(vWeltatroFriendUnit.Member.Guid);
		}
		m_FriendContainer.AddFriend(vWeltatroFriendUnit);
		OnFriendListUpdate();
	}

	public void DelFriendResponse(long lGuid)
	{
		m_FriendContainer.DelFriend(lGuid);
		OnFriendListUpdate();
	}

	public void AddToBeAddedFriendList(long guid)
	{
		m_FriendContainer.AddToBeAddedList(guid);
	}

	public void RemoveBeAddedFriendList(long guid)
	{
		m_FriendContainer.RemoveBeAddedList(guid);
	}

	public void UpdateFriendUnitResponse(WELTATROFriendUnit vWeltatroFriendUnit)
	{
		m_FriendContainer.UpdateFriendUnit(vWeltatroFriendUnit);
	}

	public void UpdateFriendListResponse(int nType, List<WELTATROFriendUnit> vWeltatroFriendUnitList)
	{
		EFriendUpdateOptType eFriendUpdateOptType = (EFriendUpdateOptType)nType;
		switch (eFriendUpdateOptType)
		{
		default:
			return;
		case EFriendUpdateOptType.FriendUpdate_Opt_RecentList:
			m_FriendContainer.UpdateRecentList(vWeltatroFriendUnitList);
			OnRecentListUpdate();
			return;
		case EFriendUpdateOptType.FriendUpdate_Opt_FriendList:
			m_FriendContainer.UpdateFriendList(vWeltatroFriendUnitList);
			OnFriendListUpdate();
			return;
		case EFriendUpdateOptType.FriendUpdate_Opt_AddRecent:
			{
				if (vWeltatroFriendUnitList.Count > 0)
				{
					FriendUnit friendUnit = new FriendUnit(vWeltatroFriendUnitList[0]);
					m_FriendContainer.AddRecent(friendUnit);
					CEventManager.Instance.FireEvent(EEventType.Event_SyncRecnetList);
					StartCoroutineManager.inst.StartCoroutine(UpdateFriendList(friendUnit.Guid));
					return;
				}
				Garrevex.Tab_OperateResultTips dataById = DataInstance<Garrevex.Tab_OperateResultTips>.Instance.GetDataById(108);
				if (dataById != null && !string.IsNullOrEmpty(dataById.Tips))
				{
					MessageTipManager.ShowTips(dataById.Tips);
				}
				return;
			}
		case EFriendUpdateOptType.FriendUpdate_Opt_PassiveAddRecent:
			break;
		}
		if (vWeltatroFriendUnitList.Count > 0)
		{
			FriendUnit recentFriend = new FriendUnit(vWeltatroFriendUnitList[0]);
			m_FriendContainer.AddRecent(recentFriend);
			OnRecentListUpdate();
		}
	}

	private IEnumerator UpdateFriendList(long lGuid)
	{
		yield return new WaitForSeconds(0.1f);
		CEventManager.Instance.FireEvent(EEventType.Event_DoSendMessageTroubleOperation, lGuid);
		CEventManager.Instance.FireEvent(EEventType.Event_DoSendGiftTroubleOperation, lGuid);
	}

	public void SearchFriendRet(int nType, List<SearchUnit> vSearchUnits)
	{
		switch ((EFriendSearchType)nType)
		{
		default:
			return;
		case EFriendSearchType.Friend_Search_ByGuid:
			OnSearchResponse((vSearchUnits.Count > 0) ? vSearchUnits[0] : null);
			break;
		case EFriendSearchType.Friend_Search_ByName:
			OnSearchResponse((vSearchUnits.Count > 0) ? vSearchUnits[0] : null);
			break;
		case EFriendSearchType.Friend_Search_Recommend:
			OnRemmendResponse(vSearchUnits);
			break;
		}
	}

	public void UpdateFriendOnlineState(long lGuid, bool bIsOnline)
	{
		if (IsFriend(lGuid))
		{
			m_FriendContainer.GetFriendUnit(lGuid).IsOnline = bIsOnline;
			OnFriendListUpdate();
		}
		if (IsRecent(lGuid))
		{
			m_FriendContainer.GetRecentFriendUnit(lGuid).IsOnline = bIsOnline;
			OnRecentListUpdate();
		}
	}

	public bool GetFriendOnlineState(long lGuid)
	{
		if (!IsFriend(lGuid))
		{
			return false;
		}
		return m_FriendContainer.GetFriendUnit(lGuid).IsOnline;
	}

	public bool GetPartnerOnlineState()
	{
		long partnerGuid = GameManager.gameManager.PlayerDataPool.PartnerGuid;
		if (partnerGuid <= 0 || !IsFriend(partnerGuid))
		{
			return false;
		}
		return m_FriendContainer.GetFriendUnit(partnerGuid).IsOnline;
	}

	private void OnFriendListUpdate()
	{
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateBlackName);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateAddFreiendPanel);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateFriend);
		CEventManager.Instance.FireEvent(EEventType.Event_ClearSystemItemSelect);
	}

	private void OnRecentListUpdate()
	{
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateRecent);
	}

	private void OnMsgReceive(long lGuid, bool IsMainPlayerSend)
	{
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateFriendMessage);
		if (!IsMainPlayerSend)
		{
			if (!NoReadMsgList.Contains(lGuid))
			{
				NoReadMsgList.Add(lGuid);
			}
			SaveNoRead(lGuid);
			CEventManager.Instance.FireEvent(EEventType.Event_SetRedPointActive);
		}
		CacheFriendGuid = lGuid;
		GetSortRecentList(lGuid);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateFriend);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateRecent);
	}

	public void SetNoReadMsgStatus(long lGuid, bool vFlag)
	{
		for (int i = 0; i < m_FriendContainer.RecentList.Count; i++)
		{
			if (m_FriendContainer.RecentList[i].Guid == lGuid)
			{
				m_FriendContainer.RecentList[i].IsHaveNoReadMsg = vFlag;
				break;
			}
		}
	}

	private void OnSearchResponse(SearchUnit vSearchUnit)
	{
		if (vSearchUnit != null)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateSearchByNameOrGuid, vSearchUnit);
		}
		else
		{
			MessageTipManager.ShowTips(2703);
		}
	}

	private void OnRemmendResponse(List<SearchUnit> vSearchUnits)
	{
		if (vSearchUnits.Count > 0)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateSearchByRecommend, vSearchUnits);
		}
		else
		{
			MessageTipManager.ShowTips(2703);
		}
	}

	public void AddPrivateMsg(ChatInfo vChatInfo)
	{
		ChatContainer value = null;
		long otherGuid = -1L;
		otherGuid = ((!vChatInfo.IsMainPlayerSend) ? vChatInfo.Guid : vChatInfo.RecGuid);
		if (m_ChatInfoDict.ContainsKey(otherGuid))
		{
			value = m_ChatInfoDict[otherGuid];
		}
		else
		{
			value = new ChatContainer();
			m_ChatInfoDict.Add(otherGuid, value);
		}

		if (m_ChatTimeDict.TryGetValue(otherGuid, out var value2))
		{
			if (vChatInfo.SendTime - value2 >= 3000000000L)
			{
				m_ChatTimeDict[otherGuid] = vChatInfo.SendTime;
				ChatInfo newChatInfo = ChatTool.AllocChat();
				newChatInfo.Init(vChatInfo, true);
				value.AddChatInfo(newChatInfo);
			}
		}
		else
		{
			m_ChatTimeDict.Add(otherGuid, vChatInfo.SendTime);
			ChatInfo newChatInfo = ChatTool.AllocChat();
			newChatInfo.Init(vChatInfo, true);
			value.AddChatInfo(newChatInfo);
		}
		value.AddChatInfo(vChatInfo);
		SaveFriendChat();
		OnMsgReceive(otherGuid, vChatInfo.IsMainPlayerSend);
		AddRecent(otherGuid, vChatInfo.IsMainPlayerSend);
	}

	public void DelPrivateMsg(long lGuid)
	{
		m_ChatInfoDict.Remove(lGuid);
	}

	public void SendItemToFriend(long lRecGuid, ESendItemType eSendItemType, List<int> vItemIdList, List<int> vItemCountList, string message)
	{
		CG_SendItemToFriend cG_SendItemToFriend = new CG_SendItemToFriend();
		cG_SendItemToFriend.Type = (int)eSendItemType;
		cG_SendItemToFriend.Message = message;
		cG_SendItemToFriend.RecGuid = lRecGuid;
		for (int i = 0; i < vItemIdList.Count; i++)
		{
			cG_SendItemToFriend.ItemIdList.Add(vItemIdList[i]);
		}
		for (int j = 0; j < vItemCountList.Count; j++)
		{
			cG_SendItemToFriend.ItemCountList.Add(vItemCountList[j]);
		}
		NetworkSystem.Instance.SendMessage(cG_SendItemToFriend);
	}

	public void SendItem(long lGuid, Dictionary<int, int> vGiftDict)
	{
		if (vGiftDict.Count > 0)
		{
			CG_SendItemToFriend cG_SendItemToFriend = new CG_SendItemToFriend();
			cG_SendItemToFriend.Type = 0;
			cG_SendItemToFriend.RecGuid = lGuid;
			foreach (int key in vGiftDict.Keys)
			{
				int itemId = key;
				int itemCount = vGiftDict[key];
				cG_SendItemToFriend.ItemIdList.Add(itemId);
				cG_SendItemToFriend.ItemCountList.Add(itemCount);
			}
			NetworkSystem.Instance.SendMessage(cG_SendItemToFriend);
		}
	}

	public void SendGift(long lGuid, Dictionary<int, int> vGiftDict, string msg)
	{
		if (vGiftDict.Count > 0)
		{
			CG_SendItemToFriend cG_SendItemToFriend = new CG_SendItemToFriend();
			cG_SendItemToFriend.Type = 1;
			cG_SendItemToFriend.RecGuid = lGuid;
			foreach (int key in vGiftDict.Keys)
			{
				int itemId = key;
				int itemCount = vGiftDict[key];
				cG_SendItemToFriend.ItemIdList.Add(itemId);
				cG_SendItemToFriend.ItemCountList.Add(itemCount);
			}
			cG_SendItemToFriend.Message = msg;
			NetworkSystem.Instance.SendMessage(cG_SendItemToFriend);
		}
	}

	public void SyncSendItemRecord(WELTATROFriendSendItemRecord vSendItemRecord)
	{
		m_FriendContainer.SetSendItemRecord(vSendItemRecord);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateSendItemCount);
	}

	public int GetSendItemCount(long lGuid)
	{
		return m_FriendContainer.GetSendItemCount(lGuid);
	}

	public void AddFriendSysMsg(ChatInfo vChatInfo)
	{
		if (vChatInfo.Contents != null && !string.Empty.Equals(vChatInfo.Contents))
		{
			m_IsGetSysMsg = true;
			string[] splits = vChatInfo.Contents.Split(',');
			switch ((EFriendSysResult)int.Parse(splits[0]))
			{
			case EFriendSysResult.FriendSysResult_GoOffline:
                {
					long key = long.Parse(splits[1]);
					m_FriendContainer.SetFriendIsOutLine(key);
					OnFriendListUpdate();
					break;
				}
			case EFriendSysResult.FriendSysResult_GoOnline:
				{
					long key = long.Parse(splits[1]);
					m_FriendContainer.SetFriendIsOnLine(key);
					OnFriendListUpdate();
					break;
				}
			case EFriendSysResult.FriendSysResult_AddFriend:
				AddAddFriendMsg(splits, vChatInfo);
				break;
			case EFriendSysResult.FriendSysResult_OtherAddFriend:
				SaveNoRead(-1L);
				AddOtherAddFriendMsg(splits, vChatInfo);
				break;
			case EFriendSysResult.FriendSysResult_SendItem:
				SaveNoRead(-1L);
				AddSendItemMsg(splits, vChatInfo);
				break;
			case EFriendSysResult.FriendSysResult_ReceiveItem:
				SaveNoRead(-1L);
				AddRecItemMsg(splits, vChatInfo);
				break;
			case EFriendSysResult.FriendSysResult_ReceiveGift:
				SaveNoRead(-1L);
				AddRecGiftMsg(splits, vChatInfo);
				break;
			case EFriendSysResult.FriendSysResult_OfflineExp:
				SaveNoRead(-1L);
				AddOfflineExpMsg(splits, vChatInfo);
				break;
			case EFriendSysResult.FriedngSysResult_OnlineExp:
				SaveNoRead(-1L);
				AddOnlineExpMsg(splits, vChatInfo);
				break;
			case EFriendSysResult.FriendSysResult_AuctionManual:
				SaveNoRead(-1L);
				AddAuctionManualMsg(splits, vChatInfo);
				break;
			case EFriendSysResult.FriendSysResult_AuctionCommonItem:
				SaveNoRead(-1L);
				AddAuctionCommonItemMsg(splits, vChatInfo);
				break;
			case EFriendSysResult.FriendSysResult_AuctionReviewItem:
				SaveNoRead(-1L);
				AddAuctionReviewItem(splits, vChatInfo);
				break;
			case EFriendSysResult.FriendSysResult_AuctionRareItem:
				SaveNoRead(-1L);
				AddAuctionRareItem(splits, vChatInfo);
				break;
			case EFriendSysResult.FriendSysResult_AuctionSoldOut:
				SaveNoRead(-1L);
				AddAuctionSoldOutItem(splits, vChatInfo);
				break;
			case EFriendSysResult.FriendSysResult_ChangeName:
				SaveNoRead(-1L);
				AddFriendChangeNameMsg(splits, vChatInfo);
				break;
			case EFriendSysResult.FriendSysResult_ChangeGuildTip:
				SaveNoRead(-1L);
				AddGuildTipChangeNameMsg(splits, vChatInfo);
				break;
			case EFriendSysResult.FriendSysResult_JoinBangPai:
				SaveNoRead(-1L);
				AddJoinBangPaiMsg(splits, vChatInfo);
				break;
			}
		}
	}
	private void AddAuctionManualMsg(string[] splits, ChatInfo vChatInfo)
	{
		string clientDictionaryString = StrDictionary.GetClientDictionaryString(3336u);
		vChatInfo.Contents = clientDictionaryString;
		vChatInfo.Channal = Garrevex.EChannalType.FRIENDSYS;
		CheckFriendSysMsg(vChatInfo);
		CEventManager.Instance.FireEvent(EEventType.Event_SetRedPointActive);
	}

	private void AddAuctionCommonItemMsg(string[] splits, ChatInfo vChatInfo)
	{
		int itemId = int.Parse(splits[1]);
		long roleId = long.Parse(splits[2]);
		int param = int.Parse(splits[3]);
		int num = int.Parse(splits[4]);
		StringBuilder stringBuilder = MyStrBuilder.Get();
		stringBuilder.Append("****");
		stringBuilder.Append(roleId % 10000);
		string p2 = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		string p3 = p2;
		Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemId);
		if (dataById == null)
		{
			return;
		}
		string clientDictionaryString = StrDictionary.GetClientDictionaryString(3336u, dataById.Name, p3, param, num);
		vChatInfo.Contents = clientDictionaryString;
		vChatInfo.Channal = Garrevex.EChannalType.FRIENDSYS;
		CheckFriendSysMsg(vChatInfo);
		CEventManager.Instance.FireEvent(EEventType.Event_SetRedPointActive);
	}

	private void AddAuctionReviewItem(string[] splits, ChatInfo vChatInfo)
	{
		int itemId = int.Parse(splits[1]);
		long roleId = long.Parse(splits[2]);
		int num = int.Parse(splits[3]);
		StringBuilder stringBuilder = MyStrBuilder.Get();
		stringBuilder.Append("****");
		stringBuilder.Append(roleId % 10000);
		string p2 = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		string p3 = p2;
		float p4 = GameManager.gameManager.AuctionManager.ItemReviewTime / 1000f / 60f;
		Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemId);
		if (dataById == null)
		{
			return;
		}
		string clientDictionaryString = StrDictionary.GetClientDictionaryString(3335u, dataById.Name, p3, p4, num);
		vChatInfo.Contents = clientDictionaryString;
		vChatInfo.Channal = Garrevex.EChannalType.FRIENDSYS;
		CheckFriendSysMsg(vChatInfo);
		CEventManager.Instance.FireEvent(EEventType.Event_SetRedPointActive);
	}

	private void AddAuctionRareItem(string[] splits, ChatInfo vChatInfo)
	{
		int itemId = int.Parse(splits[1]);
		int param = int.Parse(splits[2]);
		Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemId);
		if (dataById == null)
		{
			return;
		}
		string clientDictionaryString = StrDictionary.GetClientDictionaryString(3334u, dataById.Name, param);
		vChatInfo.Contents = clientDictionaryString;
		vChatInfo.Channal = Garrevex.EChannalType.FRIENDSYS;
		CheckFriendSysMsg(vChatInfo);
		CEventManager.Instance.FireEvent(EEventType.Event_SetRedPointActive);
	}

	private void AddAuctionSoldOutItem(string[] splits, ChatInfo vChatInfo)
	{
		int itemId = int.Parse(splits[1]);
		Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemId);
		if (dataById == null)
		{
			return;
		}
		string arg = ColorManager.ItemQualityColor[dataById.Quality] + dataById.Name;
		string clientDictionaryString = StrDictionary.GetClientDictionaryString(3341u, arg);
		vChatInfo.Contents = clientDictionaryString;
		vChatInfo.Channal = Garrevex.EChannalType.FRIENDSYS;
		CheckFriendSysMsg(vChatInfo);
		CEventManager.Instance.FireEvent(EEventType.Event_SetRedPointActive);
	}

	private void AddGoOfflineMsg(string[] splits, ChatInfo vChatInfo)
	{
		long.Parse(splits[1]);
		string playerName = splits[2];
		string tips = string.Format("{0}go offline", playerName);
		vChatInfo.Contents = tips;
		vChatInfo.Channal = EChannalType.SYSTEM;
		MessageTipManager.ShowTips(tips);
	}

	private void AddGoOnlineMsg(string[] splits, ChatInfo vChatInfo)
	{
		long.Parse(splits[1]);
		string playerName = splits[2];
		string tips = string.Format("{0}go online", playerName);
		vChatInfo.Contents = tips;
		vChatInfo.Channal = EChannalType.SYSTEM;
		MessageTipManager.ShowTips(tips);
	}

	private void AddAddFriendMsg(string[] splits, ChatInfo vChatInfo)
	{
		MessageTipManager.ShowTips(2701);
	}

	private void AddFriendChangeNameMsg(string[] splits, ChatInfo vChatInfo)
	{
		List<UrlData> urlList = new List<UrlData>();
		string text = splits[3];
		UrlData item = ChatTool.CreateUrlData(splits[2], 11 + text.Length, EChatUrlType.LookOtherPlayer, splits[1]);
		string clientDictionaryString = StrDictionary.GetClientDictionaryString(2715u, text, item.ShowStr);
		vChatInfo.Contents = clientDictionaryString;
		urlList.Add(item);
		vChatInfo.UrlData = urlList;
		vChatInfo.Channal = EChannalType.FRIENDSYS;
		vChatInfo.IsMainPlayerSend = false;
		CheckFriendSysMsg(vChatInfo);
		CEventManager.Instance.FireEvent(EEventType.Event_SetRedPointActive);
	}

	private void AddGuildTipChangeNameMsg(string[] splits, ChatInfo vChatInfo)
	{
		string clientDictionaryString = StrDictionary.GetClientDictionaryString(2003173u, splits[2], splits[1]);
		vChatInfo.Contents = clientDictionaryString;
		vChatInfo.Channal = EChannalType.FRIENDSYS;
		vChatInfo.IsMainPlayerSend = false;
		CheckFriendSysMsg(vChatInfo);
		CEventManager.Instance.FireEvent(EEventType.Event_SetRedPointActive);
	}

	private void AddJoinBangPaiMsg(string[] splits, ChatInfo vChatInfo)
	{
		vChatInfo.Contents = StrDictionary.GetClientDictionaryString(2736u, splits[1]);
		vChatInfo.Channal = EChannalType.FRIENDSYS;
		vChatInfo.IsMainPlayerSend = false;
		vChatInfo.SendTime = ServerTimeHelper.CurServerTime * 10000;
		CheckFriendSysMsg(vChatInfo);
		CEventManager.Instance.FireEvent(EEventType.Event_SetRedPointActive);
	}

	private void AddOtherAddFriendMsg(string[] splits, ChatInfo vChatInfo)
	{
		List<UrlData> urlList = new List<UrlData>();
		string nameAndLevel;
		if (IsFriend(Convert.ToInt64(splits[1])))
		{
			UrlData playerUrl = ChatTool.CreateUrlData(splits[2], 0, EChatUrlType.LookOtherPlayer, splits[1]);
			vChatInfo.Contents = playerUrl.ShowStr;
			vChatInfo.Contents += StrDictionary.GetClientDictionaryString(2702u, "");
			urlList.Add(playerUrl);
			vChatInfo.UrlData = urlList;
		}
		else
		{
			UrlData playerUrl = ChatTool.CreateUrlData(splits[2], 0, EChatUrlType.LookOtherPlayer, splits[1]);
			vChatInfo.Contents = playerUrl.ShowStr;
			vChatInfo.Contents += StrDictionary.GetClientDictionaryString(2719u);
			UrlData urlData = ChatTool.CreateUrlData(StrDictionary.GetClientDictionaryString(2003174u), vChatInfo.Contents.Length, EChatUrlType.AddByNotFriend, splits[1], splits[2], splits[3], splits[4], splits[5]);
			vChatInfo.Contents += urlData.ShowStr;
			urlList.Add(playerUrl);
			urlList.Add(urlData);
			vChatInfo.UrlData = urlList;
		}
		vChatInfo.Channal = EChannalType.FRIENDSYS;
		vChatInfo.IsMainPlayerSend = false;
		CheckFriendSysMsg(vChatInfo);
		StringBuilder stringBuilder = MyStrBuilder.Get();
		stringBuilder.Append(splits[2]);
		stringBuilder.Append("(");
		stringBuilder.Append(Utils.GetLvlString(int.Parse(splits[3]), true));
		stringBuilder.Append(Utils.Ji);
		stringBuilder.Append(")");
		nameAndLevel = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		MessageTipManager.ShowTips(2702, nameAndLevel);
		CEventManager.Instance.FireEvent(EEventType.Event_SetRedPointActive);
	}
	private void CheckFriendSysMsg(ChatInfo vChatInfo)
	{
		if (m_FriendSysMsg.GetCount() == 10)
		{
			m_FriendSysMsg.RemoveChatInfo(0);
		}
		m_FriendSysMsg.AddChatInfo(vChatInfo);
	}

	private void AddSendItemMsg(string[] splits, ChatInfo vChatInfo)
	{
		long key = long.Parse(splits[1]);
		string clientDictionaryString = StrDictionary.GetClientDictionaryString(2707u, m_FriendContainer.GetFriendUnit(key).Name);
		CEventManager.Instance.FireEvent(EEventType.Event_ClearCacheGift);
		MessageTipManager.ShowTips(clientDictionaryString);
	}

	private void AddRecItemMsg(string[] splits, ChatInfo vChatInfo)
	{
		long.Parse(splits[1]);
		string senderName = splits[2];
		int goodsId = int.Parse(splits[3]);
		int itemCount = int.Parse(splits[4]);
		_ = splits[5];
		List<UrlData> urlList = new List<UrlData>();
		UrlData senderUrl = ChatTool.CreateUrlData(splits[2], 0, EChatUrlType.LookOtherPlayer, splits[1]);
		vChatInfo.Contents = senderUrl.ShowStr;
		vChatInfo.Contents += StrDictionary.GetClientDictionaryString(2708u, "", itemCount, "");
		UrlData itemUrl = ChatTool.CreateUrlData(DataInstance<Tab_CommonItem>.Instance.GetDataById(goodsId).Name, vChatInfo.Contents.Length, EChatUrlType.ITEM, splits[3]);
		vChatInfo.Contents += itemUrl.ShowStr;
		urlList.Add(senderUrl);
		urlList.Add(itemUrl);
		vChatInfo.UrlData = urlList;
		vChatInfo.Channal = EChannalType.FRIENDSYS;
		vChatInfo.IsMainPlayerSend = false;
		CheckFriendSysMsg(vChatInfo);
		MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(2708u, senderName, itemCount, DataInstance<Tab_CommonItem>.Instance.GetDataById(goodsId).Name));
	}

	private void AddOfflineExpMsg(string[] splits, ChatInfo vChatInfo)
	{
		string contents = null;
		int p = int.Parse(splits[1]);
		int p2 = int.Parse(splits[2]);
		if (splits.Length > 3)
		{
			contents = StrDictionary.GetClientDictionaryString(2727u, p, p2);
		}
		else
		{
			contents = StrDictionary.GetClientDictionaryString(2723u, p, p2);
		}
		vChatInfo.Channal = EChannalType.FRIENDSYS;
		vChatInfo.IsMainPlayerSend = false;
		vChatInfo.Contents = contents;
		CheckFriendSysMsg(vChatInfo);
	}


	private void AddOnlineExpMsg(string[] splits, ChatInfo vChatInfo)
	{
		string contents = null;
		int p = int.Parse(splits[1]);
		int p2 = int.Parse(splits[2]);
		contents = StrDictionary.GetClientDictionaryString(2222u, p, p2);
		vChatInfo.Channal = EChannalType.FRIENDSYS;
		vChatInfo.IsMainPlayerSend = false;
		vChatInfo.Contents = contents;
		CheckFriendSysMsg(vChatInfo);
	}

	private void AddRecGiftMsg(string[] splits, ChatInfo vChatInfo)
	{
		long.Parse(splits[1]);
		string senderName = splits[2];
		int goodsId = int.Parse(splits[3]);
		int itemCount = int.Parse(splits[4]);
		string giftWords = splits[5];
		List<UrlData> urlList = new List<UrlData>();
		UrlData senderUrl = ChatTool.CreateUrlData(splits[2], 0, EChatUrlType.LookOtherPlayer, splits[1]);
		StringBuilder stringBuilder = MyStrBuilder.Get();
		stringBuilder.Append(senderUrl.ShowStr);
		stringBuilder.Append(StrDictionary.GetClientDictionaryString(2708u, "", itemCount, ""));
		UrlData itemUrl = ChatTool.CreateUrlData(DataInstance<Tab_CommonItem>.Instance.GetDataById(goodsId).Name, stringBuilder.Length, EChatUrlType.ITEM, splits[3]);
		stringBuilder.Append(itemUrl.ShowStr);
		if (!string.IsNullOrEmpty(giftWords))
		{
			stringBuilder.Append(StrDictionary.GetClientDictionaryString(2003175u));
			stringBuilder.Append("\"");
			stringBuilder.Append(giftWords);
			stringBuilder.Append("\"");
		}
		vChatInfo.Contents = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		urlList.Add(senderUrl);
		urlList.Add(itemUrl);
		vChatInfo.UrlData = urlList;
		vChatInfo.Channal = EChannalType.FRIENDSYS;
		vChatInfo.IsMainPlayerSend = false;
		CheckFriendSysMsg(vChatInfo);
		MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(2708u, senderName, itemCount, DataInstance<Tab_CommonItem>.Instance.GetDataById(goodsId).Name));
		CEventManager.Instance.FireEvent(EEventType.Event_SetRedPointActive);
	}

	public void SendMessage(long lGuid)
	{
		if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 125)
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
			MessageTipManager.ShowTips(1662219);
			return;
		}
		CG_SyncFriends cG_SyncFriends = new CG_SyncFriends();
		NetworkSystem.Instance.SendMessage(cG_SyncFriends);
		if (IsBlackList(lGuid))
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
			MessageTipManager.ShowTips(2726);
		}
		else if (!IsRecent(lGuid))
		{
			UIManager.ShowUI(UIInfo.FriendRecentPanel, delegate
			{
				AddRecent(lGuid, true);
			});
		}
		else
		{
			UIManager.ShowUI(UIInfo.FriendRecentPanel, OpFriendUI_SendMessage, lGuid);
		}
	}

	private void OpFriendUI_SendMessage(bool bSync, object[] vParam)
	{
		long lGuid = long.Parse(vParam[0].ToString());
		GameManager.gameManager.FriendManager.SetAllSelectFalse();
		GameManager.gameManager.FriendManager.MoveFirstRecent(lGuid);
		GameManager.gameManager.FriendManager.SetSelectTure(lGuid);
		CacheSelectRecent = lGuid;
		CEventManager.Instance.FireEvent(EEventType.Event_DoSendMessageTroubleOperation, lGuid);
	}

	public void SaveRecent()
	{
		JsonData jsonData = new JsonData();
		for (int i = 0; i < RecentList.Count; i++)
		{
			FriendUnit friendUnit = RecentList[i];
			JsonData entryJson = new JsonData();
			entryJson["Group"] = friendUnit.Group;
			entryJson["Type"] = friendUnit.Type;
			entryJson["FriendPoint"] = friendUnit.FriendPoint;
			entryJson["Guid"] = friendUnit.Guid;
			entryJson["Level"] = friendUnit.Level;
			entryJson["MenPai"] = friendUnit.Menpai;
			entryJson["Name"] = friendUnit.Name;
			entryJson["Portrait"] = friendUnit.Portrait;
			entryJson["GulidId"] = friendUnit.GulidId;
			entryJson["IsOnLine"] = friendUnit.IsOnline;
			entryJson["ObjId"] = friendUnit.ObjId;
			entryJson["IsVerrf"] = friendUnit.IsVerif;
			entryJson["GuildName"] = friendUnit.GuildName;
			entryJson["Vip"] = 0;
			if (friendUnit.RealmLvl == 0)
			{
				entryJson["RealmLvl"] = 1;
			}
			else
			{
				entryJson["RealmLvl"] = friendUnit.RealmLvl;
			}
			entryJson["Sex"] = friendUnit.Sex;
			jsonData[friendUnit.Guid.ToString()] = entryJson;
		}
		PlayerPreferenceData.FriendRecentList = jsonData.ToJson();
	}

	public void SaveFriendChat()
	{
	}

	public void SaveSysMsg()
	{
	}

	public bool IsOffLineSysMsg
	{
		get
		{
			return m_IsOffLineSysMsg;
		}
		set
		{
			m_IsOffLineSysMsg = value;
		}
	}

	public void Load()
	{
		if (Singleton<ObjManager>.Instance.MainPlayer == null)
		{
			return;
		}
        if(PlayerPreferenceData.LastGuid != Singleton<ObjManager>.Instance.MainPlayer.GUID && PlayerPreferenceData.IsLoadFriend == 0)
        {
			PlayerPreferenceData.FriendRecentList = "";
			PlayerPreferenceData.ChatInfos = "";
			PlayerPreferenceData.SysChatInfos = "";
			PlayerPreferenceData.ChatInfosKey = "";
			PlayerPreferenceData.IsLoadFriend = 1;
			PlayerPreferenceData.NoReadCountDict = "";
			return;
		}
		if (RecentList == null)
		{
			return;
		}
		RecentList.Clear();
		string friendRecentList = PlayerPreferenceData.FriendRecentList;
		if (friendRecentList != null && !friendRecentList.Equals(string.Empty))
		{
			JsonData jsonData = JsonMapper.ToObject(friendRecentList);
			for (int i = 0; i < jsonData.Count; i++)
			{
				FriendUnit friendUnit = new FriendUnit(jsonData[i]);
				if (friendUnit.Guid != Singleton<ObjManager>.Instance.MainPlayer.GUID)
				{
					if (IsFriend(friendUnit.Guid))
					{
						if (!IsRecent(friendUnit.Guid) && m_FriendContainer != null)
						{
							RecentList.Add(m_FriendContainer.GetFriendUnit(friendUnit.Guid));
						}
					}
					else if (!IsRecent(friendUnit.Guid))
					{
						RecentList.Add(friendUnit);
					}
				}
			}
		}
		LoadNoRead();
	}

	private void SaveNoRead(long lTargetGuid)
	{
		if (CacheFriendMsgGuid != lTargetGuid || CacheFriendMsgGuid == -1)
		{
			if (!m_NoReadCountDict.ContainsKey(lTargetGuid))
			{
				m_NoReadCountDict.Add(lTargetGuid, 1);
				return;
			}
			int value = m_NoReadCountDict[lTargetGuid];
			value++;
			m_NoReadCountDict[lTargetGuid] = value;
		}
	}

	private void LoadNoRead()
	{
	}

	public void ResetNoReadCount(long lGuid)
	{
		if (m_NoReadCountDict.ContainsKey(lGuid))
		{
			m_NoReadCountDict.Remove(lGuid);
			JsonData jsonData = new JsonData();
			int nIndex = 0;
			foreach (long key in m_NoReadCountDict.Keys)
			{
				JsonData entryJson = new JsonData();
				entryJson["Guid"] = key;
				entryJson["Count"] = m_NoReadCountDict[key];
				jsonData[nIndex.ToString()] = entryJson;
				nIndex++;
			}
			PlayerPreferenceData.NoReadCountDict = jsonData.ToJson();
		}
	}

	public int GetNoReadCount(long lGuid)
	{
		int value = -1;
		if (m_NoReadCountDict.TryGetValue(lGuid, out value))
		{
			return value;
		}
		return 0;
	}

	public void PreAddOrDelFriend(string vName, int nMenPai, int nLevel, long lGuid, bool bAddOrDel, int vSex = 1)
	{
		if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 125)
		{
			object[] vParams = new object[6] { vName, nMenPai, nLevel, lGuid, bAddOrDel, vSex };
			UIManager.ShowUI(UIInfo.GuildAddFriendPanel, OpenUIOnCall_AddFriend, vParams);
		}
		else
		{
			MessageTipManager.ShowTips(1662219);
		}
	}

	private void OpenUIOnCall_AddFriend(bool bSync, params object[] vParam)
	{
		string arg = vParam[0].ToString();
		int arg2 = int.Parse(vParam[1].ToString());
		int arg3 = int.Parse(vParam[2].ToString());
		long arg4 = long.Parse(vParam[3].ToString());
		bool arg5 = bool.Parse(vParam[4].ToString());
		int arg6 = int.Parse(vParam[5].ToString());
		CEventManager.Instance.FireEvent(EEventType.Event_AddOrDelPanel, arg, arg2, arg3, arg4, arg5, arg6);
	}
}
