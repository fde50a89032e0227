/*
 * Builds the title screen: a left list of title classes that expand to show their titles, a right
 * area that switches between a summary panel, a per-title detail panel and a change-title sub
 * panel loaded on demand, and a preview of the selected title's name, icon or animated effect.
 * Init fills the left list, and a class click starts delayCall, which builds that class's rows
 * from owned titles plus table-listed ones, picks a default row and pushes later class buttons
 * down. Selecting a row updates read flags in HonorData.m_titleReadFlagDict, red points and the
 * activate or level-up buttons, which send network requests. Awake must run SetAttributes before
 * Start and OnEnable, because both use the cached widgets, and OnEnable registers event handlers
 * that OnDisable removes.
 */
using Games.Item;
using Garrevex;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class TitlePanel : ComponentBase
{
    /// <summary>
    /// TOTAL shows the main right panel, SUB_TITLE shows the per-title detail panel, and
    /// CHANGE_TITLE overlays the wear panel without toggling the other two.
    /// </summary>
    public enum ePanelType
    {
        TOTAL,
        SUB_TITLE,
        CHANGE_TITLE
    }

    public GameObject m_mainRightPanel;
    public GameObject m_subRightPanel;
    public UIScrollView m_mainTypeScrollView;
    public UIGrid m_mainTypeGrid;
    public UIGrid m_subTypeGrid;
    public Transform m_mainTypeGridTr;
    public Transform m_subTypeGridTr;

    public GameObject m_prfbMainTitleTableItemBtn;
    public GameObject m_prfbSubTitleTableItemBtn;

    /// <summary>
    /// Stays null until OnClickChangeTitleBtnBackCall attaches the loaded sub panel; SetActivePanel
    /// uses that null check to choose between loading it and reusing it.
    /// </summary>
    private GameObject m_changeTitlePanel;

    private HonorData m_honorData;

    private GameObject m_effectPoint;

    private UILabel m_wareBtnDisLabel;

    /// <summary>
    /// The left button currently highlighted; Index 0 is the summary entry and other indexes equal
    /// title class ids. Its Selected flag means expanded, so clicking it again collapses instead of
    /// rebuilding.
    /// </summary>
    private MainTitleTableItemBtn m_currentMainSelectItem;

    private SubTitleTableItemBtn m_currentSubSelectItem;

    private List<MainTitleTableItemBtn> m_mainBtnList;

    private List<SubTitleTableItemBtn> m_subBtnList;

    private TitleWarePanel m_wareTitlePanel;

    private const int SPRINT_OFFSET = 2;

    /// <summary>
    /// Home position of the left scroll view, captured after FillLefScrollView lays the list out;
    /// the spring-back code returns here.
    /// </summary>
    private Vector3 m_orgMainScrollViewPos;
    private int m_currentSelectSubItemIndex;

    /// <summary>
    /// Effect name currently applied to m_effectSprite and m_effectAnimation, shared by both
    /// preview methods so the atlas and prefix are reassigned only when the effect actually
    /// changes.
    /// </summary>
    private string effectName = "";
    /// <summary>
    /// Reset to true on each class click and cleared only when a button near the bottom collapses,
    /// so that SubTitleTableItemBtnOnClick skips its spring-back after such a collapse.
    /// </summary>
    private bool m_isReturnOldScrollViewPosition = true;
    /// <summary>
    /// Target for ReturnOldScrollViewPosition(false); it differs from m_orgMainScrollViewPos only
    /// after the bottom-collapse branch picks a shifted point.
    /// </summary>
    private Vector3 m_scrollViewMovePosition = Vector3.zero;

    private const int FRAMES_TO_DELAY = 5;

    private int m_subClassId;
    private int m_subAchvedPointSum;
    private UILabel m_heroNameLabel;
    private UILabel m_heroTitleNameLabel;
    private UISprite m_heroTitleImageSprite;
    private Transform m_titleShowRootGo;
    private Transform m_titleObj;
    /// <summary>
    /// Holding nodes passed to NGUITools.HideChildren, GetChild and HideChild: itemRoot01 serves
    /// the sub grid, itemRoot02 serves the main grid.
    /// </summary>
    private GameObject itemRoot01;
    private GameObject itemRoot02;
    private SpringPanel m_scrollViewSpringPanel;
    private UISprite m_effectSprite;
    private UISpriteAnimation m_effectAnimation;
    /// <summary>
    /// Ids of sub panels already attached (only 613 here), so a repeated or late load callback
    /// recycles its resource instead of attaching a second copy.
    /// </summary>
    private List<int> m_AlreadyLoadElement;
    /// <summary>
    /// Title rows of the expanded class sorted by Id; sub-grid child i displays list[i].
    /// </summary>
    private List<WELTATROTitleUnitData> list;
    private GameObject m_RightTweenRoot;
    private GameObject m_LeftTweenRoot;

    /// <summary>
    /// m_BitNum feeds InitRightItem, and m_WuChengHao is the string whose match hides the title
    /// preview. The tweens then slide the right and left roots into place over 0.3 seconds.
    /// </summary>
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(EItemPosInPackage.FashionBp);
        m_WuChengHao = StrDictionary.GetClientDictionaryString(2010215);
        m_AlreadyLoadElement = new List<int>();
        SetAttributes();
        Start();
        OnEnable();
        UIAnimationUtil.Animation_6(m_RightTweenRoot, 280f, 0.3f);
        UIAnimationUtil.Animation_6(m_LeftTweenRoot, -200f, 0.3f);
    }

    /// <summary>
    /// Binds widgets by their position in the attribute list, so reordering that list breaks every
    /// lookup below; slot 17 supplies both the effect sprite and its animation, and slot 8 is the
    /// change-title button.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        m_mainTypeScrollView = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_mainTypeGrid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_subTypeGrid = attrList.m_lstGameObj[2].GetComponent<UIGrid>();
        m_prfbMainTitleTableItemBtn = attrList.m_lstGameObj[3];
        m_prfbSubTitleTableItemBtn = attrList.m_lstGameObj[4];
        m_mainRightPanel = attrList.m_lstGameObj[5];
        m_subRightPanel = attrList.m_lstGameObj[6];
        m_heroNameLabel = attrList.m_lstGameObj[10].GetComponent<UILabel>();
        m_heroTitleNameLabel = attrList.m_lstGameObj[11].GetComponent<UILabel>();
        m_heroTitleImageSprite = attrList.m_lstGameObj[12].GetComponent<UISprite>();
        m_effectPoint = attrList.m_lstGameObj[13];
        m_wareBtnDisLabel = attrList.m_lstGameObj[14].GetComponent<UILabel>();
        m_titleShowRootGo = attrList.m_lstGameObj[15].transform;
        m_titleObj = attrList.m_lstGameObj[16].transform;
        m_effectSprite = attrList.m_lstGameObj[17].GetComponent<UISprite>();
        m_effectAnimation = attrList.m_lstGameObj[17].GetComponent<UISpriteAnimation>();
        // The null guards let this method create at most one holding node per grid.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        if (itemRoot02 == null)
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);

        m_LeftTweenRoot = attrList.m_lstGameObj[21];
        m_RightTweenRoot = attrList.m_lstGameObj[22];
        m_LvUpItem = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[23]);
        m_LvUpBtn = attrList.m_lstGameObj[24].GetComponent<UIButton>();
        m_LvUpRdPoint = attrList.m_lstGameObj[25];
        m_ActiviatBtn = attrList.m_lstGameObj[26].GetComponent<UIButton>();
        m_ActiviAtRedPoint = attrList.m_lstGameObj[27];
        CheckAndAddComp<TitleMainRightPanel>(m_mainRightPanel);
        CheckAndAddComp<TitleSubRightPanel>(m_subRightPanel);
        attrList.m_lstGameObj[8].GetComponent<UIButton>().onClick.Add(new EventDelegate(ChangeTitleBtnOnClick));
        m_LvUpBtn.onClick.Add(new EventDelegate(LvUpBtnOnClick));
        m_ActiviatBtn.onClick.Add(new EventDelegate(ActiviatBtnOnClick));
        // Cached transforms supply the childCount and GetChild calls used by the manual layout in
        // the click handlers and delayCall.
        m_mainTypeGridTr = m_mainTypeGrid.transform;
        m_subTypeGridTr = m_subTypeGrid.transform;
    }

    private void Start()
    {
        SetPlayerTitleShowPosition();
        Init();
    }

    /// <summary>
    /// Recreates both button lists before FillLefScrollView refills them. Resets the sub-row index
    /// to -1 (no row) and hides any leftover sub rows first, so the left list starts collapsed with
    /// the summary entry selected.
    /// </summary>
    public void Init()
    {
        NGUITools.HideChildren(m_subTypeGrid, itemRoot01);
        m_honorData = GameManager.gameManager.PlayerDataPool.HonorData;
        m_mainBtnList = new List<MainTitleTableItemBtn>();
        m_subBtnList = new List<SubTitleTableItemBtn>();
        m_currentSelectSubItemIndex = -1;
        SetPlayerNameAndTitleShow();
        FillLefScrollView();
    }

    /// <summary>
    /// Moves the preview anchor according to the player's MenPai: 10 and 40 set both x and y, 20
    /// and 30 only zero y, and any other value keeps the prefab position.
    /// </summary>
    private void SetPlayerTitleShowPosition()
    {
        switch (Singleton<ObjManager>.GetInstance().MainPlayer.MenPai)
        {
            case 10:
                m_titleObj.localPosition = new Vector3(-35f, 10f, m_titleObj.localPosition.z);
                break;
            case 20:
                m_titleObj.localPosition = new Vector3(m_titleObj.localPosition.x, 0f, m_titleObj.localPosition.z);
                break;
            case 30:
                m_titleObj.localPosition = new Vector3(m_titleObj.localPosition.x, 0f, m_titleObj.localPosition.z);
                break;
            case 40:
                m_titleObj.localPosition = new Vector3(-17f, -55f, m_titleObj.localPosition.z);
                break;
        }
    }

    /// <summary>
    /// Shows the worn title in the preview. The name label is filled but kept hidden. The label
    /// text comes from MakeGuildTitleName when the player has a guild name, from the title row
    /// otherwise, or from a dictionary fallback when the row is missing. The text is used only to
    /// decide whether to show an effect or icon. It is also invoked through
    /// Event_UpdatePlayerShowTitleSprite.
    /// </summary>
    private void SetPlayerNameAndTitleShow()
    {
        m_effectPoint.SetActive(false);
        m_heroNameLabel.text = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;
        m_heroNameLabel.gameObject.SetActive(false);
        Tab_TitleBase titleBase = DataInstance<Tab_TitleBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.HonorData.CurrentTitleId);
        if (titleBase != null)
        {
            if (!string.IsNullOrEmpty(GameManager.gameManager.PlayerDataPool.GuildName))
            {
                int position = GameManager.gameManager.PlayerDataPool.GuildPosition;
                m_heroTitleNameLabel.text = GameManager.gameManager.PlayerDataPool.HonorData.MakeGuildTitleName(GameManager.gameManager.PlayerDataPool.GuildName, position);
            }
            else
            {
                m_heroTitleNameLabel.text = titleBase.Name;
            }
        }
        else
        {
            m_heroTitleNameLabel.text = StrDictionary.GetClientDictionaryString(1667028);
        }
        // Hides the whole preview when the text equals m_WuChengHao, the row is missing or the
        // worn id is 0; titleBase is dereferenced only after this guard.
        if (m_heroTitleNameLabel.text.Equals(m_WuChengHao) || titleBase == null || titleBase.ID == 0)
        {
            m_heroTitleNameLabel.gameObject.SetActive(false);
            m_heroTitleImageSprite.gameObject.SetActive(false);
            return;
        }

        // The title label is hidden on every path; only the effect point or the icon sprite
        // becomes visible, never both.
        m_heroTitleNameLabel.gameObject.SetActive(false);
        if (!string.IsNullOrEmpty(titleBase.EffectName))
        {
            if (effectName != titleBase.EffectName)
            {
                UIManager.SetTitleAtlas(m_effectSprite, titleBase.AtlasId);
                m_effectAnimation.namePrefix = titleBase.EffectName;
                effectName = titleBase.EffectName;
            }
            m_effectPoint.SetActive(true);
            m_heroTitleImageSprite.gameObject.SetActive(false);
        }
        else
        {
            // Static titles use the row's Icon sprite at native pixel size.
            m_heroTitleImageSprite.spriteName = titleBase.Icon;
            m_heroTitleImageSprite.MakePixelPerfect();
            m_heroTitleImageSprite.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// TOTAL and SUB_TITLE are mutually exclusive and both hide the wear panel if it exists. For
    /// SUB_TITLE, the detail panel receives the clicked row, the current sub selection and the
    /// grid, and the grid is repositioned afterwards.
    /// </summary>
    public void SetActivePanel(ePanelType type, SubTitleTableItemBtn stti = null)
    {
        switch (type)
        {
            case ePanelType.TOTAL:
                {
                    m_mainRightPanel.gameObject.SetActive(true);
                    m_subRightPanel.gameObject.SetActive(false);

                    if (m_wareTitlePanel != null)
                    {
                        m_wareTitlePanel.gameObject.SetActive(false);
                    }

                    TitleMainRightPanel mainRightPanel = CheckAndAddComp<TitleMainRightPanel>(m_mainRightPanel);
                    mainRightPanel.Init();
                    // Red points are re-evaluated every time the summary panel is shown.
                    UpdateRedPoints();
                }
                break;

            case ePanelType.SUB_TITLE:
                {
                    m_mainRightPanel.gameObject.SetActive(false);
                    m_subRightPanel.gameObject.SetActive(true);

                    if (m_wareTitlePanel != null)
                    {
                        m_wareTitlePanel.gameObject.SetActive(false);
                    }
                    TitleSubRightPanel subRightPanel = CheckAndAddComp<TitleSubRightPanel>(m_subRightPanel);
                    subRightPanel.Init(stti, m_currentSubSelectItem, m_subTypeGrid);
                    m_subTypeGrid.Reposition();
                }
                break;

            case ePanelType.CHANGE_TITLE:
                {
                    // The first request loads sub panel 613 asynchronously and the callback
                    // finishes the setup; later requests only re-show it.
                    if (m_changeTitlePanel == null)
                    {
                        UIManager.LoadUISubPanel(613, OnClickChangeTitleBtnBackCall);
                    }
                    else
                    {
                        ShowChangeTitlePanel();
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Recycles the resource when 613 is already recorded or when this panel has been destroyed
    /// (Unity's overloaded null check on gameObject). Otherwise it parents the panel here with an
    /// identity local transform, attaches TitleWarePanel and shows it.
    /// </summary>
    public void OnClickChangeTitleBtnBackCall(GameObject resItem, object param1)
    {
        if (m_AlreadyLoadElement.Contains(613) || gameObject == null)
        {
            GameManager.gameManager.ABManager.Recycle(resItem);
            return;
        }

        // Recorded before use, so any further callback for the same id takes the recycle branch.
        m_AlreadyLoadElement.Add(613);
        m_changeTitlePanel = resItem;

        Transform t = m_changeTitlePanel.transform;
        t.parent = gameObject.transform;
        t.localPosition = Vector3.zero ;
        t.localScale = Vector3.one;
        t.localRotation = Quaternion.identity;

        m_wareTitlePanel = CheckAndAddComp<TitleWarePanel>(m_changeTitlePanel);

        ShowChangeTitlePanel();
    }

    /// <summary>
    /// Needs m_wareTitlePanel set, which holds on both call paths because m_changeTitlePanel and it
    /// are assigned together. It plays the pop animation, then ProcessInit, then Init(this) so the
    /// wear panel can call back into this panel.
    /// </summary>
    private void ShowChangeTitlePanel()
    {
        UIAnimationUtil.AddPopUIAnimation(2, m_wareTitlePanel.gameObject);
        m_wareTitlePanel.ProcessInit();
        m_wareTitlePanel.Init(this);
    }

    /// <summary>
    /// Button 0 is the summary entry: no arrow, initially selected, the only one that also plays
    /// the tab sound, and it shows the TOTAL panel. Each Tab_TitleClass row then gets a button
    /// looked up by id i+1, so button Index equals class id. With 4 class rows, m_mainBtnList holds
    /// 5 entries.
    /// </summary>
    private void FillLefScrollView()
    {
        NGUITools.HideChildren(m_mainTypeGrid, itemRoot02);
        m_mainBtnList.Clear();
        GameObject go = NGUITools.GetChild(m_mainTypeGrid.gameObject, itemRoot02, m_prfbMainTitleTableItemBtn);
        MainTitleTableItemBtn mtt = CheckAndAddComp<MainTitleTableItemBtn>(go);
        m_mainBtnList.Add(mtt);
        mtt.Index = 0;
        mtt.SetNameLabel(StrDictionary.GetClientDictionaryString(1667027));
        mtt.HideArrow();
        m_currentMainSelectItem = mtt;
        m_currentMainSelectItem.Selected = true;
        m_currentMainSelectItem.ShowSelectedBtn(true);
        UIEventListener.Get(mtt.gameObject).onClick = MainTitleTableItemBtnOnClick;
        UIEventListener.Get(mtt.gameObject).onClick += PlayTabClickSounds;
        SetActivePanel(ePanelType.TOTAL);

        for (int i = 0, cnt = DataInstance<Tab_TitleClass>.Instance.ListData.Count; i < cnt; ++i)
        {
            Tab_TitleClass cl = DataInstance<Tab_TitleClass>.Instance.GetDataById(i + 1);
            go = NGUITools.GetChild(m_mainTypeGrid.gameObject, itemRoot02, m_prfbMainTitleTableItemBtn);
            mtt = CheckAndAddComp<MainTitleTableItemBtn>(go);
            mtt.m_tc = cl;
            m_mainBtnList.Add(mtt);
            mtt.Index = i + 1;
            mtt.SetNameLabel(cl.Name);
            mtt.DownArrow();
            mtt.Selected = false;
            mtt.ShowSelectedBtn(false);
            mtt.UpdateMainRedPoint();
            UIEventListener.Get(mtt.gameObject).onClick = MainTitleTableItemBtnOnClick;
        }

        // Reset and reposition before the home position is captured, so m_orgMainScrollViewPos
        // reflects the freshly laid-out list.
        m_mainTypeScrollView.ResetPosition();
        m_mainTypeGrid.Reposition();
        UpdateRedPoints();
        m_orgMainScrollViewPos = m_mainTypeScrollView.transform.localPosition;
    }
    private void PlayTabClickSounds(object o)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
    }

    /// <summary>
    /// Handles three cases. Clicking the expanded button collapses it and returns without
    /// rebuilding. Clicking a collapsed button re-expands it. Clicking another button collapses the
    /// old one and clears the sub index. Selection then moves to the clicked button, and delayCall
    /// fills its rows.
    /// </summary>
    private void MainTitleTableItemBtnOnClick(GameObject go)
    {
        m_isReturnOldScrollViewPosition = true;
        m_scrollViewMovePosition = m_orgMainScrollViewPos;
        MainTitleTableItemBtn itemBtn = CheckAndAddComp<MainTitleTableItemBtn>(go);

        // Read before the sub grid is hidden; the collapse branch below sizes its scroll shift
        // from this count.
        int childCount = m_subTypeGridTr.childCount;
        NGUITools.HideChildren(m_subTypeGrid, itemRoot01);

        if (m_currentMainSelectItem == itemBtn)
        {
            if (m_currentMainSelectItem.Selected)
            {
                m_currentMainSelectItem.Selected = false;
                if (m_currentMainSelectItem.Index != 0)
                {        
                    m_currentMainSelectItem.DownArrow();
                    m_mainTypeGrid.Reposition();
                    // Applies only to buttons among the last four, e.g. Index 4 to 7 when the grid
                    // has 8 children, and only while the view is scrolled at least 100 down.
                    // Collapsing there shifts the target up by half the closed list height plus
                    // 20: 6 rows of height 60 give 200. The last button, or a target below the
                    // home y, springs home instead.
                    if (m_currentMainSelectItem.Index >= m_mainTypeGridTr.childCount - 4)
                    {
                        m_isReturnOldScrollViewPosition = false;
                        if (m_mainTypeScrollView.panel.clipOffset.y <= -100f)
                        {
                            Vector3 p = m_mainTypeScrollView.transform.localPosition - new Vector3(0, childCount * m_subTypeGrid.cellHeight / 2 + 20, 0);
                            if(m_currentMainSelectItem.Index == m_mainTypeGridTr.childCount - 1)
                            {
                                SpringPanel.Begin(m_mainTypeScrollView.gameObject, m_orgMainScrollViewPos, 10f);
                                m_scrollViewMovePosition = m_orgMainScrollViewPos;
                            }
                            else if (p.y < m_orgMainScrollViewPos.y)
                            {
                                SpringPanel.Begin(m_mainTypeScrollView.gameObject, m_orgMainScrollViewPos, 10f);
                                m_scrollViewMovePosition = m_orgMainScrollViewPos;
                            }
                            else
                            {
                                SpringPanel.Begin(m_mainTypeScrollView.gameObject, p, 10f);
                                m_scrollViewMovePosition = p;
                            }
                        }
                    }
                }
                return;
            }
        }
        else
        {
            m_currentSelectSubItemIndex = -1;
            m_currentMainSelectItem.ShowSelectedBtn(false);
            if (m_currentMainSelectItem.Selected)
            {
                m_currentMainSelectItem.Selected = false;
                m_currentMainSelectItem.DownArrow();
                m_mainTypeGrid.Reposition();
       
                // After collapsing a different class, a view scrolled more than 200 down is reset
                // rather than left pointing at the removed rows.
                if (m_mainTypeScrollView.panel.clipOffset.y <= -200)
                {
                    m_mainTypeScrollView.ResetPosition();
                }
            }
        }

        // On this path m_scrollViewMovePosition still holds the home position set at the top,
        // since only the early-returning collapse branch changes it.
        if (m_isReturnOldScrollViewPosition)
        {
            ReturnOldScrollViewPosition(false);
        }
    
        itemBtn.Selected = true;
        m_currentMainSelectItem = itemBtn;
        m_currentMainSelectItem.ShowSelectedBtn(true);

        // The summary entry shows the TOTAL panel and re-previews the worn title; delayCall still
        // runs but does nothing for Index 0.
        if (itemBtn.Index == 0)
        {
            SetActivePanel(ePanelType.TOTAL);
            SetPlayerNameAndTitleShow();
        }
        AddAndProcessCoroutine(delayCall());
    }

    /// <summary>
    /// Acts only when a SpringPanel is already on the scroll view from an earlier
    /// SpringPanel.Begin. For a sub-row click, it re-enables that spring toward its last target
    /// only while clipOffset.y is at or above zero. Otherwise it springs to
    /// m_scrollViewMovePosition.
    /// </summary>
    private void ReturnOldScrollViewPosition(bool isSubBtn)
    {
        m_scrollViewSpringPanel = m_mainTypeScrollView.GetComponent<SpringPanel>();
        if (m_scrollViewSpringPanel != null)
        {
            if (isSubBtn)
            {
                if (m_mainTypeScrollView.panel.clipOffset.y >= 0)
                {
                    m_scrollViewSpringPanel.enabled = true;
                }
            }
            else
            {
                SpringPanel.Begin(m_mainTypeScrollView.gameObject, m_scrollViewMovePosition, 10f);
            }
        }
    }

    /// <summary>
    /// Yields once, then builds the expanded list of the selected class; Index 0 skips everything.
    /// </summary>
    private IEnumerator delayCall()
    {
        yield return FRAMES_TO_DELAY;
        if (m_currentMainSelectItem.Index != 0)
        {
            m_subBtnList.Clear();
            m_currentMainSelectItem.UpArrow();
            int childCount = m_subTypeGridTr.childCount;

            list = GetTitleListByClassId(m_currentMainSelectItem.Index);

            // dt reconciles the grid's child count with the row count: 7 titles and 4 children add
            // 3 buttons; 2 titles and 5 children hide children 2 to 4.
            int dt = list.Count - m_subTypeGridTr.childCount;
            GameObject go = null;
            if (dt > 0)
            {
                for (int i = 0; i < dt; ++i)
                {
                    go = NGUITools.AddChild(m_subTypeGrid.gameObject, m_prfbSubTitleTableItemBtn, false);
                }
            }
            else if (dt < 0)
            {
                for (int i = list.Count; i < m_subTypeGridTr.childCount; ++i)
                {
                    NGUITools.HideChild(itemRoot01, m_subTypeGridTr.GetChild(i).gameObject);
                }
            }

            Tab_TitleBase tb = null;
            bool flag = false;
            bool flagRed = false;
            SubTitleTableItemBtn submubBtnByRed = null;
            // Each row is laid out by hand at y = i * -cellHeight, e.g. row 3 at -150 with
            // cellHeight 50, and its click is rewired because buttons are reused across classes.
            for (int i = 0; i < list.Count; ++i)
            {            
                tb = DataInstance<Tab_TitleBase>.Instance.GetDataById(list[i].Id);
                go = m_subTypeGridTr.GetChild(i).gameObject;
                go.transform.localPosition = new Vector3(0, i * -m_subTypeGrid.cellHeight, 0);
                SubTitleTableItemBtn stti = CheckAndAddComp<SubTitleTableItemBtn>(go);
                UIEventListener.Get(stti.gameObject).onClick = SubTitleTableItemBtnOnClick;
                // Titles with a read-flag entry may become the fallback row submubBtnByRed. In
                // class 1, each such row overwrites it. In classes 2 to 4, deep rows also scroll
                // the left view up, past 4, 3 or 2 rows respectively: class 2, row 6 shifts by
                // (6-4)*cellHeight/2 minus the class button's y.
                if (m_honorData.m_titleReadFlagDict.ContainsKey(list[i].Id))
                {
                    if (m_currentMainSelectItem.Index == 1)
                    {
                        stti.Data = list[i];
                        submubBtnByRed = stti;
                    }
                    else if (m_currentMainSelectItem.Index == 2)
                    {
                        if (i > 4)
                        {
                            SpringPanel.Begin(m_mainTypeScrollView.gameObject,
                               m_mainTypeScrollView.transform.localPosition +
                               new Vector3(0, (i - 4) * m_subTypeGrid.cellHeight / 2 - m_currentMainSelectItem.gameObject.transform.localPosition.y, 0), 10f);
                        }
                    }
                    else if (m_currentMainSelectItem.Index == 3)
                    {
                        if (i > 3)
                        {
                            SpringPanel.Begin(m_mainTypeScrollView.gameObject,
                                m_mainTypeScrollView.transform.localPosition +
                                new Vector3(0, (i - 3) * m_subTypeGrid.cellHeight / 2 - m_currentMainSelectItem.gameObject.transform.localPosition.y, 0), 10f);
                        }
                    }
                    else if (m_currentMainSelectItem.Index == 4)
                    {
                        if (i > 2)
                        {
                            SpringPanel.Begin(m_mainTypeScrollView.gameObject,
                                m_mainTypeScrollView.transform.localPosition +
                                new Vector3(0, (i - 2) * m_subTypeGrid.cellHeight / 2 - m_currentMainSelectItem.gameObject.transform.localPosition.y, 0), 10f);
                        }
                    }
                    // While any new title exists, the first flagged row in this pass also becomes
                    // the fallback; flagRed keeps this branch from firing for later rows.
                    if (m_honorData.IsHasNewTitle() && !flagRed)
                    {
                        flagRed = true;
                        stti.Data = list[i];
                        submubBtnByRed = stti;
                    }
                }
                else
                {
                    // A row 0 without a read-flag entry is the default fallback.
                    if (i == 0)
                    {
                        flagRed = false;
                        stti.Data = list[0];
                        submubBtnByRed = stti;
                    }
                }

                stti.Init(i, tb, SubTitleTableItemBtnOnClick);
                stti.Data = list[i];
                // Owned holds for rows from the owned list with ExpireTime at or above zero
                // (table-only rows carry -1), for titles HonorData reports as owned, and for
                // titles with a read-flag entry.
                stti.Owned = stti.Data.ExpireTime >= 0 || m_honorData.HasOwnTitle(tb.ID) ||
                             m_honorData.m_titleReadFlagDict.ContainsKey(stti.m_tb.ID);
                // A row showing its wear flag counts as read: its flag is set true and its new
                // icon is hidden. Other rows show the new icon only while their flag entry is
                // false.
                if (stti.m_wareFlag.activeSelf)
                {
                    if (m_honorData.m_titleReadFlagDict.ContainsKey(tb.ID))
                    {
                        m_honorData.m_titleReadFlagDict[tb.ID] = true;
                    }

                    stti.m_newIcon.SetActive(false);
                }
                else
                {
                    if (m_honorData.m_titleReadFlagDict.ContainsKey(tb.ID))
                    {
                        stti.m_newIcon.SetActive(!m_honorData.m_titleReadFlagDict[tb.ID]);
                    }
                    else
                    {
                        stti.m_newIcon.SetActive(false);
                    }
                }

                // The worn title is auto-selected only when no new title exists anywhere; flag
                // records that a selection happened.
                if (m_honorData.CurrentTitleId == tb.ID && !m_honorData.IsHasNewTitle())
                {
                    flag = true;
                    SubTitleTableItemBtnOnClick(stti.gameObject);
                }
                else
                {
                    stti.Selected = false;
                }
               
                m_subTypeGrid.Reposition();
            }

            // Without that selection, the fallback row is selected so the detail panel always has
            // a row when the list is non-empty.
            if (!flag && submubBtnByRed != null)
            {
                SubTitleTableItemBtnOnClick(submubBtnByRed.gameObject);
            }

            // Places the sub grid just under the clicked button: Index 2 with main cellHeight 70
            // puts it 215 below the parent origin.
            m_subTypeGridTr.localPosition = m_currentMainSelectItem.transform.parent.localPosition + new Vector3(0, (m_currentMainSelectItem.Index + 1) * -m_mainTypeGrid.cellHeight - 5, 0);

            // Later class buttons are pushed down by the list height plus 1, e.g. 5 rows of 60
            // give 301; the next Reposition of the main grid undoes this.
            float dy = (float)list.Count * m_subTypeGrid.cellHeight + 1;
            for (int i = m_currentMainSelectItem.Index + 1; i < m_mainTypeGridTr.childCount; ++i)
            {
                m_mainTypeGridTr.GetChild(i).transform.localPosition -= new Vector3(0, dy, 0);
            }
            UpdateRedPoints();
            UpdateBottomRedPoint();
        }
    }

    /// <summary>
    /// Ascending order by Id.
    /// </summary>
    public int SortById(WELTATROTitleUnitData x, WELTATROTitleUnitData y)
    {
        return x.Id - y.Id;
    }

    private bool IsTitleExist(List<WELTATROTitleUnitData> list, int titleId)
    {
        for (int i = 0; i < list.Count; ++i)
        {
            if (list[i].Id == titleId)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Collects owned titles whose table row belongs to the class, then the class's listed ids up
    /// to the -1 end marker. Listed ids already present or failing IsShowAndCount are skipped, and
    /// each added id gets ExpireTime -1. Sorted by Id; the result is empty when nothing matches.
    /// </summary>
    private List<WELTATROTitleUnitData> GetTitleListByClassId(int classId)
    {
        List<WELTATROTitleUnitData> list = new List<WELTATROTitleUnitData>();
        WELTATROTitleUnitData weltatro = null;
        Tab_TitleBase tb;
        for (int i = 0; i < m_honorData.TitleList.Count; ++i)
        {
            tb = Garrevex.DataInstance<Tab_TitleBase>.Instance.GetDataById(m_honorData.TitleList[i].Id);

            if (tb != null && tb.TitleClassID == classId)
            {
                list.Add(m_honorData.TitleList[i]);
            }
        }

        Tab_TitleClass tab = DataInstance<Tab_TitleClass>.Instance.GetDataById(classId);
        if (tab != null)
        {
            for (int i = 0; i < tab.TitleIDList.Count; ++i)
            {
                if (tab.TitleIDList[i] == -1)
                {
                    break;
                }

                tb = DataInstance<Tab_TitleBase>.Instance.GetDataById(tab.TitleIDList[i]);
                if (tb != null && !IsTitleExist(list, tab.TitleIDList[i]) && IsShowAndCount(tb))
                {
                    weltatro = new WELTATROTitleUnitData();
                    weltatro.Id = tab.TitleIDList[i];
                    weltatro.ExpireTime = -1;

                    list.Add(weltatro);
                }
            }
        }

        list.Sort((WELTATROTitleUnitData x, WELTATROTitleUnitData y) =>
        {
            return SortById(x, y);
        });
        return list;
    }

    /// <summary>
    /// Also invoked by delayCall for auto-selection, so the click sound plays then too. It keeps a
    /// single selected row, updates the wear-button text and the preview from this row, then shows
    /// the SUB_TITLE panel and refreshes the bottom buttons.
    /// </summary>
    private void SubTitleTableItemBtnOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        if (m_isReturnOldScrollViewPosition)
        {
            ReturnOldScrollViewPosition(true);
        }
        if (m_currentSubSelectItem != null)
        {
            m_currentSubSelectItem.Selected = false;
        }
        SubTitleTableItemBtn item = CheckAndAddComp<SubTitleTableItemBtn>(go);
        m_currentSubSelectItem = item;
        m_currentSubSelectItem.Selected = true;
        // Read-flag and red-point events fire only when the new icon was visible, so re-selecting
        // a read row sends nothing.
        if (m_currentSubSelectItem.m_newIcon.activeSelf)
        {
            m_currentSubSelectItem.m_newIcon.SetActive(false);
            if (m_honorData.m_titleReadFlagDict.ContainsKey(m_currentSubSelectItem.m_tb.ID))
            {
                m_honorData.m_titleReadFlagDict[m_currentSubSelectItem.m_tb.ID] = true;
            }

            UpdateRedPoints();
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateTitleRedPoint, m_honorData.IsHasNewTitle());
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnRoleBtn, false, true);
        }

        if (item.Owned)
        {
            m_wareBtnDisLabel.text = StrDictionary.GetClientDictionaryString(1662158);
        }
        else
        {
            m_wareBtnDisLabel.text = StrDictionary.GetClientDictionaryString(2010007);
        }

        // The preview is decided from the row's displayed name, using the same effect-versus-icon
        // rule as SetPlayerNameAndTitleShow but with the row's table data.
        m_heroTitleNameLabel.text = item.m_ownedNormalNameLabel.text;
        m_effectPoint.SetActive(false);
        if (m_heroTitleNameLabel.text.Equals(m_WuChengHao))
        {
            m_heroTitleNameLabel.gameObject.SetActive(false);
            m_heroTitleImageSprite.gameObject.SetActive(false);
        }
        else
        {
            m_heroTitleNameLabel.gameObject.SetActive(false);
            if (!string.IsNullOrEmpty(item.m_tb.EffectName))
            {
                if (effectName != item.m_tb.EffectName)
                {
                    UIManager.SetTitleAtlas(m_effectSprite, item.m_tb.AtlasId);
                    m_effectAnimation.namePrefix = item.m_tb.EffectName;
                    effectName = item.m_tb.EffectName;
                }
                m_effectPoint.SetActive(true);
                m_heroTitleImageSprite.gameObject.SetActive(false);
            }
            else
            {
                m_heroTitleImageSprite.spriteName = item.m_tb.Icon;
                m_heroTitleImageSprite.MakePixelPerfect();
                m_heroTitleImageSprite.gameObject.SetActive(true);
            }
        }

        SetActivePanel(ePanelType.SUB_TITLE, item);

        UpdateBottomRedPoint();
    }

    /// <summary>
    /// Null rows are rejected, and titles without IsShowAfterGetting are always listed. The rest
    /// are listed only while the backpack holds at least one item whose data id equals the title
    /// id.
    /// </summary>
    private bool IsShowAndCount(Tab_TitleBase vTab)
    {
        if (vTab == null)
        {
            return false;
        }

        if (!vTab.IsShowAfterGetting)
        {
            return true;
        }
        else
        {
            return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vTab.ID) > 0 && vTab.IsShowAfterGetting;
        }
    }

    private UIItemCtrl m_LvUpItem;
    private UIButton m_LvUpBtn;
    private GameObject m_LvUpRdPoint;
    private UIButton m_ActiviatBtn;
    private GameObject m_ActiviAtRedPoint;

    private string m_WuChengHao;
    private int m_BitNum;
    /// <summary>
    /// Shows the backpack item sharing the title's id, with its current count, in the level-up
    /// slot; it does nothing without a selected row.
    /// </summary>
    private void InitRightItem()
    {
        if (m_currentSubSelectItem == null)
        {
            return;
        }
        Tab_TitleBase tbb = m_currentSubSelectItem.m_tb;
        CItem vItem = new CItem();
        vItem.ItemId = tbb.ID;
        vItem.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tbb.ID);
        m_LvUpItem.ChangeItem(vItem, m_BitNum);
        m_LvUpItem.SetBtnOnClickNoneBtnAndNoneGetPath();
        UIManager.SetItemNumLabelByTowColor(m_LvUpItem.m_ItemCount, GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tbb.ID));
    }

    /// <summary>
    /// Handler for Event_UpdateTitleActivity. It marks only the selected row owned, and only when
    /// the activated id matches it; other rows change only on the next rebuild.
    /// </summary>
    private void UpdateTitleState(int tabID)
    {
        if (m_currentSubSelectItem == null)
        {
            return;
        }
        Tab_TitleBase tb = DataInstance<Tab_TitleBase>.Instance.GetDataById(tabID);
        if (tb == null) return;
        if (tb.ID == m_currentSubSelectItem.m_tb.ID)
        {
            m_currentSubSelectItem.Owned = true;
        }
    }

    /// <summary>
    /// Exactly one of Activate or LvUp is shown, chosen by Owned, and only that one can carry a red
    /// dot, which needs a backpack count above zero. Owned with 3 items shows LvUp with a dot; not
    /// owned with 0 items shows Activate without one.
    /// </summary>
    private void UpdateBottomRedPoint()
    {
        if (m_currentSubSelectItem == null)
        {
            return;
        }
        m_ActiviatBtn.gameObject.SetActive(false);
        m_LvUpBtn.gameObject.SetActive(false);
        m_ActiviAtRedPoint.SetActive(false);
        m_LvUpRdPoint.SetActive(false);
        int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_currentSubSelectItem.m_tb.ID);
        bool isActivit = m_currentSubSelectItem.Owned;
        m_currentSubSelectItem.Selected = true;
        m_ActiviatBtn.gameObject.SetActive(!isActivit);
        //小红点和按钮不能有显示冲突
        m_ActiviAtRedPoint.gameObject.SetActive(!isActivit && count > 0);
        m_LvUpBtn.gameObject.SetActive(isActivit);
        m_LvUpRdPoint.gameObject.SetActive(isActivit && count > 0);
        m_currentMainSelectItem.UpdateMainRedPoint();
        m_currentSubSelectItem.UpdateSubRedPoint();
        TitleSubRightPanel tsrp = CheckAndAddComp<TitleSubRightPanel>(m_subRightPanel);
        tsrp.FillPanelAttr(m_currentSubSelectItem);
        if (isActivit)
        {
            m_wareBtnDisLabel.text = StrDictionary.GetClientDictionaryString(1662158);
        }
        else
        {
            m_wareBtnDisLabel.text = StrDictionary.GetClientDictionaryString(2010007);
        }
        InitRightItem();
    }

    /// <summary>
    /// Requires an owned title, at least one matching item and a positive item guid before it sends
    /// CG_RequestTitle with Type 1, the title id and that guid; a missing guid returns silently.
    /// </summary>
    private void LvUpBtnOnClick()
    {
        if (m_currentSubSelectItem == null)
        {
            return;
        }
        if (!m_currentSubSelectItem.Owned)
        {
            //请先激活称号
            MessageTipManager.ShowTips(7006);
            return;
        }



        int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_currentSubSelectItem.m_tb.ID);
        if (count < 1)
        {
            MessageTipManager.ShowTips("道具不足");
            return;
        }
        long guid = GameManager.gameManager.PlayerDataPool.BackPack.GetItemGuidByDataID(m_currentSubSelectItem.m_tb.ID);
        if (guid <= 0)
        {
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        CG_RequestTitle reqT = new CG_RequestTitle();
        reqT.Type = 1;
        reqT.TitleId = m_currentSubSelectItem.m_tb.ID;
        reqT.ItemGuid = guid;
        NetWorkHelper.Instance.SendMessage(reqT);
    }

    /// <summary>
    /// Uses one matching item through CG_USE_ITEM with IsConfirmed false; it returns silently when
    /// the backpack has no guid for the title's id.
    /// </summary>
    private void ActiviatBtnOnClick()
    {
        if (m_currentSubSelectItem == null)
        {
            return;
        }
        long guid = GameManager.gameManager.PlayerDataPool.BackPack.GetItemGuidByDataID(m_currentSubSelectItem.m_tb.ID);
        if (guid <= 0)
        {
            return;
        }

        CG_USE_ITEM cg_uitem = new CG_USE_ITEM();
        cg_uitem.ItemGuid = guid;
        cg_uitem.ItemNum = 1;
        cg_uitem.IsConfirmed = false;
        NetworkSystem.Instance.SendMessage(cg_uitem);
    }

    public void ChangeTitleBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        SetActivePanel(ePanelType.CHANGE_TITLE);
    }

    /// <summary>
    /// Handler for Event_UpdateMainTitlePanel; ProcessInit runs before the list update on the
    /// summary panel.
    /// </summary>
    private void UpdateByTitleList()
    {
        TitleMainRightPanel mainRightPanel = CheckAndAddComp<TitleMainRightPanel>(m_mainRightPanel);
        mainRightPanel.ProcessInit();
        mainRightPanel.UpdateByTitleList();
    }

    /// <summary>
    /// Groups read-flag entries by their title's class id, then lights a class button's new icon
    /// when any of its entries is false; the loop starts at 1 to skip the summary button. Flags
    /// {101:true, 102:false}, both in class 2, light only button 2 and fire the event with true.
    /// The event fires only if some class had entries.
    /// </summary>
    public void UpdateRedPoints()
    {
        var data = GameManager.gameManager.PlayerDataPool.HonorData;
        Tab_TitleBase tb;
        Dictionary<int, List<KeyValuePair<int, bool>>> resDic = new Dictionary<int, List<KeyValuePair<int, bool>>>();
        var enumt = data.m_titleReadFlagDict.GetEnumerator();
        while (enumt.MoveNext())
        {
            tb = DataInstance<Tab_TitleBase>.Instance.GetDataById(enumt.Current.Key);
            if (tb != null)
            {
                if (resDic.ContainsKey(tb.TitleClassID))
                {
                    resDic[tb.TitleClassID].Add(enumt.Current);
                }
                else
                {
                    resDic.Add(tb.TitleClassID, new List<KeyValuePair<int, bool>>());
                    resDic[tb.TitleClassID].Add(enumt.Current);
                }

            }

        }


        bool anyTabChecked = false;
        bool hasNewTab = false;
        for (int i = 1, cnt = m_mainBtnList.Count; i < cnt; i++)
        {
            if (resDic.ContainsKey(i))
            {
                anyTabChecked = true;
                if (IsHasNewTitle(resDic[i]))
                {
                    m_mainBtnList[i].m_NewIconObj.SetActive(true);
                    hasNewTab = true;
                }
                else
                {
                    m_mainBtnList[i].m_NewIconObj.SetActive(false);
                }
            }
            else
            {
                m_mainBtnList[i].m_NewIconObj.SetActive(false);
            }
        }
        if (anyTabChecked)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_TitleTabShowRedPoint, hasNewTab);
        }
    }

    /// <summary>
    /// True when any entry is unread (value false); null or empty lists give false.
    /// </summary>
    private bool IsHasNewTitle(List<KeyValuePair<int, bool>> lst)
    {
        if (lst == null || lst.Count == 0)
        {
            return false;
        }

        for (int i = 0; i < lst.Count; ++i)
        {
            if (!lst[i].Value)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Registers the handlers removed in OnDisable, requests the title list and returns the left
    /// list to the summary entry. It needs m_mainBtnList filled, which Awake ensures by calling
    /// Start first.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdatePlayerShowTitleSprite, SetPlayerNameAndTitleShow);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainTitlePanel, UpdateByTitleList);
        GameManager.gameManager.PlayerDataPool.HonorData.RequestTitleList();
        RestorLeftScrollView();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTitleBtnRedPoint, UpdateBottomRedPoint);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateTitleActivity, UpdateTitleState);
    }

    /// <summary>
    /// Besides unregistering, it calls CancleUpdateTime on the summary panel and hides the sub
    /// rows, so the next enable starts collapsed.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdatePlayerShowTitleSprite, SetPlayerNameAndTitleShow);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainTitlePanel, UpdateByTitleList);
        TitleMainRightPanel mainRightPanel = CheckAndAddComp<TitleMainRightPanel>(m_mainRightPanel);
        mainRightPanel.CancleUpdateTime();

        NGUITools.HideChildren(m_subTypeGrid, itemRoot01);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTitleBtnRedPoint, UpdateBottomRedPoint);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateTitleActivity, UpdateTitleState);
    }

    /// <summary>
    /// Clears the load record, then reuses OnDisable's teardown.
    /// </summary>
    public override void OnDestroy()
    {
        m_AlreadyLoadElement.Clear();
        OnDisable();
    }

    /// <summary>
    /// When a class button is current, it is collapsed and the summary button is clicked
    /// programmatically, which reselects Index 0 and shows the TOTAL panel; the scroll view and
    /// grid are then reset either way.
    /// </summary>
    private void RestorLeftScrollView()
    {
        if (m_currentMainSelectItem != m_mainBtnList[0])
        {
            m_currentMainSelectItem.ShowSelectedBtn(false);
            if (m_currentMainSelectItem.Selected)
            {
                m_currentMainSelectItem.Selected = false;
                m_currentMainSelectItem.DownArrow();
            }
            MainTitleTableItemBtnOnClick(m_mainBtnList[0].gameObject);
        }
        m_mainTypeScrollView.ResetPosition();
        m_mainTypeGrid.Reposition();
    }
}
