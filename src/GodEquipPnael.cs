/*
 * Runs a tabbed equipment panel in which exactly one child of m_GodWeaponPanel is shown per tab
 * type. The chosen index is written to UIManager's UI cache, and Start and SopThreePanelCallTab
 * read it back to pick the tab. Bag events go through BagToGodEquip to the Switch methods, which
 * check the right-hand page name before calling SetActiveContentTab; that call fires
 * Event_GodEquipChangeToExtend. Static helpers build quality border names and scroll a grid to a
 * row, and effect group names are collected for bulk removal.
 */
using System.Collections.Generic;
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;

public class GodEquipPnael : ComponentBase
{
	public UIAttributePage RightTabAttributePage;

	public GameObject ForgeTab;

	public GameObject ExtendTab;

	public GameObject SopTab;

	public GameObject ChangeTab;

	public GameObject HandMadeTab;

	public GameObject m_GodWeaponPanel;

	public GameObject m_GodWeaponTab;

	/// <summary>
	/// Holds each effect group name at most once, so DeleteEffectByGroupName removes each group a
	/// single time.
	/// </summary>
	private List<string> effectList = new List<string>();

	/// <summary>
	/// Set by BagToGodEquip; while true, Start skips restoring the cached tab and
	/// SetActiveContentTab fires no change event.
	/// </summary>
	private bool isBagSop;

	/// <summary>
	/// Reports whether a tab has been switched; every SetActiveContentTab sets it true and nothing
	/// in this class sets it back to false.
	/// </summary>
	public bool IsSwitchPanel
	{
		get
		{
			return isSwitchPanel;
		}
		set
		{
			isSwitchPanel = value;
		}
	}

    private const int MAX_TAB_COUNT = 4;

    private GameDefine_Globe.GodEquipPanelTabType m_currentTabIndex;

    private bool isSwitchPanel;

    private string ExAttrStr;

	public override void Awake()
	{
        // Loaded before Start runs, so GetExAttrStr already has the string in most cases.
        ExAttrStr = StrDictionary.GetClientDictionaryString(2143);

		Start();
		OnEnable();
	}

	/// <summary>
	/// A cached index of 0 or more restores that tab and clicks its button; a negative index falls
	/// back to the forge tab.
	/// </summary>
	private void Start()
	{
		if (!isBagSop)
		{
			int cacheUIInfo = UIManager.GetCacheUIInfo();
			if (cacheUIInfo >= 0)
			{
				SetActiveContentTab((GameDefine_Globe.GodEquipPanelTabType)cacheUIInfo);
				SetActiveTabBGByCallBack(cacheUIInfo);
			}
			else
			{
				SetActiveContentTab(GameDefine_Globe.GodEquipPanelTabType.ForgeTab);
			}
            if (UIManager.Instance().HaveSopThreeTipPanel)
            {
                // Hides the god weapon tab while UIManager reports the sop three tip panel.
                SetTabState(false);
            }
		}
		// Cleared after the check, so a pending bag request suppresses only a single restore.
		isBagSop = false;
    }

 
    /// <summary>
    /// Repeats Start's restore step without the isBagSop check, for the sop three callback event.
    /// </summary>
    void SopThreePanelCallTab()
    {
        int cacheUIInfo = UIManager.GetCacheUIInfo();
        if (cacheUIInfo >= 0)
        {
            SetActiveContentTab((GameDefine_Globe.GodEquipPanelTabType)cacheUIInfo);
            SetActiveTabBGByCallBack(cacheUIInfo);
        }
        else
        {
            SetActiveContentTab(GameDefine_Globe.GodEquipPanelTabType.ForgeTab);
        }
    }

    public void CloseBtnOnClick()
    {
    }

	public void SetTabState(bool show)
	{
		m_GodWeaponTab.gameObject.SetActive(show);
	}

	private void SetActiveContentTab(GameDefine_Globe.GodEquipPanelTabType tabIndex)
	{
		Transform transform = m_GodWeaponPanel.transform;
		// Children 0 to HandMade are toggled, one for each tab value.
		for (int i = 0; i <= (int)GameDefine_Globe.GodEquipPanelTabType.HandMade; i++)
		{
			if (i != (int)tabIndex)
			{
				transform.GetChild(i).gameObject.SetActive(value: false);
			}
			else
			{
				transform.GetChild(i).gameObject.SetActive(value: true);
				// Stores the shown index so the next restore reopens this tab.
				UIManager.AddCacheUIInfo(i);

                // Fires only when the cache read back matches this index and no bag request is
                // pending.
                if (i >= 0 && i == UIManager.GetCacheUIInfo() && !isBagSop)
                {
                    if (UIManager.ContanisCacheClickedEquip())
                    {
                        // The cached value is divided by 10 before it is sent; for example 12345
                        // is sent as 1234.
                        long uniqueID = UIManager.GetCacheClickedEquip() / 10L;
                        CEventManager.Instance.FireEvent<long, bool>(EEventType.Event_GodEquipChangeToExtend, uniqueID, false);
                    }
                    else
                    {
                        // With nothing cached, 0 is sent in place of an equipment value.
                        CEventManager.Instance.FireEvent<long, bool>(EEventType.Event_GodEquipChangeToExtend, 0, false);
                    }
                }
			}
		}
		m_currentTabIndex = tabIndex;
		isSwitchPanel = true;
	}

