/*
 * Runs the client side of the game connection as one eagerly created singleton. Init registers a
 * handler per incoming message type and hooks NetWorkHelper callbacks: connects run OnConnected,
 * incoming messages go into PushMsg's queue, and disconnect reasons are stored for later. TickMSg,
 * run on a thread-pool worker or inline on iOS, pumps the helper's receive step and flushes the
 * outgoing queue that SendMessage fills. Each Tick handles any stored reset or disconnect reason,
 * runs timed reconnects, dispatches queued messages within a time budget and sends heartbeat
 * pings. Pong times feed round-trip and server clock offset estimates. Init must precede the first
 * Tick.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Lidgren.Network;
using LitJson;
using UnityEngine;
using UnityEngine.Networking;

namespace Garrevex
{
public class NetworkSystem
{
	/// <summary>
	/// Set by InternalPing when a ping goes out and cleared by PushMsg when any incoming message is
	/// queued, so it means nothing has arrived since the ping that started the wait. Reset also
	/// clears it. Tick shows the Connecting UI while it stays set for more than 4000 units of
	/// ServerTimeHelper.CurLocalTime past WaitMsgTime.
	/// </summary>
	public bool IsWaitMsg;

	/// <summary>
	/// Local time at which the current wait began. InternalPing writes it only on the change from
	/// not waiting to waiting, so later pings during the same wait do not push the 4000-unit check
	/// in Tick forward.
	/// </summary>
	public long WaitMsgTime;

	/// <summary>
	/// Cleared by Reset; no code in this class sets it.
	/// </summary>
	public bool IsExitOption;

	/// <summary>
	/// Gates the heartbeat: Tick calls InternalPing only while this is true and the helper reports
	/// a connection. Reset clears it; no code in this class sets it.
	/// </summary>
	public bool IsLogin;

	private bool _isInited;
	
	/// <summary>
	/// Private, so the only instance is the one s_Instance creates when the type is first used;
	/// that creation also marks NetWorkHelper's shared connection flag as down.
	/// </summary>
	private NetworkSystem()
	{
		NetWorkHelper.Instance.IsConnected = false;
	}
	
	/// <summary>
	/// The members take the values 0, 1 and 2 in declaration order. OnConnected and OnDisconnected
	/// read and assign NetWorkHelper.Instance.m_GuestType as the plain integers 0 and 1, not
	/// through this enum.
	/// </summary>
	[DO_NOT_OBFUSCATING.DO_NOT_OBFUSCATING]
	public enum EGuestType
	{
		Type_Normal,
		Type_Ladder,
		Type_LadderBack
	}

	/// <summary>
	/// Created by the static initializer before Instance can be read, so Instance never returns
	/// null.
	/// </summary>
	private static NetworkSystem s_Instance = new NetworkSystem();

	public static NetworkSystem Instance => s_Instance;

	/// <summary>
	/// Cleared by Init and Reset; no code in this class sets it to true.
	/// </summary>
	public bool IsSendLogin { get; set; }

	/// <summary>
	/// Separate from NetWorkHelper.Instance.m_GuestType, which is the value OnConnected reads to
	/// pick the resume message and OnDisconnected writes back to 0; nothing in this class reads
	/// this property.
	/// </summary>
	public int m_GuestType { get; set; }

	/// <summary>
	/// ProcessMsg checks the backing field before a batch and again before each message, so setting
	/// this to false from inside a handler stops the batch after that message and leaves the rest
	/// queued until it is set back to true. Tick's Connecting prompt also needs it true.
	/// </summary>
	public bool CanProcessMsg
	{
		get
		{
			return m_bCanProcessMsg;
		}
		set
		{
			m_bCanProcessMsg = value;
		}
	}
	/// <summary>
	/// Type-keyed handler table, filled by InitMessageHandler and used by ProcessMsg for each
	/// dequeued message.
	/// </summary>
	private MessageDispatch m_Dispatch = new MessageDispatch();

	/// <summary>
	/// Starts true, so messages are dispatched from the first Tick unless a caller turns processing
	/// off.
	/// </summary>
	private bool m_bCanProcessMsg = true;

	/// <summary>
	/// Pending disconnect reason; empty means none. It is written by the disconnect callback
	/// installed in Init and by ReceiveMsg, and taken by DealDisconnectReason on the next Tick. Two
	/// writes before that Tick leave only the later reason to be handled.
	/// </summary>
	private string mDisconnectReson = string.Empty;

	private NetWorkHelper m_NetWorkHelper;

	/// <summary>
	/// Bound in Init to NetWorkHelper.Instance.OnRecvMessage and called at the start of every
	/// TickMSg; before Init it is null, so a pump at that point throws and its caller treats the
	/// throw as a broken link.
	/// </summary>
	private Action m_ActOnRecMessage;

	/// <summary>
	/// Copied from GameManager.IsShowDisLog by Tick, only in development or editor builds, and
	/// turns on the per-message logs in RealSendMessage and PushMsg.
	/// </summary>
	private bool IsShowDisLog;

	/// <summary>
	/// Starts true and is set to false in OnConnected; no other code in this class writes it.
	/// </summary>
	public bool IsTrytoResetClient = true;

	public string errorMsg = string.Empty;

	public const string MSG_LOG_KEY = "MsgLog_KEY";

	public List<object> m_CacheObjs = new List<object>();

	public List<object> m_AddOrDelMission = new List<object>();

	/// <summary>
	/// True while a ReceiveMsg worker is running or has been requested. OnRecvMessage sets it
	/// before queueing the worker; ReceiveMsg clears it when its loop ends, as does the iOS error
	/// path. Tick only takes the timed reconnect branch while it is false, so reconnects from Tick
	/// do not start while a worker is running.
	/// </summary>
	private bool UseThreadReceiveMsg;

	private int m_DelayNum = 2;

	/// <summary>
	/// Outgoing messages wait here until SendMsg hands them to NetWorkHelper. OnConnected and
	/// ClearQueuedMsg replace it with an empty queue, so anything queued before a connection
	/// completes is dropped rather than sent on the new link.
	/// </summary>
	private ConcurrentQueue<object> sendMsgQueue = new ConcurrentQueue<object>();

	/// <summary>
	/// Time budget for one ProcessMsg batch, in DateTime ticks of 100 nanoseconds: 100000 ticks is
	/// 10 milliseconds. OnConnected replaces it with the Param of Tab_ClientConfig row 20104 when
	/// that row exists.
	/// </summary>
	private long PROCESS_MSG_DURATION = 100000L;

	private Lidgren.Network.NetPeerConfiguration m_Config;

	private Lidgren.Network.NetConnection m_Connection;

	private Thread m_NetThread = null;

	/// <summary>
	/// A DateTime.Now.Ticks deadline for the next timed reconnect: ReceiveMsg and the iOS error
	/// path set it 10,000,000 ticks (1 second) ahead, and each attempt moves it 50,000,000 ticks (5
	/// seconds) ahead.
	/// </summary>
	private long nextReconnectTime;

	/// <summary>
	/// Timed reconnect attempts left. A foreground receive failure sets it to 3, and each
	/// ResetAndReconnect decrements it first. Traced: 3 becomes 2 and reconnects, 2 becomes 1 and
	/// reconnects, 1 becomes 0 and reports Client_Exception instead, after which Tick stops taking
	/// the reconnect branch. While it is above 0, ShowConnectFail keeps the session and shows
	/// nothing.
	/// </summary>
	private int nTryReconnect;

	/// <summary>
	/// Mirrors the last OnApplicationPause argument. While this is true, Tick does not run timed
	/// reconnects, and a failed receive loop is reported as a disconnect on the next Tick instead
	/// of being retried.
	/// </summary>
	private bool IsRunInBackGround;

	/// <summary>
	/// Set by ReceiveMsg on the worker thread and consumed by DealDisconnectReason, so the
	/// Reset(false) it asks for runs on the thread that calls Tick. Volatile makes the worker's
	/// write visible to that thread without a lock.
	/// </summary>
	private volatile bool m_bResetPending;

	/// <summary>
	/// Thin forwarder used only by InitMessageHandler.
	/// </summary>
	private void RegisterMsgHandler(Type msgtype, MessageDispatch.MsgHandler handler)
	{
		m_Dispatch.RegisterHandler(msgtype, handler);
	}

	/// <summary>
	/// Builds the dispatch table; it runs once per Init call. Each entry pairs a message class with
	/// a static method, and the MsgHandler delegate type fixes the parameter list every handler
	/// must have, so a handler with another signature fails to compile here rather than failing at
	/// dispatch.
	/// </summary>
	private void InitMessageHandler()
	{
		RegisterMsgHandler(typeof(Msg_Pong), new MessageDispatch.MsgHandler(MsgPongHandler.Execute));
		RegisterMsgHandler(typeof(GC_ENTER_SCENE), new MessageDispatch.MsgHandler(GCEnterSceneHandler.Execute));
		RegisterMsgHandler(typeof(GC_CREATE_PLAYER), new MessageDispatch.MsgHandler(GCCreatePlayerHandler.Execute));
		RegisterMsgHandler(typeof(GC_TELEMOVE), new MessageDispatch.MsgHandler(GCTeleMove.Execute));
		RegisterMsgHandler(typeof(GC_CREATE_NPC), new MessageDispatch.MsgHandler(GCCreateMonster.Execute));
		RegisterMsgHandler(typeof(GC_MOVE), new MessageDispatch.MsgHandler(GCMove.Execute));
		RegisterMsgHandler(typeof(GC_STOP), new MessageDispatch.MsgHandler(GCStop.Execute));
		RegisterMsgHandler(typeof(GC_DELETE_OBJ), new MessageDispatch.MsgHandler(GCDeleteObj.Execute));
		RegisterMsgHandler(typeof(GC_RET_USE_SKILL), new MessageDispatch.MsgHandler(GC_RET_USE_SKILLHandler.Execute));
		RegisterMsgHandler(typeof(GC_FLYSTATE), new MessageDispatch.MsgHandler(GCFlyState.Execute));
		RegisterMsgHandler(typeof(GC_FLYMOVE), new MessageDispatch.MsgHandler(GCFlyMove.Execute));
		RegisterMsgHandler(typeof(GC_FLYSTOPMOVE), new MessageDispatch.MsgHandler(GCFlyStopMove.Execute));
		RegisterMsgHandler(typeof(GC_FLYANIMSTATE), new MessageDispatch.MsgHandler(GCFlyAnimState.Execute));

		RegisterMsgHandler(typeof(GC_DetailHealsAndDamages), new MessageDispatch.MsgHandler(GCDetailHealthsAndDamage.Execute));
		RegisterMsgHandler(typeof(GC_SelectTarget_Ret), new MessageDispatch.MsgHandler(GC_SelectTarget_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_SyncSelectTargetAttr), new MessageDispatch.MsgHandler(GC_SyncSelectTargetAttrHandler.Execute));
		RegisterMsgHandler(typeof(GC_BroadCastAttr), new MessageDispatch.MsgHandler(GCBroadCastAttrHandler.Execute));
		RegisterMsgHandler(typeof(GC_SyncAttr), new MessageDispatch.MsgHandler(GC_SyncAttrHandler.Execute));
		RegisterMsgHandler(typeof(GC_Dash_Skill), new MessageDispatch.MsgHandler(GC_Dash_Skill_Handler.Execute));
		RegisterMsgHandler(typeof(GC_Impact_Miss), new MessageDispatch.MsgHandler(GC_Impact_Miss_Handler.Execute));
		RegisterMsgHandler(typeof(GC_DispatchEventList), new MessageDispatch.MsgHandler(GCDispatchEventListHandler.Execute));
		RegisterMsgHandler(typeof(GC_Buff_Add), new MessageDispatch.MsgHandler(GC_Buff_Add_Handler.Execute));
		RegisterMsgHandler(typeof(GC_Buff_End), new MessageDispatch.MsgHandler(GC_Buff_End_Handler.Execute));
		RegisterMsgHandler(typeof(GC_ShowBuff_Effect), new MessageDispatch.MsgHandler(GC_ShowBuff_Effect_Handler.Execute));
		RegisterMsgHandler(typeof(GC_EndBuff_Effect), new MessageDispatch.MsgHandler(GC_EndBuff_Effect_Handler.Execute));
		RegisterMsgHandler(typeof(GC_TrapTriggerEffect), new MessageDispatch.MsgHandler(GC_TrapTriggerEffectHandler.Execute));

		RegisterMsgHandler(typeof(GC_MoveSpeedChange), new MessageDispatch.MsgHandler(GC_MoveSpeedChangeHandler.Execute));
		RegisterMsgHandler(typeof(GC_UserLevelUp), new MessageDispatch.MsgHandler(GCUserLevelUpHandler.Execute));
		RegisterMsgHandler(typeof(GC_PlayDropEff), new MessageDispatch.MsgHandler(GC_PlayDropEffHandler.Execute));
		RegisterMsgHandler(typeof(GC_GainExp), new MessageDispatch.MsgHandler(GCGainExpHandler.Execute));
		RegisterMsgHandler(typeof(GC_OffLineExp), new MessageDispatch.MsgHandler(GC_OffLineExpHandler.Execute));
		RegisterMsgHandler(typeof(GC_DetailAttribute), new MessageDispatch.MsgHandler(GCDetailAttribHandler.Execute));
		RegisterMsgHandler(typeof(GC_DetailAttribute_Other), new MessageDispatch.MsgHandler(GCDetailAttrib_OtherHandler.Execute));

		RegisterMsgHandler(typeof(GC_Buff_UpdateAttr), new MessageDispatch.MsgHandler(GC_Buff_UpdateAttr_Handler.Execute));

		RegisterMsgHandler(typeof(GC_Impact_Hit), new MessageDispatch.MsgHandler(GC_Impact_Hit_Handler.Execute));
		RegisterMsgHandler(typeof(GC_JiFei), new MessageDispatch.MsgHandler(GC_JiFei_Handler.Execute));
		RegisterMsgHandler(typeof(GC_JiFei_End), new MessageDispatch.MsgHandler(GC_JiFei_End_Handler.Execute));

		RegisterMsgHandler(typeof(GC_ItemList), new MessageDispatch.MsgHandler(GCItemListHandler.Execute));
		RegisterMsgHandler(typeof(GC_Add_ITEM), new MessageDispatch.MsgHandler(GCAddItemHandler.Execute));
		RegisterMsgHandler(typeof(GC_Delet_ITEM), new MessageDispatch.MsgHandler(GCDeleteItemHandler.Execute));
		RegisterMsgHandler(typeof(GC_USE_ITEM_RET), new MessageDispatch.MsgHandler(GCUseItemRetHandler.Execute));
		RegisterMsgHandler(typeof(GC_SplitItem_Ret), new MessageDispatch.MsgHandler(GC_SplitItem_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_Add_BackPack_Capacity_Ret), new MessageDispatch.MsgHandler(GCAddBackPackCapacityRetHandler.Execute));
		RegisterMsgHandler(typeof(GC_SortItemBag_Ret), new MessageDispatch.MsgHandler(GC_SortItemBagRetHandler.Execute));
		RegisterMsgHandler(typeof(GC_AddTmpItem), new MessageDispatch.MsgHandler(GC_AddTmpItemHandler.Execute));
		RegisterMsgHandler(typeof(GC_DeleteTmpItem), new MessageDispatch.MsgHandler(GC_DeleteTmpItemHandler.Execute));
		RegisterMsgHandler(typeof(GC_DROPITEM_INFO), new MessageDispatch.MsgHandler(GCDropItemInfoHandler.Execute));

		RegisterMsgHandler(typeof(GC_Sync_MissionList), new MessageDispatch.MsgHandler(GCSyncMissionList.Execute));
		RegisterMsgHandler(typeof(GC_AddMission), new MessageDispatch.MsgHandler(GCAddMission.Execute));
		RegisterMsgHandler(typeof(GC_DelMission), new MessageDispatch.MsgHandler(GCDelMission.Execute));
		RegisterMsgHandler(typeof(GC_SetMissionState), new MessageDispatch.MsgHandler(GCSetMissionState.Execute));
		RegisterMsgHandler(typeof(GC_SetMissionParam), new MessageDispatch.MsgHandler(GCSetMissionParam.Execute));
		RegisterMsgHandler(typeof(GC_Sync_MissionCommitFlag), new MessageDispatch.MsgHandler(GCSyncMissionCommitFlag.Execute));

		RegisterMsgHandler(typeof(GC_UpgradeSkillLevel_Ret), new MessageDispatch.MsgHandler(GC_UpgradeSkillLevel_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_UpgradeShenTongLevel_Ret), new MessageDispatch.MsgHandler(GC_UpgradeShenTongLevel_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_Skill_Finish), new MessageDispatch.MsgHandler(GC_Skill_FinishHandler.Execute));

        RegisterMsgHandler(typeof(GC_UserBaseData), new MessageDispatch.MsgHandler(GCUserBaseDataHandler.Execute));
        RegisterMsgHandler(typeof(GC_UserByteData), new MessageDispatch.MsgHandler(GCUserByteDataHandler.Execute));

		RegisterMsgHandler(typeof(GC_UpdateCoolDown), new MessageDispatch.MsgHandler(GCUpdateCooldownHandler.Execute));
		RegisterMsgHandler(typeof(GC_Charge_Over), new MessageDispatch.MsgHandler(GC_Charge_Over_Handler.Execute));
		RegisterMsgHandler(typeof(GC_Update_Card_Data), new MessageDispatch.MsgHandler(GC_Update_Card_Data_Handler.Execute));
		RegisterMsgHandler(typeof(GC_JiBan_LevelUp_Ret), new MessageDispatch.MsgHandler(GC_JiBan_LevelUp_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_OperateResult), new MessageDispatch.MsgHandler(GC_OperateResultHandler.Execute));



		RegisterMsgHandler(typeof(GC_Sync_MD), new MessageDispatch.MsgHandler(GCSyncMissionMD.Execute));
		RegisterMsgHandler(typeof(GC_Sync_MF), new MessageDispatch.MsgHandler(GCSyncMissionMF.Execute));
		RegisterMsgHandler(typeof(GC_Create_Trap), new MessageDispatch.MsgHandler(GC_Create_Trap_Handler.Execute));
		RegisterMsgHandler(typeof(GC_StarPicture_Challenge_Ret), new MessageDispatch.MsgHandler(GC_StarPicture_Challenge_Handler.Execute));
		RegisterMsgHandler(typeof(GC_StarPicture_Lighten_Ret), new MessageDispatch.MsgHandler(GC_StarPicture_Lighten_Handler.Execute));
		RegisterMsgHandler(typeof(GC_StarPicture_Redraw_Ret), new MessageDispatch.MsgHandler(GC_StarPicture_Redraw_Handler.Execute));
		RegisterMsgHandler(typeof(GC_StarPicture_SaveRedrawResult_Ret), new MessageDispatch.MsgHandler(GC_StarPicture_SaveRedrawResult_Handler.Execute));
		RegisterMsgHandler(typeof(GC_Sync_Coin), new MessageDispatch.MsgHandler(GCSyncCoinHandler.Execute));
		RegisterMsgHandler(typeof(GC_Create_GroupPoint), new MessageDispatch.MsgHandler(GCCreateGroupPointHandler.Execute));
        RegisterMsgHandler(typeof(GC_StarSoulLevelUp), new MessageDispatch.MsgHandler(GC_StarSoulLevelUpHandler.Execute));

        RegisterMsgHandler(typeof(GC_AddHunJiangJiBan_Ret), new MessageDispatch.MsgHandler(GC_AddHunJiangJiBan_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_HunJiangJiBanLevelUp_Ret), new MessageDispatch.MsgHandler(GC_HunJiangJiBanLevelUp_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_SendHunJiangJuHunInfo), new MessageDispatch.MsgHandler(GC_SendHunJiangJuHunInfo_Handler.Execute));
		RegisterMsgHandler(typeof(GC_HunJiangJuHun_Ret), new MessageDispatch.MsgHandler(GC_HunJiangJuHun_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_HunJiangShangZhen_Ret), new MessageDispatch.MsgHandler(GC_HunJiangShangZhen_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_UnLockHunJiangShangZhen_Ret), new MessageDispatch.MsgHandler(GC_UnLockHunJiangShangZhen_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_RefreshHunJiangJiBanAllInState), new MessageDispatch.MsgHandler(GC_RefreshHunJiangJiBanAllInState_Handler.Execute));
		RegisterMsgHandler(typeof(GC_HunJiangRongLian_Ret), new MessageDispatch.MsgHandler(GC_HuNGC_HunJiangRongLian_Handler.Execute));

		RegisterMsgHandler(typeof(GC_Skill_Progress_Bar), new MessageDispatch.MsgHandler(GCSkillProgressbarHandler.Execute));
		RegisterMsgHandler(typeof(GC_SYNC_POS), new MessageDispatch.MsgHandler(GC_SYNC_POS_Handler.Execute));
		RegisterMsgHandler(typeof(GC_Equiped_Equip), new MessageDispatch.MsgHandler(GC_Equiped_EquipHandler.Execute));
		RegisterMsgHandler(typeof(GC_EQUIP_ITEM_RET), new MessageDispatch.MsgHandler(GC_EQUIP_ITEM_RETHandler.Execute));
		RegisterMsgHandler(typeof(GC_UNEQUIP_ITEM_RET), new MessageDispatch.MsgHandler(GC_UNEQUIP_ITEM_RETHandler.Execute));
		RegisterMsgHandler(typeof(GC_RealmPromote_Ret), new MessageDispatch.MsgHandler(GC_RealmPromote_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_CombatUpGetReward_Ret), new MessageDispatch.MsgHandler(GC_CombatUpGetRewardHandler.Execute));
		RegisterMsgHandler(typeof(GC_CombatUpGetAttribute_Ret), new MessageDispatch.MsgHandler(GC_CombatUpGetAttributeHandler.Execute));
		RegisterMsgHandler(typeof(GC_AddNewFinishTarget), new MessageDispatch.MsgHandler(GC_AddNewFinishTargetHandler.Execute));
		RegisterMsgHandler(typeof(GC_UpdateRealmData), new MessageDispatch.MsgHandler(GC_UpdateRealmDataHandler.Execute));
		RegisterMsgHandler(typeof(GC_RealmPractice), new MessageDispatch.MsgHandler(GC_RealmPracticeHandler.Execute));
		RegisterMsgHandler(typeof(GC_FlySpeedUpRet), new MessageDispatch.MsgHandler(GCFlySpeedUpRetHandler.Execute));

		RegisterMsgHandler(typeof(GC_FreeGift_Ret), new MessageDispatch.MsgHandler(GC_FreeGift_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_ShopBuy_Ret), new MessageDispatch.MsgHandler(GC_ShopBuy_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ShopSell_Ret), new MessageDispatch.MsgHandler(GC_ShopSell_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_RetShopGoods), new MessageDispatch.MsgHandler(GCRetShopGoodsHandler.Execute));
		RegisterMsgHandler(typeof(GC_ShopRefresh_Ret), new MessageDispatch.MsgHandler(GC_ShopRefresh_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_CharList), new MessageDispatch.MsgHandler(GCCharListHandler.Execute));
		RegisterMsgHandler(typeof(GC_RetCreateChar), new MessageDispatch.MsgHandler(GCRetCreateCharHandler.Execute));

		RegisterMsgHandler(typeof(GC_BianShenStatus), new MessageDispatch.MsgHandler(GCBianShenStatsHandler.Execute));
		RegisterMsgHandler(typeof(GC_RefreshSkillList), new MessageDispatch.MsgHandler(GCRefreshSkillListHandler.Execute));
		RegisterMsgHandler(typeof(GC_ChangeFaceDir), new MessageDispatch.MsgHandler(GC_Change_FaceDir_Handler.Execute));
		RegisterMsgHandler(typeof(GC_TRANSMIT), new MessageDispatch.MsgHandler(GCTransmitHandler.Execute));
		RegisterMsgHandler(typeof(GC_GodEquipStrengthen_Ret), new MessageDispatch.MsgHandler(GC_GodEquipStrengthen_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_EquipSopList), new MessageDispatch.MsgHandler(GC_EquipSopListHandler.Execute));

        RegisterMsgHandler(typeof(GC_WingPractise_Ret), new MessageDispatch.MsgHandler(GC_WingPractise_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_WingChange_Ret), new MessageDispatch.MsgHandler(GC_WingChange_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_DiamondQuickCompound_Ret), new MessageDispatch.MsgHandler(GC_DiamondQuickCompound_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_DiamondNormalCompound_Ret), new MessageDispatch.MsgHandler(GC_DiamondNormalCompound_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_MakeGodWordCharmRet), new MessageDispatch.MsgHandler(GC_MakeGodWordCharmRetHandler.Execute));

		RegisterMsgHandler(typeof(GC_ChatClickUrl_Ret), new MessageDispatch.MsgHandler(GC_ChatClickUrl_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ChatGetMsg), new MessageDispatch.MsgHandler(GC_ChatGetMsgHandler.Execute));
        RegisterMsgHandler(typeof(GC_SystemBroadcastMsg), new MessageDispatch.MsgHandler(GC_SystemBroadcastMsgHandler.Execute));
        RegisterMsgHandler(typeof(GC_SendSoundData), new MessageDispatch.MsgHandler(GC_SendSoundDataHandler.Execute));
		RegisterMsgHandler(typeof(GC_CleanChat), new MessageDispatch.MsgHandler(GC_CleanChatHandler.Execute));
		RegisterMsgHandler(typeof(GC_DiamondInlay_Ret), new MessageDispatch.MsgHandler(GC_DiamondInlay_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_DiamondTakeOff_Ret), new MessageDispatch.MsgHandler(GC_DiamondTakeOff_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_DimensionIdChange), new MessageDispatch.MsgHandler(GCDimensionIdChangeHandler.Execute));

		RegisterMsgHandler(typeof(GC_TattooLeveUp), new MessageDispatch.MsgHandler(GC_TattooLevelUpHandler.Execute));
		RegisterMsgHandler(typeof(GC_EquipExAttrSop_Ret), new MessageDispatch.MsgHandler(GC_EquipExAttrSop_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_EquipExAttrSopSave_Ret), new MessageDispatch.MsgHandler(GC_EquipExAttrSopSave_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_EquipExAttrExtend_Ret), new MessageDispatch.MsgHandler(GC_EquipExAttrExtend_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_EquipExAttrChange_Ret), new MessageDispatch.MsgHandler(GC_EquipExAttrChange_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_EquipHandMade_Ret), new MessageDispatch.MsgHandler(GC_EquipHandMade_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_MissionRoundResponse), new MessageDispatch.MsgHandler(GCMissionRoundResponseHandler.Execute));

		RegisterMsgHandler(typeof(GC_LifeSkillLearn_Ret), new MessageDispatch.MsgHandler(GC_LifeSkillLearn_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_LifeSkillMake_Ret), new MessageDispatch.MsgHandler(GC_LifeSkillMake_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_FriendOffline), new MessageDispatch.MsgHandler(GCFriendOfflineHandler.Execute));
		RegisterMsgHandler(typeof(GC_AddFriend), new MessageDispatch.MsgHandler(GCAddFriendHandler.Execute));
		RegisterMsgHandler(typeof(GC_DelFriend), new MessageDispatch.MsgHandler(GCDelFriendHandler.Execute));
		RegisterMsgHandler(typeof(GC_SyncFriends), new MessageDispatch.MsgHandler(GCSyncFriendsHandler.Execute));
		RegisterMsgHandler(typeof(GC_UpdateFriendUnit), new MessageDispatch.MsgHandler(GCUpdateFriendUnitHandler.Execute));
		RegisterMsgHandler(typeof(GC_UpdateFriendList), new MessageDispatch.MsgHandler(GCUpdateFriendListHandler.Execute));
		RegisterMsgHandler(typeof(GC_StoryEvent), new MessageDispatch.MsgHandler(GCStoryEventHandler.Execute));
		RegisterMsgHandler(typeof(GC_MoneyChange_Ret), new MessageDispatch.MsgHandler(GC_MoneyChange_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_SearchFriend_Ret), new MessageDispatch.MsgHandler(GC_SearchFriendRetHandler.Execute));
		RegisterMsgHandler(typeof(GC_SyncFriendSendItemRecord), new MessageDispatch.MsgHandler(GC_SyncFriendSendItemRecordHandler.Execute));
		RegisterMsgHandler(typeof(GC_PetAddExp_Ret), new MessageDispatch.MsgHandler(GC_PetAddExp_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_PetSetSelMountIdx_Ret), new MessageDispatch.MsgHandler(GC_PetSetSelMountIdx_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_PetGetMount), new MessageDispatch.MsgHandler(GC_PetGetMountHandler.Execute));
		RegisterMsgHandler(typeof(GC_PetRideMount_Ret), new MessageDispatch.MsgHandler(GC_PetRideMount_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_PetGetOffMount_Ret), new MessageDispatch.MsgHandler(GC_PetGetOffMount_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_OpenPetSystem), new MessageDispatch.MsgHandler(GC_OpenPetSystemHandler.Execute));
		RegisterMsgHandler(typeof(GC_LearnPetMountSkill_Ret), new MessageDispatch.MsgHandler(GC_LearnPetMountSkill_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_GetNewPetMoutSkill), new MessageDispatch.MsgHandler(GC_GetNewPetMoutSkillHandler.Execute));
		RegisterMsgHandler(typeof(GC_DelPetMount), new MessageDispatch.MsgHandler(GC_DelPetMount_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_GetAllGuildData_Ret), new MessageDispatch.MsgHandler(GC_GetAllGuildData_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_CreateGuild_Ret), new MessageDispatch.MsgHandler(GC_CreateGuild_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_SearchGuild_Ret), new MessageDispatch.MsgHandler(GC_SearchGuild_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_GetAllGuildMembersData_Ret), new MessageDispatch.MsgHandler(GC_GetAllGuildMembersData_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_Sync_GuildBaseData), new MessageDispatch.MsgHandler(GC_Sync_GuildBaseDataHandler.Execute));
		RegisterMsgHandler(typeof(GC_ApplyPlayerGuild_Ret), new MessageDispatch.MsgHandler(GC_ApplyPlayerGuild_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_QuitGuild_Ret), new MessageDispatch.MsgHandler(GC_QuitGuild_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_GetGuildInheritor_Ret), new MessageDispatch.MsgHandler(GC_GetGuildInheritor_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_QuickApplyGuild_Ret), new MessageDispatch.MsgHandler(GC_QuickApplyGuild_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_SetGuildWx_Ret), new MessageDispatch.MsgHandler(GC_SetGuildWX_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_SetGuildDesc_Ret), new MessageDispatch.MsgHandler(GC_SetGuildDesc_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_EnterGuildScene_Ret), new MessageDispatch.MsgHandler(GC_EnterGuildScene_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_GetGuildProposers_Ret), new MessageDispatch.MsgHandler(GC_GetGuildProposers_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ClearGuildProposers_Ret), new MessageDispatch.MsgHandler(GC_ClearGuildProposers_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_SetGuildAutoAccept_Ret), new MessageDispatch.MsgHandler(GC_SetGuildAutoAccept_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_GetGuildAnnouncement_Ret), new MessageDispatch.MsgHandler(GC_GetGuildAnnouncement_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ChangePositionGuild_Ret), new MessageDispatch.MsgHandler(GC_ChangePositionGuild_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_DeletePlayerGuild_Ret), new MessageDispatch.MsgHandler(GC_DeletePlayerGuild_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_AddPlayerGuild_Ret), new MessageDispatch.MsgHandler(GC_AddPlayerGuild_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_RefusePlayerGuild_Ret), new MessageDispatch.MsgHandler(GC_RefusePlayerGuild_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_DisbandGuild_Ret), new MessageDispatch.MsgHandler(GC_DisbandGuild_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_OpenTemporaryIncantationUI_Ret), new MessageDispatch.MsgHandler(GC_OpenTemporaryIncantationUI_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_TemporaryIncantationDonation_Ret), new MessageDispatch.MsgHandler(GC_TemporaryIncantationDonation_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_TemporaryIncantation_Ret), new MessageDispatch.MsgHandler(GC_TemporaryIncantation_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_OpenTemporaryIncantationrecord_Ret), new MessageDispatch.MsgHandler(GC_OpenTemporaryIncantationrecord_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_GetDividend_Ret), new MessageDispatch.MsgHandler(GC_GetDividend_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_UpgradePlayerFormation_Ret), new MessageDispatch.MsgHandler(GC_UpgradePlayerFormation_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_UpgradeGuild_Ret), new MessageDispatch.MsgHandler(GC_UpgradeGuild_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_InvitePlayerGuild_Ret), new MessageDispatch.MsgHandler(GC_InvitePlayerGuild_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_InviteGuildToPlayer_Ret), new MessageDispatch.MsgHandler(GC_InviteGuildToPlayer_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_SendGuildDinnerQuestion), new MessageDispatch.MsgHandler(GC_SendGuildDinnerQuestionHandler.Execute));
		RegisterMsgHandler(typeof(GC_AnswerGuildDinnerQuestion_Ret), new MessageDispatch.MsgHandler(GC_AnswerGuildDinnerQuestion_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_GetGuildBossData_Ret), new MessageDispatch.MsgHandler(GC_GetGuildBossData_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_DonateGuildBossItem_Ret), new MessageDispatch.MsgHandler(GC_DonateGuildBossItem_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_StartGuildBoss_Ret), new MessageDispatch.MsgHandler(GC_StartGuildBoss_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_GuildBossStart), new MessageDispatch.MsgHandler(GC_GuildBossStart_Handler.Execute));
		RegisterMsgHandler(typeof(GC_GuildDinnerEnroll_Ret), new MessageDispatch.MsgHandler(GC_DonateGuildFood_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_GuildDinnerEnroll_Ret), new MessageDispatch.MsgHandler(GC_GuildDinnerEnroll_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ClickGuildDinnerUrl_Ret), new MessageDispatch.MsgHandler(GC_ClickGuildDinnerUrl_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_AgreeInviteGuild_Ret), new MessageDispatch.MsgHandler(GC_AgreeInviteGuild_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_AgreeInviteGuildToPlayer_Ret), new MessageDispatch.MsgHandler(GC_AgreeInviteGuildToPlayer_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_GetNewBaseAttr_Ret), new MessageDispatch.MsgHandler(GC_GetNewBaseAttr_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_GetGuildLuckyPacket_Ret), new MessageDispatch.MsgHandler(GC_GetGuildLuckyPacket_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_GetGlobalLuckyPacket_Ret), new MessageDispatch.MsgHandler(GC_GetGlobalLuckyPacket_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_SendVipGuildLuckyPacket_Ret), new MessageDispatch.MsgHandler(GC_SendVipGuildLuckyPacket_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_SendSystemGuildLuckyPacket_Ret), new MessageDispatch.MsgHandler(GC_SendSystemGuildLuckyPacket_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_OpGuildLuckyPacket_Ret), new MessageDispatch.MsgHandler(GC_OpGuildLuckyPacket_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_SetGuildName_Ret), new MessageDispatch.MsgHandler(GC_SetGuildName_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_AddGuild), new MessageDispatch.MsgHandler(GC_AddGuild_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_Sync_MailData), new MessageDispatch.MsgHandler(GC_Sync_MailDataHandler.Execute));
		RegisterMsgHandler(typeof(GC_NewMailNotify), new MessageDispatch.MsgHandler(GC_NewMailNotifyHandler.Execute));
		RegisterMsgHandler(typeof(GC_GetMailAttachment_Ret), new MessageDispatch.MsgHandler(GC_GetMailAttachment_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_LeaveForMailNpc_Ret), new MessageDispatch.MsgHandler(GC_LeaveForMailNpc_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_AuctionStall_Ret), new MessageDispatch.MsgHandler(GC_AuctionStall_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_AuctionCaredItemGuids), new MessageDispatch.MsgHandler(GC_AuctionCaredItemGuidsHandler.Execute));
		RegisterMsgHandler(typeof(GC_GetAuctionCaredItems_Ret), new MessageDispatch.MsgHandler(GC_GetAuctionCaredItems_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_SearchAuctionItem_Ret), new MessageDispatch.MsgHandler(GC_SearchAuctionItem_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_GetAuctionItemPrice_Ret), new MessageDispatch.MsgHandler(GC_GetAuctionItemPrice_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_AuctionDealRecord_Ret), new MessageDispatch.MsgHandler(GC_AuctionDealRecord_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_AfterBuy), new MessageDispatch.MsgHandler(GC_AfterBuy_Handler.Execute));
		RegisterMsgHandler(typeof(GC_SyncAuctionCheckTimeData), new MessageDispatch.MsgHandler(GC_SyncAuctionCheckTimeData_Handler.Execute));

		RegisterMsgHandler(typeof(GC_SelectStarSkyIndex_Ret), new MessageDispatch.MsgHandler(GC_SelectStarSkyIndex_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_EnemyChanged), new MessageDispatch.MsgHandler(GC_EnemyChanged_Handler.Execute));

		RegisterMsgHandler(typeof(GC_RetAchievement), new MessageDispatch.MsgHandler(GC_RetAchievement_Handler.Execute));
		RegisterMsgHandler(typeof(GC_NewAchievement), new MessageDispatch.MsgHandler(GC_NewAchievement_Handler.Execute));
		RegisterMsgHandler(typeof(GC_RetAchievementAward), new MessageDispatch.MsgHandler(GC_RetAchievementAward_Handler.Execute));

		RegisterMsgHandler(typeof(GC_JoinTeam), new MessageDispatch.MsgHandler(GC_JoinTeamHandler.Execute));
		// The method here is named Execuet; an entry needs only a static method that matches
		// MsgHandler, whatever it is called. The GC_SyncChangeJob8Data_Ret entry uses Excute the
		// same way.
		RegisterMsgHandler(typeof(GC_QuitTeam), new MessageDispatch.MsgHandler(GC_QuitTeamHandler.Execuet));
		RegisterMsgHandler(typeof(GC_DismissTeam), new MessageDispatch.MsgHandler(GC_DismissTeamHandler.Execute));
		RegisterMsgHandler(typeof(GC_TeamApplicant), new MessageDispatch.MsgHandler(GC_TeamApplicantHandler.Execute));
		RegisterMsgHandler(typeof(GC_AddTeamMember), new MessageDispatch.MsgHandler(GC_AddTeamMemberHandler.Execute));
		RegisterMsgHandler(typeof(GC_TeamInvite), new MessageDispatch.MsgHandler(GC_TeamInviteHandler.Execute));
		RegisterMsgHandler(typeof(GC_LeaderChange), new MessageDispatch.MsgHandler(GC_LeaderChangeHandler.Execute));
		RegisterMsgHandler(typeof(GC_MemberPosChange), new MessageDispatch.MsgHandler(GC_MemberPosChangeHandler.Execute));
		RegisterMsgHandler(typeof(GC_UserBecomeLeader), new MessageDispatch.MsgHandler(GC_UserBecomeLeaderHandler.Execute));
		RegisterMsgHandler(typeof(GC_LearnNewZhenFa_Ret), new MessageDispatch.MsgHandler(GC_LearnNewZhenFa_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ImproveZhenFa_Ret), new MessageDispatch.MsgHandler(GC_ImproveZhenFa_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ChangeZhenFa_Ret), new MessageDispatch.MsgHandler(GC_ChangeZhenFa_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_UpdateTeamMemInfo), new MessageDispatch.MsgHandler(GC_UpdateTeamMemInfoHandler.Execute));
		RegisterMsgHandler(typeof(GC_RequestTeamPlatformData_Ret), new MessageDispatch.MsgHandler(GC_RequestTeamPlatformData_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_RequestTeamCountInfo_Ret), new MessageDispatch.MsgHandler(GC_RequestTeamCountInfo_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ChangeTeamTarget_Ret), new MessageDispatch.MsgHandler(GC_ChangeTeamTarget_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_TeamResult), new MessageDispatch.MsgHandler(GC_TeamResultHandler.Execute));

		//组队共舟
		RegisterMsgHandler(typeof(GC_SelectTeamShip_Ret), new MessageDispatch.MsgHandler(GC_SelectTeamShip_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_GetTeamShip), new MessageDispatch.MsgHandler(GC_GetTeamShipHandler.Execute));
        RegisterMsgHandler(typeof(GC_AskBoardTeamShip), new MessageDispatch.MsgHandler(GC_AskBoardTeamShipHandler.Execute));
        RegisterMsgHandler(typeof(GC_BoardTeamShip_Ret), new MessageDispatch.MsgHandler(GC_BoardTeamShip_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_GetOffTeamShip), new MessageDispatch.MsgHandler(GC_GetOffTeamShipHandler.Execute));
        RegisterMsgHandler(typeof(GC_GetOffTeamShipFly), new MessageDispatch.MsgHandler(GC_GetOffTeamShipFlyHandler.Execute));
        RegisterMsgHandler(typeof(GC_TeamShipFly), new MessageDispatch.MsgHandler(GC_TeamShipFlyHandler.Execute));

        //称号
        RegisterMsgHandler(typeof(GC_RetTitle), new MessageDispatch.MsgHandler(GC_RetTitle_Handler.Execute));
		RegisterMsgHandler(typeof(GC_NewTitle), new MessageDispatch.MsgHandler(GC_NewTitle_Handler.Execute));
		RegisterMsgHandler(typeof(GC_RetChangeTitle), new MessageDispatch.MsgHandler(GC_RetChangeTitle_Handler.Execute));
		RegisterMsgHandler(typeof(GC_TeamFollow_Ret), new MessageDispatch.MsgHandler(GC_TeamFollow_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_UserAutoMatch_Ret), new MessageDispatch.MsgHandler(GC_UserAutoMatch_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_RetTowerData), new MessageDispatch.MsgHandler(GC_RetTowerData_Handler.Execute));

		RegisterMsgHandler(typeof(GC_CopySceneEnd), new MessageDispatch.MsgHandler(GCCopySceneEndHandler.Execute));
		RegisterMsgHandler(typeof(GC_CopySceneStart), new MessageDispatch.MsgHandler(GCCopySceneStartHandler.Execute));
		RegisterMsgHandler(typeof(GC_ShowCSItemBox), new MessageDispatch.MsgHandler(GCShowCSAwardBoxHandler.Execute));
		RegisterMsgHandler(typeof(GC_RetRequestCopyScene), new MessageDispatch.MsgHandler(GCRetRequestCopySceneHandler.Execute));
		RegisterMsgHandler(typeof(GC_GatherTeamMem), new MessageDispatch.MsgHandler(GCGatherTeamMemHandler.Execute));
		RegisterMsgHandler(typeof(GC_Tips), new MessageDispatch.MsgHandler(GCTipsHandler.Execute));

		RegisterMsgHandler(typeof(GC_GetCSRank), new MessageDispatch.MsgHandler(GC_GetCSRankHandler.Execute));

		RegisterMsgHandler(typeof(GC_EquipSetStoneRet), new MessageDispatch.MsgHandler(GC_EquipSetStoneRetHandler.Execute));

		RegisterMsgHandler(typeof(GC_UpdateEquip), new MessageDispatch.MsgHandler(GC_UpdateEquipHandler.Execute));

		RegisterMsgHandler(typeof(GC_RefreshSkillAddtion), new MessageDispatch.MsgHandler(GC_RefreshSkillAddtionHandler.Execute));
		RegisterMsgHandler(typeof(GC_UpdatePoses), new MessageDispatch.MsgHandler(GC_UpdatePosesHandler.Execute));
		RegisterMsgHandler(typeof(GC_WorldTrans), new MessageDispatch.MsgHandler(GCWorldTransHandler.Execute));
		RegisterMsgHandler(typeof(GC_RetTeamerPosits), new MessageDispatch.MsgHandler(GC_RetTeamerPosits_Handler.Execute));

		RegisterMsgHandler(typeof(GC_BossCallTheRoll), new MessageDispatch.MsgHandler(GC_BossCallTheRoll_Handler.Execute));
		RegisterMsgHandler(typeof(GC_BossTip), new MessageDispatch.MsgHandler(GC_BossTip_Handler.Execute));
		RegisterMsgHandler(typeof(GC_InitWorldBossData), new MessageDispatch.MsgHandler(GC_InitWorldBossDataHandler.Execute));
        RegisterMsgHandler(typeof(GC_CSprocess), new MessageDispatch.MsgHandler(GC_CSprocess_Handler.Execute));
        RegisterMsgHandler(typeof(GC_CloseCSprocess), new MessageDispatch.MsgHandler(GC_CloseCSprocess_Handler.Execute));
		RegisterMsgHandler(typeof(GC_TimeLimitActivity_Ret), new MessageDispatch.MsgHandler(GC_TimeLimitActivity_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_TreasureMapRet), new MessageDispatch.MsgHandler(GC_TreasureMapRetHandler.Execute));


		RegisterMsgHandler(typeof(GC_AbandonMission), new MessageDispatch.MsgHandler(GC_AbandonMissionHandler.Execute));
		RegisterMsgHandler(typeof(GC_RankListRet), new MessageDispatch.MsgHandler(GC_RankListHandler.Execute));
		RegisterMsgHandler(typeof(GC_RankViewPlayerInfo), new MessageDispatch.MsgHandler(GC_RankViewPlayerInfoHandler.Execute));
		RegisterMsgHandler(typeof(GC_GetPvpRankData_Ret), new MessageDispatch.MsgHandler(GC_GetPvpRankData_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_GetPvpReward), new MessageDispatch.MsgHandler(GC_GetPvpReward_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_PvpEnroll_Ret), new MessageDispatch.MsgHandler(GC_PvpEnroll_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_PvpMatch_Ret), new MessageDispatch.MsgHandler(GC_PvpMatch_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_PvpMatchCancel_Ret), new MessageDispatch.MsgHandler(GC_PvpMatchCancel_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_PvpBattleResult), new MessageDispatch.MsgHandler(GC_PvpBattleResultHandler.Execute));
		RegisterMsgHandler(typeof(GC_PvpChatMessage), new MessageDispatch.MsgHandler(GC_PvpChatMessageHandler.Execute));
		RegisterMsgHandler(typeof(GC_Sync_PvpMatchState), new MessageDispatch.MsgHandler(GC_Sync_PvpMatchState_Handler.Execute));
		RegisterMsgHandler(typeof(GC_PvpEnd), new MessageDispatch.MsgHandler(GC_PvpEnd_Handler.Execute));
		RegisterMsgHandler(typeof(GC_LuanZhanEnd), new MessageDispatch.MsgHandler(GC_LuanZhanEnd_Handler.Execute));
		RegisterMsgHandler(typeof(GC_ShowAlertTip), new MessageDispatch.MsgHandler(GC_ShowAlertTip_Handler.Execute));

		RegisterMsgHandler(typeof(GC_ShowPuzzleNext), new MessageDispatch.MsgHandler(GC_ShowPuzzleNextHandler.Execute));
		RegisterMsgHandler(typeof(GC_ShowPuzzleEnd), new MessageDispatch.MsgHandler(GC_ShowPuzzleEndHandler.Execute));


		RegisterMsgHandler(typeof(Msg_Lua), new MessageDispatch.MsgHandler(Msg_LuaHandler.Execute));

		RegisterMsgHandler(typeof(GC_LOGIN_RET), new MessageDispatch.MsgHandler(GCLoginRetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ResetCamera), new MessageDispatch.MsgHandler(GC_ResetCamera_Handler.Execute));
		RegisterMsgHandler(typeof(GC_LOGIN_QUEUE_STATUS), new MessageDispatch.MsgHandler(GCLoginQueueStatusHandler.Execute));

		RegisterMsgHandler(typeof(GC_ZhuQueTeamInfo), new MessageDispatch.MsgHandler(GC_ZhuQueTeamInfoHandler.Execute));

		RegisterMsgHandler(typeof(GC_AddTmpSkill), new MessageDispatch.MsgHandler(GC_AddTmpSkillHandler.Execute));
		RegisterMsgHandler(typeof(GC_DeleteTmpSkill), new MessageDispatch.MsgHandler(GC_DeleteTmpSkillHandler.Execute));

		RegisterMsgHandler(typeof(GC_ActiveRewardJudge), new MessageDispatch.MsgHandler(GC_ActiveRewardJudgeHandler.Execute));


		RegisterMsgHandler(typeof(GC_BloodDecompose_Ret), new MessageDispatch.MsgHandler(GC_BloodDecompose_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_BloodMis_Ret), new MessageDispatch.MsgHandler(GC_BloodMis_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_ChangePkModel), new MessageDispatch.MsgHandler(GC_ChangePkModelHandler.Execute));
		RegisterMsgHandler(typeof(GC_ReconnectWithSession_Ret), new MessageDispatch.MsgHandler(GC_ReconnectWithSession_Ret_handler.Execute));
		RegisterMsgHandler(typeof(GC_SyncStorySceneData), new MessageDispatch.MsgHandler(GC_SyncStorySceneData_Handler.Execute));
		RegisterMsgHandler(typeof(GC_SyncFunctionOpen), new MessageDispatch.MsgHandler(GC_SyncFunctionOpen_Handler.Execute));

		RegisterMsgHandler(typeof(GC_CreateOrder_Ret), new MessageDispatch.MsgHandler(GC_CreateOrder_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_BillingCallback_Ret), new MessageDispatch.MsgHandler(GC_BillingCallback_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_UpdateAvatarUnit), new MessageDispatch.MsgHandler(GC_UpdateAvatarUnitHandler.Execute));
		RegisterMsgHandler(typeof(GC_DelAvatarUnit), new MessageDispatch.MsgHandler(GC_DelAvatarUnitHandler.Execute));
		RegisterMsgHandler(typeof(GC_SetAvatar_Ret), new MessageDispatch.MsgHandler(GC_SetAvatar_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_UnEquipAvater_Ret), new MessageDispatch.MsgHandler(GC_UnEquipAvater_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_TellAutoCombat), new MessageDispatch.MsgHandler(GC_TellAutoCombat_Handler.Execute));


		RegisterMsgHandler(typeof(GC_GuildBattlePoint), new MessageDispatch.MsgHandler(GC_GuildBattlePointHandler.Execute));
		RegisterMsgHandler(typeof(GC_AvatarAddExp), new MessageDispatch.MsgHandler(GC_AvatarAddExpHandler.Execute));
		RegisterMsgHandler(typeof(GC_FittingLevelUp_Ret), new MessageDispatch.MsgHandler(GC_FittingLevelUp_RetHandler.Execute));

        RegisterMsgHandler(typeof(GC_UnlockPetMount_Ret), new MessageDispatch.MsgHandler(GC_UnlockPetMount_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_OpenServerBox_Ret), new MessageDispatch.MsgHandler(GC_OpenServerBox_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_TellAutoSearch), new MessageDispatch.MsgHandler(GC_TellAutoSearchHandler.Execute));
		RegisterMsgHandler(typeof(GC_ReLiveByChangeScene), new MessageDispatch.MsgHandler(GC_ReLiveByChangeScene_Handler.Execute));
		RegisterMsgHandler(typeof(GC_Player_ReLive), new MessageDispatch.MsgHandler(GC_Player_Relive_Handler.Execute));

		RegisterMsgHandler(typeof(GC_GuildBattleFlagChange), new MessageDispatch.MsgHandler(GC_GuildBattleFlagChangeHandler.Execute));
		RegisterMsgHandler(typeof(GC_GuildBattleEnd), new MessageDispatch.MsgHandler(GC_GuildBattleEndHandler.Execute));
		RegisterMsgHandler(typeof(GC_GuildBattleInfo), new MessageDispatch.MsgHandler(GC_GuildBattleInfoHandler.Execute));
		RegisterMsgHandler(typeof(GC_GuildDefenceBattleEnd), new MessageDispatch.MsgHandler(GC_GuildDefenceBattleEndHandler.Execute));
		RegisterMsgHandler(typeof(GC_GuildDefenceState), new MessageDispatch.MsgHandler(GC_GuildDefenceStateHandler.Execute));
		RegisterMsgHandler(typeof(GC_GuildGasRefiningState), new MessageDispatch.MsgHandler(GC_GuildGasRefiningStateHandler.Execute));
		RegisterMsgHandler(typeof(GC_RefreshGuideCollection), new MessageDispatch.MsgHandler(GC_RefreshGuideCollectionHandler.Execute));
		RegisterMsgHandler(typeof(GC_GuideCollection), new MessageDispatch.MsgHandler(GC_GuideCollectionHandler.Execute));
		RegisterMsgHandler(typeof(GC_GuideCollectionRanking), new MessageDispatch.MsgHandler(GC_GuideCollectionRankingHandler.Execute));

		RegisterMsgHandler(typeof(GC_RequestGuildBlessInfo), new MessageDispatch.MsgHandler(GC_RequestGuildBlessInfoHandler.Execute));
		RegisterMsgHandler(typeof(GC_RequestChampionReward), new MessageDispatch.MsgHandler(GC_RequestChampionRewardHandler.Execute));
		RegisterMsgHandler(typeof(GC_AssignGuildBattleReward_Ret), new MessageDispatch.MsgHandler(GC_AssignGuildBattleReward_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_UpdateWingUnit), new MessageDispatch.MsgHandler(GC_UpdateWingUnitHandler.Execute));
		RegisterMsgHandler(typeof(GC_DelWingUnit), new MessageDispatch.MsgHandler(GC_DelWingUnitHandler.Execute));


		RegisterMsgHandler(typeof(GC_SkillProgressBarFinish), new MessageDispatch.MsgHandler(GC_ProgressbarFinishHandler.Execute));

		RegisterMsgHandler(typeof(GC_FlyStateResult), new MessageDispatch.MsgHandler(GC_FlyStateResultHandler.Execute));
		RegisterMsgHandler(typeof(GC_SelectAvatar), new MessageDispatch.MsgHandler(GC_SelectAvatarHandler.Execute));
		RegisterMsgHandler(typeof(GC_MonsterPlayAnima), new MessageDispatch.MsgHandler(GC_MonsterPlayAnimaHandler.Execute));
		RegisterMsgHandler(typeof(GC_ShowConfirmUI), new MessageDispatch.MsgHandler(GCShowConfirmUIHandler.Execute));
		RegisterMsgHandler(typeof(GC_CopySceneFinish), new MessageDispatch.MsgHandler(GC_CopySceneFinish_Handler.Execute));
        RegisterMsgHandler(typeof(GC_RemoveCDTime), new MessageDispatch.MsgHandler(GC_RemoveCDTimeHandler.Execute));
		RegisterMsgHandler(typeof(GC_ResetFlyState), new MessageDispatch.MsgHandler(GC_ResetFlyStateHandler.Execute));

        RegisterMsgHandler(typeof(GC_AddWarehouseItem), new MessageDispatch.MsgHandler(GC_AddWarehouseItemHandler.Execute));
		RegisterMsgHandler(typeof(GC_DeleteWarehouseItem), new MessageDispatch.MsgHandler(GC_DeleteWarehouseItemHandler.Execute));
		RegisterMsgHandler(typeof(GC_TowerFirstTimeReward_Ret), new MessageDispatch.MsgHandler(GC_TowerFirstTimeReward_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_StopProgressSkill), new MessageDispatch.MsgHandler(GC_StopProgressSkillHandler.Execute));
		RegisterMsgHandler(typeof(GC_MoneyLimitMsg), new MessageDispatch.MsgHandler(GC_MonetLimitMsgHandler.Execute));
		RegisterMsgHandler(typeof(GC_OpenCSItemBox_Ret), new MessageDispatch.MsgHandler(GC_OpenCSItemBox_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_BuyCardPacket_Ret), new MessageDispatch.MsgHandler(GC_BuyCardPacket_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_StrengthenEquipQH_Ret), new MessageDispatch.MsgHandler(GCStrengthenEquipQH.Execute));
		
		RegisterMsgHandler(typeof(GC_EquipPartZhuHun_Ret), new MessageDispatch.MsgHandler(GC_EquipPartZhuHun_Ret_Handler.Execute));

		RegisterMsgHandler(typeof(GC_XianYuZhiYiUnlockOrLevel), new MessageDispatch.MsgHandler(GC_XianYuZhiYiUnlockOrLevel_Handler.Execute));
		RegisterMsgHandler(typeof(GC_DecomposeXianYuZhiYi), new MessageDispatch.MsgHandler(GC_DecomposeXianYuZhiYi_Handler.Execute));
		RegisterMsgHandler(typeof(GC_FunctionPerpare_Ret), new MessageDispatch.MsgHandler(GC_FunctionPerpare_Ret_Handler.Execute));

		RegisterMsgHandler(typeof(GC_OnDebuff), new MessageDispatch.MsgHandler(GC_OnDebuffHandler.Execute));
		RegisterMsgHandler(typeof(GC_RefreshAllBuff), new MessageDispatch.MsgHandler(GC_RefreshAllBuffHandler.Execute));
		RegisterMsgHandler(typeof(GC_SyncTeamInfo), new MessageDispatch.MsgHandler(GC_SyncTeamInfoHandler.Execute));
		RegisterMsgHandler(typeof(GC_ReconnectSyncData), new MessageDispatch.MsgHandler(GC_ReconnectSyncDataHandler.Execute));
        RegisterMsgHandler(typeof(GC_RequestMarry_Ask), new MessageDispatch.MsgHandler(GC_RequestMarryHandler.Execute));

        RegisterMsgHandler(typeof(GC_InitMyHunLiId), new MessageDispatch.MsgHandler(GC_InitMyHunLiIdHandler.Execute));
        RegisterMsgHandler(typeof(GC_RequestDivorce_Ask), new MessageDispatch.MsgHandler(GC_RequestDivorceHandler.Execute));
        RegisterMsgHandler(typeof(GC_ChangeMarryScene_Ret), new MessageDispatch.MsgHandler(GC_ChangeMarryScene_RetHandler.Execute));

        RegisterMsgHandler(typeof(GC_CreateMarryWuNv_Ret), new MessageDispatch.MsgHandler(GC_CreateMarryWuNv_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_UpdateMarrySceneValue), new MessageDispatch.MsgHandler(GC_UpdateMarrySceneValueHandler.Execute));
        RegisterMsgHandler(typeof(GC_RequestDivorce_Ret), new MessageDispatch.MsgHandler(GC_RequestDivorce_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_MarrySuccess), new MessageDispatch.MsgHandler(GC_MarrySuccessHandler.Execute));

        RegisterMsgHandler(typeof(GC_MarryBroadCast), new MessageDispatch.MsgHandler(GC_MarryBroadCastHandler.Execute));
        RegisterMsgHandler(typeof(GC_DivorceSuccess), new MessageDispatch.MsgHandler(GC_DivorceSuccessHandlere.Execute));
        RegisterMsgHandler(typeof(GC_MyMarry_Ret), new MessageDispatch.MsgHandler(GC_MyMarry_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_RequestMarry_Ret), new MessageDispatch.MsgHandler(GC_RequestMarry_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_OrderWedding_Ret), new MessageDispatch.MsgHandler(GC_OrderWedding_RetHandler.Execute));

        RegisterMsgHandler(typeof(GC_ApplyJoinHunLi_Ret), new MessageDispatch.MsgHandler(GC_ApplyJoinHunLi_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_InviteGuest_Ret), new MessageDispatch.MsgHandler(GC_InviteGuest_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_AddWeddingMaxNum_Ret), new MessageDispatch.MsgHandler(GC_AddWeddingMaxNum_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_UpdateYuYueList_Ret), new MessageDispatch.MsgHandler(GC_UpdateYuYueList_RetHandler.Execute));

        RegisterMsgHandler(typeof(GC_HunLiInfo), new MessageDispatch.MsgHandler(GC_HunLiInfoHandler.Execute));
        RegisterMsgHandler(typeof(GC_UpdateMarryBinKeInfo), new MessageDispatch.MsgHandler(GC_UpdateMarryBinKeInfoHandler.Execute));
        RegisterMsgHandler(typeof(GC_BaiTang_Ask), new MessageDispatch.MsgHandler(GC_BaiTang_AskHandler.Execute));
        RegisterMsgHandler(typeof(GC_OpenYaoQingBinKePanel_Ret), new MessageDispatch.MsgHandler(GC_OpenYaoQingBinKePanel_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_UpdateMarryXiTangTime), new MessageDispatch.MsgHandler(GC_UpdateMarryXiTangTimeHandler.Execute));

        RegisterMsgHandler(typeof(GC_UpdateMarryBaiTang), new MessageDispatch.MsgHandler(GC_UpdateMarryBaiTangHandler.Execute));
        RegisterMsgHandler(typeof(GC_BuyOrSignMarryGift_Ret), new MessageDispatch.MsgHandler(GC_BuyOrSignMarryGift_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_AskForMarryGift), new MessageDispatch.MsgHandler(GC_AskForMarryGift_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_MarryXinWuLevelUp_Ret), new MessageDispatch.MsgHandler(GC_MarryXinWuLevelUp_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_ChooseListQingYuan), new MessageDispatch.MsgHandler(GC_ChooseListQingYuan_Handler.Execute));

        RegisterMsgHandler(typeof(GC_BuyMarryShop), new MessageDispatch.MsgHandler(GC_BuyMarryShop_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_MarryShopData), new MessageDispatch.MsgHandler(GC_MarryShopData_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_MarryMissionData), new MessageDispatch.MsgHandler(GC_MarryMissionData_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_ReceiveMarryReward), new MessageDispatch.MsgHandler(GC_ReceiveMarryReward_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_ServerConfig), new MessageDispatch.MsgHandler(GCServerConfigHandler.Execute));


		//烟雨江湖
		RegisterMsgHandler(typeof(GC_SynActivityQuestionData), new MessageDispatch.MsgHandler(GC_SynActivityQuestionDataHandler.Execute));
		RegisterMsgHandler(typeof(GC_ShowQuestionUI), new MessageDispatch.MsgHandler(GC_ShowQuestionUIHandler.Execute));
		RegisterMsgHandler(typeof(GC_AnswerQuestion_Ret), new MessageDispatch.MsgHandler(GC_AnswerQuestion_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ActivityQuestionEnd), new MessageDispatch.MsgHandler(GC_ActivityQuestionEndHandler.Execute));
		RegisterMsgHandler(typeof(GC_SynAnswerInfoToAlluser), new MessageDispatch.MsgHandler(GC_SynAnswerInfoToAlluserHandler.Execute));

		RegisterMsgHandler(typeof(GC_GetSameSceneUserInfo), new MessageDispatch.MsgHandler(GC_GetSameSceneUserInfoHandler.Execute));
		RegisterMsgHandler(typeof(GC_MemberUrgeTeamLeader), new MessageDispatch.MsgHandler(GC_MemberUrgeTeamLeaderHandler.Execute));
		RegisterMsgHandler(typeof(GC_wish_ret), new MessageDispatch.MsgHandler(GC_wish_retHandler.Execute));

		RegisterMsgHandler(typeof(GC_UseFlyShoe_Ret), new MessageDispatch.MsgHandler(GC_UseFlyShoe_RetHandler.Execute));

        RegisterMsgHandler(typeof(GC_MemoryChallenge_Ret), new MessageDispatch.MsgHandler(GC_MemoryChallenge_Ret_Handler.Execute));

		RegisterMsgHandler(typeof(GC_YingYanLevelStart_Ret), new MessageDispatch.MsgHandler(GC_YingYanLevelStart_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_YingYanLevelEnd_Ret), new MessageDispatch.MsgHandler(GC_YingYanLevelEnd_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_YingYanGetReward_Ret), new MessageDispatch.MsgHandler(GC_YingYanGetReward_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_YingYanTimeOut), new MessageDispatch.MsgHandler(GC_YingYanTimeOutHandler.Execute));
		RegisterMsgHandler(typeof(GC_YingYanPickPig_Ret), new MessageDispatch.MsgHandler(GC_YingYanPickPig_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_MopUpCopyScene_Ret), new MessageDispatch.MsgHandler(GC_MopUpCopyScene_Ret_Handler.Execute));
        RegisterMsgHandler(typeof(GC_BuyCopySceneCount_Ret), new MessageDispatch.MsgHandler(GC_BuyCopySceneCout_Ret_Handler.Execute));
        
        RegisterMsgHandler(typeof(GC_AddPetSoulStone_Ret), new MessageDispatch.MsgHandler(GC_AddPetSoulStone_RetHandler.Execute));
        
        RegisterMsgHandler(typeof(GC_DiamondLevelUp_Ret), new MessageDispatch.MsgHandler(GC_DiamondLevelUp_RetHandler.Execute));

        RegisterMsgHandler(typeof(GC_OpenGuildWarehouse_Ret), new MessageDispatch.MsgHandler(GC_OpenGuildWarehouseHandler.Execute));
		RegisterMsgHandler(typeof(GC_GuildWarehouseOnLogin), new MessageDispatch.MsgHandler(GC_GuildWarehouseOnLoginHandler.Execute));
		RegisterMsgHandler(typeof(GC_DonationToGuildWarehouse_Ret), new MessageDispatch.MsgHandler(GC_DonationToGuildWarehouseHandler.Execute));
		RegisterMsgHandler(typeof(GC_CleanUpGuildWarehouse_Ret), new MessageDispatch.MsgHandler(GC_CleanUpGuildWarehouseHandler.Execute));
		RegisterMsgHandler(typeof(GC_ExchangeItemFromGuildWarehouse_Ret), new MessageDispatch.MsgHandler(GC_ExchangeItemFromGuildWarehouseHandler.Execute));
		RegisterMsgHandler(typeof(GC_OfflineReward), new MessageDispatch.MsgHandler(GC_OfflineRewardHandler.Execute));

		//神秘宝图
		RegisterMsgHandler(typeof(GC_ExchangeTreasure_Ret), new MessageDispatch.MsgHandler(GC_ExchangeTreasure_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_DoubleTreasure_Ret), new MessageDispatch.MsgHandler(GC_DoubleTreasure_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_AddNewPassiveSkill), new MessageDispatch.MsgHandler(GC_AddNewPassiveSkillHandler.Execute));

		RegisterMsgHandler(typeof(GC_WorldBossDie), new MessageDispatch.MsgHandler(GC_WorldBossDieHalder.Execute));
		//墨香崖boos击杀
		RegisterMsgHandler(typeof(GC_MoXiangYaBossDie), new MessageDispatch.MsgHandler(GC_MoXiangYaPersonBossDieHalders.Execute));
		// 切换全局世界BOSS
		RegisterMsgHandler(typeof(GC_GoToWolrdBoss), new MessageDispatch.MsgHandler(GC_GoToWolrdBossHandler.Execute));
		RegisterMsgHandler(typeof(GC_AttentionWorldBoss_Ret), new MessageDispatch.MsgHandler(GC_AttentionWorldBoss_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_WorldBossDamageList), new MessageDispatch.MsgHandler(GC_WorldBossDamageListHandler.Execute));
		RegisterMsgHandler(typeof(GC_WorldBossRefresh), new MessageDispatch.MsgHandler(GC_WorldBossRefreshHandler.Execute));
		RegisterMsgHandler(typeof(GC_WanMoDaoBossRefresh), new MessageDispatch.MsgHandler(GC_WanMoDaoBossRefresh_Handler.Execute));
		RegisterMsgHandler(typeof(GC_WanMoMiJingRefresh), new MessageDispatch.MsgHandler(GC_WanMoMiJingRefreshHandler.Execute));
        RegisterMsgHandler(typeof(GC_GoToPosition), new MessageDispatch.MsgHandler(GC_GoToPosition_Handler.Execute));
		RegisterMsgHandler(typeof(GC_GuildZhaoJi_Ret), new MessageDispatch.MsgHandler(GC_GuildZhaoJi_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_StartArtifactCopyScene), new MessageDispatch.MsgHandler(GC_StartArtifactCopySceneHandler.Execute));
		RegisterMsgHandler(typeof(GC_ArtifactCopySceneEnd), new MessageDispatch.MsgHandler(GC_ArtifactCopySceneEndHandler.Execute));

		//全局等级排行活动-镇派神兽排行
		RegisterMsgHandler(typeof(GC_SynCsData_Ask), new MessageDispatch.MsgHandler(GC_SynCsData_AskHandler.Execute));
		RegisterMsgHandler(typeof(GC_EquipTunShi_Ret), new MessageDispatch.MsgHandler(GC_EquipTunShi_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_EquipTunSHiByGuaJi_Ret), new MessageDispatch.MsgHandler(GC_EquipTunSHiByGuaJi_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_UpdateDropItem), new MessageDispatch.MsgHandler(GC_UpdateDropItemHandler.Execute));
		RegisterMsgHandler(typeof(GC_OpenEquipXiLian_Ret), new MessageDispatch.MsgHandler(GC_OpenEquipXiLianHandler.Execute));
		RegisterMsgHandler(typeof(GC_XiLianAttr_Ret), new MessageDispatch.MsgHandler(GC_XiLianAttrHandler.Execute));
		RegisterMsgHandler(typeof(GC_OpenXiLianAttr_Ret), new MessageDispatch.MsgHandler(GC_OpenXiLianAttrHandler.Execute));
		RegisterMsgHandler(typeof(GC_LevelUpGodEnginery_Ret), new MessageDispatch.MsgHandler(GC_LevelUpGodEngineryHandler.Execute));

		// 经验副本-伏魔塔地区全球等级排行
		RegisterMsgHandler(typeof(GC_SyncExpCSData), new MessageDispatch.MsgHandler(GC_SyncExpCSDataHandler.Execute));
		RegisterMsgHandler(typeof(GC_ExpEncourage_Ret), new MessageDispatch.MsgHandler(GC_ExpEncourage_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ExpPotion_Ret), new MessageDispatch.MsgHandler(GC_ExpPotion_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ExpShouHu_Ret), new MessageDispatch.MsgHandler(GC_ExpShouHu_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ExpCSUI), new MessageDispatch.MsgHandler(GC_ExpCSUIHandler.Execute));

		// 十二星殿全局排行
		RegisterMsgHandler(typeof(GC_SyncBrawlCSData), new MessageDispatch.MsgHandler(GC_SyncBrawlCSDataHandler.Execute));
		RegisterMsgHandler(typeof(GC_BrawlCSUI), new MessageDispatch.MsgHandler(GC_BrawlCSUIHandler.Execute));
		RegisterMsgHandler(typeof(GC_GetBrawlReward_Ret), new MessageDispatch.MsgHandler(GC_GetBrawlReward_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_TianDaoShengYuanRank), new MessageDispatch.MsgHandler(GC_TianDaoShengYuanRank_Handler.Execute));
		RegisterMsgHandler(typeof(GC_GuaJiSet_Ret), new MessageDispatch.MsgHandler(GC_GuaJiSet_Ret_Handler.Execute));

		RegisterMsgHandler(typeof(GC_ActiveChangeJob), new MessageDispatch.MsgHandler(GC_ActiveChangeJobHandler.Execute));

        RegisterMsgHandler(typeof(GC_CSShopExchange_Ret), new MessageDispatch.MsgHandler(GC_CSShopExchange_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_NewCompound_Ret), new MessageDispatch.MsgHandler(GC_NewCompound_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_UpdateItem_Ret), new MessageDispatch.MsgHandler(GC_UpdateItem_Ret_Handler.Execute));

		//神器装泽阁-寻宝阁
		RegisterMsgHandler(typeof(GC_OpenTreasureWarehouse_Ret), new MessageDispatch.MsgHandler(GC_OpenTreasureWarehouseHandler.Execute));
		RegisterMsgHandler(typeof(GC_TreasureItem_Ret), new MessageDispatch.MsgHandler(GC_TreasureItemHandler.Execute));
		RegisterMsgHandler(typeof(GC_OpenTreasureItemPanel_Ret), new MessageDispatch.MsgHandler(GC_OpenTreasureItemPanelHandler.Execute));
		RegisterMsgHandler(typeof(GC_OpenTreasureShopPanel_Ret), new MessageDispatch.MsgHandler(GC_OpenTreasureShopPanelHandler.Execute));

		RegisterMsgHandler(typeof(GC_ClearCopySceneCD_Ret), new MessageDispatch.MsgHandler(GC_ClearCopySceneCD_Ret_Handler.Execute));

		RegisterMsgHandler(typeof(GC_MoNengFeiXuState), new MessageDispatch.MsgHandler(GC_MoNengFeiXuStateHandler.Execute));
		RegisterMsgHandler(typeof(GC_MoNengFeiXuEnd), new MessageDispatch.MsgHandler(GC_MoNengFeiXuEndHandler.Execute));

		// 真气系统
        RegisterMsgHandler(typeof(GC_EquipRune_Ret), new MessageDispatch.MsgHandler(GC_EquipRune_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_DecomposeRune_Ret), new MessageDispatch.MsgHandler(GC_DecomposeRune_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_LevelUpRune_Ret), new MessageDispatch.MsgHandler(GC_LevelUpRune_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_GetNewRune), new MessageDispatch.MsgHandler(GC_GetNewRuneHandler.Execute));
		RegisterMsgHandler(typeof(GC_ComposeRune), new MessageDispatch.MsgHandler(GC_ComposeRuneHandler.Execute));
		RegisterMsgHandler(typeof(GC_UnLockRuneHole), new MessageDispatch.MsgHandler(GC_UnLockRuneHoleHandler.Execute));
        RegisterMsgHandler(typeof(GC_DemountRune_Ret), new MessageDispatch.MsgHandler(GC_DemountRune_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_EquipSpecialRune_Ret), new MessageDispatch.MsgHandler(GC_EquipSpecialRune_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_JieUpRune_Ret), new MessageDispatch.MsgHandler(GC_JieUpRune_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_DemountSpecialRune_Ret), new MessageDispatch.MsgHandler(GC_DemountSpecialRune_RetHandler.Execute));

        RegisterMsgHandler(typeof(GC_ChangeJobCopyEnd), new MessageDispatch.MsgHandler(GC_ChangeJobCopyEndHandler.Execute));
        
        RegisterMsgHandler(typeof(GC_GetFreeOCTime_Ret), new MessageDispatch.MsgHandler(GC_GetFreeOCTimeHandler.Execute));

		RegisterMsgHandler(typeof(GC_Sync_MissionSectionReward), new MessageDispatch.MsgHandler(GC_Sync_MissionSectionRewardHandler.Execute));
		RegisterMsgHandler(typeof(GC_Sync_MissionSectionProc), new MessageDispatch.MsgHandler(GC_Sync_MissionSectionProcHandler.Execute));
		RegisterMsgHandler(typeof(GC_ShowBloodTips), new MessageDispatch.MsgHandler(GC_ShowBloodTipsHandler.Execute));

		RegisterMsgHandler(typeof(GC_RenewShouHu_Ret), new MessageDispatch.MsgHandler(GC_RenewShouHu_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_Sync_CSEvaluation), new MessageDispatch.MsgHandler(GC_Sync_CSEvaluationHandler.Execute));
		RegisterMsgHandler(typeof(GC_SLBossBoxTime), new MessageDispatch.MsgHandler(GC_SLBossBoxTimeHandler.Execute));
        RegisterMsgHandler(typeof(GC_GetFestivalShopItemInfo), new MessageDispatch.MsgHandler(GC_GetFestivalShopItemInfoHandler.Execute));

		RegisterMsgHandler(typeof(GC_JugleQuestionAct), new MessageDispatch.MsgHandler(GC_JugleQuestionActHandler.Execute));

		RegisterMsgHandler(typeof(GC_UpdateObjHpMax), new MessageDispatch.MsgHandler(GC_UpdateObjHpMax_Handler.Execute));
		RegisterMsgHandler(typeof(GC_AttributeHint), new MessageDispatch.MsgHandler(GC_AttributeHint_Handler.Execute));
		RegisterMsgHandler(typeof(GC_ShowShouHu), new MessageDispatch.MsgHandler(GC_ShowShouHuHandler.Execute));
		RegisterMsgHandler(typeof(GC_EndShouHu), new MessageDispatch.MsgHandler(GC_EndShouHuHandler.Execute));
		RegisterMsgHandler(typeof(GC_OpenLevelGiftPanel_Ret), new MessageDispatch.MsgHandler(GC_OpenLevelGiftPanelHandler.Execute));
		RegisterMsgHandler(typeof(GC_RuensTreasure_Ret), new MessageDispatch.MsgHandler(GC_RunesTreasureHandler.Execute));
        RegisterMsgHandler(typeof(GC_EquipTreasureItem_Ret), new MessageDispatch.MsgHandler(GC_EquipTreasureItemHandler.Execute));		
        RegisterMsgHandler(typeof(GC_OpenBoxInfo), new MessageDispatch.MsgHandler(GC_OpenBoxInfoHandler.Execute));

		RegisterMsgHandler(typeof(GC_Recharge_Ret), new MessageDispatch.MsgHandler(GC_Recharge_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_FirstRechargeData), new MessageDispatch.MsgHandler(GC_FirstRechargeDataHandler.Execute));

		RegisterMsgHandler(typeof(GC_GetRoundMissionReward_Ret), new MessageDispatch.MsgHandler(GC_GetRoundMissionReward_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_ShenQiRenZhu_Ret), new MessageDispatch.MsgHandler(GC_ShenQiRenZhu_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_TriggerPassiveSkill), new MessageDispatch.MsgHandler(GC_TriggerPassiveSkillHandler.Execute));

		RegisterMsgHandler(typeof(GC_VipLevel), new MessageDispatch.MsgHandler(GC_VipLevelHandler.Execute));

		RegisterMsgHandler(typeof(GC_DropNotice_Ret), new MessageDispatch.MsgHandler(GC_DropNotice_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_LookNoticeEquip_Ret), new MessageDispatch.MsgHandler(GC_LookNoticeEquip_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_WorldDropNotice_Ret), new MessageDispatch.MsgHandler(GC_WorldDropNotice_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_LookWordNoticeEquip_Ret), new MessageDispatch.MsgHandler(GC_LookWordNoticeEquip_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_VipProbation), new MessageDispatch.MsgHandler(GC_VipProbationHandler.Execute));

		RegisterMsgHandler(typeof(GC_PushSet_Ret), new MessageDispatch.MsgHandler(GC_PushSet_Ret_Handler.Execute));

		RegisterMsgHandler(typeof(GC_ChangeShouHu), new MessageDispatch.MsgHandler(GC_ChangeShouHuHandler.Execute));

		RegisterMsgHandler(typeof(GC_BagTreasure_Ret), new MessageDispatch.MsgHandler(GC_BagTreasure_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_TodayConsumption), new MessageDispatch.MsgHandler(GC_TodayConsumptionHandler.Execute));

		RegisterMsgHandler(typeof(GC_XiLianFuBenEnd), new MessageDispatch.MsgHandler(GC_XiLianFuBenEndHandler.Execute));
		RegisterMsgHandler(typeof(GC_XiLianFuBenStage), new MessageDispatch.MsgHandler(GC_XiLianFuBenStageHandler.Execute));
		RegisterMsgHandler(typeof(GC_YueKa_Ret), new MessageDispatch.MsgHandler(GC_YueKa_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_KingMoBai_Ret), new MessageDispatch.MsgHandler(GC_KingMoBai_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_MoBaiSkillCD_Ret), new MessageDispatch.MsgHandler(GC_MoBaiSkillCD_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_UpdateKingNpc), new MessageDispatch.MsgHandler(GC_UpdateKingNpcHandler.Execute));
		RegisterMsgHandler(typeof(GC_KingMessage_Ret), new MessageDispatch.MsgHandler(GC_KingMessage_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_BroadCastKingMsg_Ret), new MessageDispatch.MsgHandler(GC_BroadCastKingMsg_Ret_Handler.Execute));

		RegisterMsgHandler(typeof(GC_VIPInvest_Ret), new MessageDispatch.MsgHandler(GC_VIPInvest_Ret_Handler.Execute));
        RegisterMsgHandler(typeof(GC_GetVipEnjoyGift), new MessageDispatch.MsgHandler(GC_GetVipEnjoyGift_Ret_Handler.Execute));

		RegisterMsgHandler(typeof(GC_ChangeActiveChangeShenTong), new MessageDispatch.MsgHandler(GC_ChangeActiveChangeShenTongHandler.Execute));


        RegisterMsgHandler(typeof(GC_YuanBaoInvest_Ret), new MessageDispatch.MsgHandler(GC_YuanBaoInvest_Ret_Handler.Execute));

        RegisterMsgHandler(typeof(GC_BOSSInvest_Ret), new MessageDispatch.MsgHandler(GC_BOSSInvest_Ret_Handler.Execute));

		RegisterMsgHandler(typeof(GC_ExchangeGift_Ask), new MessageDispatch.MsgHandler(GC_ExchangeGift_AskHandler.Execute));

		RegisterMsgHandler(typeof(GC_SyncChampionAvatar), new MessageDispatch.MsgHandler(GC_SyncChampionAvatarHandler.Execute));

        RegisterMsgHandler(typeof(GC_SyncCollectActivityInfo), new MessageDispatch.MsgHandler(GC_SyncCollectActivityInfoHandler.Execute));
		RegisterMsgHandler(typeof(GC_RechargeGift_Ret), new MessageDispatch.MsgHandler(GC_RechargeGift_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_UpdateKaiFuPaiHangRank), new MessageDispatch.MsgHandler(GC_UpdateKaiFuPaiHangRankHandler.Execute));
		RegisterMsgHandler(typeof(GC_InitKaiFuPaiHangRankInfo), new MessageDispatch.MsgHandler(GC_InitKaiFuPaiHangRankInfoHandler.Execute));
		RegisterMsgHandler(typeof(GC_UpdateRechargeGiftTime), new MessageDispatch.MsgHandler(GC_UpdateRechargeGiftTimeHandler.Execute));
		RegisterMsgHandler(typeof(GC_SyncFestivalBossData), new MessageDispatch.MsgHandler(GC_SyncFestivalBossDataHandler.Execute));
		RegisterMsgHandler(typeof(GC_BuyRMBGiftSuccess), new MessageDispatch.MsgHandler(GC_BuyRMBGiftSuccessHandler.Execute));

		RegisterMsgHandler(typeof(GC_YunGou_Ret), new MessageDispatch.MsgHandler(GC_YunGou_Ret_Handler.Execute));

		RegisterMsgHandler(typeof(GC_AddNewJuHun), new MessageDispatch.MsgHandler(GC_AddNewJuHunHandler.Execute));
		RegisterMsgHandler(typeof(GC_EquipJuHun_Ret), new MessageDispatch.MsgHandler(GC_EquipJuHun_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_UnLockJuHunHole), new MessageDispatch.MsgHandler(GC_UnLockJuHunHoleHandler.Execute));
		RegisterMsgHandler(typeof(GC_LevelUpJuHun_Ret), new MessageDispatch.MsgHandler(GC_LevelUpJuHun_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_UnEquipJuHun_Ret), new MessageDispatch.MsgHandler(GC_UnEquipJuHun_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_DecomposeJuHun_Ret), new MessageDispatch.MsgHandler(GC_DecomposeJuHun_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ComposeJuHun_Ret), new MessageDispatch.MsgHandler(GC_ComposeJuHun_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_LevelUpTianFu_Ret), new MessageDispatch.MsgHandler(GC_LevelUpTianFu_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ResetTianFu_Ret), new MessageDispatch.MsgHandler(GC_ResetTianFu_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_AddTianFuPoint), new MessageDispatch.MsgHandler(GC_AddTianFuPointHandler.Execute));
	
		RegisterMsgHandler(typeof(GC_OpenHunGe_Ret), new MessageDispatch.MsgHandler(GC_OpenHunGe_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_OpenMingGe_Ret), new MessageDispatch.MsgHandler(GC_OpenMingGe_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_SyncReducePkValueTime), new MessageDispatch.MsgHandler(GC_SyncReducePkValueTime_Handler.Execute));
		RegisterMsgHandler(typeof(GC_JuHunCopyScene_Ret), new MessageDispatch.MsgHandler(GC_JuHunCopyScene_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_SyncJuHunCopySceneDate_Ask), new MessageDispatch.MsgHandler(GC_SyncJuHunCopySceneDate_Ask_Handler.Execute));
		RegisterMsgHandler(typeof(GC_JianBao_Ret), new MessageDispatch.MsgHandler(GC_JianBao_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_OpenTianXingBaoGe_Ret), new MessageDispatch.MsgHandler(GC_TianXingBaoGe_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_SwitchServer), new MessageDispatch.MsgHandler(GC_SwitchServer_Handler.Execute));

        RegisterMsgHandler(typeof(GC_PaymentVerify_Ret), new MessageDispatch.MsgHandler(GC_PaymentVerify_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_XianShiQiangGou_Ret), new MessageDispatch.MsgHandler(GC_XianShiQiangGou_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_AddShenShouItem), new MessageDispatch.MsgHandler(GC_AddShenShouItemHandler.Execute));
		RegisterMsgHandler(typeof(GC_EquipShenShouItem_Ret), new MessageDispatch.MsgHandler(GC_EquipShenShouItem_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_QuickUnEquipShenShouItem_Ret), new MessageDispatch.MsgHandler(GC_QuickUnEquipShenShouItem_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_SelectShenShou_Ret), new MessageDispatch.MsgHandler(GC_SelectShenShou_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_AddShenShouSelectCount_Ret), new MessageDispatch.MsgHandler(GC_AddShenShouSelectCount_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_StrengthenShenShouItem_Ret), new MessageDispatch.MsgHandler(GC_StrengthenShenShouItem_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_DeleteShenShouItem), new MessageDispatch.MsgHandler(GC_DeleteShenShouItemHandler.Execute));


		RegisterMsgHandler(typeof(GC_ActiveShouHuangXi_Ret), new MessageDispatch.MsgHandler(GC_ActiveShouHuangXi_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_RechargeAndConsumeActivity_Ret), new MessageDispatch.MsgHandler(GC_RechargeAndConsumeActivity_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_CheckConsumptionItem), new MessageDispatch.MsgHandler(GC_CheckConsumptionItemHandler.Execute));

		RegisterMsgHandler(typeof(GC_ShowScencGuidEffect), new MessageDispatch.MsgHandler(GC_ShowScencGuidEffect_Handler.Execute));
		RegisterMsgHandler(typeof(GC_RemoveScencGuidEffect), new MessageDispatch.MsgHandler(GC_RemoveScencGuidEffect_Handler.Execute));

		RegisterMsgHandler(typeof(GC_LadderSelectTarget), new MessageDispatch.MsgHandler(GC_LadderSelectTarget_Handler.Execute));
		RegisterMsgHandler(typeof(GC_LadderMatch_Ret), new MessageDispatch.MsgHandler(GC_LadderMatch_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_LadderData), new MessageDispatch.MsgHandler(GC_LadderData_Handler.Execute));
		RegisterMsgHandler(typeof(LGC_LadderMatchComplete), new MessageDispatch.MsgHandler(LGC_LadderMatchComplete_Handler.Execute));
		RegisterMsgHandler(typeof(GC_Ladder_Round_Result), new MessageDispatch.MsgHandler(GC_Ladder_Round_Result_Handlre.Execute));
		RegisterMsgHandler(typeof(LGC_RetLadderRank), new MessageDispatch.MsgHandler(LGC_RetLadderRank_Handler.Execute));
		RegisterMsgHandler(typeof(GC_DetailAttribute_Ladder), new MessageDispatch.MsgHandler(GC_DetailAttribute_Ladder_Haneler.Execute));
		RegisterMsgHandler(typeof(LGC_LadderMatchTimeOut), new MessageDispatch.MsgHandler(LGC_LadderMatchTimeOut_Handler.Execute));

		RegisterMsgHandler(typeof(GC_GetZhongShenDianRankData_Ret), new MessageDispatch.MsgHandler(GC_GetZhongShenDianRankData_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_RetXinRuiRankData), new MessageDispatch.MsgHandler(GC_RetXinRuiRankData_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_ActivityAvatar_Ret), new MessageDispatch.MsgHandler(GC_ActivityAvatar_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_TreasurePlace_Ret), new MessageDispatch.MsgHandler(GC_TreasurePlace_Ret_Haneler.Execute));

		RegisterMsgHandler(typeof(GC_RechargeOrderId_Ret), new MessageDispatch.MsgHandler(GC_RechargeOrderId_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_ChangeMenPai_Ret), new MessageDispatch.MsgHandler(GC_ChangeMenPai_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ChangeName_Ret), new MessageDispatch.MsgHandler(GC_ChangeName_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ArtifactLevelUp_Ret), new MessageDispatch.MsgHandler(GC_ArtifactLevelUp_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_AddNewArtifact), new MessageDispatch.MsgHandler(GC_AddNewArtifactHandler.Execute));
		RegisterMsgHandler(typeof(GC_SelectArtifact_Ret), new MessageDispatch.MsgHandler(GC_SelectArtifact_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_EquipZhuHun_Ret), new MessageDispatch.MsgHandler(GC_EquipZhuHun_Ret_Handler.Execute));

        RegisterMsgHandler(typeof(GC_AddJingXiXianGou), new MessageDispatch.MsgHandler(GC_AddJingXiXianGou_Handler.Execute));
        RegisterMsgHandler(typeof(GC_BuyJingXiXianGou_Ret), new MessageDispatch.MsgHandler(GC_BuyJingXiXianGou_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_DrawOppoReward_Ret), new MessageDispatch.MsgHandler(GC_DrawOppoReward_Ret_Handler.Execute));

        //附体系統
        RegisterMsgHandler(typeof(GC_EquipGhost_Ret), new MessageDispatch.MsgHandler(GC_EquipGhost_Ret_Handler.Execute));

        RegisterMsgHandler(typeof(GC_HuanTianShenDianEnd), new MessageDispatch.MsgHandler(GC_HuanTianShenDianEndHandler.Execute));
        RegisterMsgHandler(typeof(GC_TianDaoShengYuanEnd), new MessageDispatch.MsgHandler(GC_TianDaoShengYuanEndHandler.Execute));
        RegisterMsgHandler(typeof(GC_HuanTianShengDianStage), new MessageDispatch.MsgHandler(GC_HuanTianShengDianStageHandler.Execute));

        RegisterMsgHandler(typeof(GC_TianDaoShengYuanInit), new MessageDispatch.MsgHandler(GC_TianDaoShengYuanInit_Handler.Execute));

		RegisterMsgHandler(typeof(GC_WorldCupData_Ret), new MessageDispatch.MsgHandler(GC_WorldCupData_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_BetWorldCup_Ret), new MessageDispatch.MsgHandler(GC_BetWorldCup_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_WorldCupShopData_Ret), new MessageDispatch.MsgHandler(GC_WorldCupShopData_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_WorldCupRank_Ret), new MessageDispatch.MsgHandler(GC_WorldCupRank_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_BuyWorldCupShopItem_Ret), new MessageDispatch.MsgHandler(GC_BuyWorldCupShopItem_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_WorldCupMatchChange), new MessageDispatch.MsgHandler(GC_WorldCupMatchChange_Handler.Execute));

        RegisterMsgHandler(typeof(GC_EquipBenYuan_Ret), new MessageDispatch.MsgHandler(GC_EquipBenYuan_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_UnEquipBenYuan_Ret), new MessageDispatch.MsgHandler(GC_UnEquipBenYuan_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_AddBenYuanItem), new MessageDispatch.MsgHandler(GC_AddBenYuanItem_Handler.Execute));
		RegisterMsgHandler(typeof(GC_DeleteBenYuanItem), new MessageDispatch.MsgHandler(GC_DeleteBenYuanItem_Handler.Execute));
		RegisterMsgHandler(typeof(GC_BenYuanItemLevelUp_Ret), new MessageDispatch.MsgHandler(GC_BenYuanItemLevelUp_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_BenYuanItemStepUp_Ret), new MessageDispatch.MsgHandler(GC_BenYuanItemStepUp_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_BenYuanCompound_Ret), new MessageDispatch.MsgHandler(GC_BenYuanCompound_RetHandler.Execute));

        RegisterMsgHandler(typeof(GC_UnlockLingBao_Ret), new MessageDispatch.MsgHandler(GC_UnlockLingBao_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_LingBaoLevelUp_Ret), new MessageDispatch.MsgHandler(GC_LingBaoLevelUp_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_LingBaoQiLing_Ret), new MessageDispatch.MsgHandler(GC_LingBaoQiLing_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_GuildHorn_Ret), new MessageDispatch.MsgHandler(GC_GuildHorn_Ret_Handler.Execute));
        RegisterMsgHandler(typeof(GC_DailyRechargeAward_Ret), new MessageDispatch.MsgHandler(GC_DailyRechargeAward_RetHandler.Execute));

        RegisterMsgHandler(typeof(GC_FuLiDaTingData), new MessageDispatch.MsgHandler(GC_FuLiDaTingData_Handler.Execute));
        RegisterMsgHandler(typeof(GC_ReceiveFuLiDaTingReward), new MessageDispatch.MsgHandler(GC_ReceiveFuLiDaTingReward_Handler.Execute));
        
        RegisterMsgHandler(typeof(GC_WorldServerList_Ret), new MessageDispatch.MsgHandler(GC_WorldServerList_Ret_Handler.Execute));

        RegisterMsgHandler(typeof(GC_SyncBattlefield), new MessageDispatch.MsgHandler(GC_SyncBattlefieldHandler.Execute));
		RegisterMsgHandler(typeof(GC_SyncBattlefieldCollect), new MessageDispatch.MsgHandler(GC_SyncBattlefieldCollectHandler.Execute));
		RegisterMsgHandler(typeof(GC_BossBattlefieldInfo), new MessageDispatch.MsgHandler(GC_BossBattlefieldInfoHandler.Execute));
		RegisterMsgHandler(typeof(GC_BattlefieldCampData), new MessageDispatch.MsgHandler(GC_BattlefieldCampDataHandler.Execute));
		RegisterMsgHandler(typeof(GC_BattlefieldBossIcon), new MessageDispatch.MsgHandler(GC_BattlefieldBossIconHandler.Execute));
        
        RegisterMsgHandler(typeof(GC_UpdateItemUseCount_Ret), new MessageDispatch.MsgHandler(GC_UpdateItemUseCount_Ret_Handler.Execute));
        
        RegisterMsgHandler(typeof(GC_SendFlower_Ret), new MessageDispatch.MsgHandler(GC_SendFlower_Ret_Handler.Execute));
        RegisterMsgHandler(typeof(GC_GetFlower_Ret), new MessageDispatch.MsgHandler(GC_GetFlower_Ret_Handler.Execute));
        RegisterMsgHandler(typeof(GC_FlowerEffect_Ret), new MessageDispatch.MsgHandler(GC_FlowerEffect_Ret_Handler.Execute));
        RegisterMsgHandler(typeof(GC_FireWork_Ret), new MessageDispatch.MsgHandler(GC_Firework_Ret_Handler.Execute));

		RegisterMsgHandler(typeof(GC_RefreshVersionInfo), new MessageDispatch.MsgHandler(GC_RefreshVersionInfo_Handler.Execute));
		RegisterMsgHandler(typeof(GC_OpenShenWangShiLian), new MessageDispatch.MsgHandler(GC_OpenShenWangShiLian_Handler.Execute));

        RegisterMsgHandler(typeof(GC_ShengLingUnLock), new MessageDispatch.MsgHandler(GC_ShengLingUnLock_Handler.Execute));
        RegisterMsgHandler(typeof(GC_ShengLingLevelUp_Ret), new MessageDispatch.MsgHandler(GC_ShengLingLevelUp_Ret_Handler.Execute));
        RegisterMsgHandler(typeof(GC_SyncShengLingData), new MessageDispatch.MsgHandler(GC_SyncShengLingData_Handler.Execute));

        RegisterMsgHandler(typeof(GC_EquipJieYuan_Ret), new MessageDispatch.MsgHandler(GC_EquipJieYuan_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_UnEquipJieYuan_Ret), new MessageDispatch.MsgHandler(GC_UnEquipJieYuan_Ret_Handler.Execute));
        RegisterMsgHandler(typeof(GC_AddJieYuanItem), new MessageDispatch.MsgHandler(GC_AddJieYuanItem_Handler.Execute));
		RegisterMsgHandler(typeof(GC_DeleteJieYuanItem), new MessageDispatch.MsgHandler(GC_DeleteJieYuanItem_Handler.Execute));
        RegisterMsgHandler(typeof(GC_RefreshJieYuanNewStat_Ret), new MessageDispatch.MsgHandler(GC_RefreshJieYuanNewStat_Ret_Handler.Execute));
        RegisterMsgHandler(typeof(GC_JieYuanLevelUp_Ret), new MessageDispatch.MsgHandler(GC_JieYuanLevelUp_Ret_Handler.Execute));
        RegisterMsgHandler(typeof(GC_DecomposeJieYuan_Ret), new MessageDispatch.MsgHandler(GC_DecomposeJieYuan_Ret_Handler.Execute));
        RegisterMsgHandler(typeof(GC_AddJieSoulStone_Ret), new MessageDispatch.MsgHandler(GC_AddJieSoulStone_Ret_Handler.Execute));
		
        RegisterMsgHandler(typeof(GC_UpdateDuoMaoMaoInfo), new MessageDispatch.MsgHandler(GC_UpdateDuoMaoMaoInfo_Handler.Execute));
        RegisterMsgHandler(typeof(GC_ClearEvent), new MessageDispatch.MsgHandler(GC_ClearEvent_Handler.Execute));

		RegisterMsgHandler(typeof(CG_RefreshTuTengTime), new MessageDispatch.MsgHandler(CG_RefreshTuTengTimeHandler.Execute));
		RegisterMsgHandler(typeof(GC_GroupPointOwnerChange), new MessageDispatch.MsgHandler(GC_GroupPointOwnerChangeHandler.Execute));
		RegisterMsgHandler(typeof(GC_RefTuTengOccupyState), new MessageDispatch.MsgHandler(GC_RefTuTengOccupyStateHandler.Execute));

        RegisterMsgHandler(typeof(GC_LevelSeal), new MessageDispatch.MsgHandler(GC_LevelSeal_Handler.Execute));
        RegisterMsgHandler(typeof(GC_LevelSealExp), new MessageDispatch.MsgHandler(GC_LevelSealExp_Handler.Execute));

        RegisterMsgHandler(typeof(GC_SyncPeiShiData), new MessageDispatch.MsgHandler(GC_SyncPeiShiData_Handler.Execute));
        RegisterMsgHandler(typeof(GC_PeiShi_Ret), new MessageDispatch.MsgHandler(GC_PeiShi_Ret_Handler.Execute));
        RegisterMsgHandler(typeof(GC_UpdateShenWangYouLeChangStage), new MessageDispatch.MsgHandler(GC_UpdateShenWangYouLeChangStageHandler.Execute));

		RegisterMsgHandler(typeof(GC_JieYuanCompound_Ret), new MessageDispatch.MsgHandler(GC_JieYuanCompound_Ret_Handler.Execute));

        RegisterMsgHandler(typeof(GC_SyncXingHunData), new MessageDispatch.MsgHandler(GC_SyncXingHunData_Handler.Execute));
        RegisterMsgHandler(typeof(GC_Add_TeZhi), new MessageDispatch.MsgHandler(GC_Add_TeZhi_Handler.Execute));
        RegisterMsgHandler(typeof(GC_Del_TeZhi), new MessageDispatch.MsgHandler(GC_Del_TeZhi_Handler.Execute));
        RegisterMsgHandler(typeof(GC_TeZhiOpt_Ret), new MessageDispatch.MsgHandler(GC_TeZhiOpt_Ret_Handler.Execute));
        RegisterMsgHandler(typeof(GC_ZhuanJingOpt_Ret), new MessageDispatch.MsgHandler(GC_ZhuanJingOpt_Ret_Handler.Execute));
        RegisterMsgHandler(typeof(GC_ZhuanJingCostUpdate), new MessageDispatch.MsgHandler(GC_ZhuanJingCostUpdateHandler.Execute));
        RegisterMsgHandler(typeof(GC_BuyXHLevelUpCount_Req), new MessageDispatch.MsgHandler(GC_BuyXHLevelUpCount_ReqHandler.Execute));
        RegisterMsgHandler(typeof(GC_SyncXingHunLevelUpData), new MessageDispatch.MsgHandler(GC_SyncXingHunLevelUpDataHandler.Execute));

        //攻城战
        RegisterMsgHandler(typeof(GC_BossGongChengInfo), new MessageDispatch.MsgHandler(GC_BossGongChengInfoHandler.Execute));
		RegisterMsgHandler(typeof(GC_GetGongChengBossInfo_Ret), new MessageDispatch.MsgHandler(GC_GetGongChengBossInfo_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_BossGongChengEnd), new MessageDispatch.MsgHandler(GC_BossGongChengEndHander.Execute));
		RegisterMsgHandler(typeof(GC_GongChengMonsterDele), new MessageDispatch.MsgHandler(GC_GongChengMonsterDeleHander.Execute));

		//诛仙台
        RegisterMsgHandler(typeof(GC_ChiJiPlayerDie), new MessageDispatch.MsgHandler(GC_ChiJiPlayerDie_Handler.Execute));
        RegisterMsgHandler(typeof(GC_UpdateChiJiSuoQuan), new MessageDispatch.MsgHandler(GC_UpdateChiJiSuoQuan_Handler.Execute));
        RegisterMsgHandler(typeof(GC_InitChiJiPlayerList), new MessageDispatch.MsgHandler(GC_InitChiJiPlayerList_Handler.Execute));
        RegisterMsgHandler(typeof(GC_ChiJiStartcountDown), new MessageDispatch.MsgHandler(GC_ChiJiStartCountDown_Handler.Execute));
        RegisterMsgHandler(typeof(GC_UpdateChiJiGameStage), new MessageDispatch.MsgHandler(GC_UpdateChiJiGameStage_Handler.Execute));
        RegisterMsgHandler(typeof(GC_UpdateRuMoInfo), new MessageDispatch.MsgHandler(GC_UpdateRuMoInfo_Handler.Execute));
        RegisterMsgHandler(typeof(GC_AddChiJiEffect), new MessageDispatch.MsgHandler(GC_AddChiJiEffect_Handler.Execute));
        RegisterMsgHandler(typeof(GC_ChiJiFly), new MessageDispatch.MsgHandler(GC_ChiJiFly_Handler.Execute));
        RegisterMsgHandler(typeof(GC_ShowChiJiEndPanel), new MessageDispatch.MsgHandler(GC_ShowChiJiEndPanel_Handler.Execute));
        RegisterMsgHandler(typeof(GC_ShowChiJiTips), new MessageDispatch.MsgHandler(GC_ShowChiJiTipsHandler.Execute));

        RegisterMsgHandler(typeof(GC_GetNewEmotion), new MessageDispatch.MsgHandler(GC_GetNewEmotionHandler.Execute));

        RegisterMsgHandler(typeof(GC_CheckKneadFaceMeshData), new MessageDispatch.MsgHandler(GC_CheckKneadFaceMeshDataHandler.Execute));
		
		//神石塔
		RegisterMsgHandler(typeof(CG_RefreshShenShiTuTengTime), new MessageDispatch.MsgHandler(CG_RefreshShenShiTuTengTimeHandler.Execute));
		RegisterMsgHandler(typeof(GC_RefreshShenShiBoss), new MessageDispatch.MsgHandler(GC_RefreshShenShiBossHandler.Execute));
		RegisterMsgHandler(typeof(GC_Level2Pwd_Ret), new MessageDispatch.MsgHandler(GC_Level2Pwd_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_OpenLevel2Pwd), new MessageDispatch.MsgHandler(GC_OpenLevel2PwdHandler.Execute));
		RegisterMsgHandler(typeof(GC_Level2PwdShow), new MessageDispatch.MsgHandler(GC_Level2PwdShowHandeler.Execute));

		RegisterMsgHandler(typeof(GC_IsOnLine), new MessageDispatch.MsgHandler(GC_IsOnLine_Handler.Execute));

		RegisterMsgHandler(typeof(GC_QuickChangeEquip_Ret), new MessageDispatch.MsgHandler(GC_QuickChangeEquip_Ret_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_UnLockEquipPos_Ret), new MessageDispatch.MsgHandler(GC_UnLockEquipPos_Ret_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_BuyZheKouShangDianItem_Ret), new MessageDispatch.MsgHandler(GC_BuyZheKouShangDianItem_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_WELTATROPuzzleData), new MessageDispatch.MsgHandler(GC_WELTATROPuzzleDataHandler.Execute));

		RegisterMsgHandler(typeof(GC_WitCompete), new MessageDispatch.MsgHandler(GC_WitCompeteHandler.Execute));
		RegisterMsgHandler(typeof(GC_ActWitRank), new MessageDispatch.MsgHandler(GC_ActWitRankHandler.Execute));
		RegisterMsgHandler(typeof(GC_SysContinuousAnswer), new MessageDispatch.MsgHandler(GC_SysContinuousAnswerHandler.Execute));
		RegisterMsgHandler(typeof(GC_GetInheritReward), new MessageDispatch.MsgHandler(GC_GetInheritRewardHandler.Execute));
        RegisterMsgHandler(typeof(GC_TimingBox), new MessageDispatch.MsgHandler(GCTimingBoxHandler.Execute));

        RegisterMsgHandler(typeof(GC_RewardSurvey), new MessageDispatch.MsgHandler(GC_RewardSurvey_Handler.Execute));

        RegisterMsgHandler(typeof(GC_LingYuanGouBuy_Ret), new MessageDispatch.MsgHandler(GC_LingYuanGouBuy_Handler.Execute));
        RegisterMsgHandler(typeof(GC_LingYuanGouGetReward_Ret), new MessageDispatch.MsgHandler(GC_LingYuanGouGetReward_Handler.Execute));

		//下注
		RegisterMsgHandler(typeof(GC_MondayLuckDrawReceive_Ret), new MessageDispatch.MsgHandler(GC_MondayLuckDrawReceive_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_MondayLuckDrawSetReward_Ret), new MessageDispatch.MsgHandler(GC_MondayLuckDrawSetReward_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_MondayLuckDrawRoll_Ret), new MessageDispatch.MsgHandler(GC_MondayLuckDrawRoll_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_MondayLuckDrawNotice_Ret), new MessageDispatch.MsgHandler(GC_MondayLuckDrawNotice_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_PersonMondayLuckDrawNotice_Ret), new MessageDispatch.MsgHandler(GC_PersonMondayLuckDrawNotice_Ret_Handler.Execute));

		//灵纲
		RegisterMsgHandler(typeof(GC_LingGangSystemOpen), new MessageDispatch.MsgHandler(GC_LingGangSystemOpenHandler.Execute));
		RegisterMsgHandler(typeof(GC_AddLingGangExp), new MessageDispatch.MsgHandler(GC_AddLingGangExpHandler.Execute));
		RegisterMsgHandler(typeof(GC_LingGangLevelUp_Ret), new MessageDispatch.MsgHandler(GC_LingGangLevelUp_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_LingGangDecompose_Ret), new MessageDispatch.MsgHandler(GC_LingGangDecompose_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_LingGangStepLevelUp_Ret), new MessageDispatch.MsgHandler(GC_LingGangStepLevelUp_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_LingGangSkillLevelUp_Ret), new MessageDispatch.MsgHandler(GC_LingGangSkillLevelUp_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ReSetLingGangSkill_Ret), new MessageDispatch.MsgHandler(GC_ReSetLingGangSkill_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_AddLingGangSkillPoint), new MessageDispatch.MsgHandler(GC_AddLingGangSkillPoint_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_SyncLingGangXuLingData), new MessageDispatch.MsgHandler(GC_SyncLingGangXuLingData_Handler.Execute));
		RegisterMsgHandler(typeof(GC_LingGangXuLingLevelUp_Ret), new MessageDispatch.MsgHandler(GC_LingGangXuLingLevelUp_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_SyncXuLingXianZhen), new MessageDispatch.MsgHandler(GC_SyncXuLingXianZhen_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_XuLingXianZhenBossEnter), new MessageDispatch.MsgHandler(GC_XuLingXianZhenBossEnter_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_XuLingXianZhenBossDead), new MessageDispatch.MsgHandler(GC_XuLingXianZhenBossDead_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_ExtraTitleBroadCast), new MessageDispatch.MsgHandler(GC_ExtraTitleBroadCastHandler.Execute));
        //等级礼包
		RegisterMsgHandler(typeof(GC_OpenLevelReward), new MessageDispatch.MsgHandler(GC_OpenLevelRewardHandler.Execute));
		RegisterMsgHandler(typeof(GC_LevelRewardRet), new MessageDispatch.MsgHandler(GC_LevelRewardRetHandler.Execute));

		// 魂匠寻宝
		RegisterMsgHandler(typeof(GC_OpenHunJiangXunBao_Ret), new MessageDispatch.MsgHandler(GC_OpenHunJiangXunBao_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_HunJiangXunBao_Ret), new MessageDispatch.MsgHandler(GC_HunJiangXunBao_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_SendHunJiangXunBaoValue), new MessageDispatch.MsgHandler(GC_SendHunJiangXunBaoValue_Handler.Execute));
		RegisterMsgHandler(typeof(GC_SendHunJiangXunBaoFreeCount), new MessageDispatch.MsgHandler(GC_SendHunJiangXunBaoFreeCount_Handler.Execute));

		//仙灵
		RegisterMsgHandler(typeof(GC_NewTreasure_Ret), new MessageDispatch.MsgHandler(GC_NewTreasure_Ret_Handler.Execute));
        RegisterMsgHandler(typeof(GC_UpdatePartnerHairInfo_Ret), new MessageDispatch.MsgHandler(GC_UpdatePartnerHairInfo_RetHandler.Execute));

		//太古仙阁
		RegisterMsgHandler(typeof(GC_RefTaiGuRelicData), new MessageDispatch.MsgHandler(GC_RefTaiGuRelicData_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_BuyTaiGuRelic), new MessageDispatch.MsgHandler(GC_BuyTaiGuRelic_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_BuyDirectBuyGiftSuccess), new MessageDispatch.MsgHandler(GC_BuyDirectBuyGiftSuccess_RetHandler.Execute));

		//水墨江湖-妖丹
		RegisterMsgHandler(typeof(GC_UnlockNewBlood), new MessageDispatch.MsgHandler(GC_UnlockNewBlood_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_LevelUpBlood), new MessageDispatch.MsgHandler(GC_LevelUpBlood_RetHandler.Execute));

		//云中镜-蓝命魂
		RegisterMsgHandler(typeof(GC_UnlockDestinyPatch), new MessageDispatch.MsgHandler(GC_UnlockDestinyPatch_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_LevelUpDestiny), new MessageDispatch.MsgHandler(GC_LevelUpDestiny_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_DestinyTemper), new MessageDispatch.MsgHandler(GC_DestinyTemper_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_DestinyCulture), new MessageDispatch.MsgHandler(GC_DestinyCulture_RetHandler.Execute));

		//新图标
		RegisterMsgHandler(typeof(GC_CancelNewIcon_Ret), new MessageDispatch.MsgHandler(GC_CancelNewIcon_RetHnadler.Execute));
		RegisterMsgHandler(typeof(GC_ShowNewIcon), new MessageDispatch.MsgHandler(GC_ShowNewIconHnadler.Execute));

		//世界BOSS第一次击杀奖励
		RegisterMsgHandler(typeof(GC_ActivityTime), new MessageDispatch.MsgHandler(GC_ActivityTimeHandler.Execute));
		RegisterMsgHandler(typeof(GC_GetBossFirstKillReward_Ret), new MessageDispatch.MsgHandler(GC_GetBossFirstKillReward_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_BossFirstKillLike_Ret), new MessageDispatch.MsgHandler(GC_BossFirstKillLike_RetHandler.Execute));

		//七重天
		RegisterMsgHandler(typeof(GC_ChangeJob7_Ret), new MessageDispatch.MsgHandler(GC_ChangeJob7_RetHandler.Execute));

		//八重天
		RegisterMsgHandler(typeof(GC_ChangeJob8ComprehendUp_Ret), new MessageDispatch.MsgHandler(GC_ChangeJob8ComprehendUp_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ChangeJob8MissionList_Ret), new MessageDispatch.MsgHandler(GC_ChangeJob8MissionList_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_SyncChangeJob8Data_Ret), new MessageDispatch.MsgHandler(GC_SyncChangeJob8Data_RetHandler.Excute));
		
		//七星斩魔
		RegisterMsgHandler(typeof(GC_ActiveSevenStart_Ask), new MessageDispatch.MsgHandler(GC_ActiveSevenStart_Ask_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_SevenStartLevelUP), new MessageDispatch.MsgHandler(GC_SevenStartLevelUP_RetHandler.Execute));

		//副本结束 挂机用
		RegisterMsgHandler(typeof(GC_EndCopySenceMark), new MessageDispatch.MsgHandler(GC_EndCopySenceMarkHandler.Execute));

		//下注活动icon取消
		RegisterMsgHandler(typeof(GC_CancelMondayLuckDrawNewIcon_Ret), new MessageDispatch.MsgHandler(GC_CancelMondayLuckDrawNewIcon_RetHnadler.Execute));

		//抽卡寻宝
		RegisterMsgHandler(typeof(GC_CradXunBao_Ret), new MessageDispatch.MsgHandler(GC_CradXunBao_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_GetCardRank), new MessageDispatch.MsgHandler(GC_GetCardRankHandler.Execute));
		RegisterMsgHandler(typeof(GC_CardGetRward_Ret), new MessageDispatch.MsgHandler(GC_CardGetRward_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_QianKunDuoBao), new MessageDispatch.MsgHandler(GC_QianKunDuoBaoHandler.Execute));
		RegisterMsgHandler(typeof(GC_AddDuoBaoIntegral), new MessageDispatch.MsgHandler(GC_AddDuoBaoIntegralHandler.Execute));
		RegisterMsgHandler(typeof(GC_BackPackFullRet), new MessageDispatch.MsgHandler(GC_BackPackFullRetHandler.Execute));

		//上古封印
		RegisterMsgHandler(typeof(GC_AncientSealShopData), new MessageDispatch.MsgHandler(GC_AncientSealShopData_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_BuyAncientSealShop), new MessageDispatch.MsgHandler(GC_BuyAncientSealShop_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_SearchAncientSeal), new MessageDispatch.MsgHandler(GC_SearchAncientSeal_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_OpenSearchAncientSealUI), new MessageDispatch.MsgHandler(GC_OpenSearchAncientSealUI_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_RewardAncientSeal), new MessageDispatch.MsgHandler(GC_RewardAncientSeal_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_GuildWarehouseAutoDelete_Ret), new MessageDispatch.MsgHandler(GC_GuildWarehouseAutoDelete_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_EquipFusion), new MessageDispatch.MsgHandler(GC_EquipFusionHandler.Execute));

		RegisterMsgHandler(typeof(GC_OpenChickenLittleUI), new MessageDispatch.MsgHandler(GC_OpenChickenLittleUIHandler.Execute));
		RegisterMsgHandler(typeof(GC_RewardChickenLittleGift), new MessageDispatch.MsgHandler(GC_RewardChickenLittleGiftHandler.Execute));
		RegisterMsgHandler(typeof(GC_RewardChickenLittleMission), new MessageDispatch.MsgHandler(GC_RewardChickenLittleMissionHandler.Execute));
		RegisterMsgHandler(typeof(GC_ChickenLittlePlayerList), new MessageDispatch.MsgHandler(GC_ChickenLittlePlayerListHandler.Execute));
		RegisterMsgHandler(typeof(GC_ChickLittleSynchronization), new MessageDispatch.MsgHandler(GC_ChickLittleSynchronizationHandler.Execute));
		RegisterMsgHandler(typeof(GC_ChickLittleStart), new MessageDispatch.MsgHandler(GC_ChickLittleStartHandler.Execute));
		RegisterMsgHandler(typeof(GC_KuaFuActivityData), new MessageDispatch.MsgHandler(GC_KuaFuActivityDataHandler.Execute));
		RegisterMsgHandler(typeof(GC_ChickenLittlePlayingSync), new MessageDispatch.MsgHandler(GC_ChickenLittlePlayingSyncHandler.Execute));
		RegisterMsgHandler(typeof(GC_ChickenLittleWatchWar), new MessageDispatch.MsgHandler(GC_ChickenLittleWatchWarHandler.Execute));
		RegisterMsgHandler(typeof(GC_ChickFightSkillUp), new MessageDispatch.MsgHandler(GC_ChickFightSkillUpHandler.Execute));
		RegisterMsgHandler(typeof(GC_ChickenLittlePlayHpSame), new MessageDispatch.MsgHandler(GC_ChickenLittlePlayHpSameHandler.Execute));

        //夜明星灯
        RegisterMsgHandler(typeof(GC_StarWish_Ret), new MessageDispatch.MsgHandler(GC_StarWish_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_StarWishNotice_Ret), new MessageDispatch.MsgHandler(GC_StarWishNotice_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_StarWishGetBottleReward_Ret), new MessageDispatch.MsgHandler(GC_StarWishGetBottleReward_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_TianCiHongFuLogin), new MessageDispatch.MsgHandler(GC_TianCiHongFuLoginHandler.Execute));
		RegisterMsgHandler(typeof(GC_AddRedPackage), new MessageDispatch.MsgHandler(GC_AddRedPackageHandler.Execute));
		RegisterMsgHandler(typeof(GC_GetRedPackage), new MessageDispatch.MsgHandler(GC_GetRedPackageHandler.Execute));
			
		RegisterMsgHandler(typeof(GC_HotFixTipsTest), new MessageDispatch.MsgHandler(GC_HotFixTipsTest_Handler.Execute));

		RegisterMsgHandler(typeof(GC_LoginPushExpGlobe), new MessageDispatch.MsgHandler(GC_LoginPushExpGlobeHandler.Execute));

        RegisterMsgHandler(typeof(GC_RequestPlayerFaceInfo), new MessageDispatch.MsgHandler(GC_RequestPlayerFaceInfoHandler.Execute));
		
		RegisterMsgHandler(typeof(GC_ChooseGoldMoney), new MessageDispatch.MsgHandler(GC_ChooseGoldMoneyRetHandler.Execute));
		RegisterMsgHandler(typeof(GC_GoldMoneyEnd), new MessageDispatch.MsgHandler(GC_GoldMoneyEndHander.Execute));

		RegisterMsgHandler(typeof(GC_SendGreetingCard), new MessageDispatch.MsgHandler(GC_SendGreetingCardHander.Execute));
		RegisterMsgHandler(typeof(GC_ReceiveGreetingCard), new MessageDispatch.MsgHandler(GC_ReceiveGreetingCardHander.Execute));
		RegisterMsgHandler(typeof(GC_DeleteGreetingCard), new MessageDispatch.MsgHandler(GC_DeleteGreetingCardHander.Execute));
		RegisterMsgHandler(typeof(GC_CheckGreetingCard), new MessageDispatch.MsgHandler(GC_CheckGreetingCardHander.Execute));
		RegisterMsgHandler(typeof(GC_GetGreetingCardReward), new MessageDispatch.MsgHandler(GC_GetGreetingCardRewardHander.Execute));
		RegisterMsgHandler(typeof(GC_SetShenTongName), new MessageDispatch.MsgHandler(GC_SetShenTongNameHander.Execute));

		RegisterMsgHandler(typeof(GC_BuyMergeGiftBox), new MessageDispatch.MsgHandler(GC_BuyMergeGiftBox_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_ShenWangZhanJingData), new MessageDispatch.MsgHandler(GC_ShenWangZhanJingDataHandler.Execute));
		RegisterMsgHandler(typeof(GC_AddShenWanItem), new MessageDispatch.MsgHandler(GC_AddShenWanItemHandler.Execute));
		RegisterMsgHandler(typeof(GC_WearShenWangEquip), new MessageDispatch.MsgHandler(GC_WearShenWangEquipHandler.Execute));
		RegisterMsgHandler(typeof(GC_DecomposeShenWangEquip), new MessageDispatch.MsgHandler(GC_DecomposeShenWangEquipHandler.Execute));
		RegisterMsgHandler(typeof(GC_ZhanJiaMakeOrPractice), new MessageDispatch.MsgHandler(GC_ZhanJiaMakeOrPracticeHandler.Execute));

		RegisterMsgHandler(typeof(GC_ActivationBeforeZhanJia), new MessageDispatch.MsgHandler(GC_ActivationBeforeZhanJiaHandler.Execute));
		RegisterMsgHandler(typeof(GC_FallOffShenWangEquip), new MessageDispatch.MsgHandler(GC_FallOffShenWangEquipHandler.Execute));
		RegisterMsgHandler(typeof(GC_DelPracticeItem), new MessageDispatch.MsgHandler(GC_DelPracticeItemHandler.Execute));

		//战甲练成
		RegisterMsgHandler(typeof(GC_ZhanJiaSysIntegral), new MessageDispatch.MsgHandler(GC_ZhanJiaSysIntegralHandler.Execute));

		//妖灵
		RegisterMsgHandler(typeof(GC_WarPet), new MessageDispatch.MsgHandler(GC_WarPetHandler.Execute));
		RegisterMsgHandler(typeof(GC_AddWarPet), new MessageDispatch.MsgHandler(GC_AddWarPetHandler.Execute));
		RegisterMsgHandler(typeof(GC_DecomposeWarPetItem), new MessageDispatch.MsgHandler(GC_DecomposeWarPetItemHandler.Execute));
		RegisterMsgHandler(typeof(GC_WarPetCulture), new MessageDispatch.MsgHandler(GC_WarPetCultureHandler.Execute));
		RegisterMsgHandler(typeof(GC_WarPetRelease), new MessageDispatch.MsgHandler(GC_WarPetReleaseHandler.Execute));
		RegisterMsgHandler(typeof(GC_WarPetGoToWar), new MessageDispatch.MsgHandler(GC_WarPetGoToWarHandler.Execute));
		RegisterMsgHandler(typeof(GC_UseWarPetSkill), new MessageDispatch.MsgHandler(GC_UseWarPetSkillHandler.Execute));
		RegisterMsgHandler(typeof(GC_WarPetSkillLevelUp), new MessageDispatch.MsgHandler(GC_WarPetSkillLevelUpHandler.Execute));
		RegisterMsgHandler(typeof(GC_WarPetSkillForget), new MessageDispatch.MsgHandler(GC_WarPetSkillForgetHandler.Execute));
		RegisterMsgHandler(typeof(GC_WarPetTalentLearn), new MessageDispatch.MsgHandler(GC_WarPetTalentLearnHandler.Execute));
		RegisterMsgHandler(typeof(GC_WarPetInherit), new MessageDispatch.MsgHandler(GC_WarPetInheritHandler.Execute));
		RegisterMsgHandler(typeof(GC_CombatPetReward), new MessageDispatch.MsgHandler(GC_CombatPetRewardHandler.Execute));
		RegisterMsgHandler(typeof(GC_WarPetCompoundRet), new MessageDispatch.MsgHandler(GC_WarPetCompoundRetHandler.Execute));
		RegisterMsgHandler(typeof(GC_WarPetEvolutionRet), new MessageDispatch.MsgHandler(GC_WarPetEvolutionRetHandler.Execute));
		RegisterMsgHandler(typeof(GC_WarPetDevourRet), new MessageDispatch.MsgHandler(GC_WarPetDevourRetHandler.Execute));
		RegisterMsgHandler(typeof(GC_WarPetArrayGoDown_Ret), new MessageDispatch.MsgHandler(GC_WarPetArrayGoDown_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_WarPetArrayLevelUp_Ret), new MessageDispatch.MsgHandler(GC_WarPetArrayLevelUp_Ret_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_WearWarPetEquip), new MessageDispatch.MsgHandler(GC_WearWarPetEquipHandler.Execute));
		RegisterMsgHandler(typeof(GC_FallOffWarPetEquip), new MessageDispatch.MsgHandler(GC_FallOffWarPetEquipHandler.Execute));
		RegisterMsgHandler(typeof(GC_DecomposeWarPetEquip), new MessageDispatch.MsgHandler(GC_DecomposeWarPetEquipHandler.Execute));
		RegisterMsgHandler(typeof(GC_StrengthenLevelUp), new MessageDispatch.MsgHandler(GC_StrengthenLevelUpHandler.Execute)); 
		RegisterMsgHandler(typeof(GC_AddWarPetEquip), new MessageDispatch.MsgHandler(GC_AddWarPetEquipHandler.Execute));

		RegisterMsgHandler(typeof(GC_UpdateWanGuData), new MessageDispatch.MsgHandler(GC_UpdateWanGuDataHandler.Execute));
		RegisterMsgHandler(typeof(GC_WanGuMissionAddNew), new MessageDispatch.MsgHandler(GC_WanGuMissionAddNewHandler.Execute));
		RegisterMsgHandler(typeof(GC_WanGuMissionDataReward), new MessageDispatch.MsgHandler(GC_WanGuMissionDataRewardHandler.Execute));
		RegisterMsgHandler(typeof(GC_UpdateWanGuPropExp), new MessageDispatch.MsgHandler(GC_UpdateWanGuPropExpHandler.Execute));
		RegisterMsgHandler(typeof(GC_UpdateWanGuPropReward), new MessageDispatch.MsgHandler(GC_UpdateWanGuPropRewardHandler.Execute));

		//战甲商会
		RegisterMsgHandler(typeof(GC_ZhanJiaShopPush), new MessageDispatch.MsgHandler(GC_ZhanJiaShopPushHandler.Execute));
		RegisterMsgHandler(typeof(GC_LookZhanJiaRank_Ret), new MessageDispatch.MsgHandler(GC_LookZhanJiaRank_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_BuyZhanJiaShopSpecial), new MessageDispatch.MsgHandler(GC_BuyZhanJiaShopSpecialHandler.Execute));

		RegisterMsgHandler(typeof(GC_BuyZhanJiaJingXiShop), new MessageDispatch.MsgHandler(GC_BuyZhanJiaJingXiShopHandler.Execute));

        //画妖师
        RegisterMsgHandler(typeof(GC_BuyPaintingLevel), new MessageDispatch.MsgHandler(GC_BuyPaintingLevelHandler.Execute));
        RegisterMsgHandler(typeof(GC_SysPaintingMiss), new MessageDispatch.MsgHandler(GC_SysPaintingMissHandler.Execute));
        RegisterMsgHandler(typeof(GC_GetPaintingReward), new MessageDispatch.MsgHandler(GC_GetPaintingRewardHandler.Execute));
        RegisterMsgHandler(typeof(GC_AddPaintingExp), new MessageDispatch.MsgHandler(GC_AddPaintingExpHandler.Execute));
        RegisterMsgHandler(typeof(GC_PayPainting), new MessageDispatch.MsgHandler(GC_PayPaintingHandler.Execute));
        RegisterMsgHandler(typeof(GC_ClearPaintingMiss), new MessageDispatch.MsgHandler(GC_ClearPaintingMissHandler.Execute));
        

		//元神
		RegisterMsgHandler(typeof(GC_UnlockingSoulPower), new MessageDispatch.MsgHandler(GC_UnlockingSoulPowerHandler.Execute));

		//兴趣运势（星云）
		RegisterMsgHandler(typeof(GC_XingYunUserData_Ret), new MessageDispatch.MsgHandler(GC_XingYunUserData_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_XingYunExtra_Ret), new MessageDispatch.MsgHandler(GC_XingYunExtra_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_XingYunGetBlessEventReward_Ret), new MessageDispatch.MsgHandler(GC_XingYunGetBlessEventReward_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_XingYunAcceptGuideEvent_Ret), new MessageDispatch.MsgHandler(GC_XingYunAcceptGuideEvent_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_XingYunGetMissionReward_Ret), new MessageDispatch.MsgHandler(GC_XingYunGetMissionReward_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_XingYunGuideEventFinishState_Ret), new MessageDispatch.MsgHandler(GC_XingYunGuideEventFinishState_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_UseItemAddXingYunFortuneValue_Ret), new MessageDispatch.MsgHandler(GC_UseItemAddXingYunFortuneValue_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_XingYunMissionData_Ret), new MessageDispatch.MsgHandler(GC_XingYunMissionData_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ChangeJobSixUnlockItem_Ret), new MessageDispatch.MsgHandler(GC_ChangeJobSixUnlockItem_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ChangeAutoBindData_Ret), new MessageDispatch.MsgHandler(GC_ChangeAutoBindData_Ret_Handler.Execute));

        RegisterMsgHandler(typeof(GC_BaoLunLuckyDraw), new MessageDispatch.MsgHandler(GC_BaoLunLuckyDraw_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_GetBaoLunData), new MessageDispatch.MsgHandler(GC_GetBaoLunData_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_AddBaoLunTotalYuanBaoNum), new MessageDispatch.MsgHandler(GC_AddBaoLunTotalYuanBaoNum_RetHandler.Execute));

		//极灵
		RegisterMsgHandler(typeof(GC_JiLingSelTreasureScene), new MessageDispatch.MsgHandler(GC_JiLingSelTreasureScene_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_JiLingGetTreasureReward), new MessageDispatch.MsgHandler(GC_JiLingGetTreasureReward_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_JiLingSendTreasureRewardList), new MessageDispatch.MsgHandler(GC_JiLingSendTreasureRewardList_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_JiLingWuHunLevelUp), new MessageDispatch.MsgHandler(GC_JiLingWuHunLevelUp_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_JiLingQiLingLevelUp), new MessageDispatch.MsgHandler(GC_JiLingQiLingLevelUp_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_JiLingAttrExtends), new MessageDispatch.MsgHandler(GC_JiLingAttrExtends_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_JiLingJingJieLevelUp), new MessageDispatch.MsgHandler(GC_JiLingJingJieLevelUp_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_JiLingDestinyLevelUp), new MessageDispatch.MsgHandler(GC_JiLingDestinyLevelUp_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_JiLingDecompose), new MessageDispatch.MsgHandler(GC_JiLingDecompose_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_SysJiLingBagList), new MessageDispatch.MsgHandler(GC_SysJiLingBagList_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_PlayEffect), new MessageDispatch.MsgHandler(GC_PlayEffect_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_DiamondCuiLian_Ret), new MessageDispatch.MsgHandler(GC_DiamondCuiLian_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_DiamondCuiLianLevelSync), new MessageDispatch.MsgHandler(GC_DiamondCuiLianLevelSync_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_DiamondChaiJie_Ret), new MessageDispatch.MsgHandler(GC_DiamondChaiJie_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_EquipGongZhen_Ret), new MessageDispatch.MsgHandler(GC_EquipGongZhen_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_DiamondObj), new MessageDispatch.MsgHandler(GC_DiamondObj_RetHandler.Execute));

		// 天机宝阁
		RegisterMsgHandler(typeof(GC_TreasureHunt_Ret), new MessageDispatch.MsgHandler(GC_TreasureHunt_RetHandler.Execute));

		//元神
        RegisterMsgHandler(typeof(GC_YuanShenLevelUp_Ret), new MessageDispatch.MsgHandler(GC_YuanShenLevelUp_RetHandler.Execute));
        RegisterMsgHandler(typeof(GC_YuanShenGetExp), new MessageDispatch.MsgHandler(GC_YuanShenGetExpHandler.Execute));

		//神识物语
		RegisterMsgHandler(typeof(GC_ShenShiLevelUp_Ret), new MessageDispatch.MsgHandler(GC_ShenShiLevelUp_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ResetShenShi_Ret), new MessageDispatch.MsgHandler(GC_ResetShenShi_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_RequrestShenZhiJingLevelUp_Ret), new MessageDispatch.MsgHandler(GC_RequrestShenZhiJingLevelUp_Ret_Handler.Execute));

		//周天星请御阁
		RegisterMsgHandler(typeof(GC_FavEquip_Ret), new MessageDispatch.MsgHandler(GC_FavEquip_Ret_Handler.Execute));

		//周天星神装
		RegisterMsgHandler(typeof(GC_ShenZhuangLevelUp_Ret), new MessageDispatch.MsgHandler(GC_ShenZhuangLevelUp_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_ShenZhuangCompound_Ret), new MessageDispatch.MsgHandler(GC_ShenZhuangCompound_Ret_Handler.Execute));

		RegisterMsgHandler(typeof(GC_QuickChangeFavEquip_Ret), new MessageDispatch.MsgHandler(GC_QuickChangeFavEquip_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_UnLockFavEquipPos_Ret), new MessageDispatch.MsgHandler(GC_UnLockFavEquipPos_Ret_Handler.Execute));

		RegisterMsgHandler(typeof(GC_SyncShenYuFlagData), 		new MessageDispatch.MsgHandler(GC_SyncShenYuFlagDataHandler.Execute));
		RegisterMsgHandler(typeof(GC_ShenYuFlagChange), 		new MessageDispatch.MsgHandler(GC_ShenYuFlagChangeHandler.Execute));
		RegisterMsgHandler(typeof(GC_ShenYuDataRet), 			new MessageDispatch.MsgHandler(GC_ShenYuDataRetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ShenYuDataOnLogin), 	new MessageDispatch.MsgHandler(GC_ShenYuDataOnLoginHandler.Execute));
		RegisterMsgHandler(typeof(GC_SyncShenYuPoint), 		new MessageDispatch.MsgHandler(GC_SyncShenYuPointHandler.Execute));
		RegisterMsgHandler(typeof(GC_ReceiveShenYuFengHaoReward), new MessageDispatch.MsgHandler(GC_ReceiveShenYuFengHaoRewardHandler.Execute));
		RegisterMsgHandler(typeof(GC_GetShenYuRankData), 	new MessageDispatch.MsgHandler(GC_GetShenYuRankDataHandler.Execute));

		RegisterMsgHandler(typeof(GC_WuShuangLibao_Ret), new MessageDispatch.MsgHandler(GC_WuShuangLibao_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ShenWangLibao_Ret), new MessageDispatch.MsgHandler(GC_ShenWangLibao_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ChengZhanLibao_Ret), new MessageDispatch.MsgHandler(GC_ChengZhanLibao_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ZhanDouLibao_Ret), new MessageDispatch.MsgHandler(GC_ZhanDouLibao_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ChengZhangLibaoAdd_Ret), new MessageDispatch.MsgHandler(GC_ChengZhangLibaoAdd_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_DreamlandBase_Ret), new MessageDispatch.MsgHandler(GC_DreamlandBase_RetHandler.Execute)); 
		RegisterMsgHandler(typeof(GC_DreamlandFetter_Ret), new MessageDispatch.MsgHandler(GC_DreamlandFetter_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_XingYuData_Ret), new MessageDispatch.MsgHandler(GC_XingYuData_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_UpdateXingYuData_Ret), new MessageDispatch.MsgHandler(GC_UpdateXingYuData_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_XingYuRank_Ret), new MessageDispatch.MsgHandler(GC_XingYuRank_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_XingYuReward_Ret), new MessageDispatch.MsgHandler(GC_XingYuReward_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_XingYuJiJie_Ret), new MessageDispatch.MsgHandler(GC_XingYuJiJie_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_SyncAllGroupPointObjPos), new MessageDispatch.MsgHandler(GC_SyncAllGroupPointObjPos_Handler.Execute));
		RegisterMsgHandler(typeof(GC_SkillOnGroupPointFinish), new MessageDispatch.MsgHandler(GC_SkillOnGroupPointFinish_Handler.Execute));
		RegisterMsgHandler(typeof(GC_StarCraftOccupyNotice_Ret), new MessageDispatch.MsgHandler(GC_StarCraftOccupyNotice_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_TianJiBaoGe_Ret), new MessageDispatch.MsgHandler(GC_TianJiBaoGe_Ret_Handler.Execute));
        RegisterMsgHandler(typeof(GC_ShenMoJiangYuBuyKillBossTire_Ret), new MessageDispatch.MsgHandler(GC_ShenMoJiangYuBuyKillBossTire_Ret_Handler.Execute));

		//旧神系统
		RegisterMsgHandler(typeof(GC_SyncOldGodData), new MessageDispatch.MsgHandler(GC_SyncOldGodData_Handler.Execute));
		RegisterMsgHandler(typeof(GC_UnlockOldGod_Ret), new MessageDispatch.MsgHandler(GC_UnlockOldGod_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_SelectOldGod_Ret), new MessageDispatch.MsgHandler(GC_SelectOldGod_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_EquipOldGod_Ret), new MessageDispatch.MsgHandler(GC_EquipOldGod_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_UnEquipOldGod_Ret), new MessageDispatch.MsgHandler(GC_UnEquipOldGod_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_AddOldGodItem), new MessageDispatch.MsgHandler(GC_AddOldGodItem_Handler.Execute));
		RegisterMsgHandler(typeof(GC_DeleteOldGodItem), new MessageDispatch.MsgHandler(GC_DeleteOldGodItem_Handler.Execute));
		RegisterMsgHandler(typeof(GC_OldGodItemLevelUp_Ret), new MessageDispatch.MsgHandler(GC_OldGodItemLevelUp_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_DecomposeOldGodItem_Ret), new MessageDispatch.MsgHandler(GC_DecomposeOldGodItem_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_OldGodItemCompound_Ret), new MessageDispatch.MsgHandler(GC_OldGodItemCompound_Ret_Handler.Execute));

		RegisterMsgHandler(typeof(GC_InlayOldGod_Ret), new MessageDispatch.MsgHandler(GC_InlayOldGod_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_UnInlayOldGod_Ret), new MessageDispatch.MsgHandler(GC_UnInlayOldGod_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_AddOldGodDiamond), new MessageDispatch.MsgHandler(GC_AddOldGodDiamond_Handler.Execute));
		RegisterMsgHandler(typeof(GC_DeleteOldGodDiamond), new MessageDispatch.MsgHandler(GC_DeleteOldGodDiamond_Handler.Execute));
		RegisterMsgHandler(typeof(GC_DecomposeOldGodDiamond_Ret), new MessageDispatch.MsgHandler(GC_DecomposeOldGodDiamond_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_OldGodDiamondCompound_Ret), new MessageDispatch.MsgHandler(GC_OldGodDiamondCompound_Ret_Handler.Execute));

		RegisterMsgHandler(typeof(GC_QiYuanBaoGe_Ret), new MessageDispatch.MsgHandler(GC_QiYuanBaoGe_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_OpenQiYuanBaoGe_Ret), new MessageDispatch.MsgHandler(GC_OpenQiYuanBaoGe_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_BlackCard_Ret), new MessageDispatch.MsgHandler(GC_BlackCard_Ret_Handler.Execute));

		RegisterMsgHandler(typeof(GC_ActivityPray_Ret), new MessageDispatch.MsgHandler(GC_ActivityPray_RetHandler.Execute));

		//聚宝盆
		RegisterMsgHandler(typeof(GC_JuBaoPen_Ret), new MessageDispatch.MsgHandler(GC_JuBaoPen_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_JuBaoPenGrandPrize_Ret), new MessageDispatch.MsgHandler(GC_JuBaoPenGrandPrize_Ret_Handler.Execute));

		RegisterMsgHandler(typeof(GC_BuyZaldaRaGift_Ret), new MessageDispatch.MsgHandler(GC_BuyZaldaRaGift_Ret_Handler.Execute));

		//获取储蓄灵玉
		RegisterMsgHandler(typeof(GC_GetStoreCoin_Ret), new MessageDispatch.MsgHandler(GC_GetStoreCoin_Ret_Handler.Execute));

		//请踢玩家下线
		RegisterMsgHandler(typeof(GC_KickMe_Ret), new MessageDispatch.MsgHandler(GC_KickMe_RetHandler.Execute));

		// 热销鉴宝阁
		RegisterMsgHandler(typeof(GC_JianBaoGe_Ret), new MessageDispatch.MsgHandler(GC_JianBaoGe_RetHandler.Execute));

		// 牛蛋机
		RegisterMsgHandler(typeof(GC_NiuDanJi_Ret), new MessageDispatch.MsgHandler(GC_NiuDanJi_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_OpenNiuDanJi_Ret), new MessageDispatch.MsgHandler(GC_OpenNiuDanJi_RetHandler.Execute));

		//唯美装扮
		RegisterMsgHandler(typeof(GC_MaiDianSuit_Ret), new MessageDispatch.MsgHandler(GC_MaiDianSuit_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_SyncPlayerCreateTime), new MessageDispatch.MsgHandler(GC_SyncPlayerCreateTime_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_RechargeActivity_Ret), new MessageDispatch.MsgHandler(GC_RechargeActivity_Ret_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_MergeRankActivity_Ret), new MessageDispatch.MsgHandler(GC_MergeRankActivity_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_GoldenBadge_Ret), new MessageDispatch.MsgHandler(GC_GoldenBadge_Ret_Ret_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_JuBaoFuDai_Ret), new MessageDispatch.MsgHandler(GC_JuBaoFuDai_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_JuBaoFuDaiLottery_Ret), new MessageDispatch.MsgHandler(GC_JuBaoFuDaiLottery_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_BaiWanJiJieItems), new MessageDispatch.MsgHandler(GC_BaiWanJiJieItems_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_BaiWanJiJieItems2), new MessageDispatch.MsgHandler(GC_BaiWanJiJieItems2_RetHandler.Execute));

		RegisterMsgHandler(typeof(GC_Privilege_Ret), new MessageDispatch.MsgHandler(GC_Privilege_Ret_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_VipHaoli_Ret), new MessageDispatch.MsgHandler(GC_VipHaoli_RetHandler.Execute));

		//砸蛋活动
		RegisterMsgHandler(typeof(GC_ActivityZaDan_Ret), new MessageDispatch.MsgHandler(GC_ActivityZaDan_RetHandler.Execute));

		//荣耀升星
		RegisterMsgHandler(typeof(GC_RongYaoStarUpdate_Ret), new MessageDispatch.MsgHandler(GC_RongYaoStarUpdate_Ret_RetHandler.Execute));

		//套装激活
		RegisterMsgHandler(typeof(GC_ActiveSuit_Ret), new MessageDispatch.MsgHandler(GC_ActiveSuit_Ret_RetHandler.Execute));

        //血脉飞升
        RegisterMsgHandler(typeof(GC_BloodLongHunShow_Ret), new MessageDispatch.MsgHandler(GC_BloodLongHunShow_RetHandler.Execute));

		//全球boss刷新
		RegisterMsgHandler(typeof(GC_WorldBossRefreshOneBoss), new MessageDispatch.MsgHandler(GC_GC_WorldBossRefreshOneBossHandler.Execute));

		//试武阁
		RegisterMsgHandler(typeof(GC_Arena_Ret), new MessageDispatch.MsgHandler(GC_Arena_Ret_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ArenaMatch_Ret), new MessageDispatch.MsgHandler(GC_ArenaMatch_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ArenaMatchTarget), new MessageDispatch.MsgHandler(GC_ArenaMatchTargetHandler.Execute));
		RegisterMsgHandler(typeof(GC_ArenaPKEnd_Ret), new MessageDispatch.MsgHandler(GC_ArenaPKEnd_RetHandler.Execute));

        //充级有礼
		RegisterMsgHandler(typeof(GC_ChongJiGift_Ret), new MessageDispatch.MsgHandler(GC_ChongJiGift_Ret_RetHandler.Execute));

		//充值返利活动
		RegisterMsgHandler(typeof(GC_RebateRate), new MessageDispatch.MsgHandler(GC_RebateRate_RetHandler.Execute));
		
		RegisterMsgHandler(typeof(GC_UserCollectData), new MessageDispatch.MsgHandler(GC_UserCollectDataHandler.Execute));
		RegisterMsgHandler(typeof(GC_CollectActivate_Ret), new MessageDispatch.MsgHandler(GC_CollectActivate_RetHandler.Execute));

		//ICC 源石交易所
		RegisterMsgHandler(typeof(GC_MibeNorGetTradeInfo_Ret), new MessageDispatch.MsgHandler(GC_MibeNorGetTradeInfo_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_GetBaiWanHaoLiReward_Ret), new MessageDispatch.MsgHandler(GC_GetBaiWanHaoLiReward_RetHandler.Execute));
		RegisterMsgHandler(typeof(GC_UseVoucher), new MessageDispatch.MsgHandler(GC_UseVoucher_RetHandler.Execute));


		RegisterMsgHandler(typeof(GC_ContinueBuy_Ret), new MessageDispatch.MsgHandler(GC_ContinueBuy_Ret_Handler.Execute));
		RegisterMsgHandler(typeof(GC_GetVipDailyGift), new MessageDispatch.MsgHandler(GC_GetVipDailyGift_Ret_Handler.Execute));

		RegisterMsgHandler(typeof(GC_RongYaoLottery_Ret), new MessageDispatch.MsgHandler(GC_RongYaoLottery_Ret_Handler.Execute));

		// A message type with no entry here reaches MessageDispatch.Dispatch with no handler
		// registered for its Type; what happens then is decided inside MessageDispatch, and any
		// exception it throws is caught in ProcessMsg.
		RegisterMsgHandler(typeof(GC_RealPayInvest_Ret), new MessageDispatch.MsgHandler(GC_RealPayInvest_Ret_Handler.Execute));
	}

	/// <summary>
	/// Prepares the system for Tick and always returns true. The serializer and handler table are
	/// set up first, then connection state and both session strings are cleared, and only then are
	/// NetWorkHelper's callbacks pointed at this instance. Calling it again registers every handler
	/// again and replaces the callbacks.
	/// </summary>
	public bool Init()
	{
		// Created and initialized here; no other code in this class uses it.
		m_Serialize = new ProtoNetSerialize();
		GlobalVariables.Instance.IsClient = true;
		m_Serialize.Init();
		InitMessageHandler();
		NetWorkHelper.Instance.IsConnected = false;
		IsSendLogin = false;
		// Clearing Session and TargetSession makes hasSession false, so resuming the app does not
		// auto-reconnect and OnConnected sends no resume message until a session is set again.
		NetWorkHelper.Instance.Session = "";
		NetWorkHelper.Instance.TargetSession = "";
		// Each connect the helper reports runs OnConnected, which resets the send queue and may
		// send a session resume.
		NetWorkHelper.Instance.m_ActOnConnect = delegate
		{
			OnConnected();
		};
		// The reason is only stored; OnDisconnected runs later, from Tick through
		// DealDisconnectReason, on the thread that calls Tick.
		NetWorkHelper.Instance.m_ActOnDisConnect = delegate(string str)
		{
			mDisconnectReson = str;
		};
		// Incoming messages only enter m_QueuePair here; dispatch waits for ProcessMsg in Tick,
		// and PushMsg also ends any ping wait.
		NetWorkHelper.Instance.m_ActProcessData = delegate(object msg)
		{
			PushMsg(msg);
		};
		// Connection failures go to ShowConnectFail, whose behaviour depends on how many timed
		// reconnects remain.
		NetWorkHelper.Instance.ShowConnectFail = ShowConnectFail;
		// The lambda calls Reset with its default argument, so a reset requested by the helper
		// clears both session strings.
		NetWorkHelper.Instance.ResetConnect = delegate
		{
			Reset();
		};
		// Bound to the helper instance that exists at this moment; TickMSg calls this delegate
		// rather than reading NetWorkHelper.Instance each time.
		m_ActOnRecMessage = NetWorkHelper.Instance.OnRecvMessage;
		return true;
	}

	/// <summary>
	/// Shows the Connecting UI before asking the helper to connect; it is closed again by Reset, or
	/// by the half-second check in OnRecvMessage once Tick reaches it with a live connection.
	/// </summary>
	public void ConnectServer(string ip, int port)
	{
        ChanConnector.CustomizedEvent("NetworkSystem.ConnectServer");
        UIManager.ShowUI(UIInfo.Connecting);
		Debug.Log("ConnectServer:" + ip + ":" + port);
		SdkEvent.DotShuShuTrack("app_loginServerConnected");
		NetWorkHelper.Instance.ConnectServer(ip, port);
	}

	//desc 世界服务器回到原本的服务器
	public void ConnectBackServer()
	{
		// The switch event is fired with null data before any connection state changes.
		CEventManager.Instance.FireEvent(EEventType.Event_SwitchServer, null);
		// An empty guest address and port 0 clear the guest server; then the main server is made
		// current through the helper and its parameterless ConnectServer is called.
		NetWorkHelper.Instance.GuestServerIp = string.Empty;
		NetWorkHelper.Instance.GuestServerPort = 0;
		NetWorkHelper.Instance.SetMainServer2CurrentServer();
		NetWorkHelper.Instance.ConnectServer();
	}

	/// <summary>
	/// Reconnects to whatever CurrentServerIp and CurrentServerPort hold, which SwitchToGuestServer
	/// points at the guest server. Used by ResetAndReconnect and by OnApplicationPause on resume;
	/// it changes no session, retry or deadline state.
	/// </summary>
	public void ClientReconnect()
	{
		Debug.Log($"### Start ClientReconnect {Time.time}");
		NetWorkHelper.Instance.ConnectServer(NetWorkHelper.Instance.CurrentServerIp, NetWorkHelper.Instance.CurrentServerPort);
	}

	/// <summary>
	/// Points both the guest and the current address at the given server, and both HostSession and
	/// TargetSession at hostSession, before connecting. Because current is updated too, a later
	/// ClientReconnect goes to this server, and OnConnected sends CG_SwitchServer with
	/// TargetSession as host when the helper's guest type is 1; this method does not set that type.
	/// </summary>
	public void SwitchToGuestServer(string ip, int port, string hostSession)
	{
		NetWorkHelper.Instance.GuestServerIp = ip;
		NetWorkHelper.Instance.GuestServerPort = port;
		NetWorkHelper.Instance.CurrentServerPort = port;
		NetWorkHelper.Instance.CurrentServerIp = ip;
		NetWorkHelper.Instance.HostSession = hostSession;
		NetWorkHelper.Instance.TargetSession = hostSession;
		ConectGuestServer();
	}

	private void ConectGuestServer()
	{
		NetWorkHelper.Instance.ConectGuestServer();
	}

	public bool IsLeaveMainServer()
	{
		return NetWorkHelper.Instance.IsLeaveMainServer();
	}

	/// <summary>
	/// Reset, OnDisconnected and the UI calls that the worker and helper callbacks request are
	/// deferred to here, so Tick is where they run. Each call, in order: mirrors the debug flag,
	/// handles a pending reset or disconnect reason, shows Connecting if a ping has gone
	/// unanswered, runs the timed reconnect branch, and only when NettyWorkHelper's tcpClient is
	/// connected pumps receive, dispatches queued messages and pings.
	/// </summary>
	public void Tick()
	{
		// Only development and editor builds follow GameManager.IsShowDisLog, so in other builds
		// the per-message logs stay off.
		if (GameManager.IsDEVELOPMENT_BUILD || GameManager.IsUnity_Editor)
		{
			// Logs only when the flag changes, not on every call.
			if (IsShowDisLog != GameManager.IsShowDisLog)
			{
				IsShowDisLog = GameManager.IsShowDisLog;
				Debug.Log(string.Format("### IsShowDisLog:{0} CanProcessMsg:{1} IsConnected:{2}", IsShowDisLog, CanProcessMsg, IsConnected));
			}
		}
		// Runs before everything else, so a reset or disconnect reason stored by the worker or a
		// callback is handled before this Tick tries to receive or dispatch.
		DealDisconnectReason();
		// Example: a ping at local time 10000 sets WaitMsgTime to 10000; if no message arrives,
		// this condition holds from 14001 on and the Connecting UI is shown on each Tick until
		// PushMsg clears IsWaitMsg. It is skipped while CanProcessMsg is false.
		if (IsWaitMsg && CanProcessMsg && WaitMsgTime + 4000 < ServerTimeHelper.CurLocalTime)
		{
			UIManager.ShowUI(UIInfo.Connecting);
		}
		// Timed reconnects run only in the foreground, with no receive worker flagged, retries
		// left and no connection. Entering this block ends the Tick whether or not the deadline
		// has passed, so nothing is received, dispatched or pinged while a reconnect is pending.
		if (!IsRunInBackGround && !UseThreadReceiveMsg && nTryReconnect > 0 && !IsConnected)
		{
			// Both sides are DateTime ticks; the deadline is set 1 second ahead on failure and 5
			// seconds ahead by each attempt, so attempts are at least 5 seconds apart.
			if (System.DateTime.Now.Ticks > nextReconnectTime)
			{
				ResetAndReconnect();
			}
			return;
		}
		// This guard reads NettyWorkHelper.Instance.tcpClient, a different singleton from the
		// NetWorkHelper used elsewhere in this class. When it is null or not connected, queued
		// incoming messages stay in m_QueuePair and no ping is sent.
		if (NettyWorkHelper.Instance.tcpClient == null || !NettyWorkHelper.Instance.tcpClient.Connected)
		{
			return;
		}
		ProfilerUtil.BeginSample("OnRecvMessage");
		// Starts the receive worker if none is flagged, or on iOS pumps the link once inline.
		OnRecvMessage();
		ProfilerUtil.EndSample();
		ProfilerUtil.BeginSample("ProcessMsg");
		// Dispatch runs here on the Tick thread even when messages were received on the worker.
		ProcessMsg();
		ProfilerUtil.EndSample();
		if (IsLogin && NetWorkHelper.Instance.IsConnected)
		{
			InternalPing();
		}
	}

	/// <summary>
	/// It does not send: it queues the message and returns true every time. The real send happens
	/// in SendMsg, from the worker's loop or, on iOS, from Tick, so callers on any thread only
	/// touch the concurrent queue.
	/// </summary>
	public bool RealSendMessage(object msg)
	{ 
		if(IsShowDisLog)
			Debug.LogError("### RealSendMessage " + msg.GetType());
		
		sendMsgQueue.Enqueue(msg);
        
		return true;
	}

	/// <summary>
	/// Always returns true, since queuing cannot report a send failure; a broken link shows up
	/// later through the disconnect path.
	/// </summary>
	public bool SendMessage(object msg)
	{
		RealSendMessage(msg);
		return true;
	}

	/// <summary>The same for callers that name the message type.</summary>
	public bool SendMessage<T>(T msg)
	{
		// The cast makes overload resolution pick SendMessage(object); without it the call would
		// bind to this generic method again and recurse without end.
		return SendMessage((object)msg);
	}

	/// <summary>
	/// Only the guid goes into CG_SelectChar; charName and nRoleLevel are stored locally in
	/// PlayerPreferenceData and MissionCache. The channel SDK is told of the role login and push
	/// registration is requested before the message is queued, and local notifications are added
	/// after.
	/// </summary>
	public void SelectRole(string charName, long guid, int nRoleLevel)
	{
		ChanConnector.CustomizedEvent("CG_SelectChar");
		CG_SelectChar cG_SelectChar = new CG_SelectChar();
		cG_SelectChar.SelectCharGuid = guid;
		// The guid and the server id go to the channel SDK as decimal strings.
		ChanConnector.RoleLoginRequested(guid.ToString(), GameManager.gameManager.LoginInfo.AccData.m_nServerId.ToString());
		PushNotificationConnector.requestRegistrationID();
		Instance.SendMessage(cG_SelectChar);
		PushNotificationConnector.addLocalNotifications();
		PlayerPreferenceData.RoleName = charName;
		PlayerPreferenceData.LastLevel = nRoleLevel;
		PlayerPreferenceData.CurGuid = guid;
		ChanConnector.SetUserId(guid.ToString());
		MissionCache.CACHE_MAX_ROLE_LVL = nRoleLevel;
		QKDot.Instance.RecordDot("SendSelectRoleMsg");
	}

	/// <summary>
	/// Queues a CG_CreateChar for the template id taken from the knead-face data, then applies
	/// local follow-up: the char-list request date is zeroed, the template's MenPai is copied into
	/// the player attributes and, in asset-bundle mode, the model is queued for preloading. If no
	/// Tab_CreatePlayer row exists for the id, the message has still been queued but everything
	/// after that lookup is skipped, including locking the select-role button.
	/// </summary>
	public void CreateRole(string username, WELTATROKneadFaceFinalData sdmDData)
	{
		int curCreatePlayerId = GameManager.gameManager.PlayerDataPool.KneadFaceData.CurCreatePlayerId;
		CG_CreateChar cG_CreateChar = new CG_CreateChar();
		cG_CreateChar.CreateId = curCreatePlayerId;
		cG_CreateChar.CharName = username;
		cG_CreateChar.platformId = ChanConnector.GetPlatformEnName();
		cG_CreateChar.platformName = ChanConnector.GetPlatformCnName();
		cG_CreateChar.channelId = ChanConnector.GetChannelId();
		cG_CreateChar.channelName = ChanConnector.GetChannelName();
		// These two values are overwritten by every platform branch below, so the message does not
		// carry SystemInfo.deviceUniqueIdentifier or deviceModel.
		cG_CreateChar.deviceId = SystemInfo.deviceUniqueIdentifier;
		cG_CreateChar.deviceName = SystemInfo.deviceModel;
		cG_CreateChar.MacAddress = GfxLogicBrige.Instance.MacAddr;
		// A null argument is replaced by a new default object, so this field is never null in the
		// message.
		cG_CreateChar.KneadFaceFinalData = (sdmDData == null ? new WELTATROKneadFaceFinalData() : sdmDData);
		// Example: on an Android build where EnvUtils.IsIl2CPP_ARM64() is true, deviceId is "3",
		// deviceName is "android device" and armType is "2"; on other Android builds armType is
		// "1". iOS and other platforms leave armType unset.
		if (Application.platform == RuntimePlatform.Android)
		{
			cG_CreateChar.deviceId = "3";
			cG_CreateChar.deviceName = "android device";
			cG_CreateChar.armType = string.Format("{0}", (EnvUtils.IsIl2CPP_ARM64() ? 2 : 1));
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			cG_CreateChar.deviceId = "4";
			cG_CreateChar.deviceName = "iOS device";
		}
		else
		{
			cG_CreateChar.deviceId = "5";
			cG_CreateChar.deviceName = "other device";
		}
		Instance.SendMessage(cG_CreateChar);
		// Runs right after the message is queued and before any table lookup, so it happens even
		// when the lookup below ends the method early.
		PlayerPreferenceData.LastDateRequestCharList = 0L;
		
		Tab_CreatePlayer dataById = DataInstance<Tab_CreatePlayer>.Instance.GetDataById(curCreatePlayerId);
		if (dataById == null)
		{
			LogModule.ErrorLog("Data null ! CurCreatePlayerId : " + curCreatePlayerId);
			return ;
		}
		GameManager.Instance.PlayerDataPool.AttrData.MenPai = dataById.MenPai;
		Tab_CharModel dataById2 = DataInstance<Tab_CharModel>.Instance.GetDataById(dataById.CharModelID);
		if (dataById2 == null)
		{
			LogModule.ErrorLog("CharModel null");
		}
		if (GameManager.gameManager.ABManager.IsABMod)
		{
			PreloadRsTask task = new PreloadRsTask(dataById2.ResPath, 30);
			GameManager.gameManager.ABManager.AddLoadTask(task);
		}
		SelectRoleUILogic.LockButton();
		CreateRoleUILogic.StopPreSound();
		QKDot.Instance.RecordDot("SendCreateRoleMsg");
	}

	/// <summary>
	/// Drops the connection and clears the login and wait flags, closing the Connecting UI. With
	/// resetSession false the session strings survive, so the next successful connect makes
	/// OnConnected send a resume message instead of needing a new login. Example: a foreground
	/// receive failure leads to Reset(false), then ClientReconnect, then CG_ReconnectWithSession
	/// when the helper's guest type is 0.
	/// </summary>
	public void Reset(bool resetSession = true)
	{
		// The flag is cleared before Disconnect, so anything reading IsConnected during the
		// disconnect already sees the link as down.
		NetWorkHelper.Instance.IsConnected = false;
		NetWorkHelper.Instance.Disconnect();
		if (resetSession)
		{
			NetWorkHelper.Instance.Session = "";
			NetWorkHelper.Instance.TargetSession = "";
		}
		IsExitOption = false;
		IsLogin = false;
		IsWaitMsg = false;
		IsSendLogin = false;
		UIManager.CloseUI(UIInfo.Connecting);
		Debug.Log($"NetworkSystem.Reset {resetSession}");
	}

	/// <summary>
	/// Hands both times to ServerTimeHelper; unlike the three-argument overload it touches no
	/// round-trip, offset or interval state here.
	/// </summary>
	public void OnPong(long sendPingTime, long sendPongTime)
	{
		ServerTimeHelper.UpdateTime(sendPingTime, sendPongTime);
	}

	/// <summary>
	/// time is the local receive time, sendPingTime the local send time echoed back and
	/// sendPongTime the server's reply time, all compared in the same units as the 180000 bound and
	/// 1000 threshold below. Each accepted sample updates a weighted round-trip average and a
	/// running mean of the clock offset, then sets the PingRecord values and may widen the ping
	/// interval.
	/// </summary>
	public void OnPong(long time, long sendPingTime, long sendPongTime)
	{
		// Samples with a negative round trip or one above 180000 are discarded and every estimate
		// restarts: the average and offset go to 0 and the sample count to 0, so the next accepted
		// pong seeds them afresh.
		if (time < sendPingTime || time - sendPingTime > 180000)
		{
			TimeUtility.AverageRoundtripTime = 0L;
			TimeUtility.RemoteTimeOffset = 0L;
			m_PingPongNumber = 0L;
			return;
		}
		m_PingPongNumber++;
		long roundtripTime = time - sendPingTime;
		// A zero average means no sample yet; it is seeded with half the round trip, while later
		// samples blend in the full round trip.
		if (TimeUtility.AverageRoundtripTime == 0)
		{
			TimeUtility.AverageRoundtripTime = roundtripTime / 2;
		}
		else if (TimeUtility.AverageRoundtripTime - roundtripTime > 1000)
		{
			// When the average is more than 1000 above the new sample, the sample gets weight 0.7,
			// so a drop is followed quickly: average 1500 and sample 300 give
			// 1500*0.3+300*0.7=660. A rising round trip always takes the slower branch below,
			// since the difference is then negative.
			TimeUtility.AverageRoundtripTime = (long)((float)TimeUtility.AverageRoundtripTime * 0.3f + (float)roundtripTime * 0.7f);
		}
		else
		{
			// Otherwise the sample gets weight 0.3: average 400 and sample 600 give
			// 400*0.7+600*0.3=460. The float result is truncated back to long.
			TimeUtility.AverageRoundtripTime = (long)((float)TimeUtility.AverageRoundtripTime * 0.7f + (float)roundtripTime * 0.3f);
		}
		Debug.LogErrorFormat("RoundtripTime:{0} AverageRoundtripTime:{1}", roundtripTime, TimeUtility.AverageRoundtripTime);
		// Estimated server-minus-local offset: the server's reply time plus half the round trip,
		// minus the local receive time. For example, with sendPongTime=10050, roundtripTime=100 and
		// time=5100, the offset is 10050+50-5100=5000.
		long timeOffset = sendPongTime + roundtripTime / 2 - time;
		// Running mean of every offset since the last restart, (old*(n-1)+x)/n with integer
		// truncation; n is at least 1 here because it was incremented above. Example: after one
		// sample of 5000, a second of 5200 gives (5000*1+5200)/2=5100.
		TimeUtility.RemoteTimeOffset = (TimeUtility.RemoteTimeOffset * (m_PingPongNumber - 1) + timeOffset) / m_PingPongNumber;
		// Ping is reported as half the averaged round trip, and the time difference as the
		// averaged offset.
		m_PingRec.m_Ping = TimeUtility.AverageRoundtripTime / 2;
		m_PingRec.m_TimeDifferental = TimeUtility.RemoteTimeOffset;
		// If the ping moved by less than 50 since the previous pong, the heartbeat interval widens
		// from 2000 to 10000. Nothing in this class lowers it again, and the first comparison is
		// against the initial 0, so a first ping below 50 already widens it.
		if (Mathf.Abs(m_nProviousPingValue - m_PingRec.m_Ping) < 50f)
		{
			m_PingInterval = 10000;
		}
		m_nProviousPingValue = m_PingRec.m_Ping;
	}

	public double GetServerTime()
	{
		return TimeUtility.GetServerMilliseconds();
	}

	public void SyncFaceDirection(float face_direction)
	{
	}

	public void SyncPlayerMoveStart(float dir)
	{
	}

	public void SyncPlayerMoveStop()
	{
	}

	public void SyncPlayerSkill(int skillId)
	{
	}

	public void SyncPlayerStopSkill(int skillId)
	{
	}

	public void SyncPlayerMoveToPos(Vector3 target_pos)
	{
	}

	/// <summary>
	/// Runs through the helper's connect callback. The send queue is swapped for a fresh one before
	/// anything is sent, which drops requests queued while disconnected but keeps the resume
	/// message sent below. With a session present, the helper's guest type picks that message: 1
	/// sends CG_SwitchServer, 0 sends CG_ReconnectWithSession, any other value sends nothing;
	/// without a session nothing is sent here.
	/// </summary>
	private void OnConnected()
	{
		ChanConnector.CustomizedEvent("NetworkSystem.OnConnected");
		sendMsgQueue = new ConcurrentQueue<object>();
		IsTrytoResetClient = false;
		// Tab_ClientConfig row 20104, when present, overrides the ProcessMsg time budget;
		// otherwise the previous value stays.
		Tab_ClientConfig dataById = DataInstance<Tab_ClientConfig>.Instance.GetDataById(20104);
		if (dataById != null)
		{
			PROCESS_MSG_DURATION = dataById.Param;
		}
		UIManager.CloseUI(UIInfo.Disconnect);
		MessageBoxLogic.CloseBox();
		Debug.LogError($"### OnConnected...... HasSession:{!string.IsNullOrEmpty(NetWorkHelper.Instance.Session)},{NetWorkHelper.Instance.m_GuestType}");
		NetWorkHelper.Instance.IsConnected = true;
		if (!string.IsNullOrEmpty(NetWorkHelper.Instance.Session))
		{
			if (NetWorkHelper.Instance.m_GuestType == 1)
			{
				CG_SwitchServer cG_SwitchServer = new CG_SwitchServer();
				// On a guest connection the host session travels as TargetSession, which
				// SwitchToGuestServer set, and this client's own Session as the guest session.
				cG_SwitchServer.HostSession = NetWorkHelper.Instance.TargetSession;
				cG_SwitchServer.GuestSession = NetWorkHelper.Instance.Session;
				SendMessage(cG_SwitchServer);
				Debug.Log("onconnected CG_SwitchServer... ");
			}
			else if (NetWorkHelper.Instance.m_GuestType == 0)
			{
				CG_ReconnectWithSession cG_ReconnectWithSession = new CG_ReconnectWithSession
				{
					Session = NetWorkHelper.Instance.Session
				};
				SendMessage(cG_ReconnectWithSession);
				Debug.Log("onconnected CG_ReconnectWithSession... ");
			}
		}
	}

	/// <summary>
	/// Used as the OK action of the Del_For_FatigueTourist box; static because it touches no
	/// instance state.
	/// </summary>
	static private void RestartLogin()
	{
		MessageBoxLogic.CloseBox();
		GameManager.gameManager.BackToLogin();
		SdkEvent.DotShuShuTrack("SDK_LoginStart");
		ChanConnector.StartLogin();
	}


	/// <summary>
	/// Chooses a reaction from the reason string, compared by exact equality in a fixed order:
	/// named reasons first, then three fallbacks based on session and connection state. Reasons
	/// that keep the session call Reset(false), some call Reset() and clear it, and several only
	/// show a box without resetting. It runs via DealDisconnectReason, and directly from
	/// ResetAndReconnect and the iOS error path.
	/// </summary>
	private void OnDisconnected(string reason)
	{
		Debug.LogError("### disconnected: " + reason);
		// A replaced session on the main server ends in a reset and a box whose OK and close both
		// return to login; on a guest server the client goes back to the main server and the
		// helper's guest type is set to 0 instead.
		if (reason == "Del_For_Replaced")
		{
			if (NetWorkHelper.Instance.IsMainServerIsCurrentServer()) 
			{
				string clientDictionaryString = StrDictionary.GetClientDictionaryString(11154);
				string clientDictionaryString2 = StrDictionary.GetClientDictionaryString(11153);
				Reset();
				MessageBoxLogic.OpenOKBox(clientDictionaryString, null, GameManager.Instance.BackToLogin, NGUIText.Alignment.Center, clientDictionaryString2, -1f, GameManager.Instance.BackToLogin);
			}
			else
			{
				ConnectBackServer();
				NetWorkHelper.Instance.m_GuestType = 0;
			}
		}
		else if (reason == "Del_For_Error" || reason == "Client_Exception")
		{
			// Keeps the session so a later connect can resume it, then shows the Disconnect UI.
			// ResetAndReconnect arrives here when its retries run out.
			Reset(false);
			ShowDisconnetMsgBox();
		}
		else if (reason == "Del_For_LadderMatchEnd")
		{
			// Same move back to the main server as a replaced session on a guest server.
			ConnectBackServer();
			NetWorkHelper.Instance.m_GuestType = 0;
		}
		else if (reason == "Del_For_LoginFail")
		{
			// Goes straight back to login and restarts the SDK login, with no Reset and no box.
			GameManager.gameManager.BackToLogin();
			SdkEvent.DotShuShuTrack("SDK_LoginStart");
			ChanConnector.StartLogin();
		}
		else if (reason == "Del_For_Fatigue")
		{
			// Resets, clearing the session, then shows an OK box that only closes itself.
			string clientDictionaryString3 = StrDictionary.GetClientDictionaryString(11148);
			string clientDictionaryString4 = StrDictionary.GetClientDictionaryString(11153);
			Reset();
			MessageBoxLogic.OpenOKBox(clientDictionaryString3, null, MessageBoxLogic.CloseBox, NGUIText.Alignment.Center, clientDictionaryString4);
		}
		else if (reason == "Del_For_FatigueTourist")
		{
			// No Reset here; the box's OK runs RestartLogin.
			string clientDictionaryString5 = StrDictionary.GetClientDictionaryString(11146);
			string clientDictionaryString6 = StrDictionary.GetClientDictionaryString(11153);
			MessageBoxLogic.OpenOKBox(clientDictionaryString5, null, RestartLogin, NGUIText.Alignment.Center, clientDictionaryString6);
		}
		else if (reason == "Del_For_FatigueBreak")
		{
			// No Reset; the box only closes itself, leaving connection state as it is.
			string clientDictionaryString7 = StrDictionary.GetClientDictionaryString(11147);
			string clientDictionaryString8 = StrDictionary.GetClientDictionaryString(11153);
			MessageBoxLogic.OpenOKBox(clientDictionaryString7, null, MessageBoxLogic.CloseBox, NGUIText.Alignment.Center, clientDictionaryString8);
		}
		else if (reason == "Del_For_ServerFull")
		{
			// The box is opened before Reset, and Reset closes only the Connecting UI, so the box
			// stays up.
			string clientDictionaryString9 = StrDictionary.GetClientDictionaryString(30625);
			string clientDictionaryString10 = StrDictionary.GetClientDictionaryString(11153);
			MessageBoxLogic.OpenOKBox(clientDictionaryString9, null, MessageBoxLogic.CloseBox, NGUIText.Alignment.Center, clientDictionaryString10);
			Reset();
		}
		else if (reason == "Del_For_Kicked")
		{
			// The dictionary text gets the literal suffix tip:1001; OK clears the cached UI, logs
			// out of the channel SDK and returns to login. No Reset is called here.
			string clientDictionaryString11 = StrDictionary.GetClientDictionaryString(11151) + "tip:1001";
			string clientDictionaryString12 = StrDictionary.GetClientDictionaryString(11153);
			MessageBoxLogic.OpenOKBox(clientDictionaryString11, null, delegate
			{
				UIManager.ClearAllCacheUI();
				ChanConnector.StartLogout();
				GameManager.Instance.BackToLogin();
				MessageBoxLogic.CloseBox();
			}, NGUIText.Alignment.Center, clientDictionaryString12);
		}
		else if (string.IsNullOrEmpty(NetWorkHelper.Instance.Session) && reason != "clientQuit")
		{
			// With no session there is nothing to resume, so it resets and shows either a box,
			// when the role_management UI is open, or the DisconnectNoRetry UI. clientQuit is
			// excluded from this fallback and from the last one.
			string clientDictionaryString13 = StrDictionary.GetClientDictionaryString(11151);
			string clientDictionaryString14 = StrDictionary.GetClientDictionaryString(11153);
			Reset();
			if (UIManager.GetUIByUIInfo(UIInfo.role_management) != null)
			{
				MessageBoxLogic.OpenOKBox(clientDictionaryString13, null, MessageBoxLogic.CloseBox, NGUIText.Alignment.Center, clientDictionaryString14);
			}
			else
			{
				UIManager.ShowUI(UIInfo.DisconnectNoRetry);
			}
		}
		else if (NetWorkHelper.Instance.IsConnected)
		{
			// The helper still reports a connection, so this shows Connecting and reconnects with
			// the helper's parameterless ConnectServer.
			UIManager.ShowUI(UIInfo.Connecting);
			NetWorkHelper.Instance.ConnectServer();
		}
		else if (reason != "clientQuit")
		{
			// In running scene 55, away from the main server, the main server is made current and
			// reconnected; in every other case the Disconnect UI is shown. A clientQuit reason
			// with a session and no connection gets no reaction at all.
			if (GameManager.gameManager.RunningScene == 55 && !NetWorkHelper.Instance.IsMainServerIsCurrentServer())
			{
				NetWorkHelper.Instance.SetMainServer2CurrentServer();
				NetWorkHelper.Instance.ConnectServer();
			}
			else
			{
				ShowDisconnetMsgBox();
			}
		}
	}

	/// <summary>
	/// Public, so other code can raise the same prompt; OnConnected closes the Disconnect UI again.
	/// </summary>
	public void ShowDisconnetMsgBox()
	{
		UIManager.ShowUI(UIInfo.Disconnect);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseRelifeUI);
	}

	private void HandleReConnect()
	{
		NetWorkHelper.Instance.ConnectServer();
	}

	/// <summary>
	/// One pump of the link: first the helper's receive step, then every queued outgoing message.
	/// It runs on the ReceiveMsg worker or, on iOS, inline in Tick; exceptions are not caught here,
	/// and both callers treat them as a broken connection.
	/// </summary>
	private void TickMSg()
	{
		m_ActOnRecMessage();
		SendMsg();
	}

	/// <summary>
	/// Drains until the queue is empty, including messages added while it runs. The field is read
	/// again on each pass, so if OnConnected or ClearQueuedMsg swaps in a new queue mid-drain, the
	/// loop continues on the new one and the old one's remaining messages are dropped.
	/// </summary>
	private void SendMsg()
	{
		while (sendMsgQueue != null && sendMsgQueue.Count > 0)
		{
			object result;
			// TryDequeue can still come back empty if the queue emptied after the Count check; the
			// loop then just checks again.
			if( sendMsgQueue.TryDequeue(out result) )
			{
				NetWorkHelper.Instance.RealSendMessage(result);
			}
		}
	}

	/// <summary>
	/// Called from Tick once the reconnect deadline passes. The counter is decremented and the next
	/// deadline set before anything else, so the check below sees the count after this attempt:
	/// reaching 0 reports Client_Exception, which keeps the session and shows the Disconnect UI,
	/// instead of reconnecting.
	/// </summary>
	private void ResetAndReconnect()
	{
		TryResetNextReconnectTime();
		if (nTryReconnect <= 0)
		{
			OnDisconnected("Client_Exception");
		}
		else
		{
			Instance.ClientReconnect();
		}
	}

	private void TryResetNextReconnectTime()
	{
		// 50,000,000 DateTime ticks is 5 seconds.
		nextReconnectTime = DateTime.Now.Ticks + 50000000;
		nTryReconnect--;
		Debug.Log($"### ResetNextReconnectTime {nTryReconnect} {Time.time}");
	}

	/// <summary>
	/// Installed as the helper's connect-failure callback. While retries remain it only calls
	/// Reset(false), keeping the session for the next timed attempt, and shows nothing. With no
	/// retries left it clears the session, closes the Disconnect UI and shows a failure box with
	/// the description after a colon.
	/// </summary>
	public void ShowConnectFail(string desc)
	{
		Reset(nTryReconnect <= 0);
		if (nTryReconnect > 0)
		{
			return;
		}
		UIManager.CloseUI(UIInfo.Disconnect);
		string clientDictionaryString = StrDictionary.GetClientDictionaryString(11150);
		string clientDictionaryString2 = StrDictionary.GetClientDictionaryString(11153);
		MessageBoxLogic.OpenOKBox(clientDictionaryString + ":" + desc, null, delegate
		{
			MessageBoxLogic.CloseBox();
			// The OK and close actions are identical. Both return to login only outside scene 0
			// and with an empty Session; Reset above has cleared the session, so this holds unless
			// a session is set again before the button is pressed.
			if (GameManager.gameManager.RunningScene != 0 && string.IsNullOrEmpty(NetWorkHelper.Instance.Session))
			{
				GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
				UIManager.ClearAllCacheUI();
				JsonData jsonData = new JsonData();
				// Example: CurServerTime 3,600,000 and LoginTime 0 give a difference of 3,600,000,
				// divided by 1000 to 3600 and cast to int.
				jsonData["online_time"] = (int)((ServerTimeHelper.CurServerTime - GameManager.gameManager.PlayerDataPool.LoginTime) / 1000);
				SdkEvent.DotShuShuTrack("logout", jsonData.ToJson());
				ChanConnector.StartLogout();
				GameManager.Instance.BackToLogin();
			}
		}, NGUIText.Alignment.Center, clientDictionaryString2, -1f, delegate
		{
			MessageBoxLogic.CloseBox();
			if (GameManager.gameManager.RunningScene != 0 && string.IsNullOrEmpty(NetWorkHelper.Instance.Session))
			{
				GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
				UIManager.ClearAllCacheUI();
				JsonData jsonData2 = new JsonData();
				jsonData2["online_time"] = (int)((ServerTimeHelper.CurServerTime - GameManager.gameManager.PlayerDataPool.LoginTime) / 1000);
				SdkEvent.DotShuShuTrack("logout", jsonData2.ToJson());
				ChanConnector.StartLogout();
				GameManager.Instance.BackToLogin();
			}
		});
	}

	/// <summary>
	/// Body of the thread-pool worker started by OnRecvMessage. It runs TickMSg pass after pass
	/// with no wait until one throws, then hands recovery to the Tick thread: in the foreground it
	/// arms three timed reconnects and asks for Reset(false); in the background it stores
	/// Client_Exception for DealDisconnectReason. The state argument is ignored.
	/// </summary>
	private void ReceiveMsg(object state)
	{
		bool flag = false;
		while (!flag)
		{
			try
			{
				TickMSg();
				// Setting GameManager.gameManager.throwex forces one test failure; the flag is
				// cleared first so it fires only once.
				if (GameManager.gameManager.throwex)
				{
					GameManager.gameManager.throwex = false;
					throw new Exception("Test Exception.");
				}
			}
			catch (Exception arg)
			{
				Debug.LogError($"### ReceiveMsg:{arg}");
				flag = true;
			}
		}
		Debug.Log(string.Format("### ReceiveMsg End! IsRunInBackGround:{0}", IsRunInBackGround));
		// The first reconnect may run 10,000,000 ticks (1 second) after the failure.
		nextReconnectTime = DateTime.Now.Ticks + 10000000;
		// Cleared so that OnRecvMessage may start a new worker once Tick gets past the reconnect
		// branch again.
		UseThreadReceiveMsg = false;
		// In the foreground, three timed reconnects are armed and the session is kept. In the
		// background, the failure is reported as a disconnect on the next Tick.
		if (!IsRunInBackGround)
		{
			nTryReconnect = 3;
			m_bResetPending = true;
		}
		else
		{
			mDisconnectReson = "Client_Exception";
		}
	}

	/// <summary>
	/// True when either the target session or this client's session is non-empty; Instance.Session
	/// reads NetWorkHelper's Session.
	/// </summary>
	public bool hasSession()
	{
		return !string.IsNullOrEmpty(NetWorkHelper.Instance.TargetSession) || !string.IsNullOrEmpty(Instance.Session);
	}

    /// <summary>
    /// Records the background state; on resume it reconnects only when a session exists and the
    /// helper is not connected, without touching the retry counter or deadline. The log runs on
    /// every call.
    /// </summary>
    public void OnApplicationPause(bool paused)
	{
		IsRunInBackGround = paused;
		if (!IsRunInBackGround)
		{
			if (hasSession() && !Instance.IsConnected)
			{
				Instance.ClientReconnect();
			}
		}
		Debug.LogError($"OnApplicationPause  paused:{paused}, hasSession:{hasSession()}");
	}

	/// <summary>
	/// On iOS the link is pumped inline, once per Tick, and the method returns before any worker
	/// start or Connecting check. Elsewhere a single ReceiveMsg worker is started when none is
	/// flagged, and the Connecting UI is closed at most every half second of Time.time.
	/// </summary>
	private void OnRecvMessage()
	{
		if (GameManager.IsUNITY_IOS)
		{
			try
			{
				TickMSg();
				if (GameManager.gameManager.throwex)
				{
					GameManager.gameManager.throwex = false;
					throw new Exception("Test Exception.");
				}
				return;
			}
			catch (Exception arg)
			{
				Debug.LogError($"### OnRecvMessage:{arg}");
				nextReconnectTime = DateTime.Now.Ticks + 10000000;
				UseThreadReceiveMsg = false;
				if (!IsRunInBackGround)
				{
					nTryReconnect = 3;
					Instance.Reset(false);
				}
				else
				{
					OnDisconnected("Client_Exception");
				}
				return;
			}
		}
		// The flag is set before the queueing attempt, so if the reflection call throws, the error
		// is only logged and no further worker is attempted until something clears the flag.
		if (!UseThreadReceiveMsg)
		{
			UseThreadReceiveMsg = true;
			Debug.Log("Start Thread....");
			try
			{
				// These steps amount to ThreadPool.QueueUserWorkItem(ReceiveMsg): the WaitCallback
				// and ThreadPool types are looked up by name, a WaitCallback delegate is built
				// over this instance's private ReceiveMsg, and the static overload taking one
				// WaitCallback is invoked.
				Type type = Type.GetType("System.Threading.WaitCallback");
				Type type2 = Type.GetType("System.Threading.ThreadPool");
				MethodInfo method = GetType().GetMethod("ReceiveMsg", BindingFlags.Instance | BindingFlags.NonPublic);
				System.Delegate d = System.Delegate.CreateDelegate(type, this, method);
				MethodInfo method2 = type2.GetMethod("QueueUserWorkItem", BindingFlags.Static | BindingFlags.Public, null, CallingConventions.Any, new Type[1] { type }, null);
				WaitCallback[] parameters = new WaitCallback[1] { d as WaitCallback };
				method2.Invoke(null, parameters);
			}
			catch (Exception ex)
			{
				Debug.Log($"<color=yellow>### Call ThreadPool.QueueUserWorkItem Error. {ex}</color>");
			}
		}
		// Closes the Connecting UI left by ConnectServer or the wait check in Tick, at most once
		// per 0.5 seconds of Time.time and only while it is open.
		if (Time.time > m_fNextCheckTime && UIManager.GetUIByUIInfo(UIInfo.Connecting) != null)
		{
			m_fNextCheckTime = Time.time + 0.5f;
			UIManager.CloseUI(UIInfo.Connecting);
		}
	}

	/// <summary>
	/// The reason is taken and the field cleared before it is handled, so a reason written during
	/// OnDisconnected is kept for the next call.
	/// </summary>
	private void DealDisconnectReason()
	{
		// A pending reset from the worker runs before any stored reason, so within one Tick
		// Reset(false) precedes OnDisconnected.
		if (m_bResetPending)
		{
			m_bResetPending = false;
			Reset(false);
		}
		if (!string.IsNullOrEmpty(mDisconnectReson))
		{
			// Interlocked.Exchange reads and clears in one step, so a reason written by another
			// thread after the emptiness check is either taken now or left for the next Tick, not
			// lost.
			string reason = Interlocked.Exchange(ref mDisconnectReson, string.Empty);
			OnDisconnected(reason);
		}
	}

	/// <summary>
	/// Runs for each incoming message through the helper's data callback, possibly off the Tick
	/// thread. Any message, not only a pong, ends the ping wait that drives the Connecting prompt.
	/// Always returns true.
	/// </summary>
	private bool PushMsg(object msg)
	{
        if (IsShowDisLog)
		{
			Debug.LogError("### PushMsg " + msg.GetType());
		}
		IsWaitMsg = false;
		m_QueuePair.Enqueue( msg );
		return true;
	}

	/// <summary>
	/// Replaces both queues, dropping every received message not yet dispatched and every outgoing
	/// message not yet sent.
	/// </summary>
	public void ClearQueuedMsg()
	{
		m_QueuePair = new ConcurrentQueue<object>();
		sendMsgQueue = new ConcurrentQueue<object>();
	}

	/// <summary>
	/// Dispatches a batch from m_QueuePair on the Tick thread. Returns 0 when processing is turned
	/// off, otherwise 1, whether or not anything was dispatched. When enabled, at least one message
	/// is handled per call, since the time check follows the dispatch.
	/// </summary>
	private int ProcessMsg()
	{
		if (!m_bCanProcessMsg)
		{
			return 0;
		}
		if (m_QueuePair.Count > 0)
		{
			long time = DateTime.Now.Ticks;
			// The limit is the queue length at the start of the call, so messages queued during
			// the loop are handled in later frames.
			int count = m_QueuePair.Count;
			for (int i = 0; i < count; i++)
			{
				if (!m_bCanProcessMsg)
				{
					break;
				}
				object result = null;
				m_QueuePair.TryDequeue(out result);
				// A throwing handler is caught per message so the rest of the batch still runs;
				// the error is logged only in editor or development builds and is otherwise
				// dropped.
				try
				{
					m_Dispatch.Dispatch(result);
				}
				catch (Exception ex)
				{
					if (EnvUtils.IsUnity_Editor() || EnvUtils.IsDEVELOPMENT_BUILD())
					{
						LogModule.ErrorLog(string.Format("### {0}  {1}", result.GetType(), ex.ToString()));
					}
				}
				// A batch stops once PROCESS_MSG_DURATION, in DateTime ticks, has passed since it
				// started.
				if (DateTime.Now.Ticks - time > PROCESS_MSG_DURATION)
				{
					break;
				}
			}
		}
		return 1;
	}

	/// <summary>
	/// Only disconnects the helper; unlike Reset it leaves the flags, session strings and queues as
	/// they are.
	/// </summary>
	public void Shutdown()
	{
		NetWorkHelper.Instance.Disconnect();
	}

	// 【心跳信息】2秒ping一次
	private void InternalPing()
	{
		// Math.Abs also sends a ping when the local clock jumps back by at least the interval.
		// Example: with interval 2000 and the last ping at 10000, a call at 11999 sends nothing
		// and one at 12000 sends.
		if (Math.Abs(ServerTimeHelper.CurLocalTime - m_LastPingTime) >= m_PingInterval)
		{
			m_LastPingTime = ServerTimeHelper.CurLocalTime;
			// The same Msg_Ping object is reused for every ping; only its send time changes.
			builder.send_ping_time = m_LastPingTime;
			SendMessage(builder);
			// A wait starts only if none is running, so WaitMsgTime keeps the time of the first
			// ping since the last incoming message.
			if (!IsWaitMsg)
			{
				IsWaitMsg = true;
				WaitMsgTime = ServerTimeHelper.CurLocalTime;
			}
		}
	}

	public int HeroId
	{
		get
		{
			return m_HeroId;
		}
		set { m_HeroId = value; }
	}

	public int CampId
	{
		get
		{
			return m_CampId;
		}
		set { m_CampId = value; }
	}


	public int SceneId
	{
		get
		{
			return m_SceneId;
		}
		set { m_SceneId = value; }
	}

	/// <summary>
	/// No storage of its own: reads and writes NetWorkHelper.Instance.Session, the same string
	/// Reset clears and OnConnected checks.
	/// </summary>
	public string Session
	{
		get { return NetWorkHelper.Instance.Session; }
		set
		{
			NetWorkHelper.Instance.Session = value;
		}
	}

	public int Seed { get; set; }


	public int RecievedBytes
	{
		get { return NetWorkHelper.Instance.ReceivedBytes;  }
	}

	/// <summary>
	/// Created on first read when the field is null.
	/// </summary>
	public PingRecord PingRec
	{
		get
		{
			if (m_PingRec == null)
			{
				m_PingRec = new PingRecord();
			}
			return m_PingRec;
		}
		set
		{
			m_PingRec = value;
		}
	}

	/// <summary>
	/// Read-only view of the helper's flag, which Reset clears and OnConnected sets.
	/// </summary>
	public bool IsConnected
	{
		get { return NetWorkHelper.Instance.IsConnected; }
	}

	/// <summary>
	/// Sample count behind the running offset mean in OnPong; reset to 0 when a pong is rejected.
	/// </summary>
	private long m_PingPongNumber = 0; // Ping包数量

	private long m_LastPingTime = 0; // 上次send发包时间 : 本地时间

	/// <summary>
	/// Time.time before which OnRecvMessage skips the Connecting-close check.
	/// </summary>
	private float m_fNextCheckTime = 0;

	private PingRecord m_PingRec;

	/// <summary>
	/// Previous PingRec.m_Ping, compared with the new one in OnPong to decide whether to widen the
	/// interval.
	/// </summary>
	private long m_nProviousPingValue = 0;

    /// <summary>
    /// Minimum local-time gap between heartbeats; starts at 2000 and OnPong can raise it to 10000.
    /// </summary>
    private int m_PingInterval = 2000;

	/// <summary>
	/// The one Msg_Ping instance InternalPing queues each time; its send_ping_time is overwritten
	/// per ping.
	/// </summary>
	private Msg_Ping builder = new Msg_Ping();

	/// <summary>
	/// Incoming messages: PushMsg adds, ProcessMsg removes on the Tick thread, ClearQueuedMsg
	/// replaces the queue.
	/// </summary>
	private ConcurrentQueue<object> m_QueuePair = new ConcurrentQueue<object>();

	private object m_Lock = new object();

	private uint m_Key;

	private float m_LastFaceDir;

	private int m_HeroId;

	private int m_CampId;

	private int m_SceneId;

	/// <summary>
	/// Set up only in Init.
	/// </summary>
	private ProtoNetSerialize m_Serialize;
}
}
