/*
 * Shows the collect-and-exchange activity. Awake builds one CollectShopItem row per
 * Tab_CollectActivity entry and starts an update timer whose Update ticks drive the countdown
 * label. While enabled, it listens for Event_CollectShopEChange; on that event every row recounts
 * its items, and EventCheckFuLiRedPoint is fired. IsOpen turns false once the end time passes and
 * stays false.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;
using System;
using Garrevex;
using Games.LogicObj;
using Games.Item;

public class CollectLogic : ComponentBase
{
	public UIGrid m_GiftGrid;			//每个格式
	public UIScrollView m_GiftScrollView;	//下方的滑动窗口
	public GameObject m_GiftTypeObj;	//类型礼包的对象
	public UILabel m_CountLabel;
	private GameObject itemRoot01;
	private GameObject m_shopInItemRoot;
	public GameObject m_itemPrefab;

	/// <summary>
	/// Set false on the first tick after the end time, so Event_IsOpenKaifu fires only on that
	/// tick.
	/// </summary>
	public bool IsOpen = true;
	public const int ActivityOpenTime = 5;
	/// <summary>
	/// Minutes part of the last time-left value shown. The initial -1 forces the first tick to
	/// write the label.
	/// </summary>
	private int nTime1 = -1;
	public override void Awake()
	{
		m_GiftGrid = transform.Find("TagList/ScrollView/Grid").GetComponent<UIGrid>();
		m_GiftScrollView = transform.Find("TagList/ScrollView").GetComponent<UIScrollView>();
		m_CountLabel = transform.Find("Tips/Time").GetComponent<UILabel>();
		m_GiftTypeObj = transform.Find("ShopInfo").gameObject;

		if (itemRoot01 == null)
		{
			// Must exist before InitCollectInfo, which passes this node with the grid to both
			// NGUITools calls.
			itemRoot01 = UIManager.CreateEmptyNode(gameObject);
		}
		InitCollectInfo();

		OnEnable();
		CreateUpdateTimer(UpdateTimerType.OneThousand);
	}

	public override void Update()
	{
		CollectCountDown();
	}
	public override void OnEnable()
	{
		//注册
		CEventManager.Instance.RegisterEvent(EEventType.Event_CollectShopEChange, UpdateShopInfo);

		m_GiftGrid.Reposition();
		m_GiftScrollView.ResetPosition();
	}

	//关闭的时候调用
	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_CollectShopEChange, UpdateShopInfo);
	}

	public override void OnDestroy()
	{
		OnDisable();
	}
	public void UpdateShopInfo()
	{
		for (int i = 0; i < m_GiftGrid.GetChildList().Count; i++)
		{
			// Each grid child is expected to carry the CollectShopItem added in InitCollectInfo.
			var collect = ComponentFactory.Inst.GetComponent<CollectShopItem>(m_GiftGrid.GetChildList()[i].gameObject);
			collect.OnEChangeSuccess();
		}

		CEventManager.Instance.FireEvent(EEventType.EventCheckFuLiRedPoint);
	}


	void InitCollectInfo()
	{
		NGUITools.HideChildren(m_GiftGrid, itemRoot01);
		m_GiftScrollView.ResetPosition();

		List<Tab_CollectActivity> listCollect = DataInstance<Tab_CollectActivity>.Instance.ListData;
		List<Tab_CollectActivity> tempActivityList = new List<Tab_CollectActivity>();
		for (int i = 0; i < listCollect.Count; i++)
		{
			tempActivityList.Add(listCollect[i]);
		}

		if (tempActivityList.Count > 0)
		{   
			for (int i = 0; i < tempActivityList.Count; i++)
			{
				//显示物品 
				GameObject GiftTypeObj = NGUITools.GetChild(m_GiftGrid.gameObject, itemRoot01, m_GiftTypeObj);
				GiftTypeObj.SetActive(true);
				var logic = this.CheckAndAddComp<CollectShopItem>(GiftTypeObj);
				// The row gets the entry's ID as its Index, which it later sends in the exchange
				// request.
				logic.InitItem(tempActivityList[i], tempActivityList[i].ID);

				m_GiftGrid.Reposition();
			}
		}

		m_GiftGrid.Reposition();
		m_GiftScrollView.ResetPosition();
	}

	//全民福利计时器
	public void CollectCountDown()
	{
		long ExchangeGiftEnd = GameManager.gameManager.PlayerDataPool.CollectActivityEnd;
		if (ExchangeGiftEnd > 0 && IsOpen)
		{
			DateTime ExchangeGiftEndTime = new DateTime(ExchangeGiftEnd);
			DateTime CurTime = ServerTimeHelper.GetCurDateTime();
			if (CurTime < ExchangeGiftEndTime)
			{
				TimeSpan ts = ExchangeGiftEndTime - CurTime;
				// The label is rebuilt only when the minutes part changes, so ticks within the
				// same minute do no string work.
				if (nTime1 != ts.Minutes)
				{
					nTime1 = ts.Minutes;
					StringBuilder sb = MyStrBuilder.Get();
					// Example: 1 day, 2 h and 5 min left gives 1, Day, 2, Hour, 5, Minute. Zero
					// days and 3 min gives 0, Hour, 3, Minute. Under a minute, dictionary string
					// 1671000 is shown.
					if (ts.Days >= 1)
					{
						sb.Append(ts.Days);
						sb.Append(Utils.Day);

						sb.Append(ts.Hours);
						sb.Append(Utils.Hour);
						sb.Append(ts.Minutes);
						sb.Append(Utils.Minute);
					}
					else if (ts.TotalMinutes >= 1)
					{
						sb.Append(ts.Hours);
						sb.Append(Utils.Hour);
						sb.Append(ts.Minutes);
						sb.Append(Utils.Minute);
					}
					else
					{
						sb.Append(StrDictionary.GetClientDictionaryString(1671000));
					}

					var str = sb.ToString();
					MyStrBuilder.Recycle(sb);
					m_CountLabel.text = str;
				}
			}
			else
			{
				IsOpen = false;
				CEventManager.Instance.FireEvent(EEventType.Event_IsOpenKaifu);
				m_CountLabel.text = StrDictionary.GetClientDictionaryString(1671001);
			}
		}
		else
		{
			// Reached when no end time is set, or after IsOpen has turned false. The closed text
			// is then rewritten on every tick.
			m_CountLabel.text = StrDictionary.GetClientDictionaryString(1671001);
		}
	}    

	public bool RefreshOpenActivity()
	{
		// The mission value encodes a day as two-digit year × 10000 + month × 100 + day. It is
		// matched against each of the next ActivityOpenTime days, not today, and on a match the
		// label shows how many days remain.
		int collectActivityOpenTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OpenCollectActivityTime);
		DateTime curDate = ServerTimeHelper.GetCurDateTime();
		for (int i = 1; i <= ActivityOpenTime; ++i)
		{
			DateTime date = curDate.AddDays(i);
			int day = date.Year % 100 * 10000 + date.Month * 100 + date.Day;
			if (collectActivityOpenTime == day)
			{
				m_CountLabel.text = i.ToString() + Utils.Day;
				return true;
			}
		}
		m_CountLabel.text = StrDictionary.GetClientDictionaryString(1671001);
		return false;
	}

	//关闭界面
	public void OnClickBtn()
	{
		UIManager.CloseUI(EUIID.UI_CollectActivity);
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
	}
}
