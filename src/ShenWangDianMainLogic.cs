/*
 * Runs a three-level model viewer screen: a main board of objects, a selected group (second level)
 * and a single item inside it (third level), each with its own camera placement and UI panels.
 * Clicks on models, bottom icons or the left list arrive as events registered in OnEnable. A click
 * on a new id only pans the camera and records the id; a second click on the same id descends a
 * level, and for icon clicks the camera-move-end event descends on its own after half a second.
 * m_ShowModelType, m_CurrentSelectSubId and m_CurrentSelectSubOneId are the shared state that
 * every handler reads and the back and main buttons reset. The overview and detail sub-panels load
 * on first need and are then reused.
 */
using System.Collections;
using System.Collections.Generic;
using Games.GlobeDefine;
using UnityEngine;

public class ShenWangDianMainLogic : ComponentBase
{
    #region 数据

    /// <summary>
    /// -1 means no group is selected; set from clicks, outer parameters, and reset by the back and
    /// main buttons.
    /// </summary>
    private int m_CurrentSelectSubId; //当前选择二级标签
    /// <summary>
    /// -1 means no item is selected; compared against incoming ids to decide between panning and
    /// descending.
    /// </summary>
    private int m_CurrentSelectSubOneId; //当前选择三级标签
    /// <summary>
    /// Decides which of close/back is visible, whether the detail panel is open, and what a left
    /// list click does.
    /// </summary>
    private ShenWangDianCameraShowItemType m_ShowModelType; //用于标记当前物体种类（主体物体/二级物体/三级物体）
    private ShenWangDianManager m_ShenWangDianManager;
    private int m_ShenWangOverviewID;
    private int m_ShenWangDetailID;
    private ShenWangOverviewLogic m_ShenWangOverviewLogic; //上部（神网殿总览面板）
    private GameObject m_ShenWangOverviewLogicObj;
    private ShenWangDetailLogic m_ShenWangDetailLogic; //左侧（神网殿详细面板）
    private GameObject m_ShenWangDetailLogicObj;
    /// <summary>
    /// One-shot tab override: each detail UpdateView consumes it and resets it to Attr, so Attr
    /// also serves as "no override".
    /// </summary>
    private GameDefine_Globe.ShenWangDianDetailTag m_DetailDefaultTab; //其他界面显示该界面需要打开指定默认标签
    /// <summary>
    /// Read once by OnLoadSceneCallback and then cleared, so a later scene load without parameters
    /// goes back to the main board.
    /// </summary>
    private List<int> m_Params; //其他界面跳转到该界面接收的参数
    /// <summary>
    /// Board models are requested from the manager only on the first visit; later returns to the
    /// main level reuse them.
    /// </summary>
    private bool m_IsLoadedChessboard; //是否已经生成主体棋盘上的组合
    /// <summary>
    /// When true, back from the group level re-centres the camera on the group instead of leaving
    /// it.
    /// </summary>
    private bool m_isShowModeling;
    /// <summary>
    /// True only after a bottom-icon click on a different group; OnCameraMoveEnd then opens that
    /// group automatically.
    /// </summary>
    private bool m_isClickMainBtnMoving; //是否是点击了二级神网按钮后移动的
    /// <summary>
    /// Same as above for item icons; OnCameraMoveEnd then opens the item's detail level.
    /// </summary>
    private bool m_isClickSubBtnMoving; //是否是点击了三级神网按钮后移动的

    #endregion

    #region 成员

    #region 控件

    /// <summary>
    /// Taken from m_Obj_Mask in InitData and started by the interlude event.
    /// </summary>
    private TweenAlpha m_MaskAlpha; // 过场遮罩的过场动画

    #endregion

    #region 变量

    // 神网殿-容器对象
    private GameObject m_Panel_Container;

    private GameObject m_Panel_Mask;
    private GameObject m_Obj_Mask;

    #endregion

    #region 按钮对象

    // 关闭按钮对象
    private UIButton m_Btn_Close;

    // 返回按钮对象
    private UIButton m_Btn_Back;

    // 返回主体按钮对象
    private UIButton m_Btn_Main;

