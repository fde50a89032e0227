/*
 * Shows a pop-up tip panel for the item held in the player data pool's TipItem, and closes it when
 * the player clicks or taps outside it. Init is the entry point: it plays an opening scale tween,
 * fills the name, bind, level, summary, use-limit and expiry labels, and can also build the
 * acquisition-path list and the action button. UpdateSize must run last, because it stacks these
 * sections by reading which of them Init activated, then sizes the background and keeps the panel
 * on screen. Each frame Update calls CheckToClose, and ClosePopItemUI deselects the source item
 * control and closes the UI.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Garrevex;
using Games.Item;
using Games.GlobeDefine;
using System.Linq;

public class PopTipItem : ComponentBase
{
    enum EButtonType
    {
        Type_Item,
        Type_Equip,
        Type_GodEquip,
        Type_NoBtn,
    }
    public UILabel _PopItemName;
    public UIItemCtrl _PopItemCtrl;
    public UILabel _PopItemBindStatic;
    public UILabel _PopItemUseLimit;
    public UILabel _PopItemSummary;
    public GameObject _PopGetPathObj;
    public UIScrollView _PathScrollView;
    public UIGrid _PathGrid;
    public GameObject _GetPathItemObj;
    public UILabel m_NoPathLabel;
    public GameObject m_GetPathBg;
    GameObject itemRoot01;
    public GameObject _ButtonObj;
    public ItemButtonLogic _ButtonControl;
    public UIWidget m_AnchorWidget;
    public Transform m_AnchorWidgetTr;
    public UISprite m_BgIcon;
    public UISprite m_QualityBg;
    public UIScrollView m_ItemScrollView;
    public BoxCollider m_CenterBox;
    public GameObject m_DailyLimitObj;
    public UILabel m_CountLimit;
    public UILabel m_TimeLimit;
    public GameObject m_HistoryLimitObj;
    public UILabel m_DailtLimit;
    public UILabel m_HistoryLimit;

    private Tab_CommonItem itemT = null;
    UIItemCtrl m_ItemCtrl;
    CItem m_SelectItem;
    int m_WarehouseIndex;
    int m_GuildWarehouseIndex = -1;
    int m_TreasureWarehouseIndex = -1;
    Dictionary<int, int> m_CacheBtn = new Dictionary<int, int>();
    bool m_IsShowButton = false;
    GameObject m_ButtonGo = null;
    bool bIsRight;
    /// <summary>
    /// Binds the serialized fields by fixed index from the attribute object list, so the order of
    /// that list must match these indices. Index 13 is not read, and the item control slot gets a
    /// UIItemCtrl added if it has none.
    /// </summary>
    void InitInSpector()
    {
        List<GameObject> gameObjectList = GetAttrList().m_lstGameObj;
        _PopItemName = gameObjectList[0].GetComponent<UILabel>();
        _PopItemCtrl = this.CheckAndAddComp<UIItemCtrl>(gameObjectList[1]);
        _PopItemBindStatic = gameObjectList[2].GetComponent<UILabel>();
        _PopItemUseLimit = gameObjectList[3].GetComponent<UILabel>();
        _PopItemSummary = gameObjectList[4].GetComponent<UILabel>();
        _PopGetPathObj = gameObjectList[5];
        _PathScrollView = gameObjectList[6].GetComponent<UIScrollView>();
        _PathGrid = gameObjectList[7].GetComponent<UIGrid>();
        _GetPathItemObj = gameObjectList[8];
        m_NoPathLabel = gameObjectList[9].GetComponent<UILabel>();
        m_GetPathBg = gameObjectList[10];
        itemRoot01 = gameObjectList[11];
        _ButtonObj = gameObjectList[12];
        m_AnchorWidget = gameObjectList[14].GetComponent<UIWidget>();
        m_AnchorWidgetTr = m_AnchorWidget.transform;
        m_BgIcon = gameObjectList[15].GetComponent<UISprite>();
        m_QualityBg = gameObjectList[16].GetComponent<UISprite>();
        m_ItemScrollView = gameObjectList[17].GetComponent<UIScrollView>();
        m_CenterBox = gameObjectList[18].GetComponent<BoxCollider>();
        m_DailyLimitObj = gameObjectList[19];
        m_CountLimit = gameObjectList[20].GetComponent<UILabel>();
        m_TimeLimit = gameObjectList[21].GetComponent<UILabel>();
        m_HistoryLimitObj = gameObjectList[22];
        m_DailtLimit = gameObjectList[23].GetComponent<UILabel>();
        m_HistoryLimit = gameObjectList[24].GetComponent<UILabel>();
    }

    /// <summary>
    /// A missing item root gets an empty node so the path-list code always has a parent. OnEnable
    /// is called directly so the property pop-up is closed when the panel is first created too. The
    /// frame timer is what drives Update, and through it CheckToClose.
    /// </summary>
    public override void Awake()
    {
        InitInSpector();
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        OnEnable();
        
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void OnEnable()
    {
        //关闭道具信息界面
        if (UIManager.GetUIByUIInfo(UIInfo.PropertyPop))
        {
            UIManager.CloseUI(UIInfo.PropertyPop);
        }
    }

    /// <summary>
    /// Runs the outside-click check every frame while the panel is alive.
    /// </summary>
    public override void Update()
    {
        CheckToClose();
    }

    /// <summary>
    /// Sets the pivot to the side the panel opens toward, then moves each child by half the widget
    /// width so content stays centred while the pivot sits on an edge. The scale tween then grows
    /// the widget from zero to full size over 0.25 seconds, and because it ignores time scale it
    /// still plays while the game is paused.
    /// </summary>
    void ScaleEffect(bool bIsRight)
    {
        if (m_AnchorWidget != null)
        {
            if (bIsRight)
            {
                m_AnchorWidget.pivot = UIWidget.Pivot.TopLeft;
                for (int i = 0; i < m_AnchorWidgetTr.childCount; ++i)
                {
                    m_AnchorWidgetTr.GetChild(i).localPosition = new Vector3(m_AnchorWidget.width / 2, 0, 0);
                }
            }
            else
            {
                m_AnchorWidget.pivot = UIWidget.Pivot.TopRight;
                for (int i = 0; i < m_AnchorWidgetTr.childCount; ++i)
                {
                    m_AnchorWidgetTr.GetChild(i).localPosition = new Vector3(-m_AnchorWidget.width / 2, 0, 0);
                }
            }
            TweenScale tween_scale = m_AnchorWidget.gameObject.GetComponent<TweenScale>();
            if (tween_scale == null)
            {
                tween_scale = m_AnchorWidget.gameObject.AddComponent<TweenScale>();
            }
            tween_scale.from = Vector3.zero;
            tween_scale.to = new Vector3(1, 1, 1);
            tween_scale.style = UITweener.Style.Once;
            tween_scale.duration = 0.25f;
            tween_scale.delay = 0;
            tween_scale.ignoreTimeScale = true;
            tween_scale.animationCurve = new AnimationCurve(new Keyframe(0, 0.001708984f, 2.513753f, 2.513753f), new Keyframe(0.25f, 0.65f, 2.32096f, 1.031073f), new Keyframe(1, 1, 0.09053117f, 0.09053117f));
        }
    }

    /// <summary>
    /// The selected item and its source control come from the shared PlayerDataPool, not from the
    /// parameters, so a caller must set TipItem and ItemCtrl before calling this. The button is
    /// hidden and m_IsShowButton is reset on every call, and only ShowButton turns them on again.
    /// When there is no tip item the method logs an error and returns before any label or layout is
    /// updated.
    /// </summary>
    public void Init(Vector3 pos, bool bIsRight, bool bShowGetPath, bool bIsShowButton, int nWarehouseIndex, int GuildWarehouseIndex, int TreasureWarehouseIndex)
    {
        ScaleEffect(bIsRight);

        m_SelectItem = GameManager.gameManager.PlayerDataPool.TipItem;
        m_ItemCtrl = GameManager.gameManager.PlayerDataPool.ItemCtrl;
        m_WarehouseIndex = nWarehouseIndex;
        m_GuildWarehouseIndex = GuildWarehouseIndex;
        m_TreasureWarehouseIndex = TreasureWarehouseIndex;
        if (m_ItemCtrl != null)
        {
            // Clicks on the source item's own object are ignored by CheckToClose, so clicking that
            // item again does not close the tip from here.
            m_ButtonGo = m_ItemCtrl.gameObject;
        }
        else
        {
            m_ButtonGo = null;
        }
        m_IsShowButton = false;
        _ButtonObj.SetActive(false);

        if (m_SelectItem == null)
        {
            LogModule.ErrorLog("PopItem.OnEnable TipItem of PlayerData is null !");
            return;
        }
        itemT = m_SelectItem.GetCommonItemTab;
        _PopItemCtrl.ChangeItem(m_SelectItem);
        UIManager.SetLabel(_PopItemName, GetPopItemNameContent(itemT));

        SetBindType(_PopItemBindStatic, m_SelectItem);

        GetPopItemUserLimit(itemT, _PopItemUseLimit);

        UIManager.SetLabel(_PopItemSummary, GetPopItemSummaryContent(itemT));

        CheckTimeLimit();

        // A total use cap shows the history block, which holds both the daily counter and the
        // lifetime counter. Otherwise a daily cap alone shows only the daily block, and with
        // neither cap both blocks are hidden.
        if (itemT.UseLimitNumTotal > 0)
        {
            m_HistoryLimitObj.SetActive(true);

            // The mission value is treated as a stamp times 100 plus a count in its last two
            // digits. For example, 1234507 gives stamp 12345 and count 7. The count is shown only
            // when the stamp equals CheckRefreshTime's result for the daily refresh type, and
            // otherwise it reads 0.
            int missionValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)itemT.LimitMDId);
            int missionTime = TimeCheckHelp.CheckRefreshTime(missionValue, ERefreshType.DailyAtFive);
            int value = 0;
            if (missionValue / 100 == missionTime)
                value = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)itemT.LimitMDId) % 100;

            StringBuilder strB = MyStrBuilder.Get();
            strB.Append(value);
            strB.Append("/");
            strB.Append(itemT.UseLimitNum);
            string strValue = strB.ToString();
            MyStrBuilder.Recycle(strB);
            m_DailtLimit.text = strValue;

            strB = MyStrBuilder.Get();
            // The lifetime counter comes from the item instance's own use count, not from mission
            // data.
            strB.Append(m_SelectItem.ItemUseCount);
            strB.Append("/");
            strB.Append(itemT.UseLimitNumTotal);
            strValue = strB.ToString();
            MyStrBuilder.Recycle(strB);
            m_HistoryLimit.text = strValue;
        }
        else if (itemT.UseLimitNum > 0)
        {
            m_DailyLimitObj.SetActive(true);
            m_HistoryLimitObj.SetActive(false);

            int missionValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)itemT.LimitMDId);
            int missionTime = TimeCheckHelp.CheckRefreshTime(missionValue, ERefreshType.DailyAtFive);
            int value = 0;
            if (missionValue / 100 == missionTime)
                value = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)itemT.LimitMDId) % 100;

            StringBuilder strB = MyStrBuilder.Get();
            strB.Append(value);
            strB.Append("/");
            strB.Append(itemT.UseLimitNum);
            string strValue = strB.ToString();
            MyStrBuilder.Recycle(strB);
            m_CountLimit.text = strValue;
        }
        else
        {
            m_DailyLimitObj.SetActive(false);
            m_HistoryLimitObj.SetActive(false);
        }

        // Building the path list here decides whether m_NoPathLabel is active, and UpdateSize
        // later uses that to choose the section height.
        if (bShowGetPath)
        {
            _PopGetPathObj.SetActive(true);
            InitGetPathList();
        }

        // Auction tips never get the button. Calling ShowButton before UpdateSize is needed,
        // because UpdateSize only reserves button space when m_IsShowButton is already true.
        if (GameManager.gameManager.PlayerDataPool.IsAuctionTip == false && bIsShowButton)
        {
            ShowButton();
        }

        UpdateSize(pos, bShowGetPath, bIsRight);
    }

    /// <summary>
    /// The label is shown only for items with a positive ExistTime, but its text and colour are set
    /// in every case.
    /// </summary>
    void CheckTimeLimit()
    {
        if (itemT.ExistTime > 0)
        {
            m_TimeLimit.gameObject.SetActive(true);
        }
        else
        {
            m_TimeLimit.gameObject.SetActive(false);
        }

        // Server time is treated as milliseconds and multiplied by 10000 to get DateTime ticks,
        // since one millisecond is 10000 ticks. An ActiveTime of -1 is taken as not yet started,
        // so expiry becomes now plus ExistTime seconds. For example, an ExistTime of 3600 gives
        // exactly one hour left, which takes the hours branch and shows 1 with the hours suffix.
        long tempTime = m_SelectItem.ActiveTime;
        long curtime = ServerTimeHelper.CurServerTime;
        if (tempTime == -1)
        {
            tempTime = (curtime + itemT.ExistTime * 1000) * 10000;
        }
        else
        {
            tempTime *= 10000;
        }
        DateTime oldDT = new DateTime(tempTime);
        DateTime nowDT = new DateTime(curtime * 10000);

        // Only the largest whole unit is shown, checked in the order days, hours, minutes. For
        // example, 1 day 5 hours shows 1 with the days suffix. A zero or negative remainder takes
        // the red expired branch.
        if ((tempTime - curtime * 10000) > 0)
        {
            m_TimeLimit.color = Utils.GetColorByString("d3d589");

            TimeSpan ts1 = new TimeSpan(oldDT.Ticks);
            TimeSpan ts2 = new TimeSpan(nowDT.Ticks);
            TimeSpan ts3 = ts1.Subtract(ts2).Duration();
            // With under one minute left, the label shows one minute.
            if (ts3.Days > 0)
            {
                m_TimeLimit.text = ts3.Days.ToString() + StrDictionary.GetClientDictionaryString(1662160);
            }
            else
            {
                if (ts3.Hours > 0)
                {
                    m_TimeLimit.text = ts3.Hours.ToString() + StrDictionary.GetClientDictionaryString(1662161);
                }
                else
                {
                    if (ts3.Minutes > 0)
                    {
                        m_TimeLimit.text = ts3.Minutes.ToString() + StrDictionary.GetClientDictionaryString(1662162);
                    }
                    else
                    {
                        m_TimeLimit.text = "1" + StrDictionary.GetClientDictionaryString(1662162);
                    }
                }
            }
        }
        else
        {
            m_TimeLimit.color = Utils.GetColorByString("ff0a0a");
            m_TimeLimit.text = StrDictionary.GetClientDictionaryString(1662163);
        }
    }

    /// <summary>
    /// The path table row comes from the item's GetPathID. If there is no row the method returns
    /// and leaves the path section exactly as it was.
    /// </summary>
    void InitGetPathList()
    {
        Tab_GetPathInfo GetTab = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.GetPathID);
        if (GetTab == null)
        {
            return;
        }

        // A NoPathID of -1 means the item has acquisition paths to list. Any other value is a
        // dictionary id whose text replaces the list.
        if (GetTab.NoPathID == -1)
        {
            //设置途经显示
            m_NoPathLabel.gameObject.SetActive(false);
            m_GetPathBg.SetActive(true);
            List<int> tList = GetPathIdList(GetTab.GetPathInfoIDList);
            if (tList.Count > 0)
            {
                // Children under itemRoot01 are hidden first and then handed out again by GetChild
                // for each path entry. If a path base row is missing, the method returns at that
                // point, so the grid reposition and scroll reset below are skipped.
                NGUITools.HideChildren(_PathGrid, itemRoot01);
                for (int i = 0; i < tList.Count; ++i)
                {
                    Tab_GetPathBase gpBase = DataInstance<Tab_GetPathBase>.Instance.GetDataById(tList[i]);
                    if (gpBase == null)
                    {
                        return;
                    }

                    GameObject newItem = NGUITools.GetChild(_PathGrid.gameObject, itemRoot01, _GetPathItemObj);
                    // The loop index is passed as the row's position, and the three false flags
                    // and empty string are the same for every row.
                    this.CheckAndAddComp<GetPathItem>(newItem).InitItem(gpBase, m_SelectItem.ItemId, i, false, false, false, "");
                }
                _PathGrid.Reposition();
                _PathScrollView.ResetPosition();
            }
        }
        else
        {
            m_NoPathLabel.gameObject.SetActive(true);
            m_GetPathBg.SetActive(false);
            m_NoPathLabel.text = StrDictionary.GetClientDictionaryString(GetTab.NoPathID);
        }
    }

    /// <summary>
    /// Drops the -1 placeholders and keeps the order of the rest. For example, [3, -1, 7] becomes
    /// [3, 7], and an empty input gives an empty list.
    /// </summary>
    public static List<int> GetPathIdList(List<int> vDataList)
    {
        List<int> list = new List<int>();
        for (int index = 0; index < vDataList.Count; ++index)
        {
            if (vDataList[index] != -1)
            {
                list.Add(vDataList[index]);
            }
        }
        return list;
    }

    /// <summary>
    /// On the editor and standalone builds, a left-button press closes the panel unless a ray
    /// through the cursor hits the background sprite or the source item's object. Every collider
    /// along the ray counts, not just the nearest one.
    /// </summary>
    public void CheckToClose()
    {
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool blnClosePopUI = true;
                Vector3 touchPos = Input.mousePosition;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(touchPos);
                RaycastHit[] all = Physics.RaycastAll(ray);
                foreach (RaycastHit rehit in all)
                {
                    if (rehit.collider.gameObject == m_BgIcon.gameObject)
                    {
                        blnClosePopUI = false;
                        break;
                    }
                    if (m_ButtonGo != null)
                    {
                        if (rehit.collider.gameObject == m_ButtonGo)
                        {
                            blnClosePopUI = false;
                            break;
                        }
                    }
                }
                if (blnClosePopUI)
                {
                    ClosePopItemUI();
                }
            }
        }
        else
        {
            // On touch devices, any touch that is moving, ended or stationary keeps the panel open
            // for this frame. Only a touch in another phase, such as one just begun, is raycast.
            // The panel then closes unless that ray hits the background or the source item.
            if (Input.touchCount > 0)
            {
                bool blnClosePopUI = true;
                for (int i = 0; i < Input.touchCount; ++i)
                {
                    Touch touch = Input.GetTouch(i);
                    if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Stationary)
                    {
                        blnClosePopUI = false;
                        break;
                    }
                    else
                    {
                        Ray ray = UICamera.mainCamera.ScreenPointToRay(touch.position);
                        RaycastHit[] all = Physics.RaycastAll(ray);
                        foreach (RaycastHit rehit in all)
                        {
                            if (rehit.collider.gameObject == m_BgIcon.gameObject)
                            {
                                blnClosePopUI = false;
                                break;
                            }
                            if (m_ButtonGo != null)
                            {
                                if (rehit.collider.gameObject == m_ButtonGo)
                                {
                                    blnClosePopUI = false;
                                    break;
                                }
                            }
                        }
                        if (blnClosePopUI == false)
                        {
                            break;
                        }
                    }
                }
                if (blnClosePopUI)
                {
                    ClosePopItemUI();
                }
            }
        }
    }

    /// <summary>
    /// Builds a longer string for refined diamonds when that feature flag is on, but the value
    /// returned is the table name on every path.
    /// </summary>
    string GetPopItemNameContent(Tab_CommonItem select_item)
    {
        string info = select_item.Name;

        //钻石精炼（道具展示）
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.EFO_ItemShowDiamondCuiLian))
        {
            if (m_SelectItem.IsDiamond() && DataInstance<Tab_DiamondBase>.Instance.GetDataById(m_SelectItem.ItemId) != null)
            {
                int cuilianId = m_SelectItem.CuiLianLevel;
                if (cuilianId > 0)
                {
                    Tab_DiamondCuiLian dcBase = DataInstance<Tab_DiamondCuiLian>.Instance.GetDataById(cuilianId);
                    if (dcBase != null)
                    {
                        info += "============";
                    }
                }
            }
        }

        return select_item.Name;
    }

    string GetPopItemIconContent(Tab_CommonItem select_item)
    {
        return select_item.Icon;
    }

    int GetItemQuality(Tab_CommonItem select_item)
    {
        return select_item.Quality;
    }

    /// <summary>
    /// The colour is applied before the text. The bound and unbound colours are NGUI-style colour
    /// tags passed to UIManager.
    /// </summary>
    void SetBindType(UILabel label, CItem item)
    {
        if (item.BindFlag == true)
        {
            UIManager.SetLabelColor(label, "[03F10AFF]");
        }
        else
        {
            UIManager.SetLabelColor(label, "[BB1B1BFF]");    //未绑定颜色
        }
        UIManager.SetLabel(label, GetPopItemBindStaticContent(item));
    }

    string GetPopItemBindStaticContent(CItem item)
    {
        if (item.BindFlag == true)
        {
            return StrDictionary.GetClientDictionaryString(1662164);
        }
        return StrDictionary.GetClientDictionaryString(1662165);
    }

    /// <summary>
    /// The level requirement takes precedence over the advancement requirement, and each applies
    /// only when it is above 1. The label turns red when the player is below the requirement. For
    /// example, MinLevelRequire 30 with the player at level 25 shows the level text in red. When
    /// neither requirement applies, the default dictionary text is shown and the label colour is
    /// left as it was.
    /// </summary>
    void GetPopItemUserLimit(Tab_CommonItem select_item, UILabel vLabel)
    {
        string info = StrDictionary.GetClientDictionaryString(1662166);
        if (select_item.MinLevelRequire > 1)
        {
            info = Utils.GetLvlString(select_item.MinLevelRequire) + Utils.Ji;
            if (GameManager.gameManager.PlayerDataPool.AttrData.Level < select_item.MinLevelRequire)
            {
                vLabel.color = Color.red;
            }
            else
            {
                vLabel.color = Color.white;
            }
        }
        else
        {
            if (select_item.MinAdvRequire > 1)
            {
                Tab_AdvancedBase ab = DataInstance<Tab_AdvancedBase>.Instance.GetDataById(select_item.MinAdvRequire);
                if (ab != null)
                {
                    info = ab.Name;
                }
                if (GameManager.gameManager.PlayerDataPool.RealmData.AdvancedData.ID < select_item.MinAdvRequire)
                {
                    vLabel.color = Color.red;
                }
                else
                {
                    vLabel.color = Color.white;
                }
            }
        }
        vLabel.text = info;
    }

    string GetPopItemSummaryContent(Tab_CommonItem select_item)
    {
        // Subclasses 200 and 201 insert the held count, wrapped in colour tags, into the {0}
        // placeholder of Tips through string.Format. These tips must therefore contain a valid
        // format placeholder and no unescaped braces.
        if (select_item.SubClassID == 200
            || select_item.SubClassID == 201)
        {
            StringBuilder strB = MyStrBuilder.Get();
            strB.Append("[00c200]");
            strB.Append(Utils.GetBigValueString(m_SelectItem.ItemCount));
            strB.Append("[C4C4C4]");
            string itemCount = strB.ToString();
            MyStrBuilder.Recycle(strB);

            string info = itemCount;
            return string.Format(select_item.Tips, info).Replace("[43596b]", "[C4C4C4]");
        }

        // Use logic 29 appends the names of rune attributes that have the item's quality, are
        // unlocked at or below the player's current tower, and are not in the item list of the
        // highest treasure tier reached.
        if (select_item.UseLogicId == 29)
        {
            Tab_CommonItem runesCommonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
            if (runesCommonItem == null)
            {
                return "";
            }

            List<Tab_RunesTreasureBase> runesList = DataInstance<Tab_RunesTreasureBase>.Instance.ListData;
            if (runesList == null)
            {
                return "";
            }

            Tab_RunesTreasureBase TowerIdBase = null;
            // The walk stops at the first row whose TowerId is above the current tower. It
            // therefore relies on the list being in ascending TowerId order, and TowerIdBase ends
            // as the last row passed, or null if the first row is already too high.
            foreach (Tab_RunesTreasureBase cruneTab in runesList)
            {
                if (cruneTab != null)
                {
                    int curTowerId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_CurTowerId);
                    if (cruneTab.TowerId > curTowerId)
                        break;
                    TowerIdBase = cruneTab;
                }
            }

            List<Tab_RuneAttr> RuneAttrList = DataInstance<Tab_RuneAttr>.Instance.ListData;
            if (RuneAttrList == null)
            {
                return "";
            }

            List<int> runeAttrIdList = new List<int>();

            for (int itemindex = 0; itemindex < RuneAttrList.Count; ++itemindex)
            {
                Tab_RuneAttr cItem = RuneAttrList[itemindex];
                if (cItem != null)
                {
                    // The quality comparison reads the common item row for each rune id. An
                    // UnlockTowID of -1 excludes the rune even when the tower test passes.
                    if (DataInstance<Tab_CommonItem>.Instance.GetDataById(cItem.ID).Quality == runesCommonItem.Quality
                        && GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_CurTowerId) >= cItem.UnlockTowID
                        && cItem.UnlockTowID != -1)
                    {
                        runeAttrIdList.Add(cItem.ID);
                    }
                }
            }

            if (TowerIdBase != null)
            {
                var itemlist = TowerIdBase.ItemList;
                for (int i = 0; i < itemlist.Count; ++i)
                {
                    runeAttrIdList.Remove(itemlist[i]);
                }
            }

            string addInfo = "";
            for (int i = 0; i < runeAttrIdList.Count; ++i)
            {
                Tab_CommonItem cci = DataInstance<Tab_CommonItem>.Instance.GetDataById(runeAttrIdList[i]);
                if (cci != null)
                {
                    addInfo += cci.Name;
                    // Names are joined with the ideographic comma, and no separator follows the
                    // last index.
                    if (i != runeAttrIdList.Count - 1)
                        addInfo += "、";
                }
            }

            return select_item.Tips.Replace("[43596b]", "[C4C4C4]").Replace("#r", "\n").Replace("\\n", "\n")
                + addInfo;
        }

        // Every branch applies the same normalisation: the dim colour tag is swapped for a lighter
        // grey, and both the #r marker and a literal backslash-n become real newlines.
        string strInfo = select_item.Tips.Replace("[43596b]", "[C4C4C4]").Replace("#r", "\n").Replace("\\n", "\n");
        if (m_SelectItem.GetCommonItemTab.MenPaiRequire != -1)
        {
            Tab_ChangeJobBase cjBase = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.MenPaiRequire);
            if (cjBase != null)
            {
                strInfo += "\n";
                // Job ids are compared by their tens group. For example, with a required id of 32,
                // player 31 is in the same group and lower, so gets text 1662167. Player 35 gets
                // 1662168, and player 21 is in another group, so gets 1662167.
                if (GameManager.gameManager.PlayerDataPool.ChangeJobId / 10 == m_SelectItem.GetCommonItemTab.MenPaiRequire / 10)
                {
                    if (GameManager.gameManager.PlayerDataPool.ChangeJobId < m_SelectItem.GetCommonItemTab.MenPaiRequire)
                    {
                        strInfo += StrDictionary.GetClientDictionaryString(1662167) + cjBase.MenPaiName;
                    }
                    else
                    {
                        strInfo += StrDictionary.GetClientDictionaryString(1662168) + cjBase.MenPaiName;
                    }
                }
                else
                {
                    strInfo += StrDictionary.GetClientDictionaryString(1662167) + cjBase.MenPaiName;
                }
            }
        }

        //钻石精炼（道具展示）
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.EFO_ItemShowDiamondCuiLian))
        {
            if (m_SelectItem.IsDiamond())
            {
                Tab_DiamondBase dBase = DataInstance<Tab_DiamondBase>.Instance.GetDataById(m_SelectItem.ItemId);
                if (dBase != null)
                {
                    int cuilianId = m_SelectItem.CuiLianLevel;
                    if (cuilianId > 0)
                    {
                        Tab_DiamondCuiLian dcBase = DataInstance<Tab_DiamondCuiLian>.Instance.GetDataById(cuilianId);
                        if (dcBase != null)
                        {
                            string content = "===================================";
                            strInfo += content;
                        }
                    }
                }
            }
        }
        return strInfo;
    }

    /// <summary>
    /// Clears the selection highlight on the source item and drops the reference before closing the
    /// UI. The current frame number is stored in GameManager.TipFrameCount.
    /// </summary>
    public void ClosePopItemUI()
    {
        if (m_ItemCtrl != null)
        {
            m_ItemCtrl.SetSelect(false);
        }
        m_ItemCtrl = null;
        UIManager.CloseUI(UIInfo.PopItem);

        GameManager.TipFrameCount = Time.frameCount;
    }

    /// <summary>
    /// Lays the sections out top to bottom from a fixed 172-unit header. Each active section is
    /// placed at the running negative height and then adds its own height. The description area is
    /// capped at 250 units and scrolls once its content exceeds 241.
    /// </summary>
    public void UpdateSize(Vector3 pos, bool bShowGetPath, bool bIsRight)
    {
        int nWidth = m_BgIcon.width;
        int height = 172;

        if (m_ItemScrollView.bounds.size.y > 241)
        {
            m_CenterBox.center = Vector3.zero;
            m_CenterBox.size = new Vector3(m_ItemScrollView.bounds.size.x, 250, m_ItemScrollView.bounds.size.z);
            m_ItemScrollView.disableDragIfFits = false;
            height += 250;
        }
        else
        {
            // When the content fits, the collider is sized to the content and its centre is
            // shifted up by half of the unused space. For example, a content height of 200 leaves
            // 50 spare, so the centre y becomes 25 and the running height becomes 372.
            int slightlyHighest = 250 - (int)m_ItemScrollView.bounds.size.y;
            m_CenterBox.center = new Vector3(0, slightlyHighest / 2, 0);
            m_CenterBox.size = m_ItemScrollView.bounds.size;
            m_ItemScrollView.disableDragIfFits = true;
            height += (int)m_ItemScrollView.bounds.size.y;
        }

        // Both limit layouts move the daily block. The history layout reserves 100 units and the
        // daily-only layout reserves 60.
        if (itemT.UseLimitNumTotal > 0)
        {
            m_DailyLimitObj.transform.localPosition = new Vector3(0, -height, 0);
            height += 100;
        }
        else if (itemT.UseLimitNum > 0)
        {
            m_DailyLimitObj.transform.localPosition = new Vector3(0, -height, 0);
            height += 60;
        }

        if (bShowGetPath)
        {
            _PopGetPathObj.transform.localPosition = new Vector3(0, -height + 10, 0);
            // The no-path text needs 90 units and the path list needs 170.
            if (m_NoPathLabel.gameObject.activeSelf)
            {
                height += 90;
            }
            else
            {
                height += 170;
            }
        }
        if (m_IsShowButton)
        {
            _ButtonObj.transform.localPosition = new Vector3(0, -height + 10, 0);
            height += 90;
        }

        // The anchor is moved by half the background width toward the opening side, using integer
        // division on the width.
        if (bIsRight)
        {
            pos.x += nWidth / 2;
        }
        else
        {
            pos.x -= nWidth / 2;
        }

        m_BgIcon.height = height;

        UIRoot temp = UIRoot.list[0];
        if (temp == null)
        {
            LogModule.ErrorLog("UIRoot is null !");
        }
        // Keeps the bottom of the panel on screen using the first UIRoot's manual height. For
        // example, with a manual height of 720 the half height is 360. A 500-high panel at y -200
        // gives 160, which is below 500, so y becomes 140. Only right-opening panels are also
        // clamped against the right edge.
        float height2 = temp.manualHeight / 2;
        if (pos.y + height2 < m_BgIcon.height)
        {
            pos.y = m_BgIcon.height - height2;
        }

        if (bIsRight)
        {
            float width = temp.manualWidth / 2;

            if (pos.x + nWidth / 2 > width)
            {
                pos.x = width - nWidth / 2;
            }
        }
        this.transform.localPosition = pos;
    }

    /// <summary>
    /// The button is shown only when a source item control exists, that control is not an equipped
    /// slot, the item's GUID is not negative, and the item's ItemButtonID has a row in the button
    /// logic table. Otherwise m_IsShowButton stays false, and UpdateSize leaves no room for the
    /// button.
    /// </summary>
    public void ShowButton()
    {
        if (m_ItemCtrl == null)
            return;
        if (m_ItemCtrl.m_IsEquiped)
        {
            return;
        }
        if (m_SelectItem.ItemGuid < 0)
        {
            return;
        }
        if (DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.ItemButtonID) == null)
        {
            return;
        }
        m_IsShowButton = true;
        _ButtonObj.SetActive(true);
    }

    /// <summary>
    /// Only stores the side in the field. ScaleEffect, Init and UpdateSize each take their own side
    /// parameter instead of reading this field.
    /// </summary>
    public void UpdatePosition(bool nIsRight)
    {
        bIsRight = nIsRight;
    }
}
