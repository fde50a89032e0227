/*
 * Runs the panel for a cumulative real-money recharge event: it finds the event from activity base
 * 3310 and shows a countdown, a paged grid of reward tiers, up to three reward previews, a 3D
 * model and a daily gift button. UpdatePanel must call UpdateBottom first, because UpdateBottom
 * sets vCurBaseTab, which the model, skill icon, texture callbacks and click handlers all read.
 * Tier data comes from RealPayTotalRechargeData and the player's recharge list, and each tier row
 * is a RealPayTotalRechargeItem. While the panel is enabled, two events rerun UpdateBottom and
 * UpdateRedPoint, and Update redraws the countdown until the end time passes.
 */
using System;
using System.Collections.Generic;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Garrevex;
using UnityEngine;

public class RealPayTotalRecharge : ComponentBase
{
	private GameObject m_ItemObj;

	private UIGrid m_ItemGrid;

	private UIScrollView m_Scroll;

	private UITexture m_Texture;

	private UISprite m_TitleSprite;

	private GameObject m_ModelNameEffectObj;

	private GameObject m_ModelNameEffectRoot;

	private GameObject m_CanGetDesc;

	private GameObject m_AlreadyGetDesc;

	private GameObject m_GetBtnRedPoint;

	private Transform m_RewardShowList;

	private GameObject m_alreadyGetDailyGift;

	private UILabel m_ModelName;

	private UILabel m_TimeLabel;

	private UILabel m_CountLabel;

	private UILabel m_CurrentRechargeLevelLabel;

	private UISprite m_skillIcon;

	private UITexture m_BgTexture;

	private UITexture m_TitleTexture;

	private UITexture m_DescTexture;

	private UITexture m_RewardShowTitleTexture;

	private UIButton m_getBtn;

	private GameObject itemRoot01;

	/// <summary>
	/// Server-side activity id found from base 3310; stays -1 if no configured activity has that
	/// base.
	/// </summary>
	private int activityId = -1;

	/// <summary>
	/// First tier of the current tier list; set at the end of UpdateBottom and read by everything
	/// that shows the main model or the daily gift.
	/// </summary>
	private Tab_RealPayTotalRecharge vCurBaseTab;

	/// <summary>
	/// Set once the countdown has passed the end time, so Update stops recomputing it.
	/// </summary>
	private bool m_bEnd;

	/// <summary>
	/// Seconds part of the last countdown drawn; the label is rebuilt only when this changes.
	/// </summary>
	private int m_lastSecond = -1;

	private Games.FakeObject.FakeObject m_FakeObj;

	private GameObject m_skillObj;

	/// <summary>
	/// Preview slot whose model is currently shown, or null while the main event model is shown.
	/// </summary>
	private GameObject m_lastSelectBtnGo;

	private RealPayTotalRechargeData mRealPayTotalRechargeData => GameManager.gameManager.PlayerDataPool.RealPayTotalRechargeData;

	private List<WELTATRORechargeActivityData> NewRchargeData => GameManager.gameManager.PlayerDataPool.NewRechareDataList;

	public override void Awake()
	{
		// The fields must be bound before anything else runs, since every later step uses them.
		InitAttr();
		if (itemRoot01 == null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(base.gameObject);
		}
		// The model-name effect is instantiated under its root once, at creation.
		NGUITools.AddChild(m_ModelNameEffectRoot, m_ModelNameEffectObj, false);
		OnEnable();
		// Fills the panel before the timer is created, so the first frame already shows data.
		UpdatePanel();
		CreateUpdateTimer(UpdateTimerType.OneThousand);
	}