    /// <summary>
    /// Order matters: InitAttributes fills the controls that InitData and BindEvents use, and
    /// OnEnable registers the event handlers.
    /// </summary>
    public override void Awake()
    {
        InitAttributes();
        InitData();
        BindEvents();

        OnEnable();
        Start();
    }

    private void InitData()
    {
        // Panel ids handed to UIManager.LoadUISubPanel when the overview and detail sub-panels are
        // first needed.
        m_ShenWangOverviewID = 13001;
        m_ShenWangDetailID = 13002;
        m_CurrentSelectSubId = -1;
        m_CurrentSelectSubOneId = -1;
        m_ShenWangDianManager = GameManager.Instance.ShenWangDianManager;
        m_ShowModelType = ShenWangDianCameraShowItemType.MainObject;
        m_DetailDefaultTab = GameDefine_Globe.ShenWangDianDetailTag.Attr;
        m_IsLoadedChessboard = false;
        // Needs InitAttributes to have run, otherwise m_Obj_Mask is not yet assigned.
        m_MaskAlpha = m_Obj_Mask.GetComponent<TweenAlpha>();
        m_MaskAlpha.gameObject.SetActive(false);

        //展示特效
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_huanjing_01", m_Btn_Main.gameObject, 0, "fenwei");
    }

    private void Start()
    {
    }

    // 再次打开界面(默认请求左侧列表数据第一个)
    private void UpdateViewByOuter()
    {
        m_ShenWangDianManager.LoadModelScene(OnLoadSceneCallback);
    }

    // 再次打开界面(请求左侧列表相关数据)
    private void UpdateViewByOuter(List<int> paramList)
    {
        // Expected layout: [0] group id, [1] item id, [2] detail tab as an int. For example {5,
        // 12, 2} selects group 5, item 12 and the tab whose enum value is 2; shorter lists leave
        // the missing values as they were.
        m_Params = paramList;
        m_ShenWangDianManager.LoadModelScene(OnLoadSceneCallback);
    }

    /// <summary>
    /// Runs once the model scene is loaded; without parameters it shows the main board, with them
    /// it jumps straight into the requested group.
    /// </summary>
    private void OnLoadSceneCallback()
    {
        if (m_Params == null || m_Params.Count == 0)
        {
            InitShenWangDianModel();
            return;
        }

        if (m_Params.Count > 0)
        {
            m_CurrentSelectSubId = m_Params[0];
        }

        if (m_Params.Count > 1)
        {
            m_CurrentSelectSubOneId = m_Params[1];
        }

        if (m_Params.Count > 2)
        {
            m_DetailDefaultTab = (GameDefine_Globe.ShenWangDianDetailTag)m_Params[2];
        }

        // Loads the group's part of the board, then SetGroupObjectByOuter continues into the item.
        m_ShenWangDianManager.LoadPart_Chessboard(m_CurrentSelectSubId, SetGroupObjectByOuter);
        m_Params = null;
    }

    // 初始化神网殿场景
    private void InitShenWangDianModel()
    {
        //生成一次棋盘以上的物体
        if (!m_IsLoadedChessboard)
        {
            //物体对象初始化生成显示
            m_ShenWangDianManager.LoadChessboardModel(SetChessboardObject);
        }
        else
        {
            // Board already exists, so only the camera, visibility and UI are reset.
            SetChessboardObject();
        }
    }

    // 主体物体设置
    private void SetChessboardObject()
    {
        m_IsLoadedChessboard = true;
        m_ShowModelType = ShenWangDianCameraShowItemType.MainObject;
        m_ShenWangDianManager.ChangeModelShow(true);
        m_ShenWangDianManager.SetCameraMainDefaultPos();
        m_ShenWangDianManager.ChangeState(ShenWangDianCamera.SWDCameraState.ModeAction);
        ChangeOverviewUI();
    }

    // 二级物体设置
    private void SetGroupObject()
    {
        m_ShowModelType = ShenWangDianCameraShowItemType.SubObject;
        m_ShenWangDianManager.ChangeModelShow(false);
        m_ShenWangDianManager.SetShowGroupModel(m_CurrentSelectSubId);
        m_ShenWangDianManager.SetCameraSubDefaultPos(m_CurrentSelectSubId, 1);
        m_ShenWangDianManager.ChangeState(ShenWangDianCamera.SWDCameraState.ModeAction);
        ChangeOverviewUI();
    }

