/*
 * Builds and runs the death and revive panel. Awake binds every widget from the attribute list,
 * then picks one panel layout from the running scene and the player's level, and fills in the free
 * and paid revive counts, the copy-scene revive limit and the auto-revive countdown. Update runs
 * about every 0.3 seconds while the main player stays dead, and redraws the countdowns from the
 * elapsed time since the pool's LastDeathTime. Each revive button waits 0.8 seconds and then sends
 * a relive message with its own type code. Leaving the panel reopens the main UI, except after a
 * button that opens another panel.
 */
using Games.ImpactModle;
using Garrevex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// UI复活界面逻辑
/// </summary>
public class RelifeUILogic : ComponentBase
{
	GameObject m_Novice;
	UILabel m_NoviceDieDesc;
	UILabel m_NoviceDescLabel;
	UILabel m_NoviceCopySceneLabel;

	GameObject m_Withdraw;
	UISprite m_WithdrawSprite;
	UILabel m_WithdrawTimeLabel;
	UILabel m_WithdrawDescLabel;

	GameObject m_Nirvana;
	UISprite m_NirvanaSprite;
	UILabel m_NirvanaCountLabel;
	UILabel m_NirvanaDescLabel;
	UILabel m_NirvanaBtnLabel;
	UILabel m_CommonCopySceneLabel;
	UILabel m_CommonDieDesc;

	GameObject m_BossHome;
	UILabel m_BossHomeDieLabel;
	UILabel m_BossHomeTimeLabel;

	GameObject m_GuildBattle;
	UILabel m_GuildBattleDieLabel;
	UILabel m_GuildBattleTimeLabel;

	GameObject m_AutoRelive;
	UILabel m_AutoReliveLabel;

	GameObject m_TiredDeath;
 	UILabel m_TiredDeathTimeLabel;
	UILabel m_TiredDeathCostLabel;

	GameObject[] m_effectButtons;
	GameObject m_effect;
	GameObject m_AddPower;

	public GameObject m_CheckBoxAutoRelive;
	UISprite m_CheckBoxHook;

	UILabel m_RechargeBtnLabel;

	/// <summary>
	/// Starting value only, since Awake replaces it with the scene's AutoReliveTime whenever the
	/// scene row exists; Update counts down from it in seconds.
	/// </summary>
	private int m_TotalTime = 300;//总复活时长
	private int m_TotalNirvanaCount = 3;
	/// <summary>
	/// NGUI color tag; labels that use it close the span with "[-]".
	/// </summary>
	private string color = "[34BA45]";
	private int m_JingJieOpenId = 69;
	/// <summary>
	/// Starts at -1 so the first Update tick after death always writes the countdown text, because
	/// no real second equals -1.
	/// </summary>
	private int m_lastSecond = -1;
	/// <summary>
	/// Holds the last elapsed seconds shown on the tired-death label, so the label is only
	/// rewritten when the value changes.
	/// </summary>
	private double m_lastTotalSecond = -1;
	/// <summary>
	/// Stays true unless a button opens another panel; OnDestroy reopens the main UI only while
	/// this is true.
	/// </summary>
	private bool m_bIsShowMainUI = true;

	/// <summary>
	/// Set in Awake once the copy-scene revives used reach the table limit; while true, Update no
	/// longer runs the withdraw, boss-home and guild-battle countdowns or the revive button
	/// countdown.
	/// </summary>
	private bool m_CopySceneLimit;
	/// <summary>
	/// Paid revive price worked out in Awake from the price table, and shown again on the
	/// tired-death cost label; it stays 0 when no price range matches.
	/// </summary>
	private int cost;
	private AttributeList m_AttriList;
	private GameObject m_ScaleObj;

