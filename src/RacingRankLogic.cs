/*
 * Shows a three-tab leaderboard. Each tab button sets curRankType, updates the title labels and
 * sends a rank request. The list is redrawn only when Event_UpdateXingYuRankData fires, which
 * OnEnable registers. UpdateRankList copies the matching lists from XingYuRacingManager and then
 * fills one of two things: a plain grid with one row per entry for the two server tabs, or an
 * ItemWrapScrollViewContent for the score tab, where only a few row objects exist and OnGotoBack
 * refills them. The player's own entry is drawn separately under m_MyRankRoot, with its position
 * found by searching the copied list.
 */
using Garrevex;
using System.Collections.Generic;
using UnityEngine;
public class RacingRankLogic : ComponentBase
{
    #region MemberVariable
    private UIScrollView m_Scroll_RankList;
    private UIGrid m_Grid_RankList;
    private GameObject m_MyRankRoot;
    private GameObject m_RankItem;
    private GameObject m_UICommonItem;
    /// <summary>
    /// Holds the three tab buttons in RankType order, so index (int)curRankType - 1 picks the
    /// current one: Racing 1 gives 0, XingTu 2 gives 1, Score 3 gives 2.
    /// </summary>
    private List<GameObject> m_BtnList;
    private UILabel m_HintLabel;
    private UILabel m_MyHintLabel;
    private UILabel m_TitleLabel;
    private UILabel m_TitleLabel1;
    /// <summary>
    /// Used only by the Score tab; InitInspector attaches it to the rank grid if it is missing.
    /// </summary>
    private ItemWrapScrollViewContent WrapSVContent;
    private const int ItemSizeX = 810;
    private const int ItemSizeY = 100;

    /// <summary>
    /// Both values are overwritten from the score list in InitLoopItemList before
    /// WrapSVContent.Init reads them.
    /// </summary>
    private int InitCount = 5;
    private int ShowCount = 20;

    /// <summary>
    /// Stays Default (-1) until a tab is chosen, and InitInfo uses that to open the Racing tab
    /// once. SetBtnSelect would index -2 with Default, so it must only run after a real type is
    /// set.
    /// </summary>
    private RankType curRankType = RankType.Default;

    /// <summary>
    /// Racing and XingTu both use the per-server lists, matched by ServerID; Score uses the
    /// per-user lists, matched by UserGuid.
    /// </summary>
    private List<WELTATROStarCraftServerRankUnit> allServerRankUnits;
    private WELTATROStarCraftServerRankUnit myServerRankUnit;

    private List<WELTATROStarCraftUserRankUnit> allUserRankUnits;
    private WELTATROStarCraftUserRankUnit myRankUnit;

