/*
 * Shows a pop-up tip for a guild member who was clicked in the group list, and closes it when the
 * player clicks or touches anywhere outside it. Awake caches the widgets and subscribes
 * SetUpdateInfo to the member-item click event, and OnDestroy removes that subscription. Each
 * event fills in the level, profession icon and dates, sets which action buttons are visible, and
 * then resizes the background to fit those buttons. The chat and add-friend handlers act on the
 * member stored by the last event, so they expect an event to have come first.
 */
using Games;
using System;
using Garrevex;
using UnityEngine;


public class GuildGroupMemTip : ComponentBase
{
	public UILabel m_PlayerLoginTime;
	public UILabel m_PlayerLevel;
	public UILabel m_PlayerNowState;
	public UISprite m_ProfessionIcon;
	public GameObject m_BGIcon;
	/// <summary>
	/// Sprite names for four professions; nothing in this class reads them.
	/// </summary>
	private readonly string[] m_professionIcons = new string[] { "Create-role_icon_occupation_10_on", "Create-role_icon_occupation_20_on", "Create-role_icon_occupation_30_on", "Create-role_icon_occupation_40_on" };
	private int n_PlayerLevel = 0;
	/// <summary>
	/// Set by SetUpdateInfo; the click handlers read the member's guid, name and other fields from
	/// here.
	/// </summary>
	private WELTATROGuildMember mCurMemberData;
	public GameObject m_ChatBtn;
	public GameObject m_AddFriendBtn;
	public GameObject m_PowerBtn;
	public GameObject m_Gird;
	public Transform m_GirdTr;

	public override void Awake()
	{
		//初始化Tip
		m_BGIcon = transform.Find("BG").gameObject;
		// The buttons must stay direct children of this Grid, because SetBGSize counts the Grid's
		// active children and CheckToClose treats hits on them as inside the tip.
		m_ChatBtn = transform.Find("BG/Scroll View/Grid/ChatBtn").gameObject;
		m_AddFriendBtn = transform.Find("BG/Scroll View/Grid/AddBtn").gameObject;
		m_PowerBtn = transform.Find("BG/Scroll View/Grid/Power").gameObject;
		m_Gird = transform.Find("BG/Scroll View/Grid").gameObject;
		m_GirdTr = m_Gird.transform;

		AttributeList tAttrList = transform.GetComponent<AttributeList>();
		// The AttributeList order is fixed: 0 login time, 1 level, 2 state, 3 profession icon.
		m_PlayerLoginTime = tAttrList.m_lstGameObj[0].GetComponent<UILabel>();
		m_PlayerLevel = tAttrList.m_lstGameObj[1].GetComponent<UILabel>();
		m_PlayerNowState = tAttrList.m_lstGameObj[2].GetComponent<UILabel>();
		m_ProfessionIcon = tAttrList.m_lstGameObj[3].GetComponent<UISprite>();

        // Every member-item click event refills this one tip instance in place.
        CEventManager.Instance.RegisterEvent<WELTATROGuildMember>(EEventType.Event_OnClickGroupMemItem, this.SetUpdateInfo);

        CreateUpdateTimer(UpdateTimerType.FRAME);
    }


	public override void Update()
	{
		//点击回收Tip
		CheckToClose();
	}

