/*
 * Runs the card game popup: it builds a shared title bar and right-hand diamond tabs, picks a
 * starting tab from the cached UI info, and shows one sub-panel per tab. Each tab change goes
 * through SwitchTab, which records the choice, and then SetActiveContentTab, which swaps the
 * sub-panel, the title currencies and the background. Sub-panel components are attached lazily in
 * InitPageOfCommond when the base class hands over each page object. Events switch tabs, update
 * red points or open the compound dialog from elsewhere, and RegisterEvent and UnRegisterEvent
 * must stay paired.
 */
using System.Collections.Generic;
using UnityEngine;

public class CardGamePanel : PopUIControl
{
	/// <summary>
	/// Values double as tab indices on m_Tab and as sub-page indices: StarPictureTab 0, JiBanTab 1,
	/// JiFenTab 2, CardExpand 3.
	/// </summary>
	public enum TabType: int
	{
		InvalidTab = -1,
		StarPictureTab,
		JiBanTab,
		JiFenTab,
		CardExpand,
		// Names that other callers use: the card slots are on the star picture tab, cards are
		// gained in the points shop.
		CardSlot = StarPictureTab,
		CardGain = JiFenTab,
	}

	/// <summary>
	/// Static, so the last chosen tab outlives this panel and other code can read it through
	/// GetCurrentTab. It stays InvalidTab until a tab is first set.
	/// </summary>
	private static TabType m_currentTabIndex = TabType.InvalidTab;

	private ChapterPanel m_ChapterPanel = null;
	private JiBanPanel m_JiBanPanel = null;
	private CardsExpandPanel m_CardExpandPanel = null;
	private JiFenShopPanel m_JiFenShopPanel = null;

	private GameObject m_Bg1 = null;
	private GameObject m_Bg2 = null;

	private UICommonTitle m_Title = null;
	private UICommonRightDiamondTabs m_Tab = null;
	private CardGameData m_CardGameData = null;

	private GameObject m_CardCompoundPanel = null;

	private bool m_SelectCanLevelChapter = false;

	protected override bool IsCommonTabs
	{
		get
		{
			return true;
		}
	}

	protected override int SubPanelBaseId
	{
		get { return 2001; }
	}

	public static TabType GetCurrentTab()
	{
		return m_currentTabIndex;
	}

	/// <summary>
	/// Data and inspector references are set up before Start, because Start switches tabs through
	/// m_Tab and m_Title.
	/// </summary>
	protected override void GetTabBtns()
	{
		m_CardGameData = GameManager.gameManager.PlayerDataPool.CardGameData;
		MainPanel = transform.Find("MainPanel");
		// InitInspector creates m_Title and m_Tab, so it must run before Start.
		InitInspector();
		Start();
	}

	void InitInspector()
	{
		// Expects at least five objects in this order: the title, the tabs, the compound dialog
		// root, and the two backgrounds.
		List<GameObject> list = GetAttrList().m_lstGameObj;
		m_Title = CheckAndAddComp<UICommonTitle>(list[0]);
		m_Title.Init(45, false, true, Garrevex.MONEYTYPE.MONEYTYPE_CardScore, Garrevex.MONEYTYPE.MONEYTYPE_BindYuanBao,
				Garrevex.MONEYTYPE.MONEYTYPE_YUANBAO,Garrevex.MONEYTYPE.MONEYTYPE_INVALID);
		m_Title.closeCallBack = CloseBtnOnClick;
		m_Tab = CheckAndAddComp<UICommonRightDiamondTabs>(list[1]);
		m_Tab.InitTabs(m_Title, false);
		m_CardCompoundPanel = list[2];
		m_Bg1 = list[3];
		m_Bg2 = list[4];
	}

	public void CloseBtnOnClick()
	{
		SetMainPanelClose();
		RemoveAllTab();
	}

