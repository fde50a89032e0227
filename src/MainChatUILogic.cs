/*
 * Drives the bottom-left chat strip of the main UI: it binds prefab widgets by list index, copies
 * pending messages from ChatManager into a scrolling list each frame, and handles the strip's
 * buttons, red points and the long-press voice button. Awake runs InitVar, OnEnable (which calls
 * InitAttr and registers every event handler), then Start, and starts a frame timer that drives
 * Update. OnDestroy calls OnDisable to unregister the same handlers. Shared state includes the
 * static ChatSettings panel, the open/closed strip state read through CloseBtn.activeSelf, and the
 * m_bIsOpenLimit flag, all of which feed the vertical offsets that SetPos applies to the floating
 * entry buttons.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.LogicObj;
using Garrevex;

public class MainChatUILogic : ComponentBase
{
	/// <summary>
	/// Resolved lazily through the left anchor's object 195's sibling id 197, taking the ChatWindow
	/// on the first child; if the callback has not stored a window yet, null is returned, so every
	/// caller checks for null before use.
	/// </summary>
	public ChatWindow ChatUIWindow
	{
		get
		{
			if (_ChatUIWindow == null)
				NewMianUIControlLogic.Instance.GetObjByAnchor(Games.GlobeDefine.EMainUIAchorType.Type_Left, 197, delegate(GameObject vObj)
				{
					if (null != vObj)
						_ChatUIWindow = ComponentFactory.Inst.GetComponent<ChatWindow>(vObj.transform.GetChild(0).gameObject);
				});
			return _ChatUIWindow;
		}
	}

	private ChatManager ChatManager
	{
		get
		{
			return GameManager.gameManager.ChatManager;
		}
	}

	/// <summary>
	/// Static so it can be read without an instance; false until the settings prefab has been
	/// loaded once by OnOpenSettingsBtnClick.
	/// </summary>
	public static bool IsShowingChatingSetPanel
	{
		get
		{
			return ChatSettings != null && ChatSettings.IsShowingChatingSetPanel;
		}
	}

	private GameObject OpenBtn;
	private GameObject CloseBtn;
	private Transform MessageTable;
	private ChatWindow _ChatUIWindow;
	private UIPanel ScrollViewPanel;
	private UIScrollView ScrollView;
	/// <summary>
	/// Static and loaded on first use, so every instance of this logic shares one settings panel
	/// after the first load.
	/// </summary>
	private static ChatSettingsUILogic ChatSettings;
	private UISprite BackGround;
	private UISprite m_Bg1;
	private UISprite m_Bg2;
	private ChatListView ListView;
	private GameObject RedPoint;
	private UILabel m_NoReadCount;
	private GameObject GuildRedPoint;
	private GameObject TeamRedPoint;
	private GameObject SoundBtn;
	private GameObject SoundPanel;
	private UISprite m_QuickSoundBtn;
	private UISprite m_SoundArrow;
	private UILabel SoundLabel;
	private Transform GuildZhaoJi;
	private Transform ShiJiao;
	private Transform TakePhoto;
	private Transform m_btnsParent;
	private List<UIButton> mLstBtn = new List<UIButton>();
	private GameObject GuildLuckyPacket;
	private TweenPosition m_GuildTweenPosition;
	private Animator m_GuildAnimator;
	private GameObject m_GuildLuckyPacketEffect;

	private GameObject JingXiXianGouBtn;
	private Animator JingXiXianGouAnimator;

	private Transform m_SurveyBtn;

	//用来固定选择聊天设置的UI位置
	private UIAnchor Center;
	private GameObject m_GoAutoCombatOn;
	private GameObject m_GoAutoCombatOff;
	private GameObject TeamChannalBtn;

	private Transform m_MailBtn;

	private GameObject m_AcRedBagBtnList;
	private AcRedBagBtnList m_AcRedBagBtnListcript;

	private GameObject Pose;
	private bool m_AddYPos = false;

	private bool m_bIsOpenLimitActivy = false;		// 是否有活动相关限时入口显示
	private bool m_bIsOpenLimit = false;            // 是否有限时入口
	/// <summary>
	/// Replaced by 120 in InitAttr; this is the height the strip grows or shrinks by on open and
	/// close.
	/// </summary>
	private int TransPosY = 70;
	private Vector3 GuildLuckyPacketInitPos = new Vector3(-280,-50,0);
	private Vector3 JingXiXianGouBtnInitPos = new Vector3(-182,164,0);

	#region UIButton资源
	private UIButton GMBtn;
	private GameObject m_SurveyBtnObj;
	#endregion
	
	private GameObject m_SurveyBtnRedPoint;//问卷调查红点

	/// <summary>
	/// Reset to the same value by InitVar and ResetVar; SetPos adds its offsets on top of this
	/// base.
	/// </summary>
	private Vector3 m_AcRedbBagInitPos;//临时限时红包按钮列表 初始位置

	private string guildLuckyPacketEffect = "WSUIeffect/WS_UI_kaihongbao_02";
	private bool m_First = true;
	/// <summary>
	/// Reused buffer of per-frame copies handed to the list view; cleared before each fill so no
	/// message is added twice from it.
	/// </summary>
	private List<ChatInfo> m_cacheChatInfos = new List<ChatInfo>();
	/// <summary>
	/// Seconds the sound button must be held before a press turns into voice recording instead of a
	/// panel toggle.
	/// </summary>
	private float PressDuration = 0.5f;
	private float PressStartTime;
	/// <summary>
	/// Touch captured on press and handed to the chat window once recording starts, then dropped.
	/// </summary>
	private UICamera.MouseOrTouch CurrentTouch;
	/// <summary>
	/// Guards the lucky-packet effect so it is created only once per button instance; cleared when
	/// the button is destroyed.
	/// </summary>
	private bool guildLuckyPacketMark;
	private Transform m_GuildLuckyPacketBtnObj;
	private bool bCreateJXXGBtn;

	/// <summary>
	/// OnEnable and Start are called here directly, so widget binding and event registration happen
	/// during Awake; the frame timer is what makes Update run each frame.
	/// </summary>
	public override void Awake()
	{
		base.Awake();
		InitVar();
		OnEnable();
		Start();
		CreateUpdateTimer(UpdateTimerType.FRAME);
	}

	/// <summary>
	/// Unregisters every handler added in OnEnable before resetting the red-bag base position.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		OnDisable();
		ResetVar();
	}

	#region 挑战传闻与对应分享
	/// <summary>
	/// Restores the voice channel saved by OnSoundBtnClick: 0 world, 1 guild, 2 team. Any other
	/// stored value leaves SoundChannal at INVALID and the label unchanged.
	/// </summary>
	private void Start()
	{
		if (null == Pose)
		{
			// Pose is requested through the center anchor and stored whenever the callback
			// delivers it; OpenActionUI reads it.
			NewMianUIControlLogic.Instance.GetObjByAnchor(Games.GlobeDefine.EMainUIAchorType.Type_Center, 195, delegate(GameObject vObj)
			{
				Pose = vObj;
			});
		}

		var channal = PlayerPreferenceData.ChatSoundChannal;
		if (channal == 0)
			SetSoundBtn(EChannalType.WORLD);
		else if (channal == 1)
			SetSoundBtn(EChannalType.GUILD);
		else if (channal == 2)
			SetSoundBtn(EChannalType.TEAM);

		Update3DBtn();
	}

	/// <summary>
	/// Order per frame: advance a held voice press, collapse the sound panel on an outside click or
	/// touch, then flush queued chat lines.
	/// </summary>
	public override void Update()
	{
		UpdateSoundBtnPress();
		CheckToClose();
		UpdateMainChatMessage();
	}

	/// <summary>
	/// 初始化
	/// </summary>
	private void InitAttr()
	{
		// Every index below is a contract with the prefab's attribute lists; reordering the prefab
		// lists rebinds widgets to the wrong fields.
		AttributeList attrList = GetAttrList();
		List<GameObject> lstObj = attrList.m_lstGameObj;
		MessageTable = lstObj[0].transform;
		ScrollViewPanel = lstObj[1].GetComponent<UIPanel>();
		ScrollView = lstObj[2].GetComponent<UIScrollView>();

		BackGround = lstObj[13].GetComponent<UISprite>();
		ListView = CheckAndAddComp<ChatListView>(lstObj[14]);
		m_NoReadCount = lstObj[15].GetComponent<UILabel>();
		SoundLabel = lstObj[16].GetComponent<UILabel>();
		GuildZhaoJi = lstObj[17].transform;
		// Press and release swap the button's Open and Close children to show a pressed look.
		var ZhaoJiTrigger = NGUITools.GetAndAddComponent<UIEventTrigger>(GuildZhaoJi);
		if (ZhaoJiTrigger != null)
		{
			ZhaoJiTrigger.onPress.Add(new EventDelegate(ZhaoJiBtnOnPress));
			ZhaoJiTrigger.onRelease.Add(new EventDelegate(ZhaoJiBtnOnRelease));
		}

		GuildLuckyPacket = lstObj[18];
		JingXiXianGouBtn = lstObj[19];

		Center = lstObj[23].GetComponent<UIAnchor>();
		m_MailBtn = lstObj[24].transform;
		// Press, release and drag-start together implement tap-to-toggle, hold-to-record and drag
		// handling on the voice button.
		var SoundBtnComponent = lstObj[25].GetComponent<UIEventTrigger>();
		SoundBtnComponent.onPress.Add(new EventDelegate(OnSoundBtnPress));
		SoundBtnComponent.onRelease.Add(new EventDelegate(OnSoundBtnRelease));
		SoundBtnComponent.onDragStart.Add(new EventDelegate(OnSoundBtnDragStart));
		ShiJiao = lstObj[27].transform;
		TakePhoto = lstObj[28].transform;
		m_btnsParent = lstObj[29].transform;
		m_AcRedBagBtnList = lstObj[30];
		// Unlike BtnAddClick, these trigger lists are appended to without being cleared first.
		var TakePhotoTrigger = NGUITools.GetAndAddComponent<UIEventTrigger>(TakePhoto);
		if (TakePhotoTrigger != null)
		{
			TakePhotoTrigger.onPress.Add(new EventDelegate(TakePhotoOnPress));
			TakePhotoTrigger.onRelease.Add(new EventDelegate(TakePhotoOnRelease));
		}

		#region 组件按钮UIButton添加

		// From here, button slots 2 to 21 are bound by index; BtnAddClick clears each slot's
		// handlers, so rebinding never stacks clicks.
		mLstBtn = attrList.m_lstUIButton;
		BtnAddClick(2, OnShowChatUIBtnOnClick);
		BtnAddClick(3, OpenFriendUI);
		BtnAddClick(4, OnBagBtnClick);
		BtnAddClick(5, OnGuildBtnClick);
		BtnAddClick(6, OnTeamBtnClick);
		BtnAddClick(7, ZhaoJiBtnOnClick);
		// The three channel buttons share one handler that tells them apart by GameObject name.
		BtnAddClickWithGo(8, OnSoundBtnClick, mLstBtn[8].gameObject);
		BtnAddClickWithGo(9, OnSoundBtnClick, mLstBtn[9].gameObject);
		BtnAddClickWithGo(10, OnSoundBtnClick, mLstBtn[10].gameObject);
		BtnAddClick(11, OnMailBtnClick);
		BtnAddClick(12, OnOpenBtnClick);
		BtnAddClick(13, OnCloseBtnClick);
		BtnAddClick(14,OnOpenSettingsBtnClick);
		BtnAddClick(15, OpenActionUI);
		BtnAddClick(18,On3DBtnClick);
		m_Bg1 = attrList.m_lstSprite[0];
		m_Bg2 = attrList.m_lstSprite[1];
		m_QuickSoundBtn = attrList.m_lstSprite[2];
		m_SoundArrow = attrList.m_lstSprite[3];
		m_QuickSoundBtn.gameObject.SetActive(EnvUtils.ShowVoiceBtn());

		BtnAddClick(19, OnTakePhotoBtnClick);

		// On iOS builds where IsTiShenFu is true, the photo button is hidden and the summon button
		// takes its x position so no gap is left.
		if (EnvUtils.IsUNITY_IOS() || EnvUtils.IsUNITY_IPHONE())
		{
			if (GfxLogicBrige.Instance.IsTiShenFu())
			{
				if (null != mLstBtn[19])
				{
					mLstBtn[19].gameObject.SetActive(false);
					var pos = mLstBtn[7].transform.localPosition;
					pos.x = mLstBtn[19].transform.localPosition.x;
					mLstBtn[7].transform.localPosition = pos;
				}
			}
		}

		GMBtn = attrList.m_lstUIButton[20];
		// Visible in development and editor builds; elsewhere the expression yields false for any
		// server id, so the GM button is set inactive.
		if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
		{
			GMBtn.gameObject.SetActive(true);
		}
		else
		{
			UIChecker.SetActive(GMBtn.gameObject, GameManager.gameManager.m_LoginData.AccData.m_nServerId >= 1000 ? false : false);
		}
		GMBtn.onClick.Add(new EventDelegate(() => GMBtnOnClick()));
		
		m_SurveyBtn = attrList.m_lstUIButton[21].transform;
		var surveyTrigger = NGUITools.GetAndAddComponent<UIEventTrigger>(m_SurveyBtn);
		// The trigger handlers are only added when the survey transform was found.
		if (m_SurveyBtn != null)
		{
			surveyTrigger.onPress.Add(new EventDelegate(SurveyOnPress));
			surveyTrigger.onRelease.Add(new EventDelegate(SurveyOnRelease));
		}
		m_SurveyBtnObj = attrList.m_lstUIButton[21].gameObject;
		BtnAddClick(21, OnSurveyBtnClick);
		#endregion

		// Paths below are fixed hierarchy paths inside this prefab; renaming any node makes Find
		// return null and the following .gameObject throw.
		OpenBtn = transform.Find("MainPanel/MainChat/Btn/OpenCloseBtn/OpenBtn").gameObject;
		CloseBtn = transform.Find("MainPanel/MainChat/Btn/OpenCloseBtn/CloseBtn").gameObject;
		TransPosY = 120;
		
		RedPoint = transform.Find("MainPanel/MainChat/Btn/haoyouBtn/haoyouBtn/RedPoint").gameObject;

		GuildRedPoint = transform.Find("MainPanel/MainChat/Btn/ShiLiBtn/GuildBtn/RedPoint").gameObject;
		TeamRedPoint = transform.Find("MainPanel/MainChat/Btn/TeamBtn/TeamBtn/RedPoint").gameObject;
		SoundBtn = transform.Find("MainPanel/MainChat/Btn/QuickSoundBtn/SoundBtn").gameObject;
		SoundPanel = transform.Find("MainPanel/MainChat/Btn/SoundPanel").gameObject;
		TeamChannalBtn = transform.Find("MainPanel/MainChat/Btn/TeamBtn").gameObject;
		
		m_SurveyBtnRedPoint = m_SurveyBtnObj.transform.Find("RedPoint").gameObject;

		// Slot 5 is the guild channel button, hidden here even though a click handler was bound
		// above.
		attrList.m_lstUIButton[5].gameObject.SetActive(false);
		// In IsNewTiShen3 builds the 3D toggle is hidden and the camera forced into 2D mode.
		if (Utils.IsNewTiShen3())
		{
			UIChecker.SetActive(ShiJiao, false);
			CameraLogic.Set3DMode(false);
		}
	}
	private void InitVar()
	{
		m_AcRedbBagInitPos = new Vector3(-90, 164, 0);
	}

	private void ResetVar()
	{
		m_AcRedbBagInitPos = new Vector3(-90, 164, 0);
	}

	private void SurveyOnPress()
	{
		m_SurveyBtn.Find("Open").gameObject.SetActive(true);
		m_SurveyBtn.Find("Close").gameObject.SetActive(false);
	}
	private void SurveyOnRelease()
	{
		m_SurveyBtn.Find("Close").gameObject.SetActive(true);
		m_SurveyBtn.Find("Open").gameObject.SetActive(false);
	}

	private void OnSurveyBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		
		UIManager.AddCacheUIInfoToUI(286, 8);
		UIManager.ShowUI(286);
	}
	/// <summary>
	/// GM工具按钮
	/// </summary>
	public void GMBtnOnClick()
    {
		NGUIDebug.Clear();
		UIManager.ShowUI(47);
    }

	/// <summary>
	/// Clearing first keeps exactly one click handler per slot even when a slot is rebound, as
	/// ShowGuildLuckyPacketBtn does with slot 16.
	/// </summary>
	private void BtnAddClick(int btnIndex, EventDelegate.Callback callBack)
	{
		mLstBtn[btnIndex].onClick.Clear();
		EventDelegate ev = new EventDelegate(callBack);
		mLstBtn[btnIndex].onClick.Add(ev);
	}

	/// <summary>
	/// Same as BtnAddClick, but the callback receives callParam, here the button's own GameObject.
	/// </summary>
	private void BtnAddClickWithGo(int btnIndex, EventDelegate.CallbackWithGO callBack, GameObject callParam)
	{
		mLstBtn[btnIndex].onClick.Clear();
		EventDelegate ev = new EventDelegate(callBack, callParam);
		mLstBtn[btnIndex].onClick.Add(ev);
	}
	#endregion

	#region OnEnable & OnDisable
	/// <summary>
	/// InitAttr must run before the refresh calls below, which read the widget fields it binds.
	/// </summary>
	public override void OnEnable()
	{
		InitAttr();
		RefreshRedPoint();
		ResetRedPoint();
		ResetTeamChannal();
		CheckJingXiXianGouBtn();
		InitSurveyBtn();
		OnCheckSurveyRedPoint();
		SetSurveyObjLabel();
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetRedPointActive, SetRedPointActive);
		CEventManager.Instance.RegisterEvent(EEventType.Event_SetMailPointActive, SetMailPointActive);
		CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshChatMailPoint, RefreshRedPoint);
		CEventManager.Instance.RegisterEvent(EEventType.Event_OnMainChatClose, OnCloseSettingsBtnClick);
		CEventManager.Instance.RegisterEvent(EEventType.Event_Update3DView, Update3DBtn);
		CEventManager.Instance.RegisterEvent(EEventType.Event_ShowGuildDinnerQuestionUI, ShowGuildDinnerQuestionUI);
		CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowGuildLuckyPacket, ShowGuildLuckyPacketBtn);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateChatRedPoint, ResetRedPoint);
		CEventManager.Instance.RegisterEvent(EEventType.Event_CleanChat, OnCleanChat);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTeamChatBtn, ResetTeamChannal);
		CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowJingXiXianGouButton, ShowJingXiXianGouBtn);
		CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_JingXiXianGouAnimator, SetJingXiXianGouAnimator);		
		CEventManager.Instance.RegisterEvent<bool, Games.GlobeDefine.EMainChatBtnOpt>(EEventType.Event_MainChatBtnOpt, JingXiXianGouBtnOpt);		
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainPlayerLevel, UpdateLevelLabel);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMarryScene, CheckMarryScene);
		CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeJingXiXianGouYPos, ChangeJingXiXianGouBtnYPos);
		CEventManager.Instance.RegisterEvent(EEventType.Event_SurveyGetReward, OnSurveryGetReward);
		CEventManager.Instance.RegisterEvent(EEventType.EventCheckSurveyRedPoint, OnCheckSurveyRedPoint);
		CEventManager.Instance.RegisterEvent(EEventType.Event_SetGuildLuckyPacketBtnPos,SetGuildLuckyPacketBtnPos);
		CEventManager.Instance.RegisterEvent(EEventType.Event_SetAcRedBagBtnPos, SetAcRedBagBtnPos);
		CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowAcRedBagBtnList, ShowAcRedBagBtnList);
		// Fired right after its handler is registered, so ShowAcRedBagBtnList evaluates the
		// red-bag list once as the strip comes up.
		CEventManager.Instance.FireEvent(EEventType.Event_ShowAcRedBagBtnList, false);
		CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_Change2DMode, ChangeTo2DMode);
		CEventManager.Instance.RegisterEvent(EEventType.Event_CloseChatingSetPanel, OnSaveSettingsBtnClick);	//外部请求关闭设置面板
	}

	/// <summary>
	/// Each registration in OnEnable must have a matching entry here with the same delegate, or the
	/// event manager keeps calling a dead component.
	/// </summary>
	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetRedPointActive, SetRedPointActive);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetMailPointActive, SetMailPointActive);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshChatMailPoint, RefreshRedPoint);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnMainChatClose, OnCloseSettingsBtnClick);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_Update3DView, Update3DBtn);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowGuildDinnerQuestionUI, ShowGuildDinnerQuestionUI);
		CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowGuildLuckyPacket, ShowGuildLuckyPacketBtn);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateChatRedPoint, ResetRedPoint);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_CleanChat, OnCleanChat);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTeamChatBtn, ResetTeamChannal);
		CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowJingXiXianGouButton, ShowJingXiXianGouBtn);
		CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_JingXiXianGouAnimator, SetJingXiXianGouAnimator);
		CEventManager.Instance.UnRegisterEvent<bool, Games.GlobeDefine.EMainChatBtnOpt>(EEventType.Event_MainChatBtnOpt, JingXiXianGouBtnOpt);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainPlayerLevel, UpdateLevelLabel);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMarryScene, CheckMarryScene);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeJingXiXianGouYPos, ChangeJingXiXianGouBtnYPos);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_SurveyGetReward, OnSurveryGetReward);
		CEventManager.Instance.UnRegisterEvent(EEventType.EventCheckSurveyRedPoint, OnCheckSurveyRedPoint);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetGuildLuckyPacketBtnPos, SetGuildLuckyPacketBtnPos);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetAcRedBagBtnPos, SetAcRedBagBtnPos);
		CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowAcRedBagBtnList, ShowAcRedBagBtnList);
		CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_Change2DMode, ChangeTo2DMode);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseChatingSetPanel, OnSaveSettingsBtnClick);
	}

	/// <summary>
	/// 打开界面时查询问卷调查红点
	/// </summary>
	private void OnCheckSurveyRedPoint()
	{
		// The dot mirrors UpAndRedPointManager's survey reward check each time it is queried or
		// the check event fires.
		m_SurveyBtnRedPoint.SetActive(GameManager.gameManager.UpAndRedPointManager.CheckRewardSurveyRedPoint());
	}

	/// <summary>
	/// 领取问卷调查奖励后回调
	/// </summary>
	private void OnSurveryGetReward()
	{
		if (m_SurveyBtnObj.activeSelf == true)
		{
			m_SurveyBtnObj.SetActive(false);
		}
	}


	/// <summary>
	/// 更新主聊天框中的信息
	/// </summary>
	private void UpdateMainChatMessage()
	{

		// Nothing is queued, so the list view and scroll position are left untouched this frame.
		if (ChatManager.GetMainChatInfoCount() <= 0)
		{
			return;
		}
		// Filtering happens in ChatManager's own list before copying, so hidden channels never
		// reach the view.
		RemoveNotNeedShowChat();
		List<ChatInfo> mainChatInfoLst = ChatManager.GetMainChatInfoLst();
		m_cacheChatInfos.Clear();
		for (int i = 0; i < mainChatInfoLst.Count; i++)
		{
			ChatInfo chatInfo = new ChatInfo();
			chatInfo.Init(mainChatInfoLst[i]);
			m_cacheChatInfos.Add(chatInfo);
		}
		// Without a window the copies are discarded but ChatManager's queue is not cleared, so the
		// same messages are filtered and copied again next frame.
		if (ChatUIWindow == null)
		{
			return;
		}
		ListView.AddList(m_cacheChatInfos, ChatUIWindow);
		ResetPosition();
		// Cleared only after the list view took the copies, so each queued message is shown once.
		ChatManager.ClearMainChatInfo();
	}
	/// <summary>
	/// 重置位置
	/// </summary>
	private void ResetPosition()
	{
		// When content is at least as tall as the clip height, anchoring to the bottom keeps the
		// newest lines in view; shorter content is pinned to the top.
		if (ListView.GetHeight() >= ScrollView.panel.baseClipRegion.w)
		{
			ScrollView.contentPivot = UIWidget.Pivot.Bottom;
		}
		else
		{
			ScrollView.contentPivot = UIWidget.Pivot.Top;
		}

		ScrollView.ResetPosition();
	}

	/// <summary>
	/// Each call grows the strip by TransPosY and OnCloseBtnClick shrinks it by the same amount, so
	/// the two must alternate; the OpenBtn/CloseBtn swap is what keeps them in step.
	/// </summary>
	public void OnOpenBtnClick()
	{
		if (OpenBtn.activeSelf == true)
		{
			OpenBtn.SetActive(false);
		}
		if (CloseBtn.activeSelf == false)
		{
			CloseBtn.SetActive(true);
		}
		GameManager.gameManager.m_bIsOpenMainChatUI = true;
		ChangePositionAndBgSize(TransPosY);
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		// The floating entry buttons reposition on this event through JingXiXianGouBtnOpt, which
		// reads CloseBtn.activeSelf.
		CEventManager.Instance.FireEvent(EEventType.Event_MainChatBtnOpt, true, Games.GlobeDefine.EMainChatBtnOpt.Opt_MainChatBtn);
	}

	public void OnCloseBtnClick()
	{
		if (OpenBtn.activeSelf == false)
		{
			OpenBtn.SetActive(true);
		}
		if (CloseBtn.activeSelf == true)
		{
			CloseBtn.SetActive(false);
		}
		GameManager.gameManager.m_bIsOpenMainChatUI = false;
		ChangePositionAndBgSize(-TransPosY);
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		CEventManager.Instance.FireEvent(EEventType.Event_MainChatBtnOpt, false, Games.GlobeDefine.EMainChatBtnOpt.Opt_MainChatBtn);
	}

	public void OnGuildBtnClick()
	{
		CEventManager.Instance.FireEvent(EEventType.Event_OpenChat, EChannalType.GUILD);
	}

	public void OnTeamBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		CEventManager.Instance.FireEvent(EEventType.Event_OpenChat, EChannalType.TEAM);
	}

	/// <summary>
	/// Returning early in the other world leaves IsSoundBtnPress false, so the matching release
	/// only plays the click sound.
	/// </summary>
	public void OnSoundBtnPress()
	{
		if (Utils.IsInOtherWorld(true))
		{
			return;
		}
		IsSoundBtnPress = true;
		IsSpeech = false;
		PressStartTime = Time.time;
		CurrentTouch = UICamera.currentTouch;
	}

	/// <summary>
	/// Example: pressed at t=10.0 and released at 10.3, 0.3 is under 0.5, so the panel toggles;
	/// held past 0.5, Update has already started recording and this release ends it.
	/// </summary>
	public void OnSoundBtnRelease()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		if (IsSoundBtnPress == false)
		{
			return;
		}
		// A release at exactly 0.5 seconds neither toggles here nor has started recording, because
		// Update needs strictly more than PressDuration.
		if (Time.time - PressStartTime < PressDuration)
		{
			if (SoundPanel.activeSelf == true)
			{
				ShowSoundPanel(false);
			}
			else
			{
				ShowSoundPanel(true);
			}
		}

		if (IsSpeech && ChatUIWindow != null)
		{
			ChatUIWindow.AudioBtnRelease();
		}
		
		// Both flags reset so the next press starts a fresh tap-or-hold decision.
		IsSoundBtnPress = false;
		IsSpeech = false;
	}

	private void ShowSoundPanel(bool bShow)
	{
		// The arrow sprite is flipped vertically while the panel is open and horizontally while
		// closed.
		m_SoundArrow.flip = bShow ? UIBasicSprite.Flip.Vertically : UIBasicSprite.Flip.Horizontally;
		if (SoundPanel.activeSelf != bShow)
		{
			SoundPanel.SetActive(bShow);
		}
	}

	private bool IsSoundBtnPress = false;
	private bool IsSpeech = false;
	private EChannalType SoundChannal = EChannalType.INVALID;
	/// <summary>
	/// Runs every frame while pressed; once the hold passes PressDuration it switches into
	/// recording exactly once, because IsSpeech then short-circuits later frames.
	/// </summary>
	public void UpdateSoundBtnPress()
	{
		if (IsSoundBtnPress == false)
		{
			return;
		}
		if (IsSpeech == true)
		{
			return;
		}
		if (Time.time - PressStartTime > PressDuration)
		{
			IsSpeech = true;
			if (ChatUIWindow != null)
			{
				// The channel is set before the press is forwarded so the recording goes to the
				// channel chosen on the button.
				ChatUIWindow.SetAudioChannal(SoundChannal);
				ChatUIWindow.AudioBtnOnPress(CurrentTouch);
			}
			CurrentTouch = null;
		}
	}

	/// <summary>
	/// The saved indices 0, 1 and 2 must match the mapping in Start; a name matching none of the
	/// three sets SoundChannal to INVALID without saving a preference.
	/// </summary>
	public void OnSoundBtnClick(GameObject go)
	{
		EChannalType channal = EChannalType.INVALID;
		if (go.name == "WorldSoundBtn")
		{
			channal = EChannalType.WORLD;
			PlayerPreferenceData.ChatSoundChannal = 0;
		}
		else if (go.name == "GuildSoundBtn")
		{
			channal = EChannalType.GUILD;
			PlayerPreferenceData.ChatSoundChannal = 1;
		}
		else if (go.name == "TeamSoundBtn")
		{
			channal = EChannalType.TEAM;
			PlayerPreferenceData.ChatSoundChannal = 2;
		}

		SetSoundBtn(channal);
		ShowSoundPanel(false);
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
	}

	/// <summary>
	/// Only the three voice channels have a label string; any other channel changes SoundChannal
	/// but leaves the label text as it was.
	/// </summary>
	private void SetSoundBtn(EChannalType channal)
	{
		SoundChannal = channal;
		switch (channal)
		{
			case EChannalType.WORLD:
				UIManager.SetLabel(SoundLabel, StrDictionary.GetClientDictionaryString(1672041));
				break;
			case EChannalType.GUILD:
				UIManager.SetLabel(SoundLabel, StrDictionary.GetClientDictionaryString(1672042));
				break;
			case EChannalType.TEAM:
				UIManager.SetLabel(SoundLabel, StrDictionary.GetClientDictionaryString(1672043));
				break;
		}
	}

	/// <summary>
	/// Backgrounds grow by posy and buttons above the list move by posy; the scroll panel moves by
	/// half and its clip height grows by the full amount, so its bottom edge stays put. Example:
	/// posy 120 moves the panel up 60 and adds 120 height, raising only the top edge by 120.
	/// </summary>
	private void ChangePositionAndBgSize(int posy)
	{
		BackGround.height += posy;
		m_Bg1.height += posy;
		m_Bg2.height += posy;

		Vector3 PosyVector3 = new Vector3(0, posy, 0);
		m_QuickSoundBtn.transform.localPosition += PosyVector3;
		SoundPanel.transform.localPosition += PosyVector3;
		OpenBtn.transform.parent.localPosition += PosyVector3;

		ShiJiao.localPosition += PosyVector3;
		TakePhoto.localPosition += PosyVector3;
		GuildZhaoJi.localPosition += PosyVector3;
		m_SurveyBtnObj.transform.localPosition += PosyVector3;
		m_MailBtn.localPosition += PosyVector3;
		ScrollViewPanel.transform.localPosition += new Vector3(0, posy / 2f, 0);
		ScrollViewPanel.baseClipRegion += new Vector4(0, 0, 0, posy);
		// Recomputed because the clip height just changed, which can flip the scroll pivot between
		// top and bottom.
		ResetPosition();
	}

	/// <summary>
	/// On first use the settings prefab is loaded asynchronously and parented under Center; later
	/// calls reuse the static instance and show it directly.
	/// </summary>
	public void OnOpenSettingsBtnClick()
	{
		Action OnCallBack = delegate ()
		{
			Center.enabled = true;
			ChatSettings.Show(true, delegate (bool IsChange)
			{
				// Only a change in settings triggers a refresh of the auto-play sound data.
				if (IsChange)
				{
					//自动播报功能的开关
					ChatManager.UpdateAutoPlaySoundData();
				}
			});
			GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		};
		if (ChatSettings == null)
		{
			var sb = MyStrBuilder.Get();
			string UIName = "MainUIControl/BottomLeft/ChatSettings";
			sb.Append(UIManager.GetUIDir(UIName));
			sb.Append(UIName);
			string FileName = sb.ToString();
			MyStrBuilder.Recycle(sb);
			UIManager.LoadUIPrefab(FileName, delegate (GameObject curItem, object param1, object param2, object param3)
			{
				ChatSettings = CheckAndAddComp<ChatSettingsUILogic>(curItem);
				curItem.SetParent(Center.gameObject);
				OnCallBack();
			}, gameObject);
		}
		else
		{
			OnCallBack();
		}
	}

	public void OnCloseSettingsBtnClick()
	{
	}

	public void OnSaveSettingsBtnClick()
	{
	}

	public void OnMailBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		// Shows UI 158, the same id OpenFriendUI opens, and records cache info 1 once it is open.
		UIManager.ShowUI(158, delegate (bool bSync, object[] vParam) {
			UIManager.AddCacheUIInfo(1);
		});
	}
	#endregion

	#region 私聊
	/// <summary>
	/// Walks backwards so removing an entry never shifts an index still to be visited.
	/// </summary>
	private void RemoveNotNeedShowChat()
	{
		List<ChatInfo> chatInfo = ChatManager.GetMainChatInfoLst();
		for (int i = chatInfo.Count - 1; i >= 0; i--)
		{
			if (!CheckIsNeedShowInRoll(chatInfo[i].Channal))
			{
				ChatManager.RemoveMainChatInfo(i);
			}
		}

	}
	/// <summary>
	/// Each listed channel maps to its roll display preference; the other-world channel depends on
	/// ChatManager accepting the overseas mask, and any channel not listed is shown.
	/// </summary>
	private bool CheckIsNeedShowInRoll(EChannalType channel)
	{
		if (channel == EChannalType.WORLD)
			return PlayerPreferenceData.ChatSettingWorld;
		if (channel == EChannalType.GUILD)
			return PlayerPreferenceData.ChatSettingGuild;
		if (channel == EChannalType.CURRENT)
			return PlayerPreferenceData.ChatSettingCurrent;
		if (channel == EChannalType.TEAM)
			return PlayerPreferenceData.ChatSettingTeam;
		if (channel == EChannalType.FORMTEAM)
			return PlayerPreferenceData.ChatSettingFormTeam;
		if (channel == EChannalType.SYSTEM)
			return PlayerPreferenceData.ChatSettingSystem;
		if (channel == EChannalType.OTHER_WORLD)
		{
			return ChatManager.CanReceiveChannalMsg((byte)EChannalMask.EChannelMask_OverSea);
		}
		return true;
	}

	#endregion


	#region 聊天Roll
	public void OpenFriendUI()
	{

		DotUtil.Inst.Dot(10532);

		if (Utils.IsInOtherWorld(true)) return;

		// The friend sync request is sent before the UI opens; the open callback fires
		// Event_SyncRecnetList.
		CG_SyncFriends msg = new CG_SyncFriends();
		NetworkSystem.Instance.SendMessage(msg);
		UIManager.ShowUI(158, new UILoadTask.OnOpenUIDelegate(OpenFriendUI_SyncRecnetList));

		// Despite its name this recounts unread friends through SetRedPointActive.
		SetRedPointInactive();
	}

	private void OpenFriendUI_SyncRecnetList(bool bSync, object[] vParam)
	{
		CEventManager.Instance.FireEvent(EEventType.Event_SyncRecnetList);
	}

	public void OpenActionUI()
	{
		if (!Pose.activeSelf)
		{
			Pose.SetActive(true);
		}
	}

	/// <summary>
	/// The badge is capped for display: 150 unread friends show as 99. With zero, only RedPoint is
	/// hidden; the count label is not touched.
	/// </summary>
	public void SetRedPointActive()
	{
		int count = GameManager.gameManager.FriendManager.NoReadCountDict.Count;
		if (count > 0)
		{
			if (count > 99)
			{
				count = 99;
			}
			if (!RedPoint.activeSelf)
			{
				RedPoint.SetActive(true);
			}
			m_NoReadCount.gameObject.SetActive(true);
			m_NoReadCount.text = count.ToString();
		}
		else
		{
			if (RedPoint.activeSelf)
			{
				RedPoint.SetActive(false);
			}
		}
	}

	public void SetRedPointInactive()
	{
		SetRedPointActive();
	}

	public void SetMailPointActive()
	{
	}

	public void SetRedPointSysMsg()
	{

	}

	public void RefreshRedPoint()
	{
		// The mail button is hidden first, then mails are scanned for either listed state.
		if (m_MailBtn.gameObject.activeSelf)
		{
			m_MailBtn.gameObject.SetActive(false);
		}
		// 对邮件状态进行遍历,从而查看有没有显示红点的必要。
		if (GameManager.gameManager.PlayerDataPool.Mails.Count > 0)
		{
			// Scans a copy of the mail list and stops at the first mail in either state.
			List<WELTATROMailData> TempSList = new List<WELTATROMailData>();
			TempSList.AddRange(GameManager.gameManager.PlayerDataPool.Mails);
			for (int i = 0; i < TempSList.Count; ++i)
			{
				if (TempSList[i].MailState == (byte)EMAIL_SYNC.EMAIL_SYNC_ATTACHMENT_READ
					|| TempSList[i].MailState == (byte)EMAIL_SYNC.EMAIL_SYNC_NORETRIEVED)
				{
					SetMailPointActive();
					break;
				}
			}
		}
	}

	/// <summary>
	/// Drag is forwarded only when a main player exists and the current voice channel allows
	/// sending.
	/// </summary>
	public void OnSoundBtnDragStart()
	{
		if (Singleton<ObjManager>.Instance.MainPlayer == null)
			return;
		if (!ChatManager.CanSendChatMessage(SoundChannal))
			return;

		if (ChatUIWindow != null)
			ChatUIWindow.OnDragStart();
	}


	#endregion

	#region 点击Sound弹出框区域外的场景，使SoundPanel收起

	/// <summary>
	/// Editor and standalone builds check only the frame the left mouse goes down and match any
	/// collider whose name contains SoundBtn; other platforms test every active touch each frame
	/// against the exact SoundPanel and SoundBtn objects.
	/// </summary>
	public void CheckToClose()
	{
		if (SoundPanel.activeSelf == false)
			return;

		if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
		{
			if (Input.GetMouseButtonDown(0))
			{
				bool show = true;
				RaycastHit[] hit = GameManager.gameManager.PhysicHelper.RaycastAll(Input.mousePosition);
				for (int i = 0; i < hit.Length; i++)
				{
					if (hit[i].collider.gameObject.name.Contains("SoundBtn"))
					{
						show = false;
						break;
					}
				}
				if (show)//true表示既不为Sound按钮，也不是SoundPanel按钮
				{
					ShowSoundPanel(false);
				}
			}
		}
		else
		{
			Touch[] touchs = GameManager.gameManager.PhysicHelper.GetTouchs();
			// With no touches the panel stays as it is.
			if (touchs.Length > 0)
			{
				bool show = true;
				for (int j = 0; j < touchs.Length; j++)
				{
					RaycastHit[] hit = GameManager.gameManager.PhysicHelper.RaycastAll(touchs[j].position);
					for (int i = 0; i < hit.Length; i++)
					{
						if (hit[i].collider.gameObject == SoundPanel || hit[i].collider.gameObject == SoundBtn)
						{
							show = false;
							break;
						}
					}

					if (!show)
						break;
				}

				if (show)//true表示既不为Sound按钮，也不是SoundPanel按钮
				{
					ShowSoundPanel(false);
				}
			}
		}
	}

	#endregion

	#region 主界面聊天btn响应
	/// <summary>
	/// Opening the full chat is delegated to the window; the tracking dot is sent whether or not a
	/// window exists.
	/// </summary>
	public void OnShowChatUIBtnOnClick()
	{
		if (ChatUIWindow != null)
		{
			ChatUIWindow.OnShowChatUIBtnOnClick();
		}

		DotUtil.Inst.Dot(10533);

	}

	public void OnBagBtnClick()
	{
		/*背包*/

		UIManager.AddCacheUIInfoToUI(77, 1);
		UIManager.ShowUI(77);

		DotUtil.Inst.Dot(10531);
	}

	public void OnAutoCombatClick()
	{
	}

	/// <summary>
	/// 更新战斗状态的按钮
	/// </summary>
	public void UpdateAutoCombatBtn(bool bIsAutoCombat)
	{
		// The two toggle objects are set as opposites so only one state shows.
		m_GoAutoCombatOff.SetActive(!bIsAutoCombat);
		m_GoAutoCombatOn.SetActive(bIsAutoCombat);
	}

	public void OnResetCameraClick()
	{
		CameraLogic.Instance.ResetCameraPos();
	}

	private void TakePhotoOnPress()
	{
		TakePhoto.Find("Open").gameObject.SetActive(true);
		TakePhoto.Find("Close").gameObject.SetActive(false);
	}

	private void TakePhotoOnRelease()
	{
		TakePhoto.Find("Close").gameObject.SetActive(true);
		TakePhoto.Find("Open").gameObject.SetActive(false);
	}

	public void OnTakePhotoBtnClick()
	{
		UIManager.ShowUI(30);

		DotUtil.Inst.Dot(10535);
	}

	#endregion

	#region 显示公会红包btn

	/// <summary>
	/// The button is found by child name under m_btnsParent; showing reuses it or clones the
	/// template, and hiding destroys it, so at most one named instance is looked up.
	/// </summary>
	public void ShowGuildLuckyPacketBtn(bool show)
	{

		GameObject LuckBtn = null;

		if (m_btnsParent.Find("GuildLuckyPacketBtn") != null)
		{
			LuckBtn = m_btnsParent.Find("GuildLuckyPacketBtn").gameObject;
		}

		if (show == true)
		{
			if (LuckBtn == null)
			{
				LuckBtn = NGUITools.AddChild(m_btnsParent.gameObject, GuildLuckyPacket, false);
			}

			// Reset to the start position each time so the tween plays from the same point.
			LuckBtn.transform.localPosition = GuildLuckyPacketInitPos;

			m_GuildTweenPosition = LuckBtn.GetComponent<TweenPosition>();
			// The tween's finish list is appended to on every show of an existing button.
			LuckBtn.GetComponent<TweenPosition>().onFinished.Add(new EventDelegate(OnTweenEnd));

			//特效
			m_GuildLuckyPacketEffect = LuckBtn.transform.Find("BG_ui_guwu_01/kongzhi/GuildLuckyPacketBtn/AlertSprite/Effect").gameObject;
			// Slot 16 is replaced by the new instance's button so BtnAddClick below binds the
			// click to this instance.
			mLstBtn[16] = LuckBtn.transform.Find("BG_ui_guwu_01/kongzhi/GuildLuckyPacketBtn/AlertSprite").gameObject.GetComponent<UIButton>();

			m_GuildLuckyPacketBtnObj = LuckBtn.transform.Find("BG_ui_guwu_01");

			//场景位置控制
			SetGuildLuckyPacketBtnPos();
			BtnAddClick(16, OnGuildLuckyPacketBtnClick);
			if (guildLuckyPacketMark == false)
			{
				// The effect is created once per button instance; the mark resets only when the
				// button is destroyed.
				EffectManager.Instance.CreateEffect(guildLuckyPacketEffect, m_GuildLuckyPacketEffect, 0, guildLuckyPacketEffect);
				guildLuckyPacketMark = true;
			}
			m_GuildTweenPosition.PlayForward();

		}
		else
		{
			if (LuckBtn != null)
			{
				NGUITools.Destroy(LuckBtn);
				guildLuckyPacketMark = false;
			}
		}
	}

	/// <summary>
	/// 特殊场景设置公会入口位置
	/// </summary>
	private void SetGuildLuckyPacketBtnPos()
	{
		// Unity's implicit bool check treats a destroyed transform as false, so a button destroyed
		// in ShowGuildLuckyPacketBtn is skipped.
		if (m_GuildLuckyPacketBtnObj)
		{
			// Scene 116 gets a 70 unit lift; every other scene resets the inner offset to zero.
			if (GameManager.gameManager.RunningScene == 116)
			{
				//晚会场景单独设置坐标
				m_GuildLuckyPacketBtnObj.localPosition = new Vector3(0, 70, 0);
			}
			else
			{
				m_GuildLuckyPacketBtnObj.localPosition = Vector3.zero;
			}
		}
	}
	#endregion


	#region 显示精细线购 按钮
	public void ShowJingXiXianGouBtn(bool show)
	{
	}


	/// <summary>
	/// Re-applies SetPos to both the red-bag list and, if present, the button named
	/// JingXiXianGouBtn.
	/// </summary>
	private void ChangeJingXiXianGouBtnYPos()
	{
		SetAcRedBagBtnPos();

		GameObject JXXGBtn = null;

		if (m_btnsParent.Find("JingXiXianGouBtn") != null)
		{
			JXXGBtn = m_btnsParent.Find("JingXiXianGouBtn").gameObject;
		}
		else
		{
			return;
		}
		SetJingXiXianGouBtnPos(JXXGBtn.transform);
	}

	/// <summary>
	/// Reveals the button's NewIcon child once a tween ends, if both the button and the icon exist.
	/// </summary>
	private void JiXiXianGouBtnTweenOver()
	{
		GameObject JXXGBtn = null;

		if (m_btnsParent.Find("JingXiXianGouBtn") != null)
		{
			JXXGBtn = m_btnsParent.Find("JingXiXianGouBtn").gameObject;
		}
		else
		{
			return;
		}
		var NewIcon = JXXGBtn.transform.Find("kongzhi/NewIcon");
		if (NewIcon != null)
		{
			NewIcon.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Does nothing when the named button is absent. The NewIcon follows the shake flag only while
	/// bCreateJXXGBtn is false.
	/// </summary>
	public void SetJingXiXianGouAnimator(bool shake)
	{
		GameObject JXXGBtn = null;

		if (m_btnsParent.Find("JingXiXianGouBtn") != null)
		{
			JXXGBtn = m_btnsParent.Find("JingXiXianGouBtn").gameObject;
		}
		else
		{
			return;
		}
		if (JingXiXianGouAnimator != null)
		{
			if (shake == false)
			{
				//先进行一个初始化，不然会有bug出现
				JingXiXianGouAnimator.Play("WS_UI_guwu_01", 0, 0);
				JingXiXianGouAnimator.Update(0);
			}
			JingXiXianGouAnimator.enabled = shake;
		}
		var NewIcon = JXXGBtn.transform.Find("kongzhi/NewIcon");
		if (NewIcon != null && bCreateJXXGBtn == false)
		{
			NewIcon.gameObject.SetActive(shake);
		}
	}

	/// <summary>
	/// Skips the check inside scene 116, so entering that scene does not open the button.
	/// </summary>
	public void CheckMarryScene()
	{
		if (GameManager.gameManager.RunningScene != 116)
		{
			//清理一个婚礼舞台回来的时候才检查精细线购情况，不然进婚礼会导致开启UI
			CheckJingXiXianGouBtn();
		}
	}

	/// <summary>
	/// A unit counts as finished if its mission flag is set or its DelTime is before server time.
	/// Example: three units with one finished, all found in the table, asks to show; the same with
	/// one id missing from the table asks to hide; a null or empty list asks to hide.
	/// </summary>
	public void CheckJingXiXianGouBtn()
	{
		List<WELTATROJingXiXianGouUnit> JXXGList = GameManager.gameManager.PlayerDataPool.JingXiXianGouData;
		if (JXXGList != null && JXXGList.Count > 0)
		{
			int num = 0;
			bool bIsTableMiss = false;
			for (int i = 0; i < JXXGList.Count; i++)
			{
				WELTATROJingXiXianGouUnit unit = JXXGList[i];
				Tab_SYHJingXiXianGouBase data = DataInstance<Tab_SYHJingXiXianGouBase>.Instance.GetDataById(unit.Id);
				if (data != null)
				{
					//配置表条目存是否在
					if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)data.FlagId) || unit.DelTime < ServerTimeHelper.CurServerTime)
					{
						++num;
					}
				}
				else
				{
					bIsTableMiss = true;
				}
			}
			//所有条目都完成了时
			if (num == JXXGList.Count)
			{
				ShowJingXiXianGouBtn(false);
			}
			else if (bIsTableMiss == false)
			{
				ShowJingXiXianGouBtn(true);
			}
			else
			{
				ShowJingXiXianGouBtn(false);
			}
		}
		else
		{
			ShowJingXiXianGouBtn(false);
		}
	}
	/// <summary>
	/// Only the activity and lucky options change m_bIsOpenLimit; the main-chat option fired on
	/// strip open and close just triggers the reposition, which reads CloseBtn.
	/// </summary>
	private void JingXiXianGouBtnOpt(bool bIsOpen, Games.GlobeDefine.EMainChatBtnOpt eType)
	{
		switch (eType)
		{
			case Games.GlobeDefine.EMainChatBtnOpt.Opt_ActivyBtn:
			case Games.GlobeDefine.EMainChatBtnOpt.Opt_LuckyBtn:
				m_bIsOpenLimit = bIsOpen;
				break;
		}

		SetAcRedBagBtnPos();

		GameObject JXXGBtn = null;

		if (m_btnsParent.Find("JingXiXianGouBtn") != null)
		{
			JXXGBtn = m_btnsParent.Find("JingXiXianGouBtn").gameObject;
		}
		else
		{
			return;
		}
		SetJingXiXianGouBtnPos(JXXGBtn.transform);
	}

	public void OnTweenEnd()
	{
	}

	/// <summary>
	/// The claim request is not sent in the other world.
	/// </summary>
	public void OnGuildLuckyPacketBtnClick()
	{
		if (Utils.IsInOtherWorld(true))
			return;

		CG_GetGuildLuckyPacket packet = new CG_GetGuildLuckyPacket();
		NetworkSystem.Instance.SendMessage(packet);
	}

	public void OnJingXiXianGouBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		UIManager.ShowUI(360);
	}
	#endregion
	/// <summary>
	/// Flying blocks the switch with a tip; otherwise the camera mode flips, is saved as the
	/// preference and the icon follows.
	/// </summary>
	public void On3DBtnClick()
	{
		DotUtil.Inst.Dot(10534);
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

		Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
		if (mainPlayer == null)
			return;

		if (mainPlayer.IsFlying)
		{
			MessageTipManager.ShowTips(11209);
			return;
		}

		CameraLogic.Set3DMode(!CameraLogic.Is3DMode);
		PlayerPreferenceData.IsSet3DView = CameraLogic.Is3DMode;
		Update3DBtn();
	}

	/// <summary>
	/// The Close child shows in 3D mode and the Open child in 2D mode.
	/// </summary>
	private void Update3DBtn()
	{
		bool show3d = CameraLogic.Is3DMode;

		ShiJiao.Find("Close").gameObject.SetActive(show3d);
		ShiJiao.Find("Open").gameObject.SetActive(!show3d);
	}
	/// <summary>
	/// Uses the non-short-circuit or, so both operands are evaluated. Once the player's level
	/// reaches Param of client config 9951, the current camera mode is saved as the view preference
	/// and the icon refreshed.
	/// </summary>
	private void ChangeTo2DMode(bool force=false)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

		Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
		if (mainPlayer == null)
			return;
		

		if (!PlayerPreferenceData.HaveSet2DMode | force) 
		{
			RoleAttrData AttrData = GameManager.Instance.PlayerDataPool.AttrData;
			var config = DataInstance<Tab_ClientConfig>.Instance.GetDataById(9951);
			if(config!=null && AttrData != null && AttrData.Level >= config.Param)
			{
				PlayerPreferenceData.IsSet3DView = CameraLogic.Is3DMode;
				Update3DBtn();
			}
		}
		
	}

	public void ShowGuildDinnerQuestionUI()
	{
		if (ChatUIWindow != null)
		{
			ChatUIWindow.OnShowChatUIBtnOnClick();
			ChatUIWindow.OnChannelBtnClick(ChatUIWindow.GuildBtn);
		}
	}

	/// <summary>
	/// 重置所有红点显示
	/// </summary>
	public void ResetRedPoint()
	{
		// Nothing is updated until the chat window has been resolved.
		if (ChatUIWindow == null)
			return;

		if (ChatUIWindow.CurrentChannel == EChannalType.GUILD && ChatUIWindow.IsUIOpen)
		{
			//公会频道在界面打开时,不显示红点
			if (GuildRedPoint.activeSelf)
				GuildRedPoint.SetActive(false);
		}
		else
		{
			// The guild dot shows whenever any guild message is cached while the guild channel is
			// not open.
			bool hasMsg = ChatManager.GetCacheChatInfoCount(EChannalType.GUILD) > 0;
			GuildRedPoint.SetActive(hasMsg);
		}

		if (ChatUIWindow.CurrentChannel == EChannalType.TEAM && ChatUIWindow.IsUIOpen)
		{
			if (TeamRedPoint.activeSelf)
				TeamRedPoint.SetActive(false);
		}
		else
		{
			bool hasMsg = false;
			var list = ChatManager.GetChatInfoCacheLst(EChannalType.TEAM);
			if (list != null)
			{
				for (int i = 0; i < list.Count; i++)
				{
					ChatInfo info = list[i];
					//队伍中不能显示系统提示，只能是玩家发的信息
					if (info.Guid > 0 && !string.IsNullOrEmpty(info.Name))
					{
						hasMsg = true;
						break;
					}
				}
			}
			if (TeamRedPoint.activeSelf != hasMsg)
				TeamRedPoint.SetActive(hasMsg);
		}

	}

	//队伍频道按钮显示逻辑
	//有队伍就显示，没队伍就不显示
	private void ResetTeamChannal()
	{
		// Team id above zero means the player is in a team.
		TeamChannalBtn.SetActive(GameManager.gameManager.TeamManager.TeamId > 0);
	}

	//清理所有聊天内容
	private void OnCleanChat()
	{
		// The list is reset and the scroll position recomputed for the now empty content.
		ListView.ResetView(10, 20);
		ResetPosition();
	}

	private void ZhaoJiBtnOnPress()
	{
		GuildZhaoJi.Find("Open").gameObject.SetActive(true);
		GuildZhaoJi.Find("Close").gameObject.SetActive(false);
	}
	private void ZhaoJiBtnOnRelease()
	{
		GuildZhaoJi.Find("Close").gameObject.SetActive(true);
		GuildZhaoJi.Find("Open").gameObject.SetActive(false);
	}

	/// <summary>
	/// Checks in order: other world, main player, flying without landing or prison scene, guild
	/// membership, VIP level at least 4, and blocked scene types or ids; the first failing check
	/// shows its tip and stops.
	/// </summary>
	public void ZhaoJiBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

		if (Utils.IsInOtherWorld(true))
			return;

		Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
		if (mainPlayer == null)
			return;

		if ((mainPlayer.IsFlying && !mainPlayer.IsCanLand) || Utils.IsPrisonScene())
		{
			MessageTipManager.ShowTips(1126);
			return;
		}

		if (GameManager.gameManager.PlayerDataPool.GuildId <= 0)
		{
			MessageTipManager.ShowTips(1127);
			return;
		}

		if (GameManager.gameManager.PlayerDataPool.VipLvl < 4)
		{
			MessageTipManager.ShowTips(1128);
			return;
		}

		Tab_SceneClass data = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
		if (data != null)
		{
			if (data.Type == (int)ESceneClassType.EScene_Prison || data.SceneID == 97
				|| data.SceneID == 100
				|| data.SceneID == 101
				|| data.SceneID == 116)
			{
				MessageTipManager.ShowTips(1129);
				return;
			}
		}

		int callTimes = 0;
		// The stored value packs day and count as day*1000 + count. Example: stored 7002 on
		// refresh day 7 gives 2 calls today; stored 6005 on day 7 is from an earlier day, so the
		// count is 0.
		int curServerTimes = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_GuildZhaoJiCount);
		int refreshDay = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.DailyAtFive);
		if (curServerTimes / 1000 != refreshDay)
		{
			callTimes = 0;
		}
		else
		{
			callTimes = curServerTimes % 1000;
		}

		// Cost grows by 10 per earlier call and stops at 50: 2 calls cost 20, 6 calls would be 60
		// and are capped to 50.
		int needValue = callTimes * 10;
		if (needValue > 50)
			needValue = 50;

		string title;

		// The first call today opens the confirm box without a money check; later calls need
		// enough bound currency, otherwise UI 281 opens instead.
		if (callTimes != 0)
		{
			if (GameManager.gameManager.PlayerDataPool.Money.CanDelMoney(MONEYTYPE.MONEYTYPE_BindYuanBao, needValue))
			{
				title = StrDictionary.GetClientDictionaryString(1130);
				MessageBoxLogic.OpenOKCancelBox(
					StrDictionary.GetClientDictionaryString(1131, needValue),
					title,
					SendGuildZhaoJiMsg,
					null, NGUIText.Alignment.Center
					);
			}
			else
			{
				UIManager.ShowUI(281);
			}
		}
		else
		{
			string content = StrDictionary.GetClientDictionaryString(1130);
			MessageBoxLogic.OpenOKCancelBox(
				StrDictionary.GetClientDictionaryString(1131, needValue),
				content,
				SendGuildZhaoJiMsg,
				null, NGUIText.Alignment.Center
				);
		}
	}

	/// <summary>
	/// The summon request is sent first; the guild chat link is only built when the current scene's
	/// table row exists.
	/// </summary>
	private void SendGuildZhaoJiMsg()
	{
		CG_GuildZhaoJi_Ask packet = new CG_GuildZhaoJi_Ask();
		NetworkSystem.Instance.SendMessage(packet);

		Tab_SceneClass data = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CurSceneClassId);
		if (data == null) return;
		// The instance number is shown one-based, so instance 0 displays as 1.
		string strMessage = StrDictionary.GetClientDictionaryString(1123, data.Name + (GameManager.gameManager.PlayerDataPool.CurSceneInstId + 1));
		List<UrlData> UrlDataList = new List<UrlData>();
		UrlData tmpUrlData = new UrlData();
		tmpUrlData.ShowStr = StrDictionary.GetClientDictionaryString(1124, data.Name + (GameManager.gameManager.PlayerDataPool.CurSceneInstId + 1));
		tmpUrlData.StartPos = 4;
		tmpUrlData.UrlType = 16;
		// Link parameters are scene class id, instance id, and the player's x and z; their order
		// must match whatever reads link type 16.
		tmpUrlData.Params.Add(GameManager.gameManager.PlayerDataPool.CurSceneClassId.ToString());
		tmpUrlData.Params.Add(GameManager.gameManager.PlayerDataPool.CurSceneInstId.ToString());
		tmpUrlData.Params.Add(Singleton<ObjManager>.Instance.MainPlayer.ObjTransform.position.x.ToString());
		tmpUrlData.Params.Add(Singleton<ObjManager>.Instance.MainPlayer.ObjTransform.position.z.ToString());
		UrlDataList.Add(tmpUrlData);
		CG_ChatSendMsg chatMsg = new CG_ChatSendMsg();
		chatMsg.Message = strMessage;
		chatMsg.MsgType = (int)EMAIL_MSG_TYPE.Temple;
		chatMsg.UrlData.AddRange(UrlDataList);
		NetworkSystem.Instance.SendMessage(chatMsg);
		// The message is also recorded in the local send history as a guild chat from the main
		// player.
		ChatInfo info = ChatTool.AllocChat();
		info.Init(EChannalType.GUILD, String.Empty, chatMsg.UrlData,
			Singleton<ObjManager>.Instance.MainPlayer.ServerID, Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName,
			GameManager.gameManager.PlayerDataPool.VipLvl, Singleton<ObjManager>.Instance.MainPlayer.MenPai,
			Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.Level);
		ChatManager.AddSendHistoryMessage(info);
		MessageTipManager.ShowTips(1132);
	}

	private void UpdateLevelLabel()
	{
		// Shows the summon button from level 95 on; nothing here hides it again.
		if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 95
			&& GuildZhaoJi.gameObject.activeSelf == false)
		{
			GuildZhaoJi.gameObject.SetActive(true);
		}
		InitSurveyBtn();
	}

	/// <summary>
	/// 检查一遍 问卷调查入口是否显示
	/// </summary>
	private void InitSurveyBtn()
	{
		// Shown only while the reward has not been taken and the questionnaire function bit is
		// open.
		if (GameManager.gameManager.PlayerDataPool.SurveyRewardState != SurveyMissionCompleteState.HaveGetReward
			&& BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen , (int)EOpenFunctionId.AnonymityQuestionnaire))
		{
			if (!m_SurveyBtnObj.activeSelf)
			{
				m_SurveyBtnObj.SetActive(true);
			}
		}
		else
		{
			if (m_SurveyBtnObj.activeSelf)
			{
				m_SurveyBtnObj.SetActive(false);
			}
		}
	}

	/// <summary>
	/// 设置入口文字
	/// </summary>
	private void SetSurveyObjLabel()
	{
		// Both labels get the same title string; the child paths are fixed names in the prefab.
		var closeLabel= m_SurveyBtnObj.transform.Find("Close/Label (3)").GetComponent<UILabel>();
		var openLabel = m_SurveyBtnObj.transform.Find("Open/Label (4)").GetComponent<UILabel>();
		string strTitle = StrDictionary.GetClientDictionaryString(2040661);
		closeLabel.text = strTitle;
		openLabel.text = strTitle;
	}

	/// <summary>
	/// When IsNoOpenRedBag returns false, the list object is destroyed and the cached script
	/// dropped; otherwise the list is created if needed, initialised with isHide and repositioned.
	/// </summary>
	private void ShowAcRedBagBtnList(bool isHide)
	{
		GameObject BtnObj = null;
		Transform BtnObjTrans = m_btnsParent.Find(m_AcRedBagBtnList.name);
		if (BtnObjTrans)
		{
			BtnObj = BtnObjTrans.gameObject;
		}
		if (!GameManager.gameManager.PlayerDataPool.AcRedBagData.IsNoOpenRedBag())
		{
			NGUITools.Destroy(BtnObj);
			m_AcRedBagBtnListcript = null;
			return;
		}
		// The script reference is cached so later calls only re-run Init.
		if (m_AcRedBagBtnListcript == null)
		{
			if (BtnObj == null)
			{
				BtnObj = NGUITools.AddChild(m_btnsParent.gameObject, m_AcRedBagBtnList, false);
			}
			//如果这里Add脚本 可以不传 isHide
			m_AcRedBagBtnListcript = CheckAndAddComp<AcRedBagBtnList>(BtnObj);
		}
		m_AcRedBagBtnListcript.Init(isHide);

		SetAcRedBagBtnPos();
	}

	/// <summary>
	/// 设置临时红包列表位置
	/// </summary>
	private void SetAcRedBagBtnPos()
	{
		// Positions the transform held in AcRedBagBtnList's static field, not the cached instance
		// here; SetPos ignores it while null.
		SetPos(AcRedBagBtnList.AcRedBagBtnListTrans, m_AcRedbBagInitPos);
	}

	private void SetJingXiXianGouBtnPos(Transform mTrans)
	{
		SetPos(mTrans, JingXiXianGouBtnInitPos);
	}

	/// <summary>
	/// Offsets stack on the base position: +120 while the strip is open, then +100 if a limited
	/// entry is open, else in scene 116 with a wedding id set, +80 for the player's own wedding or
	/// +40 for another. Example: base y 164, strip open and limit open, ends at 384.
	/// </summary>
	private void SetPos(Transform mTrans,Vector3 pos)
	{
		if (mTrans == null)
		{
			return;
		}

		mTrans.localPosition = pos;

		if (CloseBtn.activeSelf)
		{
			// This 120 matches the height TransPosY adds to the strip when it opens.
			mTrans.localPosition += new Vector3(0, 120, 0);
		}

		if (m_bIsOpenLimit)
		{
			mTrans.localPosition += new Vector3(0, 100, 0);
		}
		else
		{
			if (GameManager.gameManager.RunningScene == 116 && GameManager.gameManager.PlayerDataPool.HunLiId != -1)
			{
				//直接修改相应的Y坐标偏移值。
				if (GameManager.gameManager.PlayerDataPool.HunLiId == GameManager.gameManager.PlayerDataPool.MyHunLiId)
				{
					mTrans.localPosition += new Vector3(0, 80, 0);
				}
				else
				{
					mTrans.localPosition += new Vector3(0, 40, 0);
				}
			}
		}
	}
}