	public override void OnDestroy()
	{
        // Unsubscribes so the event no longer calls into this destroyed component.
        CEventManager.Instance.UnRegisterEvent<WELTATROGuildMember>(EEventType.Event_OnClickGroupMemItem, this.SetUpdateInfo);
    }
	/// <summary>
	/// 更新界面信息
	/// </summary>
	/// <param name="guildMemberdata"></param>
	private void SetUpdateInfo(WELTATROGuildMember guildMemberdata)
	{
		mCurMemberData = guildMemberdata;

		// May get null when the occupation, role or model lookup fails in GetHeadIconName.
		m_ProfessionIcon.spriteName = GetHeadIconName(guildMemberdata.MenPai);
		m_PlayerLevel.text = guildMemberdata.CharLevel.ToString();

		//上次登录时间
		DateTime joinTime = new DateTime(guildMemberdata.JoinTime);
		m_PlayerLoginTime.text = joinTime.ToString("yyyy-MM-dd");
		
		if (guildMemberdata.IsOnline == true)
		{
			m_PlayerNowState.text = StrDictionary.GetClientDictionaryString(1663092);
		}
		else
		{
			DateTime lastLoginTime = new DateTime(guildMemberdata.LastLoginTime);
			m_PlayerNowState.text = lastLoginTime.ToString("yyyy-MM-dd");
		}
		
		// For the local player all three action buttons are hidden. For anyone else the buttons
		// depend on the viewer's guild permissions.
		if (guildMemberdata.CharGuid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
		{
			SetSelf(false);
		}
		else
		{
			SetPositionPower(guildMemberdata.GuildPosition);
		}

		// Must run after the button visibility is set, since the height depends on how many
		// buttons are active.
		SetBGSize();
	}

	/// <summary>
	/// 设置聊天框的大小
	/// </summary>
	private void SetBGSize()
	{
		// Counts the active buttons. For example, chat and add-friend active with power hidden
		// gives 2, so the heights are 167 and 160.
		int nTmpCountNumber = 0;
		for (int i = 0; i < m_GirdTr.childCount; i++)
		{
			if (m_GirdTr.GetChild(i).gameObject.activeSelf == true)
			{
				nTmpCountNumber++;
			}
		}
		// Each added button grows the outer sprite by about 40 units. With four or more active
		// buttons the current heights are left as they are.
		switch (nTmpCountNumber)
		{
			case 0:
				m_BGIcon.transform.GetComponent<UISprite>().height = 86;
				m_BGIcon.transform.Find("BG2").gameObject.GetComponent<UISprite>().height = 79;
				break;
			case 1:
				m_BGIcon.transform.GetComponent<UISprite>().height = 127;
				m_BGIcon.transform.Find("BG2").gameObject.GetComponent<UISprite>().height = 120;
				break;
			case 2:
				m_BGIcon.transform.GetComponent<UISprite>().height = 167;
				m_BGIcon.transform.Find("BG2").gameObject.GetComponent<UISprite>().height = 160;
				break;
			case 3:
				m_BGIcon.transform.GetComponent<UISprite>().height = 207;
				m_BGIcon.transform.Find("BG2").gameObject.GetComponent<UISprite>().height = 197;
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// 获取头像图片
	/// </summary>
	/// <param name="m_MenPai"></param>
	private string GetHeadIconName(int m_MenPai)
	{
		Tab_OccupationBase tOccupation = DataInstance<Tab_OccupationBase>.Instance.GetDataById(m_MenPai);
		// A missing row or a -1 id at any step gives null instead of a sprite name.
		if (tOccupation == null || tOccupation.RoleBaseId == -1)
			return null;
		Tab_RoleBaseAttr tRoleBaseAtt = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(tOccupation.RoleBaseId);
		if (tRoleBaseAtt == null || tRoleBaseAtt.CharModelID == -1)
			return null;
		Tab_CharModel tCharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(tRoleBaseAtt.CharModelID);
		string HeadPicPath = tCharModel.HeadPic;
		return HeadPicPath;
	}

	/// <summary>
	/// 打开自己，隐藏面板中对自己的操作
	/// </summary>
	/// <param name="isSelf"></param>
	private void SetSelf(bool isSelf)
	{
		m_ChatBtn.gameObject.SetActive(isSelf);
		m_AddFriendBtn.gameObject.SetActive(isSelf);
		m_PowerBtn.gameObject.SetActive(isSelf);
    }

    /// <summary>
    /// 设置权限按钮
    /// </summary>
    private void SetPositionPower(int mMemberPosition)
    {
        // Chat and add-friend are always shown for another member. Only the power button depends
        // on permissions.
        m_ChatBtn.gameObject.SetActive(true);
        m_AddFriendBtn.gameObject.SetActive(true);
        var mainPlayerId = Singleton<ObjManager>.Instance.MainPlayer.GUID;
        var curPosition = GameManager.gameManager.GuildManager.GetPositionInGuild(mainPlayerId);
        // Looks up the permission row for the viewer's own guild position, not the clicked
        // member's.
        Tab_GuildPermission tbl = DataInstance<Tab_GuildPermission>.Instance.GetDataById(curPosition);

        if (GuildTeamPanel.ClickedGroupId >= -1)
        {
            // With permission entry 6 or 7, the power button shows only when a group is selected
            // (id > 0). Member position 4 gets the remove action and any other position gets the
            // appoint action.
            if (tbl.PermissionList[6] || tbl.PermissionList[7])
            {
                if (GuildTeamPanel.ClickedGroupId > 0)
                {
                    m_PowerBtn.gameObject.SetActive(true);
                    if (mMemberPosition == 4)
                    {
                        m_PowerBtn.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1663093);
                        UIEventListener.Get(m_PowerBtn.gameObject).onClick = OnClickDeleteZuzhangBtn;
                    }
                    else
                    {
                        m_PowerBtn.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1663094);
                        UIEventListener.Get(m_PowerBtn.gameObject).onClick = OnClickAppointZuzhangBtn;
                    }
                }
                else
                {
                    m_PowerBtn.gameObject.SetActive(false);
                }
            }

            // This check runs after the one above and can override it. Holding entry 19 while the
            // member is not at position 6 hides the button even if the first block had shown it.
            // If neither permission block runs, the button keeps the state the previous member
            // left.
            if (tbl.PermissionList[19])
            {
                if (mMemberPosition == 6)
                {
                    m_PowerBtn.gameObject.SetActive(true);
                    m_PowerBtn.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1663095);
                    UIEventListener.Get(m_PowerBtn.gameObject).onClick = OnClickInviteBtn;
                }
                else
                {
                    m_PowerBtn.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// 确认鼠标是否点击了其他区域
    /// </summary>
    public void CheckToClose()
	{
		//编辑器模式下按鼠标的左右键
		if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
		{
			// On desktop this reacts only to a left-button press in this frame.
			if (Input.GetMouseButtonDown(0))
			{
				//这个射线会击中多个物体	
				bool CanClose = true;
				Vector3 mpos = Input.mousePosition;
				// RaycastAll is used so that a hit on the tip is found even when other colliders
				// lie in front of it along the ray.
				RaycastHit[] hits = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(mpos));	
				foreach(RaycastHit hitL in hits)
				{
					// A hit counts as inside when it is the first child (the background) or any
					// direct child of the Grid, which are the buttons.
					if(hitL.collider.gameObject == transform.GetChild(0).gameObject || hitL.collider.transform.parent == m_GirdTr)
					{
						CanClose = false;
						break;
					}
				}
				//是否点击了UI
				if(CanClose)
				{
					CloseGuildTeamMemberPopUI();
				}
			}
		}
		//手机端屏幕触控
		else
		{
			// This runs on every frame that has a touch, so a held touch outside the tip also
			// closes it. A single touch inside any of the active touches keeps the tip open.
			if (Input.touchCount > 0)
			{
				//这个射线会击中多个物体
				bool CanClose = true;
				for (int i = 0; i < Input.touchCount; i++)
				{
					Touch Touch = Input.GetTouch(i);
					RaycastHit[] hits = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(Touch.position));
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
				//是否点击了UI
				if (CanClose)
				{
					CloseGuildTeamMemberPopUI();
				}
			}
		}
	}

	/// <summary>
	/// 关闭帮派成员Item的Tip
	/// </summary>
	private void CloseGuildTeamMemberPopUI()
	{
        // Fires the event with a null GameObject so that listeners receive no selected member item
        // before the tip closes.
        CEventManager.Instance.FireEvent<GameObject>(EEventType.Event_GuildMemberItemClickedGameobject, null, null);
        UIManager.CloseUI(UIInfo.GuildGroupMemTip);
	}

	/// <summary>
	/// 通过在界面中的位置来判断Tip左右位置
	/// </summary>
	/// <param name="nIsRight"></param>
	public void UpdatePosition(bool nIsRight)
	{
		Vector3 localpos = transform.localPosition;
		// Both sizes come from the first child's sprite, which SetBGSize may have resized already.
		float nTipWidth = transform.GetChild(0).GetComponent<UISprite>().width;
		float nTipHeigt = transform.GetChild(0).GetComponent<UISprite>().height;
		if (nIsRight)
		{
			// Moves the tip half its width to the right or left of its current position.
			localpos.x += nTipWidth / 2;
		}
		else
		{
			localpos.x -= nTipWidth / 2;
		}
		//获取最上方设置的UICamera的高度
		UIRoot tmpUIRoot = UIRoot.list[0];
		if (tmpUIRoot == null)
			LogModule.ErrorLog("UIRoot is null !");
		// Half the root's manual height is the distance from the centre to the bottom edge.
		float nRootHeight = tmpUIRoot.manualHeight / 2;
		// Keeps y at least the tip height above the bottom. For example, with manualHeight 720 and
		// height 167, y = -250 gives 110 < 167, so y becomes -193.
		if (localpos.y + nRootHeight < nTipHeigt)
		{
			localpos.y = nTipHeigt - nRootHeight;
		}
		transform.localPosition = localpos;

	}

	/// <summary>
	/// 聊天按钮点击事件
	/// </summary>
	/// <param name="go"></param>
	public void OnClickChatBtn(GameObject go)
	{
		// Sends a message to the stored member and then closes the tip.
		GameManager.gameManager.FriendManager.SendMessage(mCurMemberData.CharGuid);
		UIManager.CloseUI(UIInfo.GuildGroupMemTip);
	}

	public void OpenFriendUI_DoSendMessageTroubleOperation(bool bSync, object[] vParam)
	{
		// Its (bool, object[]) signature fits a callback that is called after something opens. It
		// forwards the stored member's guid through an event.
		CEventManager.Instance.FireEvent<long>(EEventType.Event_DoSendMessageTroubleOperation, mCurMemberData.CharGuid);
	}


	/// <summary>
	/// 添加好友
	/// </summary>
	/// <param name="go"></param>
	public void OnClickAddFriendBtn(GameObject go)
	{
		long NewFriendGuid = mCurMemberData.CharGuid;
		//在黑名单里面
		if (GameManager.gameManager.FriendManager.IsBlackList(NewFriendGuid))
		{
			MessageTipManager.ShowTips((int)Tip.TipFriendIsBlack);
			return;
		}
		
		// The true flag is passed through to PreAddOrDelFriend along with the member's name, sect,
		// level, guid and sex.
		GameManager.gameManager.FriendManager.PreAddOrDelFriend(mCurMemberData.CharName,
		mCurMemberData.MenPai, mCurMemberData.CharLevel, mCurMemberData.CharGuid, true, mCurMemberData.Sex);	

		UIManager.CloseUI(UIInfo.GuildGroupMemTip);
	}

	/// <summary>
	/// 任命组长
	/// </summary>
	/// <param name="go"></param>
	public void OnClickAppointZuzhangBtn(GameObject go)
	{
	}

	/// <summary>
	/// 取消组长
	/// </summary>
	/// <param name="go"></param>
	public void OnClickDeleteZuzhangBtn(GameObject go)
	{
	}

	/// <summary>
	/// 邀请按钮
	/// </summary>
	/// <param name="go"></param>
	public void OnClickInviteBtn(GameObject go)
	{
    }

}