    // 二级物体设置(打开界面指定)
    private void SetGroupObjectByOuter()
    {
        m_ShowModelType = ShenWangDianCameraShowItemType.SubObject;
        m_ShenWangDianManager.ChangeModelShow(false);
        m_ShenWangDianManager.SetShowGroupModel(m_CurrentSelectSubId);
        m_ShenWangDianManager.SetCameraSubDefaultPos(m_CurrentSelectSubId, 1);
        m_ShenWangDianManager.ChangeState(ShenWangDianCamera.SWDCameraState.ModeAction);
        ChangeCloseBtn();
        // The id passed equals m_CurrentSelectSubOneId, so OnSubObjectClick skips its pan branch
        // and opens the item level with the detail panel at once.
        OnSubObjectClick(m_CurrentSelectSubOneId);
    }

    // 点击主体物体主体模型或者小图标触发事件
    private void OnMainObjectClick(int id, bool isClickModel = true)
    {
        // isClickModel false means a bottom icon. Example: icon click on 3 while 1 is selected
        // gives true, and the group opens when the camera stops; a model click on 3 gives false,
        // so the user must click again.
        m_isClickMainBtnMoving = !isClickModel && m_CurrentSelectSubId != id;
        //点击对象和当前对象不一致则切换要点击的主对象
        if (m_CurrentSelectSubId != id)
        {
            var nextstate = ShenWangDianCamera.SWDCameraState.Translating;
            m_ShenWangDianManager.ChangeMainTarget(id, (int)nextstate);
            m_ShenWangDianManager.ChangeState(nextstate);
            m_CurrentSelectSubId = id;
            m_ShenWangOverviewLogic?.UpdateBottomItemSelectState(id);
            return;
        }

        //直接打开
        m_ShenWangDianManager.LoadPart_Chessboard(id, SetGroupObject);
    }

    // 点击子物体模型或者小图标触发事件
    private void OnSubObjectClick(int id, bool isClickModel = true)
    {
        m_isClickSubBtnMoving = !isClickModel && m_CurrentSelectSubOneId != id;
        if (m_CurrentSelectSubOneId != id)
        {
            var nextstate = ShenWangDianCamera.SWDCameraState.Translating;
            m_ShenWangDianManager.ChangeTargetToFront(id, (int)nextstate);
            m_ShenWangDianManager.ChangeState(nextstate);
            m_CurrentSelectSubOneId = id;
            m_ShenWangOverviewLogic?.UpdateBottomItemSelectState(id);
            return;
        }

        // Descends to the item: camera to the item's default, show that item, and open the detail
        // panel with the default tab.
        m_ShowModelType = ShenWangDianCameraShowItemType.OneObject;
        m_ShenWangDianManager.SetCameraSubDefaultPos(id);
        m_ShenWangDianManager.SetShowSubOneModel(m_CurrentSelectSubOneId, false);
        m_ShenWangDianManager.ChangeState(ShenWangDianCamera.SWDCameraState.Translating);
        ChangeOverviewAndDetailPanel();
    }

    // 点击左侧列表Item触发
    private void OnLeftSecItemClick(int vId)
    {
        //点击对象和当前对象不一致则切换要点击的二级对象
        if (m_ShowModelType == ShenWangDianCameraShowItemType.MainObject)
        {
            // Cancels any pending icon-driven descent so the coroutine does not load the group a
            // second time.
            m_isClickMainBtnMoving = false;
            m_CurrentSelectSubId = vId;
            m_ShenWangDianManager.LoadPart_Chessboard(vId, SetGroupObject);
            return;
        }

        if (m_ShowModelType != ShenWangDianCameraShowItemType.SubObject) return;
        m_isClickSubBtnMoving = false;
        m_ShowModelType = ShenWangDianCameraShowItemType.OneObject;
        m_CurrentSelectSubOneId = vId;
        m_ShenWangDianManager.SetCameraSubDefaultPos(vId);
        m_ShenWangDianManager.SetShowSubOneModel(vId, false);
        m_ShenWangDianManager.ChangeState(ShenWangDianCamera.SWDCameraState.Translating);
        ChangeOverviewAndDetailPanel(GameDefine_Globe.ShenWangDianDetailTag.Equip);
    }