	/// <summary>
	/// Maps indices 0 to 4 onto the forge, sop, extend, change and hand made tabs, and clicks that
	/// tab's "InactiveBtn" by calling its handler with the button itself; any other index clicks
	/// nothing.
	/// </summary>
	private void SetActiveTabBGByCallBack(int tabIndex)
	{
		ProUIButton inactiveBtn = null;
		switch (tabIndex)
		{
		case 0:
			inactiveBtn = ForgeTab.transform.GetComponent<Transform>().Find("InactiveBtn").GetComponent<ProUIButton>();
			break;
		case 1:
			inactiveBtn = SopTab.transform.GetComponent<Transform>().Find("InactiveBtn").GetComponent<ProUIButton>();
			break;
		case 2:
			inactiveBtn = ExtendTab.transform.GetComponent<Transform>().Find("InactiveBtn").GetComponent<ProUIButton>();
			break;
		case 3:
			inactiveBtn = ChangeTab.transform.GetComponent<Transform>().Find("InactiveBtn").GetComponent<ProUIButton>();
			break;
		case 4:
			inactiveBtn = HandMadeTab.transform.GetComponent<Transform>().Find("InactiveBtn").GetComponent<ProUIButton>();
			break;
		}
		if (inactiveBtn != null)
		{
			inactiveBtn.onClickObj(inactiveBtn);
		}
	}

	/// <summary>
	/// The switch is refused and logged when the right page's object name is not one of the names
	/// that GetTabType knows.
	/// </summary>
	public void SwitchForgeTab()
	{
		string name = RightTabAttributePage.curActivePage.gameObject.name;
		if (GetTabType(name) == GameDefine_Globe.GodEquipPanelTabType.InvalidTab)
		{
			LogModule.ErrorLog("TattooPanel : SwitchForgeTab () is error TabType .");
			return;
		}
		SetActiveContentTab(GameDefine_Globe.GodEquipPanelTabType.ForgeTab);
	}

	/// <summary>
	/// Type is counted from 1 here (1 forge, 2 sop, 3 extend, 4 change), unlike the 0-based indices
	/// of SetActiveTabBGByCallBack, and no type leads to the hand made tab.
	/// </summary>
	private void BagToGodEquip(int type, bool isBag)
	{
		isBagSop = isBag;
		switch (type)
		{
		case 1:
			BagToForgePanel();
			break;
		case 2:
			BagToSopPanel();
			break;
		case 3:
			BagToExtendPanel();
			break;
		case 4:
			BagToChangePanel();
			break;
		default:
			LogModule.ErrorLog("It is a error type of GodEquipPanle");
			break;
		}
	}

	public void BagToSopPanel()
	{
		SwitchSophisticationTab();
	}

	public void BagToForgePanel()
	{
		SwitchForgeTab();
	}

	public void BagToExtendPanel()
	{
		SwitchExtendTab();
	}

	public void BagToChangePanel()
	{
		SwitchChangeTab();
	}

	public void SwitchSophisticationTab()
	{
		string name = RightTabAttributePage.curActivePage.gameObject.name;
		if (GetTabType(name) == GameDefine_Globe.GodEquipPanelTabType.InvalidTab)
		{
			LogModule.ErrorLog("TattooPanel : SwitchSophisticationTab () is error TabType .");
			return;
		}
		SetActiveContentTab(GameDefine_Globe.GodEquipPanelTabType.SophisticationTab);
		// Besides showing the content, this also fires the sop tab button's click handler.
		ProUIButton inactiveBtn = SopTab.transform.GetComponent<Transform>().Find("InactiveBtn").GetComponent<ProUIButton>();
		inactiveBtn.onClickObj(inactiveBtn);
	}

	public void SwitchExtendTab()
	{
		string name = RightTabAttributePage.curActivePage.gameObject.name;
		if (GetTabType(name) == GameDefine_Globe.GodEquipPanelTabType.InvalidTab)
		{
			LogModule.ErrorLog("TattooPanel : SwitchExtendTab () is error TabType .");
			return;
		}
		SetActiveContentTab(GameDefine_Globe.GodEquipPanelTabType.ExtendTab);
		// Like the sop switch, this also clicks the tab's button; the change and hand made
		// switches do not.
		ProUIButton inactiveBtn = ExtendTab.transform.GetComponent<Transform>().Find("InactiveBtn").GetComponent<ProUIButton>();
		inactiveBtn.onClickObj(inactiveBtn);
	}

	public void SwitchChangeTab()
	{
		string name = RightTabAttributePage.curActivePage.gameObject.name;
		if (GetTabType(name) == GameDefine_Globe.GodEquipPanelTabType.InvalidTab)
		{
			LogModule.ErrorLog("TattooPanel : SwitchChangeTab () is error TabType .");
			return;
		}
		SetActiveContentTab(GameDefine_Globe.GodEquipPanelTabType.ChangeTab);
	}

