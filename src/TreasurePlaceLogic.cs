/*
 * Drives a layered activity page. The left side shows one of four layer containers of gift boxes,
 * the right side lists mission rows, and a header shows total points, a title sprite and a
 * countdown to the server config's end time. State is read from mission data values, chiefly the
 * current layer (0 to 3) and the total points, so each refresh method reads them again instead of
 * caching them. Awake binds widgets, builds the mission list and refreshes everything, then
 * registers three events whose handlers repeat parts of that refresh; OnDestroy unregisters them.
 * TreasurePlaceMissionItem renders one mission row and routes its go button to the matching UI,
 * gated by a function-open bit.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;

#region TreasurePlaceLogic
public class TreasurePlaceLogic : ComponentBase
{
    private UISprite m_TitleIcon;
    private UIScrollView m_LeftScrollView;
    private GameObject m_Layer1;
    private GameObject m_Layer2;
    private GameObject m_Layer3;
    private GameObject m_Layer4;
    private UILabel m_TotalPoint;
    private UIScrollView m_RightScrollView;
    private UIGrid m_RightGrid;
    /// <summary>
    /// Cached grid transform whose children are the mission rows; UpdateTreasurePlaceMission and
    /// UpdateMission walk them by index.
    /// </summary>
    private UnityEngine.Transform m_RightGridTr;
    private GameObject m_MissionItemObj;
    private GameObject itemRoot01;
    private UILabel m_TimtLimit;
    private GameObject m_NextBtn;
    private GameObject m_NoOpenBtn;
    /// <summary>
    /// Seconds component last drawn by ExeFixedUpdate; -1 forces the first draw.
    /// </summary>
    private int nTime1 = -1;
    private ServerConfig m_ServerConfig { get { return GameManager.gameManager.ServerCfg; } }
    /// <summary>
    /// Title sprite names indexed by layer 0..3 in UpdateTitle.
    /// </summary>
    private readonly string[] m_TitleIcons =
    {
        "TreasurePalce_14",
        "TreasurePalce_15",
        "TreasurePalce_16",
        "TreasurePalce_17"
    };

    /// <summary>
    /// The attribute list order is fixed: sprite 0 is the title; objects 0..9 are left scroll view,
    /// four layer containers, right scroll view, grid, mission row template, next button and
    /// not-open button; labels 0 and 1 are total points and time limit.
    /// </summary>
    private void InitAttr()
    {
        AttributeList list = GetAttrList();
        m_TitleIcon = list.m_lstSprite[0];
        m_LeftScrollView = list.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_Layer1 = list.m_lstGameObj[1];
        m_Layer2 = list.m_lstGameObj[2];
        m_Layer3 = list.m_lstGameObj[3];
        m_Layer4 = list.m_lstGameObj[4];
        m_RightScrollView = list.m_lstGameObj[5].GetComponent<UIScrollView>();
        m_RightGrid = list.m_lstGameObj[6].GetComponent<UIGrid>();
        m_RightGridTr = m_RightGrid.transform;
        m_MissionItemObj = list.m_lstGameObj[7];
        m_NextBtn = list.m_lstGameObj[8];
        m_NoOpenBtn = list.m_lstGameObj[9];
        m_TotalPoint = list.m_lstLabel[0];
        m_TimtLimit = list.m_lstLabel[1];
    }

    public override void Awake()
    {
        // Must run first, because every refresh below reads the bound widgets; itemRoot01 must
        // also exist before UpdateMissionList.
        InitAttr();
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        UpdateMissionList();
        UpdateTotalPoint(); //上部活跃值刷新
        UpdateTitle();
        UpdateBtnState();
        UpdateLayer();
        UpdetGift();
        HandlerOnEnable();
        // Called directly so the left scroll view is also reset on the first open.
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void HandlerOnEnable()
    {
        // HandlerOnEnable is called only from Awake, and OnDestroy removes the same three
        // handlers.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTreasurePlaceNextLayer, UpdateTreasurePlaceNextLayer);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTreasurePlaceGift, UpdateTreasurePlaceGift);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTreasurePlaceMission, UpdateTreasurePlaceMission);
    }

    public override void OnEnable()
    {
        m_LeftScrollView.ResetPosition();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTreasurePlaceNextLayer, UpdateTreasurePlaceNextLayer);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTreasurePlaceGift, UpdateTreasurePlaceGift);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTreasurePlaceMission, UpdateTreasurePlaceMission);
    }

    //固定更新
    public override void Update()
    {
        if (m_LeftScrollView != null)
        {
            UIPanel panel = m_LeftScrollView.GetComponent<UIPanel>();
            // Clamps the left scroll view between x -475 and -1 and sets the panel clip offset to
            // the opposite value so the visible area follows. Example: a drag to x 0 is snapped
            // back to -1 with clip offset 1.
            if (m_LeftScrollView.transform.localPosition.x >= -1f)
            {
                panel.clipOffset = new Vector2(1.0f, 0.0f);
                m_LeftScrollView.transform.localPosition = new Vector3(-1f, 0.0f, 0.0f);
            }
            if (m_LeftScrollView.transform.localPosition.x <= -475f)
            {
                panel.clipOffset = new Vector2(475.0f, 0.0f);
                m_LeftScrollView.transform.localPosition = new Vector3(-475f, 0.0f, 0.0f);
            }
        }
        // Runs every frame; ExeFixedUpdate rewrites the label only when the seconds component
        // changes.
        ExeFixedUpdate();
    }
    void UpdateTreasurePlaceMission()
    {
        // Reorders rows already in the grid. Rows are bucketed by done state, then not-done data
        // is written into the first children and done data into the ones after them, so row
        // objects stay put but swap content. Example: rows A(done), B, C become B, C, A. Points
        // and gift boxes are refreshed as well.
        UpdateTotalPoint();
        var notDoneMissionDatas = new List<Tab_SYHCangBaoMission>();
        var doneMissionDatas = new List<Tab_SYHCangBaoMission>();
        for (int i = 0; i < m_RightGridTr.childCount; i++)
        {
            var itemCtrl = this.CheckAndAddComp<TreasurePlaceMissionItem>(m_RightGridTr.GetChild(i).gameObject);
            var data = itemCtrl.MissionData;
            if (CheckMissionDone(data))
            {
                doneMissionDatas.Add(data);
            }
            else
            {
                notDoneMissionDatas.Add(data);
            }
        }
        int nCount_1 = notDoneMissionDatas.Count;
        int nCount_2 = doneMissionDatas.Count;
        for (int i = 0; i < nCount_1; i++)
        {
            var itemCtrl = this.CheckAndAddComp<TreasurePlaceMissionItem>(m_RightGridTr.GetChild(i).gameObject);
            itemCtrl.InitItem(notDoneMissionDatas[i]);
        }

        for (int i = 0; i < nCount_2; i++)
        {
            var itemCtrl = this.CheckAndAddComp<TreasurePlaceMissionItem>(m_RightGridTr.GetChild(nCount_1 + i).gameObject);
            itemCtrl.InitItem(doneMissionDatas[i]);
        }
        UpdetGift();
    }

    public void ExeFixedUpdate()
    {
        DateTime nowTime = TimeCheckHelp.GetCurServerDateTime();
        DateTime endTime = m_ServerConfig.TreasurePlaceEndTime;
        TimeSpan ts1 = new TimeSpan(nowTime.Ticks);
        TimeSpan ts2 = new TimeSpan(endTime.Ticks);
        // Duration makes the span absolute, so after the end time the label counts up from it
        // instead of going negative.
        TimeSpan ts = ts2.Subtract(ts1).Duration();
        // Redraws only when the seconds component differs from the one last shown.
        if (nTime1 != ts.Seconds)
        {
            nTime1 = ts.Seconds;
            // Leading zero units are dropped: 1 h 0 min 5 s shows all three parts, 0 h 2 min 5 s
            // shows minutes and seconds, and 0 h 0 min 7 s shows seconds only.
            if (ts.Hours > 0)
            {
                m_TimtLimit.text = ts.Hours.ToString() + Utils.Hour + ts.Minutes.ToString() + Utils.Minute + ts.Seconds.ToString() + Utils.Second;
            }
            else if (ts.Minutes > 0)
            {
                m_TimtLimit.text = ts.Minutes.ToString() + Utils.Minute + ts.Seconds.ToString() + Utils.Second;
            }
            else
            {
                m_TimtLimit.text = ts.Seconds.ToString() + Utils.Second;
            }
        }
    }

    #region 控件刷新
    //上部活跃值刷新
    void UpdateTotalPoint()
    {
        // Read from mission data on each call, not cached.
        m_TotalPoint.text = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TreasurePlaceTotalPoint).ToString();
    }

    //中间礼盒刷新
    void UpdateTreasurePlaceGift()
    {
        // Layer values 0..3 pick a container; any other value leaves tempObj null and nothing is
        // refreshed.
        int layer = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TreasurePlaceLayer);
        GameObject tempObj = null;
        switch (layer)
        {
            case 0:
                {
                    tempObj = m_Layer1;
                }
                break;
            case 1:
                {
                    tempObj = m_Layer2;
                }
                break;
            case 2:
                {
                    tempObj = m_Layer3;
                }
                break;
            case 3:
                {
                    tempObj = m_Layer4;
                }
                break;
        }
        if (tempObj != null)
        {
            Transform t = tempObj.transform;
            for (int i = 0; i < t.childCount; i++)
            {
                // Boxes keep the award rows they are bound to; UpdateItem only redraws them,
                // unlike UpdetGift, which rebinds them.
                this.CheckAndAddComp<TreasurePlaceBoxItem>(t.GetChild(i).gameObject).UpdateItem();
            }
        }
    }

    //下部任务条刷新
    void UpdateMissionList()
    {
        // Hides the existing rows so NGUITools.GetChild can reuse them from under itemRoot01 while
        // the list is rebuilt.
        NGUITools.HideChildren(m_RightGrid, itemRoot01, 0);
        var tabMissionList = DataInstance<Tab_SYHCangBaoMission>.Instance.ListData;
        List<Tab_SYHCangBaoMission> notDoneMissionDatas = new List<Tab_SYHCangBaoMission>();
        List<Tab_SYHCangBaoMission> doneMissionDatas = new List<Tab_SYHCangBaoMission>();
        // Split by CheckMissionDone so unfinished missions come first and finished ones last, each
        // group keeping table order.
        for (int m = 0; m < tabMissionList.Count; m++)
        {
            var vData = tabMissionList[m];
            if (CheckMissionDone(vData))
            {
                doneMissionDatas.Add(vData);
            }
            else
            {
                notDoneMissionDatas.Add(vData);
            }
        }

        for (int i = 0; i < notDoneMissionDatas.Count; i++)
        {
            var obj = NGUITools.GetChild(m_RightGrid.gameObject, itemRoot01, m_MissionItemObj);
            var ctrl = ComponentFactory.Inst.GetComponent<TreasurePlaceMissionItem>(obj);
            ctrl.InitItem(notDoneMissionDatas[i]);
        }
        for (int i = 0; i < doneMissionDatas.Count; i++)
        {
            var obj = NGUITools.GetChild(m_RightGrid.gameObject, itemRoot01, m_MissionItemObj);
            var ctrl = ComponentFactory.Inst.GetComponent<TreasurePlaceMissionItem>(obj);
            ctrl.InitItem(doneMissionDatas[i]);
        }
        // Repositioned and scrolled back once all rows exist.
        m_RightGrid.Reposition();
        m_RightScrollView.ResetPosition();
    }

    void UpdateMission()
    {
        // Redraws each row from its stored data without changing row order, so progress goals
        // follow the current layer.
        for (int i = 0; i < m_RightGridTr.childCount; i++)
        {
            var itemCtrl = this.CheckAndAddComp<TreasurePlaceMissionItem>(m_RightGridTr.GetChild(i).gameObject);
            itemCtrl.UpdateItem();
        }
    }

    bool CheckMissionDone(Tab_SYHCangBaoMission vData)
    {    
        bool state = false;
        // Done means the mission counter reaches the fourth (last-layer) entry of CountLimitList,
        // whatever the current layer is. Both sides are scaled by Score, so with a positive Score
        // this is counter >= limit; with Score 0 both sides are 0 and the mission counts as done.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.MDId) * vData.Score >= vData.CountLimitList[3] *vData.Score)
        {
            state = true;
        }
        return state;
    }

    //奖励礼包刷新
    void UpdetGift()
    {
        // Same layer-to-container choice as UpdateTreasurePlaceGift; layer values outside 0..3
        // bind nothing.
        int layer = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TreasurePlaceLayer);
        GameObject tempObj = null;
        switch (layer)
        {
            case 0:
                {
                    tempObj = m_Layer1;
                }
                break;
            case 1:
                {
                    tempObj = m_Layer2;
                }
                break;
            case 2:
                {
                    tempObj = m_Layer3;
                }
                break;
            case 3:
                {
                     tempObj = m_Layer4;
                }
                break;
        }
        if (tempObj != null)
        {
            Transform t = tempObj.transform;
            List<Tab_SYHCangBaoHuiAward> tabIEList = ActivityUtils.GetCutLayerGift();
            // Award rows are bound to box objects by position only when the counts match;
            // otherwise the boxes keep their earlier bindings.
            if (tabIEList.Count == t.childCount)
            {
                for (int i = 0; i < tabIEList.Count; i++)
                {
                    this.CheckAndAddComp<TreasurePlaceBoxItem>(t.GetChild(i).gameObject).InitItem(tabIEList[i]);
                }
            }
        }
    }

    void UpdateLayer()
    {
        int layer = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TreasurePlaceLayer);
        // All four containers are hidden first, so one is shown for layers 0..3 and none for any
        // other value.
        m_Layer1.SetActive(false);
        m_Layer2.SetActive(false);
        m_Layer3.SetActive(false);
        m_Layer4.SetActive(false);
        switch (layer)
        {
            case 0:
                {
                    m_Layer1.SetActive(true);
                }
                break;
            case 1:
                {
                    m_Layer2.SetActive(true);
                }
                break;
            case 2:
                {
                    m_Layer3.SetActive(true);
                }
                break;
            case 3:
                {
                    m_Layer4.SetActive(true);
                }
                break;
        }
    }

    void UpdateTreasurePlaceNextLayer()
    {
        // Handler for the next-layer event: redraws title, buttons, visible layer, its gifts,
        // mission rows and points, then springs the left scroll view toward x 2.9 at strength 20.
        UpdateTitle();
        UpdateBtnState();
        UpdateLayer();
        UpdetGift();
        UpdateMission();
        UpdateTotalPoint();
        SpringPanel.Begin(m_LeftScrollView.gameObject, new Vector3(2.9f, 0.0f, 0.0f), 20f);
    }

    public void UpdateTitle()
    {
        int layer = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TreasurePlaceLayer);
        // The layer is used directly as the index into the four-entry title array.
        m_TitleIcon.spriteName = m_TitleIcons[layer];
    }
    #endregion

    #region 状态判断
    public bool GetTreasureRecord(int Index)
    {
        // Reads the claim bit flags of the current layer; bit Index marks one claimed slot.
        int nLayer = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TreasurePlaceLayer);
        int nFlag = 0;
        EMissionDataId EMissionID = GetLayerState(nLayer);
        int Flag = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionID);
        // Example: Index 2 gives mask 4; flag 5 (binary 101) has that bit set, so the result is
        // true, while flag 3 (binary 011) gives false.
        nFlag = (1 << Index);
        if ((Flag & nFlag) == 0)
        {
            return false;
        }
        return true;
    }

    public EMissionDataId GetLayerState(int nLayer)
    {
        // EMD_Max is returned for layers outside 0..3.
        EMissionDataId EMissionName = EMissionDataId.EMD_Max;
        switch (nLayer)
        {
            case 0:
                EMissionName = EMissionDataId.EMD_TreasurePlaceGetState_Layer1;
                break;
            case 1:
                EMissionName = EMissionDataId.EMD_TreasurePlaceGetState_Layer2;
                break;
            case 2:
                EMissionName = EMissionDataId.EMD_TreasurePlaceGetState_Layer3;
                break;
            case 3:
                EMissionName = EMissionDataId.EMD_TreasurePlaceGetState_Layer4;
                break;
            default:
                break;
        }
        return EMissionName;
    }

    void UpdateBtnState()
    {
        int layer = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TreasurePlaceLayer);
        if (layer == 3)
        {
            //已是最后一层，什么都不显示
            m_NextBtn.SetActive(false);
            m_NoOpenBtn.SetActive(false);
        }
        else
        {
            List<Tab_SYHCangBaoHuiAward> tabIEList = ActivityUtils.GetCutLayerGift();
            // The next button shows once total points reach the TargetPoint of the last award in
            // the current layer's list; the last entry is read, so the list must hold at least one
            // award.
            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TreasurePlaceTotalPoint) >= tabIEList[tabIEList.Count - 1].TargetPoint)
            {
                m_NextBtn.SetActive(true);
                m_NoOpenBtn.SetActive(false);
            }
            else
            {
                m_NextBtn.SetActive(false);
                m_NoOpenBtn.SetActive(true);
            }
        }
    }
    #endregion

    #region 按钮响应
    /// <summary>
    /// 揭开按钮
    /// </summary>
    public void NextBtnOnClick()
    {
        int layer = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TreasurePlaceLayer);
        // Already on the last layer: the click does nothing.
        if (layer == 3)
        {
            return;
        }
        bool isCanNext = true;
        List<Tab_SYHCangBaoHuiAward> tabIEList = ActivityUtils.GetCutLayerGift();
        List<bool> lRecord = new List<bool>();
        // An award counts as taken when either of its two bits, GetIndex or GetIndex + 1, is set;
        // e.g. GetIndex 4 checks masks 16 and 32.
        for (int i = 0; i < tabIEList.Count; i++)
        {
            Tab_SYHCangBaoHuiAward data = tabIEList[i];
            bool isTakeLeft = GetTreasureRecord(data.GetIndex);
            bool isTakeRight = GetTreasureRecord(data.GetIndex + 1);
            lRecord.Add(isTakeLeft | isTakeRight);
        }
        // Any award with neither bit set blocks the request, and tip 1662059 is shown instead.
        for (int i = 0; i < lRecord.Count; i++)
        {
            if (!lRecord[i])
            {
                isCanNext = false;
            }
        }
        if (isCanNext)
        {
            //请求下一层 
            CG_TreasurePlace_Ask pkg = new CG_TreasurePlace_Ask();
            // Only the request is sent; nothing on the page is changed here.
            pkg.OptType = 1;
            NetworkSystem.Instance.SendMessage(pkg);
        }
        else
        {
            MessageTipManager.ShowTips(1662059);
        }
    }

    /// <summary>
    /// 帮助按钮
    /// </summary>
    public void HelpBtnOnClick()
    {
        // Help text and title come from client dictionary strings and open in a left-aligned tip
        // box.
        string strDesc = StrDictionary.GetClientDictionaryString(160000);
        string strTitle = StrDictionary.GetClientDictionaryString(1662060);
        HelpTipsUI.OpenWaitBox(strDesc, strTitle, NGUIText.Alignment.Left);
    }
    #endregion
}
#endregion

#region TreasurePlaceMissionItem
/// <summary>
/// Renders one mission row (icon, name, progress, two descriptions, and either a go button or a
/// done mark) and routes the go button to an activity or a UI.
/// </summary>
public class TreasurePlaceMissionItem : ComponentBase
{
    private UIItemCtrl m_MissionCtrl;
    private UILabel m_MissionName;
    private UILabel m_MissionLimit;
    private UILabel m_MissionDesc;
    private UIButton m_GoBtn;
    private GameObject m_DoneBtn;
    /// <summary>
    /// Table row bound by InitItem; while it is null, UpdateItem and GoBtnOnClick do nothing.
    /// </summary>
    private Tab_SYHCangBaoMission m_Data;
    private UILabel m_MissionDesc2;
    private AttributeList list;
    private ServerConfig m_ServerConfig { get { return GameManager.gameManager.ServerCfg; } }
    public Tab_SYHCangBaoMission MissionData
    {
        get
        {
            return m_Data;
        }
    }

    private void InitAttr()
    {
        // list doubles as the bound-once flag, so Awake and InitItem can both call this and the
        // click delegate is added once.
        if(list != null){
            return;
        }
        list= GetAttrList();
        m_MissionCtrl = this.CheckAndAddComp<UIItemCtrl>(list.m_lstGameObj[0]);
        m_DoneBtn = list.m_lstGameObj[1];
        m_MissionName = list.m_lstLabel[0];
        m_MissionLimit = list.m_lstLabel[1];
        m_MissionDesc = list.m_lstLabel[2];
        m_MissionDesc2 = list.m_lstLabel[3];
        m_GoBtn = list.m_lstUIButton[0];
        m_GoBtn.onClick.Add(new EventDelegate(GoBtnOnClick));
    }
    // Use this for initialization
    public override void Awake()
    {
        InitAttr();
    }

    public void GoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_Data != null)
        {
            // Rows with a positive ActivityId open UI 142 and then fire an activity jump; rows
            // without one are routed by their ID below.
            if (m_Data.ActivityId > 0)
            {
                if (CheckFunctionOpen() == false)
                {
                    return;
                }
                var tabActivity = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_Data.ActivityId);
                if (tabActivity != null)
                {
                    // The jump is fired in the show callback; activities in the FuLiDaTing set
                    // jump to 56 instead of their own id.
                    UIManager.ShowUI(142, (bSync, parameter) =>
                    {
                        if (GameManager.gameManager.PlayerDataPool.FuLiDaTing.IsFuLiDaTingActivity(m_Data.ActivityId))
                        {
                            //跳福利大厅-每日任务
                            CEventManager.Instance.FireEvent(EEventType.Event_ActivityJump, 56);
                        }
                        else
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_ActivityJump, m_Data.ActivityId);
                        }
                    });
                }
            }
            else
            {
                // IDs 2 and 4 open the row's UIID; 3 needs EMD_CurTowerId of at least 101; 5 and 9
                // open the row's UIID with type 2 or 4; 7 opens UI 49. Any other ID does nothing.
                switch (m_Data.ID)
                {
                    case 2:
                        {
                            OpenUIOnClick();
                        }
                        break;
                    case 3:
                        {
                            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_CurTowerId) >= 101)
                            {
                                UIManager.ShowUI(250, (isSync, param) =>
                                {
                                    UIManager.AddCacheUIInfo(4);
                                });
                            }
                            else
                            {
                                MessageTipManager.ShowTips(1662062);
                            }
                        }
                        break;
                    case 4:
                        {
                            OpenUIOnClick();
                        }
                        break;
                    case 5:
                        WorldBossBtnClick(2);
                        break;
                    case 7: //当日充值有礼
                        {
                            if (CheckFunctionOpen() == false)
                            {
                                return;
                            }
                            UIManager.AddCacheUIInfoToUI(49, -1);//缓存
                            UIManager.ShowUI(49);
                        }
                        break;
                    case 9:
                        WorldBossBtnClick(4);
                        break;
                }
            }
        }
    }

    void WorldBossBtnClick(int Type)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        // The type is passed to the show call together with WorldBossUILogic.OnItemBtnClick.
        UIManager.ShowUI(m_Data.UIID, WorldBossUILogic.OnItemBtnClick, Type);
    }

    void OpenUIOnClick()
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        UIManager.ShowUI(m_Data.UIID);
    }
       
    public void InitItem(Tab_SYHCangBaoMission vData)
    {
        // Binds widgets if Awake has not done so yet.
        InitAttr();
        m_Data = vData;
        int layer = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TreasurePlaceLayer);
        var item = new Games.Item.CItem();
        item.ItemId = vData.ShowItemId;
        m_MissionCtrl.ChangeItem(item);
        m_MissionName.text = m_Data.ActivityName;

        int curNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_Data.MDId);
        // The goal is the current layer's entry of CountLimitList; e.g. counter 3 with goal 5
        // shows 3/5.
        int GoalNum = m_Data.CountLimitList[layer];
        var sb = MyStrBuilder.Get();
        sb.Append(curNum);
        sb.Append("/");
        sb.Append(GoalNum);
        var showNum = sb.ToString();
        // The builder taken from MyStrBuilder.Get is handed back with Recycle once the string is
        // built.
        MyStrBuilder.Recycle(sb);
        m_MissionLimit.text = showNum;
        var missionDesc = StrDictionary.GetClientDictionaryString(m_Data.DicId,m_Data.Score);
        m_MissionDesc.text = missionDesc;
        m_MissionDesc2.text = m_Data.Score.ToString() + StrDictionary.GetClientDictionaryString(1662061);
        // The done mark replaces the go button only on the last layer (3), using the same test as
        // CheckMissionDone; on earlier layers the go button is always shown.
        if (layer == 3)
        {
            if (curNum * m_Data.Score >= (m_Data.CountLimitList[3] *m_Data.Score))
            {
                m_GoBtn.gameObject.SetActive(false);
                m_DoneBtn.SetActive(true);
            }
            else
            {
                m_GoBtn.gameObject.SetActive(true);
                m_DoneBtn.SetActive(false);
            }
        }
        else
        {
            m_GoBtn.gameObject.SetActive(true);
            m_DoneBtn.SetActive(false);
        }
    }

    //保证存在数据的时候才能刷
    public void UpdateItem()
    {
        if (m_Data != null)
        {
            InitItem(m_Data);
        }
    }

    bool CheckFunctionOpen()
    {
        // -1 means the row has no function gate.
        if(m_Data.FuntionOpenID != -1)
        {
            // Checks this row's bit in the player's function-open flags. When the bit is clear,
            // the function's locked tip is shown if its table row exists, and false stops the
            // caller.
            var bOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, m_Data.FuntionOpenID);
            if (!bOpen)
            {
                var functionData = DataInstance<Tab_FunctionBase>.Instance.GetDataById(m_Data.FuntionOpenID);
                if (functionData != null)
                {
                    MessageTipManager.ShowTips(functionData.LockedTipsID);
                }
            }
            return bOpen;
        }
        return true;
    }
}
#endregion
