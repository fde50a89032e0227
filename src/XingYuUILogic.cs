/*
 * Drives the star-wish draw panel: it shows the reward preview, five wish bottles, the draw
 * buttons, a countdown to the activity end and a list of win notices. Awake binds the inspector
 * lists by fixed index, then calls OnEnable and Start itself, so event handlers and the first fill
 * happen at once. The draw buttons only send a request to the server. Result events store the
 * drawn items, star counts, bottle ids and rates in shared lists, refresh the bottles and start a
 * coroutine that flies effects to the bottles. That coroutine then opens the reward panel, whose
 * callback fires the stored lists and sets IsStop so the panel opens only once per result.
 */
using Games.Item;
using Garrevex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class XingYuUILogic : ComponentBase
{
	#region Property
	/// <summary>
	/// Starts at -1, which no TimeSpan.Seconds value (0..59) can equal, so the first UpdateEndTime
	/// call always writes the countdown label.
	/// </summary>
	int m_lastSecond = -1;

	private UIButton m_CloseBtn;
	private UIButton m_OneBtn;
	private UIButton m_TenBtn;
	private UILabel m_CountLabel;
	private UILabel m_CountDownLabel;// 活动时间倒计时
	private UILabel m_MoneyLabel;

	private List<StarWishBottle> m_BottleList;
	private UIScrollView m_RewardScrollView;
	private UIGrid m_RewardGrid;
	private GameObject m_RewardPref;
	public GameObject m_Mask;

	private List<int> m_StarNumList;
	private List<CItem> m_ShowItemList;
	private List<int> m_BottleIDList;
	private List<int> m_BottleRateList;
	//广播
	private UIScrollView m_NoticeScrollView;
	private UITable m_NoticeGrid;
	private GameObject m_NocticItemObj;
	private GameObject m_NoRecord;

	private GameObject m_btnRedPoint;// 有未使用星愿瓶时  红点 显示
	// 闪光背景特效
	private GameObject m_oneBtnEffect;
	private GameObject m_tenBtnEffect;
	private List<GameObject> m_bottleFlashEffectList;
	// 飞行物
	private List<GameObject> m_flyObjList;
	private List<TweenPosition> m_flyObjTPList;
	// 奖励物品特效
	private GameObject m_RewardFlashEffect;
	private GameObject m_OneBtnGold;
	private GameObject m_OneBtnStar;
	private GameObject m_TenBtnGold;
	private GameObject m_TenBtnStar;
	private GameObject m_FiftyBtnGold;
	private GameObject m_FiftyBtnStar;
	private GameObject m_FiftyBtnEffect;
	private UILabel m_OneBtnLabel;
	private UILabel m_TenBtnLabel;
	private UILabel m_FiftyBtnLabel;
	private UILabel m_OneBtnMoneyLabel;
	private UILabel m_TenBtnMoneyLabel;
	private UILabel m_FiftyBtnMoneyLabel;
	private UILabel m_OneBtnStarLabel;
	private UILabel m_TenBtnStarLabel;
	private UILabel m_FiftyBtnStarLabel;

	// 奖励物品容器
	private GameObject itemRoot01 = null;
	// 广播容器
	private GameObject itemRoot02 = null;

	private int m_BitNum;
	/// <summary>
	/// Cleared when a new draw result arrives and set once the reward panel has opened. While set,
	/// the running effect coroutine stops and the mask click does not reopen the panel.
	/// </summary>
	private bool IsStop = false;// 为防止在这个界面时，点了其他功能，无限刷新此界面
	/// <summary>
	/// Set once the server end time has passed; it stops Update from rechecking the time and makes
	/// every draw button show tip 139013 instead of sending a request.
	/// </summary>
	private bool m_bEnd = false;
	// 单次抽奖消耗元宝
	private int m_PayGold = 50;
	// 多数次抽奖  累积次数
	private int m_MoreTimes = 0;
	// 十次抽奖  累积次数
	private int m_TenTimes = 0;
	#endregion

	#region Awake
	public override void Awake()
	{
		// m_BitNum is computed once here and passed to every reward slot in Init.
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601);
		if (itemRoot01 == null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
		}
		if (itemRoot02 == null)
		{
			itemRoot02 = UIManager.CreateEmptyNode(this.gameObject);
		}
		m_BottleIDList = new List<int>();
		m_BottleRateList = new List<int>();
		m_StarNumList = new List<int>();
		m_ShowItemList = new List<CItem>();
		m_BottleList = new List<StarWishBottle>();
		m_bottleFlashEffectList = new List<GameObject>();
		m_flyObjList = new List<GameObject>();
		m_flyObjTPList = new List<TweenPosition>();
		// InitInspector must run first: Start uses m_Mask and the tween list it fills, and
		// OnEnable's handlers touch the bottles and labels.
		InitInspector();
		OnEnable();
		Start();

		CreateUpdateTimer(UpdateTimerType.OneThousand);
		
	}

	void InitInspector()
	{
		AttributeList attrList = this.GetAttrList();
		List<GameObject> goList = attrList.m_lstGameObj;
		//星愿瓶
		m_BottleList.Clear();
		// Bottles, flash effects and fly objects are filled in the same order (goList 0-4, 13-17,
		// 18-22), so index i in each list belongs to the same bottle.
		m_BottleList.Add(CheckAndAddComp<StarWishBottle>(goList[0], true));
		m_BottleList.Add(CheckAndAddComp<StarWishBottle>(goList[1], true));
		m_BottleList.Add(CheckAndAddComp<StarWishBottle>(goList[2], true));
		m_BottleList.Add(CheckAndAddComp<StarWishBottle>(goList[3], true));
		m_BottleList.Add(CheckAndAddComp<StarWishBottle>(goList[4], true));
		m_RewardScrollView = goList[5].GetComponent<UIScrollView>();
		m_RewardGrid = goList[6].GetComponent<UIGrid>();
		m_RewardPref = goList[7];
		m_Mask = goList[8];
		//广播
		m_NoticeScrollView = goList[9].GetComponent<UIScrollView>();
		m_NoticeGrid = goList[10].GetComponent<UITable>();
		m_NocticItemObj = goList[11];
		m_NoRecord = goList[12];
		m_bottleFlashEffectList.Clear();
		m_bottleFlashEffectList.Add(goList[13]);
		m_bottleFlashEffectList.Add(goList[14]);
		m_bottleFlashEffectList.Add(goList[15]);
		m_bottleFlashEffectList.Add(goList[16]);
		m_bottleFlashEffectList.Add(goList[17]);
		m_flyObjList.Clear();
		m_flyObjList.Add(goList[18]);
		m_flyObjList.Add(goList[19]);
		m_flyObjList.Add(goList[20]);
		m_flyObjList.Add(goList[21]);
		m_flyObjList.Add(goList[22]);
		m_flyObjTPList.Clear();
		m_flyObjTPList.Add(goList[18].GetComponent<TweenPosition>());
		m_flyObjTPList.Add(goList[19].GetComponent<TweenPosition>());
		m_flyObjTPList.Add(goList[20].GetComponent<TweenPosition>());
		m_flyObjTPList.Add(goList[21].GetComponent<TweenPosition>());
		m_flyObjTPList.Add(goList[22].GetComponent<TweenPosition>());
		m_RewardFlashEffect = goList[23];
		m_btnRedPoint = goList[24];
		m_oneBtnEffect = goList[25];
		m_tenBtnEffect = goList[26];
		m_OneBtnGold = goList[27];
		m_OneBtnStar = goList[28];
		m_TenBtnGold = goList[29];
		m_TenBtnStar = goList[30];
		// Index 31 is skipped here because that object is the info button wired below.
		m_FiftyBtnGold = goList[32];
		m_FiftyBtnStar = goList[33];
		m_FiftyBtnEffect = goList[34];

		m_CountLabel = attrList.m_lstLabel[0];
		m_CountDownLabel = attrList.m_lstLabel[1];
		m_MoneyLabel = attrList.m_lstLabel[2];
		m_FiftyBtnLabel = attrList.m_lstLabel[3];
		m_FiftyBtnStarLabel = attrList.m_lstLabel[4];
		m_FiftyBtnMoneyLabel = attrList.m_lstLabel[5];
		m_OneBtnLabel = attrList.m_lstLabel[6];
		m_TenBtnLabel = attrList.m_lstLabel[7];
		m_OneBtnMoneyLabel = attrList.m_lstLabel[8];
		m_TenBtnMoneyLabel = attrList.m_lstLabel[9];
		m_OneBtnStarLabel = attrList.m_lstLabel[10];
		m_TenBtnStarLabel = attrList.m_lstLabel[11];
		m_CloseBtn = attrList.m_lstUIButton[0];
		m_OneBtn = attrList.m_lstUIButton[1];
		m_TenBtn = attrList.m_lstUIButton[2];
		UIButton FiftyBtn = attrList.m_lstUIButton[3];

		// Close, one and ten use UIEventListener with a GameObject argument, while the fifty
		// button adds a parameterless EventDelegate to its own onClick list.
		UIEventListener.Get(m_CloseBtn.gameObject).onClick = CloseUI;
		UIEventListener.Get(m_OneBtn.gameObject).onClick = OnClickOneBtn;
		UIEventListener.Get(m_TenBtn.gameObject).onClick = OnClickTenBtn;
		UIEventListener.Get(m_Mask).onClick = OnClickShowItem;
		UIEventListener.Get(goList[31]).onClick = OnClickInfoBtn;
		FiftyBtn.onClick.Add(new EventDelegate(OnClickFiftyBtn));
	}
	#endregion

	void Start()
	{
		// 读取多数次抽奖  累积次数  数量
		m_MoreTimes = UITool.GetMoreDrawTimes();
        // 读取 十次抽奖  累积次数  数量
        m_TenTimes = UITool.GetTenDrawTimes();
		// The single-draw price keeps its default of 50 unless shop row 1000047 exists.
		Tab_ShopItem data = DataInstance<Tab_ShopItem>.Instance.GetDataById(1000047);
		if (data != null)
		{
			m_PayGold = data.PayGold;
		}
		
		
		m_Mask.SetActive(false);
		Init();
		SendMessage();
		// Tween i calls FlyEffectTweenOverN (N = i + 1), which flashes the bottle with the same
		// index when its fly object lands.
		m_flyObjTPList[0].SetOnFinished(FlyEffectTweenOver1);
		m_flyObjTPList[1].SetOnFinished(FlyEffectTweenOver2);
		m_flyObjTPList[2].SetOnFinished(FlyEffectTweenOver3);
		m_flyObjTPList[3].SetOnFinished(FlyEffectTweenOver4);
		m_flyObjTPList[4].SetOnFinished(FlyEffectTweenOver5);
		ResetEffect();
		UpdateEndTime();
	}

	public override void Update()
	{
		// After the end time is reached, m_bEnd stays true and the countdown is never rechecked
		// while this instance lives.
		if (!m_bEnd)
		{
			UpdateEndTime();
		}
	}

	#region 界面生命周期
	public override void OnEnable()
	{
		// Each RegisterEvent here has a matching UnRegisterEvent in OnDisable with the same type
		// arguments and handler.
		CEventManager.Instance.RegisterEvent<List<CItem>,List<int>,List<int>,List<int>>(EEventType.Event_SingleStarWishUpdate, StarWishUpdate);
		CEventManager.Instance.RegisterEvent<List<CItem>,List<int>, List<int>, List<int>>(EEventType.Event_TenStarWishUpdate, TenStarWishUpdate);
		CEventManager.Instance.RegisterEvent<List<StarWishNotice>>(EEventType.Event_UpdateStarWishNoticeList, UpdateNoticeList);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBottleData, InitBottlesData);


	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<List<CItem>, List<int>, List<int>, List<int>>(EEventType.Event_SingleStarWishUpdate, StarWishUpdate);
		CEventManager.Instance.UnRegisterEvent<List<CItem>, List<int>, List<int>, List<int>>(EEventType.Event_TenStarWishUpdate, TenStarWishUpdate);
		CEventManager.Instance.UnRegisterEvent<List<StarWishNotice>>(EEventType.Event_UpdateStarWishNoticeList, UpdateNoticeList);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBottleData, InitBottlesData);
	}

	public override void OnDestroy()
	{
		// Unregisters the event handlers when the panel is destroyed.
		OnDisable();
	}

	#endregion

	#region 初始化
	void Init()
	{
		NGUITools.HideChildren(m_RewardGrid, itemRoot01);
		InitBottlesData();
		Tab_StarWishRewardShow showData = null;
		// The first non-null row is the fallback whatever its group. After that, only rows of the
		// server's group replace it, and the loop stops at the first such row whose ModelTypeId is
		// above the world level. Example: group rows at 30, 50 and 70 with world level 55 pick the
		// 50 row.
		List<Tab_StarWishRewardShow> showDataList = DataInstance<Tab_StarWishRewardShow>.Instance.ListData;
		int StarWishGroup = GameManager.gameManager.ServerCfg.StarWishGroup;
		for (int i = 0; i < showDataList.Count; i++)
		{
			Tab_StarWishRewardShow data = showDataList[i];
			if (data != null)
			{
				if (showData == null)
				{
					showData = data;
				}
				else if (data.paramSec == StarWishGroup)
				{
					if (data.ModelTypeId > GameManager.gameManager.ServerCfg.StarWishWorldLevel)
					{
						break;
					}
					showData = data;
				}
			}
		}
		if (showData != null)
		{
			// 显示物品
			for (int i = 0; i < showData.ItemIDList.Count; i++)
			{
				int StarCount = 0;
				// Items with no equipment row keep a star count of 0.
				Tab_EquipAttr eqData = DataInstance<Tab_EquipAttr>.Instance.GetDataById(showData.ItemIDList[i]);
				if (eqData != null)
				{
					StarCount = eqData.StarCount;
				}
				CItem item = new CItem();
				item.ItemId = showData.ItemIDList[i];
				item.StartCount = StarCount;
				// ItemIDList and ItemNumList are read by the same index, so they must have equal
				// length.
				item.ItemCount = showData.ItemNumList[i];
				// Only ids present in the common item table get a slot; the others are built but
				// never shown.
				if (DataInstance<Tab_CommonItem>.Instance.GetDataById(showData.ItemIDList[i]) != null)
				{
					GameObject itemObj = NGUITools.GetChild(m_RewardGrid.gameObject, itemRoot01, m_RewardPref);
					UIItemCtrl uiItem = CheckAndAddComp<UIItemCtrl>(itemObj, true);
					uiItem.ChangeItem(item, m_BitNum);
					uiItem.SetBtnOnClickNoneBtnAndNoneGetPath();
				}
			}
			m_RewardGrid.Reposition();
			m_RewardScrollView.ResetPosition();
		}
	}

	private void InitBottlesData()
	{
		for (int i = 0; i < m_BottleList.Count; i++)
		{
			// Bottles are numbered from 1, matching the ids in m_BottleIDList.
			m_BottleList[i].Init(i + 1);
		}
		UpdateCountShow();
	}


	public void UpdateCountShow()
	{
		// count is the number of SWInevitablyHit items, used as the stars a draw can spend. Each
		// button shows its star icon when count covers that draw size and its gold icon otherwise.
		// Example: count 7 and ten-draw size 10 show gold on the ten button with price 50 * 10 =
		// 500.
		int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId((int)CommonItem.SWInevitablyHit);
		m_CountLabel.text = count.ToString();
		long Money = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
		m_MoneyLabel.text = Money.ToString();
		bool IsEnd = IsActivityEnd();
		// Red point and button glow show only while the activity is running and the stars cover
		// that draw.
		m_btnRedPoint.SetActive(!IsEnd && count > 0);
		m_oneBtnEffect.SetActive(!IsEnd && count > 0);
		m_tenBtnEffect.SetActive(!IsEnd && count >= m_TenTimes);
		m_FiftyBtnEffect.SetActive(!IsEnd && count >= m_MoreTimes);
		m_OneBtnGold.SetActive(count < 1);
		m_OneBtnStar.SetActive(count >= 1);
		m_TenBtnGold.SetActive(count < m_TenTimes);
		m_TenBtnStar.SetActive(count >= m_TenTimes);
		m_FiftyBtnGold.SetActive(count < m_MoreTimes);
		m_FiftyBtnStar.SetActive(count >= m_MoreTimes);
		UIManager.SetLabel(m_OneBtnLabel, StrDictionary.GetClientDictionaryString(60000057, 1));
		UIManager.SetLabel(m_TenBtnLabel, StrDictionary.GetClientDictionaryString(60000057, m_TenTimes));
		UIManager.SetLabel(m_FiftyBtnLabel, StrDictionary.GetClientDictionaryString(60000057, m_MoreTimes));
		UIManager.SetLabel(m_OneBtnMoneyLabel,m_PayGold.ToString());
		UIManager.SetLabel(m_TenBtnMoneyLabel, (m_PayGold*m_TenTimes).ToString());
		UIManager.SetLabel(m_FiftyBtnMoneyLabel, (m_PayGold * m_MoreTimes).ToString());
		UIManager.SetLabel(m_OneBtnStarLabel, "1");
		UIManager.SetLabel(m_TenBtnStarLabel, m_TenTimes.ToString());
		UIManager.SetLabel(m_FiftyBtnStarLabel, m_MoreTimes.ToString());

	}

	bool IsActivityEnd()
	{
		DateTime endTime = GameManager.gameManager.ServerCfg.StarWishEndTime;
		DateTime curTime = ServerTimeHelper.GetCurDateTime();
		return endTime <= curTime;
	}

	void UpdateEndTime()
	{
		DateTime endTime = GameManager.gameManager.ServerCfg.StarWishEndTime;
		DateTime curTime = ServerTimeHelper.GetCurDateTime();
		if (endTime > curTime)
		{
			m_bEnd = false;
			TimeSpan lestTime = endTime - curTime;
			// The label is rebuilt only when the seconds part changes, although the text shows at
			// most minutes.
			if (m_lastSecond != lestTime.Seconds)
			{
				StringBuilder sb = MyStrBuilder.Get();
				// Shows the two largest units: days and hours, else hours and minutes, else
				// minutes only. Example: 1 day 3 h 20 min gives "1" Day "3" Hour, and 0 h 45 min
				// 10 s gives "45" Minute.
				if (lestTime.Days != 0)
				{
					sb.Append(lestTime.Days);
					sb.Append(Utils.Day);
					sb.Append(lestTime.Hours);
					sb.Append(Utils.Hour);
				}
				else if (lestTime.Hours != 0)
				{
					sb.Append(lestTime.Hours);
					sb.Append(Utils.Hour);
					sb.Append(lestTime.Minutes);
					sb.Append(Utils.Minute);
				}
				else
				{
					sb.Append(lestTime.Minutes);
					sb.Append(Utils.Minute);
				}
				string name = sb.ToString();
				MyStrBuilder.Recycle(sb);
				m_CountDownLabel.text = name;
				m_lastSecond = lestTime.Seconds;
			}
		}
		else if (!m_bEnd)
		{
			m_bEnd = true;
			m_CountDownLabel.text = StrDictionary.GetClientDictionaryString(1667049);
		}
	}

	void StarWishUpdate(List<CItem> Items, List<int> StrNums,List<int> bottleIds,List<int> addRates)
	{
		m_BottleIDList.Clear();
		// The four lists are replaced, not appended, so they always hold only the latest result.
		m_BottleIDList.AddRange(bottleIds);
		m_BottleRateList.Clear();
		m_BottleRateList.AddRange(addRates);
		m_ShowItemList.Clear();
		m_ShowItemList.AddRange(Items);
		m_StarNumList.Clear();
		m_StarNumList.AddRange(StrNums);
		//更新星愿值和星愿瓶状态变化
		InitBottlesData();
		//执行特效
		IsStop = false;
		// Runs on StartCoroutineManager.inst rather than on this component.
		StartCoroutineManager.inst.StartCoroutine(SingleEffect());
	}

	/// <summary>
	/// Same as StarWishUpdate except that it runs TenEffectShowUI.
	/// </summary>
	void TenStarWishUpdate(List<CItem> Items, List<int> StrNums, List<int> bottleIds, List<int> addRates)
	{
		m_BottleIDList.Clear();
		m_BottleIDList.AddRange(bottleIds);
		m_BottleRateList.Clear();
		m_BottleRateList.AddRange(addRates);
		m_ShowItemList.Clear();
		m_ShowItemList.AddRange(Items);
		m_StarNumList.Clear();
		m_StarNumList.AddRange(StrNums);
		//更新星愿值和星愿瓶状态变化
		InitBottlesData();
		//执行特效
		IsStop = false;
		StartCoroutineManager.inst.StartCoroutine(TenEffectShowUI());
	}

	// 重置特效
	void ResetEffect()
	{
		// Every fly tween is rewound and every fly object and bottle flash is hidden, so the next
		// draw starts from the first frame.
		m_RewardFlashEffect.SetActive(false);
		for (int i = 0; i < m_flyObjTPList.Count; i++)
		{
			m_flyObjTPList[i].ResetToBeginning();
		}
		for (int i = 0; i < m_flyObjList.Count; i++)
		{
			m_flyObjList[i].SetActive(false);
		}
		for (int i = 0; i < m_bottleFlashEffectList.Count; i++)
		{
			m_bottleFlashEffectList[i].SetActive(false);
		}
	}

	// 单抽 飞向瓶子特效
	public IEnumerator SingleEffect()
	{
		// The mask stays on for the whole animation, and clicking it opens the reward panel early
		// through OnClickShowItem.
		m_Mask.SetActive(true);
		ResetEffect();
		// 物品飞散开特效
		m_RewardFlashEffect.SetActive(false);
		m_RewardFlashEffect.SetActive(true);
		// Each id waits 0.1 s and then launches the fly object of bottle id - 1, so ids must lie
		// in 1..5. Example: three ids take 0.3 s, and 0.9 s more before the reward panel opens.
		for (int i = 0; i < m_BottleIDList.Count; i++)
		{
			// IsStop becomes true when the reward panel has already opened, for example after a
			// mask click, so the loop resets the effects and exits.
			if (IsStop)
			{
				ResetEffect();
				break;
			}
			yield return new WaitForSeconds(0.1f);
			// 飞物播放
			if (m_flyObjList[m_BottleIDList[i] - 1] != null)
			{
				m_flyObjList[m_BottleIDList[i] - 1].SetActive(false);
				m_flyObjList[m_BottleIDList[i] - 1].SetActive(true);
				m_flyObjTPList[m_BottleIDList[i] - 1].PlayForward();
			}
		}
		// 飞物播放结束,有未播物品(以修改,动画会进延迟), 播完物品动画
		yield return new WaitForSeconds(0.9f);
		m_Mask.SetActive(false);
		// Skipped when the reward panel already opened during the animation.
		if(!IsStop)
		UIManager.ShowUI(UIInfo.StarWishShowUI,UpdateShowPanel);
	}

	// 多抽            飞向瓶子   特效
	public IEnumerator TenEffectShowUI()
	{
		m_Mask.SetActive(true);
		ResetEffect();
		// 物品飞散开特效
		m_RewardFlashEffect.SetActive(false);
		m_RewardFlashEffect.SetActive(true);
		for (int i = 0; i < m_BottleIDList.Count; i++)
		{
			if (IsStop)
			{
				ResetEffect();
				break;
			}
			yield return new WaitForSeconds(0.1f);
			// 飞物播放
			if(m_flyObjList[m_BottleIDList[i] - 1]!=null)
			{
				m_flyObjList[m_BottleIDList[i] - 1].SetActive(false);
				m_flyObjList[m_BottleIDList[i] - 1].SetActive(true);
				m_flyObjTPList[m_BottleIDList[i] - 1].PlayForward();
			}
		}
		// 飞物播放结束,有未播物品(以修改,动画会进延迟), 播完物品动画
		yield return new WaitForSeconds(0.9f);
		m_Mask.SetActive(false);
		if (!IsStop)
			UIManager.ShowUI(UIInfo.StarWishShowUI, UpdateShowPanel);
	}


	// 打开奖励界面的回调
	void UpdateShowPanel(bool bSuccess, object[] param)
	{
		// 为防止在这个界面时，点了其他功能
		IsStop = true;
		List<CItem> items = new List<CItem>();
		items.Clear();
		// Items and star counts are sent as new lists, but the bottle id and rate lists are the
		// panel's own instances, which the next result event refills.
		items.AddRange(m_ShowItemList);
		List<int> strs = new List<int>();
		strs.AddRange(m_StarNumList);
		//弹出奖励界面
		CEventManager.Instance.FireEvent(EEventType.Event_InitStarWishShowPanel, items, strs, m_BottleIDList ,m_BottleRateList, null);
	}
	// 飞星愿瓶到左一瓶 动画播放完
	void FlyEffectTweenOver1()
	{
		// 爆发特效播放
		if (m_bottleFlashEffectList[0] != null)
		{
			// Turning the flash off and then on restarts it for each arrival.
			m_bottleFlashEffectList[0].SetActive(false);
			m_bottleFlashEffectList[0].SetActive(true);
		}
		// 瓶内外闪光传播特效
		if(m_BottleList[0]!=null)
		{
			// FlyEffectTweenOver2 to FlyEffectTweenOver5 repeat this for bottle indices 1 to 4.
			m_BottleList[0].PlayFierceEffect();
		}
	}

	// 飞星愿瓶到左二瓶 动画播放完
	void FlyEffectTweenOver2()
	{
		// 爆发特效播放
		if (m_bottleFlashEffectList[1] != null)
		{
			m_bottleFlashEffectList[1].SetActive(false);
			m_bottleFlashEffectList[1].SetActive(true);
		}
		// 瓶内外闪光传播特效
		if (m_BottleList[1] != null)
		{
			m_BottleList[1].PlayFierceEffect();
		}
	}

	// 飞星愿瓶到左三瓶 动画播放完
	void FlyEffectTweenOver3()
	{
		// 爆发特效播放
		if (m_bottleFlashEffectList[2] != null)
		{
			m_bottleFlashEffectList[2].SetActive(false);
			m_bottleFlashEffectList[2].SetActive(true);
		}
		// 瓶内外闪光传播特效
		if (m_BottleList[2] != null)
		{
			m_BottleList[2].PlayFierceEffect();
		}
	}

	// 飞星愿瓶到左四瓶 动画播放完
	void FlyEffectTweenOver4()
	{
		// 爆发特效播放
		if (m_bottleFlashEffectList[3] != null)
		{
			m_bottleFlashEffectList[3].SetActive(false);
			m_bottleFlashEffectList[3].SetActive(true);
		}
		// 瓶内外闪光传播特效
		if (m_BottleList[3] != null)
		{
			m_BottleList[3].PlayFierceEffect();
		}
	}

	// 飞星愿瓶到左五瓶 动画播放完
	void FlyEffectTweenOver5()
	{
		// 爆发特效播放
		if (m_bottleFlashEffectList[4] != null)
		{
			m_bottleFlashEffectList[4].SetActive(false);
			m_bottleFlashEffectList[4].SetActive(true);
		}
		// 瓶内外闪光传播特效
		if (m_BottleList[4] != null)
		{
			m_BottleList[4].PlayFierceEffect();
		}
	}

	// 请求 中奖广播
	void SendMessage()
	{
		CG_StarWishNotice_Ask ask = new CG_StarWishNotice_Ask();
		// The reply is expected through Event_UpdateStarWishNoticeList, which is handled by
		// UpdateNoticeList.
		NetworkSystem.Instance.SendMessage(ask);
	}

	void UpdateNoticeList(List<StarWishNotice> vList)
	{
		// Earlier notice entries are hidden first, so an empty or null list leaves only the
		// no-record marker visible.
		NGUITools.HideChildren(m_NoticeGrid, itemRoot02);
		int height = 2;
		if (vList == null||(vList!=null && vList.Count==0))
		{
			m_NoRecord.SetActive(true);
			return;
		}
		m_NoRecord.SetActive(false);
		// Walks the list backwards, so the last notice received becomes the first row.
		for (int i = vList.Count - 1; i >= 0; i--)
		{
			GameObject go = NGUITools.GetChild(m_NoticeGrid.gameObject, itemRoot02, m_NocticItemObj);
			StarWishNoticeItem item = CheckAndAddComp<StarWishNoticeItem>(go, true);
			item.InitNotice(vList[i]);
			height = height + item.Height + 2;
		}
		m_NoticeGrid.Reposition();
		m_NoticeScrollView.ResetPosition();
	}

	public void OnClickShowItem(GameObject vObj)
	{
		// Lets the player skip the animation; it does nothing once the reward panel has opened for
		// this result.
		if (!IsStop)
		{
			UIManager.ShowUI(UIInfo.StarWishShowUI, UpdateShowPanel);
			m_Mask.SetActive(false);
		}
	}

	// 点击详细说明
	void OnClickInfoBtn(GameObject vObj)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(SoundFunction.SoundEffect_EventBtnClick, 1f);
		string title = StrDictionary.GetClientDictionaryString(30005015);
		// Turns literal backslash-n pairs from the dictionary text into real line breaks.
		string subtitle = StrDictionary.GetClientDictionaryString(30005016).Replace("\\n","\n");
		HelpTipsUI.OpenWaitBox(subtitle, title);
	}
	// 点击单抽按钮
	void OnClickOneBtn(GameObject vObj)
	{
		if (m_bEnd)
		{
			MessageTipManager.ShowTips(139013);
			return;
		}
		// No draw happens here: the request only carries the draw type, and the panel reacts only
		// when a result event arrives.
		CG_Level2PwdShow cg = new CG_Level2PwdShow();
		cg.type = (int)EuiRequestTyp.StarWishOne;
		NetworkSystem.Instance.SendMessage(cg);
	}
	// 点击10连抽按钮
	void OnClickTenBtn(GameObject vObj)
	{
		if (m_bEnd)
		{
			MessageTipManager.ShowTips(139013);
			return;
		}
		//请求验证		
		CG_Level2PwdShow cg = new CG_Level2PwdShow();
		cg.type = (int)EuiRequestTyp.StarWishTen;
		NetworkSystem.Instance.SendMessage(cg);
	}
    // 点击多抽按钮
    void OnClickFiftyBtn()
    {
        if (m_bEnd)
        {
            MessageTipManager.ShowTips(139013);
            return;
        }
        // Unlike the other two buttons, the multi-draw also needs UITool.CanDrawFifty, otherwise
        // tip 3112 is shown.
        if (!UITool.CanDrawFifty())
        {
            MessageTipManager.ShowTips(3112);
            return;
        }
        //请求验证		
        CG_Level2PwdShow cg = new CG_Level2PwdShow();
        cg.type = (int)EuiRequestTyp.StarWishFifty;
        NetworkSystem.Instance.SendMessage(cg);
    }
    // 关闭界面
    private void CloseUI(GameObject vObj)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(SoundFunction.SoundEffect_CloseUI, 1f);
		UIManager.CloseUI(UIInfo.XingYuUI);
	}
    #endregion
    
}
