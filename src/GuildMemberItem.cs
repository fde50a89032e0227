/*
 * Fills one row of a guild member list from a WELTATROGuildMember record and reports clicks on
 * that row. Awake runs InitInspector, which binds the row's widgets by index from an AttributeList
 * and wires the row button, so SetGuildListItem works only after that binding. Every label gets a
 * color tag prefix chosen by the member's online state, and the last-login label becomes a
 * relative minutes, hours or days text. The click handler takes the member id from the
 * GameObject's name and an index from an "Idx" child label, so both must hold numeric text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;

public class GuildMemberItem : ComponentBase
{
	/// <summary>
	/// Color tags prefixed onto label text; GetOnlineColor picks normalColor for online members and
	/// unOnlineColor for offline ones.
	/// </summary>
	private string normalColor = "[FBFFFF]";
	private string unOnlineColor = "[818181]";

	private GrayUISprite m_Paragon;
	private UISprite m_MenPaiIcon;
	private UISprite m_RealmIcon;
	private UILabel m_NameLabel;
	private UILabel m_VipLabel;
	private UILabel m_Level;
	private UILabel m_MenPai;
	private UILabel m_Position;
	private UILabel m_CurWeekContribution;
	private UILabel m_CurHaveContribution;
	private UILabel m_HistoryContribution;
	private UILabel m_JoinTime;
	private UILabel m_LastTime;
	private UILabel m_CurMonthDonate;
	private UILabel m_CurMonthGet;
	private UILabel m_HistoryDonate;
	private UILabel m_Realm;
	private GameObject m_DefaultBg;


	// Use this for initialization
	private void InitInspector()
	{
		// Binding depends on the order of entries in the AttributeList lists, so reordering them
		// there shifts every assignment below; the first GameObject entry must carry a
		// GrayUISprite.
		var attrList = transform.GetComponent<AttributeList>();

		List<GameObject> lstGameObject = attrList.m_lstGameObj;
		List<UILabel>    lstLabel      = attrList.m_lstLabel;
		List<UISprite>   lstSprite     = attrList.m_lstSprite;
		List<UITexture> lstTexture    = attrList.m_lstTexture;
		List<UIButton>   lstUIButton   = attrList.m_lstUIButton;

		m_Paragon  = lstGameObject[0].GetComponent<GrayUISprite>();
		m_DefaultBg = lstGameObject[1];
		m_MenPaiIcon = lstSprite[0];
		m_RealmIcon = lstSprite[1];
		m_NameLabel = lstLabel[0];
		m_VipLabel = lstLabel[1];
		m_Level = lstLabel[2];
		m_MenPai = lstLabel[3];
		m_Position = lstLabel[4];
		m_CurWeekContribution = lstLabel[5];
		m_CurHaveContribution = lstLabel[6];
		m_HistoryContribution = lstLabel[7];
		m_JoinTime = lstLabel[8];
		m_LastTime = lstLabel[9];
		m_CurMonthDonate = lstLabel[10];
		m_CurMonthGet = lstLabel[11];
		m_HistoryDonate = lstLabel[12];
		m_Realm = lstLabel[13];

		// The row's only button hook-up; clicks go to GuildMemberItemBtnOnClick.
		lstUIButton[0].onClick.Add(new EventDelegate(GuildMemberItemBtnOnClick));
	}

	private string GetOnlineColor(bool isOnline)
	{
		if (isOnline)
		{
			return normalColor;
		}
		else
		{
			return unOnlineColor;
		}
	}

	public override void Awake()
	{
		InitInspector();
	}

	public void SetGuildListItem(WELTATROGuildMember item)
	{
		m_MenPaiIcon.spriteName = GuildChooseTabUI.GetMenPaiIconName(item.MenPai, item.IsOnline);

		// The name uses its own color for online members, so it differs from the other labels of
		// that member, which use normalColor.
		string color = item.IsOnline ? "[FFEAC5]" : unOnlineColor;
		m_NameLabel.text = color + item.CharName;

		// A VIP level of 0 or less clears the label; level 5 gives "V5".
		if (item.VipLevel > 0)
		{
			StringBuilder builder = MyStrBuilder.Get();
			builder.Append("V");
			builder.Append(item.VipLevel);

			string ss = builder.ToString();
			MyStrBuilder.Recycle(builder);

			m_VipLabel.text = ss;
		}
		else
		{
			m_VipLabel.text = string.Empty;
		}

		color = GetOnlineColor(item.IsOnline);

        // Pads the realm level to two digits for the sprite name: level 3 gives "JJ03", level 12
        // gives "JJ12".
        if (item.RealmBigLevel < 10)
        {
	        StringBuilder builder = MyStrBuilder.Get();
	        builder.Append("JJ0");
	        builder.Append(item.RealmBigLevel);

	        string antistop = builder.ToString();
	        MyStrBuilder.Recycle(builder);
	        m_RealmIcon.spriteName = antistop;
        }
        else
        {
	       StringBuilder builder = MyStrBuilder.Get();
	        builder.Append("JJ");
	        builder.Append(item.RealmBigLevel);

	        string antistop = builder.ToString();
	        MyStrBuilder.Recycle(builder);
	        m_RealmIcon.spriteName = antistop;
        }

		m_Level.text = color + Utils.GetLvlString(item.CharLevel, true);

		// The paragon icon is shown only above level 350, and is grayed for offline members.
		m_Paragon.transform.gameObject.SetActive(item.CharLevel > 350);

		if (item.IsOnline)
		{
			m_Paragon.ClearGray();
		}
		else
		{
			m_Paragon.SetGray();
		}
		
		// MenPai and ChangeJobLevel are summed to pick the school name.
		m_MenPai.text = color + GuildManager.GetMenPaiName(item.MenPai + item.ChangeJobLevel);
		m_Position.text = color + GetPositionName(item.GuildPosition, item.GroupId);
		m_CurHaveContribution.text = color + item.CurContribute.ToString();
		m_CurWeekContribution.text = color + item.ThisWeekContribute.ToString();
		m_HistoryContribution.text = color + item.TotalContribute.ToString();
		m_CurMonthDonate.text = color + item.NowDonationNum.ToString();
		m_CurMonthGet.text = color + item.NowRequestNum.ToString();
		m_HistoryDonate.text = color + item.AllDonationNum.ToString();

		// JoinTime and LastLoginTime are read as DateTime ticks.
		DateTime oJoinTime = new DateTime(item.JoinTime);
		m_JoinTime.text = color + oJoinTime.ToString("yyyy-MM-dd");

		// Online members get a fixed dictionary string, and a LastLoginTime of 0 gets another.
		// Otherwise the time since last login is shown in the largest whole unit, truncated by the
		// int cast: 90 minutes has TotalHours 1.5, so it shows "1" with the hours suffix; 30 hours
		// shows "1" with the days suffix.
		if (item.IsOnline)
		{
			m_LastTime.text = color + StrDictionary.GetClientDictionaryString(1663139);
		}
		else
			if (item.LastLoginTime == 0)
			{
				m_LastTime.text = color + StrDictionary.GetClientDictionaryString(1663140);
		}
		else
			{
				// Elapsed time is measured against server time, not the local clock.
				TimeSpan oTimeSpan = ServerTimeHelper.GetCurDateTime() - new DateTime(item.LastLoginTime);
				if (oTimeSpan.TotalHours < 1)
				{
					m_LastTime.text = color + ((int)oTimeSpan.TotalMinutes).ToString() + StrDictionary.GetClientDictionaryString(1663141);
				}
				else
					if (oTimeSpan.TotalDays < 1)
					{
						m_LastTime.text = color + ((int)oTimeSpan.TotalHours).ToString() + StrDictionary.GetClientDictionaryString(1663142);
					}
				else
					{
						m_LastTime.text = color + ((int)oTimeSpan.TotalDays).ToString() + StrDictionary.GetClientDictionaryString(1663143);
					}
		}
	}

	/// <summary>
	/// Returns null and logs an error when the position has no Tab_GuildPermission row. For
	/// GroupAssistant and GroupMember, the group id, wrapped in two dictionary strings, is put in
	/// front of the name.
	/// </summary>
	private string GetPositionName(int position, int groupId)
	{
		string positionName = null;
		Tab_GuildPermission guildPermission = DataInstance<Tab_GuildPermission>.Instance.GetDataById(position);
		if (guildPermission == null)
		{
			LogModule.ErrorLog("未找到，職位是否正確");
		}
		else
		{
			positionName = guildPermission.Name;

			//副幫主和幫衆需要添加組名
			if (position == (int)EGuildPositionType.GroupAssistant || position == (int)EGuildPositionType.GroupMember)
			{
				positionName = StrDictionary.GetClientDictionaryString(1663089) + groupId + StrDictionary.GetClientDictionaryString(1663090) + positionName;
			}
		}

		return positionName;
	}

	/// <summary>
	/// Returns the Tab_AdvancedBase name for the big level, or null after logging an error when no
	/// row exists.
	/// </summary>
	private string GetRealmName(int bigLevel, int smallLevel)
	{
		string realmName = null;
		Tab_AdvancedBase tabData = RealmData.GetAdvancedDataByLevel((eBigLevel)bigLevel);
		if(tabData != null)
		{
			realmName = tabData.Name;
		}
		else
		{
			LogModule.ErrorLog("未能成功獲取境界名字");
		}

		return realmName;
	}

	/// <summary>
	/// Shows or hides the row's default background object.
	/// </summary>
	public void SetBgState(bool b)
	{
		m_DefaultBg.SetActive(b);
	}

	public void GuildMemberItemBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

		// Both parses throw if the row's name or the "Idx" label text is not numeric.
		long charID = long.Parse(gameObject.name);
		int index = int.Parse(transform.Find("Idx").GetComponent<UILabel>().text);

		// Marks this row as selected by activating its SelectIcon child.
		gameObject.transform.Find("SelectIcon").gameObject.SetActive(true);
		WELTATROGuildMember guildmem = GameManager.gameManager.GuildManager.GetGuildMemberData(charID);

        // The member data is looked up before UI 105 opens. The click event carries it both from
        // the UI's callback and straight away, and the second event passes this row's GameObject
        // to listeners.
        UIManager.ShowUI(105, (bSync, vParams) =>
        {
		    CEventManager.Instance.FireEvent(EEventType.Event_OnClickGuildMemItem, guildmem);
        });
		
		CEventManager.Instance.FireEvent(EEventType.Event_OnClickGuildMemItem, guildmem);
		CEventManager.Instance.FireEvent(EEventType.Event_GuildMemberItemClickedGameobject, gameObject);
	}

	/// <summary>
	/// Fires the friend message update event with no payload.
	/// </summary>
	private void UpdateMessage()
	{
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateFriendMessage);
	}
}
