/*
 * Collects chat lines from local input, server messages and game events into pooled ChatInfo
 * entries, and routes each line to per-channel containers, a main-panel buffer, shout and notice
 * queues, or the friend manager. Each channel has two containers: new lines land in the cache,
 * UpdateChatCache hands the cache to the displayed buffer, and GetChatInfoListByStep reads that
 * buffer in pages of 20. System events queued by AddPersonMessage are formatted one per Update
 * call. Voice chat keeps sound lengths in a ChatSoundContainer, an ordered auto-play list of
 * guids, and playback-time fields that pause and resume the background music. Sending is gated by
 * GetSendResult, which needs CleanUpChatTimer to have run first so that the chat timer exists.
 */
using System;
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

public class ChatManager
{
	/// <summary>
	/// Pooled record of one deferred system message: a message type plus up to three boxed
	/// arguments. Update reads it and passes it to RealAddPersonMessage. Recycle returns it to the
	/// pool stored by InitPool, so InitPool must have run before Recycle is called.
	/// </summary>
	public class SystemChatInfo : IPoolAllocatedObject<SystemChatInfo>
	{
		public ESystemMessageType nType;

		/// <summary>
		/// The parameters are boxed, and RealAddPersonMessage unboxes most of them with direct
		/// casts, so the boxed type must match exactly: an int boxed where a long is read throws
		/// InvalidCastException.
		/// </summary>
		public object nParam1;

		public object nParam2;

		public object nParam3;

		private ObjectPool<SystemChatInfo> m_Pool;

		public void InitPool(ObjectPool<SystemChatInfo> objPool)
		{
			m_Pool = objPool;
		}

		public SystemChatInfo Downcast()
		{
			return this;
		}

		public void Recycle()
		{
			m_Pool.Recycle(this);
		}
	}

	/// <summary>
	/// Page size for channel history; GetChatInfoListByStep uses the literal 20 of the same size.
	/// </summary>
	public const int STEPCOUNT = 20;

	private const int MaxCacheCount = 20;

	public bool IsPlayerShout;

	public bool IsSystemShout;

	/// <summary>
	/// Deferred system messages. Update drains at most one per call, so a burst of five messages
	/// takes five Update calls to reach the chat.
	/// </summary>
	private Queue<SystemChatInfo> m_SystemChatInfoQueue = new Queue<SystemChatInfo>();

	/// <summary>
	/// Static, so one pool is shared by every ChatManager instance, and each CleanUp calls Init(20)
	/// on that shared pool.
	/// </summary>
	private static ObjectPool<SystemChatInfo> m_SystemChatInfoPool = new ObjectPool<SystemChatInfo>();

	/// <summary>
	/// Most add paths take two entries from this pool per line, one for the channel cache and one
	/// for the main buffer.
	/// </summary>
	private ObjectPool<ChatInfo> m_ChatInfoPool = new ObjectPool<ChatInfo>();

	/// <summary>
	/// Displayed history per channel; it receives lines only through UpdateChatCache, never
	/// directly.
	/// </summary>
	private Dictionary<EChannalType, ChatContainer> m_ChatBuffer = new Dictionary<EChannalType, ChatContainer>();

	/// <summary>
	/// Per-channel inbox for new lines. SHOUT lines are filed under WORLD here by
	/// AddChatInfoToCache.
	/// </summary>
	private Dictionary<EChannalType, ChatContainer> m_ChatCache = new Dictionary<EChannalType, ChatContainer>();

	/// <summary>
	/// Capped at 10 lines by CleanUp.
	/// </summary>
	private ChatContainer m_MainChatBuffer = new ChatContainer();

	/// <summary>
	/// FIFO queues of shout lines, system shouts and system notices, drained by their Get methods.
	/// </summary>
	private ChatContainer m_ShoutChatBuffer = new ChatContainer();

	private ChatContainer m_SystemShoutBuffer = new ChatContainer();

	private ChatContainer m_SystemNoticeBuffer = new ChatContainer();

	/// <summary>
	/// Capped at 15 entries by CleanUp.
	/// </summary>
	private ChatContainer m_SendHistoryBuffer = new ChatContainer();

	/// <summary>
	/// Showcased items by guid; AddChatShowEquip empties it wholesale once it holds more than 20.
	/// </summary>
	private Dictionary<ulong, ShowItem> m_dicChatShowEquip = new Dictionary<ulong, ShowItem>();

	private ChatSoundContainer m_ChatSoundContain = new ChatSoundContainer();

	private ChatTimer m_ChatLimitTime;

	/// <summary>
	/// Guids waiting for auto-play; index 0 is the next one, as PeekSoundQueue and
	/// RemoveSoundListFirst read it.
	/// </summary>
	private List<ulong> m_AutoPlaySoundList = new List<ulong>();

	private ulong m_PlayingSoundGuid;

	/// <summary>
	/// Start time and duration of the current playback, in Time.time seconds; -1 in either means
	/// nothing is playing.
	/// </summary>
	private float m_PlaySoundStartTime = -1f;

	private float m_PlaySoundDuration = -1f;

	public float WaitStartTime = -1f;

	/// <summary>
	/// Set when a sound-data request has been sent to the server and cleared when playback starts
	/// or stops.
	/// </summary>
	private bool m_IsDownSoundData;

	/// <summary>
	/// Message lists per guid, capped at 20 each by UpdateKingMessage.
	/// </summary>
	private Dictionary<long, List<WELTATROKingMsgUnit>> m_KingMessage = new Dictionary<long, List<WELTATROKingMsgUnit>>();

	public ulong PlayingSoundGuid => m_PlayingSoundGuid;

	public bool IsDownSoundData
	{
		get
		{
			return m_IsDownSoundData;
		}
		set
		{
			m_IsDownSoundData = value;
		}
	}

	public ChatTimer ChatLimitTime => m_ChatLimitTime;

	/// <summary>
	/// Creates containers for channel values 1 to 17, skipping 8 and 9, which gives 15 keys in each
	/// dictionary. A channel outside that set has no container, so lookups return null, 0 or false
	/// and AddChatInfoToCache drops the line. CleanUp then sets the pool sizes and buffer caps.
	/// </summary>
	public ChatManager()
	{
		for (int i = 1; i < 18; i++)
		{
			if (i != 8 && i != 9)
			{
				m_ChatBuffer.Add((EChannalType)i, new ChatContainer());
				m_ChatCache.Add((EChannalType)i, new ChatContainer());
			}
		}
		CleanUp();
	}