    #endregion

    #region 界面监听事件

    /// <summary>
    /// Clearing onFinished before adding the hide callback keeps repeated plays from stacking
    /// callbacks; ResetToBeginning restarts the fade even mid-play.
    /// </summary>
    private void UpdateInterludeTween()
    {
        m_MaskAlpha.gameObject.SetActive(true);
        m_MaskAlpha.onFinished.Clear();
        m_MaskAlpha.AddOnFinished(() => m_MaskAlpha.gameObject.SetActive(false));
        m_MaskAlpha.ResetToBeginning();
        m_MaskAlpha.PlayForward();
    }

    #endregion

    #region 界面

    /// <summary>
    /// Close is offered only at the main level; back is offered at the group and item levels.
    /// </summary>
    private void ChangeCloseBtn()
    {
        UIChecker.SetActive(m_Btn_Close.gameObject, m_ShowModelType == ShenWangDianCameraShowItemType.MainObject);
        UIChecker.SetActive(m_Btn_Back.gameObject, m_ShowModelType != ShenWangDianCameraShowItemType.MainObject);
    }

    private void InitOverviewLogic()
    {
        UIManager.LoadUISubPanel(m_ShenWangOverviewID, OnLoadOverviewPanelCallBack);
    }

    private void OnLoadOverviewPanelCallBack(GameObject resItem, object param1)
    {
        // Unity's overloaded null check is true once this screen is destroyed, so a panel that
        // finishes loading after closing is destroyed instead of attached.
        if (gameObject == null)
        {
            Object.Destroy(resItem);
            return;
        }

        ShenWangDianManager.ResetLoadUI(resItem, m_Panel_Container.transform);
        m_ShenWangOverviewLogicObj = resItem;
        m_ShenWangOverviewLogic = this.CheckAndAddComp<ShenWangOverviewLogic>(resItem);
        // Uses the level and group current when the load finishes, not when it was requested.
        m_ShenWangOverviewLogic.UpdateView(m_ShowModelType, m_CurrentSelectSubId);
    }

    // 更新总览界面
    private void ChangeOverviewUI()
    {
        ChangeCloseBtn();
        // The first call only starts an asynchronous load; the callback does the UpdateView then.
        if (m_ShenWangOverviewLogicObj == null)
        {
            InitOverviewLogic();
        }
        else
        {
            m_ShenWangOverviewLogic.UpdateView(m_ShowModelType, m_CurrentSelectSubId);
        }

        UIChecker.SetActive(m_ShenWangDetailLogicObj, false);
        UIChecker.SetActive(m_ShenWangOverviewLogicObj, true);
    }

    // 二级详情界面
    private void ChangeOverviewAndDetailPanel(
        GameDefine_Globe.ShenWangDianDetailTag vTag = GameDefine_Globe.ShenWangDianDetailTag.Attr)
    {
        // The detail panel is open only at the item level; at any other level the overview takes
        // its place.
        var isOpenDetail = m_ShowModelType == ShenWangDianCameraShowItemType.OneObject;
        //当前是三级详情
        UIChecker.SetActive(m_ShenWangOverviewLogicObj, !isOpenDetail);
        if (m_ShenWangDetailLogicObj != null)
        {
            UIChecker.SetActive(m_ShenWangDetailLogicObj, isOpenDetail);
            //是打开界面
            if (isOpenDetail)
            {
                //指定了打开面板
                if (vTag != GameDefine_Globe.ShenWangDianDetailTag.Attr)
                {
                    // A non-Attr tag, such as Equip from the left list, overrides the stored
                    // default for this one update.
                    m_DetailDefaultTab = vTag;
                }

                m_ShenWangDetailLogic.UpdateView(m_CurrentSelectSubId, m_CurrentSelectSubOneId, m_DetailDefaultTab);
                m_DetailDefaultTab = GameDefine_Globe.ShenWangDianDetailTag.Attr;
            }
            else
            {
                m_ShenWangDetailLogic.CloseAllPanel();
            }

            return;
        }

        // Leaving the item level before the detail panel ever loaded needs no further work.
        if (!isOpenDetail) return;
        // The tag travels as the load parameter and is applied in OnLoadDetailPanelCallBack.
        InitDetailUI(vTag);
    }

