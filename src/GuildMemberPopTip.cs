using Games;
using System;
using Garrevex;
using UnityEngine;

/// <summary>
/// Popup shown for one member of the guild window's member list (window 105, over the guild window);
/// its content is filled by the Event_OnClickGuildMemItem event that the member row fires, not by a
/// call from the list. AttributeList: labels 0-2 the member's name, level and state, sprite 0 the
/// profession icon. The buttons in BG/Grid (chat, add friend, appoint, kick) are wired by the prefab.
/// </summary>
public class GuildMemberPopTip : ComponentBase
{
	public UILabel m_PlayerName;
	public UILabel m_PlayerLevel;
	public UILabel m_PlayerNowState;
	public UISprite m_ProfessionIcon;
	private WELTATROGuildMember mCurMemberData;
	public GameObject m_ChatBtn;
	public GameObject m_AddFriendBtn;
	public GameObject m_AppointBtn;
	public GameObject m_KickBtn;
	public Transform m_GirdTr;

	public override void Awake()
	{
		//初始化Tip
		m_ChatBtn = transform.Find("BG/Grid/ChatBtn").gameObject;
		m_AddFriendBtn = transform.Find("BG/Grid/AddBtn").gameObject;
		m_AppointBtn = transform.Find("BG/Grid/AppointBtn").gameObject;
		m_KickBtn = transform.Find("BG/Grid/KickBtn").gameObject;
		m_GirdTr = transform.Find("BG/Grid");

		AttributeList tAttrList = transform.GetComponent<AttributeList>();
		m_PlayerName = tAttrList.m_lstLabel[0];
		m_PlayerLevel = tAttrList.m_lstLabel[1];
		m_PlayerNowState = tAttrList.m_lstLabel[2];
		m_ProfessionIcon = tAttrList.m_lstSprite[0];

		// Must stay paired with the UnRegisterEvent in OnDestroy, or a destroyed tip would still
		// receive member clicks.
		CEventManager.Instance.RegisterEvent<WELTATROGuildMember>(EEventType.Event_OnClickGuildMemItem, this.SetUpdateInfo);

		// A per-frame timer is what drives Update, so the outside-click check runs every frame.
		CreateUpdateTimer(UpdateTimerType.FRAME);
	}

	public override void Update()
	{
		//点击回收Tip
		CheckToClose();
	}

	public override void OnDestroy()
	{
		CEventManager.Instance.UnRegisterEvent<WELTATROGuildMember>(EEventType.Event_OnClickGuildMemItem, this.SetUpdateInfo);
	}

