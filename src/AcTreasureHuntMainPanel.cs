/*
 * Hosts the treasure-hunt popup; tab 1 builds the hunt view and tab 2 the shop view, each on its
 * first showing. GetTabBtns gathers tab and page references and labels the tabs from the current
 * UI's config row. It then reads a cached value to pick the starting tab and, when that value
 * encodes one, a hunt to open directly. Each tab switch writes the tab number back to that cache,
 * and closing clears the shared hunt and cell selection.
 */
using System.Collections.Generic;
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;

public class AcTreasureHuntMainPanel : PopUIControl
{
	private GameObject m_panelContainer;

	private UIPageControl[] m_UIPageControls;

	private UIAttributePage m_UIAttributePage;

	private AcTreasureHuntUI huntUI;

	private AcDisShopUI disShopUI;

	private int m_currentTabIndex;

	/// <summary>
	/// Hunt id decoded from the cached UI value, or -1; Start sets it before switching tabs, and it
	/// is read when the hunt page is first built.
	/// </summary>
	private int mCurHuntItemId = -1;

	protected override int SubPanelBaseId => 6100;

	protected override void GetTabBtns()
	{
		AttributeList aTTR_LIST = GetAttrList();
		List<GameObject> lstGameObj = aTTR_LIST.m_lstGameObj;
		RightTabButtons = lstGameObj[0].transform;
		MainPanel = lstGameObj[1].transform;
		m_UIAttributePage = lstGameObj[2].GetComponent<UIAttributePage>();
		m_panelContainer = lstGameObj[1];
		// One page control per child of the tab-button root, read from game-object entries 2, 3
		// and onward, so the list must hold one entry per tab.
		int childCount = lstGameObj[0].transform.childCount;
		m_UIPageControls = new UIPageControl[childCount];
		for (int i = 0; i < childCount; i++)
		{
			m_UIPageControls[i] = lstGameObj[2 + i].GetComponent<UIPageControl>();
		}
		aTTR_LIST.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
		InitPageTab();
		Start();
	}

	protected override void InitRedPointFunc()
	{
		SetPageRedPoint(1, GameManager.gameManager.UpAndRedPointManager.CheckActivityTreasureHunt);
	}

	protected override void RegisterEvent()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_AcTreasHuntSetRedShow, SetRedHuntPageShow);
	}

	protected override void UnRegisterEvent()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_AcTreasHuntSetRedShow, SetRedHuntPageShow);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
	}

	/// <summary>
	/// The cached value packs a tab and optionally a hunt position. 1 to 99 is the tab alone, while
	/// 105 means tab 1 with the hunt at list position 5, whose id is looked up. Zero or negative
	/// values leave the default tab.
	/// </summary>
	private void Start()
	{
		mCurHuntItemId = -1;
		int cacheUIInfo = UIManager.GetCacheUIInfo();
		if (cacheUIInfo > 0 && cacheUIInfo < 100)
		{
			SwitchTab((GameDefine_Globe.EAcTreasureHuntType)cacheUIInfo);
		}
		else if (cacheUIInfo > 0)
		{
			mCurHuntItemId = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntId(cacheUIInfo % 100);
			SwitchTab((GameDefine_Globe.EAcTreasureHuntType)(cacheUIInfo / 100));
		}
	}

	/// <summary>
	/// Each page is built once, guarded by its field being null. Later switches reuse the view, so
	/// mCurHuntItemId matters only on the first build.
	/// </summary>
	protected override void InitPage(int nIndex, GameObject go, UIPageControl page)
	{
		if (!(page == null))
		{
			switch (nIndex)
			{
			case 1:
				if (huntUI == null)
				{
					huntUI = CheckAndAddComp<AcTreasureHuntUI>(go);
					huntUI.Init(mCurHuntItemId);
					AddCompentList(huntUI);
					page.InitControl(go);
				}
				break;
			case 2:
				if (disShopUI == null)
				{
					disShopUI = CheckAndAddComp<AcDisShopUI>(go);
					disShopUI.Init();
					AddCompentList(disShopUI);
					page.InitControl(go);
				}
				break;
			}
		}
	}

	protected override void RefreshRedPoint(int index = -1)
	{
		if (index == 1)
		{
			SetPageRedPoint(index, GameManager.gameManager.UpAndRedPointManager.CheckActivityTreasureHunt);
		}
	}

	/// <summary>
	/// If the current UI id has no config row, no tab gets a click handler. Otherwise tab i gets
	/// label i of DimondTabLabelList in both states, its onClickObj is invoked once, and its clicks
	/// go to OnSwitchPage.
	/// </summary>
	private void InitPageTab()
	{
		Garrevex.Tab_UIInfo dataById = DataInstance<Garrevex.Tab_UIInfo>.Instance.GetDataById(UIManager.Instance().m_CurUIId);
		if (dataById == null)
		{
			return;
		}
		for (int i = 0; i < m_UIPageControls.Length; i++)
		{
			UIPageControl uIPageControl = m_UIPageControls[i];
			uIPageControl.InActiveGo.transform.Find("InactiveTxt").GetComponent<UILabel>().text = dataById.DimondTabLabelList[i];
			uIPageControl.ActiveGo.transform.Find("InactiveTxt").GetComponent<UILabel>().text = dataById.DimondTabLabelList[i];
			ProUIButton component = uIPageControl.InActiveGo.GetComponent<ProUIButton>();
			if (component != null && component.onClickObj != null)
			{
				component.onClickObj(component);
			}
			UIEventListener.Get(uIPageControl.InActiveGo).onClick = OnSwitchPage;
		}
	}

	private void SetRedHuntPageShow()
	{
		RefreshRedPoint(1);
	}

	/// <summary>
	/// Resets CurSelectedIndex and CurSelectedHuntItemIndex to -1, so no hunt or cell stays
	/// selected after the popup closes.
	/// </summary>
	public void OnClickClose()
	{
		SetMainPanelClose();
		RemoveAllTab();
		m_panelContainer.SetActive(value: false);
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
		UIManager.CloseUI(525);
		GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.CurSelectedIndex = -1;
		GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.CurSelectedHuntItemIndex = -1;
	}

	/// <summary>
	/// The active page's object name holds the tab number; a name that is not an integer is
	/// ignored.
	/// </summary>
	public void OnSwitchPage(GameObject go)
	{
		if (int.TryParse(m_UIAttributePage.curActivePage.gameObject.name, out var result))
		{
			SwitchTab((GameDefine_Globe.EAcTreasureHuntType)result);
		}
	}

	private void SwitchTab(GameDefine_Globe.EAcTreasureHuntType type)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		SetActiveContentTab((int)type);
	}

	/// <summary>
	/// Only 1 and 2 change the shown panel, but any value is stored and cached as the current tab.
	/// Reopening therefore returns to the tab without a hunt position.
	/// </summary>
	private void SetActiveContentTab(int tabIndex)
	{
		switch (tabIndex)
		{
		case 1:
		case 2:
			SetPanel(tabIndex);
			break;
		}
		m_currentTabIndex = tabIndex;
		UIManager.AddCacheUIInfo(m_currentTabIndex);
	}
}