    // 加载神网详细面板
    private void InitDetailUI(GameDefine_Globe.ShenWangDianDetailTag vTag)
    {
        UIManager.LoadUISubPanel(m_ShenWangDetailID, OnLoadDetailPanelCallBack, vTag);
    }

    // 加载神网详细面板回调
    private void OnLoadDetailPanelCallBack(GameObject resItem, object param1)
    {
        if (gameObject == null)
        {
            Object.Destroy(resItem);
            return;
        }

        // param1 is the tag boxed by InitDetailUI; null falls back to Attr.
        var tag = param1 == null
            ? GameDefine_Globe.ShenWangDianDetailTag.Attr
            : (GameDefine_Globe.ShenWangDianDetailTag)param1;
        if (tag != GameDefine_Globe.ShenWangDianDetailTag.Attr)
        {
            m_DetailDefaultTab = tag;
        }

        ShenWangDianManager.ResetLoadUI(resItem, m_Panel_Container.transform);
        m_ShenWangDetailLogicObj = resItem;
        m_ShenWangDetailLogic = this.CheckAndAddComp<ShenWangDetailLogic>(resItem);
        m_ShenWangDetailLogic.UpdateView(m_CurrentSelectSubId, m_CurrentSelectSubOneId, m_DetailDefaultTab);
        m_DetailDefaultTab = GameDefine_Globe.ShenWangDianDetailTag.Attr;
    }

    #endregion

    /// <summary>
    /// Resets the manager's m_lastLoadId to -1 and destroys the model scene, then drops control
    /// references and unregisters every event through OnDisable.
    /// </summary>
    public override void OnDestroy()
    {
        m_ShenWangDianManager.m_lastLoadId = -1;
        m_ShenWangDianManager.DestroyScene();

        PartMemberDispose();

        OnDisable();
    }

