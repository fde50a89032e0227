/*
 * Displays one ranking row in one of three modes: two fill server entries and one fills user
 * entries. Each mode follows the same order. A null entry clears the four labels and returns.
 * Otherwise SetObjBgShow draws the rank badge and background, the mode fills the name, progress
 * and score labels, and m_labelList is repositioned. Finally GetRankAwardbj looks up the reward
 * row for the one-based rank, and SetAwardList renders it into a pooled grid.
 */
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;

public class RacingRankItemLogic : ComponentBase
{
	private UIScrollView m_Scroll_AwardList;
	private UIGrid m_Grid_AwardList;
	private GameObject m_CommonItem;
	private UIGrid m_labelList;
	private UILabel m_RankNumber;
	private UILabel m_Server;
	private UILabel m_Schedule;
	private UILabel m_Score;
	private UISprite m_RankBg;
	private UISprite m_RankIcon;
	private int m_BitNum;

	public override void Awake()
	{
		InitInspector();
	}

	public override void OnEnable()
	{
	}

	public override void OnDisable()
	{
	}

	private void InitInspector()
	{
		// Widgets are taken from the attribute lists by fixed index, so the prefab's list order
		// must match these slots.
		AttributeList attrList = GetAttrList();
		m_Scroll_AwardList = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
		m_Grid_AwardList = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
		m_CommonItem = attrList.m_lstGameObj[2];
		m_labelList = attrList.m_lstGameObj[3].GetComponent<UIGrid>();
		m_RankNumber = attrList.m_lstLabel[0];
		m_Server = attrList.m_lstLabel[1];
		m_Schedule = attrList.m_lstLabel[2];
		m_Score = attrList.m_lstLabel[3];
		m_RankBg = attrList.m_lstSprite[0];
		m_RankIcon = attrList.m_lstSprite[1];
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(18002);
	}

	/// <summary>
	/// rankIndex is zero-based. When isSelf is set, a top-three row shows its number instead of the
	/// medal icon and uses the plain background.
	/// </summary>
	public void SetRacingRankInfo(WELTATROStarCraftServerRankUnit weltaTroStarCraftServerRankUnit, int rankIndex, bool isSelf = false)
	{
		if (weltaTroStarCraftServerRankUnit == null)
		{
			ClearInfo();
			return;
		}
		SetObjBgShow(rankIndex, isSelf);
		m_Server.text = weltaTroStarCraftServerRankUnit.ServerName;
		if (!m_Schedule.gameObject.activeSelf)
		{
			m_Schedule.gameObject.SetActive(value: true);
		}
		if (!m_Score.gameObject.activeSelf)
		{
			m_Score.gameObject.SetActive(value: true);
		}
		// Once IsSuccessCenterCity holds, the score label shows a day/hour/minute/second split of
		// CenterSuccessTime. Otherwise it shows CenterCurScore next to the value from
		// GetCenterStarScore.
		if (GameManager.gameManager.XingYuRacingManager.IsSuccessCenterCity(weltaTroStarCraftServerRankUnit))
		{
			m_Schedule.text = StrDictionary.GetClientDictionaryString(1662948);
			// Dividing by 10,000 and then by 1,000 gives whole seconds, dropping any remainder.
			// For example, 900,000,000,000 becomes 90,000 seconds, which splits into 1 day, 1
			// hour, 0 minutes and 0 seconds.
			long totalSeconds = weltaTroStarCraftServerRankUnit.CenterSuccessTime / 10000 / 1000;
			long seconds = totalSeconds % 60;
			long minutes = totalSeconds / 60 % 60;
			long hours = totalSeconds / 60 / 60 % 24;
			long days = totalSeconds / 60 / 60 / 24;
			m_Score.text = StrDictionary.GetClientDictionaryString(16539, days, hours, minutes, seconds);
		}
		else
		{
			m_Schedule.text = StrDictionary.GetClientDictionaryString(1662949);
			int centerStarScore = GameManager.gameManager.XingYuRacingManager.GetCenterStarScore();
			m_Score.text = StrDictionary.GetClientDictionaryString(91023, weltaTroStarCraftServerRankUnit.CenterCurScore, centerStarScore);
		}
		m_labelList.Reposition();
		// The reward lookup uses the one-based rank, so rankIndex 0 matches bands that cover rank
		// 1.
		Tab_XingYuPaiHang rankAwardbj = GetRankAwardbj(RacingRankLogic.RankType.Racing, rankIndex + 1);
		SetAwardList(rankAwardbj);
	}