	/// <summary>
	/// Resets all chat state, including the voice auto-play state and the stored messages, but
	/// leaves the chat timer as it is. The caps of 10 and 15 are applied after the container's own
	/// CleanUp each time.
	/// </summary>
	public void CleanUp()
	{
		m_ChatInfoPool.Init(20);
		m_SystemChatInfoPool.Init(20);
		m_SystemChatInfoQueue.Clear();
		m_MainChatBuffer.CleanUp();
		m_MainChatBuffer.SetMaxCount(10);
		m_ShoutChatBuffer.CleanUp();
		m_SystemShoutBuffer.CleanUp();
		m_SystemNoticeBuffer.CleanUp();
		m_SendHistoryBuffer.CleanUp();
		m_SendHistoryBuffer.SetMaxCount(15);
		m_dicChatShowEquip.Clear();
		m_ChatSoundContain.CleanUp();
		ClearAutoPlaySound();
		m_KingMessage.Clear();
		foreach (ChatContainer value in m_ChatBuffer.Values)
		{
			value.CleanUp();
		}
		foreach (ChatContainer value2 in m_ChatCache.Values)
		{
			value2.CleanUp();
		}
	}

	/// <summary>
	/// Clears only WORLD, SHOUT, CURRENT, GUILD and TEAM in both the buffer and the cache. Other
	/// channels, the main buffer and the shout and notice queues are kept. Clearing a container
	/// changes no dictionary key, so iterating Keys here is allowed.
	/// </summary>
	public void CleanChat()
	{
		foreach (EChannalType key in m_ChatBuffer.Keys)
		{
			if (key == EChannalType.WORLD || key == EChannalType.SHOUT || key == EChannalType.CURRENT || key == EChannalType.GUILD || key == EChannalType.TEAM)
			{
				m_ChatBuffer[key].CleanUp();
			}
		}
		foreach (EChannalType key2 in m_ChatCache.Keys)
		{
			if (key2 == EChannalType.WORLD || key2 == EChannalType.SHOUT || key2 == EChannalType.CURRENT || key2 == EChannalType.GUILD || key2 == EChannalType.TEAM)
			{
				m_ChatCache[key2].CleanUp();
			}
		}
	}

	/// <summary>
	/// Clears one channel in both dictionaries; a channel without a container is ignored.
	/// </summary>
	public void CleanChat(EChannalType channalType)
	{
		if (m_ChatBuffer.ContainsKey(channalType))
		{
			m_ChatBuffer[channalType].CleanUp();
		}
		if (m_ChatCache.ContainsKey(channalType))
		{
			m_ChatCache[channalType].CleanUp();
		}
	}

	public ChatInfo AllocChatInfo()
	{
		return m_ChatInfoPool.Alloc();
	}

	public List<ChatInfo> GetChatInfoListByStep(EChannalType type, int ChatStep)
	{
		if (!m_ChatBuffer.TryGetValue(type, out var value))
		{
			return null;
		}
		if (value == null)
		{
			return null;
		}
		int count = value.GetCount();
		int start = count - (ChatStep + 1) * 20;
		int length = ((start >= 0) ? 20 : Mathf.Max(0, count - ChatStep * 20));
		if (length <= 0)
		{
			return null;
		}
		start = Mathf.Max(0, start);
		return value.ChatInfoList.GetRange(start, length);
	}

	public int GetChatInfoMaxCount(EChannalType type)
	{
		if (!m_ChatBuffer.TryGetValue(type, out var value))
		{
			return 0;
		}
		if (value == null)
		{
			return 0;
		}
		return value.MaxCount;
	}

	/// <summary>
	/// Returns the cache's live list rather than a copy, so changes by the caller change the cache.
	/// </summary>
	public List<ChatInfo> GetChatInfoCacheLst(EChannalType type)
	{
		if (!m_ChatCache.TryGetValue(type, out var value))
		{
			return null;
		}
		if (value == null)
		{
			return null;
		}
		return value.ChatInfoList;
	}

	/// <summary>
	/// Live list of the main buffer, not a copy.
	/// </summary>
	public List<ChatInfo> GetMainChatInfoLst()
	{
		return m_MainChatBuffer.ChatInfoList;
	}

	public void ClearMainChatInfo()
	{
		m_MainChatBuffer.CleanUp();
	}

	public int GetMainChatInfoCount()
	{
		return m_MainChatBuffer.GetCount();
	}

	public void RemoveMainChatInfo(int nIndex)
	{
		m_MainChatBuffer.RemoveChatInfo(nIndex);
	}

	public int GetChatInfoCount(EChannalType type)
	{
		if (!m_ChatBuffer.TryGetValue(type, out var value))
		{
			return 0;
		}
		if (value == null)
		{
			return 0;
		}
		return value.GetCount();
	}

	public int GetCacheChatInfoCount(EChannalType type)
	{
		if (!m_ChatCache.TryGetValue(type, out var value))
		{
			return 0;
		}
		if (value == null)
		{
			return 0;
		}
		return value.GetCount();
	}

	/// <summary>
	/// SHOUT lines are filed under the WORLD cache. A channel with no cache container drops the
	/// line without an error.
	/// </summary>
	public void AddChatInfoToCache(ChatInfo vChatInfo)
	{
		ChatContainer value = null;
		if (vChatInfo.Channal == EChannalType.SHOUT)
		{
			m_ChatCache.TryGetValue(EChannalType.WORLD, out value);
		}
		else
		{
			m_ChatCache.TryGetValue(vChatInfo.Channal, out value);
		}
		if (value != null)
		{
			value.AddChatInfo(vChatInfo);
		}
	}

	public void AddLocalChat(EChannalType vType, string contents, string name = null, List<UrlData> url = null)
	{
		// URL start positions are computed against contents before both Init calls, so both
		// entries get the same url list.
		ChatTool.SetUrlStartPosition(contents, url);
		// Two separate pooled entries are allocated because the channel cache and the main buffer
		// each keep their own instance. The same holds in the other add methods that build a copy
		// with Init(chatInfo, ...).
		// A local line is sent now: the server time in ticks, as the chat labels read SendTime.
		long lSendTime = ServerTimeHelper.CurServerTime * 10000;
		ChatInfo chatInfo = m_ChatInfoPool.Alloc();
		chatInfo.Init(vType, contents, name, url);
		chatInfo.SendTime = lSendTime;
		AddChatInfoToCache(chatInfo);
		ChatInfo chatInfo2 = m_ChatInfoPool.Alloc();
		chatInfo2.Init(vType, contents, name, url);
		chatInfo2.SendTime = lSendTime;
		m_MainChatBuffer.AddChatInfo(chatInfo2);
	}

