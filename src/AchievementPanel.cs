/*
 * Drives an achievement screen with three areas. The left column holds a "total" entry followed by
 * one button per achievement class, and each class button opens a list of sub-class buttons. The
 * total view shows overall and per-class point progress above a list of either recent or nearly
 * complete achievements. The sub-class view shows point progress and a filterable list of
 * achievement rows. Awake binds the scene objects, then OnEnable runs Init, which builds the left
 * column and fills the progress, and registers the honour-data event handlers. A class click
 * starts delayCall, which builds the sub-class buttons and selects the first one; a sub-class
 * click computes its list and point sums and renders them through InitRightScrollView. Shared
 * fields such as m_lastSelectedItem, m_currentSelectBtn and the recorded scroll positions tie row
 * expansion and scroll springing together across clicks.
 */
using Garrevex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public class AchievementPanel : ComponentBase
{
    /// <summary>
    /// UnAchieved (0) and Achieved (1) double as indices into m_doubleList. All (-1) selects the
    /// whole sub-class list. Unknown is returned for label text matching none of the filter
    /// strings, and then InitRightScrollView stops after hiding its rows.
    /// </summary>
    private enum ePopListIndex
    {
        Unknown = -2,
        All = -1,
        UnAchieved = 0,
        Achieved = 1,
    }

    /// <summary>
    /// Pairs an achievement record with its progress ratio so FillNearAchedScrollView can sort near
    /// entries by ratio, highest first, and then by id.
    /// </summary>
    private struct AchData
    {
        public WELTATROAchievementUnitData m_data;
        public float m_Progross;
    }

    /// <summary>
    /// Orders records with the higher Status first and, within equal Status, by ascending Id; for
    /// example Status 2 sorts before Status 1, and Id 1003 before Id 1005 at the same Status.
    /// </summary>
    private class SortByStatus : IComparer<WELTATROAchievementUnitData>
    {
        public int Compare(WELTATROAchievementUnitData x, WELTATROAchievementUnitData y)
        {
            if (y.Status != x.Status)
            {
                return y.Status - x.Status;
            }
            return x.Id - y.Id;
        }
    }

    private UIScrollView m_leftScrollView;
    private UIGrid m_mainGrid;
    private Transform m_mainGridTr;
    /// <summary>
    /// Inactive holder object created once in SetAttributes under the main grid's parent and passed
    /// with that grid to NGUITools.HideChildren/GetChild; the sub, recent and detail grids each
    /// have a matching holder.
    /// </summary>
    private GameObject m_ItemHideRootMain;
    private UIGrid m_subGrid;
    private Transform m_subGridTr;
    private GameObject m_itemHideRootChild;
    private GameObject m_prfbMainTypeTableItem;
    private GameObject m_prfbSubTypeTableItem;
    private GameObject m_totalDetailPanel;
    private GameObject m_subDetailPanel;
    private GameObject m_prfbAchvDetailTableItem;
    private UISprite m_arrow;
    private UILabel m_myAchvTotalPointLabel;
    private GameObject m_myAchvTotalPointSliderBarEffectRoot;
    private UIScrollView m_recentScrollView;
    private UIGrid m_recentGrid;
    private Transform m_recentGridTr;
    private GameObject m_ItemHideRootRecent;
    private UIScrollView m_rightScrollView;
    private UIGrid m_rightGrid;
    private Transform m_rightGridTr;
    private GameObject m_ItemHideRootDetail;
    private UILabel m_subTypeNameLabel;
    private UILabel m_subTypeProgressValueLabel;
    private UILabel m_subTypeProgressTotalValueLabel;
    private UISlider m_subProgressBar;
    private GameObject m_subTypeContainer;
    private UILabel m_filterBtnLabel;
    private GameObject m_sharePanel;
    private GameObject m_popScrollableDropList;
    private UIButton m_recentAchvedBtn;
    private UIButton m_nearAchvedBtn;
    private UILabel m_noNearAchvedLabel;
    private GameObject itemRoot01;
    private GameObject itemRoot02;
    private GameObject itemRoot03;
    private GameObject itemRoot04;

    /// <summary>
    /// Set to the previously selected class button whenever MainClassTableItemBtnOnClick switches
    /// the selection.
    /// </summary>
    private AchvMainTypeTableItemBtn m_lastSelectBtn;
    private AchvMainTypeTableItemBtn m_currentSelectBtn;
    /// <summary>
    /// The detail row currently expanded, in either the recent grid or the right grid;
    /// ResetSelectedSubGridPosit tells which by the row's parent transform. It is null when no row
    /// is expanded.
    /// </summary>
    private AchvDetailTableItem m_lastSelectedItem;
    private AchvDetailTableItem m_currentShareItem;
    private AchvSubTypeTableItemBtn m_currentSelectSubItem;
    /// <summary>
    /// -1 means no sub-class is selected; it is reset whenever a different class button is clicked.
    /// </summary>
    private int m_currentSelectSubItemIndex;
    private HonorData m_honorData;
    /// <summary>
    /// Achieved points per achievement class, indexed by ClassID - 1, sized in Init to the class
    /// table count and refilled by CalcSpecifyProgress.
    /// </summary>
    private int[] m_subAllProgress;
    private int m_myTotalProgress;
    private int m_subAchvedPointSum;
    private int m_subAllPointSum;
    private List<WELTATROAchievementUnitData> m_subAchvList;
    /// <summary>
    /// Bucket 0 holds the Status 0 records of the current sub-class and bucket 1 holds every other
    /// status; SeperateList fills them in GetSubAchvList order.
    /// </summary>
    private List<WELTATROAchievementUnitData>[] m_doubleList;
    private int m_subClassId;
    private List<WELTATROAchievementUnitData> m_recentAchvList;
    private bool m_isInitShareEvent;
    /// <summary>
    /// True while the filter arrow points down; CheckArrowState flips it and the drop-list close
    /// callback sets it back.
    /// </summary>
    private bool m_isDownArrow;
    private const int SPRINT_OFFSET = 2;
    private const int SPRINT_STRENGTH = 3;
    private Vector3 m_orgMainScrollViewPos;
    private List<AchvMainTypeTableItemBtn> m_mainTypeBtnList;
    private List<AchvSubTypeTableItemBtn> m_subTypeBtnList;
    private List<AchvDetailTableItem> m_rightScrollTableList;
    /// <summary>
    /// Achievement to jump to after Init, taken from HonorData.ToShowAchvId; -1 means no jump.
    /// </summary>
    private int m_toShowAchvId;
    /// <summary>
    /// Yielded by the coroutines between steps; a Unity coroutine that yields a plain integer
    /// resumes on the next frame.
    /// </summary>
    private const int FRAMES_TO_DELAY = 5;
    private List<string> m_dropListItems;
    /// <summary>
    /// Cap on rows in the recent list, and the minimum right-grid row count at which expanding the
    /// last row springs the right scroll view.
    /// </summary>
    private const int MAX_SHOW_ITEM_COUNT = 5;
    /// <summary>
    /// Minimum recent-grid row count at which expanding or collapsing the last recent row springs
    /// the recent scroll view.
    /// </summary>
    private const int MAX_RECENT_SHOW_ITEM_COUNT = 3;
    private const int SPRING_STRENGTH = 30;
    /// <summary>
    /// When false, expanding the last right-list row does not spring the scroll view;
    /// DelayToSwitchMainTypeBtn clears it around its own row click.
    /// </summary>
    private bool m_isLastItemNeedSpring;
    private Vector3 m_rightScrollViewOrgPos;
    /// <summary>
    /// Scroll position recorded just before the last row springs up by 70; collapsing that row
    /// springs back to it.
    /// </summary>
    private Vector3 m_rightScrollViewShinkPos;
    private Vector3 m_recentScrollViewOrgPos;
    private Vector3 m_recentScrollViewShinkPos;
    /// <summary>
    /// Renderer of the total-progress effect plane, looked up lazily in UpdateTotalProgress because
    /// the effect may not exist yet.
    /// </summary>
    private MeshRenderer lineMat;
    /// <summary>
    /// Property block reused for every progress update, so no block is allocated per call.
    /// </summary>
    private MaterialPropertyBlock m_prop;
    private SpringPanel m_scrollViewSpringPanel;
    private const float NEAR_ACH_SIGN = 0.5f;
    /// <summary>
    /// 0 shows recently achieved entries and 1 shows nearly achieved entries; it picks the fill
    /// method whenever the total view is refreshed.
    /// </summary>
    private int m_curRightSelect;

    /// <summary>
    /// Set in Init to the number of Tab_AchievementClass rows; serves as the class count for
    /// per-class progress, totals and the six-slot sub-type container.
    /// </summary>
    private int MAX_ACHV_SUB_KIND = 1;
    /// <summary>
    /// Filled from the client dictionary in Awake. The filter label text is compared against these
    /// three strings to choose the filter.
    /// </summary>
    private string STRING_ACHIEVED = "";
    private string STRING_UNACHIEVED = "";
    private string STRING_ALL = "";
    /// <summary>
    /// Cleared only when collapsing a near-bottom class button springs the scroll view itself.
    /// While it is false, SubClassTableItemOnClick leaves the spring panel untouched.
    /// </summary>
    private bool m_isReturnOldScrollViewPosition = true;
    /// <summary>
    /// Target for the left scroll view's spring in ReturnOldScrollViewPosition; each class click
    /// resets it to the column's original position.
    /// </summary>
    private Vector3 m_scrollViewMovePosition = Vector3.zero;
    private static string EFFECTNAME = "WS_UI_chengjiu_01";

    /// <summary>
    /// SetAttributes has to run first because everything after it, including the Init reached
    /// through OnEnable, uses the bound grids and labels. The drop-list entries are added in the
    /// order all, unachieved, achieved, and the two status buckets are created before OnEnable so
    /// that SeperateList can clear them.
    /// </summary>
    public override void Awake()
    {
        SetAttributes();
        m_prop = new MaterialPropertyBlock();
        STRING_ACHIEVED = StrDictionary.GetClientDictionaryString(1667014);
        STRING_UNACHIEVED = StrDictionary.GetClientDictionaryString(1667015);
        STRING_ALL = StrDictionary.GetClientDictionaryString(1667016);
        m_dropListItems = new List<string>();
        m_dropListItems.Add(STRING_ALL);
        m_dropListItems.Add(STRING_UNACHIEVED);
        m_dropListItems.Add(STRING_ACHIEVED);
        m_doubleList = new List<WELTATROAchievementUnitData>[2];
        m_doubleList[0] = new List<WELTATROAchievementUnitData>();
        m_doubleList[1] = new List<WELTATROAchievementUnitData>();
        OnEnable();
    }

    /// <summary>
    /// Binds scene objects by fixed positions in the attribute list, so the positions must match
    /// the prefab's list. The hidden holders and extra root nodes are created only when still null,
    /// so repeated calls add no duplicates.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        m_leftScrollView = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_mainGrid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_mainGridTr = m_mainGrid.transform;
        if (null == m_ItemHideRootMain)
        {
            m_ItemHideRootMain = new GameObject("ItemHideRoot01");
            m_ItemHideRootMain.transform.parent = m_mainGridTr.parent;
            UIChecker.SetActive(m_ItemHideRootMain, false);
        }
        m_subGrid = attrList.m_lstGameObj[2].GetComponent<UIGrid>();
        m_subGridTr = m_subGrid.transform;
        if (null == m_itemHideRootChild)
        {
            m_itemHideRootChild = new GameObject("ItemHideRoot02");
            m_itemHideRootChild.transform.parent = m_subGridTr.parent;
            UIChecker.SetActive(m_itemHideRootChild, false);
        }
        m_prfbMainTypeTableItem = attrList.m_lstGameObj[3];
        m_prfbSubTypeTableItem = attrList.m_lstGameObj[4];
        m_totalDetailPanel = attrList.m_lstGameObj[5];
        m_subDetailPanel = attrList.m_lstGameObj[6];
        m_prfbAchvDetailTableItem = attrList.m_lstGameObj[7];
        m_arrow = attrList.m_lstGameObj[8].GetComponent<UISprite>();
        m_myAchvTotalPointLabel = attrList.m_lstGameObj[9].GetComponent<UILabel>();
        m_myAchvTotalPointSliderBarEffectRoot = attrList.m_lstGameObj[10];
        m_recentScrollView = attrList.m_lstGameObj[11].GetComponent<UIScrollView>();
        m_recentGrid = attrList.m_lstGameObj[12].GetComponent<UIGrid>();
        m_recentGridTr = m_recentGrid.transform;
        if (null == m_ItemHideRootRecent)
        {
            m_ItemHideRootRecent = new GameObject("ItemHideRoo04");
            m_ItemHideRootRecent.transform.parent = m_recentGridTr.parent;
            UIChecker.SetActive(m_ItemHideRootRecent, false);
        }
        m_rightScrollView = attrList.m_lstGameObj[13].GetComponent<UIScrollView>();
        m_rightGrid = attrList.m_lstGameObj[14].GetComponent<UIGrid>();
        m_rightGridTr = m_rightGrid.transform;
        if (null == m_ItemHideRootDetail)
        {
            m_ItemHideRootDetail = new GameObject("ItemHideRoo03");
            m_ItemHideRootDetail.transform.parent = m_rightGridTr.parent;
            UIChecker.SetActive(m_ItemHideRootDetail, false);
        }
        m_subTypeNameLabel = attrList.m_lstGameObj[15].GetComponent<UILabel>();
        m_subTypeProgressValueLabel = attrList.m_lstGameObj[16].GetComponent<UILabel>();
        m_subProgressBar = attrList.m_lstGameObj[17].GetComponent<UISlider>();
        m_subTypeContainer = attrList.m_lstGameObj[18];
        m_filterBtnLabel = attrList.m_lstGameObj[19].GetComponent<UILabel>();
        m_sharePanel = attrList.m_lstGameObj[20];
        m_popScrollableDropList = attrList.m_lstGameObj[21];
        // The popup and share-mask buttons only get click handlers; they are not kept in fields.
        attrList.m_lstGameObj[22].GetComponent<UIButton>().onClick.Add(new EventDelegate(PopupListOnClick));
        attrList.m_lstGameObj[23].GetComponent<UIButton>().onClick.Add(new EventDelegate(SharePanelMaskOnClick));
        m_recentAchvedBtn = attrList.m_lstGameObj[24].GetComponent<UIButton>();
        m_recentAchvedBtn.onClick.Add(new EventDelegate(UpdateRecentAchvedOnClick));
        m_nearAchvedBtn = attrList.m_lstGameObj[25].GetComponent<UIButton>();
        m_nearAchvedBtn.onClick.Add(new EventDelegate(UpdateNearAchvedOnClick));
        m_noNearAchvedLabel = attrList.m_lstGameObj[26].GetComponent<UILabel>();
        m_subTypeProgressTotalValueLabel = attrList.m_lstGameObj[27].GetComponent<UILabel>();
        // Makes sure the drop-list object carries a PopScrollableDropList before PopupListOnClick
        // uses it.
        this.CheckAndAddComp<PopScrollableDropList>(m_popScrollableDropList, true, null);
        // Empty child nodes created once under this panel; itemRoot01 receives the surplus recent
        // rows in FillRecentScrollView.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        }
        if (itemRoot03 == null)
        {
            itemRoot03 = UIManager.CreateEmptyNode(gameObject);
        }
        if (itemRoot04 == null)
        {
            itemRoot04 = UIManager.CreateEmptyNode(gameObject);
        }
    }

    /// <summary>
    /// The row's "Label" text becomes the filter label text, which is itself the filter state.
    /// Choosing the entry already shown returns early, so the list is not rebuilt.
    /// </summary>
    private void DropListItemOnClick(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        UILabel label = go.transform.Find("Label").GetComponent<UILabel>();
        if (label == null)
        {
            return;
        }
        if (m_filterBtnLabel.text == label.text)
        {
            return;
        }
        m_filterBtnLabel.text = label.text;
        InitRightScrollView(m_filterBtnLabel.text);
    }

    /// <summary>
    /// Close callback given to the drop list, so the arrow points down again however the list
    /// closes.
    /// </summary>
    public void OnClosePopScrollableDropListUI()
    {
        m_isDownArrow = true;
        DownArrow();
    }

    /// <summary>
    /// Rebuilds all state on every enable. The class count must be read, and m_subAllProgress
    /// sized, before FillLeftScrollView and UpdatePanelByAchvList, which index by class. A pending
    /// jump target is consumed by resetting HonorData.ToShowAchvId to -1, so it fires once; the
    /// jump runs in a coroutine because the buttons it clicks have only just been built.
    /// </summary>
    public void Init()
    {
        // The panel then fills from the data HonorData already holds; UpdatePanelByAchvList runs
        // again whenever Event_UpdatePanelByAchievementList fires.
        GameManager.gameManager.PlayerDataPool.HonorData.RequestAchievementList();
        NGUITools.HideChildren(m_subGridTr, m_itemHideRootChild, 0);
        m_honorData = GameManager.gameManager.PlayerDataPool.HonorData;
        m_mainTypeBtnList = new List<AchvMainTypeTableItemBtn>();
        m_subTypeBtnList = new List<AchvSubTypeTableItemBtn>();
        m_rightScrollTableList = new List<AchvDetailTableItem>();
        m_isInitShareEvent = false;
        m_isDownArrow = true;
        m_lastSelectedItem = null;
        m_currentSelectSubItem = null;
        m_currentSelectSubItemIndex = -1;
        MAX_ACHV_SUB_KIND = DataInstance<Tab_AchievementClass>.Instance.ListData.Count;
        m_subAllProgress = new int[MAX_ACHV_SUB_KIND];
        m_myTotalProgress = 0;
        FillLeftScrollView();
        FillRightSubType();
        UpdatePanelByAchvList();
        m_toShowAchvId = -1;
        if (m_honorData.ToShowAchvId != -1)
        {
            m_toShowAchvId = m_honorData.ToShowAchvId;
            m_honorData.ToShowAchvId = -1;
            AddAndProcessCoroutine(DelayToSwitchMainTypeBtn());
        }
    }

    /// <summary>
    /// Linear search by class ID. The total button never enters m_mainTypeBtnList, so only class
    /// buttons can match, and an unknown ID gives null.
    /// </summary>
    private AchvMainTypeTableItemBtn GetMainTypeBtnById(int nClassId)
    {
        for (int i = 0; i < m_mainTypeBtnList.Count; i++)
        {
            if (m_mainTypeBtnList[i].m_ac != null && nClassId == m_mainTypeBtnList[i].m_ac.ID)
            {
                return m_mainTypeBtnList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Linear search of the sub-class buttons built by the last delayCall, matching by m_as.ID; it
    /// gives null if none match or the list is missing.
    /// </summary>
    private AchvSubTypeTableItemBtn GetSubTypeBtnById(int nSubClassId)
    {
        if (m_subTypeBtnList == null)
        {
            return null;
        }
        for (int i = 0; i < m_subTypeBtnList.Count; i++)
        {
            if (m_subTypeBtnList[i].m_as != null && nSubClassId == m_subTypeBtnList[i].m_as.ID)
            {
                return m_subTypeBtnList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Replays the clicks that lead to one achievement: class button, then sub-class button, then
    /// detail row. The code yields between steps because each step builds the objects the next one
    /// looks up. Any missing link ends the coroutine quietly. The row is clicked with
    /// m_isLastItemNeedSpring false, so selecting the last row does not spring the list; rows at
    /// index 4 or later are centred through ScrollviewItemFit.MoveToCenter(-120).
    /// </summary>
    private IEnumerator DelayToSwitchMainTypeBtn()
    {
        yield return 1;
        Tab_AchievementBase achvBase = DataInstance<Tab_AchievementBase>.Instance.GetDataById(m_toShowAchvId);
        if (achvBase == null)
        {
            yield break;
        }
        AchvMainTypeTableItemBtn mainBtn = GetMainTypeBtnById(achvBase.ClassID);
        if (mainBtn == null)
        {
            yield break;
        }
        MainClassTableItemBtnOnClick(mainBtn.gameObject);
        // Gives delayCall, started by the click above, time to create the sub-class buttons before
        // they are searched.
        yield return FRAMES_TO_DELAY;
        AchvSubTypeTableItemBtn subBtn = GetSubTypeBtnById(achvBase.SubClassID);
        if (subBtn == null)
        {
            yield break;
        }
        SubClassTableItemOnClick(subBtn.gameObject);
        // Gives the sub-class click's InitRightScrollView time to finish before its rows are
        // searched.
        yield return FRAMES_TO_DELAY;
        AchvDetailTableItem detailItem = GetDetailTableItemById(m_toShowAchvId);
        if (detailItem == null)
        {
            yield break;
        }
        m_isLastItemNeedSpring = false;
        RightTableItemOnClick(detailItem.gameObject);
        m_isLastItemNeedSpring = true;
        yield return FRAMES_TO_DELAY;
        // Rows 0 to 3 are left where the reset scroll view puts them; later rows are moved into
        // view.
        if (detailItem.Index >= 4)
        {
            ScrollviewItemFit itemFit = detailItem.gameObject.GetComponent<ScrollviewItemFit>();
            if (itemFit != null)
            {
                itemFit.MoveToCenter(-120f);
            }
        }
    }

    /// <summary>
    /// Scans the rows bound by InitRightScrollView and returns the first whose m_ab.ID equals
    /// m_toShowAchvId, or null.
    /// </summary>
    private AchvDetailTableItem GetDetailTableItemById(int nId)
    {
        for (int i = 0; i < m_rightScrollTableList.Count; i++)
        {
            if (m_rightScrollTableList[i].m_ab != null && m_rightScrollTableList[i].m_ab.ID == m_toShowAchvId)
            {
                return m_rightScrollTableList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Grid child 0 is always the total button: it has Index 0, IsTotal set, no m_ac, starts
    /// selected, and starts with the total panel shown. Then each class ID from 1 to the class
    /// count gets a button whose Index equals that class ID, and missing IDs are skipped. delayCall
    /// and CheckHints also treat that Index as the grid child position, which holds while the class
    /// IDs run 1..count without gaps.
    /// </summary>
    private void FillLeftScrollView()
    {
        NGUITools.HideChildren(m_mainGridTr, m_ItemHideRootMain, 0);
        int classCount = DataInstance<Tab_AchievementClass>.Instance.ListData.Count;
        GameObject itemGo = NGUITools.GetChild(m_mainGridTr, m_ItemHideRootMain, m_prfbMainTypeTableItem);
        AchvMainTypeTableItemBtn btn = this.CheckAndAddComp<AchvMainTypeTableItemBtn>(itemGo, true, null);
        btn.SetNameLabel(StrDictionary.GetClientDictionaryString(1667017));
        btn.m_ac = null;
        btn.ChangeArrowStatus(false);
        btn.Index = 0;
        btn.IsTotal = true;
        btn.ShowRedPoint(false);
        m_currentSelectBtn = btn;
        m_currentSelectBtn.Selected = true;
        m_currentSelectBtn.ShowSelectedBtn(true);
        ShowTotalPanel(true);
        // Only the total button also gets the click sound; class clicks get their sound from
        // SubClassTableItemOnClick when delayCall auto-selects a sub-class.
        UIEventListener.Get(btn.gameObject).Clear();
        UIEventListener.Get(btn.gameObject).onClick = MainClassTableItemBtnOnClick;
        UIEventListener.Get(btn.gameObject).onClick += PlaySoundsOnClick;
        for (int i = 0; i < classCount; i++)
        {
            Tab_AchievementClass achvClass = DataInstance<Tab_AchievementClass>.Instance.GetDataById(i + 1);
            if (achvClass == null)
            {
                continue;
            }
            itemGo = NGUITools.GetChild(m_mainGridTr, m_ItemHideRootMain, m_prfbMainTypeTableItem);
            btn = this.CheckAndAddComp<AchvMainTypeTableItemBtn>(itemGo, true, null);
            btn.ChangeArrowStatus(true);
            m_mainTypeBtnList.Add(btn);
            btn.m_ac = achvClass;
            btn.SetNameLabel(achvClass.Name);
            btn.Index = i + 1;
            btn.DownArrow();
            btn.IsTotal = false;
            btn.Selected = false;
            btn.ShowSelectedBtn(false);
            btn.ShowRedPoint(false);
            UIEventListener.Get(btn.gameObject).onClick = MainClassTableItemBtnOnClick;
        }
        m_mainGrid.Reposition();
        m_leftScrollView.ResetPosition();
        // Recorded after the reset as the home position that the collapse and return springs move
        // back to.
        m_orgMainScrollViewPos = m_leftScrollView.transform.localPosition;
    }

    public void PlaySoundsOnClick(GameObject o)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
    }

    public void DownArrow()
    {
        m_arrow.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
    }

    public void UpArrow()
    {
        m_arrow.transform.rotation = Quaternion.Euler(0f, 0f, 180f);
    }

    /// <summary>
    /// The container has six fixed slots. Slot i shows the name of class i + 1 while i is below the
    /// class count, and the remaining slots are deactivated; for example, four classes leave slots
    /// 4 and 5 hidden.
    /// </summary>
    private void FillRightSubType()
    {
        for (int i = 0; i < 6; i++)
        {
            Transform child = m_subTypeContainer.transform.GetChild(i);
            if (i < MAX_ACHV_SUB_KIND)
            {
                child.gameObject.SetActive(true);
                UILabel nameLabel = child.Find("NameLabel").GetComponent<UILabel>();
                Tab_AchievementClass achvClass = DataInstance<Tab_AchievementClass>.Instance.GetDataById(i + 1);
                nameLabel.text = achvClass.Name;
            }
            else
            {
                child.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Shows up to MAX_SHOW_ITEM_COUNT entries from GetAchvedListButNotDrawFirst; for example,
    /// eight entries show only the first five. Pooled rows are reused: missing rows come from the
    /// hidden holder and surplus rows go to itemRoot01. Rows are bound in list order, and each
    /// row's index is what the expand offsets later use. Clearing m_lastSelectedItem keeps a stale
    /// expanded row from being collapsed against the new layout.
    /// </summary>
    private void FillRecentScrollView()
    {
        NGUITools.HideChildren(m_recentGridTr, m_ItemHideRootRecent, 0);
        m_noNearAchvedLabel.gameObject.SetActive(false);
        List<WELTATROAchievementUnitData> achvedList = m_honorData.GetAchvedListButNotDrawFirst();
        m_lastSelectedItem = null;
        m_recentAchvList = new List<WELTATROAchievementUnitData>();
        int showCount = achvedList.Count;
        if (showCount > MAX_SHOW_ITEM_COUNT)
        {
            showCount = MAX_SHOW_ITEM_COUNT;
        }
        int diff = showCount - m_recentGridTr.childCount;
        if (diff > 0)
        {
            for (int i = 0; i < diff; i++)
            {
                NGUITools.GetChild(m_recentGridTr, m_ItemHideRootRecent, m_prfbAchvDetailTableItem);
            }
        }
        else if (diff < 0)
        {
            for (int i = showCount; i < m_recentGridTr.childCount; i++)
            {
                NGUITools.HideChild(itemRoot01, m_recentGridTr.GetChild(i).gameObject);
            }
        }
        if (achvedList.Count > 0)
        {
            m_recentGrid.Reposition();
            m_recentScrollView.ResetPosition();
            m_recentScrollViewOrgPos = m_recentScrollView.transform.localPosition;
            // Dragging is turned off when the rows fit without vertical scrolling.
            m_recentScrollView.disableDragIfFits = !m_recentScrollView.shouldMoveVertically;
        }
        // Stops at whichever is smaller, the grid's child count or the list length, so extra
        // children stay unbound.
        for (int i = 0; i < m_recentGridTr.childCount; i++)
        {
            if (i >= achvedList.Count)
            {
                break;
            }
            WELTATROAchievementUnitData data = achvedList[i];
            m_recentAchvList.Add(data);
            GameObject itemGo = m_recentGridTr.GetChild(i).gameObject;
            AchvDetailTableItem item = ComponentFactory.Inst.CheckAndCreateComponent<AchvDetailTableItem>(itemGo, true, null);
            Tab_AchievementBase achvBase = DataInstance<Tab_AchievementBase>.Instance.GetDataById(data.Id);
            if (achvBase != null)
            {
                item.Init(i, achvBase, RecentTableItemOnClick, OpenSharePanel);
                item.WELTATROData = data;
            }
        }
    }

    /// <summary>
    /// Walks the unachieved list and treats Id / 1000 as a group. A record whose group equals that
    /// of the record just before it is skipped; for example, with ids 2001, 2002, 3001, only 2001
    /// and 3001 are checked. A record qualifies when its ratio Progress / GoalNum is above 0.5 and
    /// its table row allows the near list; 6/10 qualifies but 5/10 does not. Rows are sorted by
    /// ratio, highest first, then by id, and the "none" label shows when nothing qualifies.
    /// </summary>
    private void FillNearAchedScrollView()
    {
        NGUITools.HideChildren(m_recentGridTr, m_ItemHideRootRecent, 0);
        List<WELTATROAchievementUnitData> unAchievedList = m_honorData.GetUnAchievedList();
        m_lastSelectedItem = null;
        List<AchData> nearList = new List<AchData>();
        int lastGroup = 0;
        int nearCount = 0;
        for (int i = 0; i < unAchievedList.Count; i++)
        {
            WELTATROAchievementUnitData data = unAchievedList[i];
            int group = data.Id / 1000;
            if (group == lastGroup)
            {
                continue;
            }
            Tab_AchievementBase achvBase = DataInstance<Tab_AchievementBase>.Instance.GetDataById(data.Id);
            // A missing table row gives ratio 0, so the condition below fails on the ratio and
            // never reads ShowNearList from the null row.
            float progress = achvBase != null ? (float)data.Progress / (float)achvBase.GoalNum : 0f;
            if (progress > NEAR_ACH_SIGN && achvBase.ShowNearList)
            {
                nearCount++;
                AchData achData = new AchData();
                achData.m_data = data;
                achData.m_Progross = progress;
                // Pulls one pooled row per qualifying entry, so the grid has enough children for
                // the binding loop below.
                NGUITools.GetChild(m_recentGridTr, m_ItemHideRootRecent, m_prfbAchvDetailTableItem);
                nearList.Add(achData);
            }
            lastGroup = group;
        }
        m_noNearAchvedLabel.gameObject.SetActive(nearCount == 0);
        nearList = nearList.OrderByDescending(o => o.m_Progross).ThenBy(o => o.m_data.Id).ToList();
        for (int i = 0; i < m_recentGridTr.childCount; i++)
        {
            if (i >= nearList.Count)
            {
                break;
            }
            WELTATROAchievementUnitData data = nearList[i].m_data;
            GameObject itemGo = m_recentGridTr.GetChild(i).gameObject;
            AchvDetailTableItem item = ComponentFactory.Inst.CheckAndCreateComponent<AchvDetailTableItem>(itemGo, true, null);
            Tab_AchievementBase achvBase = DataInstance<Tab_AchievementBase>.Instance.GetDataById(data.Id);
            if (achvBase != null)
            {
                item.Init(i, achvBase, RecentTableItemOnClick, OpenSharePanel);
                item.WELTATROData = data;
            }
        }
        // Layout is refreshed only when unachieved records exist; the rows bound above are then
        // laid out again.
        if (unAchievedList.Count > 0)
        {
            m_recentGrid.Reposition();
            m_recentScrollView.ResetPosition();
            m_recentScrollView.disableDragIfFits = !m_recentScrollView.shouldMoveVertically;
        }
    }

    /// <summary>
    /// Child 0 of each tab button is its selected look and child 1 its unselected look. The choice
    /// is stored in m_curRightSelect so later refreshes of the total view keep showing this list.
    /// </summary>
    public void UpdateRecentAchvedOnClick()
    {
        m_recentAchvedBtn.transform.GetChild(0).gameObject.SetActive(true);
        m_recentAchvedBtn.transform.GetChild(1).gameObject.SetActive(false);
        m_nearAchvedBtn.transform.GetChild(0).gameObject.SetActive(false);
        m_nearAchvedBtn.transform.GetChild(1).gameObject.SetActive(true);
        FillRecentScrollView();
        m_curRightSelect = 0;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
    }

    public void UpdateNearAchvedOnClick()
    {
        m_nearAchvedBtn.transform.GetChild(0).gameObject.SetActive(true);
        m_nearAchvedBtn.transform.GetChild(1).gameObject.SetActive(false);
        m_recentAchvedBtn.transform.GetChild(0).gameObject.SetActive(false);
        m_recentAchvedBtn.transform.GetChild(1).gameObject.SetActive(true);
        FillNearAchedScrollView();
        m_curRightSelect = 1;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
    }

    /// <summary>
    /// Exactly one of the total panel and the sub-class panel is active at a time; OpenSharePanel
    /// uses this to tell which list a row belongs to.
    /// </summary>
    private void ShowTotalPanel(bool isShow)
    {
        m_totalDetailPanel.SetActive(isShow);
        m_subDetailPanel.SetActive(!isShow);
    }

    /// <summary>
    /// Clicking the selected class button collapses it and returns without changing the selection.
    /// If a button is near the bottom and the column is scrolled down, the view springs back by
    /// half the hidden sub rows' height plus 20. With 4 rows of height 60 that is 120 + 20 = 140,
    /// capped at the home position. Otherwise the previous button is collapsed and the clicked one
    /// selected, any expanded row is reset, and the total button also refills the total view.
    /// delayCall then builds the sub rows.
    /// </summary>
    private void MainClassTableItemBtnOnClick(GameObject go)
    {
        m_isReturnOldScrollViewPosition = true;
        m_scrollViewMovePosition = m_orgMainScrollViewPos;
        AchvMainTypeTableItemBtn btn = ComponentFactory.Inst.CheckAndCreateComponent<AchvMainTypeTableItemBtn>(go, true, null);
        // Taken before the sub rows are hidden; the collapse spring below sizes its move from it.
        int subCount = m_subGridTr.childCount;
        NGUITools.HideChildren(m_subGridTr, m_itemHideRootChild, 0);
        if (m_currentSelectBtn == btn)
        {
            if (m_currentSelectBtn.Selected)
            {
                m_currentSelectBtn.Selected = false;
                if (m_currentSelectBtn.Index != 0)
                {
                    m_currentSelectBtn.DownArrow();
                    m_mainGrid.Reposition();
                    if (m_currentSelectBtn.Index >= m_mainGridTr.childCount - 2 && m_leftScrollView.panel.clipOffset.y <= -100f)
                    {
                        m_isReturnOldScrollViewPosition = false;
                        m_currentSelectBtn.IsSpringUp = false;
                        Vector3 targetPos = m_leftScrollView.transform.localPosition - new Vector3(0f, subCount * m_subGrid.cellHeight / 2f + 20f, 0f);
                        // The last button, or a target that would pass below the home position,
                        // goes straight back to m_orgMainScrollViewPos.
                        if (m_currentSelectBtn.Index == m_mainGridTr.childCount - 1 || targetPos.y < m_orgMainScrollViewPos.y)
                        {
                            targetPos = m_orgMainScrollViewPos;
                        }
                        SpringPanel.Begin(m_leftScrollView.gameObject, targetPos, 10f);
                        m_scrollViewMovePosition = targetPos;
                    }
                }
                return;
            }
        }
        else
        {
            m_currentSelectSubItemIndex = -1;
            m_currentSelectBtn.ShowSelectedBtn(false);
            if (m_currentSelectBtn.Selected)
            {
                m_currentSelectBtn.Selected = false;
                m_currentSelectBtn.DownArrow();
                m_mainGrid.Reposition();
                // A column scrolled down past 200 units is reset to its start after the old button
                // collapses.
                if (m_leftScrollView.panel.clipOffset.y <= -200f)
                {
                    m_leftScrollView.ResetPosition();
                }
            }
        }
        // Every path that reaches here still has the flag set, so the column springs to
        // m_scrollViewMovePosition, which was set to the home position at the start of this
        // method.
        if (m_isReturnOldScrollViewPosition)
        {
            ReturnOldScrollViewPosition(false);
        }
        m_currentSelectSubItem = null;
        btn.Selected = true;
        ResetSelectedSubGridPosit();
        m_lastSelectBtn = m_currentSelectBtn;
        m_currentSelectBtn = btn;
        m_currentSelectBtn.ShowSelectedBtn(true);
        if (btn.Index == 0)
        {
            ShowTotalPanel(true);
            if (m_curRightSelect == 0)
            {
                FillRecentScrollView();
            }
            else
            {
                FillNearAchedScrollView();
            }
        }
        AddAndProcessCoroutine(delayCall());
    }

    /// <summary>
    /// Needs an existing SpringPanel on the left scroll view and does nothing without one. For
    /// sub-class clicks it only re-enables that spring while clipOffset.y is at least 0. Otherwise
    /// it starts a new spring to m_scrollViewMovePosition at strength 10.
    /// </summary>
    private void ReturnOldScrollViewPosition(bool isSubBtn)
    {
        m_scrollViewSpringPanel = m_leftScrollView.GetComponent<SpringPanel>();
        if (m_scrollViewSpringPanel == null)
        {
            return;
        }
        if (isSubBtn)
        {
            if (m_leftScrollView.panel.clipOffset.y >= 0f)
            {
                m_scrollViewSpringPanel.enabled = true;
            }
        }
        else
        {
            SpringPanel.Begin(m_leftScrollView.gameObject, m_scrollViewMovePosition, 10f);
        }
    }

    /// <summary>
    /// Builds the sub-class rows for the selected class after a yield, reading the entries of
    /// SubClassIDList until the -1 sentinel or a missing sub-class row. For example, [5, 6, -1]
    /// gives two rows. The first row is auto-clicked. The sub grid is placed under the class button
    /// and every later class button is pushed down to make room. A button near the bottom that is
    /// not scrolled far down springs the column up so the new rows are visible.
    /// </summary>
    private IEnumerator delayCall()
    {
        yield return FRAMES_TO_DELAY;
        // The total button has no sub-classes, so selecting it builds nothing.
        if (m_currentSelectBtn.Index == 0)
        {
            yield break;
        }
        m_subTypeBtnList.Clear();
        m_currentSelectBtn.UpArrow();
        // The button's Index is used as the class ID here.
        Tab_AchievementClass achvClass = DataInstance<Tab_AchievementClass>.Instance.GetDataById(m_currentSelectBtn.Index);
        int subCount = 0;
        for (int i = 0; i < achvClass.SubClassIDList.Count; i++)
        {
            if (achvClass.SubClassIDList[i] == -1)
            {
                break;
            }
            // Counted before the lookup, so an ID whose row is missing still adds one cell of
            // offset even though the loop then stops.
            subCount++;
            Tab_AchievementSubClass subClass = DataInstance<Tab_AchievementSubClass>.Instance.GetDataById(achvClass.SubClassIDList[i]);
            if (subClass == null)
            {
                break;
            }
            GameObject itemGo = NGUITools.GetChild(m_subGridTr, m_itemHideRootChild, m_prfbSubTypeTableItem);
            AchvSubTypeTableItemBtn subBtn = this.CheckAndAddComp<AchvSubTypeTableItemBtn>(itemGo, true, null);
            m_subTypeBtnList.Add(subBtn);
            subBtn.m_as = subClass;
            subBtn.SetNameLabel(subClass.Name);
            subBtn.MainClassId = m_currentSelectBtn.Index;
            subBtn.SubClassId = achvClass.SubClassIDList[i];
            subBtn.Index = i;
            subBtn.Selected = false;
            UIEventListener.Get(subBtn.gameObject).onClick = SubClassTableItemOnClick;
        }
        m_subGrid.Reposition();
        if (m_subGridTr.childCount > 0)
        {
            // Selecting the first sub-class fills the detail panel straight away.
            SubClassTableItemOnClick(m_subGridTr.GetChild(0).gameObject);
        }
        // Places the sub grid one cell below the clicked button, plus 5; for example, Index 2 with
        // a cell height of 70 gives a y offset of -3 × 70 + 5 = -205 from the button grid's
        // parent.
        m_subGridTr.localPosition = m_currentSelectBtn.transform.parent.localPosition + new Vector3(0f, (m_currentSelectBtn.Index + 1) * -m_mainGrid.cellHeight + 5f, 0f);
        // For example, 3 sub rows with a cell height of 50 push each later class button down by
        // 151.
        float offset = subCount * m_subGrid.cellHeight + 1f;
        for (int i = m_currentSelectBtn.Index + 1; i < m_mainGridTr.childCount; i++)
        {
            m_mainGridTr.GetChild(i).localPosition -= new Vector3(0f, offset, 0f);
        }
        if (m_currentSelectBtn.Index >= m_mainGridTr.childCount - 2 && m_leftScrollView.panel.clipOffset.y >= -120f)
        {
            m_currentSelectBtn.IsSpringUp = true;
            Vector3 targetPos = m_leftScrollView.transform.localPosition + new Vector3(0f, m_subGridTr.childCount * m_subGrid.cellHeight / 2f + 20f, 0f);
            SpringPanel.Begin(m_leftScrollView.gameObject, targetPos, 10f);
        }
        // Red points are recomputed now that the sub rows exist, since CheckHints marks sub
        // buttons by SubClassId.
        CheckHints();
    }

    /// <summary>
    /// Builds the display order for one sub-class. Achieved records (Status 1 or more) come first,
    /// by Status then Id, and their points are summed into achvedPointSum. Unachieved records
    /// follow by Id. They include the records with Status below 1 and any listed table entry
    /// missing from both, filled in with zero progress. Only rows that show on the client and have
    /// a ClassID other than -1 count. For example, records 101 (Status 2), 102 (Status 1) and 103
    /// (Status 0), with the table listing 101–105, give 102, 101, 103, 104, 105.
    /// </summary>
    private List<WELTATROAchievementUnitData> GetSubAchvList(Tab_AchievementSubClass asc, out int achvedPointSum)
    {
        achvedPointSum = 0;
        List<WELTATROAchievementUnitData> result = new List<WELTATROAchievementUnitData>();
        if (asc == null)
        {
            return result;
        }
        List<WELTATROAchievementUnitData> achvedList = new List<WELTATROAchievementUnitData>();
        List<WELTATROAchievementUnitData> unAchvedList = new List<WELTATROAchievementUnitData>();
        for (int i = 0; i < m_honorData.AchievementData.Count; i++)
        {
            WELTATROAchievementUnitData data = m_honorData.AchievementData[i];
            Tab_AchievementBase achvBase = DataInstance<Tab_AchievementBase>.Instance.GetDataById(data.Id);
            if (achvBase != null && achvBase.ClassID != -1 && achvBase.ShowAtClient && achvBase.SubClassID == asc.ID)
            {
                if (data.Status >= 1)
                {
                    achvedPointSum += achvBase.AchievementPoint;
                    achvedList.Add(data);
                }
                else
                {
                    unAchvedList.Add(data);
                }
            }
        }
        achvedList = achvedList.OrderBy(x => x.Status).ThenBy(x => x.Id).ToList();
        result.AddRange(achvedList);
        for (int i = 0; i < asc.AchievementIDList.Count; i++)
        {
            int achvId = asc.AchievementIDList[i];
            if (achvId == -1)
            {
                break;
            }
            Tab_AchievementBase achvBase = DataInstance<Tab_AchievementBase>.Instance.GetDataById(achvId);
            // The two existence checks keep an achievement that already has a record from being
            // added a second time as a zero-progress entry.
            if (achvBase != null && achvBase.ClassID != -1 && achvBase.ShowAtClient && !IsAchvExist(result, achvId) && !IsAchvExist(unAchvedList, achvId))
            {
                WELTATROAchievementUnitData data = new WELTATROAchievementUnitData();
                data.Id = achvId;
                data.Progress = 0L;
                data.Status = 0;
                unAchvedList.Add(data);
            }
        }
        unAchvedList = unAchvedList.OrderBy(x => x.Id).ToList();
        result.AddRange(unAchvedList);
        // result already holds its own references to the records, so clearing these local lists
        // leaves it intact.
        achvedList.Clear();
        unAchvedList.Clear();
        return result;
    }

    /// <summary>
    /// Linear scan by Id; a null list counts as not containing the ID.
    /// </summary>
    private bool IsAchvExist(List<WELTATROAchievementUnitData> list, int achvId)
    {
        if (list == null)
        {
            return false;
        }
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].Id == achvId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Sums AchievementPoint over the sub-class's listed IDs, stopping at the -1 sentinel or at the
    /// first missing row. Unlike GetSubAchvList it does not filter on ShowAtClient or ClassID, so
    /// every listed entry adds to this total.
    /// </summary>
    private int GetSubClassAchvPointSum(Tab_AchievementSubClass asc)
    {
        if (asc == null)
        {
            return 0;
        }
        int pointSum = 0;
        for (int i = 0; i < asc.AchievementIDList.Count; i++)
        {
            if (asc.AchievementIDList[i] == -1)
            {
                break;
            }
            Tab_AchievementBase achvBase = DataInstance<Tab_AchievementBase>.Instance.GetDataById(asc.AchievementIDList[i]);
            if (achvBase == null)
            {
                break;
            }
            pointSum += achvBase.AchievementPoint;
        }
        return pointSum;
    }

    /// <summary>
    /// Plays the click sound before the duplicate check, so clicking the current sub-class still
    /// sounds but changes nothing. Otherwise it recomputes the sub-class list, the status buckets
    /// and both point sums. It updates the bar and the "achieved/" and total labels, marks the
    /// button selected and switches to the sub-class panel. Finally it rebuilds the rows with the
    /// current filter text. For example, 30 of 120 points gives a bar value of 0.25.
    /// </summary>
    private void SubClassTableItemOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        if (m_isReturnOldScrollViewPosition)
        {
            ReturnOldScrollViewPosition(true);
        }
        AchvSubTypeTableItemBtn subBtn = ComponentFactory.Inst.CheckAndCreateComponent<AchvSubTypeTableItemBtn>(go, true, null);
        if (subBtn == m_currentSelectSubItem)
        {
            return;
        }
        if (m_currentSelectSubItem != null)
        {
            m_currentSelectSubItem.Selected = false;
        }
        m_subClassId = subBtn.SubClassId;
        m_subAchvedPointSum = 0;
        Tab_AchievementSubClass subClass = DataInstance<Tab_AchievementSubClass>.Instance.GetDataById(m_subClassId);
        m_subAchvList = GetSubAchvList(subClass, out m_subAchvedPointSum);
        SeperateList(m_subAchvList);
        m_subAllPointSum = GetSubClassAchvPointSum(subClass);
        m_subTypeNameLabel.text = subBtn.GetNameLabelTxt();
        subBtn.SetNameLabel(subClass.Name);
        // 0 of 0 points gives NaN, which is replaced by 0 below.
        float progress = m_subAchvedPointSum * 1f / m_subAllPointSum;
        if (float.IsNaN(progress))
        {
            progress = 0f;
        }
        m_subProgressBar.value = progress;
        StringBuilder sb = new StringBuilder();
        sb.Append(m_subAchvedPointSum).Append("/");
        m_subTypeProgressValueLabel.text = sb.ToString();
        m_subTypeProgressTotalValueLabel.text = m_subAllPointSum.ToString();
        // Toggling an object off and on reruns its OnDisable and OnEnable handlers.
        ResetGoActive(m_subTypeProgressTotalValueLabel.gameObject);
        ResetGoActive(m_subTypeProgressValueLabel.gameObject);
        subBtn.Selected = true;
        m_currentSelectSubItem = subBtn;
        m_currentSelectSubItemIndex = subBtn.Index;
        ShowTotalPanel(false);
        InitRightScrollView(m_filterBtnLabel.text);
    }

    private void ResetGoActive(GameObject go)
    {
        go.SetActive(false);
        go.SetActive(true);
    }

    /// <summary>
    /// Status 0 goes to bucket 0 and every other status to bucket 1, keeping the input order. A
    /// null list leaves both buckets as they were.
    /// </summary>
    private void SeperateList(List<WELTATROAchievementUnitData> list)
    {
        if (list == null)
        {
            return;
        }
        m_doubleList[0].Clear();
        m_doubleList[1].Clear();
        for (int i = 0; i < list.Count; i++)
        {
            WELTATROAchievementUnitData data = list[i];
            if (data.Status == 0)
            {
                m_doubleList[0].Add(data);
            }
            else
            {
                m_doubleList[1].Add(data);
            }
        }
    }

    /// <summary>
    /// Matches the three strings in the order all, unachieved, achieved; any other text gives
    /// Unknown.
    /// </summary>
    private ePopListIndex GetPopListIndexByName(string sName)
    {
        if (sName == STRING_ALL)
        {
            return ePopListIndex.All;
        }
        if (sName == STRING_UNACHIEVED)
        {
            return ePopListIndex.UnAchieved;
        }
        if (sName == STRING_ACHIEVED)
        {
            return ePopListIndex.Achieved;
        }
        return ePopListIndex.Unknown;
    }

    /// <summary>
    /// Collapses the expanded row: it clears its selection and shifts the rows after it back by the
    /// expand offset. If it was the last of at least three recent rows and at index 2 or more, the
    /// recent view springs back to its shrink position. Ends with m_lastSelectedItem null.
    /// </summary>
    private void ResetSelectedSubGridPosit()
    {
        if (m_lastSelectedItem == null)
        {
            return;
        }
        m_lastSelectedItem.Selected = false;
        UIGrid grid;
        if (m_lastSelectedItem.transform.parent == m_recentGridTr)
        {
            grid = m_recentGrid;
        }
        else
        {
            grid = m_rightGrid;
        }
        ControlBehindItemsPosition(false, grid, m_lastSelectedItem.Index);
        if (m_lastSelectedItem.transform.parent == m_recentGridTr && m_recentGridTr.childCount >= MAX_RECENT_SHOW_ITEM_COUNT
            && m_lastSelectedItem.Index >= 2 && m_lastSelectedItem.Index == m_recentGridTr.childCount - 1)
        {
            SpringPanel.Begin(m_recentScrollView.gameObject, m_recentScrollViewShinkPos, 7f);
        }
        m_lastSelectedItem = null;
    }

    /// <summary>
    /// Rebuilds the detail rows for m_subClassId. The filter picks either the whole list or one
    /// status bucket, and an unrecognised filter or missing sub-class leaves the grid empty. A row
    /// whose position holds -1 in the sub-class's AchievementIDList is deactivated and left out of
    /// m_rightScrollTableList. Every other row is bound to its record with RightTableItemOnClick.
    /// An empty filtered list shows a tip only for the unachieved and achieved filters. The final
    /// layout position is kept as m_rightScrollViewOrgPos.
    /// </summary>
    private void InitRightScrollView(string filter)
    {
        NGUITools.HideChildren(m_rightGridTr, m_ItemHideRootDetail, 0);
        ePopListIndex popIndex = GetPopListIndexByName(filter);
        if (popIndex == ePopListIndex.Unknown)
        {
            return;
        }
        m_rightScrollTableList.Clear();
        Tab_AchievementSubClass subClass = DataInstance<Tab_AchievementSubClass>.Instance.GetDataById(m_subClassId);
        if (subClass == null)
        {
            return;
        }
        List<WELTATROAchievementUnitData> showList;
        if (popIndex == ePopListIndex.All)
        {
            showList = m_subAchvList;
        }
        else
        {
            showList = m_doubleList[(int)popIndex];
        }
        // Collapses any expanded row and clears m_lastSelectedItem before new rows are bound, so
        // the new rows carry no old expand offset.
        ResetSelectedSubGridPosit();
        for (int i = 0; i < showList.Count; i++)
        {
            GameObject child = NGUITools.GetChild(m_rightGridTr, m_ItemHideRootDetail, m_prfbAchvDetailTableItem);
            GameObject itemGo = this.CheckAndAddComp<AchvDetailTableItem>(child, true, null).gameObject;
            // Stacks each new row one cell below the previous one; for example, the third child
            // with a cell height of 100 sits at y = -200 until Reposition lays the grid out.
            itemGo.transform.localPosition = new Vector3(0f, -1 * (m_rightGridTr.childCount - 1) * m_rightGrid.cellHeight);
            WELTATROAchievementUnitData data = showList[i];
            if (i < subClass.AchievementIDList.Count && subClass.AchievementIDList[i] == -1)
            {
                GameObject hideGo = m_rightGridTr.GetChild(i).gameObject;
                if (hideGo != null)
                {
                    hideGo.SetActive(false);
                }
            }
            else
            {
                AchvDetailTableItem item = ComponentFactory.Inst.CheckAndCreateComponent<AchvDetailTableItem>(itemGo, true, null);
                m_rightScrollTableList.Add(item);
                Tab_AchievementBase achvBase = DataInstance<Tab_AchievementBase>.Instance.GetDataById(data.Id);
                item.Init(i, achvBase, RightTableItemOnClick, OpenSharePanel);
                item.WELTATROData = data;
            }
        }
        if (showList.Count == 0)
        {
            string tips = "";
            if (filter == STRING_UNACHIEVED)
            {
                tips = StrDictionary.GetClientDictionaryString(7002);
            }
            else if (filter == STRING_ACHIEVED)
            {
                tips = StrDictionary.GetClientDictionaryString(7003);
            }
            if (tips != "")
            {
                MessageTipManager.ShowTips(tips);
            }
        }
        m_rightGrid.Reposition();
        m_rightScrollView.ResetPosition();
        m_rightScrollViewOrgPos = m_rightScrollView.transform.localPosition;
    }

    /// <summary>
    /// Flips the arrow between down (0°) and up (180°) and keeps m_isDownArrow in step.
    /// </summary>
    private void CheckArrowState()
    {
        if (m_isDownArrow)
        {
            m_isDownArrow = false;
            UpArrow();
            return;
        }
        m_isDownArrow = true;
        DownArrow();
    }

    /// <summary>
    /// Flips the arrow, then closes the drop list if it is open; otherwise it activates the list
    /// and shows the three filter strings. A picked entry goes to DropListItemOnClick and closing
    /// goes to OnClosePopScrollableDropListUI.
    /// </summary>
    public void PopupListOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        CheckArrowState();
        PopScrollableDropList dropList = this.CheckAndAddComp<PopScrollableDropList>(m_popScrollableDropList, true, null);
        if (dropList.IsOnShow())
        {
            dropList.CloseUI();
            return;
        }
        m_popScrollableDropList.SetActive(true);
        dropList.ShowUI(m_dropListItems, DropListItemOnClick, OnClosePopScrollableDropListUI, false);
    }

    /// <summary>
    /// Accordion behaviour for the recent list: the expanded row collapses first, and clicking that
    /// same row only collapses it. A newly expanded row pushes the rows after it down. When it is
    /// the last of at least three rows, the current scroll position is recorded and the view
    /// springs up by 70 so the expanded row stays visible.
    /// </summary>
    private void RecentTableItemOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        AchvDetailTableItem item = ComponentFactory.Inst.CheckAndCreateComponent<AchvDetailTableItem>(go, true, null);
        if (m_lastSelectedItem != null)
        {
            m_lastSelectedItem.Selected = false;
            ControlBehindItemsPosition(false, m_recentGrid, m_lastSelectedItem.Index);
            if (m_recentGridTr.childCount >= MAX_RECENT_SHOW_ITEM_COUNT && m_lastSelectedItem.Index == m_recentGridTr.childCount - 1)
            {
                SpringPanel.Begin(m_recentScrollView.gameObject, m_recentScrollViewShinkPos, 7f);
            }
            if (m_lastSelectedItem == item)
            {
                m_lastSelectedItem = null;
                return;
            }
        }
        item.Selected = true;
        ControlBehindItemsPosition(true, m_recentGrid, item.Index);
        m_lastSelectedItem = item;
        if (m_recentGridTr.childCount >= MAX_RECENT_SHOW_ITEM_COUNT && item.Index == m_recentGridTr.childCount - 1)
        {
            m_recentScrollViewShinkPos = m_recentScrollView.transform.localPosition;
            Vector3 targetPos = m_recentScrollViewShinkPos + new Vector3(0f, 70f);
            SpringPanel.Begin(m_recentScrollView.gameObject, targetPos, 10f);
        }
    }

    /// <summary>
    /// Moves every row after currentIndex by AchvDetailTableItem.HEIGHT_DIFF: downward when
    /// expanding and back up when collapsing. For example, expanding index 1 of 4 rows moves rows 2
    /// and 3. Expand and collapse must use the same index, or the rows drift.
    /// </summary>
    private void ControlBehindItemsPosition(bool isExtend, UIGrid grid, int currentIndex)
    {
        int direction = isExtend ? -1 : 1;
        for (int i = 0; i < grid.transform.childCount; i++)
        {
            if (i > currentIndex)
            {
                grid.transform.GetChild(i).localPosition += direction * new Vector3(0f, AchvDetailTableItem.HEIGHT_DIFF, 0f);
            }
        }
    }

    /// <summary>
    /// Same accordion as RecentTableItemOnClick but on the right grid. The last-row spring needs at
    /// least MAX_SHOW_ITEM_COUNT rows and m_isLastItemNeedSpring set.
    /// </summary>
    private void RightTableItemOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        AchvDetailTableItem item = ComponentFactory.Inst.CheckAndCreateComponent<AchvDetailTableItem>(go, true, null);
        if (m_lastSelectedItem != null)
        {
            m_lastSelectedItem.Selected = false;
            ControlBehindItemsPosition(false, m_rightGrid, m_lastSelectedItem.Index);
            if (m_rightGridTr.childCount >= MAX_SHOW_ITEM_COUNT && m_lastSelectedItem.Index == m_rightGridTr.childCount - 1)
            {
                SpringPanel.Begin(m_rightScrollView.gameObject, m_rightScrollViewShinkPos, 7f);
            }
            if (m_lastSelectedItem == item)
            {
                m_lastSelectedItem = null;
                return;
            }
        }
        item.Selected = true;
        ControlBehindItemsPosition(true, m_rightGrid, item.Index);
        m_lastSelectedItem = item;
        if (m_isLastItemNeedSpring && m_rightGridTr.childCount >= MAX_SHOW_ITEM_COUNT && item.Index == m_rightGridTr.childCount - 1)
        {
            m_rightScrollViewShinkPos = m_rightScrollView.transform.localPosition;
            Vector3 targetPos = m_rightScrollViewShinkPos + new Vector3(0f, 70f);
            SpringPanel.Begin(m_rightScrollView.gameObject, targetPos, 10f);
        }
    }

    /// <summary>
    /// Remembers the row to share and shows the share panel. The four channel buttons are wired
    /// only on the first call. The "Main" box is then placed beside the row's share button: it adds
    /// the local positions of scroll view parent, scroll view, grid, row and share button, plus
    /// (218, 8). y is clamped to at least -92; for example, a sum of -150 becomes -92.
    /// </summary>
    private void OpenSharePanel(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        AchvDetailTableItem item = ComponentFactory.Inst.CheckAndCreateComponent<AchvDetailTableItem>(go, true, null);
        if (item == null)
        {
            return;
        }
        m_currentShareItem = item;
        m_sharePanel.SetActive(true);
        GameObject mainGo = m_sharePanel.transform.Find("Main").gameObject;
        if (!m_isInitShareEvent)
        {
            m_isInitShareEvent = true;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i <= 3; i++)
            {
                sb.Remove(0, sb.Length);
                sb.Append("ChannelBtn_").Append(i);
                GameObject channelBtn = mainGo.transform.Find(sb.ToString()).gameObject;
                // Each channel label comes from consecutive dictionary ids by button number.
                // ChatChnBtnOnClick later sends that label text as the channel name in the tip.
                channelBtn.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1667018 + i);
                UIEventListener.Get(channelBtn).onClick = ChatChnBtnOnClick;
            }
        }
        UIScrollView scrollView;
        UIGrid grid;
        // The active panel tells which list the row came from, and so which scroll view and grid
        // its position builds on.
        if (m_totalDetailPanel.activeSelf)
        {
            scrollView = m_recentScrollView;
            grid = m_recentGrid;
        }
        else
        {
            scrollView = m_rightScrollView;
            grid = m_rightGrid;
        }
        mainGo.transform.localPosition = scrollView.transform.parent.localPosition + scrollView.transform.localPosition + grid.transform.localPosition
            + go.transform.localPosition + item.m_shareBtn.transform.localPosition + new Vector3(218f, 8f, 0f);
        if (mainGo.transform.localPosition.y < -92f)
        {
            mainGo.transform.localPosition = new Vector3(mainGo.transform.localPosition.x, -92f, mainGo.transform.localPosition.z);
        }
    }

    /// <summary>
    /// Closes the panel before anything else, so the panel closes even if the click carries no
    /// object. The channel comes from the button name, and an unmatched name stays on WORLD. The
    /// shared achievement is the one OpenSharePanel stored in m_currentShareItem.
    /// </summary>
    private void ChatChnBtnOnClick(GameObject go)
    {
        CloseSharePanel();
        if (go == null)
        {
            return;
        }
        EChannalType channelType = EChannalType.WORLD;
        UILabel label = go.transform.Find("Label").GetComponent<UILabel>();
        switch (go.name)
        {
            case "ChannelBtn_0":
                channelType = EChannalType.WORLD;
                break;
            case "ChannelBtn_1":
                channelType = EChannalType.CURRENT;
                break;
            case "ChannelBtn_2":
                channelType = EChannalType.GUILD;
                break;
            case "ChannelBtn_3":
                channelType = EChannalType.TEAM;
                break;
        }
        AchieveParams param = new AchieveParams();
        param.Id = m_currentShareItem.m_ab.ID;
        param.OwnerName = Singleton<ObjManager>.GetInstance().MainPlayer.BaseAttr.RoleName;
        param.AchvedTime = m_currentShareItem.WELTATROData.AchieveTime;
        SendMsgToChatChn(channelType, label.text, param);
    }

    private void CloseSharePanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        m_sharePanel.SetActive(false);
    }

    /// <summary>
    /// Hides the share panel without the click sound that CloseSharePanel plays.
    /// </summary>
    private void OnCloseSharePanelFinished()
    {
        m_sharePanel.SetActive(false);
    }

    public void SharePanelMaskOnClick()
    {
        CloseSharePanel();
    }

    /// <summary>
    /// Zeroes the totals and then adds each listed achievement's points to its class slot (ClassID
    /// - 1) and to the grand total, skipping rows hidden from the client or with ClassID -1. A
    /// ClassID outside 1..MAX_ACHV_SUB_KIND counts only toward the total; for example, two class-2
    /// entries worth 10 and 20 set slot 1 to 30.
    /// </summary>
    private void CalcSpecifyProgress(List<WELTATROAchievementUnitData> list)
    {
        m_myTotalProgress = 0;
        if (m_subAllProgress != null)
        {
            for (int i = 0; i < m_subAllProgress.Length; i++)
            {
                m_subAllProgress[i] = 0;
            }
        }
        for (int i = 0; i < list.Count; i++)
        {
            Tab_AchievementBase achvBase = DataInstance<Tab_AchievementBase>.Instance.GetDataById(list[i].Id);
            if (achvBase != null && achvBase.ShowAtClient && achvBase.ClassID != -1)
            {
                if (achvBase.ClassID >= 1 && achvBase.ClassID <= MAX_ACHV_SUB_KIND)
                {
                    m_subAllProgress[achvBase.ClassID - 1] += achvBase.AchievementPoint;
                }
                m_myTotalProgress += achvBase.AchievementPoint;
            }
        }
    }

    /// <summary>
    /// Refreshes the total view from the current honour data: the chosen recent or near list, the
    /// overall progress, and each class's progress. It then fires the red-point events when
    /// unclaimed rewards remain and recomputes the hints. It is also the handler for
    /// Event_UpdatePanelByAchievementList.
    /// </summary>
    private void UpdatePanelByAchvList()
    {
        if (m_curRightSelect == 0)
        {
            FillRecentScrollView();
        }
        else
        {
            FillNearAchedScrollView();
        }
        List<WELTATROAchievementUnitData> achvedList = m_honorData.GetAchvedList();
        CalcSpecifyProgress(achvedList);
        UpdateTotalProgress(m_myTotalProgress);
        for (int i = 0; i < MAX_ACHV_SUB_KIND; i++)
        {
            UpdateSubProgress(i + 1, m_subAllProgress[i]);
        }
        // Only turns red points on; nothing here turns them off when no rewards remain.
        if (!m_honorData.IsNoMoreAchvReward())
        {
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_AchievementTabShowRedPoint, true, null);
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowRedPointOnSwitchUI, true, null);
            CEventManager.Instance.FireEvent<bool, bool>(EEventType.Event_ShowRedPointOnRoleBtn, true, true, null);
        }
        CheckHints();
    }

    /// <summary>
    /// Sums CountPoint over class IDs 1..MAX_ACHV_SUB_KIND; this is the denominator for the overall
    /// bar.
    /// </summary>
    private int GetMaxTotalProgress()
    {
        int total = 0;
        for (int i = 0; i < MAX_ACHV_SUB_KIND; i++)
        {
            Tab_AchievementClass achvClass = DataInstance<Tab_AchievementClass>.Instance.GetDataById(i + 1);
            total += achvClass.CountPoint;
        }
        return total;
    }

    /// <summary>
    /// Writes "value/max" and passes the ratio to the effect's shader through ShaderProp.Value; for
    /// example, 450 of 1500 gives 0.3. The renderer is searched under the effect root's first child
    /// only while it is still null and the root has children, so the lookup is retried on later
    /// calls until the effect exists.
    /// </summary>
    private void UpdateTotalProgress(int value)
    {
        int maxProgress = GetMaxTotalProgress();
        StringBuilder sb = new StringBuilder();
        sb.Append(value).Append("/").Append(maxProgress);
        m_myAchvTotalPointLabel.text = sb.ToString();
        float progress = value * 1f / maxProgress;
        if (float.IsNaN(progress))
        {
            progress = 0f;
        }
        if (lineMat == null && m_myAchvTotalPointSliderBarEffectRoot.transform.childCount > 0)
        {
            lineMat = m_myAchvTotalPointSliderBarEffectRoot.transform.GetChild(0).Find("WS_Plane_01 (1)").GetComponent<MeshRenderer>();
        }
        if (lineMat != null)
        {
            // Reads the current block first, so any other properties already set on the renderer
            // are kept.
            lineMat.GetPropertyBlock(m_prop);
            m_prop.SetFloat(ShaderProp.Value, progress);
            lineMat.SetPropertyBlock(m_prop);
        }
    }

    /// <summary>
    /// classId is 1-based and maps to container slot classId - 1. The slot's labels show "value/"
    /// and the class's CountPoint, and its slider gets the ratio, with 0/0 NaN mapped to 0.
    /// </summary>
    private void UpdateSubProgress(int classId, int value)
    {
        StringBuilder sb = new StringBuilder();
        Transform child = m_subTypeContainer.transform.GetChild(classId - 1);
        UILabel valueLabel = child.Find("ValueLabel").GetComponent<UILabel>();
        UILabel totalValueLabel = child.Find("TotalValueLabel").GetComponent<UILabel>();
        Tab_AchievementClass achvClass = DataInstance<Tab_AchievementClass>.Instance.GetDataById(classId);
        sb.Append(value).Append("/");
        valueLabel.text = sb.ToString();
        totalValueLabel.text = achvClass.CountPoint.ToString();
        float progress = value * 1f / achvClass.CountPoint;
        if (float.IsNaN(progress))
        {
            progress = 0f;
        }
        UISlider slider = child.Find("Progress").GetComponent<UISlider>();
        if (slider != null)
        {
            slider.value = progress;
        }
    }

    /// <summary>
    /// Handler for a claimed reward. Matching right-list rows get Status 2, the share button and
    /// the accomplished sign. Status 2 means CheckHints no longer counts them as pending, unlike
    /// Status 1. The total view is refilled only while the total button is selected.
    /// </summary>
    private void UpdateDrawAchvData(int achvId)
    {
        for (int i = 0; i < m_rightGridTr.childCount; i++)
        {
            Transform child = m_rightGridTr.GetChild(i);
            if (child == null)
            {
                continue;
            }
            AchvDetailTableItem item = ComponentFactory.Inst.CheckAndCreateComponent<AchvDetailTableItem>(child.gameObject, true, null);
            if (item != null && item.WELTATROData.Id == achvId)
            {
                item.WELTATROData.Status = 2;
                item.ShowShareBtn();
                item.ShowAccomplishSign(true);
            }
        }
        if (m_currentSelectBtn.Index == 0)
        {
            if (m_curRightSelect == 0)
            {
                FillRecentScrollView();
            }
            else
            {
                FillNearAchedScrollView();
            }
        }
        CheckHints();
    }

    /// <summary>
    /// Does nothing if the achievement row is missing or the chat manager refuses the channel.
    /// Otherwise it shows a tip naming the channel and builds an achievement link carrying the id,
    /// owner name and achieve time as strings. It sends that link as the chat message.
    /// </summary>
    private void SendMsgToChatChn(EChannalType type, string chnName, AchieveParams param)
    {
        Tab_AchievementBase achvBase = DataInstance<Tab_AchievementBase>.Instance.GetDataById(param.Id);
        if (achvBase == null)
        {
            return;
        }
        if (!GameManager.gameManager.ChatManager.CanSendChatMessage(type))
        {
            return;
        }
        MessageTipManager.ShowTips(7001, new object[] { chnName });
        UrlData urlData = ChatTool.CreateUrlData(achvBase.Name, 0, EChatUrlType.ACHIEVEMENT,
            new string[] { param.Id.ToString(), param.OwnerName, param.AchvedTime.ToString() });
        CG_ChatSendMsg msg = new CG_ChatSendMsg();
        msg.MsgType = (int)type;
        msg.Message = urlData.ShowStr;
        msg.UrlData.Add(urlData);
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Clears the red point on every class and sub-class button before CheckHints sets them again.
    /// </summary>
    private void ResetHints()
    {
        for (int i = 0; i < m_mainGridTr.childCount; i++)
        {
            ComponentFactory.Inst.CheckAndCreateComponent<AchvMainTypeTableItemBtn>(m_mainGridTr.GetChild(i).gameObject, true, null).ShowRedPoint(false);
        }
        for (int i = 0; i < m_subGridTr.childCount; i++)
        {
            ComponentFactory.Inst.CheckAndCreateComponent<AchvSubTypeTableItemBtn>(m_subGridTr.GetChild(i).gameObject, true, null).ShowRedPoint(false);
        }
    }

    /// <summary>
    /// For each achieved but unclaimed record, it lights the class button at grid child ClassID and
    /// every sub-class button whose SubClassId matches. Child 0 is the total button, so class n
    /// sits at child n. Negative or out-of-range class IDs are skipped. The total button's red
    /// point shows only if some recent row has Status 1.
    /// </summary>
    private void CheckHints()
    {
        ResetHints();
        List<WELTATROAchievementUnitData> notDrawList = m_honorData.GetAchvedButNotDrawList();
        for (int i = 0; i < notDrawList.Count; i++)
        {
            Tab_AchievementBase achvBase = DataInstance<Tab_AchievementBase>.Instance.GetDataById(notDrawList[i].Id);
            if (achvBase == null || achvBase.ClassID < 0)
            {
                continue;
            }
            if (achvBase.ClassID < m_mainGridTr.childCount)
            {
                Transform mainChild = m_mainGridTr.GetChild(achvBase.ClassID);
                if (mainChild == null)
                {
                    continue;
                }
                ComponentFactory.Inst.CheckAndCreateComponent<AchvMainTypeTableItemBtn>(mainChild.gameObject, true, null).ShowRedPoint(true);
            }
            for (int j = 0; j < m_subGridTr.childCount; j++)
            {
                AchvSubTypeTableItemBtn subBtn = ComponentFactory.Inst.CheckAndCreateComponent<AchvSubTypeTableItemBtn>(m_subGridTr.GetChild(j).gameObject, true, null);
                if (subBtn.SubClassId == achvBase.SubClassID)
                {
                    subBtn.ShowRedPoint(true);
                }
            }
        }
        bool hasRecentReward = false;
        for (int i = 0; i < m_recentGridTr.childCount; i++)
        {
            Transform child = m_recentGridTr.GetChild(i);
            if (child == null)
            {
                continue;
            }
            AchvDetailTableItem item = ComponentFactory.Inst.CheckAndCreateComponent<AchvDetailTableItem>(child.gameObject, true, null);
            if (item.WELTATROData != null && item.WELTATROData.Status == 1)
            {
                hasRecentReward = true;
                break;
            }
        }
        ComponentFactory.Inst.CheckAndCreateComponent<AchvMainTypeTableItemBtn>(m_mainGridTr.GetChild(0).gameObject, true, null).m_redPoint.SetActive(hasRecentReward);
    }

    /// <summary>
    /// Runs the full Init on every enable and registers the three data-event handlers.
    /// </summary>
    public override void OnEnable()
    {
        Init();
        m_isLastItemNeedSpring = true;
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdatePanelByAchievementList, new Action(UpdatePanelByAchvList));
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdatePanelByAchievementReward, new Action<int>(UpdateDrawAchvData));
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckAchvPanelHints, new Action(CheckHints));
    }

    public override void OnDisable()
    {
        // New delegates unregister the earlier ones because C# delegates compare equal when their
        // target and method match.
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdatePanelByAchievementList, new Action(UpdatePanelByAchvList));
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdatePanelByAchievementReward, new Action<int>(UpdateDrawAchvData));
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckAchvPanelHints, new Action(CheckHints));
    }

    /// <summary>
    /// Unregisters the event handlers by reusing OnDisable.
    /// </summary>
    public override void OnPreDestroy()
    {
        base.OnPreDestroy();
        OnDisable();
    }
}