	private void Start()
	{
		// A cached value above 1000 forces the first tab (star picture) without touching the
		// cache. Otherwise the last digit picks the tab, so 13 gives 3 (CardExpand) and 1000 gives
		// 0. A negative value keeps its sign under %, so -7 gives -7 and no tab is switched.
		int selectTab = UIManager.GetCacheUIInfo();
		if (selectTab > 1000)
		{
			m_Tab.SwitchTab(0);
			SetActiveContentTab(TabType.StarPictureTab);
		}
		else
		{
			int tabType = UIManager.GetCacheUIInfo() % 10;
			if (tabType >= 0)
			{
				SwitchTab(tabType);
			}
		}

		m_CardGameData.GoToCardShopType = CardGameData.eGoToCardShopType.None;
	}

	/// <summary>
	/// Used at start and as the handler for both the diamond tab select event and the set-tab
	/// event. The tab is stored in the UI cache only while the cached value is below 1000, so a
	/// forced value above that is left as it is.
	/// </summary>
	private void SwitchTab(int type)
	{
		m_Tab.SwitchTab(type);
		if (UIManager.GetCacheUIInfo() < 1000)
		{
			UIManager.AddCacheUIInfo(type);
		}
		SetActiveContentTab((TabType)type);
	}

	/// <summary>
	/// 设置当前tab
	/// </summary>
	private void SetActiveContentTab(TabType tabIndex)
	{
		m_currentTabIndex = tabIndex;
		// isJiBan is true only for CardExpand, which gets the four XianYuZhiYi currencies and
		// m_Bg2. Every other tab, InvalidTab included, gets the card score and yuanbao currencies
		// and m_Bg1.
		bool isJiBan = false;
		switch (tabIndex)
		{
			case TabType.StarPictureTab:
				SetPanelActiveOfCommond(0);
				break;
			case TabType.JiBanTab:
				SetPanelActiveOfCommond(1);
				break;
			case TabType.CardExpand:
				SetPanelActiveOfCommond(3);
				isJiBan = true;
				break;
			case TabType.JiFenTab:
				SetPanelActiveOfCommond(2);
				break;
		}

		if(isJiBan)
			m_Title.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_XianYuZhiYi1,Garrevex.MONEYTYPE.MONEYTYPE_XianYuZhiYi2,Garrevex.MONEYTYPE.MONEYTYPE_XianYuZhiYi3,Garrevex.MONEYTYPE.MONEYTYPE_XianYuZhiYi4, Garrevex.MONEYTYPE.MONEYTYPE_INVALID);
		else
			m_Title.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_CardScore, Garrevex.MONEYTYPE.MONEYTYPE_BindYuanBao,Garrevex.MONEYTYPE.MONEYTYPE_YUANBAO,
				Garrevex.MONEYTYPE.MONEYTYPE_INVALID, Garrevex.MONEYTYPE.MONEYTYPE_INVALID);


		m_Bg1.SetActive(!isJiBan);
		m_Bg2.SetActive(isJiBan);
	}

	protected override void InitPageOfCommond(int nIndex, GameObject go)
	{
		if (go == null)
		{
			return;
		}

		switch (nIndex)
		{
			case 0:
				{
					m_ChapterPanel = CheckAndAddComp<ChapterPanel>(go);
					AddCompentList(m_ChapterPanel);

					// The pending request is cleared before the call, so it runs at most once per
					// request.
					if (m_SelectCanLevelChapter)
					{
						m_SelectCanLevelChapter = false;
						m_ChapterPanel.SelectCanLevelChapter();
					}
				}
				break;
			case 1:
				{
					m_JiBanPanel = CheckAndAddComp<JiBanPanel>(go);
					AddCompentList(m_JiBanPanel);
				}
				break;
			case 3:
				{
					m_CardExpandPanel = CheckAndAddComp<CardsExpandPanel>(go);
					AddCompentList(m_CardExpandPanel);
				}
				break;
			case 2:
				{
					m_JiFenShopPanel = CheckAndAddComp<JiFenShopPanel>(go);
					AddCompentList(m_JiFenShopPanel);
				}
				break;
		}
	}

	void checkJiBanRedPoint()
	{
		bool isCanLevelUp = m_CardGameData.IsJiBanCanLevelUp();
		m_Tab.SetRedPointState((int)TabType.JiBanTab, isCanLevelUp);
	}

	/// <summary>
	/// Handler for Event_ShowRedPointForCardPanel. The JiBan badge is recomputed afterwards, so a
	/// request for id 1 with false is turned back to true whenever IsJiBanCanLevelUp reports true.
	/// </summary>
	void SetRedPoint(int id,bool isShow)
	{
		m_Tab.SetRedPointState(id, isShow);
		checkJiBanRedPoint();
	}

	/// <summary>
	/// 显示卡牌技巧强化界面
	/// </summary>
	/// <param name="nCardId">卡牌ID</param>
	void ShowCompoundDlg(int nCardId)
	{
		// The compound dialog opens only when the expand panel was never created or is inactive;
		// while that panel is showing, the event does nothing. m_CardExpandPanel is passed as it
		// is, which is null in this branch.
		if (null == m_CardExpandPanel)
		{
			CardCompoundDialog CardExpanPanel = CheckAndAddComp<CardCompoundDialog>(m_CardCompoundPanel);
			UIAnimationUtil.AddPopUIAnimation(2, CardExpanPanel.gameObject, false, null, null);
			CardExpanPanel.ProcessInit(null);
			CardExpanPanel.Init(m_CardExpandPanel,nCardId);
		}
		else if( !m_CardExpandPanel.gameObject.activeSelf)
		{
			CardCompoundDialog CardExpanPanel = CheckAndAddComp<CardCompoundDialog>(m_CardCompoundPanel);
			UIAnimationUtil.AddPopUIAnimation(2, CardExpanPanel.gameObject, false, null, null);
			CardExpanPanel.ProcessInit(null);
			CardExpanPanel.Init(m_CardExpandPanel, nCardId);
		}
	}

	protected override void RegisterEvent()
	{
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SetCardGamePanelTab, SwitchTab);
		CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_ShowRedPointForCardPanel, SetRedPoint);
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShowCardCompoundDlg, ShowCompoundDlg);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateCardGamePanel, UpdatePageRedPoint);
		checkJiBanRedPoint();
	}

	protected override void UnRegisterEvent()
	{
		// Each registration has a matching removal here, so a handler added in one method must be
		// removed in the other.
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SetCardGamePanelTab, SwitchTab);
		CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_ShowRedPointForCardPanel, SetRedPoint);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShowCardCompoundDlg, ShowCompoundDlg);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateCardGamePanel, UpdatePageRedPoint);
	}

	private void UpdateCardExpandRedPoint()
	{
		var cardExpandData = GameManager.gameManager.PlayerDataPool.CardExpandData;
		// The CardExpand badge shows if any of the three checks is true, and the || chain stops at
		// the first true.
		bool isShow = cardExpandData.CheckRedPointOfUnLockBook() || cardExpandData.CheckRedPointOfBookLevelUp()
			|| cardExpandData.ShowBatchRedPoint();
		m_Tab.SetRedPointState((int)TabType.CardExpand, isShow);
	}

	void UpdatePageRedPoint()
	{
		CheckChapterRedPoint();
		CheckJiBanRedPoint();
		CheckCardsExpandRedPoint();
		CheckJiFenShopRedPoint();
	}

	void CheckChapterRedPoint()
	{
		bool isShow = m_CardGameData.CheckCardLevelRed();
		if (m_Tab != null)
		{
			m_Tab.SetRedPointState((int)TabType.StarPictureTab, isShow);
		}
	}

	void CheckJiBanRedPoint()
	{
		bool isShow = m_CardGameData.IsJiBanCanLevelUp();
		if (m_Tab != null)
		{
			m_Tab.SetRedPointState((int)TabType.JiBanTab, isShow);
		}
	}

	void CheckCardsExpandRedPoint()
	{
		var cardExpandData = GameManager.gameManager.PlayerDataPool.CardExpandData;
		bool isShow = cardExpandData.CheckRedPointOfUnLockBook() || cardExpandData.CheckRedPointOfBookLevelUp()
			|| cardExpandData.ShowBatchRedPoint();
		if (m_Tab != null)
		{
			m_Tab.SetRedPointState((int)TabType.CardExpand, isShow);
		}
	}

	void CheckJiFenShopRedPoint()
	{
		// The points shop badge is always cleared, and no data is checked for it.
		bool isShow = false;
		if (m_Tab != null)
		{
			m_Tab.SetRedPointState((int)TabType.JiFenTab, isShow);
		}
	}
}