    /// <summary>
    /// 注册事件
    /// </summary>
    public override void OnEnable()
    {
        //注册事件
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_ShenWangDianMainObjClick, OnMainObjectClick);
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_ShenWangDianSubObjClick, OnSubObjectClick);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShenWangSecondItemSelectRes, OnLeftSecItemClick);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShenWangInterludeTween, UpdateInterludeTween);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenShenWangUIByOuter, UpdateViewByOuter);
        CEventManager.Instance.RegisterEvent<List<int>>(EEventType.Event_ShowShenWangUIByOuter, UpdateViewByOuter);

        GfxEventManager.RegisterEvent(GfxEventType.GfxEvent_CameraMoveEnd, OnCameraMoveEnd);
    }

    /// <summary>
    /// 注销事件
    /// </summary>
    public override void OnDisable()
    {
        //注销事件
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_ShenWangDianMainObjClick,
            OnMainObjectClick);
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_ShenWangDianSubObjClick, OnSubObjectClick);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShenWangSecondItemSelectRes, OnLeftSecItemClick);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShenWangInterludeTween, UpdateInterludeTween);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenShenWangUIByOuter, UpdateViewByOuter);
        CEventManager.Instance.UnRegisterEvent<List<int>>(EEventType.Event_ShowShenWangUIByOuter, UpdateViewByOuter);

        GfxEventManager.UnRegisterEvent(GfxEventType.GfxEvent_CameraMoveEnd, OnCameraMoveEnd);
    }

    // 相机移动结束
    private void OnCameraMoveEnd()
    {
        if (m_isClickMainBtnMoving)
        {
            AddAndProcessCoroutine(EndCameraMoveCor(0));
        }

        if (m_isClickSubBtnMoving)
        {
            AddAndProcessCoroutine(EndCameraMoveCor(1));
        }
    }

    // 平移结束后的协程
    private IEnumerator EndCameraMoveCor(int index)
    {
        yield return new WaitForSeconds(0.5f);
        if (index == 0)
        {
            if (m_isClickMainBtnMoving)
            {
                m_isClickMainBtnMoving = false;
                m_ShenWangDianManager.LoadPart_Chessboard(m_CurrentSelectSubId, SetGroupObject);
            }
            
        }else if (index == 1)
        {
            if (m_isClickSubBtnMoving)
            {
                m_isClickSubBtnMoving = false;
                m_ShowModelType = ShenWangDianCameraShowItemType.OneObject;
                m_ShenWangDianManager.SetCameraSubDefaultPos(m_CurrentSelectSubOneId);
                m_ShenWangDianManager.SetShowSubOneModel(m_CurrentSelectSubOneId, false);
                m_ShenWangDianManager.ChangeState(ShenWangDianCamera.SWDCameraState.Translating);
                ChangeOverviewAndDetailPanel();
            }
        }
    }

    #region 按钮事件

    //关闭按钮
    private void Btn_Close_OnClick()
    {
        UIManager.CloseUI(627);
    }

    //返回按钮
    private void Btn_Back_OnClick()
    {
        //三级物体/按钮 返回 二级物体
        if (m_ShowModelType == ShenWangDianCameraShowItemType.OneObject)
        {
            // Restores the item's model display with the default second argument, unlike the false
            // passed when entering the item.
            m_ShenWangDianManager.SetShowSubOneModel(m_CurrentSelectSubOneId);
            m_CurrentSelectSubOneId = -1;
            SetGroupObject();
            // SetGroupObject has already set the group level, so this call hides the detail panel
            // and closes its sub-panels.
            ChangeOverviewAndDetailPanel();
            return;
        }

        //二级物体返回主体物体
        if (m_ShowModelType == ShenWangDianCameraShowItemType.SubObject)
        {
            if (m_isShowModeling)
            {
                m_isShowModeling = false;
                m_ShenWangDianManager.SetCameraSubDefaultPos(m_CurrentSelectSubId);
                m_ShenWangDianManager.ChangeState(ShenWangDianCamera.SWDCameraState.ModeAction);
                return;
            }

            m_CurrentSelectSubId = -1;
            InitShenWangDianModel();
        }
    }

    //展示主体按钮
    private void Btn_Main_OnClick()
    {
        if (m_CurrentSelectSubId >= 0)
        {
            m_ShenWangDianManager.SetShowSubOneModel(m_CurrentSelectSubOneId);
            m_CurrentSelectSubId = -1;
            m_CurrentSelectSubOneId = -1;
        }

        InitShenWangDianModel();
        if (m_ShenWangDetailLogic != null)
        {
            m_ShenWangDetailLogic.CloseAllPanel();
        }
    }

    #endregion

    #region 组件初始化

    /// <summary>
    /// 初始化所有生成对象
    /// </summary>
    private void InitAttributes()
    {
        AttributeList attributeList = transform.GetComponent<AttributeList>();

        m_Panel_Container = attributeList.m_lstGameObj[0];
        m_Panel_Mask = attributeList.m_lstGameObj[1];
        m_Obj_Mask = attributeList.m_lstGameObj[2];

        m_Btn_Close = attributeList.m_lstUIButton[0];
        m_Btn_Back = attributeList.m_lstUIButton[1];
        m_Btn_Main = attributeList.m_lstUIButton[2];
    }

    /// <summary>
    /// 添加事件监听
    /// </summary>
    private void BindEvents()
    {
        m_Btn_Close.onClick.Add(new EventDelegate(Btn_Close_OnClick));
        m_Btn_Back.onClick.Add(new EventDelegate(Btn_Back_OnClick));
        m_Btn_Main.onClick.Add(new EventDelegate(Btn_Main_OnClick));
    }

    /// <summary>
    /// 释放所有成员
    /// </summary>
    private void PartMemberDispose()
    {
        m_Panel_Container = null;
        m_Panel_Mask = null;
        m_Obj_Mask = null;

        m_Btn_Close = null;
        m_Btn_Back = null;
        m_Btn_Main = null;
    }

    #endregion

    #endregion
}