    private XingYuRacingManager XingYuRacingManager
    {
        get
        {
            // Read through the game manager on every access rather than cached.
            return GameManager.gameManager.XingYuRacingManager;
        }
    }
    #endregion
    #region override
    /// <summary>
    /// Values start at 1 so that value - 1 is the tab's index in m_BtnList.
    /// </summary>
    public enum RankType
    {
        Default = -1,
        Racing = 1,
        XingTu =2,
        Score =3,
    }
    /// <summary>
    /// InitInspector must come first because the Racing tab handler reached from InitInfo writes to
    /// the labels and button list it fills. OnEnable is called here so the rank event handler is
    /// registered before that first request goes out.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        OnEnable();
        InitInfo();
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateXingYuRankData, UpdateRankList);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateXingYuRankData, UpdateRankList);
    }
    #endregion

    #region Init
    private void InitInspector()
    {
        // Slots are read by position (objects 0–4, labels 0–3, buttons 0–2), so the prefab's
        // attribute list must keep that order.
        AttributeList _list = GetAttrList();
        m_Scroll_RankList = _list.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_Grid_RankList = _list.m_lstGameObj[1].GetComponent<UIGrid>();
        m_MyRankRoot = _list.m_lstGameObj[2];
        m_RankItem = _list.m_lstGameObj[3];
        m_UICommonItem = _list.m_lstGameObj[4];

        m_HintLabel = _list.m_lstLabel[0];
        m_MyHintLabel = _list.m_lstLabel[1];
        m_TitleLabel = _list.m_lstLabel[2];
        m_TitleLabel1 = _list.m_lstLabel[3];

        // Adds UICommonTitle if missing and configures it with three money types and an invalid
        // slot.
        UICommonTitle commonTitle = CheckAndAddComp<UICommonTitle>(m_UICommonItem);
        commonTitle.Init(
            635,
            true,
            false,
            MONEYTYPE.MONEYTYPE_BindMoney,
            MONEYTYPE.MONEYTYPE_BindYuanBao,
            MONEYTYPE.MONEYTYPE_YUANBAO,
            MONEYTYPE.MONEYTYPE_INVALID);

        _list.m_lstUIButton[0].onClick.Add(new EventDelegate(OnChangeRacingRankBtnClick));
        _list.m_lstUIButton[1].onClick.Add(new EventDelegate(OnChangeXingTuRankBtnClick));
        _list.m_lstUIButton[2].onClick.Add(new EventDelegate(OnChangeScoreRankBtnClick));

        m_BtnList = new List<GameObject>();
        m_BtnList.Add(_list.m_lstUIButton[0].gameObject);
        m_BtnList.Add(_list.m_lstUIButton[1].gameObject);
        m_BtnList.Add(_list.m_lstUIButton[2].gameObject);

        WrapSVContent = CheckAndAddComp<ItemWrapScrollViewContent>(m_Grid_RankList.gameObject);

    }
    private void InitInfo()
    {
        // Opens the Racing tab only when no tab has been chosen yet.
        if(curRankType == RankType.Default)
        {
            OnChangeRacingRankBtnClick();
        }
        // UpdateRankList clears and refills these lists, so they must exist before the rank event
        // is handled.
        allServerRankUnits = new List<WELTATROStarCraftServerRankUnit>();
        myServerRankUnit = null;

        allUserRankUnits = new List<WELTATROStarCraftUserRankUnit>();
        myRankUnit = null;
    }

    /// <summary>
    /// Each tab handler follows the same order: set the titles, set curRankType, redraw the
    /// buttons, then request data. The list itself changes only when the reply event fires.
    /// </summary>
    private void OnChangeRacingRankBtnClick()
    {
        m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662941);
        m_TitleLabel1.text = StrDictionary.GetClientDictionaryString(1662940);
        curRankType = RankType.Racing;
        SetBtnSelect();
        RequestRankData(EStarCraftRankType.JingSu);
    }
    private void OnChangeXingTuRankBtnClick()
    {
        m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662962);
        m_TitleLabel1.text = StrDictionary.GetClientDictionaryString(1662940);
        curRankType = RankType.XingTu;
        SetBtnSelect();
        RequestRankData(EStarCraftRankType.QuanTu);
    }
    private void OnChangeScoreRankBtnClick()
    {
        m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662963);
        m_TitleLabel1.text = StrDictionary.GetClientDictionaryString(1662966);
        curRankType = RankType.Score;
        SetBtnSelect();
        RequestRankData(EStarCraftRankType.JiFen);
    }
    private void SetBtnSelect()
    {
        GameObject clickbg;
        // Every button is first reset so child 0 is off and child 1 on; the current tab's button
        // is then flipped, so child 0 shows only on the selected tab.
        for (int i = 0; i < m_BtnList.Count; i++)
        {
            clickbg = m_BtnList[i].transform.GetChild(0).gameObject;
            if (clickbg.activeSelf)
            {
                clickbg.SetActive(false);
            }
            clickbg = m_BtnList[i].transform.GetChild(1).gameObject;
            if (!clickbg.activeSelf)
            {
                clickbg.SetActive(true);
            }
        }

        clickbg = m_BtnList[(int)curRankType-1].transform.GetChild(0).gameObject;
        if (!clickbg.activeSelf)
        {
            clickbg.SetActive(true);
        }
        clickbg = m_BtnList[(int)curRankType-1].transform.GetChild(1).gameObject;
        if (clickbg.activeSelf)
        {
            clickbg.SetActive(false);
        }
    }
    #endregion

    private void RequestRankData(EStarCraftRankType type)
    {
        // The rank type is sent as its integer value; nothing here waits for the reply.
        CG_XingYuRank_Ask xingyu_maynot = new CG_XingYuRank_Ask();
        xingyu_maynot.XingYuRankType = (int)type;
        NetworkSystem.Instance.SendMessage(xingyu_maynot);
    }

    private void UpdateRankList()
    {
        bool hasData = false;
        // Reads whichever manager lists match curRankType at the moment the event fires. The two
        // server tabs share one branch and differ only in how their rows are drawn later.
        switch (curRankType)
        {
            case RankType.Racing:
            case RankType.XingTu:
                {
                    allServerRankUnits.Clear();
                    // AddRange copies the manager list's entries into the local list, so later
                    // changes to the manager's list object are not seen until the next event.
                    allServerRankUnits.AddRange(XingYuRacingManager.AllServerRankUnits);
                    myServerRankUnit = XingYuRacingManager.MyServerRankUnit;
                    // An empty list hides the scroll view and shows the hint instead; the player's
                    // own row is then hidden.
                    hasData = allServerRankUnits.Count > 0;
                    // Sets the tab-specific own-rank hint text; SetMyRankInfo hides this label
                    // only when the player has an entry.
                    m_MyHintLabel.text = StrDictionary.GetClientDictionaryString(1662952);
                }break;
            case RankType.Score:
                {
                    allUserRankUnits.Clear();
                    allUserRankUnits.AddRange(XingYuRacingManager.AllUserRankUnits);
                    myRankUnit = XingYuRacingManager.MyRankUnit;
                    hasData = allUserRankUnits.Count > 0;
                    m_MyHintLabel.text = StrDictionary.GetClientDictionaryString(1662953);
                }break;
        }

        if(hasData)
        {
            if(!m_Scroll_RankList.gameObject.activeSelf)
            {
                m_Scroll_RankList.gameObject.SetActive(true);
            }
            if(m_HintLabel.gameObject.activeSelf)
            {
                m_HintLabel.gameObject.SetActive(false);
            }

            // Rows are drawn before the own-rank row; SetMyRankInfo searches the local lists
            // filled above to find the player's index.
            InitLoopItemList();
            SetMyRankInfo();
        }
        else
        {
            if (m_Scroll_RankList.gameObject.activeSelf)
            {
                m_Scroll_RankList.gameObject.SetActive(false);
            }
            if (!m_HintLabel.gameObject.activeSelf)
            {
                m_HintLabel.gameObject.SetActive(true);
            }
            // With no data the own-rank hint is shown and the own-rank row hidden, whatever the
            // own-entry fields hold.
            if (!m_MyHintLabel.gameObject.activeSelf)
            {
                m_MyHintLabel.gameObject.SetActive(true);
            }
            if (m_MyRankRoot.activeSelf)
            {
                m_MyRankRoot.SetActive(false);
            }
        }

    }

    private void SetMyRankInfo()
    {
        switch (curRankType)
        {
            case RankType.Racing:
            case RankType.XingTu:
                {
                    // A null own entry hides the row and returns early, leaving m_MyHintLabel
                    // untouched.
                    if(myServerRankUnit == null)
                    {
                        if(m_MyRankRoot.activeSelf)
                        {
                            m_MyRankRoot.SetActive(false);
                        }
                        return;
                    }
                    if (m_MyHintLabel.gameObject.activeSelf)
                    {
                        m_MyHintLabel.gameObject.SetActive(false);
                    }
                    if (!m_MyRankRoot.activeSelf)
                    {
                        m_MyRankRoot.SetActive(true);
                    }

                    GameObject obj;
                    // Reuses the first child when one exists and instantiates m_RankItem only the
                    // first time, so the own-rank row is a single object kept across refreshes.
                    if (m_MyRankRoot.transform.childCount > 0)
                    {
                        obj = m_MyRankRoot.transform.GetChild(0).gameObject;
                    }
                    else
                    {
                        obj = NGUITools.AddChild(m_MyRankRoot, m_RankItem);
                    }

                    if (obj != null)
                    {
                        RacingRankItemLogic logic = CheckAndAddComp<RacingRankItemLogic>(obj);
                        if (logic != null)
                        {
                            // The index is the player's position in the copied list, or -1 when
                            // their server is not in it. The trailing true sets this call apart
                            // from the list rows, which pass no third argument.
                            int myServerRankIndex = GetMyServerRankIndex();
                            if (curRankType == RankType.Racing)
                            {
                                logic.SetRacingRankInfo(myServerRankUnit, myServerRankIndex, true);
                            }
                            else if (curRankType == RankType.XingTu)
                            {
                                logic.SetXingTuRankInfo(myServerRankUnit, myServerRankIndex, true);
                            }
                        }
                    }
                }
                break;
            case RankType.Score:
                {
                    // Same flow as the server branch, using the per-user entry and the
                    // UserGuid-based index.
                    if (myRankUnit == null)
                    {
                        if (m_MyRankRoot.activeSelf)
                        {
                            m_MyRankRoot.SetActive(false);
                        }
                        return;
                    }
                    else
                    {
                        if (m_MyHintLabel.gameObject.activeSelf)
                        {
                            m_MyHintLabel.gameObject.SetActive(false);
                        }
                        if (!m_MyRankRoot.activeSelf)
                        {
                            m_MyRankRoot.SetActive(true);
                        }

                        GameObject obj;
                        if (m_MyRankRoot.transform.childCount > 0)
                        {
                            obj = m_MyRankRoot.transform.GetChild(0).gameObject;
                        }
                        else
                        {
                            obj = NGUITools.AddChild(m_MyRankRoot, m_RankItem);
                        }

                        if (obj != null)
                        {
                            RacingRankItemLogic logic = CheckAndAddComp<RacingRankItemLogic>(obj);
                            if (logic != null)
                            {
                                int myScoreRankIndex = GetMyScoreRankIndex();
                                logic.SetScoreRankInfo(myRankUnit, myScoreRankIndex, true);
                            }
                        }
                    }break;
                }
        }
        
    }

    private void InitLoopItemList()
    {
        //BaseList
        switch (curRankType)
        {
            case RankType.Score:
                {
                    // Example: 37 entries give ShowCount 37 and InitCount 5, while 3 entries give
                    // 3 and 3. Only InitCount row objects are built in CreateItemObj, and
                    // OnGotoBack is passed as both callbacks, so every refill goes through the
                    // same bounds-checked path.
                    ShowCount = allUserRankUnits.Count;
                    InitCount = allUserRankUnits.Count > 5?5:allUserRankUnits.Count;
                    WrapSVContent.isResetting = false;
                    WrapSVContent.Init(ItemSizeX, ShowCount, InitCount, OnGotoBack, OnGotoBack, ItemSizeY);
                    CreateItemObj();
                    break;
                }
            case RankType.Racing:
            case RankType.XingTu:
                {
                    // isResetting is set to true for the server tabs, which lay out their rows
                    // with the grid directly; the Score branch sets it back to false.
                    if (WrapSVContent != null)
                    {
                        WrapSVContent.isResetting = true;
                    }
                    UpdateServerRankList(curRankType);
                }break;
        }

    }

    private void UpdateServerRankList(RankType rankType)
    {
        //CreateGrid
        m_Grid_RankList.enabled = true;
        GameObject oj;
        int index = 0;
        // Each entry reuses or creates the grid child at its position, and index ends equal to the
        // entry count. That count is passed to UITool.SetChildActiveFalse for the children past
        // it.
        for (int i = 0; i < allServerRankUnits.Count; i++)
        {
            oj = UITool.GetOrCreateGo(index, m_Grid_RankList.transform, m_RankItem);
            RacingRankItemLogic logic = CheckAndAddComp<RacingRankItemLogic>(oj);
            if (logic != null)
            {
                if (rankType == RankType.Racing)
                {
                    logic.SetRacingRankInfo(allServerRankUnits[i], i);
                }
                else if (rankType == RankType.XingTu)
                {
                    logic.SetXingTuRankInfo(allServerRankUnits[i], i);
                }
            }
            index++;

        }
        UITool.SetChildActiveFalse(index, m_Grid_RankList.transform);

        // Lays the rows out and moves the scroll view back to its start after the row set changes.
        m_Grid_RankList.Reposition();
        m_Scroll_RankList.ResetPosition();
    }
    //加载列表视角中的子物
    private void CreateItemObj()
    {
        // Builds the first InitCount rows, each named by its list index so the name matches the
        // entry it shows.
        int count = allUserRankUnits.Count;
        GameObject oj = null;
        for (int i = 0; i < InitCount; i++)
        {
            if (i < count)
            {
                oj = UITool.GetOrCreateGo(i, m_Grid_RankList.transform, m_RankItem);
                oj.name = i.ToString();
                RacingRankItemLogic logic = CheckAndAddComp<RacingRankItemLogic>(oj);
                if (logic != null)
                {
                    logic.SetScoreRankInfo(allUserRankUnits[i], i);
                }
            }
            else
            {
                if (i < m_Grid_RankList.transform.childCount)
                {
                    oj = m_Grid_RankList.transform.GetChild(i).gameObject;
                    if (oj.activeSelf)
                        oj.SetActive(false);
                }
                else
                {
                    if (m_Grid_RankList.transform.childCount >= 4)
                        oj = m_Grid_RankList.transform.GetChild(i % 4).gameObject;
                    if (oj.activeSelf)
                        oj.SetActive(false);
                }
            }
        }
        // The grid is shared with the server tabs, so children from InitCount on, for example rows
        // left from a 20-entry server list, are turned off here.
        for (int j = InitCount; j < m_Grid_RankList.transform.childCount; j++)
            m_Grid_RankList.transform.GetChild(j).gameObject.SetActive(false);

        // CalChildForCard is given the wrap content's own transform only after the live rows
        // exist; Reposition then lays them out.
        WrapSVContent.CalChildForCard(WrapSVContent.transform);
        m_Grid_RankList.Reposition();
    }
    /// <summary>
    /// Callback from WrapSVContent with the list position a row object should now show; positions
    /// outside the score list leave the object unchanged. Example: an object given 12 is activated,
    /// renamed "12" and filled from allUserRankUnits[12].
    /// </summary>
    private void OnGotoBack(int nRealIndex, GameObject go)
    {
        if (nRealIndex < 0 || nRealIndex >= allUserRankUnits.Count)
            return;
        if (!go.activeSelf)
            go.SetActive(true);
        go.name = nRealIndex.ToString();
        ResetRankItem(go.transform, nRealIndex);
    }
    private void ResetRankItem(Transform trans, int index)
    {
        // No bounds check here; the caller must pass an index already checked against
        // allUserRankUnits.
        RacingRankItemLogic logic = CheckAndAddComp<RacingRankItemLogic>(trans.gameObject);
        logic.SetScoreRankInfo(allUserRankUnits[index], index);
    }

    /// <summary>
    /// Linear search for the first entry with the player's ServerID, returning -1 when either side
    /// is null or there is no match. Example: a match at entry 4 returns 4.
    /// </summary>
    private int GetMyServerRankIndex()
    {
        if (allServerRankUnits != null && myServerRankUnit != null)
        {
            for (int i = 0; i < allServerRankUnits.Count; i++)
            {
                if (myServerRankUnit.ServerID == allServerRankUnits[i].ServerID)
                {
                    return i;
                }
            }
        }
        return -1;
    }
    /// <summary>
    /// Same search, keyed on UserGuid over the per-user list.
    /// </summary>
    private int GetMyScoreRankIndex()
    {
        if (allUserRankUnits != null && myRankUnit != null)
        {
            for (int i = 0; i < allUserRankUnits.Count; i++)
            {
                if (myRankUnit.UserGuid == allUserRankUnits[i].UserGuid)
                {
                    return i;
                }
            }
        }
        return -1;
    }

}