	public void SwitchHandMadeTab()
	{
		string name = RightTabAttributePage.curActivePage.gameObject.name;
		if (GetTabType(name) == GameDefine_Globe.GodEquipPanelTabType.InvalidTab)
		{
			LogModule.ErrorLog("TattooPanel : SwitchHandMadeTab () is error TabType .");
			return;
		}
		SetActiveContentTab(GameDefine_Globe.GodEquipPanelTabType.HandMade);
	}

	/// <summary>
	/// Turns a page object's name into a tab type; any other name, including null, gives
	/// InvalidTab.
	/// </summary>
	private GameDefine_Globe.GodEquipPanelTabType GetTabType(string tab_Name)
	{
		switch (tab_Name)
		{
		case "ForgeTab":
			return GameDefine_Globe.GodEquipPanelTabType.ForgeTab;
		case "SophisticationTab":
			return GameDefine_Globe.GodEquipPanelTabType.SophisticationTab;
		case "ExtendTab":
			return GameDefine_Globe.GodEquipPanelTabType.ExtendTab;
		case "ChangeTab":
			return GameDefine_Globe.GodEquipPanelTabType.ChangeTab;
        case "HandMadeTab":
            return GameDefine_Globe.GodEquipPanelTabType.HandMade;
		default:
			return GameDefine_Globe.GodEquipPanelTabType.InvalidTab;
		}
	}

	/// <summary>
	/// Only qualities 1 to 6 give a name, such as 3 giving "common_border_3"; all other values give
	/// an empty string.
	/// </summary>
	public static string GetItemQualityContent(int nQuality)
	{
		string result = string.Empty;
		if (nQuality > 0 && nQuality < 7)
		{
			result = "common_border_" + nQuality;
		}
		return result;
	}

	/// <summary>
	/// Uses the grid's parent as the clipping panel and scroll view; if every row fits inside the
	/// panel, nothing moves.
	/// </summary>
	public static void MoveScrollView(int nIndex, GameObject m_Grid)
	{
		UIPanel panel = m_Grid.transform.parent.GetComponent<UIPanel>();
		UIScrollView scrollView = m_Grid.transform.parent.GetComponent<UIScrollView>();
		UIGrid grid = m_Grid.transform.GetComponent<UIGrid>();
		int childCount = m_Grid.transform.childCount;
		if (childCount * grid.cellHeight <= panel.height)
		{
			return;
		}
		// With 10 rows of height 100 and a panel 400 high, index 8 leaves 200 below it, so the
		// view springs to 600 plus the clip softness to stop at the bottom; index 3 leaves 700, so
		// the view jumps to 300 with a clip offset of -300.
		if ((float)(childCount - nIndex) * grid.cellHeight < panel.height)
		{
			float y = (float)childCount * grid.cellHeight - panel.height + panel.clipSoftness.y;
			SpringPanel.Begin(scrollView.gameObject, new Vector3(0f, y, 0f), 1000f);
		}
		else
		{
			// Position and clip offset move in opposite directions, which keeps the visible area
			// matched to the content.
			scrollView.transform.localPosition = new Vector3(0f, (float)nIndex * grid.cellHeight, 0f);
			panel.clipOffset = new Vector2(0f, (float)(-nIndex) * grid.cellHeight);
		}
	}

    public override void OnEnable()
    {
        #region 事件绑定 Event-Function
        // Every handler registered here is removed in OnDisable with the same method, so the two
        // lists must stay paired.
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseTattooPanel, CloseBtnOnClick);
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_BagToGodEquip, BagToGodEquip);

        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SopChangeTab, this.SetTabState);

        CEventManager.Instance.RegisterEvent(EEventType.Event_SopThreeCallBackTab, this.SopThreePanelCallTab);
        #endregion
    }

    public override void OnDisable()
    {
        #region 事件解除绑定 Event-Function
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseTattooPanel, CloseBtnOnClick);
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_BagToGodEquip, BagToGodEquip);

        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SopChangeTab, this.SetTabState);


        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SopThreeCallBackTab, this.SopThreePanelCallTab);
        #endregion
    }
	public override void OnDestroy()
	{
		// Unregisters the handlers on destroy as well, so events do not reach a destroyed panel.
		OnDisable();
	}

	public void AddEffectByGroupName(string name)
	{
		if (!effectList.Contains(name))
		{
			effectList.Add(name);
		}
	}

	public void DeleteEffectByGroupName()
	{
		for (int i = 0; i < effectList.Count; i++)
		{
			// Each name is removed from EffectManager before the list is emptied.
			EffectManager.Instance.RemoveByGroupName(effectList[i]);
		}
		effectList.Clear();
	}

    public float GetAttrMax(int equipId, int attrAndValue)
    {
        float maxValue = 0;
        DataInstance<Tab_EquipAttr>.Instance.GetDataById(equipId);

        return maxValue;
    }

    public string GetExAttrStr()
    {
        // Reloads the string if it is still null when asked for.
        if (ExAttrStr == null)
        {
            ExAttrStr = StrDictionary.GetClientDictionaryString(2143);
        }
        return ExAttrStr;
    }
}