	/// <summary>
	/// Builds one ChatInfo from a server message and spreads it: the channel cache always gets it;
	/// PRIVATE and FRIENDSYS pass that same instance on to the friend manager; SHOUT adds a copy to
	/// the shout queue; every other channel adds a copy to the main buffer when the text is
	/// non-empty. A send by the main player also restarts that channel's timer, which needs
	/// CleanUpChatTimer to have run first.
	/// </summary>
	public void AddChatMessageToCache(GC_ChatGetMsg vMsg, bool vIsMainPlayerSend, bool isRobot = false)
	{
		// Stays -1 when the message carries no RecId.
		long lastWorldSecondPlayerGuid = -1L;
		if (vMsg.RecIdSpecified)
		{
			lastWorldSecondPlayerGuid = vMsg.RecId;
		}
		ChatTool.SetUrlStartPosition(vMsg.Message, vMsg.url);
		EChannalType eChannalType = (EChannalType)vMsg.MsgType;
		// The shield check runs as if for a system line when the sender id is negative or the
		// sender name is empty.
		vMsg.Message = ChatTool.CheckShieldString(vMsg.Message, vMsg.url, eChannalType, vMsg.SenderId < 0 || string.IsNullOrEmpty(vMsg.SenderName));
		ChatInfo chatInfo = m_ChatInfoPool.Alloc();
		// Three Init overloads: sound (a guid above 0 or sound bytes present), emotion (a positive
		// EmotionId), or plain text with URLs. They take SendTime and the RecId value in different
		// argument positions.
		if (vMsg.SoundDataGuid > 0 || vMsg.SoundDataSpecified)
		{
			string mWavData = (vMsg.SoundDataSpecified ? Convert.ToBase64String(vMsg.SoundData) : null);
			chatInfo.Init(eChannalType, vMsg.Message, vMsg.SenderId, vMsg.SenderName, vMsg.Vip, vMsg.MenPai, vMsg.Level, vIsMainPlayerSend, vMsg.SendTime, vMsg.SoundDataGuid, vMsg.SoundDataLengthSpecified ? vMsg.SoundDataLength : 1f, mWavData, lastWorldSecondPlayerGuid, vMsg.HeadPeiShiId, vMsg.ChatPeiShiId, vMsg.YuanShenLevel);
			chatInfo.SetSexData(vMsg.Sex);
			// Records the sound length and may queue the line for auto-play.
			AddSoundQueue(chatInfo);
		}
		else if (vMsg.EmotionIdSpecified && vMsg.EmotionId > 0)
		{
			chatInfo.Init(eChannalType, vMsg.Message, vMsg.SenderId, vMsg.SenderName, vMsg.Vip, vMsg.MenPai, vMsg.Level, vIsMainPlayerSend, lastWorldSecondPlayerGuid, vMsg.SendTime, vMsg.WorldIdSpecified ? vMsg.WorldId : (-1), vMsg.ServerNameSpecified ? vMsg.ServerName : null, vMsg.HeadPeiShiId, vMsg.ChatPeiShiId, vMsg.EmotionId, vMsg.YuanShenLevel);
			chatInfo.SetSexData(vMsg.Sex);
		}
		else
		{
			chatInfo.Init(eChannalType, vMsg.Message, vMsg.url, vMsg.SenderId, vMsg.SenderName, vMsg.Vip, vMsg.MenPai, vMsg.Level, vIsMainPlayerSend, false, lastWorldSecondPlayerGuid, vMsg.SendTime, vMsg.WorldIdSpecified ? vMsg.WorldId : (-1), vMsg.ServerNameSpecified ? vMsg.ServerName : null, vMsg.HeadPeiShiId, vMsg.ChatPeiShiId, -1, isRobot, vMsg.YuanShenLevel);
			chatInfo.SetSexData(vMsg.Sex);
		}
		AddChatInfoToCache(chatInfo);
		switch (eChannalType)
		{
		case EChannalType.PRIVATE:
			AddPrivateMessage(chatInfo);
			break;
		case EChannalType.SHOUT:
		{
			ChatInfo chatInfo3 = AllocChatInfo();
			chatInfo3.Init(chatInfo, false);
			AddShoutMessage(chatInfo3);
			break;
		}
		case EChannalType.FRIENDSYS:
			AddFriendSysMessage(chatInfo);
			break;
		}
		// PRIVATE and FRIENDSYS lines stay out of the main buffer; they appear only through the
		// friend manager.
		if (eChannalType != EChannalType.FRIENDSYS && eChannalType != EChannalType.PRIVATE && !string.IsNullOrEmpty(chatInfo.Contents))
		{
			ChatInfo chatInfo4 = m_ChatInfoPool.Alloc();
			chatInfo4.Init(chatInfo, false);
			chatInfo4.IsRobot = isRobot;
			m_MainChatBuffer.AddChatInfo(chatInfo4);
		}
		if (vIsMainPlayerSend)
		{
			m_ChatLimitTime.ResetTimer(eChannalType, Time.time);
		}
	}

	/// <summary>
	/// Returns false when either container is missing or the cache holds no line. Otherwise it
	/// passes the whole cache container to the buffer's AddChatInfo overload and returns true.
	/// </summary>
	public bool UpdateChatCache(EChannalType vType)
	{
		if (!m_ChatCache.TryGetValue(vType, out var value))
		{
			return false;
		}
		if (value == null)
		{
			return false;
		}
		if (!m_ChatBuffer.TryGetValue(vType, out var value2))
		{
			return false;
		}
		if (value2 == null)
		{
			return false;
		}
		if (value.GetCount() <= 0)
		{
			return false;
		}
		value2.AddChatInfo(value);
		return true;
	}

	private void AddFriendSysMessage(ChatInfo vChatInfo)
	{
		GameManager.gameManager.FriendManager.AddFriendSysMsg(vChatInfo);
	}

	public void AddPrivateMessage(ChatInfo vChatInfo)
	{
		GameManager.gameManager.FriendManager.AddPrivateMsg(vChatInfo);
	}

	/// <summary>
	/// Only stores the type and arguments. The text is built later by Update through
	/// RealAddPersonMessage, so the arguments are read at that time, not now.
	/// </summary>
	public void AddPersonMessage(ESystemMessageType nType, object nParam1 = null, object nParam2 = null, object nParam3 = null)
	{
		SystemChatInfo item = m_SystemChatInfoPool.Alloc();
		item.nType = nType;
		item.nParam1 = nParam1;
		item.nParam2 = nParam2;
		item.nParam3 = nParam3;
		m_SystemChatInfoQueue.Enqueue(item);
	}

	/// <summary>
	/// Handles at most one queued message per call. The record is returned to the static pool after
	/// its arguments have been used.
	/// </summary>
	public void Update()
	{
		if (m_SystemChatInfoQueue.Count > 0)
		{
			SystemChatInfo systemChatInfo = m_SystemChatInfoQueue.Dequeue();
			RealAddPersonMessage(systemChatInfo.nType, systemChatInfo.nParam1, systemChatInfo.nParam2, systemChatInfo.nParam3);
			m_SystemChatInfoPool.Recycle(systemChatInfo);
		}
	}

