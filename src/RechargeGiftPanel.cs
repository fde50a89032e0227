/*
 * Lists the recharge gift rows and counts down the time left for them. Init fills the grid in
 * three passes ordered by GetStage; it runs from Awake and on each Event_UpdateFirstRecharge.
 * Event_UpdateRechargeModel rebuilds the preview model drawn into m_FakeTex. Both events and the
 * IsRechargeGiftPanel flag are set in OnEnable and undone in OnDisable. Update formats the
 * countdown to a deadline seven days after RechargeGiftTime and stops for good once that deadline
 * passes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.FakeObject;
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;

public class RechargeGiftPanel : ComponentBase
{
	public UIScrollView m_ScrollView;

	public UIGrid m_Grid;

	public UILabel m_Time;

	public GameObject m_Tag;

	private GameObject itemRoot01;

	/// <summary>
	/// Set once the deadline passes; Update then does nothing more, even if RechargeGiftTime
	/// changes later.
	/// </summary>
	private bool bEnd;

	private UITexture m_FakeTex;

	private FakeObject m_FakeObj;

	/// <summary>
	/// Seconds part last shown; the label is rebuilt only when it changes.
	/// </summary>
	private int m_lastSecond = -1;

	public override void Awake()
	{
		List<GameObject> lstGameObj = GetAttrList().m_lstGameObj;
		m_ScrollView = lstGameObj[0].GetComponent<UIScrollView>();
		m_Grid = lstGameObj[1].GetComponent<UIGrid>();
		m_Time = lstGameObj[2].GetComponent<UILabel>();
		m_Tag = lstGameObj[3];
		m_FakeTex = lstGameObj[4].GetComponent<UITexture>();
		m_FakeObj = new FakeObject();
		// The texture shows whatever the scene's fake-object camera renders, so the model built by
		// UpdateModel appears here.
		m_FakeTex.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;
		if (itemRoot01 == null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(gameObject);
		}
		// Init runs before OnEnable registers Event_UpdateFirstRecharge, so the first grid is
		// built by this direct call.
		Init();
		OnEnable();
		CreateUpdateTimer(UpdateTimerType.OneThousand);
	}

	public override void OnEnable()
	{
		GameManager.gameManager.PlayerDataPool.IsRechargeGiftPanel = true;
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateFirstRecharge, Init);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateRechargeModel, UpdateModel);
	}

	public override void OnDisable()
	{
		GameManager.gameManager.PlayerDataPool.IsRechargeGiftPanel = false;
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateFirstRecharge, Init);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateRechargeModel, UpdateModel);
	}

	/// <summary>
	/// The order is stage 1, then 2, then 3. Rows are reused through HideChildren and GetChild with
	/// itemRoot01, and null table entries are skipped.
	/// </summary>
	public void Init()
	{
		NGUITools.HideChildren(m_Grid, itemRoot01);
		foreach (Tab_RechargeGift listDatum in DataInstance<Tab_RechargeGift>.Instance.ListData)
		{
			if (listDatum != null && GetStage(listDatum) == 1)
			{
				GameObject child = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Tag);
				RechargeGiftTag rechargeGiftTag = this.CheckAndAddComp<RechargeGiftTag>(child);
				rechargeGiftTag.Init(listDatum);
			}
		}
		foreach (Tab_RechargeGift listDatum2 in DataInstance<Tab_RechargeGift>.Instance.ListData)
		{
			if (listDatum2 != null && GetStage(listDatum2) == 2)
			{
				GameObject child2 = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Tag);
				RechargeGiftTag rechargeGiftTag2 = this.CheckAndAddComp<RechargeGiftTag>(child2);
				rechargeGiftTag2.Init(listDatum2);
			}
		}
		foreach (Tab_RechargeGift listDatum3 in DataInstance<Tab_RechargeGift>.Instance.ListData)
		{
			if (listDatum3 != null && GetStage(listDatum3) == 3)
			{
				GameObject child3 = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Tag);
				RechargeGiftTag rechargeGiftTag3 = this.CheckAndAddComp<RechargeGiftTag>(child3);
				rechargeGiftTag3.Init(listDatum3);
			}
		}
		m_Grid.Reposition();
	}

	private void UpdateModel()
	{
		m_FakeObj.initFakeObject(510300, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
		m_FakeObj.PlayLeisureAnim(true);
	}

	public override void Update()
	{
		if (bEnd)
		{
			return;
		}
		// Multiplying by 10000 turns milliseconds into DateTime ticks; 6048000000000 ticks is
		// 604800 seconds, which is seven days.
		DateTime d = new DateTime(ServerTimeHelper.CurServerTime * 10000);
		DateTime dateTime = new DateTime(GameManager.gameManager.PlayerDataPool.RechargeGiftTime * 10000 + 6048000000000L);
		if (d < dateTime)
		{
			TimeSpan timeSpan = dateTime - d;
			// Example: 1 day 2 h 3 min 4 s left gives the green prefix followed by 1, Day, 2,
			// Hour, 3, Minute, 4, Second. With no days the day part is dropped, and so on down the
			// units.
			if (m_lastSecond != timeSpan.Seconds)
			{
				if (timeSpan.Days != 0)
				{
					StringBuilder stringBuilder = MyStrBuilder.Get();
					stringBuilder.Append("[34BA45]");
					stringBuilder.Append(timeSpan.Days);
					stringBuilder.Append(Utils.Day);
					stringBuilder.Append(timeSpan.Hours);
					stringBuilder.Append(Utils.Hour);
					stringBuilder.Append(timeSpan.Minutes);
					stringBuilder.Append(Utils.Minute);
					stringBuilder.Append(timeSpan.Seconds);
					stringBuilder.Append(Utils.Second);
					string text = stringBuilder.ToString();
					MyStrBuilder.Recycle(stringBuilder);
					m_Time.text = text;
				}
				else if (timeSpan.Hours != 0)
				{
					StringBuilder stringBuilder2 = MyStrBuilder.Get();
					stringBuilder2.Append("[34BA45]");
					stringBuilder2.Append(timeSpan.Hours);
					stringBuilder2.Append(Utils.Hour);
					stringBuilder2.Append(timeSpan.Minutes);
					stringBuilder2.Append(Utils.Minute);
					stringBuilder2.Append(timeSpan.Seconds);
					stringBuilder2.Append(Utils.Second);
					string text2 = stringBuilder2.ToString();
					MyStrBuilder.Recycle(stringBuilder2);
					m_Time.text = text2;
				}
				else if (timeSpan.Minutes != 0)
				{
					StringBuilder stringBuilder3 = MyStrBuilder.Get();
					stringBuilder3.Append("[34BA45]");
					stringBuilder3.Append(timeSpan.Minutes);
					stringBuilder3.Append(Utils.Minute);
					stringBuilder3.Append(timeSpan.Seconds);
					stringBuilder3.Append(Utils.Second);
					string text3 = stringBuilder3.ToString();
					MyStrBuilder.Recycle(stringBuilder3);
					m_Time.text = text3;
				}
				else if (timeSpan.Seconds != 0)
				{
					StringBuilder stringBuilder4 = MyStrBuilder.Get();
					stringBuilder4.Append("[34BA45]");
					stringBuilder4.Append(timeSpan.Seconds);
					stringBuilder4.Append(Utils.Second);
					string text4 = stringBuilder4.ToString();
					MyStrBuilder.Recycle(stringBuilder4);
					m_Time.text = text4;
				}
				m_lastSecond = timeSpan.Seconds;
			}
			return;
		}
		// Reached only once, because bEnd stops every later call at the top.
		bEnd = true;
		m_Time.text = "[FF0A0AFF]" + StrDictionary.GetClientDictionaryString(2030385);
	}

	/// <summary>
	/// Refreshes the stage of each grid child without reordering, so rows keep the order Init gave
	/// them.
	/// </summary>
	public void UpdateTag()
	{
		for (int i = 0; i < m_Grid.GetChildList().Count; i++)
		{
			this.CheckAndAddComp<RechargeGiftTag>(m_Grid.GetChildList()[i].gameObject).InitStage();
		}
	}

	/// <summary>
	/// Returns 2 while total recharge is below the row's Glod threshold, 1 once it is reached with
	/// bit Id of the reward mask clear, and 3 once it is reached with that bit set. Example:
	/// threshold 100, total 150, bit clear gives 1.
	/// </summary>
	public int GetStage(Tab_RechargeGift vTab)
	{
		if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney) < vTab.Glod)
		{
			return 2;
		}
		if (!BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RechargeReward), vTab.Id))
		{
			return 1;
		}
		return 3;
	}
}
