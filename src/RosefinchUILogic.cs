/*
 * Shows a ranking screen with a scrolling rank list, the player's own rank row, a team member grid
 * and a countdown to the activity's end time. Awake builds the countdown timer and the
 * wrap-content helper, loads the display strings, asks RankManager for the rank list and registers
 * for the rank-list and team-info events. A rank-list event removes the player's own entry, which
 * always sits last in the list, fills the "my rank" row from it and refreshes the scroll view to
 * at most the table's ShowNum rows. Each visible row is a RosefinchItem filled by its zero-based
 * index, and a row's click sends a team info request; the team-info event rebuilds the grid of
 * TeamMemberItem rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class RosefinchItem : ComponentBase
{
	public UILabel m_RankNum;

	public UISprite m_RankBgIcon;

	public UILabel m_RankName;

	public UILabel m_RankTime;

	public UILabel m_OtherLabel;

	public UIItemCtrl m_GiftItem;

	public GameObject m_GiftBtn;

	public GameObject m_Select;

	public GameObject m_BgIcon1;

	public GameObject m_BgIcon2;

	/// <summary>
	/// The rank entry shown by this row; InitItem must set it before either click handler runs.
	/// </summary>
	private WELTATRORankUnit m_Data;

	/// <summary>
	/// Holds -1 when the row has no gift, which hides the gift button.
	/// </summary>
	private int m_ItemId;

	private string[] m_professionIcons = new string[4] { "Create-role_icon_occupation_10_on", "Create-role_icon_occupation_20_on", "Create-role_icon_occupation_30_on", "Create-role_icon_occupation_40_on" };

	private string[] m_NumIcons = new string[3] { "paiming_01", "paiming_02", "paiming_03" };

	public override void Awake()
	{
		// These lookups and the attribute-list indexes depend on the prefab's child names and its
		// element order.
		m_GiftBtn = transform.Find("GiftBtn").gameObject;
		m_BgIcon1 = transform.Find("BgIcon1").gameObject;
		m_BgIcon2 = transform.Find("BgIcon2").gameObject;
		AttributeList attrList = GetAttrList();
		m_RankNum = attrList.m_lstGameObj[0].GetComponent<UILabel>();
		m_RankBgIcon = attrList.m_lstGameObj[1].GetComponent<UISprite>();
		m_RankName = attrList.m_lstGameObj[2].GetComponent<UILabel>();
		m_RankTime = attrList.m_lstGameObj[3].GetComponent<UILabel>();
		m_OtherLabel = attrList.m_lstGameObj[4].GetComponent<UILabel>();
		m_GiftItem = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[5], true, null);
		attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(ItemBtnOnClick));
		attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(GiftBtnOnClick, attrList.m_lstUIButton[0].gameObject));
	}

	/// <summary>
	/// nIndex is zero-based, so nIndex + 1 is the rank shown and the bonus row that is read.
	/// </summary>
	public void InitItem(WELTATRORankUnit vData, int nIndex)
	{
		m_Data = vData;
		Tab_RankBonus dataById = DataInstance<Tab_RankBonus>.Instance.GetDataById(nIndex + 1);
		if (dataById != null)
		{
			m_ItemId = dataById.RankList[17];
			// If the id is not -1 but has no common item row, the button still shows but the item
			// icon is left as it was.
			if (m_ItemId == -1)
			{
				m_GiftBtn.gameObject.SetActive(value: false);
			}
			else
			{
				m_GiftBtn.gameObject.SetActive(value: true);
				if (DataInstance<Tab_CommonItem>.Instance.GetDataById(m_ItemId) != null)
				{
					CItem cItem = new CItem();
					cItem.ItemId = m_ItemId;
					m_GiftItem.ChangeItem(cItem);
				}
			}
		}
		// The top three ranks use a rank sprite instead of the number label; for example nIndex 2
		// shows m_NumIcons[2], and nIndex 3 shows the label with "4".
		if (nIndex + 1 <= 3)
		{
			m_RankNum.gameObject.SetActive(value: false);
			m_RankBgIcon.gameObject.SetActive(value: true);
			m_RankBgIcon.spriteName = m_NumIcons[nIndex];
		}
		else
		{
			m_RankNum.gameObject.SetActive(value: true);
			m_RankBgIcon.gameObject.SetActive(value: false);
		}
		// Even and odd rows swap between the two backgrounds; the activeSelf checks skip SetActive
		// calls when a reused row is already in the right state.
		if (nIndex % 2 == 0)
		{
			if (!m_BgIcon1.activeSelf)
			{
				m_BgIcon1.SetActive(value: true);
			}
			if (m_BgIcon2.activeSelf)
			{
				m_BgIcon2.SetActive(value: false);
			}
		}
		else
		{
			if (m_BgIcon1.activeSelf)
			{
				m_BgIcon1.SetActive(value: false);
			}
			if (!m_BgIcon2.activeSelf)
			{
				m_BgIcon2.SetActive(value: true);
			}
		}
		m_RankNum.text = (nIndex + 1).ToString();
		m_RankName.text = StrDictionary.GetClientDictionaryString(2003138, m_Data.StrParam1);
		// IntParam2 packs hours and minutes as hours*100 + minutes, sign dropped; for example 905
		// gives 9, then Utils.Hour, then "05", then Utils.Minute.
		int time = Math.Abs(m_Data.IntParam2);
		int minute = time % 100;
		// The pooled builder is recycled only after ToString has copied its text.
		StringBuilder stringBuilder = MyStrBuilder.Get();
		stringBuilder.Append(time / 100);
		stringBuilder.Append(Utils.Hour);
		if (minute < 10)
		{
			stringBuilder.Append("0");
		}
		stringBuilder.Append(minute);
		stringBuilder.Append(Utils.Minute);
		string text = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		m_RankTime.text = text;
		m_OtherLabel.text = m_Data.IntParam1.ToString();
	}

	public void GiftBtnOnClick(GameObject go)
	{
		CItem item = new CItem
		{
			ItemId = m_ItemId,
			ItemGuid = -1L
		};
		Vector3 localPosition = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
		localPosition.x -= go.GetComponent<UISprite>().width / 2;
		localPosition.y += go.GetComponent<UISprite>().height / 2;
	}

	public void ItemBtnOnClick()
	{
		// Convert.ToInt32 throws an OverflowException if the Guid lies outside the int range.
		NetworkSystem.Instance.SendMessage(new CG_ZhuQueTeamInfo
		{
			TeamId = Convert.ToInt32(m_Data.Guid)
		});
	}
}
public class RosefinchUILogic : ComponentBase
{
	/// <summary>
	/// The same list object that the event passed in, so the removal of the player's own entry in
	/// CheckMySelf also applies here.
	/// </summary>
	private List<WELTATRORankUnit> m_RankList = new List<WELTATRORankUnit>();

	public UIScrollView m_RankScrollView;

	public UICustomWrapContent m_RankWarpContent;

	public GameObject m_RosefinchItemObj;

	public UILabel m_MyRankNum;

	public UILabel m_MyRankName;

	public UILabel m_MyRankTime;

	public UILabel m_OtherLabel;

	private UIWrapContentHelper m_RankWrapContentHelp;

	public UIScrollView m_TeamScrollView;

	public UIGrid m_TeamGrid;

	public GameObject m_TeamMemberObj;

	public GameObject m_Warn;

	/// <summary>
	/// Holds row objects for the team grid; it is created once in Awake.
	/// </summary>
	private GameObject itemRoot01;

	public UILabel m_GuYun;

	public UILabel m_TimeLimit;

	/// <summary>
	/// Seconds left until the activity's end time today; GetRemainTime sets it once and CountDown
	/// lowers it by one per call.
	/// </summary>
	private long m_FixedTime;

	private int m_TimerID;

	private string BangWai;

	private string ZhanWu;

	private string DuiWu;

	private string Shi;

	private string Fen;

	private string Miao;

	public override void Awake()
	{
		if (itemRoot01 == null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(gameObject);
		}
		// The timer runs CountDown until the count reaches zero, then removes itself by m_TimerID.
		GetRemainTime();
		m_TimerID = CreateAndAddTimer(0f, 1f, -1, false, CountDown, null, null, null);
		m_RankWrapContentHelp = UIWrapContentHelper.Create(m_RankWarpContent);
		m_RankWrapContentHelp.OnRenderEvent = OnRenderWrapContentRank;
		BangWai = StrDictionary.GetClientDictionaryString(2003006);
		ZhanWu = StrDictionary.GetClientDictionaryString(2003007);
		DuiWu = StrDictionary.GetClientDictionaryString(2003008);
		Shi = StrDictionary.GetClientDictionaryString(2003009);
		Fen = StrDictionary.GetClientDictionaryString(2003010);
		Miao = StrDictionary.GetClientDictionaryString(2003011);
		// Awake calls Start and OnEnable itself, so the rank request goes out and the event
		// handlers are registered as soon as the object wakes.
		Start();
		OnEnable();
	}

	private void Start()
	{
		GameManager.gameManager.RankManager.GetRankList(DataInstance<Tab_ClientConfig>.Instance.GetDataById(0).Param, 0);
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<List<WELTATRORankUnit>>(EEventType.Event_UpdateZhuQueRankList, UpdateZhuQueRankList);
		CEventManager.Instance.RegisterEvent<long, List<TeamMemberInfo>>(EEventType.Event_UpdateZhuQueTeamInfo, UpdateZhuQueTeamInfo);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<List<WELTATRORankUnit>>(EEventType.Event_UpdateZhuQueRankList, UpdateZhuQueRankList);
		CEventManager.Instance.UnRegisterEvent<long, List<TeamMemberInfo>>(EEventType.Event_UpdateZhuQueTeamInfo, UpdateZhuQueTeamInfo);
	}

	private void OnRenderWrapContentRank(GameObject vObj, int nIndex)
	{
		// Rows can be drawn before any list arrives, so an empty list leaves pooled rows
		// unchanged.
		if (m_RankList != null && m_RankList.Count != 0)
		{
			CheckAndAddComp<RosefinchItem>(vObj, true, null).InitItem(m_RankList[nIndex], nIndex);
		}
	}

	public void UpdateZhuQueRankList(List<WELTATRORankUnit> vList)
	{
		// The scroll is reset before the new list is stored, so the view does not keep its place
		// from an older list.
		m_RankWrapContentHelp.ResetScroll();
		m_RankList = vList;
		Tab_RankBase dataById = DataInstance<Tab_RankBase>.Instance.GetDataById(17);
		if (vList == null || vList.Count == 0)
		{
			m_RankWrapContentHelp.Refresh(0);
			return;
		}
		// Runs before the count is read, so the player's own entry is removed from the count; for
		// example 51 entries with ShowNum 50 leaves 50 rows and Refresh(50).
		CheckMySelf(vList);
		if (m_RankList.Count < dataById.ShowNum)
		{
			m_RankWrapContentHelp.Refresh(vList.Count);
		}
		else
		{
			m_RankWrapContentHelp.Refresh(dataById.ShowNum);
		}
	}

	public void CheckMySelf(List<WELTATRORankUnit> vList)
	{
		// The server appends the player's own entry as the last element; a Guid of -1 means the
		// player has no entry.
		WELTATRORankUnit selfUnit = vList[vList.Count - 1];
		vList.RemoveAt(vList.Count - 1);
		if (selfUnit.Guid == -1)
		{
			m_MyRankNum.text = BangWai;
			m_MyRankName.text = ZhanWu;
			m_MyRankTime.text = ZhanWu;
			m_OtherLabel.text = ZhanWu;
			return;
		}
		int rank = 0;
		// The loop has no break, so if the Guid appears more than once the last match gives the
		// rank; rank 0 means the player is not among the listed entries.
		for (int i = 0; i < vList.Count; i++)
		{
			if (vList[i].Guid == selfUnit.Guid)
			{
				rank = i + 1;
			}
		}
		if (rank == 0)
		{
			m_MyRankNum.text = BangWai;
			m_MyRankName.text = ZhanWu;
			m_MyRankTime.text = ZhanWu;
			m_OtherLabel.text = ZhanWu;
			return;
		}
		// An entry with IntParam1 at zero or below is shown like an unranked one.
		if (selfUnit.IntParam1 > 0)
		{
			m_MyRankNum.text = rank.ToString();
			m_MyRankName.text = selfUnit.StrParam1 + DuiWu;
			int time = Math.Abs(selfUnit.IntParam2);
			int minute = time % 100;
			StringBuilder stringBuilder = MyStrBuilder.Get();
			stringBuilder.Append(time / 100);
			stringBuilder.Append(Shi);
			if (minute < 10)
			{
				stringBuilder.Append("0");
			}
			stringBuilder.Append(minute);
			stringBuilder.Append(Fen);
			string text = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			m_MyRankTime.text = text;
			m_OtherLabel.text = selfUnit.IntParam1.ToString();
		}
		else
		{
			m_MyRankNum.text = BangWai;
			m_MyRankName.text = ZhanWu;
			m_MyRankTime.text = ZhanWu;
			m_OtherLabel.text = ZhanWu;
		}
	}

	public void UpdateZhuQueTeamInfo(long lLeaderGuid, List<TeamMemberInfo> vDataList)
	{
		// Hides the rows from the last update first, so a shorter member list leaves no old rows
		// visible.
		NGUITools.HideChildren(m_TeamGrid, itemRoot01, 0);
		if (vDataList != null && vDataList.Count > 0)
		{
			for (int i = 0; i < vDataList.Count; i++)
			{
				// One row object per member, each filled as a TeamMemberItem that marks the leader
				// by comparing Guids.
				GameObject child = NGUITools.GetChild(m_TeamGrid.gameObject, itemRoot01, m_TeamMemberObj);
				CheckAndAddComp<TeamMemberItem>(child, true, null).InitItem(vDataList[i], lLeaderGuid);
			}
			m_Warn.SetActive(value: false);
		}
		else
		{
			m_Warn.SetActive(value: true);
		}
		// The grid is repositioned and the scroll reset after all rows are filled, so the new rows
		// are laid out from the top.
		m_TeamGrid.RepositionNow = true;
		m_TeamScrollView.ResetPosition();
	}

	private void GetRemainTime()
	{
		long curServerTime = ServerTimeHelper.CurServerTime;
		// Treats CurServerTime as milliseconds counted from 0001-01-01 UTC.
		DateTime value = new DateTime(1, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		DateTime now = value.AddMilliseconds(curServerTime);
		Tab_ActivityBase dataById = DataInstance<Tab_ActivityBase>.Instance.GetDataById(10);
		if (dataById != null)
		{
			// Keeps the last four digits as HHMM; for example 2130 becomes 21:30 today.
			int endTime = dataById.EndTimeList[0] % 10000;
			DateTime endDateTime = new DateTime(now.Year, now.Month, now.Day, endTime / 100, endTime % 100, 0);
			// One second is 10,000,000 ticks; if the end time has passed the result is negative,
			// and CountDown stops on its first call.
			m_FixedTime = (endDateTime.Ticks - now.Ticks) / 10000000;
		}
	}

	private void CountDown(object o)
	{
		// Decrements before formatting; for example 3725 becomes 3724 and shows 1 Shi, 2 Fen, 4
		// Miao, since hour and minute parts appear only when above zero and seconds always appear.
		m_FixedTime--;
		if (m_FixedTime <= 0)
		{
			m_TimeLimit.text = "0" + Miao;
			RemoveTimer(m_TimerID);
			return;
		}
		string text = "";
		if (m_FixedTime / 60 / 60 > 0)
		{
			text = text + m_FixedTime / 60 / 60 + Shi;
		}
		if (m_FixedTime / 60 % 60 > 0)
		{
			text = text + m_FixedTime / 60 % 60 + Fen;
		}
		text = text + m_FixedTime % 60 + Miao;
		m_TimeLimit.text = text;
	}

	public void CloseUIBtnOnClick()
	{
		UIManager.CloseUI(EUIID.UI_Fairyace_Zhuque, true, false, null);
	}

	public void GoBtnOnClick()
	{
		// Client config row 2 gives the activity id, and its target NPC scene and position become
		// a teleport auto-search point.
		int param = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2).Param;
		Tab_ActivityBase dataById = DataInstance<Tab_ActivityBase>.Instance.GetDataById(param);
		AutoSearchPoint mc_point = new AutoSearchPoint(dataById.TargetNpcSceneID, dataById.TargetNpcPosX, dataById.TargetNpcPosZ, -1);
		mc_point.ChangeSenceType = EChangeSceneType.TELEPORT;
		// The NPC data id goes along as the callback argument, so OnSelectNPC can find the NPC
		// once the path is finished.
		GameManager.gameManager.AutoSearch.BuildPath(mc_point, true, true, 2f, OnSelectNPC, new object[] { dataById.TargetNpcDataID });
		UIManager.CloseUI(EUIID.UI_Fairyace_Zhuque, true, false, null);
	}

	private void OnSelectNPC(object[] vParams)
	{
		int vCtrlID = (int)vParams[0];
		// Does nothing if no character with that role base id is found in the scene.
		Obj_Character target = Singleton<ObjManager>.Instance.FindObjCharacterInSceneByRoleBaseId(vCtrlID, true);
		if (target != null)
		{
			Singleton<ObjManager>.Instance.MainPlayer.OnSelectTarget(target, true);
		}
	}

	public void HelpBtnOnClick()
	{
		HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(3345), StrDictionary.GetClientDictionaryString(3344), NGUIText.Alignment.Left, 0);
	}
}
public class TeamMemberItem : ComponentBase
{
	public UISprite m_MenPaiIcon;

	public UILabel m_MemberName;

	public UILabel m_MemberLevel;

	public GameObject m_Leader;

	public GameObject m_Select;

	private string[] m_professionIcons = new string[4] { "Create-role_icon_occupation_10_on", "Create-role_icon_occupation_20_on", "Create-role_icon_occupation_30_on", "Create-role_icon_occupation_40_on" };

	/// <summary>
	/// MenPai / 10 - 1 picks the icon, so MenPai must be in the range 10 to 49; for example 20
	/// gives index 1.
	/// </summary>
	public void InitItem(TeamMemberInfo vData, long lLeaderGuid)
	{
		m_MenPaiIcon.spriteName = m_professionIcons[vData.MenPai / 10 - 1];
		m_MemberName.text = vData.UserName;
		m_MemberLevel.text = vData.Level + Utils.Ji;
		if (vData.UserGuid == lLeaderGuid)
		{
			m_Leader.SetActive(value: true);
		}
		else
		{
			m_Leader.SetActive(value: false);
		}
	}
}