	/// <summary>
	/// Time gathered since the last throttled Update pass; Update subtracts 0.3 rather than
	/// resetting, so the remainder carries over.
	/// </summary>
	private float m_fUpdateTime = 0;  // 0.3秒更新一次
	public override void Awake()
	{
		// Has to run first, because every widget field used below stays null until InitAttr binds
		// it.
		InitAttr ();

        m_bIsShowMainUI = true;

		m_NoviceCopySceneLabel.gameObject.SetActive(false);
		m_CommonCopySceneLabel.gameObject.SetActive(false);
		m_CopySceneLimit = false;

		// Scene type 2 marks a copy scene, whose revive limit row is looked up by the pool's
		// CopySceneId rather than by the scene id.
		Tab_SceneClass scene = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
		if (scene != null)
		{
			m_TotalTime = scene.AutoReliveTime;
			if (scene.Type == 2)
			{
                Tab_CopySceneLimit copySceneLimit = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId);
				if (copySceneLimit != null)
				{
					m_NoviceCopySceneLabel.gameObject.SetActive(true);
					m_CommonCopySceneLabel.gameObject.SetActive(true);
					// ReliveTimes of 0 shows a fixed message, a negative value clears the labels,
					// and a positive value shows used/limit. For example, 2 used of 3 gives ":
					// 2/3", and the limit flag is set once the used count reaches 3.
					if (copySceneLimit.ReliveTimes == 0)
					{
						m_NoviceCopySceneLabel.text = StrDictionary.GetClientDictionaryString(1662000);
						m_CommonCopySceneLabel.text = StrDictionary.GetClientDictionaryString(1662000);
					}
					else if (copySceneLimit.ReliveTimes < 0)
					{
						m_NoviceCopySceneLabel.text = "";
						m_CommonCopySceneLabel.text = "";
					}
					else
					{
                        StringBuilder tmpsb = MyStrBuilder.Get();
                        tmpsb.Append(StrDictionary.GetClientDictionaryString(1662001));
                        tmpsb.Append(" : ");
                        tmpsb.Append(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_CopySceneReliveNum));
                        tmpsb.Append("/");
                        tmpsb.Append(copySceneLimit.ReliveTimes);
                        string str = tmpsb.ToString();
                        MyStrBuilder.Recycle(tmpsb);

						m_NoviceCopySceneLabel.text = str;
						m_CommonCopySceneLabel.text = str;
						if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_CopySceneReliveNum) >= copySceneLimit.ReliveTimes)
						{
							m_CopySceneLimit = true;
						}
					}
				}
			}
		}

        //活动1
		if (GameManager.gameManager.RunningScene == (int)EScene.DiBuZhaoYaoLin)
		{
			m_Withdraw.SetActive(true);
			m_Novice.SetActive(false);
			m_Nirvana.SetActive(true);
			m_BossHome.SetActive(false);
			m_GuildBattle.SetActive(false);
            m_CommonDieDesc.gameObject.SetActive(true);
			m_CommonCopySceneLabel.gameObject.SetActive(true);
			m_AutoRelive.SetActive(false);
            m_TiredDeath.SetActive(false);
            m_CheckBoxAutoRelive.SetActive(true);
            m_CommonDieDesc.text = StrDictionary.GetClientDictionaryString(1662002, GameManager.gameManager.PlayerDataPool.KillerName);
			m_CommonCopySceneLabel.text = StrDictionary.GetClientDictionaryString(2040559);

			// Free revives are counted in mission data; when the stored refresh time no longer
			// matches the daily five o'clock refresh check, the count is treated as 0 for this
			// display.
			int NirvanaCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_NirvanaCount);
			int specTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ServerBoxTime);
			int checkTime = TimeCheckHelp.CheckRefreshTime(specTime, ERefreshType.DailyAtFive);
			//大于一天，重置次数
			if (specTime != checkTime)
			{
				NirvanaCount = 0;
			}
			// Below three uses, the label shows free revives left out of m_TotalNirvanaCount: one
			// use gives "2/3". From three uses on, it shows the paid price instead, and the label
			// moves from y 74 to y 62.
			if (NirvanaCount < 3)
			{
				m_NirvanaCountLabel.text = StrDictionary.GetClientDictionaryString(1662004) + color + (m_TotalNirvanaCount - NirvanaCount).ToString() + "/" + m_TotalNirvanaCount.ToString();
				m_NirvanaCountLabel.transform.localPosition = new Vector3(m_NirvanaCountLabel.transform.localPosition.x, 74, m_NirvanaCountLabel.transform.localPosition.z);
			}
			else
			{
				// Price row 2 holds the range bounds and prices used for paid revives in this
				// scene.
				Tab_RevivePrice price = DataInstance<Tab_RevivePrice>.Instance.GetDataById(2);
				if(price == null)
				{
					LogModule.ErrorLog("該界面出錯, 沒有配置復活價格, 請檢查表 RevivePrice !");
				}
				else
				{
					// The paid price is looked up with NirvanaCount - 2 against consecutive range
					// bounds [r[i], r[i+1]). For example, the 4th paid revive (count 5) uses the
					// value 3. A count beyond the last bound takes the last entry. If no range
					// matches, cost keeps its earlier value, which starts at 0.
					for(int i=0; i<price.PriceRangeList.Count; i++)
					{
						if (NirvanaCount - 2 >= price.PriceRangeList[i] && (i + 1 >= price.PriceRangeList.Count || NirvanaCount - 2 < price.PriceRangeList[i + 1]))
						{
							cost = price.PriceList[i];
							break;
						}
					}
					m_NirvanaCountLabel.text = StrDictionary.GetClientDictionaryString(1662005) + cost.ToString() + StrDictionary.GetClientDictionaryString(1662006);
					m_NirvanaCountLabel.transform.localPosition = new Vector3(m_NirvanaCountLabel.transform.localPosition.x, 62, m_NirvanaCountLabel.transform.localPosition.z);
				}
			}

			m_NirvanaBtnLabel.text = StrDictionary.GetClientDictionaryString(1662007);

			// With auto revive turned on, the button shows the seconds left until ten seconds
			// after death. For example, 6.7 seconds left shows "(6)", since the cast truncates.
			// Update then keeps this countdown going.
			if (GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_AutoReLive))
			{
				// LastDeathTime is read as DateTime ticks here.
				DateTime startTime = new DateTime(GameManager.gameManager.PlayerDataPool.LastDeathTime).AddSeconds(10); // 开始时间
				TimeSpan span = startTime - ServerTimeHelper.GetCurDateTime();
				if (span.TotalSeconds > 0)
				{
                    StringBuilder tmpsb = MyStrBuilder.Get();
                    tmpsb.Append(StrDictionary.GetClientDictionaryString(1662007));
                    tmpsb.Append("(");
                    tmpsb.Append( (int)span.TotalSeconds);
                    tmpsb.Append(")");
                    string text = tmpsb.ToString();
                    MyStrBuilder.Recycle(tmpsb);
					m_NirvanaBtnLabel.text = text;
				}
			}
		}
        else if(GameManager.gameManager.RunningScene == (int)EScene.GuildBattle)
        {
            m_Withdraw.SetActive(false);
            m_Novice.SetActive(false);
            m_Nirvana.SetActive(false);
            m_BossHome.SetActive(false);
            m_GuildBattle.SetActive(false);
            m_CommonDieDesc.gameObject.SetActive(false);
            m_CommonCopySceneLabel.gameObject.SetActive(false);
            m_AutoRelive.SetActive(true);
            m_ScaleObj.SetActive(false);
            m_TiredDeath.SetActive(false);
            m_CheckBoxAutoRelive.SetActive(false);
        }
        else if (GameDefineCopyScene.IsBossHomeScene(GameManager.gameManager.RunningScene))
		{
			m_Withdraw.SetActive(false);
			m_Novice.SetActive(false);
			m_Nirvana.SetActive(false);
			m_BossHome.SetActive(true);
			m_GuildBattle.SetActive(false);
            m_CommonDieDesc.gameObject.SetActive(false);
			m_CommonCopySceneLabel.gameObject.SetActive(false);
			m_AutoRelive.SetActive(false);
            m_TiredDeath.SetActive(false);
            m_CheckBoxAutoRelive.SetActive(false);
			m_BossHomeDieLabel.text = StrDictionary.GetClientDictionaryString(1662002, GameManager.gameManager.PlayerDataPool.KillerName);
		}
		else if (GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level < 60)
		{
			m_Withdraw.SetActive(false);
			m_Novice.SetActive(true);
			m_Nirvana.SetActive(false);
			m_BossHome.SetActive(false);
			m_GuildBattle.SetActive(false);
            m_CommonDieDesc.gameObject.SetActive(false);
			m_CommonCopySceneLabel.gameObject.SetActive(false);
			m_AutoRelive.SetActive(false);
            m_TiredDeath.SetActive(false);
            m_CheckBoxAutoRelive.SetActive(false);
            m_NoviceDescLabel.text = StrDictionary.GetClientDictionaryString(12131);
		}
		else
		{
            // m_AddPower is shown only in this general branch. The branches above leave it in its
            // default state, and guild battle hides it again after the branches.
            m_AddPower.SetActive(true);
			m_Withdraw.SetActive(true);
			m_Novice.SetActive(false);
			m_Nirvana.SetActive(true);
			m_BossHome.SetActive(false);
			m_GuildBattle.SetActive(false);
			m_NoviceCopySceneLabel.gameObject.SetActive(false);
			m_NoviceDieDesc.gameObject.SetActive(false);
            m_CommonDieDesc.gameObject.SetActive(true);
			m_AutoRelive.SetActive(false);
            m_TiredDeath.SetActive(false);
            m_CheckBoxAutoRelive.SetActive(true);

			int NirvanaCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_NirvanaCount);
			int specTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ServerBoxTime);
			int checkTime = TimeCheckHelp.CheckRefreshTime(specTime, ERefreshType.DailyAtFive);
			//大于一天，重置次数
			if (specTime != checkTime)
			{
				NirvanaCount = 0;
			}
			if (NirvanaCount < 3)
			{
                m_NirvanaCountLabel.text = StrDictionary.GetClientDictionaryString(1662004) + color + (m_TotalNirvanaCount - NirvanaCount).ToString() + "/" + m_TotalNirvanaCount.ToString();
				m_NirvanaCountLabel.transform.localPosition = new Vector3(m_NirvanaCountLabel.transform.localPosition.x, 74, m_NirvanaCountLabel.transform.localPosition.z);
			}
			else
			{
				Tab_RevivePrice price = DataInstance<Tab_RevivePrice>.Instance.GetDataById(2);
				// Unlike the DiBuZhaoYaoLin branch, a missing price row logs nothing here. The
				// label below is still written with whatever cost holds.
				if (price != null)
				{
					// An exact match on a range start is checked first, then the open interval up
					// to the next bound, or past the last bound. The index is again
					// NirvanaCount - 2.
					for (int i = 0; i < price.PriceRangeList.Count; i++)
					{
						if (NirvanaCount - 2 == price.PriceRangeList[i])
						{
							cost = price.PriceList[i];
							break;
						}
						else if (NirvanaCount - 2 > price.PriceRangeList[i] && (i + 1 >= price.PriceRangeList.Count || NirvanaCount - 2 < price.PriceRangeList[i + 1]))
						{
							cost = price.PriceList[i];
							break;
						}
					}
				}
				m_NirvanaCountLabel.text = StrDictionary.GetClientDictionaryString(1662005) + cost.ToString() + StrDictionary.GetClientDictionaryString(1662006);
				m_NirvanaCountLabel.transform.localPosition = new Vector3(m_NirvanaCountLabel.transform.localPosition.x, 62, m_NirvanaCountLabel.transform.localPosition.z);
			}
			m_NirvanaBtnLabel.text = StrDictionary.GetClientDictionaryString(1662007);
			if (GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_AutoReLive))
			{
				DateTime startTime = new DateTime(GameManager.gameManager.PlayerDataPool.LastDeathTime).AddSeconds(10); // 开始时间
				TimeSpan span = startTime - ServerTimeHelper.GetCurDateTime();
				if (span.TotalSeconds > 0)
				{
                    StringBuilder tmpsb = MyStrBuilder.Get();
                    tmpsb.Append(StrDictionary.GetClientDictionaryString(1662007));
                    tmpsb.Append("(");
                    tmpsb.Append( (int)span.TotalSeconds);
                    tmpsb.Append(")");
                    string text = tmpsb.ToString();
                    MyStrBuilder.Recycle(tmpsb);
					m_NirvanaBtnLabel.text = text;
				}
			}
		}
		// Clones the shared effect object as a child of each of the four effect buttons bound in
		// InitAttr.
		for (int i = 0; i < m_effectButtons.Length; i++)
		{
			NGUITools.AddChild(m_effectButtons[i], m_effect, true);
		}

		// Only the layouts that show the auto-revive checkbox sync its hook mark here.
		if (m_CheckBoxAutoRelive.activeSelf)
		{
			InitAutoRelive();
		}

		if (GameManager.gameManager.RunningScene == (int)EScene.GuildBattle)
		{
			m_AddPower.SetActive(false);
		}

		// Called directly so that the event handlers are registered and the hook synced as part of
		// Awake.
		OnEnable();
		// Frame timer that drives Update; Update throttles itself to 0.3-second steps.
		CreateUpdateTimer(UpdateTimerType.FRAME);

        // The recharge button text follows the same test RechargeBtnOnClick uses to choose between
        // the two charge panels.
        if (isShowChouChong())
        {
            m_RechargeBtnLabel.text = StrDictionary.GetClientDictionaryString(1669251);
        }
        else
        {
            m_RechargeBtnLabel.text = StrDictionary.GetClientDictionaryString(1669241);
        }
    }

	/// <summary>
	/// Binds widgets by position in the attribute list, so the order of the prefab's lists must
	/// match these indices. For example, GameObject 14 is the first effect button, ahead of 7, 8
	/// and 9. Buttons 8 and 10 both close the tired-death panel.
	/// </summary>
	private void InitAttr()
	{
        m_AttriList = GetAttrList();
        m_Novice = m_AttriList.m_lstGameObj[0];
		m_NoviceDieDesc = m_AttriList.m_lstLabel[0];
		m_NoviceDescLabel = m_AttriList.m_lstLabel[1];
		m_NoviceCopySceneLabel = m_AttriList.m_lstLabel[2];

		m_Withdraw = m_AttriList.m_lstGameObj[1];
        m_WithdrawSprite = m_AttriList.m_lstSprite[0];
		m_WithdrawTimeLabel = m_AttriList.m_lstLabel[3];
		m_WithdrawDescLabel = m_AttriList.m_lstLabel[4];

		m_Nirvana = m_AttriList.m_lstGameObj[2];
		m_NirvanaSprite = m_AttriList.m_lstSprite[1];

        m_CheckBoxHook = m_AttriList.m_lstSprite[2];

		m_NirvanaCountLabel = m_AttriList.m_lstLabel[5];
		m_NirvanaDescLabel = m_AttriList.m_lstLabel[6];
		m_NirvanaBtnLabel = m_AttriList.m_lstLabel[7];
		m_CommonCopySceneLabel = m_AttriList.m_lstLabel[8];
		m_CommonDieDesc = m_AttriList.m_lstLabel[9];

		m_BossHome = m_AttriList.m_lstGameObj[3];
		m_BossHomeDieLabel = m_AttriList.m_lstLabel[10];
		m_BossHomeTimeLabel = m_AttriList.m_lstLabel[11];

		m_GuildBattle = m_AttriList.m_lstGameObj[4];
		m_GuildBattleDieLabel = m_AttriList.m_lstLabel[12];
        m_GuildBattleTimeLabel = m_AttriList.m_lstLabel[13];

		m_AutoRelive = m_AttriList.m_lstGameObj[5];
        m_AutoReliveLabel = m_AttriList.m_lstLabel[14];

		m_TiredDeath = m_AttriList.m_lstGameObj[6];
 		m_TiredDeathTimeLabel = m_AttriList.m_lstLabel[15];
		m_TiredDeathCostLabel = m_AttriList.m_lstLabel[16];

		m_RechargeBtnLabel = m_AttriList.m_lstLabel[17];

		m_effectButtons = new GameObject[4];
        m_effectButtons[0] = m_AttriList.m_lstGameObj[14];
        m_effectButtons[1] = m_AttriList.m_lstGameObj[7];
        m_effectButtons[2] = m_AttriList.m_lstGameObj[8];
        m_effectButtons[3] = m_AttriList.m_lstGameObj[9];
       
		m_effect = m_AttriList.m_lstGameObj[10];
		m_AddPower = m_AttriList.m_lstGameObj[11];
        m_CheckBoxAutoRelive = m_AttriList.m_lstGameObj[12];
        m_ScaleObj = m_AttriList.m_lstGameObj[13];

        // Each listener is added once here; Awake is the only caller of InitAttr.
        m_AttriList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickNoviceBtn));
        m_AttriList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickWithdrawBtn));
        m_AttriList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickNirvanaBtn));
        m_AttriList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickBossHomeBtn));
        m_AttriList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnClickGuildBattleBtn));
        m_AttriList.m_lstUIButton[5].onClick.Add(new EventDelegate(BeStrongBtnOnClick));
        m_AttriList.m_lstUIButton[6].onClick.Add(new EventDelegate(EquipSBtnOnClick));
        m_AttriList.m_lstUIButton[7].onClick.Add(new EventDelegate(ExpBtnOnClick));
        m_AttriList.m_lstUIButton[8].onClick.Add(new EventDelegate(OnClickTiredDeathCloseBtn));
        m_AttriList.m_lstUIButton[9].onClick.Add(new EventDelegate(OnClickReliveButton));
        m_AttriList.m_lstUIButton[10].onClick.Add(new EventDelegate(OnClickTiredDeathCloseBtn));
        m_AttriList.m_lstUIButton[11].onClick.Add(new EventDelegate(OnAutoReliveBtnClick));
        m_AttriList.m_lstUIButton[12].onClick.Add(new EventDelegate(RechargeBtnOnClick));
    }

    /// <summary>
    /// Syncs the checkbox hook and subscribes to the close-panel event and to auto-revive setting
    /// changes. OnDisable removes both subscriptions.
    /// </summary>
    public override void OnEnable()
    {
		InitAutoRelive();
        // Clears cached UI page info so a panel opened later does not start on a stale page.
        UIManager.ClearAllCacheUI();
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseRelifeUI, CloseRelifeUI);
		CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_UpdateGuaJiSet, UpdateAutoRelive);
	}

	public override void OnDisable()
    {
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseRelifeUI, CloseRelifeUI);
		CEventManager.Instance.UnRegisterEvent<int,int>(EEventType.Event_UpdateGuaJiSet, UpdateAutoRelive);
	}

	/// <summary>
	/// Unsubscribes first, so events fired while the main UI reopens cannot reach this destroyed
	/// panel.
	/// </summary>
	public override void OnDestroy()
	{
		OnDisable();
		if (m_bIsShowMainUI)
		{
			// Once the main UI has loaded, the callback re-initialises the minimap and shows or
			// closes the ladder, offline competition and ChiJi main panels to match the running
			// scene.
			UIManager.ShowUI((int)EUIID.MainUI, new UILoadTask.OnOpenUIDelegate((bool bSync, object[] vParam) => {
				CEventManager.Instance.FireEvent(EEventType.Event_MiniMapLogicInit, null);

				if (GameManager.gameManager.RunningScene == (int)EScene.TaTongMingSheng)
				{
					CEventManager.Instance.FireEvent(EEventType.Event_ShowLadderMainUI, null);
				}
				else
				{
					CEventManager.Instance.FireEvent(EEventType.Event_CloseLadderMainUI, null);
				}
				if (GameManager.gameManager.RunningScene == (int)EScene.JianYu)
				{
					CEventManager.Instance.FireEvent(EEventType.Event_ShowOfflineCompetitionMainUI, null);
				}
				else
				{
					CEventManager.Instance.FireEvent(EEventType.Event_CloseOfflineCompetitionMainUI, null);
				}

				if (GameManager.gameManager.RunningScene == (int)EScene.LaBa)
				{
					CEventManager.Instance.FireEvent(EEventType.Event_ShowChiJiMainUI, null);
				}
				else
				{
					CEventManager.Instance.FireEvent(EEventType.Event_CloseChiJiMainUI, null);
				}
				GameManager.gameManager.LoadGroundOnCLick(GameManager.gameManager.GameSettingManager.GroupPointRoot);
			}));
		}
	}

    /// <summary>
    /// Closes the panel as soon as the main player is no longer dead, whatever revived them;
    /// nothing else in Update runs in that case.
    /// </summary>
    public override void Update()
    {
		if (!Singleton<ObjManager>.Instance.MainPlayer.IsDie())
		{
			CloseRelifeUI();
			return;
		}

		// Throttle: with frames of 0.2 seconds, the first frame returns at 0.2, the second reaches
		// 0.4, runs, and leaves 0.1.
		m_fUpdateTime += Time.deltaTime;
		if (m_fUpdateTime < 0.3)
		{
			return;
		}
		m_fUpdateTime -= 0.3f;

		// CurServerTime times 10000 is used in the same tick unit as LastDeathTime, so s is the
		// time elapsed since death.
		TimeSpan s = new TimeSpan(ServerTimeHelper.CurServerTime * 10000  - GameManager.gameManager.PlayerDataPool.LastDeathTime);
		// The tired-death panel counts down 60 seconds from death and hides itself when the count
		// reaches 0. It is only shown from OnClickWithdrawBtn.
		if (m_TiredDeath.activeSelf)
		{
			if ((60 - s.TotalSeconds) <= 0)
			{
				OnClickTiredDeathCloseBtn();
			}
			else
			{
				if (m_lastTotalSecond != s.TotalSeconds)
				{
					m_TiredDeathTimeLabel.text = ((60 - s.TotalSeconds) > 0) ? ((int)(60 - s.TotalSeconds)).ToString() : "0";
					m_lastTotalSecond = s.TotalSeconds;
				}
			}
		}

		// Auto-revive shows the seconds left out of seven: 2.5 seconds elapsed shows 5, and it
		// never goes below 0.
		if (m_AutoRelive.activeSelf)
		{ 
			int tempSecond = 7 - (int)s.TotalSeconds;
			m_AutoReliveLabel.text = (tempSecond > 0) ? tempSecond.ToString() : "0";
		}


		// The shared revive countdown runs for the withdraw, boss-home and guild-battle panels
		// unless the copy-scene limit was reached. For example, m_TotalTime 300 with 75 seconds
		// elapsed leaves 225, shown as 3:45.
		if (m_Withdraw.activeSelf || m_BossHome.activeSelf || m_GuildBattle.activeSelf)
		{
			if (!m_CopySceneLimit)
			{
				// A LastDeathTime of 0 or less means no death time is known, so no countdown is
				// drawn.
				if (GameManager.gameManager.PlayerDataPool.LastDeathTime > 0)
				{
					if ((int)s.TotalSeconds < m_TotalTime)
					{
						int minute = (m_TotalTime - (int)s.TotalSeconds) / 60;
						int second = (m_TotalTime - (int)s.TotalSeconds) % 60;
						// The text is rebuilt only when the displayed second changes, which spares
						// the string work on most 0.3-second ticks.
						if (m_lastSecond != second)
						{
                            if (second >= 10)
                            {
                                StringBuilder tmpsb = MyStrBuilder.Get();
                                tmpsb.Append(color);
                                tmpsb.Append(minute);
                                tmpsb.Append(":");
                                tmpsb.Append(second);
                                tmpsb.Append("[-]");
                                tmpsb.Append(StrDictionary.GetClientDictionaryString(1662008));
                                string text = tmpsb.ToString();
                                MyStrBuilder.Recycle(tmpsb);

                                m_WithdrawTimeLabel.text = text;
                                m_BossHomeTimeLabel.text = text;
                                m_GuildBattleTimeLabel.text = text;
							}
							else
							{
                                // Seconds below 10 get a zero pad on the withdraw and boss-home
                                // labels, giving 3:05. The guild-battle label is built separately
                                // without the pad.
                                StringBuilder tmpsb = MyStrBuilder.Get();
                                tmpsb.Append(color);
                                tmpsb.Append(minute);
                                tmpsb.Append(":0");
                                tmpsb.Append(second);
                                tmpsb.Append("[-]");
                                tmpsb.Append(StrDictionary.GetClientDictionaryString(1662008));
                                string text = tmpsb.ToString();
                                MyStrBuilder.Recycle(tmpsb);

                                m_WithdrawTimeLabel.text = text;
                                m_BossHomeTimeLabel.text = text;

                                StringBuilder tmpsb2 = MyStrBuilder.Get();
                                tmpsb2.Append(color);
                                tmpsb2.Append(minute);
                                tmpsb2.Append(":");
                                tmpsb2.Append(second);
                                tmpsb2.Append("[-]");
                                tmpsb2.Append(StrDictionary.GetClientDictionaryString(1662008));
                                string text2 = tmpsb2.ToString();
                                MyStrBuilder.Recycle(tmpsb2);

                                m_GuildBattleTimeLabel.text = text2;
							}
							m_lastSecond = second;
						}
					}
					// The revive button countdown continues only while the label differs from its
					// plain text, which Awake sets when auto revive was on.
					if (m_NirvanaBtnLabel.text != StrDictionary.GetClientDictionaryString(1662007))
					{
						// Ten seconds after death matches the start time Awake used: 3.2 seconds
						// elapsed gives 10 - 3 = 7.
						int tmpsecond = 10 - ((int)s.TotalSeconds);
						// The plain text is restored once 0 or fewer seconds remain, so a skipped
						// tick cannot leave a negative value on the label.
						if (tmpsecond <= 0)
						{
							m_NirvanaBtnLabel.text = StrDictionary.GetClientDictionaryString(1662007);
						}
						else
						{
                            StringBuilder tmpsb = MyStrBuilder.Get();
                            tmpsb.Append(StrDictionary.GetClientDictionaryString(1662007));
                            tmpsb.Append("(");
                            tmpsb.Append(tmpsecond);
                            tmpsb.Append(")");
                            string text = tmpsb.ToString();
                            MyStrBuilder.Recycle(tmpsb);
							m_NirvanaBtnLabel.text = text;
						}
					}
				}
			}
		}

        // Every throttled tick closes any open tip panels while the player stays dead.
        if (UIManager.Instance().GetTipUICount() > 0)
        {
            UIManager.CloseAllTipUI();
        }
     }

	void OnClickBackToHomeButton()
	{
	}

	/// <summary>
	/// Each revive button plays the same click sound, then sends its own relive type through the
	/// delayed coroutine; the novice type is 2.
	/// </summary>
	public void OnClickNoviceBtn()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1.0f);
		AddAndProcessCoroutine(SendReliveCommand(2));
	}

	/// <summary>
	/// Withdraw may first show the tired-death panel instead of reviving at once.
	/// </summary>
	public void OnClickWithdrawBtn()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1.0f);
		Tab_SceneClass scene = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
		if (scene != null)
		{
			// Only scenes flagged TiredDeath check for this. The panel appears when impact 1005100
			// has five or more stacks and less than 60 seconds have passed since death, and it
			// returns without sending a relive.
			if (scene.TiredDeath)
			{
				TimeSpan s = new TimeSpan(ServerTimeHelper.CurServerTime * 10000 - GameManager.gameManager.PlayerDataPool.LastDeathTime);
				List<ClientImpactInfo> clientImpactInfo = GameManager.gameManager.PlayerDataPool.ClientImpactInfo;
				for (int i = 0; i < clientImpactInfo.Count; i++)
				{
					if (clientImpactInfo[i].ImpactId == 1005100 && clientImpactInfo[i].OverLayCount >= 5)
					{
						if(s.TotalSeconds < 60)
						{
							m_TiredDeath.SetActive(true);
							m_TiredDeathTimeLabel.text = ((60 - s.TotalSeconds) > 0) ? ((int)(60 - s.TotalSeconds)).ToString() : "0";
							// Reuses cost from Awake, so it shows 0 when Awake never reached the
							// paid-price lookup.
							m_TiredDeathCostLabel.text = StrDictionary.GetClientDictionaryString(1662009, cost);
							return;
						}
					}
				}
			}
		}
        // Inside DiBuZhaoYaoLin the withdraw button sends type 6, the same type as the
        // guild-battle button; everywhere else it sends type 1.
        if (GameManager.gameManager.RunningScene == (int)EScene.DiBuZhaoYaoLin)
        {
            AddAndProcessCoroutine(SendReliveCommand(6));
        }
        else
        {
            AddAndProcessCoroutine(SendReliveCommand(1));
        }

		
    }

	public void OnClickNirvanaBtn()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1.0f);
		AddAndProcessCoroutine(SendReliveCommand(3));
	}

	public void OnClickBossHomeBtn()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1.0f);
		AddAndProcessCoroutine(SendReliveCommand(4));
	}

	public void OnClickGuildBattleBtn()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1.0f);
		AddAndProcessCoroutine(SendReliveCommand(6));
	}


    /// <summary>
    /// Sends type 3, the same as the Nirvana button.
    /// </summary>
    public void OnClickReliveButton()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1.0f);
		AddAndProcessCoroutine(SendReliveCommand(3));
    }

	public void OnClickTiredDeathCloseBtn()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1.0f);
		m_TiredDeath.SetActive(false);
	}

	/// <summary>
	/// The 0.8-second wait comes before the message, so the button sound plays before the relive
	/// request goes out; Auto is always false for these manual requests.
	/// </summary>
	IEnumerator SendReliveCommand(int Type)
	{
		yield return new WaitForSeconds(0.8f);
		CG_Player_ReLive msg = new CG_Player_ReLive();
		msg.Type = Type;
		msg.Auto = false;
		NetworkSystem.Instance.SendMessage(msg);
	}

	/// <summary>
	/// 关闭复活界面。
	/// </summary>
	public void CloseRelifeUI()
	{
		// Cached page info is cleared before the main UI returns.
		UIManager.ClearAllCacheUI();
		UIManager.CloseUI((int)EUIID.RelifeUI);
        // When the main UI object already exists it is just shown, and the pickup panel is not
        // opened. Otherwise the main UI is loaded with OnShowMainUI as its callback, together with
        // the pickup panel.
        if (UIManager.GetUIByUIInfo(EUIID.MainUI) != null)
        {
            UIManager.ShowMainUI();
            return;
        }
        UIManager.ShowUI((int)EUIID.MainUI, OnShowMainUI);
        UIManager.ShowUI(EUIID.PickUpUI);
    }

	/// <summary>
	/// Runs after the main UI has loaded, to re-initialise the minimap and the ground click
	/// handling.
	/// </summary>
	private void OnShowMainUI(bool bSucc, object[] param)
	{
        CEventManager.Instance.FireEvent(EEventType.Event_MiniMapLogicInit);
		GameManager.gameManager.LoadGroundOnCLick(GameManager.gameManager.GameSettingManager.GroupPointRoot);
	}

    /// <summary>
    /// Clearing the main-UI flag stops OnDestroy from reopening the main UI over the charge panel.
    /// </summary>
    public void RechargeBtnOnClick()
	{
		m_bIsShowMainUI = false;
        // The first-charge panel opens while any first-charge tier is still unreached or
        // unclaimed. Otherwise the charge panel opens on the recharge page, and only if it is not
        // already open.
        if (isShowChouChong())
        {
            UIManager.ShowUI(EUIID.ChouChongMainUI);
        }
        else if (UIManager.GetUIByUIInfo(EUIID.NewChargeUI) == null)
        {
            UIManager.ShowUI(EUIID.NewChargeUI, (bool bSync, object[] vParam) => {
                UIManager.AddCacheUIInfo((int)UI_Charge_Type.UI_TYPE_RECHARGE);
            });
        }
		
	}

	public void BeStrongBtnOnClick()
	{
	    m_bIsShowMainUI = false;
        // When the function flag at m_JingJieOpenId is set, the property panel opens on the
        // advance page; otherwise the property set panel opens on the adherents page.
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, m_JingJieOpenId))
        {
            UIManager.ShowUI((int)EUIID.PlayerProperty, (bool bSynv, object[] vParam) => {
                UIManager.AddCacheUIInfo((int)UI_BASEPROPERTY_TYPE.UI_PAGE_ADVANCE);
                CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
            });
        }
        else
        {
            // Here the page is queued for the target UI before it opens, whereas the first path
            // adds the cache entry in the load callback.
            UIManager.AddCacheUIInfoToUI(EUIID.PlayerPropertySet, (int)UI_BASEPROPERTY_TYPE.UI_PAGE_ADHERENTS);
            UIManager.ShowUI(EUIID.PlayerPropertySet, (bool bSynv, object[] vParam) => {
                CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
            });
        }
    }

	/// <summary>
	/// Clears the cache, queues the adherents page for the property set panel, then adds the equip
	/// page entry once it has loaded.
	/// </summary>
	public void EquipSBtnOnClick()
    {
        m_bIsShowMainUI = false;
		UIManager.ClearAllCacheUI();
        UIManager.AddCacheUIInfoToUI(EUIID.PlayerPropertySet, (int)UI_BASEPROPERTY_TYPE.UI_PAGE_ADHERENTS);
        UIManager.ShowUI(EUIID.PlayerPropertySet, (bool bSynv, object[] vParam) => {
            UIManager.AddCacheUIInfo(UIInfo.UI_BASEPROPERTY_TYPE_EQUIP);
            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
        });
    }
	/// <summary>
	/// Same pattern as the equip button, with the newer adherents page queued both before and after
	/// loading.
	/// </summary>
	public void ExpBtnOnClick()
    {
        m_bIsShowMainUI = false;
		UIManager.ClearAllCacheUI();
        UIManager.AddCacheUIInfoToUI(EUIID.PlayerPropertySet, (int)UI_BASEPROPERTY_TYPE.UI_PAGE_ADHERENTS_NEW);
        UIManager.ShowUI(EUIID.PlayerPropertySet, (bool bSynv, object[] vParam) => {
            UIManager.AddCacheUIInfo((int)UI_BASEPROPERTY_TYPE.UI_PAGE_ADHERENTS_NEW);
            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
        });
    }

	/// <summary>
	/// 自动复活
	/// </summary>
	public void InitAutoRelive()
	{
        bool AutoRelive = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_AutoReLive);
        m_CheckBoxHook.gameObject.SetActive(AutoRelive);
	}

    /// <summary>
    /// Only flips the setting; the hook is updated when UpdateAutoRelive receives the setting
    /// change event.
    /// </summary>
    public void OnAutoReliveBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        bool bAutoRelive = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_AutoReLive);
        GameManager.gameManager.GameSettingManager.SetGuaJiParam(EGuaJiGameSetType.Type_AutoReLive, !bAutoRelive);
    }

    /// <summary>
    /// Ignores changes to other settings; for auto revive, it tests that type's bit within the
    /// packed value and shows the hook to match.
    /// </summary>
    private void UpdateAutoRelive(int nType, int nGuaJieValue)
    {
        if (nType == (int)EGuaJiGameSetType.Type_AutoReLive)
        {
            bool bAutoRelive = BitOperator.GetBitFlag(nGuaJieValue, nType);

            m_CheckBoxHook.gameObject.SetActive(bAutoRelive);
        }
    }


    /// <summary>
    /// True while any first-charge reward tier is still unreached or unclaimed; false once all are
    /// claimed.
    /// </summary>
    public bool isShowChouChong()
    {
        if (IsGetAllNewShouChongReward())
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 判断3个区间的新手券领取状态
    /// </summary>
    private bool IsGetAllNewShouChongReward() {
        int TotalRechargeMoney = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney);

   
        for (int i = 700; i <= 702;i++)
        {
            Tab_OperationActivityGift tog = DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(i);
            if (tog != null)
            {
                bool comReward = false;
                if (tog.ID == 700)
                {
                    comReward = TotalRechargeMoney > 0;
                }
                else
                {
                    comReward = TotalRechargeMoney >= tog.Param;
                }
                

                // Subtraction binds tighter than the shift, so row 701 tests the value 4.
                bool NotGetReward = comReward && ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_FirstRechargeNew) & (1 << tog.ID - 699)) == 0);
             

                // Any unreached tier ends the check with false, the same as a reached but
                // unclaimed one.
                if (comReward == false)
                {
                    return false;
                }


                if (NotGetReward == true)
                {
                    return false;
                }

            }
        }

        // True when every existing row is reached and claimed, or when none of the three rows
        // exist.
        return true;
    }
}