	/// <summary>
	/// Builds the text for one system event, then adds an entry flagged as system to the cache and
	/// a copy to the main buffer. A type with no case, or an exp-globe type other than 1 or 2,
	/// leaves content as "" and still adds an empty line. The UrlData list comes from a pool and is
	/// returned at every exit.
	/// </summary>
	public void RealAddPersonMessage(ESystemMessageType nType, object nParam1 = null, object nParam2 = null, object nParam3 = null)
	{
		string content = "";
		List<UrlData> urlList = MyListPool<UrlData>.Get();
		switch (nType)
		{
		// Expects an int item id and an int count. Items whose table row has ClassID 17 use a
		// different dictionary text.
		case ESystemMessageType.System_Item:
		{
			int nItemId = (int)nParam1;
			int nItemCount = (int)nParam2;
			ItemTool.GetItemNameAndQuality(nItemId, out var itemColorTxt, out var nQuality2);
			string itemName = ChatTool.SetTextColor(ColorManager.ItemQualityColor[nQuality2], itemColorTxt);
			Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
			if (dataById != null && dataById.ClassID == 17)
			{
				content = StrDictionary.GetClientDictionaryString(2244, nItemCount, itemName);
			}
			else
			{
				content = StrDictionary.GetClientDictionaryString(2214, nItemCount, itemName);
			}
			break;
		}
		// Expects a long, an int and a long. Which of the second and third values is positive
		// picks one of four texts; for example (1000, 0, 50) takes the third branch and shows 1000
		// and 50.
		case ESystemMessageType.System_Exp:
		{
			long lExp = (long)nParam1;
			int num12 = (int)nParam2;
			long num13 = (long)nParam3;
			string clientDictionaryString = StrDictionary.GetClientDictionaryString(1672003);
			if (num12 <= 0 && num13 <= 0)
			{
				content = StrDictionary.GetClientDictionaryString(2215, lExp, clientDictionaryString);
			}
			else if (num12 > 0 && num13 <= 0)
			{
				content = StrDictionary.GetClientDictionaryString(2216, lExp, clientDictionaryString, num12, clientDictionaryString);
			}
			else if (num12 <= 0 && num13 > 0)
			{
				content = StrDictionary.GetClientDictionaryString(2224, lExp, clientDictionaryString, num13, clientDictionaryString);
			}
			else
			{
				content = StrDictionary.GetClientDictionaryString(2225, lExp, clientDictionaryString, num13, clientDictionaryString, num12, clientDictionaryString);
			}
			break;
		}
		case ESystemMessageType.System_Money:
		{
			string moneyName = Utils.GetMoneyName((MONEYTYPE)nParam1);
			if (string.IsNullOrEmpty(moneyName))
			{
				// An unknown money type adds no line at all and returns before any ChatInfo is
				// allocated. The UrlData list taken from the pool is returned to it first.
				MyListPool<UrlData>.Recycle(urlList);
				return;
			}
			// Convert.ToInt64 accepts any numeric box here, unlike the direct unboxing casts in
			// the other cases.
			long lMoney = Convert.ToInt64(nParam2);
			content = StrDictionary.GetClientDictionaryString(2215, lMoney, moneyName);
			break;
		}
		case ESystemMessageType.System_LevelUp:
		{
			int nLvl2 = (int)nParam1;
			content = StrDictionary.GetClientDictionaryString(2217, Utils.GetLvlString(nLvl2, true));
			break;
		}
		case ESystemMessageType.System_Die:
		{
			string killerName = (string)nParam1;
			content = StrDictionary.GetClientDictionaryString(2218, killerName);
			break;
		}
		// Expects a string name, a long guid and a numeric cost type. With a nirvana count of 3 or
		// less the price-free text is used; a larger count looks up a price in the revive price
		// row with id 2.
		case ESystemMessageType.System_Nirvana:
		{
			int costType = Convert.ToInt32(nParam3);
			string strTime = ServerTimeHelper.GetCurDateTime().ToString("HH:mm:ss");
			string killerName = (string)nParam1;
			long killerGuid = (long)nParam2;
			int nNirvanaCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_NirvanaCount);
			int nPrice = 0;
			string priceMoneyName = "";
			if (nNirvanaCount <= 3)
			{
				content = StrDictionary.GetClientDictionaryString(2230, strTime, killerName);
			}
			else
			{
				Tab_RevivePrice revivePrice = DataInstance<Tab_RevivePrice>.Instance.GetDataById(2);
				if (revivePrice != null)
				{
					// Example: with ranges 0, 5 and 10 and a count of 9, the offset is 6. It
					// matches no entry, does not lie between 0 and 5, but lies between 5 and 10,
					// so index 1's price and money type are used.
					for (int i = 0; i < revivePrice.PriceRangeList.Count; i++)
					{
						// A count beyond 3 that equals a range entry takes that price. A count
						// strictly between entries i and i+1 takes entry i. A count beyond the last
						// entry takes the last entry.
						if (nNirvanaCount - 3 == revivePrice.PriceRangeList[i])
						{
							nPrice = revivePrice.PriceList[i];
							priceMoneyName = Utils.GetMoneyName((MONEYTYPE)revivePrice.PriceTypeList[i]);
							break;
						}
						if (nNirvanaCount - 3 > revivePrice.PriceRangeList[i] && (i + 1 >= revivePrice.PriceRangeList.Count || nNirvanaCount - 3 < revivePrice.PriceRangeList[i + 1]))
						{
							nPrice = revivePrice.PriceList[i];
							priceMoneyName = Utils.GetMoneyName((MONEYTYPE)revivePrice.PriceTypeList[i]);
							break;
						}
					}
				}
			}
			// These name overrides only show when a price was found, because a zero price replaces
			// the text below with the price-free one.
			if (costType == 1)
			{
				priceMoneyName = StrDictionary.GetClientDictionaryString(1672004);
			}
			else if (costType == 21)
			{
				priceMoneyName = StrDictionary.GetClientDictionaryString(1672005);
			}
			content = StrDictionary.GetClientDictionaryString(2229, strTime, killerName, nPrice.ToString(), priceMoneyName);
			if (nPrice == 0)
			{
				content = StrDictionary.GetClientDictionaryString(2230, strTime, killerName);
			}
			// A guid of -1 means no link. Otherwise the link is placed at the first occurrence of
			// the name in the final text.
			if (killerGuid != -1)
			{
				UrlData item = ChatTool.CreateUrlData(killerName, content.IndexOf(killerName), EChatUrlType.Nirvana, killerGuid.ToString());
				urlList.Add(item);
			}
			break;
		}
		case ESystemMessageType.System_KillUser:
		{
			string victimName = (string)nParam1;
			content = StrDictionary.GetClientDictionaryString(12101, victimName);
			break;
		}
		case ESystemMessageType.System_PkValue:
		{
			int nPKValue = (int)nParam1;
			content = StrDictionary.GetClientDictionaryString(12102, nPKValue);
			break;
		}
		case ESystemMessageType.SystemShout_Pvp:
			content = StrDictionary.GetClientDictionaryString((int)nParam1);
			break;
		case ESystemMessageType.SystemShout_MonetLimit:
			// Parses the argument's string form, so both a boxed int and a numeric string work
			// here.
			content = StrDictionary.GetClientDictionaryString(int.Parse(nParam1.ToString()));
			break;
		case ESystemMessageType.System_BaGuaLu:
		{
			int id = (int)nParam1;
			content = StrDictionary.GetClientDictionaryString(11916, id);
			break;
		}
		case ESystemMessageType.SystemShout_KaPai:
		{
			string cardName = nParam1.ToString();
			int cardCount = (int)nParam2;
			content = StrDictionary.GetClientDictionaryString(2245, cardCount, cardName);
			break;
		}
		case ESystemMessageType.SystemShout_TunShi:
		{
			int equipCount = (int)nParam1;
			long tunShiExp = (long)nParam2;
			int curLevel = (int)nParam3;
			content = StrDictionary.GetClientDictionaryString(1669505, equipCount, tunShiExp, curLevel);
			break;
		}
		case ESystemMessageType.SystemShout_ExpGlobeType:
		{
			long lExp = (long)nParam1;
			int nGlobeType = (int)nParam2;
			int nDictId = -1;
			if (nGlobeType == 1)
			{
				nDictId = 2009;
			}
			else if (nGlobeType == 2)
			{
				nDictId = 2010;
			}
			if (nDictId > 0)
			{
				content = StrDictionary.GetClientDictionaryString(nDictId, lExp);
			}
			break;
		}
		}
		// The second Init argument is true here, while the shout and play-method paths pass false.
		// The url list is passed only when non-empty and goes back to the pool after both entries
		// are built.
		ChatInfo chatInfo = m_ChatInfoPool.Alloc();
		chatInfo.Init(content, true, ((urlList.Count != 0) ? urlList : null));
		AddChatInfoToCache(chatInfo);
		ChatInfo chatInfo2 = m_ChatInfoPool.Alloc();
		chatInfo2.Init(chatInfo, false);
		m_MainChatBuffer.AddChatInfo(chatInfo2);
		MyListPool<UrlData>.Recycle(urlList);
	}

	private string SetSystemSprite(string strSpriteName)
	{
		return "　" + strSpriteName + "]";
	}

	/// <summary>
	/// Stores nothing here; the entry is only handed to Event_AddPlayMethodChat listeners.
	/// </summary>
	public void AddPlayMethodSystemMessage(string DicInfo)
	{
		ChatInfo chatInfo = m_ChatInfoPool.Alloc();
		chatInfo.Init(DicInfo, false, null);
		CEventManager.Instance.FireEvent(EEventType.Event_AddPlayMethodChat, 0, -1, chatInfo);
	}

	/// <summary>
	/// Takes already-formatted text. DropItem and FunctionShout go to the notice queue, every other
	/// type to the shout queue. The text is then added to the cache and the main buffer like the
	/// other system lines.
	/// </summary>
	public void AddSystemShoutMessageByString(string DicInfo, ESystemMessageType type, string[] strParam = null, List<UrlData> strUrl = null)
	{
		string empty = null;
		empty = DicInfo;
		ChatTool.SetUrlStartPosition(empty, strUrl);
		if (IsSystemNotice(type))
		{
			AddSystemNoticeCache(empty);
		}
		else
		{
			AddSystemShoutCache(empty);
		}
		ChatInfo chatInfo = m_ChatInfoPool.Alloc();
		chatInfo.Init(empty, false, strUrl);
		AddChatInfoToCache(chatInfo);
		ChatInfo chatInfo2 = m_ChatInfoPool.Alloc();
		chatInfo2.Init(chatInfo, false);
		m_MainChatBuffer.AddChatInfo(chatInfo2);
	}

	/// <summary>
	/// strDic must parse as an int, or int.Parse throws. With parameters, the table row text is
	/// formatted with them; a format error falls back to the raw text and logs it. A missing or
	/// empty row leaves the text null. Without parameters, the client dictionary string is used.
	/// </summary>
	public void AddSystemShoutMessage(string strDic, ESystemMessageType type, string[] strParam = null, List<UrlData> strUrl = null)
	{
		string empty = null;
		string content = null;
		if (strParam != null)
		{
			Tab_StrDictionary dataById = DataInstance<Tab_StrDictionary>.Instance.GetDataById(int.Parse(strDic));
			if (dataById != null)
			{
				content = dataById.StrDictionary;
				if (content != null && content.Length > 0)
				{
					try
					{
						string strDic2 = content;
						object[] param = strParam;
						empty = string.Format(strDic2, param);
						if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
						{
							LogModule.DebugLog("AddSystemShoutMessage:" + empty);
						}
					}
					catch (Exception)
					{
						empty = content;
						LogModule.ErrorLog("content == " + content + "    strParam Length =" + strParam.Length);
					}
				}
			}
		}
		else
		{
			empty = StrDictionary.GetClientDictionaryString(int.Parse(strDic));
		}
		// Positions are first computed against the template and its parameters; when that returns
		// false they are computed against the final text.
		ChatTool.SetUrlShowStrIDToString(strUrl);
		if (!ChatTool.SetUrlStartPosition(content, strUrl, strParam))
		{
			ChatTool.SetUrlStartPosition(empty, strUrl);
		}
		if (IsSystemNotice(type))
		{
			AddSystemNoticeCache(empty);
		}
		else
		{
			AddSystemShoutCache(empty);
		}
		ChatInfo chatInfo = m_ChatInfoPool.Alloc();
		chatInfo.Init(empty, false, strUrl);
		AddChatInfoToCache(chatInfo);
		ChatInfo chatInfo2 = m_ChatInfoPool.Alloc();
		chatInfo2.Init(chatInfo, false);
		m_MainChatBuffer.AddChatInfo(chatInfo2);
	}

	/// <summary>
	/// The caller's ChatInfo is never stored; the cache and the main buffer each get a fresh pooled
	/// copy.
	/// </summary>
	public void AddMianSystemMsgByPlayMothod(ChatInfo chatInfo)
	{
		ChatInfo chatInfo2 = m_ChatInfoPool.Alloc();
		chatInfo2.Init(chatInfo, false);
		AddChatInfoToCache(chatInfo2);
		ChatInfo chatInfo3 = m_ChatInfoPool.Alloc();
		chatInfo3.Init(chatInfo, false);
		m_MainChatBuffer.AddChatInfo(chatInfo3);
	}

	/// <summary>
	/// Converts the id to a string, which the string overload parses back.
	/// </summary>
	public void AddSystemShoutMessage(int nStrDicId, ESystemMessageType type, string[] strParam = null, List<UrlData> strUrl = null)
	{
		string strDic = nStrDicId.ToString();
		AddSystemShoutMessage(strDic, type, strParam, strUrl);
	}

	/// <summary>
	/// Only DropItem and FunctionShout count as notices.
	/// </summary>
	private bool IsSystemNotice(ESystemMessageType type)
	{
		if (type == ESystemMessageType.SystemShout_DropItem)
		{
			return true;
		}
		if (type == ESystemMessageType.SystemShout_FunctionShout)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Entries whose channel is not SHOUT are ignored.
	/// </summary>
	public void AddShoutMessage(ChatInfo vChatInfo)
	{
		if (vChatInfo.Channal == EChannalType.SHOUT)
		{
			m_ShoutChatBuffer.Enqueue(vChatInfo);
		}
	}

	public ChatInfo GetShoutMessage()
	{
		return m_ShoutChatBuffer.Dequeue();
	}

	/// <summary>
	/// Queued shout and notice entries carry plain text with no url list.
	/// </summary>
	public void AddSystemShoutCache(string message)
	{
		ChatInfo chatInfo = AllocChatInfo();
		chatInfo.Init(message, false, null);
		m_SystemShoutBuffer.Enqueue(chatInfo);
	}

	public ChatInfo GetSystemShoutCache()
	{
		return m_SystemShoutBuffer.Dequeue();
	}

	/// <summary>
	/// Lets a caller check for waiting system shouts before calling GetSystemShoutCache.
	/// </summary>
	public bool SystemShoutContainCache()
	{
		return m_SystemShoutBuffer.ChatInfoList.Count > 0;
	}

	public void AddSystemNoticeCache(string message)
	{
		ChatInfo chatInfo = AllocChatInfo();
		chatInfo.Init(message, false, null);
		m_SystemNoticeBuffer.Enqueue(chatInfo);
	}

	public ChatInfo GetSystemNoticeCache()
	{
		return m_SystemNoticeBuffer.Dequeue();
	}

	public void AddSendHistoryMessage(ChatInfo vChatInfo)
	{
		m_SendHistoryBuffer.AddChatInfo(vChatInfo);
	}

	public int GetSendHistoryMsgCount()
	{
		return m_SendHistoryBuffer.GetCount();
	}

	public ChatInfo GetSendHistoryCharInfo(int nIndex)
	{
		return m_SendHistoryBuffer.GetChatInfoByIndex(nIndex);
	}

	/// <summary>
	/// Once more than 20 entries are stored, the next add clears all of them first, so at most 21
	/// are ever held: the 22nd add leaves one entry. An existing guid is replaced.
	/// </summary>
	public void AddChatShowEquip(ulong nGuid, ShowItem vEquip)
	{
		if (m_dicChatShowEquip.Count > 20)
		{
			m_dicChatShowEquip.Clear();
		}
		if (m_dicChatShowEquip.ContainsKey(nGuid))
		{
			m_dicChatShowEquip.Remove(nGuid);
		}
		m_dicChatShowEquip.Add(nGuid, vEquip);
	}

	public ShowItem GetChatShowEquip(ulong nGuid)
	{
		if (m_dicChatShowEquip.TryGetValue(nGuid, out var value))
		{
			return value;
		}
		return null;
	}

	/// <summary>
	/// The length and channel are recorded for every sound line. Auto-play is added only for WORLD,
	/// GUILD, CURRENT or TEAM with that channel's preference on, outside the other world, and only
	/// for lines the main player did not send. The guid goes to the end of the list.
	/// </summary>
	public void AddSoundQueue(ChatInfo chatInfo)
	{
		if (!chatInfo.IsSoundChat)
		{
			return;
		}
		m_ChatSoundContain.AddChatSoundDataLength(chatInfo.SoundDataGuid, chatInfo.SoundDataLength, chatInfo.Channal);
		switch (chatInfo.Channal)
		{
		case EChannalType.WORLD:
			if (!PlayerPreferenceData.ChatAPSoundWorld)
			{
				return;
			}
			break;
		case EChannalType.GUILD:
			if (!PlayerPreferenceData.ChatAPSoundGuild)
			{
				return;
			}
			break;
		case EChannalType.CURRENT:
			if (!PlayerPreferenceData.ChatAPSoundCurrent)
			{
				return;
			}
			break;
		case EChannalType.TEAM:
			if (!PlayerPreferenceData.ChatAPSoundTeam)
			{
				return;
			}
			break;
		default:
			return;
		}
		if (!Utils.IsInOtherWorld(false, 0))
		{
			if (!chatInfo.IsMainPlayerSend)
			{
				m_AutoPlaySoundList.Add(chatInfo.SoundDataGuid);
			}
		}
	}

	/// <summary>
	/// Manual play request. It is ignored when no length is stored (a negative value). List.Remove
	/// drops the first earlier occurrence, and the guid is then put at the front.
	/// </summary>
	public void AddSoundQueue(ulong guid)
	{
		if (m_ChatSoundContain.GetChatSoundDataLength(guid) < 0f)
		{
			return;
		}
		m_AutoPlaySoundList.Remove(guid);
		m_AutoPlaySoundList.Insert(0, guid);
	}

	public void RemoveSoundListFirst()
	{
		if (m_AutoPlaySoundList.Count > 0)
		{
			m_AutoPlaySoundList.RemoveAt(0);
		}
	}

	/// <summary>
	/// 0 means an empty list, so a sound guid of 0 cannot be told apart from no sound.
	/// </summary>
	public ulong PeekSoundQueue()
	{
		if (m_AutoPlaySoundList.Count > 0)
		{
			return m_AutoPlaySoundList[0];
		}
		return 0uL;
	}

	/// <summary>
	/// Walks backwards so that RemoveAt does not shift entries not yet visited. The guid now
	/// playing is kept. Other entries are dropped when their channel's preference is off or the
	/// channel is not one of the four auto-play channels.
	/// </summary>
	public void UpdateAutoPlaySoundData()
	{
		for (int index = m_AutoPlaySoundList.Count - 1; index >= 0; index--)
		{
			if (m_AutoPlaySoundList[index] == m_PlayingSoundGuid)
			{
				continue;
			}
			switch (m_ChatSoundContain.GetChatSoundDataChannal(m_AutoPlaySoundList[index]))
			{
			case EChannalType.WORLD:
				if (!PlayerPreferenceData.ChatAPSoundWorld)
				{
					m_AutoPlaySoundList.RemoveAt(index);
				}
				break;
			case EChannalType.GUILD:
				if (!PlayerPreferenceData.ChatAPSoundGuild)
				{
					m_AutoPlaySoundList.RemoveAt(index);
				}
				break;
			case EChannalType.CURRENT:
				if (!PlayerPreferenceData.ChatAPSoundCurrent)
				{
					m_AutoPlaySoundList.RemoveAt(index);
				}
				break;
			case EChannalType.TEAM:
				if (!PlayerPreferenceData.ChatAPSoundTeam)
				{
					m_AutoPlaySoundList.RemoveAt(index);
				}
				break;
			default:
				m_AutoPlaySoundList.RemoveAt(index);
				break;
			}
		}
	}

	/// <summary>
	/// Resets the playback fields only. It does not stop the connector or resume the music, unlike
	/// stopPcmAudio.
	/// </summary>
	public void ClearAutoPlaySound()
	{
		m_AutoPlaySoundList.Clear();
		m_PlaySoundStartTime = -1f;
		m_PlaySoundDuration = -1f;
		m_PlayingSoundGuid = 0uL;
		m_IsDownSoundData = false;
	}

	public void AddChatSoundData(ulong nGuid, byte[] vSoundData)
	{
		m_ChatSoundContain.AddChatSoundData(nGuid, vSoundData);
	}

	public byte[] GetChatSoundData(ulong nGuid)
	{
		return m_ChatSoundContain.GetChatSoundData(nGuid);
	}

	/// <summary>
	/// Without record permission, tip 2303 is shown and no recording starts.
	/// </summary>
	public void BeginSpeech(EChannalType channal, long lTarget = -1L)
	{
		if (!m_ChatSoundContain.IsRecordPermission())
		{
			MessageTipManager.ShowTips(2303);
		}
		else
		{
			m_ChatSoundContain.BeginSpeech(channal, lTarget);
		}
	}

	public bool EndSpeech()
	{
		return m_ChatSoundContain.EndSpeech();
	}

	public void CancleSpeech()
	{
		m_ChatSoundContain.CancleSpeech();
	}

	public float GetSpeechTime()
	{
		return m_ChatSoundContain.GetSpeechTime();
	}

	public void OnEndOfSpeech(string jsonStr)
	{
		m_ChatSoundContain.OnEndOfSpeech(jsonStr);
	}

	/// <summary>
	/// When no data is held for the guid, it records the guid as playing, sends a data request,
	/// sets the download flag and returns false without playing.
	/// </summary>
	public bool playPcmAudioWithData(ulong guid)
	{
		byte[] chatSoundData = GetChatSoundData(guid);
		if (chatSoundData == null)
		{
			m_PlayingSoundGuid = guid;
			CG_RequestSoundData cG_RequestSoundData = new CG_RequestSoundData();
			cG_RequestSoundData.SoundDataGuid = guid;
			NetworkSystem.Instance.SendMessage(cG_RequestSoundData);
			m_IsDownSoundData = true;
			return false;
		}
		return playPcmAudioWithData(chatSoundData, guid);
	}

	public bool playPcmAudioWithData(byte[] soundData, ulong guid)
	{
		// The speech connector takes Base64 text, so the bytes are encoded here.
		string pcmContentStr = Convert.ToBase64String(soundData);
		return playPcmAudioWithData(pcmContentStr, guid);
	}

	/// <summary>
	/// Music and sound effects are paused before playback and resumed only if the connector
	/// refuses. On success the duration comes from the stored length, so a negative length makes
	/// IsPlayingSound report false at once.
	/// </summary>
	public bool playPcmAudioWithData(string pcmContentStr, ulong guid)
	{
		m_IsDownSoundData = false;
		GameManager.gameManager.SoundManager.BGMPause();
		GameManager.gameManager.SoundManager.SoundEffectPause();
		if (SpeechRecogConnector.Instence.playPcmAudioWithData(pcmContentStr))
		{
			m_PlayingSoundGuid = guid;
			m_PlaySoundStartTime = Time.time;
			m_PlaySoundDuration = m_ChatSoundContain.GetChatSoundDataLength(guid);
			return true;
		}
		GameManager.gameManager.SoundManager.BGMGoesOn();
		GameManager.gameManager.SoundManager.SoundEffectGosOn();
		return false;
	}

	/// <summary>
	/// Playback is judged by elapsed time, not by asking the connector. With start 100.0 and
	/// duration 3.5, this returns true until Time.time passes 103.5. The first call after that runs
	/// stopPcmAudio and returns false.
	/// </summary>
	public bool IsPlayingSound()
	{
		if (m_PlaySoundStartTime >= 0f && m_PlaySoundDuration >= 0f)
		{
			if (m_PlaySoundStartTime + m_PlaySoundDuration >= Time.time)
			{
				return true;
			}
			stopPcmAudio();
		}
		return false;
	}

	public bool playPcmAudioWithFilePath(string filePath)
	{
		return SpeechRecogConnector.Instence.playPcmAudioWithFilePath(filePath);
	}

	/// <summary>
	/// For the current guid it only reports IsPlayingSound, which stops playback once the time has
	/// run out. For any other guid it stops the current playback and returns false.
	/// </summary>
	public bool stopRcmAudioBySoundGuid(ulong guid)
	{
		if (guid == m_PlayingSoundGuid)
		{
			return IsPlayingSound();
		}
		stopPcmAudio();
		return false;
	}

	/// <summary>
	/// Also removes the playing guid from the auto-play list, so a finished sound is not queued
	/// again, and resumes the music and effects.
	/// </summary>
	public void stopPcmAudio()
	{
		SpeechRecogConnector.Instence.stopPcmAudio();
		m_AutoPlaySoundList.Remove(m_PlayingSoundGuid);
		m_PlaySoundStartTime = -1f;
		m_PlaySoundDuration = -1f;
		m_PlayingSoundGuid = 0uL;
		m_IsDownSoundData = false;
		GameManager.gameManager.SoundManager.BGMGoesOn();
		GameManager.gameManager.SoundManager.SoundEffectGosOn();
	}

	public List<WELTATROKingMsgUnit> GetKingMsgByGuid(long lGuid)
	{
		if (m_KingMessage.ContainsKey(lGuid))
		{
			return m_KingMessage[lGuid];
		}
		return null;
	}

	/// <summary>
	/// Returns the live dictionary, not a copy.
	/// </summary>
	public Dictionary<long, List<WELTATROKingMsgUnit>> GetAllKingMsg()
	{
		return m_KingMessage;
	}

	/// <summary>
	/// Stores each message's list by reference, replacing any earlier list for the same guid. Guids
	/// absent from vList are kept.
	/// </summary>
	public void InitKingMessage(List<WELTATROKingMsgData> vList)
	{
		for (int i = 0; i < vList.Count; i++)
		{
			WELTATROKingMsgData weltaTroKingMsgData = vList[i];
			if (m_KingMessage.ContainsKey(weltaTroKingMsgData.Guid))
			{
				m_KingMessage[weltaTroKingMsgData.Guid] = weltaTroKingMsgData.KingMsgs;
			}
			else
			{
				m_KingMessage.Add(weltaTroKingMsgData.Guid, weltaTroKingMsgData.KingMsgs);
			}
		}
	}

	/// <summary>
	/// A guid never set by InitKingMessage is ignored. Past 20 messages the oldest is removed, so a
	/// list holds at most 20.
	/// </summary>
	public void UpdateKingMessage(long lKingGuid, WELTATROKingMsgUnit vMessage)
	{
		if (m_KingMessage.ContainsKey(lKingGuid))
		{
			List<WELTATROKingMsgUnit> messageList = m_KingMessage[lKingGuid];
			messageList.Add(vMessage);
			if (messageList.Count > 20)
			{
				messageList.RemoveAt(0);
			}
		}
	}

	/// <summary>
	/// Shows a tip for a failed result; Success and Field_Item show none. The table row is read
	/// without a null check on the Level and Time paths.
	/// </summary>
	public void SendChatMessageTips(EChannalType nChannal, EChatSendResult nResult)
	{
		if (nResult == EChatSendResult.Success)
		{
			return;
		}
		Tab_ChatLimit dataById = DataInstance<Tab_ChatLimit>.Instance.GetDataById((int)nChannal);
		switch (nResult)
		{
		case EChatSendResult.Field_Level:
			MessageTipManager.ShowTips(2204, Utils.GetLvlString(dataById.LevelLimit, true), dataById.Name);
			break;
		case EChatSendResult.Field_Vitality:
			MessageTipManager.ShowTips(2203);
			break;
		case EChatSendResult.Field_Time:
		{
			// The tip shows the remaining seconds plus one: 2.7 seconds left is cast to 2 and
			// shown as 3. A negative remainder shows nothing.
			int nLeftSeconds = (int)m_ChatLimitTime.GetLeftTime(Time.time, nChannal);
			if (nLeftSeconds >= 0)
			{
				if (nChannal == EChannalType.WORLD && GameManager.gameManager.PlayerDataPool.VipLvl < dataById.VIPLevel)
				{
					MessageTipManager.ShowTips(2232, nLeftSeconds + 1);
				}
				else
				{
					MessageTipManager.ShowTips(2205, nLeftSeconds + 1);
				}
			}
			break;
		}
		case EChatSendResult.Field_Guild:
			MessageTipManager.ShowTips(2201);
			break;
		case EChatSendResult.Field_Team:
			MessageTipManager.ShowTips(2202);
			break;
		case EChatSendResult.Field_Silence:
		{
			// Silence and server times are in milliseconds. 90,000 ms left shows 1 minute; 30,000
			// ms truncates to 0 and is raised to 1.
			int nLeftMinutes = Mathf.Max((int)((GameManager.gameManager.PlayerDataPool.SilenceTime - ServerTimeHelper.CurServerTime) / 60000.0), 1);
			MessageTipManager.ShowTips(2228, nLeftMinutes);
			break;
		}
		}
	}

	/// <summary>
	/// Creates the timer on the first call and resets it later. It must run before GetSendResult,
	/// the Field_Time tip, or any send by the main player.
	/// </summary>
	public void CleanUpChatTimer(float nNowTime, int nOldVipLevel, int nNowVipLevel)
	{
		if (m_ChatLimitTime == null)
		{
			m_ChatLimitTime = new ChatTimer(nNowTime, nOldVipLevel, nNowVipLevel);
		}
		else
		{
			m_ChatLimitTime.CleanUpTimer(nNowTime, nOldVipLevel, nNowVipLevel);
		}
	}

	/// <summary>
	/// Both variants show the tip for a failure; this one returns only whether sending is allowed.
	/// </summary>
	public bool CanSendChatMessage(EChannalType nChannal)
	{
		EChatSendResult sendResult = GetSendResult(nChannal);
		bool result = sendResult == EChatSendResult.Success;
		SendChatMessageTips(nChannal, sendResult);
		return result;
	}

	public EChatSendResult CanSendChatMessageType(EChannalType nChannal)
	{
		EChatSendResult sendResult = GetSendResult(nChannal);
		SendChatMessageTips(nChannal, sendResult);
		return sendResult;
	}

	/// <summary>
	/// Checks run in order, and only the first failure is reported: silence, a missing table row
	/// (which allows sending), level, time, item, vitality, guild, then team. Because the chain is
	/// else-if, a GUILD channel whose row has an ItemLimit never reaches the guild-membership
	/// check.
	/// </summary>
	public EChatSendResult GetSendResult(EChannalType nChannal)
	{
		PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
		if (playerDataPool.SilenceTime >= ServerTimeHelper.CurServerTime)
		{
			return EChatSendResult.Field_Silence;
		}
		EChatSendResult result = EChatSendResult.Success;
		Tab_ChatLimit dataById = DataInstance<Tab_ChatLimit>.Instance.GetDataById((int)nChannal);
		if (dataById == null)
		{
			return result;
		}
		if (GetChatLimitLevelFieldByConfig(dataById))
		{
			result = EChatSendResult.Field_Level;
		}
		else if (!m_ChatLimitTime.CanChatByTime(Time.time, nChannal))
		{
			result = EChatSendResult.Field_Time;
		}
		else if (dataById.ItemLimit > 0)
		{
			if (playerDataPool.BackPack.GetItemCountByDataId(dataById.ItemLimit) < dataById.UseItemNumber)
			{
				result = EChatSendResult.Field_Item;
			}
		}
		else if (dataById.VitalityLimit > 0)
		{
			// Vitality fails only when the replacement item can't cover the cost (no id, or too
			// few held) and the vitality money is also below the limit.
			if ((dataById.ReplaceItemId < 0 || playerDataPool.BackPack.GetItemCountByDataId(dataById.ReplaceItemId) < dataById.ReplaceItemCount) && playerDataPool.Money.GetMoney_Vitality() < dataById.VitalityLimit)
			{
				result = EChatSendResult.Field_Vitality;
			}
		}
		else if (nChannal == EChannalType.GUILD)
		{
			if (playerDataPool.GuildId < 0)
			{
				result = EChatSendResult.Field_Guild;
			}
		}
		else if (nChannal == EChannalType.TEAM && GameManager.gameManager.TeamManager.TeamId < 0)
		{
			result = EChatSendResult.Field_Team;
		}
		return result;
	}

	/// <summary>
	/// Returns true only for a null row.
	/// </summary>
	private bool GetChatLimitLevelFieldByConfig(Tab_ChatLimit data)
	{
		if (data == null)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Only channel 11 is restricted: it needs level 351 or higher, the other-world function open,
	/// and function bit 584. Every other channel is allowed.
	/// </summary>
	public bool CanReceiveChannalMsg(int nChannal)
	{
		int level = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
		_ = GameManager.gameManager.ServerCfg;
		if (nChannal == 11)
		{
			if (level < 351 || !ActivityUtils.IsOpenOtherWorldFunc())
			{
				return false;
			}
			return BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 584);
		}
		return true;
	}

	/// <summary>
	/// Only channels 12 and 13 can pass, and only when function bit 582 is set.
	/// </summary>
	public bool CanReceiveShenYuMsg(int nChannal)
	{
		_ = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
		_ = GameManager.gameManager.ServerCfg;
		if (nChannal != 13 && nChannal != 12)
		{
			return false;
		}
		return BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 582);
	}
}