	private void InitAttr()
	{
		// Widgets are taken by fixed index, so the prefab's attribute lists must keep this order.
		AttributeList attrList = GetAttrList();
		List<UILabel> lstLabel = attrList.m_lstLabel;
		m_ItemObj = attrList.m_lstGameObj[0];
		m_ItemGrid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
		m_Scroll = attrList.m_lstGameObj[2].GetComponent<UIScrollView>();
		m_Texture = attrList.m_lstGameObj[3].GetComponent<UITexture>();
		m_TitleSprite = attrList.m_lstGameObj[4].GetComponent<UISprite>();
		m_ModelNameEffectObj = attrList.m_lstGameObj[5];
		m_ModelNameEffectRoot = attrList.m_lstGameObj[6];
		m_CanGetDesc = attrList.m_lstGameObj[7];
		m_AlreadyGetDesc = attrList.m_lstGameObj[8];
		m_RewardShowList = attrList.m_lstGameObj[9].transform;
		m_GetBtnRedPoint = attrList.m_lstGameObj[10];
		m_alreadyGetDailyGift = attrList.m_lstGameObj[11];
		m_ModelName = lstLabel[0];
		m_TimeLabel = lstLabel[1];
		m_CountLabel = lstLabel[2];
		m_CurrentRechargeLevelLabel = lstLabel[3];
		m_skillIcon = attrList.m_lstSprite[0];
		m_BgTexture = attrList.m_lstTexture[0];
		m_TitleTexture = attrList.m_lstTexture[1];
		m_DescTexture = attrList.m_lstTexture[2];
		m_RewardShowTitleTexture = attrList.m_lstTexture[3];
		m_skillObj = attrList.m_lstUIButton[0].gameObject;
		attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnSkillBtnClick));
		m_getBtn = attrList.m_lstUIButton[1];
		m_getBtn.onClick.Add(new EventDelegate(OnGetBtnClick));
		attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(CloseBtnOnClick));
	}

	public override void OnEnable()
	{
		// Action 0 asks the server for the recharge activity state; the panel is redrawn when the
		// matching events arrive.
		GetRechargeMsg();
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateRealPayRecharge, UpdateBottom);
		CEventManager.Instance.RegisterEvent(EEventType.Event_RealPayTotalRechargeDailyUpdate, UpdateRedPoint);
	}

	private void GetRechargeMsg()
	{
		CG_RechargeActivity_Ask cG_RechargeActivity_Ask = new CG_RechargeActivity_Ask();
		cG_RechargeActivity_Ask.Action = 0;
		NetworkSystem.Instance.SendMessage(cG_RechargeActivity_Ask);
	}

	public override void Update()
	{
		if (!m_bEnd)
		{
			UpdateEndTime();
		}
	}

	public override void OnDisable()
	{
		// Unregisters the two handlers added in OnEnable so a hidden or destroyed panel is not
		// redrawn.
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateRealPayRecharge, UpdateBottom);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_RealPayTotalRechargeDailyUpdate, UpdateRedPoint);
	}

	public override void OnDestroy()
	{
		// Unregisters the handlers and then destroys the model shown in the preview.
		OnDisable();
		if (m_FakeObj != null)
		{
			m_FakeObj.HideFakeObj(bDestroy: true);
		}
	}

	private void UpdateEndTime()
	{
		// A closed or unknown activity leaves the label and m_bEnd unchanged.
		if (!mRealPayTotalRechargeData.IsOpenActivityByBaseId(activityId))
		{
			return;
		}
		DateTime endTime = mRealPayTotalRechargeData.GetEndTime(activityId);
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		if (endTime > curDateTime)
		{
			m_bEnd = false;
			TimeSpan timeSpan = endTime - curDateTime;
			// The largest nonzero unit picks the format; for example 1 day 2 h 3 min 4 s shows all
			// four units, while 0 days 0 h 5 min 9 s shows only minutes and seconds.
			if (m_lastSecond != timeSpan.Seconds)
			{
				if (timeSpan.Days != 0)
				{
					m_TimeLabel.text = timeSpan.Days + Utils.Day + timeSpan.Hours + Utils.Hour + timeSpan.Minutes + Utils.Minute + timeSpan.Seconds + Utils.Second;
				}
				else if (timeSpan.Hours != 0)
				{
					m_TimeLabel.text = timeSpan.Hours + Utils.Hour + timeSpan.Minutes + Utils.Minute + timeSpan.Seconds + Utils.Second;
				}
				else if (timeSpan.Minutes != 0)
				{
					m_TimeLabel.text = timeSpan.Minutes + Utils.Minute + timeSpan.Seconds + Utils.Second;
				}
				else
				{
					m_TimeLabel.text = timeSpan.Seconds + Utils.Second;
				}
				m_lastSecond = timeSpan.Seconds;
			}
		}
		else if (!m_bEnd)
		{
			m_bEnd = true;
			// Written once, when the end time is first reached; m_bEnd then stops further calls.
			m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1667049);
		}
	}

	/// <summary>
	/// Reuses one model object and reloads it with the given id each time; an empty name hides the
	/// name label.
	/// </summary>
	private void InitFakeObj(int fakeObjId, string modelName = "")
	{
		if (m_FakeObj == null)
		{
			m_FakeObj = new Games.FakeObject.FakeObject();
		}
		m_FakeObj.initFakeObject(fakeObjId, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.RongYaoBg, RENDER_MODE.CAMERA, ROTATE_TYPE.NONE);
		m_FakeObj.PlayLeisureAnim(true);
		if (string.IsNullOrEmpty(modelName))
		{
			if (m_ModelName.gameObject.activeSelf)
			{
				m_ModelName.gameObject.SetActive(value: false);
			}
		}
		else
		{
			m_ModelName.text = modelName;
			if (!m_ModelName.gameObject.activeSelf)
			{
				m_ModelName.gameObject.SetActive(value: true);
			}
		}
	}

	/// <summary>
	/// Returns the Group of the first configured activity with this id, or -1; GetNextCount uses it
	/// as the tier list key.
	/// </summary>
	private int GetParam2(int activityID)
	{
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		if (serverCfg.NewRechargeActivities == null)
		{
			return -1;
		}
		for (int i = 0; i < serverCfg.NewRechargeActivities.Count; i++)
		{
			if (serverCfg.NewRechargeActivities[i].ActivityId == activityID)
			{
				return serverCfg.NewRechargeActivities[i].Group;
			}
		}
		return -1;
	}

	public void UpdatePanel()
	{
		if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(3310) != null)
		{
			// Maps the base id to the running activity id in the server config, which every later
			// lookup keys on.
			activityId = mRealPayTotalRechargeData.GetActivityIdByTabId(3310);
			UpdateBottom();
			// Must come after UpdateBottom, which sets vCurBaseTab.
			InitFakeObj(int.Parse(vCurBaseTab.BigFake), vCurBaseTab.FakeObjName);
			// The panel shows the scene's model camera output as its texture.
			m_Texture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;
			Tab_PassiveSkillBase dataById = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vCurBaseTab.SkillId);
			if (dataById != null)
			{
				UIManager.SetSkillIcon(m_skillIcon, dataById.Icon);
				if (!m_skillIcon.transform.parent.gameObject.activeSelf)
				{
					m_skillIcon.transform.parent.gameObject.SetActive(value: true);
				}
			}
			else if (m_skillIcon.transform.parent.gameObject.activeSelf)
			{
				m_skillIcon.transform.parent.gameObject.SetActive(value: false);
			}
			if (!string.IsNullOrEmpty(vCurBaseTab.TitleIconName))
			{
				// The three images load asynchronously; each callback sizes the texture and moves
				// it to the position set in vCurBaseTab.
				GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/RealPayTotalRecharge/" + vCurBaseTab.TitleIconName, m_TitleTexture, OnTitleTextureLoad));
			}
			if (!string.IsNullOrEmpty(vCurBaseTab.DescIconName))
			{
				GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/RealPayTotalRecharge/" + vCurBaseTab.DescIconName, m_DescTexture, OnDescTextureLoad));
			}
			if (!string.IsNullOrEmpty(vCurBaseTab.RewardShowTitleIcon))
			{
				GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/RealPayTotalRecharge/" + vCurBaseTab.RewardShowTitleIcon, m_RewardShowTitleTexture, OnRewardShowTitleTextureLoad));
			}
			UpdateRedPoint();
		}
	}

	private void OnTitleTextureLoad()
	{
		m_TitleTexture.MakePixelPerfect();
		m_TitleTexture.transform.localPosition = new Vector3(vCurBaseTab.TitleIconPositionX, vCurBaseTab.TitleIconPositionY, vCurBaseTab.TitleIconPositionZ);
	}

	private void OnDescTextureLoad()
	{
		m_DescTexture.MakePixelPerfect();
		m_DescTexture.transform.localPosition = new Vector3(vCurBaseTab.DescIconPositionX, vCurBaseTab.DescIconPositionY, vCurBaseTab.DescIconPositionZ);
	}

	private void OnRewardShowTitleTextureLoad()
	{
		m_RewardShowTitleTexture.MakePixelPerfect();
		m_RewardShowTitleTexture.transform.localPosition = new Vector3(vCurBaseTab.RewardShowTitleIconPositionX, vCurBaseTab.RewardShowTitleIconPositionY, vCurBaseTab.RewardShowTitleIconPositionZ);
	}

	/// <summary>
	/// Finds the page holding the first unclaimed tier, fills up to six rows for it, fills up to
	/// three preview slots from that page and updates the page counter.
	/// </summary>
	private void UpdateBottom()
	{
		GetNextCount();
		NGUITools.HideChildren(m_ItemGrid, itemRoot01);
		int param = mRealPayTotalRechargeData.GetParam2(activityId);
		List<Tab_RealPayTotalRecharge> tabList = mRealPayTotalRechargeData.GetTabList(param, activityId);
		List<int> list = new List<int>();
		int num = -1;
		// If several entries share the activity id, the last one's amount wins and all their
		// claimed lists are merged; with none, the amount stays -1.
		for (int i = 0; i < NewRchargeData.Count; i++)
		{
			if (NewRchargeData[i].Id == activityId)
			{
				num = NewRchargeData[i].YuanBao;
				list.AddRange(NewRchargeData[i].Rewards);
			}
		}
		int num2 = 0;
		// Counts the claimed tiers at the front of the list and stops at the first unclaimed one.
		for (int j = 0; j < tabList.Count && list.Contains(tabList[j].Id); j++)
		{
			num2++;
		}
		// Pages hold six tiers. For example, with 14 tiers and 6 claimed, num3 = 1 and num4 = 3;
		// since 6 % 6 == 0 and 1 < 3, num3 becomes 2, giving tiers 6 to 11 and the label "2/3".
		int num3 = (int)Math.Ceiling((double)num2 / 6.0);
		int num4 = (int)Math.Ceiling((double)tabList.Count / 6.0);
		if (num2 == 0)
		{
			// With nothing claimed, the first page is shown.
			num3 = 1;
		}
		else if (num2 % 6 == 0 && num3 < num4)
		{
			num3++;
		}
		m_CountLabel.text = num3 + "/" + num4;
		int num5 = (num3 - 1) * 6;
		// The last page ends at the list's end; with 14 tiers, page 3 shows tiers 12 and 13.
		int num6 = ((num3 < num4) ? (num3 * 6) : tabList.Count);
		int num7 = 0;
		int num8 = 0;
		for (int k = num5; k < num6; k++)
		{
			// Row states: 1 is claimed, 2 is reached but not claimed, 3 is not yet reached.
			num7 = 0;
			if (list.Contains(tabList[k].Id))
			{
				num7 = 1;
			}
			else if (num >= tabList[k].RechargeNum)
			{
				num7 = 2;
			}
			else
			{
				num7 = 3;
			}
			GameObject gameObject;
			// Reuses existing grid children by position and creates a new row only when the grid
			// has too few.
			if (num8 + 1 <= m_ItemGrid.transform.childCount)
			{
				gameObject = m_ItemGrid.transform.GetChild(num8).gameObject;
			}
			else
			{
				gameObject = NGUITools.AddChild(m_ItemGrid.gameObject, m_ItemObj, false);
			}
			if (!gameObject.activeSelf)
			{
				gameObject.SetActive(value: true);
			}
			CheckAndAddComp<RealPayTotalRechargeItem>(gameObject).Init(tabList[k], activityId, num7);
			// The first three tiers on the page also fill the three reward preview slots.
			if (num8 < 3)
			{
				Transform child = m_RewardShowList.GetChild(num8);
				if (child != null)
				{
					Transform transform = child.Find("Icon");
					if (transform != null)
					{
						transform.GetComponent<UISprite>().spriteName = tabList[k].RewardSpriteName;
						transform.GetComponent<UISprite>().MakePixelPerfect();
						switch (tabList[k].RewardShowType)
						{
						case 1:
						{
							// Picks the job's entry in ItemByJobList; for example MenPai 20 gives
							// index 1.
							int index = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1;
							if (tabList[k].ItemByJobList[index] != -1)
							{
								// The child's name stores the id that OnRewardShowItemClick parses
								// and passes to InitFakeObj; types 2 to 4 leave the name as it is.
								transform.GetChild(0).name = tabList[k].ItemByJobList[index].ToString();
							}
							break;
						}
						case 2:
						case 3:
						case 4:
							break;
						default:
							transform.GetChild(0).name = tabList[k].RewardFakeObjId.ToString();
							break;
						}
						// The click handler is replaced every time UpdateBottom runs, so repeated
						// refreshes keep a single handler on the same button.
						EventDelegate.Set(transform.GetComponent<UIButton>().onClick, new EventDelegate(OnRewardShowItemClick, transform.GetChild(0).gameObject));
					}
					transform = child.Find("Name");
					if (transform != null)
					{
						transform.GetComponent<UILabel>().text = tabList[k].RewardFakeObjName;
					}
				}
			}
			num8++;
		}
		// Rows left over from a longer page are hidden and kept for reuse.
		for (int l = num8; l < m_ItemGrid.transform.childCount; l++)
		{
			m_ItemGrid.transform.GetChild(l).gameObject.SetActive(value: false);
		}
		m_ItemGrid.Reposition();
		m_Scroll.ResetPosition();
		// Sets the tier that UpdatePanel and the click handlers read.
		vCurBaseTab = tabList[0];
	}

	private void GetNextCount()
	{
		Tab_RealPayTotalRecharge tab_RealPayTotalRecharge = null;
		// A missing record gives -1, which is treated as nothing recharged.
		int num = mRealPayTotalRechargeData.GetRechargeCount(activityId);
		if (num < 0)
		{
			num = 0;
		}
		int param = GetParam2(activityId);
		List<Tab_RealPayTotalRecharge> tabList = mRealPayTotalRechargeData.GetTabList(param, activityId);
		// Takes the first tier in list order whose requirement exceeds the current amount; if
		// there is none, the "already got" text is shown.
		for (int i = 0; i < tabList.Count; i++)
		{
			if (tabList[i].RechargeNum > num)
			{
				tab_RealPayTotalRecharge = tabList[i];
				break;
			}
		}
		m_AlreadyGetDesc.gameObject.SetActive(tab_RealPayTotalRecharge == null);
		m_CanGetDesc.gameObject.SetActive(tab_RealPayTotalRecharge != null);
		if (tab_RealPayTotalRecharge != null)
		{
			// The gap is in hundredths; for example, a requirement of 64800 and an amount of 30000
			// show 348.00.
			m_CurrentRechargeLevelLabel.text = string.Format(StrDictionary.GetClientDictionaryString(60007002), ((float)(tab_RealPayTotalRecharge.RechargeNum - num) / 100f).ToString("f2"));
		}
	}

	private void UpdateRedPoint()
	{
		bool flag = CanGetRewardByActivityId();
		m_GetBtnRedPoint.SetActive(flag);
		// The button and its press scaling are turned off while the daily gift is not available.
		m_getBtn.enabled = flag;
		m_getBtn.transform.GetComponent<UIButtonScale>().enabled = flag;
		m_alreadyGetDailyGift.SetActive(!flag);
	}

	public bool CanGetRewardByActivityId()
	{
		// The stored value divided by 100 is compared with what CheckRefreshTime returns for the
		// daily five o'clock refresh; any difference means the daily gift can be taken.
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_FirstRechargeNewEnd);
		int num = TimeCheckHelp.CheckRefreshTime(missionDataById / 100, ERefreshType.DailyAtFive);
		if (missionDataById / 100 != num)
		{
			return true;
		}
		return false;
	}

	private void OnGetBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		CG_RewardType cG_RewardType = new CG_RewardType();
		cG_RewardType.Type = 18;
		// Type 18 with the current tier's DailyRewardId claims the daily gift.
		cG_RewardType.nParam1 = vCurBaseTab.DailyRewardId;
		NetworkSystem.Instance.SendMessage(cG_RewardType);
	}

	private void OnSkillBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
		// Converts the button's world position into UI root space so the tip appears beside it.
		Vector3 position = UIRoot.list[0].transform.InverseTransformPoint(m_skillObj.transform.position);
		Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.PassiveSkill, position, vCurBaseTab.SkillId);
	}

	private void CloseBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
		UIManager.CloseUI(895);
	}

	private void OnRewardShowItemClick(GameObject fakeObjRoot)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
		// A second click on the same preview slot switches back to the event's main model;
		// m_lastSelectBtnGo is cleared, so a third click shows the slot's model again.
		if (m_lastSelectBtnGo == fakeObjRoot)
		{
			InitFakeObj(int.Parse(vCurBaseTab.BigFake), vCurBaseTab.FakeObjName);
			m_lastSelectBtnGo = null;
			return;
		}
		if (!int.TryParse(fakeObjRoot.name, out var result))
		{
			return;
		}
		// Ids of zero or less, or names that do not parse, leave the current model shown.
		if (result > 0)
		{
			InitFakeObj(result);
			m_lastSelectBtnGo = fakeObjRoot;
		}
	}
}