	public void SetXingTuRankInfo(WELTATROStarCraftServerRankUnit weltaTroStarCraftServerRankUnit, int rankIndex, bool isSelf = false)
	{
		if (weltaTroStarCraftServerRankUnit == null)
		{
			ClearInfo();
			return;
		}
		SetObjBgShow(rankIndex, isSelf);
		m_Server.text = weltaTroStarCraftServerRankUnit.ServerName;
		if (!m_Schedule.gameObject.activeSelf)
		{
			m_Schedule.gameObject.SetActive(value: true);
		}
		if (!m_Score.gameObject.activeSelf)
		{
			m_Score.gameObject.SetActive(value: true);
		}
		// Once CurTotalScore reaches MaxScore, the score label shows AllSuccessUseTime split the
		// same way as in SetRacingRankInfo. Below that, it shows the current score beside the
		// maximum.
		if (weltaTroStarCraftServerRankUnit.CurTotalScore >= weltaTroStarCraftServerRankUnit.MaxScore)
		{
			m_Schedule.text = StrDictionary.GetClientDictionaryString(1662965);
			long totalSeconds = weltaTroStarCraftServerRankUnit.AllSuccessUseTime / 10000 / 1000;
			long seconds = totalSeconds % 60;
			long minutes = totalSeconds / 60 % 60;
			long hours = totalSeconds / 60 / 60 % 24;
			long days = totalSeconds / 60 / 60 / 24;
			m_Score.text = StrDictionary.GetClientDictionaryString(16539, days, hours, minutes, seconds);
		}
		else
		{
			m_Schedule.text = StrDictionary.GetClientDictionaryString(1662965);
			m_Score.text = StrDictionary.GetClientDictionaryString(91023, weltaTroStarCraftServerRankUnit.CurTotalScore, weltaTroStarCraftServerRankUnit.MaxScore);
		}
		m_labelList.Reposition();
		Tab_XingYuPaiHang rankAwardbj = GetRankAwardbj(RacingRankLogic.RankType.XingTu, rankIndex + 1);
		SetAwardList(rankAwardbj);
	}

	public void SetScoreRankInfo(WELTATROStarCraftUserRankUnit weltaTroStarCraftUserRankUnit, int rankIndex, bool isSelf = false)
	{
		if (weltaTroStarCraftUserRankUnit == null)
		{
			ClearInfo();
			return;
		}
		SetObjBgShow(rankIndex, isSelf);
		m_Server.text = weltaTroStarCraftUserRankUnit.UserName;
		// User rows carry no progress text, so the schedule label is hidden and the score is
		// printed as a plain number.
		if (m_Schedule.gameObject.activeSelf)
		{
			m_Schedule.gameObject.SetActive(value: false);
		}
		if (!m_Score.gameObject.activeSelf)
		{
			m_Score.gameObject.SetActive(value: true);
		}
		m_Score.text = $"{weltaTroStarCraftUserRankUnit.Score}";
		m_labelList.Reposition();
		Tab_XingYuPaiHang rankAwardbj = GetRankAwardbj(RacingRankLogic.RankType.Score, rankIndex + 1);
		SetAwardList(rankAwardbj);
	}

	/// <summary>
	/// Only text is cleared here. The badge, background, label visibility and reward grid keep
	/// whatever the last successful call set.
	/// </summary>
	private void ClearInfo()
	{
		m_RankNumber.text = string.Empty;
		m_Server.text = string.Empty;
		m_Schedule.text = string.Empty;
		m_Score.text = string.Empty;
	}