	/// <summary>
	/// 更新界面信息
	/// </summary>
	private void SetUpdateInfo(WELTATROGuildMember guildMemberdata)
	{
		mCurMemberData = guildMemberdata;

		m_ProfessionIcon.spriteName = GuildChooseTabUI.GetMenPaiIconName(guildMemberdata.MenPai, guildMemberdata.IsOnline);
		m_PlayerName.text = guildMemberdata.CharName;
		m_PlayerLevel.text = guildMemberdata.CharLevel.ToString();

		// Online reads as in the member's row (1663139).
		if (guildMemberdata.IsOnline == true)
		{
			m_PlayerNowState.text = StrDictionary.GetClientDictionaryString(1663139);
		}
		else
		{
			DateTime lastLoginTime = new DateTime(guildMemberdata.LastLoginTime);
			m_PlayerNowState.text = lastLoginTime.ToString("yyyy-MM-dd");
		}

		// For the local player every action button is hidden.
		if (guildMemberdata.CharGuid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
		{
			SetSelf(false);
		}
		else
		{
			SetPositionPower(guildMemberdata.GuildPosition);
		}
	}

	/// <summary>
	/// 打开自己，隐藏面板中对自己的操作
	/// </summary>
	private void SetSelf(bool isSelf)
	{
		m_ChatBtn.SetActive(isSelf);
		m_AddFriendBtn.SetActive(isSelf);
		m_AppointBtn.SetActive(isSelf);
		m_KickBtn.SetActive(isSelf);
	}

	/// <summary>
	/// 设置权限按钮: positions count down from the chief (1); 1 and 2 manage the members below them
	/// (kick), and only the chief hands the chief's position on (appoint).
	/// </summary>
	private void SetPositionPower(int mMemberPosition)
	{
		m_ChatBtn.SetActive(true);
		m_AddFriendBtn.SetActive(true);
		var mainPlayerId = Singleton<ObjManager>.Instance.MainPlayer.GUID;
		var curPosition = GameManager.gameManager.GuildManager.GetPositionInGuild(mainPlayerId);
		m_AppointBtn.SetActive(curPosition == 1);
		m_KickBtn.SetActive(curPosition >= 1 && curPosition < 3 && mMemberPosition > curPosition);
	}

	/// <summary>
	/// 确认鼠标是否点击了其他区域
	/// </summary>
	public void CheckToClose()
	{
		//编辑器模式下按鼠标的左右键
		if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
		{
			// Casts against every collider under the pointer; a hit on the tip background or on
			// any button in the grid keeps the tip open.
			if (Input.GetMouseButtonDown(0))
			{
				bool CanClose = true;
				RaycastHit[] hits = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(Input.mousePosition));
				foreach (RaycastHit hitL in hits)
				{
					if (hitL.collider.gameObject == transform.GetChild(0).gameObject || hitL.collider.transform.parent == m_GirdTr)
					{
						CanClose = false;
						break;
					}
				}
				if (CanClose)
				{
					CloseGuildMemberPopUI();
				}
			}
		}
		//手机端屏幕触控
		else
		{
			if (Input.touchCount > 0)
			{
				bool CanClose = true;
				for (int i = 0; i < Input.touchCount; i++)
				{
					RaycastHit[] hits = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(Input.GetTouch(i).position));
					foreach (RaycastHit hitL in hits)
					{
						if (hitL.collider.gameObject == transform.GetChild(0).gameObject || hitL.collider.transform.parent == m_GirdTr)
						{
							CanClose = false;
							break;
						}
					}
					if (CanClose == false)
						break;
				}
				if (CanClose)
				{
					CloseGuildMemberPopUI();
				}
			}
		}
	}

	/// <summary>
	/// 关闭帮派成员Item的Tip
	/// </summary>
	private void CloseGuildMemberPopUI()
	{
		// Sends a null object so the list can clear its selected-item state before the tip closes.
		CEventManager.Instance.FireEvent<GameObject>(EEventType.Event_GuildMemberItemClickedGameobject, null, null);
		UIManager.CloseUI(105);
	}

	/// <summary>
	/// 聊天按钮点击事件
	/// </summary>
	public void OnClickChatBtn(GameObject go)
	{
		GameManager.gameManager.FriendManager.SendMessage(mCurMemberData.CharGuid);
		CloseGuildMemberPopUI();
	}

	/// <summary>
	/// 添加好友
	/// </summary>
	public void OnClickAddFriendBtn(GameObject go)
	{
		//在黑名单里面
		if (GameManager.gameManager.FriendManager.IsBlackList(mCurMemberData.CharGuid))
		{
			MessageTipManager.ShowTips((int)Tip.TipFriendIsBlack);
			return;
		}

		GameManager.gameManager.FriendManager.PreAddOrDelFriend(mCurMemberData.CharName,
		mCurMemberData.MenPai, mCurMemberData.CharLevel, mCurMemberData.CharGuid, true, mCurMemberData.Sex);

		CloseGuildMemberPopUI();
	}

	/// <summary>
	/// 任命帮主: the member takes the chief's position and the chief takes the member's
	/// (GC_ChangePositionGuild_Ret swaps them).
	/// </summary>
	public void OnClickAppointBtn(GameObject go)
	{
		CG_ChangePositionGuild ask = new CG_ChangePositionGuild();
		ask.GuildId = GameManager.gameManager.PlayerDataPool.GuildId;
		ask.GuildPosition = 1;
		ask.UpPlayerId = mCurMemberData.CharGuid;
		ask.DownPlayerId = Singleton<ObjManager>.Instance.MainPlayer.GUID;
		NetworkSystem.Instance.SendMessage(ask);
		CloseGuildMemberPopUI();
	}

	/// <summary>
	/// 踢出帮会
	/// </summary>
	public void OnClickKickBtn(GameObject go)
	{
		CG_DeletePlayerGuild ask = new CG_DeletePlayerGuild();
		ask.GuildId = GameManager.gameManager.PlayerDataPool.GuildId;
		ask.DeletedPlayerId = mCurMemberData.CharGuid;
		NetworkSystem.Instance.SendMessage(ask);
		CloseGuildMemberPopUI();
	}
}
