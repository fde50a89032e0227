/*
 * Drives the ladder matching panel. It fills the player's own card (portrait, name, level, battle
 * statistics, rank and score bar), the remaining join count, and the opponent card when match data
 * arrives, and it switches between an idle and a searching layout. Awake binds widgets and buttons
 * from the attribute list, subscribes to four global events, then runs OnEnable and Start by hand.
 * OnDestroy removes the same four subscriptions. A match click sends a solo-match request and
 * starts a 50-second timer; a timeout event or that timer restores the idle layout, and a serial
 * counter lets only the newest timer act. Each time the alpha tween finishes, a sprite is switched
 * to the next of seven background names and both tweens replay.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class LadderMatchUILogic : ComponentBase
{
	/// <summary>
	/// Rank table ID at or above which the rank label shows the bare score instead of score/next
	/// threshold.
	/// </summary>
	private int MaxLevelTabID = 30;

	private UITexture m_MyTexture;

	private UILabel m_TotalCount;

	private UILabel m_WinRate;

	private UILabel m_WinCount;

	private UILabel m_MyServerName;

	private UILabel m_MyName;

	private UILabel m_MyLevel;

	private GameObject m_MyDianFenObj;

	private UILabel m_JoinCountLimit;

	private UITexture m_TargetTexture;

	private UILabel m_TargetServerName;

	private UILabel m_TargetName;

	private UILabel m_TargetLevel;

	private GameObject m_TargetDianFenObj;

	private UISprite m_RankBg;

	private UISprite m_RankBg2;

	private UISprite m_BarIcon;

	private UILabel m_RankName;

	private UILabel m_RankJiFen;

	private GameObject m_EffectRoot;

	private UISprite m_EffectTexture;

	private TweenPosition m_TweenPosition;

	private TweenAlpha m_TweenAlpha;

	private GameObject m_EffectRoot1;

	private GameObject m_EffectRoot2;

	private GameObject m_Effect1;

	private GameObject m_Effect2;

	private GameObject m_MatchBtn;

	private GameObject m_MatchingBtn;

	private GameObject m_MissionRedPoint;

	/// <summary>
	/// Position of the next name in m_TextureBgNames. OnTweenEnd reads it modulo 7, and both
	/// OnEnable and the seventh name reset it to 0.
	/// </summary>
	private int m_nTextureIndex = 0;

	private const string LADDER_TEXTURE_PATH = "Texture/Ladder/";

	private float m_FixedTime;

	/// <summary>
	/// Each AfterMatch run increments this. A waiting timer that finds a newer value does nothing,
	/// so an earlier click's timer cannot end a later search.
	/// </summary>
	private int m_MatchSerial = 0;

	/// <summary>
	/// Backpack item IDs searched by ChangeRenShouHuOnLadder. Once an RenItemID_2 item is picked it
	/// is kept, while an RenItemID_1 pick is replaced by any later match.
	/// </summary>
	private const int RenItemID_1 = 110010063;

	private const int RenItemID_2 = 110010073;

	/// <summary>
	/// Seven sprite names cycled by OnTweenEnd; index 6 is the last and wraps the cycle back to 0.
	/// </summary>
	private string[] m_TextureBgNames = new string[7] { "Ladder_Role_Bg_10", "Ladder_Role_Bg_21", "Ladder_Role_Bg_30", "Ladder_Role_Bg_31", "Ladder_Role_Bg_40", "Ladder_Role_Bg_41", "Ladder_Role_Bg_defend" };

	/// <summary>
	/// One letter is drawn at random from here for each displayed server name; it does not come
	/// from player data.
	/// </summary>
	private string[] serverArr = new string[8] { "A", "B", "C", "D", "E", "F", "G", "H" };

	private WELTATROLadderData LadderData => GameManager.gameManager.PlayerDataPool.LadderData;

	/// <summary>
	/// Binds widgets by fixed position in the game-object list (0–29) and the button list (1–4), so
	/// reordering the prefab's lists breaks these bindings. It also hooks OnTweenEnd to the alpha
	/// tween's finish, which keeps the background cycle running.
	/// </summary>
	private void InitInspector()
	{
		AttributeList attrList = GetAttrList();
		List<GameObject> lstGameObj = attrList.m_lstGameObj;
		m_MyTexture = lstGameObj[0].GetComponent<UITexture>();
		m_TotalCount = lstGameObj[1].GetComponent<UILabel>();
		m_WinRate = lstGameObj[2].GetComponent<UILabel>();
		m_WinCount = lstGameObj[3].GetComponent<UILabel>();
		m_MyServerName = lstGameObj[4].GetComponent<UILabel>();
		m_MyName = lstGameObj[5].GetComponent<UILabel>();
		m_MyLevel = lstGameObj[6].GetComponent<UILabel>();
		m_MyDianFenObj = lstGameObj[7];
		m_JoinCountLimit = lstGameObj[8].GetComponent<UILabel>();
		m_TargetTexture = lstGameObj[9].GetComponent<UITexture>();
		m_TargetServerName = lstGameObj[10].GetComponent<UILabel>();
		m_TargetName = lstGameObj[11].GetComponent<UILabel>();
		m_TargetLevel = lstGameObj[12].GetComponent<UILabel>();
		m_TargetDianFenObj = lstGameObj[13];
		m_RankBg = lstGameObj[14].GetComponent<UISprite>();
		m_RankBg2 = lstGameObj[15].GetComponent<UISprite>();
		m_BarIcon = lstGameObj[16].GetComponent<UISprite>();
		m_RankName = lstGameObj[17].GetComponent<UILabel>();
		m_RankJiFen = lstGameObj[18].GetComponent<UILabel>();
		m_EffectRoot = lstGameObj[19];
		m_EffectTexture = lstGameObj[20].GetComponent<UISprite>();
		m_TweenPosition = lstGameObj[21].GetComponent<TweenPosition>();
		m_TweenAlpha = lstGameObj[22].GetComponent<TweenAlpha>();
		m_TweenAlpha.onFinished.Add(new EventDelegate(OnTweenEnd));
		m_EffectRoot1 = lstGameObj[23];
		m_EffectRoot2 = lstGameObj[24];
		m_Effect1 = lstGameObj[25];
		m_Effect2 = lstGameObj[26];
		m_MatchBtn = lstGameObj[27];
		m_MatchingBtn = lstGameObj[28];
		m_MissionRedPoint = lstGameObj[29];
		List<UIButton> lstUIButton = attrList.m_lstUIButton;
		UIEventListener.Get(lstUIButton[1].gameObject).onClick = MissionBtnOnClick;
		UIEventListener.Get(lstUIButton[2].gameObject).onClick = RankBtnOnClcik;
		UIEventListener.Get(lstUIButton[3].gameObject).onClick = MatchBtnOnClick;
		UIEventListener.Get(lstUIButton[4].gameObject).onClick = BuyCountBtnOnClick;
	}

	/// <summary>
	/// Widgets are bound first because every later step touches them; then the event handlers are
	/// registered, OnEnable resets the effects, and Start fills the panel.
	/// </summary>
	public override void Awake()
	{
		InitInspector();
		HandlerOnEnable();
		OnEnable();
		Start();
	}

	private void Start()
	{
		// Instantiates the two VS effect prefabs under their roots. The roots stay hidden until
		// ShowVSEffect activates them.
		NGUITools.AddChild(m_EffectRoot1, m_Effect1, false);
		NGUITools.AddChild(m_EffectRoot2, m_Effect2, false);
		InitMatchPanel();
		UpdateLadderRedPoint();
	}

	/// <summary>
	/// OnDestroy removes exactly these four handlers, so any handler added here needs a matching
	/// removal there.
	/// </summary>
	private void HandlerOnEnable()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateLadderTargetInfo, UpdateLadderTargetInfo);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, InitCount);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateLadderRedPoint, UpdateLadderRedPoint);
		CEventManager.Instance.RegisterEvent(EEventType.Event_LadderMatchTimeOut, LadderMatchTimeOut);
	}

	/// <summary>
	/// Hides both VS roots. During ladder activity time they reappear 0.2 s later through
	/// ShowVSEffect; otherwise they stay hidden.
	/// </summary>
	public override void OnEnable()
	{
		m_nTextureIndex = 0;
		m_EffectRoot1.SetActive(value: false);
		m_EffectRoot2.SetActive(value: false);
		if (ActivityUtils.IsLadderActivityTime())
		{
			AddAndProcessCoroutine(ShowVSEffect());
		}
	}

	public override void OnDestroy()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateLadderTargetInfo, UpdateLadderTargetInfo);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, InitCount);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateLadderRedPoint, UpdateLadderRedPoint);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_LadderMatchTimeOut, LadderMatchTimeOut);
	}

	private IEnumerator ShowVSEffect()
	{
		yield return new WaitForSeconds(0.2f);
		m_EffectRoot1.SetActive(value: true);
		m_EffectRoot2.SetActive(value: true);
	}

	public void UpdateLadderRedPoint()
	{
		bool active = GameManager.gameManager.UpAndRedPointManager.CheckLadderMissionRedPoint();
		m_MissionRedPoint.SetActive(active);
	}

	/// <summary>
	/// Picks the layout from the global IsLadderMatch flag, so reopening the panel mid-search shows
	/// the searching button and effect instead of the opponent portrait.
	/// </summary>
	private void InitMatchPanel()
	{
		InitMyInfo();
		InitCount();
		if (GameManager.gameManager.IsLadderMatch)
		{
			m_TargetTexture.gameObject.SetActive(value: false);
			m_EffectRoot.SetActive(value: true);
			m_MatchBtn.SetActive(value: false);
			m_MatchingBtn.SetActive(value: true);
		}
		else
		{
			m_TargetTexture.gameObject.SetActive(value: true);
			m_EffectRoot.SetActive(value: false);
			m_MatchBtn.SetActive(value: true);
			m_MatchingBtn.SetActive(value: false);
		}
	}

	/// <summary>
	/// Restores the idle layout, with the same widget states as InitMatchPanel's idle branch. It
	/// runs on the timeout event and from AfterMatch after 50 s.
	/// </summary>
	private void LadderMatchTimeOut()
	{
		m_TargetTexture.gameObject.SetActive(value: true);
		m_EffectRoot.SetActive(value: false);
		m_MatchBtn.SetActive(value: true);
		m_MatchingBtn.SetActive(value: false);
	}

	private void InitMyInfo()
	{
		_ = GameManager.gameManager.PlayerDataPool.ChangeJobId / 10;
		Games.LogicObj.Obj_MainPlayer mainPlayer = Singleton<ObjManager>.GetInstance().MainPlayer;
		if (mainPlayer != null)
		{
			// Drops the last digit of MenPai and adds 1 for sex 2. For example, MenPai 37 with sex
			// 2 gives 30 + 1 = 31 and loads zhuanzhi_31.
			int portraitId = mainPlayer.MenPai / 10 * 10;
			if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 2)
			{
				portraitId++;
			}
			GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/ZhuanZhi/zhuanzhi_" + portraitId, m_MyTexture));
			m_MyName.text = mainPlayer.BaseAttr.RoleName;
		}
		// The server letter is drawn again on every refresh.
		int serverIndex = RandomHelper.Instance.Range(0, serverArr.Length);
		string serverLetter = serverArr[serverIndex];
		m_MyServerName.text = StrDictionary.GetClientDictionaryString(71308, serverLetter);
		// Levels above 350 show only the excess, without the Lv. prefix, and with the DianFen
		// marker turned on. For example, level 362 shows 12.
		if (350 < GameManager.gameManager.PlayerDataPool.AttrData.Level)
		{
			m_MyLevel.text = (GameManager.gameManager.PlayerDataPool.AttrData.Level - 350).ToString() ?? "";
			m_MyDianFenObj.SetActive(value: true);
		}
		else
		{
			m_MyLevel.text = "Lv." + GameManager.gameManager.PlayerDataPool.AttrData.Level;
			m_MyDianFenObj.SetActive(value: false);
		}
		m_TotalCount.text = LadderData.CombatCount.ToString();
		int winRate = 0;
		// Integer percentage, truncated. Zero battles gives 0 instead of dividing by zero, and 7
		// wins in 9 battles gives 700/9 = 77%.
		winRate = ((LadderData.CombatCount != 0) ? (LadderData.CombatWinCount * 100 / LadderData.CombatCount) : 0);
		m_WinRate.text = winRate + "%";
		m_WinCount.text = LadderData.WinCount.ToString();
		Tab_Ladder vNext = null;
		Tab_Ladder curLadder = GetCurLadder(out vNext);
		m_RankBg.spriteName = curLadder.RankBg;
		m_RankBg2.spriteName = curLadder.RankIcon;
		m_RankName.text = curLadder.Name;
		LogModule.DebugLog("===============" + curLadder.ID);
		if (curLadder.ID >= MaxLevelTabID)
		{
			m_RankJiFen.text = LadderData.Score.ToString();
		}
		else if (curLadder.ID + 1 <= MaxLevelTabID && vNext != null)
		{
			m_RankJiFen.text = LadderData.Score + "/" + vNext.JiFen;
		}
		// The bar shows progress inside the current tier. For example, score 450 between
		// thresholds 300 and 600 gives 150/300 = 0.5. Tier 1 measures from 0 instead of from its
		// own threshold.
		float barFill = 0f;
		if (curLadder.ID == 1)
		{
			barFill = (float)LadderData.Score / (float)vNext.JiFen;
		}
		else
		{
			barFill = (float)(LadderData.Score - curLadder.JiFen) / (float)(vNext.JiFen - curLadder.JiFen);
		}
		// A floor of 0.11 keeps part of the bar visible at or below the tier start, negative
		// values included.
		if (barFill < 0.11f)
		{
			barFill = 0.11f;
		}
		m_BarIcon.fillAmount = barFill;
	}

	/// <summary>
	/// Walks the table in list order and stops at the first row with ID 31 or more, or at the first
	/// row whose threshold exceeds the score. Every row it visits becomes vNext. For example, with
	/// thresholds 0, 100, 300 and score 150, the walk stops on the third row (rowCount 3), returns
	/// row ID 2 and leaves vNext as row 3. The lookup by rowCount - 1 relies on IDs running 1, 2,
	/// 3… in list order.
	/// </summary>
	private Tab_Ladder GetCurLadder(out Tab_Ladder vNext)
	{
		vNext = null;
		int score = LadderData.Score;
		List<Tab_Ladder> listData = DataInstance<Tab_Ladder>.Instance.ListData;
		Tab_Ladder lastRow = null;
		int rowCount = 0;
		for (int i = 0; i < listData.Count; i++)
		{
			rowCount++;
			if (listData[i].ID >= 31)
			{
				break;
			}
			Tab_Ladder row = (vNext = listData[i]);
			lastRow = row;
			if (row.JiFen > score)
			{
				break;
			}
		}
		// A stop on the first row, or a walk that reaches the list's end, returns the last visited
		// row; in each such case vNext is that same row.
		if (rowCount == 1 || rowCount == DataInstance<Tab_Ladder>.Instance.ListData.Count)
		{
			return lastRow;
		}
		return DataInstance<Tab_Ladder>.Instance.GetDataById(rowCount - 1);
	}

	/// <summary>
	/// Shows the opponent card at full opacity in place of the searching effect. An empty
	/// TargetServerName blanks the server label; otherwise a random letter is shown, as on the
	/// player's own card. The portrait ID follows the profession and sex rule used in InitMyInfo,
	/// and the level label is always hidden.
	/// </summary>
	private void UpdateLadderTargetInfo()
	{
		m_TargetTexture.color = new Color(1f, 1f, 1f, 1f);
		m_TargetTexture.gameObject.SetActive(value: true);
		m_EffectRoot.SetActive(value: false);
		LadderData ladderMatchData = GameManager.gameManager.PlayerDataPool.LadderMatchData;
		if (ladderMatchData.TargetServerName == "")
		{
			m_TargetServerName.text = "";
			RandomHelper.Instance.Range(0, serverArr.Length);
			int portraitId = ladderMatchData.TargetProfession / 10 * 10;
			if (ladderMatchData.TargetSex == 2)
			{
				portraitId++;
			}
			GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/ZhuanZhi/zhuanzhi_" + portraitId, m_TargetTexture));
		}
		else
		{
			int serverIndex = RandomHelper.Instance.Range(0, serverArr.Length);
			string serverLetter = serverArr[serverIndex];
			m_TargetServerName.text = StrDictionary.GetClientDictionaryString(71308, serverLetter);
			int portraitId = ladderMatchData.TargetProfession / 10 * 10;
			if (ladderMatchData.TargetSex == 2)
			{
				portraitId++;
			}
			GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/ZhuanZhi/zhuanzhi_" + portraitId, m_TargetTexture));
		}
		m_TargetName.text = StrDictionary.GetClientDictionaryString(71005) + ladderMatchData.TargetName;
		m_TargetLevel.gameObject.SetActive(value: false);
	}

	/// <summary>
	/// Counts the remaining joins for copy-scene limit row 55 from three mission-data values. Each
	/// value packs a day stamp and a count as stamp*100 + count.
	/// </summary>
	private void InitCount()
	{
		Tab_CopySceneLimit dataById = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(55);
		int usedPacked = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dataById.MDId);
		int boughtPacked = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dataById.BuyAttendTimesMDID);
		int itemAddPacked = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dataById.UseItemAddCountID);
		int refreshDay = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.DailyAtFive);
		int boughtCount = 0;
		int usedCount = 0;
		int itemAddCount = 0;
		// A count applies only when its day stamp equals the current daily reset stamp; otherwise
		// it is taken as 0. With stamp 812, the value 81203 gives 3 and 81103 gives 0.
		usedCount = ((usedPacked / 100 != refreshDay) ? 0 : (usedPacked % 100));
		boughtCount = ((boughtPacked / 100 != refreshDay) ? 0 : (boughtPacked % 100));
		itemAddCount = ((itemAddPacked / 100 != refreshDay) ? 0 : (itemAddPacked % 100));
		// A base of 10, plus bought and item-added joins, minus used joins. For example, 10 + 2 +
		// 1 - 4 = 9, shown as 9/13.
		int leftCount = 10 + boughtCount + itemAddCount - usedCount;
		// A count of zero or below is colored red up to the slash.
		if (leftCount > 0)
		{
			m_JoinCountLimit.text = "[FCFFCEFF]" + leftCount + "/" + (10 + boughtCount + itemAddCount);
		}
		else
		{
			m_JoinCountLimit.text = "[ff0a0a]" + leftCount + "[FCFFCEFF]/" + (10 + boughtCount + itemAddCount);
		}
	}

	/// <summary>
	/// Sets the next background name and replays both tweens, so the cycle keeps itself going.
	/// Indices 0–5 advance the counter and index 6 resets it, giving the order 0, 1, …, 6, 0, ….
	/// </summary>
	public void OnTweenEnd()
	{
		int bgIndex = m_nTextureIndex % 7;
		if (bgIndex >= 0 && bgIndex <= 5)
		{
			m_EffectTexture.spriteName = m_TextureBgNames[bgIndex];
			OnTextureLoad();
			m_nTextureIndex++;
		}
		else if (bgIndex == 6)
		{
			m_EffectTexture.spriteName = m_TextureBgNames[bgIndex];
			m_nTextureIndex = 0;
			OnTextureLoad();
		}
	}

	/// <summary>
	/// Both tweens are rewound before they play, so each cycle starts from its beginning position
	/// and alpha.
	/// </summary>
	private void OnTextureLoad()
	{
		m_TweenPosition.ResetToBeginning();
		m_TweenAlpha.ResetToBeginning();
		m_TweenPosition.PlayForward();
		m_TweenAlpha.PlayForward();
	}

	public void RankBtnOnClcik(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
		// The cached base ID is set before ShowUI, so it is already in place when the opened UI
		// runs.
		GameManager.gameManager.RankManager.CacheRankeBaseId = 24;
		UIManager.ShowUI(134);
	}

	public void MissionBtnOnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
		UIManager.ShowUI(353);
	}

	/// <summary>
	/// Checks activity time first, then the prison scene, then the remaining joins, counted as in
	/// InitCount. With joins left, it switches to searching, sets IsLadderMatch, equips an item
	/// through ChangeRenShouHuOnLadder, sends the solo-match request and starts the 50-second
	/// timer.
	/// </summary>
	public void MatchBtnOnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
		if (!ActivityUtils.IsLadderActivityTime())
		{
			MessageTipManager.ShowTips(1662278);
		}
		else if (Utils.IsPrisonScene())
		{
			MessageTipManager.ShowTips(1410004);
		}
		else
		{
			Tab_CopySceneLimit dataById = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(55);
			int usedPacked = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dataById.MDId);
			int boughtPacked = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dataById.BuyAttendTimesMDID);
			int itemAddPacked = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dataById.UseItemAddCountID);
			int refreshDay = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.DailyAtFive);
			int boughtCount = 0;
			int usedCount = 0;
			int itemAddCount = 0;
			usedCount = ((usedPacked / 100 != refreshDay) ? 0 : (usedPacked % 100));
			boughtCount = ((boughtPacked / 100 != refreshDay) ? 0 : (boughtPacked % 100));
			itemAddCount = ((itemAddPacked / 100 != refreshDay) ? 0 : (itemAddPacked % 100));
			if (10 + boughtCount + itemAddCount - usedCount > 0)
			{
				m_TargetTexture.gameObject.SetActive(value: false);
				m_EffectRoot.SetActive(value: true);
				m_MatchBtn.SetActive(value: false);
				m_MatchingBtn.SetActive(value: true);
				GameManager.gameManager.IsLadderMatch = true;
				ChangeRenShouHuOnLadder();
				CG_ApplySoloMatch message = new CG_ApplySoloMatch();
				NetworkSystem.Instance.SendMessage(message);
				m_TargetTexture.gameObject.SetActive(value: false);
				m_EffectRoot.SetActive(value: true);
				m_MatchBtn.SetActive(value: false);
				m_MatchingBtn.SetActive(value: true);
				AddAndProcessCoroutine(AfterMatch());
				return;
			}
			// With no joins left, a separate tip is shown once 15 or more joins were used today.
			if (usedCount >= 15)
			{
				MessageTipManager.ShowTips(1662279);
				return;
			}
			MessageTipManager.ShowTips(1662280);
		}
	}

	/// <summary>
	/// Takes a new serial before waiting. If a later click started another timer in the meantime,
	/// this one exits without touching the panel; otherwise it clears IsLadderMatch and restores
	/// the idle layout.
	/// </summary>
	private IEnumerator AfterMatch()
	{
		int serial = ++m_MatchSerial;
		yield return new WaitForSeconds(50f);
		if (serial != m_MatchSerial)
		{
			yield break;
		}
		GameManager.gameManager.IsLadderMatch = false;
		LadderMatchTimeOut();
	}

	/// <summary>
	/// Returns silently in another world and shows a tip outside activity time. Purchases are
	/// capped at 5 per day, read from the same day-stamped value format as InitCount.
	/// </summary>
	public void BuyCountBtnOnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
		if (Utils.IsInOtherWorld())
		{
			return;
		}
		if (!ActivityUtils.IsLadderActivityTime())
		{
			MessageTipManager.ShowTips(1669193);
			return;
		}
		Tab_CopySceneLimit dataById = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(55);
		if (dataById == null)
		{
			return;
		}
		int num = 0;
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dataById.BuyAttendTimesMDID);
		int num2 = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.DailyAtFive);
		num = ((missionDataById / 100 != num2) ? 0 : (missionDataById % 100));
		if (num < 5)
		{
			if (Singleton<ObjManager>.Instance.MainPlayer != null)
			{
				bool buyCopysceneCountCommit = GameManager.gameManager.BuyLadderCountCommit;
				_ = PlayerPreferenceData.BuyLadderCountCommit;
				// Without the stored flag, an option box asks first and OnOptionOkClick sends the
				// request; with the flag set, the request goes out directly.
				if (!buyCopysceneCountCommit)
				{
					string optionStr = StrDictionary.GetClientDictionaryString_WithNameSex(11415);
					MessageBoxLogic.OpenOptionOkCancelBox(StrDictionary.GetClientDictionaryString_WithNameSex(71012), null, OnOptionOkClick, null, optionStr);
				}
				else
				{
					CG_BuyCopySceneCout_Ask cG_BuyCopySceneCout_Ask = new CG_BuyCopySceneCout_Ask();
					cG_BuyCopySceneCout_Ask.CopySceneId = 55;
					NetworkSystem.Instance.SendMessage(cG_BuyCopySceneCout_Ask);
				}
			}
		}
		else
		{
			MessageTipManager.ShowTips(1662281);
		}
	}

	/// <summary>
	/// Stores the box's option value as BuyLadderCountCommit, so a set option skips the box on
	/// later purchases, then sends the purchase request for scene 55.
	/// </summary>
	private void OnOptionOkClick(object obj)
	{
		if (Singleton<ObjManager>.Instance.MainPlayer != null)
		{
			bool buyLadderCountCommit = Convert.ToBoolean(obj);
			GameManager.gameManager.BuyLadderCountCommit = buyLadderCountCommit;
			CG_BuyCopySceneCout_Ask cG_BuyCopySceneCout_Ask = new CG_BuyCopySceneCout_Ask();
			cG_BuyCopySceneCout_Ask.CopySceneId = 55;
			NetworkSystem.Instance.SendMessage(cG_BuyCopySceneCout_Ask);
		}
	}

	public void HelpBtnOnClick()
	{
		string content = StrDictionary.GetClientDictionaryString(1662282);
		HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(71011), content);
	}

	/// <summary>
	/// Searches the backpack for an item with one of the two IDs whose ActiveTime has not passed
	/// the current server time, then asks the server to equip it. If no such item exists, nothing
	/// is sent.
	/// </summary>
	public void ChangeRenShouHuOnLadder()
	{
		long num = -1L;
		long num2 = -1L;
		for (int i = 0; i < GameManager.gameManager.PlayerDataPool.BackPack.ItemList.Count; i++)
		{
			if ((GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId == RenItemID_2 || GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId == RenItemID_1) && GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ActiveTime >= ServerTimeHelper.CurServerTime)
			{
				if (num2 == -1)
				{
					num2 = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
					num = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemGuid;
				}
				else if (num2 == RenItemID_1)
				{
					num2 = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
					num = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemGuid;
				}
			}
		}
		if (num == -1L)
		{
			return;
		}
		// The swap GUID is -1 when component slot 10 is empty; otherwise it is the equipped item's
		// GUID.
		Games.Item.CItem equipedItemByComponent = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent(10);
		if (equipedItemByComponent == null)
		{
			CG_EQUIP_ITEM cG_EQUIP_ITEM = new CG_EQUIP_ITEM();
			cG_EQUIP_ITEM.EquipGuid = num;
			cG_EQUIP_ITEM.GuidSwap = -1L;
			NetworkSystem.Instance.SendMessage(cG_EQUIP_ITEM);
			MessageTipManager.ShowTips(9502);
		}
		else
		{
			CG_EQUIP_ITEM cG_EQUIP_ITEM2 = new CG_EQUIP_ITEM();
			cG_EQUIP_ITEM2.EquipGuid = num;
			cG_EQUIP_ITEM2.GuidSwap = equipedItemByComponent.ItemGuid;
			NetworkSystem.Instance.SendMessage(cG_EQUIP_ITEM2);
			MessageTipManager.ShowTips(9502);
		}
	}
}