	private void SetObjBgShow(int rankIndex, bool isSelf)
	{
		// The number is switched on and the icon off first, so rows outside the top three start
		// from the same state. The top-three branch then overrides both.
		if (!m_RankNumber.gameObject.activeSelf)
		{
			m_RankNumber.gameObject.SetActive(value: true);
		}
		if (m_RankIcon.gameObject.activeSelf)
		{
			m_RankIcon.gameObject.SetActive(value: false);
		}
		// A negative index shows dictionary entry 1669185. Indexes 0 to 2 show sprites
		// "paiming_01" to "paiming_03", or the number when isSelf is set. Higher indexes show
		// rankIndex + 1.
		if (rankIndex < 0)
		{
			m_RankNumber.text = StrDictionary.GetClientDictionaryString(1669185);
		}
		else if (rankIndex >= 0 && rankIndex < 3)
		{
			m_RankNumber.gameObject.SetActive(isSelf);
			m_RankNumber.text = (rankIndex + 1).ToString();
			m_RankIcon.gameObject.SetActive(!isSelf);
			StringBuilder stringBuilder = MyStrBuilder.Get();
			stringBuilder.Append("paiming_0");
			stringBuilder.Append(rankIndex + 1);
			string spriteName = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			m_RankIcon.spriteName = spriteName;
		}
		else
		{
			m_RankNumber.text = (rankIndex + 1).ToString();
		}
		// The own row and indexes 3 and above use "paihangdi00". Indexes 0 to 2 give "paihangdi01"
		// to "paihangdi03", and index -1 also gives "paihangdi00" because the suffix is rankIndex
		// + 1.
		if (isSelf || rankIndex >= 3)
		{
			m_RankBg.spriteName = "paihangdi00";
			return;
		}
		StringBuilder stringBuilder2 = MyStrBuilder.Get();
		stringBuilder2.Append("paihangdi0");
		stringBuilder2.Append(rankIndex + 1);
		string spriteName2 = stringBuilder2.ToString();
		MyStrBuilder.Recycle(stringBuilder2);
		m_RankBg.spriteName = spriteName2;
	}

	private void SetAwardList(Tab_XingYuPaiHang _XingYuPaiHang)
	{
		// A null row hides the whole scroll view, so ranks with no matching band show no award
		// area.
		if (_XingYuPaiHang == null)
		{
			if (m_Scroll_AwardList.gameObject.activeSelf)
			{
				m_Scroll_AwardList.gameObject.SetActive(value: false);
			}
			return;
		}
		if (!m_Scroll_AwardList.gameObject.activeSelf)
		{
			m_Scroll_AwardList.gameObject.SetActive(value: true);
		}
		int shownCount = 0;
		// Items with id -1 are skipped, and shownCount advances only for shown items, so they fill
		// child slots 0, 1, 2 and so on without gaps. ParamList is read at the same index i, so it
		// must be at least as long as RewardList.
		for (int i = 0; i < _XingYuPaiHang.RewardList.Count; i++)
		{
			if (_XingYuPaiHang.RewardList[i] == -1)
			{
				continue;
			}
			GameObject orCreateGo = UITool.GetOrCreateGo(shownCount, m_Grid_AwardList.transform, m_CommonItem);
			UIItemCtrl uIItemCtrl = CheckAndAddComp<UIItemCtrl>(orCreateGo);
			Games.Item.CItem cItem = uIItemCtrl.Item;
			if (cItem == null)
			{
				cItem = new Games.Item.CItem();
			}
			cItem.CleanUp();
			cItem.ItemId = _XingYuPaiHang.RewardList[i];
			cItem.ItemCount = _XingYuPaiHang.ParamList[i];
			uIItemCtrl.ChangeItem(cItem, m_BitNum);
			uIItemCtrl.SetBtnOnClickNoneBtn();
			shownCount++;
		}
		// Slots from shownCount onward are deactivated, so items left from a previous call with
		// more rewards disappear.
		UITool.SetChildActiveFalse(shownCount, m_Grid_AwardList.transform);
		m_Grid_AwardList.Reposition();
		m_Scroll_AwardList.ResetPosition();
	}

	/// <summary>
	/// Returns the first row, in table order, whose Group is the current group, whose Type is the
	/// rank type's integer value, and whose inclusive RankMin to RankMax band contains rankId. For
	/// example, rankId 5 matches a band of 4 to 10. If no row matches it returns null, and
	/// SetAwardList then hides the award area.
	/// </summary>
	private Tab_XingYuPaiHang GetRankAwardbj(RacingRankLogic.RankType rankType, int rankId)
	{
		int starCraftGroupID = GameManager.gameManager.XingYuRacingManager.GetStarCraftGroupID();
		List<Tab_XingYuPaiHang> listData = DataInstance<Tab_XingYuPaiHang>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			if (listData[i].Group == starCraftGroupID && listData[i].Type == (int)rankType && rankId >= listData[i].RankMin && rankId <= listData[i].RankMax)
			{
				return listData[i];
			}
		}
		return null;
	}
}
