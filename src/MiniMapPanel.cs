/*
 * Shows a minimap window for one scene. A zone tab plots NPC, monster, transfer and teammate
 * markers on the scene's map texture, draws a dotted auto-walk path and moves a hero arrow along
 * it. A world tab holds scene buttons that send a scene change request. Awake binds the prefab's
 * attribute list to fields, then InitSceneData reads the scene table row, then InitUIData builds
 * markers, the target list and timers; each step reads fields the previous one set. Marker
 * positions all go through WorldPositConvertToPanelLocalPosit, and map clicks go back through its
 * inverse. Path state lives in the player's MiniMapData, which it shares with the AutoSearch path
 * builder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Games;
using Games.LogicObj;
using Garrevex;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Object = UnityEngine.Object;
using Quaternion = UnityEngine.Quaternion;
using Random = UnityEngine.Random;

public class MiniMapPanel : ComponentBase
{
    /// <summary>
    /// Values index m_arrPanels directly (ZoneTab 0, WorldTab 1), so the array filled in
    /// InitSceneData must keep this order, and SetActiveContentPanel loops from the first value to
    /// the last inclusive.
    /// </summary>
    private enum ePanelIndex
    {
        ZoneTab,
        WorldTab                    //世界地图
    }

    //点的显示属性
    public enum eShowType
    {
        /// <summary>
        /// Compared against Tab_MiniMap.ShowType in DrawMonsterPoints and GetTargetListByType.
        /// ST_TUTENG_EFFECT rows, and ST_Flag rows outside scene class 982, get neither sprite nor
        /// label on the map, only the effect object.
        /// </summary>
        ST_POINT,                    //只显示点
        ST_NAME,                     //显示名字
        ST_TUTENG_EFFECT,            //显示屠滕特效
        ST_Flag = 4,                 //镇妖关阵营旗帜
    }

    //点的类型
    public enum ePointType
    {
        /// <summary>
        /// Compared against Tab_MiniMap.Type to choose which rows each Draw method plots.
        /// GetTargetListByType compares the same Type field against MiniMapData.eZoneTargetType, so
        /// a row only reaches both the map and the list when the two enums share the integer.
        /// </summary>
        PT_NPC,
        PT_MONSTER,
        PT_TRANSFER,
    }

    /// <summary>
    /// Rows of the minimap table kept for the current scene by LoadSceneData. Every Draw method and
    /// GetTargetListByType read this list rather than the whole table, so its filtering applies
    /// everywhere.
    /// </summary>
    private List<Tab_MiniMap> m_lstMinimapData = new List<Tab_MiniMap>();

    /// <summary>
    /// Distance in scene units between filler path dots. InitSceneData overwrites the initial 8
    /// with SceneMapLogicWidth / 256 * 5; for example, a scene 512 units wide gives 10.
    /// </summary>
    private float PATH_POINT_SPACE = 8;
    /// <summary>
    /// PatchPoints skips its final filler dot when that dot would land closer than this to the next
    /// real path point, so the two don't overlap.
    /// </summary>
    private float MIN_DIST_BETWEEN_TOW_POINT = 3f;
    private float LAST_POINT_MOD_SCALE = 0.5f;

    /// <summary>
    /// Radius in panel units around the hero arrow; RemovePathPointByWalkPass hides any path dot
    /// inside it, and the hiding spreads to every dot with a lower index.
    /// </summary>
    private const float EAT_POINT_RANGE = 15f;
    /// <summary>
    /// Stop distance that PlayerMoveTo passes to AutoSearch when the target is an NPC; every other
    /// target type walks to distance 0.
    /// </summary>
    private float DISTANCE_TO_NPC = 1.8f;
    
    private GameObject m_btnClose; 
    private GameObject m_plnZone;
    private GameObject m_plnWorld;

    private UIScrollView m_scrollView;
    private GameObject m_updateArrow;
    private GameObject m_downdateArrow;
    private UIGrid m_gridZoneTargets;
    
    private GameObject m_prfbTargetItemObj;

    private GameObject m_heroArrow;
    private Transform m_heroArrowTr;
    private GameObject m_zoneMapBg;

    private GameObject m_prfbTruePathPoint;
    private GameObject m_prfbNpcPoint;
    private GameObject m_prfbChiefMonsterPoint;

    private GameObject m_prfbTransfer;

    private GameObject m_monsterPointContainer;
    private Transform  m_monsterPointContainerTr;
    private GameObject m_npcPointContainer;
    private GameObject m_teamerPointContainer;
    private GameObject m_transferPointContainer;

    private GameObject m_pathPointContainer;
    private Transform  m_pathPointContainerTr;

    private GameObject m_locationSprite;
    private GameObject m_sceneBtnContainer;
    private UITexture m_worldMapBgTexture;

    private GameObject m_targetTabBtnContainer;
    private GameObject RightTabBtns;
    private GameObject m_changeToWorldBtn;
    private GameObject m_returnToZoneBtn;
    private GameObject m_BtnGoSceneMirror;

    private GameObject m_monsterTipsPanel;
    private UILabel m_recommendLevelNameLabel;
    private UILabel m_recommendLevelValueLabel;
    private UILabel m_recommendDefenceNameLabel;
    private UILabel m_recommendDefenceValueLabel;
    private UIGrid m_monsterInfoGrid;
    private GameObject m_prfbInfoLine;
    private UISprite m_monsterTipsMainBg;
    private UISprite m_monsterTipsSubBg;
    private BoxCollider m_monsterTipsBoxCollider;
    private GameObject m_circle1;
    private GameObject m_circle2;

    private UIScrollView m_worldMapScrollView;

    private UIAttributePage RightTabAttributePage;

    private UITexture m_miniMapBgTexture;

    private UILabel m_nameAndCoordinate;

    /// <summary>
    /// Each itemRootNN node is always passed to NGUITools together with one container: 01 path
    /// dots, 02 zone target list items, 03 NPC dots, 04 monster dots, 05 tip info lines, 06 layer
    /// choice items. Keep each root paired with its container when adding calls.
    /// </summary>
    private GameObject itemRoot01;

    private GameObject itemRoot02;

    private GameObject itemRoot03;

    private GameObject itemRoot04;

    private GameObject itemRoot05;

    private GameObject itemRoot06;

    #region 按钮名称

    private UILabel m_MapLabel;

    #endregion

    /// <summary>
    /// Update only moves the hero arrow and eats path dots while this is ZoneTab.
    /// </summary>
    private ePanelIndex m_eCurrentPanelIndex;
    private GameObject[] m_arrPanels;
    /// <summary>
    /// InitUIData sets this to ZIT_NONE so that the first SetZoneTargetType call isn't skipped by
    /// its same-type early return.
    /// </summary>
    private MiniMapData.eZoneTargetType m_eCurrentZoneTargetType;
    private bool m_bOnShow;
    private int m_nSceneId;
    private UITexture m_mapBgLogicSprite;
    private Tab_SceneClass m_currentSceneClassData;
    /// <summary>
    /// Scene size and X offset in scene units, read from the scene table in SetMapData. Both the
    /// world-to-panel conversion and the click inverse in LittleMapPanelOnClick depend on them.
    /// </summary>
    private float m_sceneLogicWidth;
    private float m_sceneLogicHeight;
    private float m_deltaX;
    private float m_fHalfMapBgLogicWidth;
    private float m_fHalfMapBgLogicHeight;
    private float m_fMapBgScreenPhysicWidth;
    private float m_fMapBgScreenPhysicHeight;
    private float m_fMapBgTxtureScreenPhysicWidth;
    private float m_fMapBgTxtureScreenPhysicHeight;
    private MiniMapData m_miniMapData;
    private bool m_isInitSceneBtn;

    public MiniMapPanel()
    {
    }

    /// <summary>
    /// Creates the monster point list before InitUIData draws monsters into it. A
    /// MiniMapData.SceneId of -1 means no scene was asked for, and OnDisable resets it to -1, so
    /// the panel then falls back to the scene that is running.
    /// </summary>
    public override void Awake()
    {
        // Loaded first because InitUIData appends it to the scene mirror button label.
        m_Xian = StrDictionary.GetClientDictionaryString(1667115);
        m_monsterPointList = new List<MonsterPoint>();
        int runningScene = GameManager.gameManager.PlayerDataPool.MiniMapData.SceneId;
        if (runningScene == -1)
        {
            runningScene = GameManager.gameManager.RunningScene;
        }

        // Order matters. SetAttributes fills the object fields. InitSceneData reads m_zoneMapBg
        // and sets m_mapBgLogicSprite through SetContainerSize. InitUIData needs both, plus the
        // scene row loaded in between.
        SetAttributes();
        InitSceneData(runningScene);
        InitUIData();

        // One-second repeating timer whose id OnDisable removes. OnEnable is called directly after
        // InitUIData. At that point InitUIData has already set the teammate polling id, so
        // OnEnable registers the events without creating a second timer.
        m_myUpdateId = CreateAndAddTimer(1f, 1f, -1, false, myUpdate);
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Binds fields by fixed positions in the prefab's attribute list: game objects 0 to 54 and
    /// label 0. Inserting an entry in the prefab shifts every later field. Indices 43 to 45 and 53
    /// are only used to hook click handlers and are not stored.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList objArr = GetAttrList();
        
        m_btnClose = objArr.m_lstGameObj[0];
        m_plnZone = objArr.m_lstGameObj[1];
        m_plnWorld = objArr.m_lstGameObj[2];

        m_scrollView = objArr.m_lstGameObj[3].GetComponent<UIScrollView>();
        m_updateArrow = objArr.m_lstGameObj[4];
        m_downdateArrow = objArr.m_lstGameObj[5];
        m_gridZoneTargets = objArr.m_lstGameObj[6].GetComponent<UIGrid>();
        
        m_prfbTargetItemObj = objArr.m_lstGameObj[7];

        m_heroArrow = objArr.m_lstGameObj[8];
        m_heroArrowTr = m_heroArrow.transform;
        m_zoneMapBg = objArr.m_lstGameObj[9];
        
        m_prfbTruePathPoint = objArr.m_lstGameObj[10];
        m_prfbNpcPoint = objArr.m_lstGameObj[11];
        m_prfbChiefMonsterPoint = objArr.m_lstGameObj[12];
        m_prfbTransfer = objArr.m_lstGameObj[13];
        m_monsterPointContainer = objArr.m_lstGameObj[14];
        m_monsterPointContainerTr = m_monsterPointContainer.transform;
        m_npcPointContainer = objArr.m_lstGameObj[15];
        m_teamerPointContainer = objArr.m_lstGameObj[16];
        m_transferPointContainer = objArr.m_lstGameObj[17];
        
        m_pathPointContainer = objArr.m_lstGameObj[18];
        m_pathPointContainerTr = m_pathPointContainer.transform;
        
        m_locationSprite = objArr.m_lstGameObj[19];
        m_sceneBtnContainer = objArr.m_lstGameObj[20];
        m_worldMapBgTexture = objArr.m_lstGameObj[21].GetComponent<UITexture>();
        
        m_targetTabBtnContainer = objArr.m_lstGameObj[22];
        RightTabBtns = objArr.m_lstGameObj[23];
        m_changeToWorldBtn = objArr.m_lstGameObj[24];
        m_returnToZoneBtn = objArr.m_lstGameObj[25];
        m_BtnGoSceneMirror = objArr.m_lstGameObj[26];
        // Makes sure the mirror button carries a UISelectSceneMirror component, adding one when it
        // is missing.
        CheckAndAddComp<UISelectSceneMirror>(m_BtnGoSceneMirror);

        m_monsterTipsPanel = objArr.m_lstGameObj[27];
        m_recommendLevelNameLabel = objArr.m_lstGameObj[28].GetComponent<UILabel>();
        m_recommendLevelValueLabel = objArr.m_lstGameObj[29].GetComponent<UILabel>();
        m_recommendDefenceNameLabel = objArr.m_lstGameObj[30].GetComponent<UILabel>();
        m_recommendDefenceValueLabel = objArr.m_lstGameObj[31].GetComponent<UILabel>();
        m_monsterInfoGrid = objArr.m_lstGameObj[32].GetComponent<UIGrid>();
        m_prfbInfoLine = objArr.m_lstGameObj[33];
        m_monsterTipsMainBg = objArr.m_lstGameObj[34].GetComponent<UISprite>();
        m_monsterTipsSubBg = objArr.m_lstGameObj[35].GetComponent<UISprite>();
        m_monsterTipsBoxCollider = objArr.m_lstGameObj[36].GetComponent<BoxCollider>();
        m_circle1 = objArr.m_lstGameObj[37];
        m_circle2 = objArr.m_lstGameObj[38];
        m_worldMapScrollView = objArr.m_lstGameObj[39].GetComponent<UIScrollView>();
        RightTabAttributePage = objArr.m_lstGameObj[40].GetComponent<UIAttributePage>();
        m_miniMapBgTexture = objArr.m_lstGameObj[41].GetComponent<UITexture>();
        m_nameAndCoordinate = objArr.m_lstGameObj[42].GetComponent<UILabel>();
        m_ChanelArrow = objArr.m_lstGameObj[46];
        m_ChanelBtn = objArr.m_lstGameObj[47];
        m_ChanelPanel = objArr.m_lstGameObj[48];
        m_TweenScale = objArr.m_lstGameObj[49].GetComponent<TweenScale>();
        m_ChooseLayerPanel = objArr.m_lstGameObj[50];
        m_LayerItem = objArr.m_lstGameObj[51];
        m_ChooseGrid = objArr.m_lstGameObj[52].GetComponent<UIGrid>();
        objArr.m_lstGameObj[53].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickCloseChooseBtn));
        m_ChooseScrollView = objArr.m_lstGameObj[54].GetComponent<UIScrollView>();

        m_MapLabel = objArr.m_lstLabel[0];

        // Each item root is created as an empty child of this panel only when unset, so a later
        // call keeps the existing roots.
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

        if (itemRoot05 == null)
        {
            itemRoot05 = UIManager.CreateEmptyNode(gameObject);
        }

        if (itemRoot06 == null)
        {
            itemRoot06 = UIManager.CreateEmptyNode(gameObject);
        }


        var closeBtn = m_btnClose.GetComponent<UIButton>();
        closeBtn.onClick.Add(new EventDelegate(CloseBtnOnClick));

        var btn = objArr.m_lstGameObj[43].GetComponent<UIButton>();
        btn.onClick.Add(new EventDelegate(SwitchPageBtnOnClick));

        var goToBtn = objArr.m_lstGameObj[44].GetComponent<UIButton>();
        goToBtn.onClick.Add(new EventDelegate(GoToBtnOnClick));

        var maskBtn = objArr.m_lstGameObj[45].GetComponent<UIButton>();
        maskBtn.onClick.Add(new EventDelegate(MonsterTipsMaskOnClick));

        m_ChanelArrow.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickShowSceneMirror));
        m_ChanelBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickShowSceneMirror));
    }

    private void OnClickCloseChooseBtn()
    {
        m_ChooseLayerPanel.SetActive(false);
    }

    private Obj_MainPlayer MainPlayer
    {
        get { return ObjManager.Instance.MainPlayer; }
    }

    /// <summary>
    /// Places the hero arrow, then chooses the map texture's offset. Per axis, an arrow more than a
    /// quarter of the visible width or height from centre slides the texture by
    /// DIFF_X/Y_OF_ZOOM_PANEL toward that side; otherwise the current offset stays. Example: DIFF_X
    /// 256 with a visible width 512 gives a band of ±128, so an arrow at x 200 sets the texture x
    /// to -256.
    /// </summary>
    private void FocusOnHero()
    {
        if (MainPlayer == null)
        {
            return;
        }

        m_heroArrowTr.localPosition = WorldPositConvertToPanelLocalPosit(MainPlayer.Position.x, MainPlayer.Position.z);
        
        float targetBgLogicPositX = m_miniMapBgTexture.transform.localPosition.x;
        float targetBgLogicPositY = m_miniMapBgTexture.transform.localPosition.y;
        float clamp = 0.25f;
        if (m_heroArrowTr.localPosition.x > m_mapBgLogicSprite.width * clamp)
        {
            targetBgLogicPositX = -DIFF_X_OF_ZOOM_PANEL;
        }
        
        if (m_heroArrowTr.localPosition.x < -m_mapBgLogicSprite.width * clamp)
        {
            targetBgLogicPositX = DIFF_X_OF_ZOOM_PANEL;
        }

        if (m_heroArrowTr.localPosition.y > m_mapBgLogicSprite.height * clamp)
        {
            targetBgLogicPositY = -DIFF_Y_OF_ZOOM_PANEL;
        }

        if (m_heroArrowTr.localPosition.y < -m_mapBgLogicSprite.height * clamp)
        {
            targetBgLogicPositY = DIFF_Y_OF_ZOOM_PANEL;
        }
        
        m_miniMapBgTexture.transform.localPosition = new Vector3(targetBgLogicPositX, targetBgLogicPositY);
    }

    private void BindRightBottomTabBtnEvents()
    {
        // Tab buttons are children named "0" up to the integer value of ZTT_TRANSFER inclusive. A
        // missing name makes Find return null and the .gameObject access throw.
        // RightBottomTabBtnOnClick parses the name back into the target type, so the names must
        // stay plain integers.
        int count = (int) MiniMapData.eZoneTargetType.ZTT_TRANSFER;

        for (int i = 0; i <= count; i++)
        {
            UIEventListener.Get(m_targetTabBtnContainer.transform.Find(i.ToString()).gameObject).onClick =
                RightBottomTabBtnOnClick;
        }
    }

    private void RightBottomTabBtnOnClick(GameObject go)
    {
        // Any open monster tip is closed before the list is rebuilt for the new type.
        CloseMonsterTipsPanel();
        SetZoneTargetType((MiniMapData.eZoneTargetType) int.Parse(go.name));
    }

    /**
     * 间隔快要到了的时候,去服务器请求队友的坐标数据
     *
     */
    private void CyclingRequestTeamerPosit(object o)
    {
        // Runs on the REQUEST_TEAMER_POSIT_INTERVAL timer from InitUIData or OnEnable. A request
        // goes out only while the main player exists and is in a team. UpdateTeamerPosits,
        // registered for GC_RetTeamerPosits in OnEnable, then places the teammate markers.
        if(ObjManager.Instance.MainPlayer == null)
        {
            return;
        }
        if(ObjManager.Instance.MainPlayer.IsInTeam())
        {
            CG_RequestTeamerPosits msg = new CG_RequestTeamerPosits();
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    /// <summary>
    /// Seconds between teammate position requests; it is read each time the polling timer is
    /// created.
    /// </summary>
    public static float REQUEST_TEAMER_POSIT_INTERVAL = 0.5f;

    private void SetHeroArrowSign(bool isFlying)
    {
    }

    public bool IsOnShow
    {
        get { return m_bOnShow; }
    }

    /// <summary>
    /// Resets per-scene state and reads the scene row. SetAttributes must run first, because this
    /// method touches m_zoneMapBg, m_plnZone and m_plnWorld. Clicking is re-enabled and the world
    /// buttons are marked for rebuilding.
    /// </summary>
    public void InitSceneData(int nSceneId)
    {
        m_playerData = GameManager.gameManager.PlayerDataPool;
        m_isCanClick = true;
        m_isInitSceneBtn = false;
        m_miniMapData = GameManager.gameManager.PlayerDataPool.MiniMapData;

        int nIndex = 0;
        m_arrPanels = new GameObject[2];
        m_arrPanels[nIndex++] = m_plnZone;
        m_arrPanels[nIndex++] = m_plnWorld;
        m_nSceneId = nSceneId;
        m_currentSceneClassData = DataInstance<Tab_SceneClass>.Instance.GetDataById(m_nSceneId);
        // Example: a SceneMapLogicWidth of 256 gives 5 scene units between filler dots.
        PATH_POINT_SPACE = m_currentSceneClassData.SceneMapLogicWidth / 256f * 5f;
        m_strMapPlaceName = m_currentSceneClassData.Name;
        // The offset is added to the map's current position, not assigned, so each call shifts the
        // map again by MiniMapXOffset and MiniMapYOffset.
        m_zoneMapBg.transform.localPosition += new Vector3(m_currentSceneClassData.MiniMapXOffset,
            m_currentSceneClassData.MiniMapYOffset);
        SetPanelTitle(m_strMapPlaceName);

        // A click on the map background walks the player to that spot. SetContainerSize then sizes
        // the collider and every marker container to the same rectangle.
        UIEventListener.Get(m_zoneMapBg).onClick = LittleMapPanelOnClick;
        SetContainerSize();
    }

    private void InitUIData()
    {
        // Scene rows with Type -1 have no minimap. UI 41, the same id the close button closes, is
        // closed and nothing else is set up.
        if (m_currentSceneClassData.Type == -1)
        {
            UIManager.CloseUI(41);
            return;
        }

        // The arrow, and with it the path eating in Update, appears only when the scene being
        // viewed is the one running.
        m_heroArrow.SetActive(GameManager.gameManager.RunningScene == m_nSceneId);

        if (m_monsterTipsPanel.activeSelf)
        {
            CloseMonsterTipsPanel();
        }

        if (m_heroArrow.activeSelf)
        {
            m_circle1.SetActive(true);
        }

        CalcMapBoardSize();
        m_bOnShow = true;
        SetMapData();
        // Clearing the type and the remembered tab button makes the SetZoneTargetType(ZTT_MONSTER)
        // call below do a full build.
        m_eCurrentZoneTargetType = MiniMapData.eZoneTargetType.ZIT_NONE;
        m_currentTargetTabBtn = null;
        BindRightBottomTabBtnEvents();
        SetActiveContentPanel(ePanelIndex.ZoneTab);
        SetZoneTargetType(MiniMapData.eZoneTargetType.ZTT_MONSTER);

        m_changeToWorldBtn.SetActive(true);
        m_returnToZoneBtn.SetActive( !m_changeToWorldBtn.activeSelf);

        m_ChooseLayerPanel.SetActive(false);

        // Half the size difference between the full map texture and the visible background, in
        // integer UI units; FocusOnHero slides the texture by this amount. Example: 1024 and 512
        // give 256.
        DIFF_X_OF_ZOOM_PANEL = (m_miniMapBgTexture.width - m_mapBgLogicSprite.width) / 2;
        DIFF_Y_OF_ZOOM_PANEL = (m_miniMapBgTexture.height - m_mapBgLogicSprite.height) / 2;

        SetHeroArrowSign(ObjManager.Instance.MainPlayer.IsFlying);

        // A walk already in progress keeps its path drawn on reopening. Otherwise the shared path
        // list is emptied, so a later UpdateDrawPath has nothing old to redraw.
        if (GameManager.gameManager.AutoSearch.IsAutoSearching)
        {
            DrawPathPoint(m_miniMapData.m_currentPathVectorPoint);
        }
        else
        {
            m_miniMapData.m_currentPathVectorPoint.Clear();
        }

        // Exactly three teammate slots, found as children TeamerPoint_0 to TeamerPoint_2.
        // UpdateTeamerPosits fills them by message index.
        m_arrTeamerPoint = new TeamerPoint[3];
        for (int i = 0; i < 3; i++)
        {
            m_arrTeamerPoint[i] = CheckAndAddComp<TeamerPoint>(
                    m_teamerPointContainer.transform.Find("TeamerPoint_" + i).gameObject);
        }

        HideAllTeamerPoints();

        // Starts polling immediately (delay 0) and repeats with no end; the id lets OnDisable
        // remove the timer.
        m_CyclingRequestTeamerPositId = CreateAndAddTimer(0, REQUEST_TEAMER_POSIT_INTERVAL, -1, false, CyclingRequestTeamerPosit);


        // The mirror button shows only for the running scene and only when the server reports at
        // least one mirror. Its label is the scene class name, then the zero-based instance id
        // plus one, then m_Xian; instance 0 shows as 1.
        if(m_nSceneId == GameManager.gameManager.RunningScene)
        {
            if (GameManager.Instance.ServerCfg.GetCurSceneMirrorCount() == 0)
            {
                m_BtnGoSceneMirror.SetActive(false);
            }
            else
            {
                Tab_SceneClass info =
                    DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.Instance.PlayerDataPool.CurSceneClassId);
                if (info != null)
                {
                    m_BtnGoSceneMirror.GetComponentInChildren<UILabel>().text = info.Name +
                                                                                (GameManager.Instance.PlayerDataPool.CurSceneInstId +
                                                                                 1).ToString() + m_Xian;
                }
            }
        }
        else
        {
            m_BtnGoSceneMirror.SetActive(false);
        }
    }

    IEnumerator DelayToShowNextCircle2()
    {
        // Shows the second circle 0.4 seconds after the coroutine starts.
        yield return new WaitForSeconds(0.4f);
        m_circle2.SetActive(true);
    }

    /// <summary>
    /// Reloads the scene row and its logic size, queues the map texture load into
    /// m_miniMapBgTexture, rebuilds m_lstMinimapData and draws the transfer icons. NPC and monster
    /// dots are left to SetZoneTargetType, which draws only the selected type.
    /// </summary>
    private void SetMapData()
    {
        m_currentSceneClassData = DataInstance<Tab_SceneClass>.Instance.GetDataById(m_nSceneId);
        m_sceneLogicWidth = m_currentSceneClassData.SceneMapLogicWidth;
        m_sceneLogicHeight = m_currentSceneClassData.SceneMapLogicHeight;
        m_deltaX = m_currentSceneClassData.SceneMapLogicDeltaX;
        GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask
            (m_currentSceneClassData.SceneMapTexture, m_miniMapBgTexture, null));
        LoadSceneData();
        DrawTransferPoints();
    }

    private void LoadSceneData()
    {
        m_lstMinimapData.Clear();
        
        var lstMap = DataInstance<Tab_MiniMap>.Instance.ListData;

        for (int i = 0; i < lstMap.Count; i++)
        {
            var tabMinimap = lstMap[i];
            if (tabMinimap.Scene != m_nSceneId)
            {
                continue;
            }
            
            // In scenes 981, 982 and 985, a row whose RefreshLevel isn't -1 is kept only when it
            // equals the player's ShenYuLevel. For example, level 3 keeps rows with -1 or 3. Other
            // scenes keep all their rows.
            if ((tabMinimap.Scene == 981 || tabMinimap.Scene == 982 || tabMinimap.Scene == 985)
                && tabMinimap.RefreshLevel != -1
                && tabMinimap.RefreshLevel != GameManager.gameManager.PlayerDataPool.OtherWorldData.ShenYuLevel)
            {
                continue;
            }
            
            m_lstMinimapData.Add(tabMinimap);
        }
    }

    private void DrawNpcPoints()
    {
        // Dots are drawn one depth above the path container's widget, the same depth that path
        // dots use.
        int parentDepth = m_pathPointContainer.GetComponent<UIWidget>().depth + 1;

        for (int i = 0; i < m_lstMinimapData.Count; i++)
        {
            if (m_lstMinimapData[i].Type != (int) ePointType.PT_NPC)
            {
                continue;
            }
            GameObject go = NGUITools.GetChild
                (m_npcPointContainer, itemRoot03, m_prfbNpcPoint);
            var w = go.GetComponent<UIWidget>();
            w.depth = parentDepth;
            go.transform.localPosition = WorldPositConvertToPanelLocalPosit(
                    m_lstMinimapData[i].PosX, m_lstMinimapData[i].PosZ);
        }
    }

    /// <summary>
    /// Maps scene X/Z to the texture's local space with its origin at the centre. Example: texture
    /// width 512, SceneMapLogicWidth 256, deltaX 0, worldX 128 gives 256 - 256 = 0, the centre.
    /// worldZ 0 gives -height/2, the bottom edge. deltaX shifts X before scaling, and
    /// LittleMapPanelOnClick undoes it.
    /// </summary>
    private Vector3 WorldPositConvertToPanelLocalPosit(float worldX, float worldZ)
    {
        float localPositX = (m_miniMapBgTexture.width * (worldX + m_deltaX)) / m_sceneLogicWidth;
        float localPositY = (m_miniMapBgTexture.height * worldZ) / m_sceneLogicHeight;

        return new Vector3(-m_miniMapBgTexture.width * 0.5f + localPositX,
            -m_miniMapBgTexture.height * 0.5f + localPositY, 0);
    }

    private void DrawTransferPoints()
    {
        for (int i = 0; i < m_lstMinimapData.Count; i++)
        {
            if (m_lstMinimapData[i].Type != (int) ePointType.PT_TRANSFER)
            {
                continue;
            }

            // Uses NGUITools.AddChild rather than the root-based GetChild used for other dots, and
            // nothing in this method hides earlier icons.
            GameObject go = NGUITools.AddChild(m_transferPointContainer.gameObject, m_prfbTransfer, false);
            var sprite = go.GetComponent<UIWidget>();
            var sp = go.GetComponent<UIWidget>();
            sp.depth = m_pathPointContainer.GetComponent<UIWidget>().depth + 1;
            
            // The label is found by the child name "Label". The if only covers a missing UILabel
            // component; a missing child throws before the check.
            UILabel nameLabel = go.transform.Find("Label").GetComponent<UILabel>();

            if (nameLabel)
            {
                nameLabel.depth = m_pathPointContainer.GetComponent<UIWidget>().depth + 1;
                nameLabel.text = m_lstMinimapData[i].Name;
            }

            go.transform.localPosition = WorldPositConvertToPanelLocalPosit(
                m_lstMinimapData[i].PosX, m_lstMinimapData[i].PosZ);

        }
    }

    private void DrawMonsterPoints()
    {
        int parentDepth = m_pathPointContainer.GetComponent<UIWidget>().depth + 1;

        // Rebuilt on each draw. ChangeTuTengEffect later walks this list to switch totem effects,
        // and OnDisable nulls it.
        m_monsterPointList.Clear();

        for (int i = 0; i < m_lstMinimapData.Count; i++)
        {
            if (m_lstMinimapData[i].Type != (int) ePointType.PT_MONSTER)
            {
                continue;
            }
            GameObject go = NGUITools.GetChild(m_monsterPointContainer.gameObject, itemRoot04, m_prfbChiefMonsterPoint);
            // Named by the row Id so that FindMonsterPointById can find this dot when a list item
            // is clicked.
            go.name = m_lstMinimapData[i].Id.ToString();
            var wgt = go.GetComponent<UIWidget>();
            wgt.depth = parentDepth;

            MonsterPoint monsterPoint = CheckAndAddComp<MonsterPoint>(go);
            monsterPoint.m_data = m_lstMinimapData[i];

            m_monsterPointList.Add(monsterPoint);

            // Quality indexes arrColor from 1, so Quality 1 uses arrColor[0]; rows need a Quality
            // of at least 1.
            UIManager.SetLabelColor(monsterPoint.m_nameLabel, 
                MiniMapData.arrColor[m_lstMinimapData[i].Quality - 1]);
            monsterPoint.m_redPointSprite.depth = parentDepth + 6;
            monsterPoint.m_redPointSprite.gameObject.SetActive(false);

            if(m_lstMinimapData[i].ShowType == (int)eShowType.ST_POINT)              //显示点
            {
                monsterPoint.m_nameLabel.gameObject.SetActive(false);
            }
            else if (m_lstMinimapData[i].ShowType == (int)eShowType.ST_NAME)         //显示名字
            {
                go.GetComponent<UISprite>().enabled = false;

                monsterPoint.m_nameLabel.gameObject.SetActive(true);
                monsterPoint.m_nameLabel.depth = parentDepth;
                monsterPoint.m_nameLabel.text = m_lstMinimapData[i].Name;

                var bg = monsterPoint.m_nameLabel.transform.Find("bg");
                if(bg != null)
                {
                    if (bg.GetComponent<UISprite>() != null)
                    {
                        bg.GetComponent<UISprite>().depth = parentDepth - 1;
                    }
                }
            }
            else if(m_lstMinimapData[i].ShowType == (int)eShowType.ST_Flag &&
                    GameManager.gameManager.PlayerDataPool.CurSceneClassId == 982)        //显示镇妖关阵营图标
            {
                // Flag rows show a camp sprite only in scene class 982. The camp comes from
                // FlagData at Id % 10, so row 1203 reads FlagData[3]. Camps other than red, blue
                // or yellow fall back to Flag_Occupation, and depth +4 keeps the flag above other
                // dots.
                var flags = GameManager.gameManager.PlayerDataPool.ShenYuData.FlagData;
                var dataID = m_lstMinimapData[i].Id % 10;
                string spriteName = null;
                switch ((ESceneCamp)flags[dataID].Camp)
                {
                    case ESceneCamp.Type_Red:
                        spriteName = "Flag_Red";
                        break;
                    case ESceneCamp.Type_Blue:
                        spriteName = "Flag_Blue";
                        break;
                    case ESceneCamp.Type_Yellow:
                        spriteName = "Flag_Yellow";
                        break;
                    default:
                        spriteName = "Flag_Occupation";
                        break;
                }

                go.GetComponent<UISprite>().spriteName = spriteName;
                go.GetComponent<UISprite>().MakePixelPerfect();
                monsterPoint.m_nameLabel.gameObject.SetActive(false);
                go.GetComponent<UIWidget>().depth = parentDepth + 4;
            }
            else
            {
                // Reached by ST_TUTENG_EFFECT rows and by flag rows outside 982, which get no
                // sprite or label, only the effect object. The first totem within 1 unit of the
                // row decides the effect: state 1 shows it; any other state ends the search with
                // the effect left hidden.
                go.GetComponent<UISprite>().enabled = false;
                monsterPoint.m_nameLabel.gameObject.SetActive(false);
                monsterPoint.m_effect.SetActive(false);

                bool bInRange = false;
                for (int j = 0; j < BossData.m_TuTengList.Count; j++)
                {
                    if (MyUtility.GetDistance2D(new Vector3(m_lstMinimapData[i].PosX, 0, m_lstMinimapData[i].PosZ),
                            new Vector3(BossData.m_TuTengList[j].Posx, 0, BossData.m_TuTengList[j].Posz)) <= 1f)
                    {
                        if (BossData.m_TuTengList[j].State == 1)
                        {
                            bInRange = true;
                            break;
                        }

                        break;
                    }
                }

                if (bInRange)
                {
                    // effectName remembers which effect was already created under m_effect, so
                    // redrawing the list doesn't create a second copy; the effect only has to be
                    // switched on again.
                    if (monsterPoint.effectName != EFFECT_NAME_TUTENG)
                    {
                        EffectManager.Instance.CreateEffect("WSUIEffect/" + EFFECT_NAME_TUTENG,
                        monsterPoint.m_effect, 0, EFFECT_NAME_TUTENG, -1, null);
                        monsterPoint.effectName = EFFECT_NAME_TUTENG;
                    }
                    monsterPoint.m_effect.SetActive(true);
                }
            }
                    
            go.transform.localPosition = WorldPositConvertToPanelLocalPosit(
                m_lstMinimapData[i].PosX, m_lstMinimapData[i].PosZ);

        }
    }

    private void myUpdate(object o)
    {
    }

    private WorldBossData BossData
    {
        get {
            return GameManager.gameManager.PlayerDataPool.WorldBossData;
        }
    }

    private void SetContainerSize()
    {
        // The zone background's UITexture is the visible rectangle that clicks, containers and the
        // DIFF values are measured against.
        m_mapBgLogicSprite = m_zoneMapBg.GetComponent<UITexture>();

        // Background
        BoxCollider bc = m_zoneMapBg.GetComponent<BoxCollider>();
        // The collider matches the visible background and sits at its position, so clicks anywhere
        // on it reach LittleMapPanelOnClick.
        bc.size = new Vector3(m_mapBgLogicSprite.width, m_mapBgLogicSprite.height, 1);
        bc.transform.localPosition = m_zoneMapBg.transform.localPosition;

        // MonsterPoint
        UISprite monsterPointContainerSprite = m_monsterPointContainer.GetComponent<UISprite>();
        // Every marker container gets the same size and a zero local position, so dot positions
        // from WorldPositConvertToPanelLocalPosit mean the same thing in each container.
        monsterPointContainerSprite.width = m_mapBgLogicSprite.width;
        monsterPointContainerSprite.height = m_mapBgLogicSprite.height;
        monsterPointContainerSprite.transform.localPosition = new Vector3(0, 0, 0);

        // NpcPoint
        UISprite m_npcContainerSprite = m_npcPointContainer.GetComponent<UISprite>();
        m_npcContainerSprite.width = m_mapBgLogicSprite.width;
        m_npcContainerSprite.height = m_mapBgLogicSprite.height;
        m_npcContainerSprite.transform.localPosition = new Vector3(0, 0, 0);

        // TransferPoint
        UISprite m_transferContainerSprite = m_transferPointContainer.GetComponent<UISprite>();
        m_transferContainerSprite.width = m_mapBgLogicSprite.width;
        m_transferContainerSprite.height = m_mapBgLogicSprite.height;
        m_transferContainerSprite.transform.localPosition = new Vector3(0, 0, 0);

        UISprite pathPointContainerSprite = m_pathPointContainer.GetComponent<UISprite>();
        pathPointContainerSprite.width = m_mapBgLogicSprite.width;
        pathPointContainerSprite.height = m_mapBgLogicSprite.height;
        pathPointContainerSprite.transform.localPosition = new Vector3(0, 0, 0);

        UISprite m_teamerPointContainerSprite = m_teamerPointContainer.GetComponent<UISprite>();
        m_teamerPointContainerSprite.width = m_mapBgLogicSprite.width;
        m_teamerPointContainerSprite.height = m_mapBgLogicSprite.height;
        m_teamerPointContainerSprite.transform.localPosition = new Vector3(0, 0, 0);

        // Integer halves of the visible background size; for example, a width of 513 gives 256.
        m_fHalfMapBgLogicWidth = m_mapBgLogicSprite.width/2;
        m_fHalfMapBgLogicHeight = m_mapBgLogicSprite.height/2;
    }

    public void EmptyClick()
    {
        MessageTipManager.ShowTips(11207);
    }

    private void LittleMapPanelOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Turns the click into scene units with the inverse of WorldPositConvertToPanelLocalPosit.
        // Example: texture 512 wide, scene 256 wide, deltaX 0; a click at x 256 from the left edge
        // gives 128. X is clamped to [-deltaX, width - deltaX] and Z to [0, height], so an edge
        // click can't ask for a point off the map.
        Vector2 clickPosit = GetTouchPoint(m_miniMapBgTexture);
        float sceneMapData_LogicX = (m_sceneLogicWidth * clickPosit.x) / m_miniMapBgTexture.width;
        float sceneMapData_LogicY = (m_sceneLogicHeight * clickPosit.y) / m_miniMapBgTexture.height;

        sceneMapData_LogicX = sceneMapData_LogicX - m_deltaX;
        sceneMapData_LogicX = Mathf.Clamp(sceneMapData_LogicX, -m_deltaX, m_sceneLogicWidth - m_deltaX);
        sceneMapData_LogicY = Mathf.Clamp(sceneMapData_LogicY, 0, m_sceneLogicHeight);

        PlayerMoveTo(sceneMapData_LogicX, 0, sceneMapData_LogicY, MiniMapData.eZoneTargetType.ZIT_NONE, -1);
    }

    private Vector2 GetTouchPoint(UIWidget vWidget)
    {
        // Moves the last UICamera hit into the widget's local space and adds half the widget's
        // size, making (0,0) its bottom-left corner for a centred pivot.
        Vector3 hitInSetPanel = vWidget.transform.worldToLocalMatrix.MultiplyPoint(UICamera.lastHit.point);
        return new Vector2(hitInSetPanel.x + vWidget.width / 2f,
            hitInSetPanel.y + vWidget.height / 2f);
    }

    public void OnDragStart()
    {
    }

    public void OnDragMove()
    {
    }

    public void OnDragEnd()
    {
    }

    private void PlayerMoveTo(float targetX, float targetY, float targetZ,
        MiniMapData.eZoneTargetType targetType, int npcId)
    {
        // Writes the target into the shared MiniMapData, which the AutoSearch callbacks read when
        // the walk ends. NPC targets stop DISTANCE_TO_NPC short; all others stop at 0.
        m_miniMapData.m_targetType = targetType;
        if (m_miniMapData.m_targetType == MiniMapData.eZoneTargetType.ZTT_NPC)
        {
            m_miniMapData.m_distOffset = DISTANCE_TO_NPC;
        }
        else
        {
            m_miniMapData.m_distOffset = 0;
        }

        m_miniMapData.m_selectedNpcId = npcId;

        AutoSearchPoint target = new AutoSearchPoint(m_nSceneId, new Vector3(targetX, targetY, targetZ));
        AutoSearch.PathSearchDelegate callBack = null;

        // Only NPC and monster targets get an end callback; plain map clicks and transfer targets
        // don't.
        if (m_miniMapData.m_targetType == MiniMapData.eZoneTargetType.ZTT_NPC)
        {
            callBack = m_miniMapData.AutoSelectNpcOnEnd;
        }
        else if (targetType == MiniMapData.eZoneTargetType.ZTT_MONSTER)
        {
            callBack = m_miniMapData.AutoSelectMonsterOnEnd;
        }

        // On success, the dots are redrawn from the shared path list in MiniMapData. On failure,
        // the old dots are hidden so no stale path remains.
        if (GameManager.gameManager.AutoSearch.BuildPath(target, true, true,
                m_miniMapData.m_distOffset, callBack))
        {
            DrawPathPoint(m_miniMapData.m_currentPathVectorPoint);
        }
        else
        {
            NGUITools.HideChildren(m_pathPointContainer, itemRoot01);
        }
    }

    public void AutoSelectTargetOnEnd(params object[] objects)
    {
        // Looks up the scene NPC row whose Id matches the remembered selection and selects its
        // DataID. Only the first match is used, and nothing happens for other target types.
        if (m_miniMapData.m_targetType == MiniMapData.eZoneTargetType.ZTT_MONSTER ||
            m_miniMapData.m_targetType == MiniMapData.eZoneTargetType.ZTT_NPC)
        {
            var lstTabData = DataInstance<Tab_SceneNpc>.Instance.ListData;
            
            for (int i = 0; i < lstTabData.Count; i++)
            {
                if (lstTabData[i].Id == m_miniMapData.m_selectedNpcId)
                {
                    MainPlayer.SelectNcp(lstTabData[i].DataID);
                    break;
                }
            }
        }
    }

    private GameObject MakePathPoint(Vector3 pos, float angle, bool isLast)
    {
        // Takes a dot for the path container through itemRoot01, sets it one depth above the
        // container, places it and turns it to the travel angle.
        GameObject newTruePathPoint = NGUITools.GetChild(m_pathPointContainer.gameObject, itemRoot01, m_prfbTruePathPoint);
        CheckAndAddComp<TruePathPointData>(newTruePathPoint);
        newTruePathPoint.GetComponent<UIWidget>().depth = m_pathPointContainer.GetComponent<UIWidget>().depth + 1;
        newTruePathPoint.transform.localPosition = WorldPositConvertToPanelLocalPosit(pos.x, pos.z);
        newTruePathPoint.transform.rotation = Quaternion.Euler(0, 0, angle);

        // The end dot shows the EndSprite child unrotated and is named 10000 + index. Ordinary
        // dots use the plain index. RemovePathPointByWalkPass parses these names and hides every
        // dot with a smaller number, so reaching the end hides the whole path.
        if (isLast)
        {
            newTruePathPoint.name = (10000 + m_pathPointIndex).ToString();
            newTruePathPoint.GetComponent<UISprite>().enabled = false;
            newTruePathPoint.transform.Find("EndSprite").gameObject.SetActive(true);
            newTruePathPoint.transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        else
        {
            newTruePathPoint.GetComponent<UISprite>().enabled = true;
            newTruePathPoint.transform.Find("EndSprite").gameObject.SetActive(false);
            newTruePathPoint.name = m_pathPointIndex.ToString();
        }

        m_pathPointIndex++;
        return newTruePathPoint;
    }

    internal void DrawPathPoint()
    {
        // Re-reads MiniMapData from its singleton before drawing; the private overload uses the
        // field as it stands.
        m_miniMapData = Singleton<MiniMapData>.Instance;
        DrawPathPoint(m_miniMapData.m_currentPathVectorPoint);
    }

    private void DrawPathPoint(List<Vector3> list)
    {
        // An empty or null list returns before anything is hidden, so the dots already drawn stay
        // visible.
        if (list == null || list.Count == 0)
        {
            return;
        }
        
        // Hides all existing dots and restarts numbering at 0, so the names follow the order of
        // this draw.
        NGUITools.HideChildren(m_pathPointContainer, itemRoot01);

        Vector3 lastPoint = Vector3.zero;
        Vector3 beginPoint = Vector3.zero;
        Vector3 endPoint = Vector3.zero;
        Vector3 dir = Vector3.zero;
        
        int i;
        m_pathPointIndex = 0;

        bool isLast;
        float dirX;
        float dirZ;
        float angle;
        if (list.Count > 1)
        {
            // When the stored path holds fewer points than m_intPathCount, the gap from the player
            // to the first point is also filled with dots.
            if (list.Count < m_miniMapData.m_intPathCount)
            {
                PatchPoints(MainPlayer.ObjTransform.position, list[0], list.Count == 1);
            }

            for(i = 0; i < list.Count; i++)
            {
                beginPoint = list[i];
                if(i == list.Count - 1)
                {
                    isLast = true;
                    dirX = beginPoint.x - lastPoint.x;
                    dirZ = beginPoint.z - lastPoint.z;
                }
                else
                {
                    isLast = false;
                    endPoint = list[i + 1];
                    dirX = endPoint.x - beginPoint.x;
                    dirZ = endPoint.z - beginPoint.z;
                }
                // Heading from X/Z in degrees, folded into [0, 360). Example: a step of +1 in Z
                // gives 90; a step of -1 in X gives 180. The last point measures from the previous
                // point, but MakePathPoint resets its rotation to 0.
                angle = ((Mathf.Atan2(dirZ, dirX) * Mathf.Rad2Deg) + 360) % 360;

                MakePathPoint(beginPoint, angle, isLast);
                if (i != list.Count - 1)
                {
                    // Fillers between this point and the next. The flag says whether the next
                    // point is the end, though PatchPoints doesn't read it.
                    PatchPoints(beginPoint, endPoint, i + 1 == list.Count - 1);
                }
    
                lastPoint = beginPoint;
            }
        }
        else
        {
            // With a single point, the arrow angle and the fillers both start from the player's
            // current position.
            endPoint = list[0];
            dirX = endPoint.x - MainPlayer.ObjTransform.position.x;
            dirZ = endPoint.z - MainPlayer.ObjTransform.position.z;
            angle = ((Mathf.Atan2(dirZ, dirX) * Mathf.Rad2Deg) + 360) % 360;
            MakePathPoint(endPoint, angle, true);
            PatchPoints(ObjManager.Instance.MainPlayer.ObjTransform.position, endPoint, true);
        }
    }

    /// <summary>
    /// Lays dots along one segment. Count = floor(dist / space), plus one when the remainder is at
    /// least half a space. Example: space 5, dist 23 gives 4 + 1 = 5. Dots go at 0, 5, 10 and 15
    /// along the segment, and the last at halfway from 15 to 23, i.e. 19. That last dot is dropped
    /// when it is within MIN_DIST_BETWEEN_TOW_POINT of the next point.
    /// </summary>
    private void PatchPoints(Vector3 currentPoint, Vector3 nextPoint, bool isNextPointLastPoint)
    {
        Vector3 direction = Vector3.zero;
        
        float dist = MyUtility.GetDistance2D(new Vector3(currentPoint.x, 0, currentPoint.z),
            new Vector3(nextPoint.x, 0, nextPoint.z));
        float remain = dist%PATH_POINT_SPACE;
        int mod = 0;
        if(remain >= PATH_POINT_SPACE*0.5f)
        {
            mod = 1;
        }
        
        //需要边缘补齐的点个数
        int patchCount= (int)(dist/ PATH_POINT_SPACE) + mod;    
        direction = (nextPoint - currentPoint).normalized;

        Vector3 realPointPos = Vector3.zero;
        Vector3 lastPointPos = currentPoint;
        float dirX = nextPoint.x - currentPoint.x;
        float dirZ = nextPoint.z - currentPoint.z;
        float angle = ((Mathf.Atan2(dirZ, dirX) * Mathf.Rad2Deg) + 360) % 360;
        for(int i = 0; i < patchCount; i++)
        {
            if(i == patchCount - 1)
            {
                realPointPos = lastPointPos + direction * (MyUtility.GetDistance2D(lastPointPos, nextPoint) * 0.5f);
                if (MyUtility.GetDistance2D(realPointPos, nextPoint) < MIN_DIST_BETWEEN_TOW_POINT)
                {
                    continue;
                }
            }
            else
            {
                realPointPos = currentPoint + direction * (PATH_POINT_SPACE*(i));
            }
            MakePathPoint(realPointPos, angle, false);
            lastPointPos = realPointPos;
        }
    }

    public void GoToBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CloseMonsterTipsPanel();
        // Without a selected list item, only tip 11005 is shown. Otherwise the player walks to the
        // item's row position, with the item's Type as target type and the row's NpcID for
        // selection when the walk ends.
        if (m_currentSelectTableItem == null)
        {
            MessageTipManager.ShowTips(11005);
            return;
        }

        PlayerMoveTo(m_currentSelectTableItem.m_miniMapData.PosX, m_currentSelectTableItem.m_miniMapData.PosY,
            m_currentSelectTableItem.m_miniMapData.PosZ, (MiniMapData.eZoneTargetType) m_currentSelectTableItem.Type,
            m_currentSelectTableItem.m_miniMapData.NpcID);
    }

    /// <summary>
    /// Toggles the dot's "Point" child. Outside ShenYu scenes it also swaps between the selected
    /// and plain boss sprites; inside ShenYu the sprite, such as a flag, is left as drawn.
    /// </summary>
    private void SetMonsterPointSelected(GameObject vGo, bool bSelected)
    {
        vGo.transform.Find("Point").gameObject.SetActive(bSelected);

        if (bSelected)
        {
            if (!Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
            {
                vGo.GetComponent<UISprite>().spriteName = "UI_littlemap_boss_selected";
            }
        }
        else
        {
            if (!Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
            {
                vGo.GetComponent<UISprite>().spriteName = "UI_littlemap_boss";
            }
        }

    }

    /// <summary>
    /// Linear search of the monster container for a child named after the row Id. It returns the
    /// first match, or null when no dot carries that name.
    /// </summary>
    private GameObject FindMonsterPointById(int nId)
    {
        int childCount = m_monsterPointContainerTr.childCount;
        string idStr = nId.ToString();

        for (int i = 0; i < childCount; i++)
        {
            if (m_monsterPointContainerTr.GetChild(i).gameObject.name == idStr)
            {
                return m_monsterPointContainerTr.GetChild(i).gameObject;
            }
        }

        return null;
    }

    public void TargetItemOnClick(GameObject targetItem)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Moves the selection highlight from the previous item to this one. For monster items the
        // matching map dot is highlighted too, and the tip panel is filled from the row's offline
        // reward entry.
        TargetItemData tid = CheckAndAddComp<TargetItemData>(targetItem);
        if (m_currentSelectTableItem != null)
        {
            m_currentSelectTableItem.Selected = false;
        }

        m_currentSelectTableItem = tid;
        m_currentSelectTableItem.Selected = true;
        if (tid.Type == (int) MiniMapData.eZoneTargetType.ZTT_MONSTER)
        {
            if (m_currentMonsterPoint != null)
            {
                SetMonsterPointSelected(m_currentMonsterPoint, false);
            }

            m_currentMonsterPoint = FindMonsterPointById(tid.m_miniMapData.Id);
            SetMonsterPointSelected(m_currentMonsterPoint, true);

            // No reward id (-1), or no reward row, closes the tip instead of showing it.
            if (m_currentSelectTableItem.m_miniMapData.OfflineRewardID == -1)
            {
                CloseMonsterTipsPanel();
                return;
            }

            Tab_OfflineReward monsterDropData =
                DataInstance<Tab_OfflineReward>.Instance.GetDataById(m_currentSelectTableItem.m_miniMapData
                    .OfflineRewardID);
            if (monsterDropData == null)
            {
                CloseMonsterTipsPanel();
                return;
            }

            if (!m_monsterTipsPanel.activeSelf)
            {
                m_monsterTipsPanel.SetActive(true);
            }

            int nLine = 3;
            // Scene types 0 and 2 show a level and a defence recommendation plus drop lines; every
            // other type shows two attribute recommendations with no lines.
            if (monsterDropData.SceneType == 0 || monsterDropData.SceneType == 2)
            {
                string showLevel = "";
                bool enough = false;
                if (monsterDropData.SceneType == 2)
                {
                    // Type 2 levels are stored offset by 10000 and compared against the YuanShen
                    // level. Example: RecMinLv 10035 shows 35 and needs YuanShen level 35 or more.
                    showLevel =
                        string.Format(StrDictionary.GetClientDictionaryString("#{60000033}"),
                            monsterDropData.RecMinLv - 10000);
                    enough = m_playerData.YuanShenData.YuanShenLevel >= (monsterDropData.RecMinLv - 10000);
                }
                else
                {
                    showLevel = monsterDropData.RecMinLv.ToString();
                    enough = m_playerData.MainPlayerBaseAttr.Level >= monsterDropData.RecMinLv;
                }

                m_recommendLevelValueLabel.text = showLevel;
                SetLabelColorByEnough(m_recommendLevelNameLabel, enough);
                SetLabelColorByEnough(m_recommendLevelValueLabel, enough);
                m_recommendDefenceValueLabel.text = monsterDropData.RecMinDef.ToString();
                enough = m_playerData.AttrData.PMDefence >= monsterDropData.RecMinDef;
                SetLabelColorByEnough(m_recommendDefenceNameLabel, enough);
                SetLabelColorByEnough(m_recommendDefenceValueLabel, enough);


                // Starts from three lines (blue equip, purple equip, exp) and drops one for each
                // equip whose level or count is -1. bJustOneEquip records that the purple one is
                // missing.
                nLine = 3;
                bool bJustOneEquip = false;
                //蓝装 
                if (monsterDropData.ViewDroplevelList[0] == -1 || monsterDropData.ViewDropNumList[0] == -1)
                {
                    nLine--;
                }

                //紫装
                if (monsterDropData.ViewDroplevelList[1] == -1 || monsterDropData.ViewDropNumList[1] == -1)
                {
                    nLine--;
                    bJustOneEquip = true;
                }

                // Hides every existing line, then takes nLine lines named by index, so
                // SetMonsterTipsLine can reach them by child index.
                NGUITools.HideChildren(m_monsterInfoGrid, itemRoot05);
                for (int i = 0; i < nLine; i++)
                {
                    GameObject temp = NGUITools.GetChild(m_monsterInfoGrid.gameObject, itemRoot05, m_prfbInfoLine);
                    temp.name = i.ToString();
                    temp.SetActive(true);
                }

                // The optional YuanShen exp line is added after the others at index nLine and
                // filled at once.
                if (monsterDropData.YuanShenExp != -1)
                {
                    GameObject huaShenExpLine = NGUITools.GetChild
                        (m_monsterInfoGrid.gameObject, itemRoot05, m_prfbInfoLine);
                    huaShenExpLine.name = nLine.ToString();
                    huaShenExpLine.SetActive(true);
                    SetMonsterTipsLine(EInfoLineType.HuaShenExp, nLine,
                        StrDictionary.GetClientDictionaryString("#{650013}"), GetExpString(monsterDropData.YuanShenExp), -1);
                }

                m_monsterInfoGrid.Reposition();

                //经验
                SetMonsterTipsLine(EInfoLineType.Exp, nLine - 1, StrDictionary.GetClientDictionaryString("#{1667030}"),
                    GetExpString(monsterDropData.StandardExp), -1);
                if (nLine > 1 && nLine < 3)
                {
                    //equip
                    if (bJustOneEquip)
                    {
                        SetMonsterTipsLine(EInfoLineType.BlueEquip, 0,
                            GetDropEquipName(monsterDropData.ViewDroplevelList[0]),
                            GetEquipUnitString(monsterDropData.ViewDropNumList[0]), monsterDropData.ViewDroplevelList[0]);
                    }
                    else
                    {
                        SetMonsterTipsLine(EInfoLineType.PurPleEquip, 0,
                            GetDropEquipName(monsterDropData.ViewDroplevelList[1]),
                            GetEquipUnitString(monsterDropData.ViewDropNumList[1]), -1);
                    }
                }
                else if (nLine == 3)
                {
                    SetMonsterTipsLine(EInfoLineType.BlueEquip, 0,
                        GetDropEquipName(monsterDropData.ViewDroplevelList[0]),
                        GetEquipUnitString(monsterDropData.ViewDropNumList[0]), monsterDropData.ViewDroplevelList[0]);
                    SetMonsterTipsLine(EInfoLineType.PurPleEquip, 1,
                        GetDropEquipName(monsterDropData.ViewDroplevelList[1]),
                        GetEquipUnitString(monsterDropData.ViewDropNumList[1]), -1);
                }
            }
            else
            {
                // Attribute recommendations reuse the level and defence labels, with names built
                // from dictionary text plus the attribute's dictionary id.
                m_recommendLevelValueLabel.text = monsterDropData.RecAttrValueList[0].ToString();
                m_recommendLevelNameLabel.text = StrDictionary.GetClientDictionaryString("#{11006}") +
                                                 StrDictionary.GetClientDictionaryString(monsterDropData
                                                     .RecAttrIdList[0]) + "：";
                bool enough = IsJieYuanPropertyEnough(monsterDropData.RecAttrIdList[0],
                    monsterDropData.RecAttrValueList[0]);
                SetLabelColorByEnough(m_recommendLevelNameLabel, enough);
                SetLabelColorByEnough(m_recommendLevelValueLabel, enough);

                m_recommendDefenceValueLabel.text = monsterDropData.RecAttrValueList[1].ToString();
                m_recommendDefenceNameLabel.text = StrDictionary.GetClientDictionaryString("#{11006}") +
                                                   StrDictionary.GetClientDictionaryString(monsterDropData
                                                       .RecAttrIdList[1]) + "：";
                enough = IsJieYuanPropertyEnough(monsterDropData.RecAttrIdList[1], monsterDropData.RecAttrValueList[1]);
                SetLabelColorByEnough(m_recommendDefenceNameLabel, enough);
                SetLabelColorByEnough(m_recommendDefenceValueLabel, enough);
                nLine = 0;
            }

            // Background heights follow the grid's child count: 4 → 258/192, 3 → 238/168, 2 →
            // 218/144, 1 → 194/120. Any other count, including 0, gets 161/86.
            int nActiveCount = m_monsterInfoGrid.transform.childCount;

            switch (nActiveCount)
            {
                case 4:
                    m_monsterTipsMainBg.height = 258;
                    m_monsterTipsSubBg.height = 192;
                    break;
                case 3:
                    m_monsterTipsMainBg.height = 238;
                    m_monsterTipsSubBg.height = 168;
                    break;
                case 2:
                    m_monsterTipsMainBg.height = 218;
                    m_monsterTipsSubBg.height = 144;
                    break;
                case 1:
                    m_monsterTipsMainBg.height = 194;
                    m_monsterTipsSubBg.height = 120;
                    break;
                default:
                    m_monsterTipsMainBg.height = 161;
                    m_monsterTipsSubBg.height = 86;
                    break;
            }
            
            // Places the tip next to the monster dot in UIRoot space. A dot left of x -150 puts
            // the tip to its right at half the tip's width + 50; otherwise it sits to the left at
            // half the width - 20. A dot below y -50 raises the tip by half its height - 40;
            // otherwise it is lowered by half its height.
            Vector3 monsterPointInSetPanel = UIRoot.list[0].transform.InverseTransformPoint(m_currentMonsterPoint.transform.position);
            float disX = m_monsterTipsMainBg.width * 0.5f;
            float disY = 0;
            if (monsterPointInSetPanel.x < -150)
            {
                disX *= -1;
                disX += -50;
            }
            else
            {
                disX -= 20;
            }

            if (monsterPointInSetPanel.y < -50)
            {
                disY = -m_monsterTipsMainBg.height * 0.5f + 40;
            }
            else
            {
                disY = m_monsterTipsMainBg.height * 0.5f;
            }

            m_monsterTipsMainBg.transform.localPosition = new Vector3(monsterPointInSetPanel.x - disX,
                monsterPointInSetPanel.y - disY);
        }  
    }

    private PlayerData PlayerData
    {
        get { return GameManager.gameManager.PlayerDataPool; }
    }

    /// <summary>
    /// Compares the player's matching attack or defence value with the required value. An id
    /// outside the six listed property types always counts as not enough.
    /// </summary>
    private bool IsJieYuanPropertyEnough(int nId, int nRequireValue)
    {
        switch ((EPropertyType) nId)
        {
            case EPropertyType.EProperty_XuanMingAttack:
                return PlayerData.AttrData.XuanMingAttack >= nRequireValue;
            case EPropertyType.EProperty_XuanMingDefence:
                return PlayerData.AttrData.XuanMingDefence >= nRequireValue;
            case EPropertyType.EProperty_ChunYangAttack:
                return PlayerData.AttrData.ChunYangAttack >= nRequireValue;
            case EPropertyType.EProperty_ChunYangDefence:
                return PlayerData.AttrData.ChunYangDefence >= nRequireValue;
            case EPropertyType.EProperty_WuJiAttack:
                return PlayerData.AttrData.WuJiAttack >= nRequireValue;
            case EPropertyType.EProperty_WuJiDefence:
                return PlayerData.AttrData.WuJiDefence >= nRequireValue;
            default:
                return false;
        }
    }

    /// <summary>
    /// Level and Defence lines never get a colour from SetMonsterTipsLine; only the equip and exp
    /// types are coloured.
    /// </summary>
    private enum EInfoLineType
    {
        Level,//    //最佳等级
        Defence,//  //防御
        BlueEquip,// //蓝装
        PurPleEquip,// //紫装
        Exp,//       //经验
        HuaShenExp, //化神经验
    }

    private void SetMonsterTipsLine(EInfoLineType nType, int nChildIndex, string sName, string sValue,
        int nQuality = -1)
    {
        // The child index must exist in the grid or GetChild throws; TargetItemOnClick creates the
        // lines before filling them.
        Transform child = m_monsterInfoGrid.transform.GetChild(nChildIndex);
        UILabel nameLabel = child.Find("NameLabel").GetComponent<UILabel>();
        UILabel valueLabel = child.Find("ValueLabel").GetComponent<UILabel>();

        nameLabel.text = sName;
        valueLabel.text = sValue;
        switch (nType)
        {
            case EInfoLineType.BlueEquip:
                // Blue equip colour depends on the hundreds digit of nQuality. 105 gives 1 and
                // uses arrColor[0]; the default -1 gives 0 and uses arrColor[2].
                if ((nQuality/100) == 1)
                {
                    UIManager.SetLabelColor(nameLabel,MiniMapData.arrColor[0]);
                }
                else
                {
                    UIManager.SetLabelColor(nameLabel,MiniMapData.arrColor[2]);
                }
                
          
                break;
            case EInfoLineType.PurPleEquip:
                UIManager.SetLabelColor(nameLabel,MiniMapData.arrColor[3]);
                break;
            case EInfoLineType.Exp:
                UIManager.SetLabelColor(nameLabel,MiniMapData.arrColor[1]);
                break;
            case EInfoLineType.HuaShenExp:
                UIManager.SetLabelColor(nameLabel, MiniMapData.arrColor[3]);
                break;
        }
    }

    private string GetEquipUnitString(int nCount)
    {
        StringBuilder stringBuilder = new StringBuilder();
        // Count followed by the unit word from dictionary entry 1667031.
        stringBuilder.Append(nCount).Append(StrDictionary.GetClientDictionaryString("#{1667031}"));
        return stringBuilder.ToString();
    }

    private string m_Xian;

    private string GetDropEquipName(int nStrId)
    {
        StringBuilder stringBuilder = new StringBuilder();
        int id = 29000;
        // The name is looked up at dictionary id 29000 + nStrId, so level 5 reads entry 29005. The
        // builder is then cleared and refilled, so the result is the name plus a full-width colon.
        stringBuilder.Append("#{").Append(id + nStrId).Append("}");
        string sName = StrDictionary.GetClientDictionaryString(id + nStrId);
        stringBuilder.Remove(0, stringBuilder.Length);
        stringBuilder.Append(sName).Append("：");
        return stringBuilder.ToString();
    }

    private string GetExpString(Int64 nExp)
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Remove(0, stringBuilder.Length);
        // Number text from Utils.GetHpString followed by the suffix from dictionary entry 1667032.
        stringBuilder.Append(Utils.GetHpString(nExp));
        stringBuilder.Append(StrDictionary.GetClientDictionaryString("#{1667032}"));

        return stringBuilder.ToString();
    }

    public static void SetLabelColorByEnough(UILabel label, bool nEnough)
    {
        // A null label is ignored. Enough uses a fixed colour string; not enough reads its colour
        // string from dictionary entry 3717. Both go through getColorByString.
        if (label == null)
        {
            return;
        }

        string sColorStr = "";
        if (nEnough)
        {
            sColorStr = "5FFFB9ff";
            label.color = UIManager.Instance().getColorByString(sColorStr);
        }
        else
        {
            sColorStr = StrDictionary.GetClientDictionaryString("#{3717}");
            label.color = UIManager.Instance().getColorByString(sColorStr);
        }
    }

    private void CloseMonsterTipsPanel()
    {
        m_monsterTipsPanel.SetActive(false);
    }
    
    private void RemovePathPointByWalkPass()
    {
        if (m_pathPointContainer == null)
        {
            return;
        }

        Transform transform;

        // Works on a snapshot of the container's children, so hiding dots doesn't disturb the
        // iteration. Any dot within EAT_POINT_RANGE of the arrow is hidden, along with every dot
        // of lower index, and the scan restarts whenever lower-index dots were removed. Example:
        // eating dot 6 hides dots 0 to 5 too; eating the end dot (10000 + n) hides all of them.
        List<Transform> list = new List<Transform>();
        for (int j = 0; j < m_pathPointContainerTr.childCount; j++)
        {
            transform = m_pathPointContainerTr.GetChild(j);
            list.Add(transform);
        }

        int index;
        bool restart;
        do
        {
            restart = false;
            for (int i = 0; i < list.Count; i++)
            {
                transform = list[i];
                if (Vector3.Distance(m_heroArrowTr.localPosition, transform.localPosition) < EAT_POINT_RANGE)
                {
                    index = int.Parse(transform.name);
                    NGUITools.HideChild(itemRoot01, transform.gameObject);
                    list.RemoveAt(i);
                    if (RemovePassOverPoint(list, index))
                    {
                        restart = true;
                        break;
                    }

                    // Steps back one place because the current entry was removed from the list.
                    i--;
                }
            }
        } while (restart);

        list.Clear();
        list = null;
    }

    /// <summary>
    /// Hides and removes every entry whose numeric name is below currentIndex, and reports whether
    /// any was removed. Names must parse as integers or int.Parse throws.
    /// </summary>
    private bool RemovePassOverPoint(List<Transform> arr, int currentIndex)
    {
        if (arr == null || arr.Count == 0)
        {
            return false;
        }

        bool ret = false;
        Transform transform;
        for (int i = 0; i < arr.Count; i++)
        {
            transform = arr[i];
            if (int.Parse(transform.name) < currentIndex)
            {
                ret = true;
                NGUITools.HideChild(itemRoot01, transform.gameObject);
                arr.RemoveAt(i);
                i--;
            }
        }

        return ret;
    }

    public static float GetDirFromVector(Vector3 vect)
    {
        // Angle in radians measured from +Z toward +X; for example, (1, 0, 0) gives π/2 and (0, 0,
        // 1) gives 0.
        return (float) Mathf.Atan2(vect.x, vect.z);
    }

    public void SwitchPageBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // ShenYu scenes and other-world scenes block the world tab with a tip. Otherwise the tab
        // flips, and the change-to-world and return-to-zone buttons always show opposite states.
        if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            MessageTipManager.ShowTips(99244);
            return;
        }

        if (Utils.IsInOtherWorld())
        {
            MessageTipManager.ShowTips(99115);
            return;
        }

        if (m_eCurrentPanelIndex == ePanelIndex.ZoneTab)
        {
            m_changeToWorldBtn.SetActive(false);
            m_returnToZoneBtn.SetActive(!m_changeToWorldBtn.activeSelf);
            SetActiveContentPanel(ePanelIndex.WorldTab);
        }
        else
        {
            m_changeToWorldBtn.SetActive(true);
            m_returnToZoneBtn.SetActive(!m_changeToWorldBtn.activeSelf);
            SetActiveContentPanel(ePanelIndex.ZoneTab);
        }
    }

    private void SetActiveContentPanel(ePanelIndex panelIndex)
    {
        // Both panels are switched off before the chosen one is switched on, so exactly one is
        // visible.
        m_eCurrentPanelIndex = panelIndex;

        for (int i = (int) ePanelIndex.ZoneTab; i <= (int) ePanelIndex.WorldTab; i++)
        {
            m_arrPanels[i].SetActive(false);
        }

        m_arrPanels[(int) panelIndex].SetActive(true);


        switch (panelIndex)
        {
            case ePanelIndex.ZoneTab:
            {
                m_MapLabel.text = StrDictionary.GetClientDictionaryString("#{2003218}");
            } break;
            case ePanelIndex.WorldTab:
            {
                m_MapLabel.text = StrDictionary.GetClientDictionaryString("#{2003219}");
                PlayTween();
                CloseMonsterTipsPanel();
                // Scene buttons are refreshed on every visit to the world tab. The world map
                // texture load is queued only on the first visit, until InitSceneData resets the
                // flag.
                InitSceneBtns(m_isInitSceneBtn);
                if (!m_isInitSceneBtn)
                {
                    m_isInitSceneBtn = true;
                    GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/MiniMap/worldmap",
                        m_worldMapBgTexture, null));
                }
            } break;
        }
    }

    /// <summary>
    /// Builds a TweenScale on the world panel when none was bound, scaling from 1.25 to 1 over 0.8
    /// seconds. Each call restarts it from the 'from' scale.
    /// </summary>
    private void PlayTween()
    {
        if (m_TweenScale == null)
        {
            m_TweenScale = m_plnWorld.AddComponent<TweenScale>();
            m_TweenScale.duration = 0.8f;
            m_TweenScale.from = Vector3.one * 1.25f;
            m_TweenScale.to = Vector3.one;
        }

        m_TweenScale.transform.localScale = m_TweenScale.from;
        m_TweenScale.ResetToBeginning();
        m_TweenScale.PlayForward();
    }

    public int GetFestivalBoss(int sceneId)
    {
        // Returns the boss count of the first entry for this scene with a count above 0, or -1
        // when the list is null or nothing matches.
        var list = GameManager.gameManager.PlayerDataPool.GetSceneBoss();
        if (list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].BossNum > 0 && list[i].SceneId == sceneId)
                {
                    return list[i].BossNum;
                }
            }
        }
        
        return -1;
    }

    private void InitSceneBtns(bool isInit)
    {
        var list = DataInstance<Tab_SceneClass>.Instance.ListData;
        bool bFirst = true;
        // Only Type 0 scenes with a WorldMap value and an existing child named Btn_<WorldMap> get
        // a button. bFirst limits the layer chooser to the first scene with a YuanShen limit.
        for (int i = 0; i < list.Count; i++)
        {
            var sc = list[i];
            if (sc.Type != 0)
            {
                continue;
            }

            if (sc.WorldMap == -1)
            {
                continue;
            }

            Transform childIcon = m_sceneBtnContainer.transform.Find("Btn_" + sc.WorldMap);
            if (childIcon == null)
            {
                continue;
            }

            SceneEnterBtn btn = CheckAndAddComp<SceneEnterBtn>(childIcon.gameObject);
            btn.SetCityName(sc.Name);
            btn.SetBossNum(GetFestivalBoss(sc.SceneID));
            btn.SetLevelLimit(sc.LevelRange);
            btn.SetMapIcon(sc.WorldMap.ToString());
            btn.m_sc = sc;
            btn.ShowCurrentSign(false);
            // A button is grey when both parts hold. Part one: the player's level is below
            // LevelLimit, or LevelLimit < 1. Part two: a YuanShen limit is set and not reached, or
            // YuanShenLevelLimit < 1. Example: LevelLimit 30 at level 40 makes it normal.
            // LevelLimit 0 with YuanShenLevelLimit 0 makes it grey.
            if ((GameManager.gameManager.PlayerDataPool.AttrData.Level < sc.LevelLimit || sc.LevelLimit < 1) &&
                ((sc.YuanShenLevelLimit > 0 &&
                  GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel < sc.YuanShenLevelLimit) ||
                 sc.YuanShenLevelLimit < 1))
            {
                btn.ShowBtn(SceneEnterBtn.eStatus.GRAY);
            }
            else
            {
                btn.ShowBtn(SceneEnterBtn.eStatus.NORMAL);
                if (GameManager.gameManager.RunningScene == sc.SceneID)
                {
                    btn.ShowCurrentSign(true);
                    // Scrolls the world map so the current scene's button shows. The panel's x
                    // moves by minus the button's UIRoot x, capped at 70, and the clip offset
                    // follows as -x + 70. Example: panel at 0, button at 100 gives x -100 and clip
                    // 170. A result below -328 becomes -328 * (buttonX / 328 - 1), so a button at
                    // 500 gives -172.
                    Vector3 screenPos =
                        UIRoot.list[0].transform.InverseTransformPoint(btn.transform.position);
                    Vector3 location = m_worldMapScrollView.panel.transform.localPosition;
                    location -= new Vector3(screenPos.x, 0);
                    if (location.x > 70)
                    {
                        location = new Vector3(70, location.y);
                    }

                    if (location.x < -328)
                    {
                        location = new Vector3((-328) * ((-screenPos.x / -328) - 1), location.y);
                    }

                    m_worldMapScrollView.panel.transform.localPosition = location;
                    m_worldMapScrollView.panel.clipOffset = new Vector2(-location.x + 70, 0);
                }
            }

            // Scenes with a YuanShen limit open the layer chooser rather than entering directly.
            // Only the first such scene gets a handler in this loop; the layers behind it are
            // listed by InitChooseLayerPanel.
            if (sc.YuanShenLevelLimit > 0)
            {
                if (bFirst)
                {
                    bFirst = false;
                    InitChooseLayerPanel(sc.SceneID, childIcon);
                    UIEventListener.Get(btn.gameObject).onClick = OnClickShowChooseBtn;
                }
            }
            else
            {
                UIEventListener.Get(btn.gameObject).onClick = SceneEnterBtnOnClick;
            }
        }
    }

    private void OnClickShowChooseBtn(GameObject go)
    {
        // Scrolls the layer list to the recommended layer, with rows 45 units apart and a limit of
        // CengCount - 3 rows. Example: CengCount 8 gives a limit of 225; recommendation 2 gives
        // 90, so the panel y is -94 + 90 and the clip offset is -90.
        MaxPostion = 45 * (CengCount - 3);
        m_ChooseLayerPanel.SetActive(true);
        int tag1 = Mathf.Min(45 * vRecommend, MaxPostion);
        m_ChooseScrollView.panel.transform.localPosition = new Vector3(m_ChooseScrollView.panel.transform.localPosition.x,-94 + tag1,0);
        m_ChooseScrollView.panel.clipOffset = new Vector2(0, 0 - tag1);
    }

    private void InitChooseLayerPanel(int SceneID,Transform postition)
    {
        // CengCount counts every scene row with a YuanShen limit, across all scenes. The list
        // itself walks consecutive ids from SceneID and stops at the first missing row or negative
        // limit.
        var lstTabData = DataInstance<Tab_SceneClass>.Instance.ListData;
    
        CengCount = 0;
        for (int i = 0; i < lstTabData.Count; i++)
        {
            if (lstTabData[i].YuanShenLevelLimit > 0)
            {
                CengCount++;
            }
        }
        
        GameObject obj;
        
        NGUITools.HideChildren(m_ChooseGrid, itemRoot06);

        // The chooser opens 120 units left of and 100 units above the clicked scene button.
        m_ChooseLayerPanel.transform.localPosition = new Vector3(postition.localPosition.x - 120,postition.localPosition.y + 100,postition.localPosition.z);

        int ShenYuLv = GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel;

        long power = GameManager.gameManager.PlayerDataPool.AttrData.CombatValue;
        
        int MaxCeng = 0;
        for (int i = 0; i < CengCount; i++)
        {

            var sd = DataInstance<Tab_SceneClass>.Instance.GetDataById(SceneID + i);

            if (sd == null)
            {
                break;
            }
            
            if (sd.YuanShenLevelLimit < 0)
            {
                break;
            }
            
            // Records the highest layer index whose YuanShen level and combat power requirements
            // the player meets. These fields aren't reset here, so if no row qualifies they keep
            // their earlier values, 0 at first.
            if (ShenYuLv >= sd.YuanShenLevelLimit)
            {
                vYuanshenLV = i;
            }

            if (power >= sd.PowerLimit)
            {
                vPowerCeng = i;
            }
            obj = NGUITools.GetChild(m_ChooseGrid.transform, itemRoot06, m_LayerItem);
            // Items are named by scene id, and OnClickChangeYuanShenMap parses the name back to
            // pick the scene.
            obj.name = (SceneID + i).ToString();
            obj.transform.Find("Label").GetComponent<UILabel>().text = sd.Name;

            UIEventListener.Get(obj).onClick = OnClickChangeYuanShenMap;

            MaxCeng++;
        }

        // The recommendation is the higher of the two indices, e.g. a level index of 4 and a power
        // index of 2 recommend 4.
        if (vYuanshenLV > vPowerCeng)
        {
            vRecommend = vYuanshenLV;
        }

        else
        {
            vRecommend = vPowerCeng;
        }
        
        
        m_ChooseGrid.Reposition();
    }

    public int vRecommend;
    public int vYuanshenLV;
    public int vPowerCeng;
    private int MaxPostion;
    private int CengCount;

    private void OnClickChangeYuanShenMap(GameObject go)
    {
        StartCoroutineManager.inst.StopCoroutine(RestoreClickState());
        AddAndProcessCoroutine(RestoreClickState());
        // The scene comes from the item's name. The change goes ahead only when MiniMapData's
        // condition check passes for that scene row.
        int sceneID = int.Parse(go.name);
        Tab_SceneClass sc = DataInstance<Tab_SceneClass>.Instance.GetDataById(sceneID);
        if (GameManager.gameManager.PlayerDataPool.MiniMapData.CheckChangeSceneCondition(sc, true))
        {
            ChangeScene(sc);
        }
    }

    /// <summary>
    /// Re-enables scene button clicks two seconds after the coroutine starts.
    /// </summary>
    private IEnumerator RestoreClickState()
    {
        yield return new WaitForSeconds(2.0f);
        m_isCanClick = true;
    }

    private void SceneEnterBtnOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Ignores clicks until RestoreClickState runs, so rapid taps can't send several scene
        // changes.
        if (!m_isCanClick)
        {
            return;
        }

        m_isCanClick = false;
        AddAndProcessCoroutine(RestoreClickState());
        AddAndProcessCoroutine(RestoreClickState());
        if (go == null)
        {
            return;
        }

        SceneEnterBtn myBtn = CheckAndAddComp<SceneEnterBtn>(go);
        if (myBtn == null)
        {
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.MiniMapData.CheckChangeSceneCondition(myBtn.m_sc,true))
        {
            ChangeScene(myBtn.m_sc);
        }
    }

    private void ChangeScene(Tab_SceneClass sc)
    {
        // Clears cached UI, closes UI 41, then asks the main player to change to the scene through
        // a CG_WorldTrans message holding its id.
        UIManager.ClearAllCacheUI();
        UIManager.CloseUI(41);
        CG_WorldTrans msg = new CG_WorldTrans();
        msg.SceneId = sc.SceneID;
        ObjManager.Instance.MainPlayer.ChangeScene(msg);
    }

    public void ZoneBtnOnClick()
    {
        SetActiveContentPanel(ePanelIndex.ZoneTab);
    }

    public void CountryBtnOnClick()
    {
    }

    public void WorldBtnOnClick()
    {
        SetActiveContentPanel(ePanelIndex.WorldTab);
    }

    private List<Tab_MiniMap> GetTargetListByType(MiniMapData.eZoneTargetType type)
    {
        // Builds a new list of rows of one type. Monsters are kept unless they are
        // ST_TUTENG_EFFECT rows, which survive only in scenes 981, 982 or 985 with RefreshLevel -1
        // or equal to the player's ShenYuLevel. NPC and transfer rows are all kept.
        List<Tab_MiniMap> tempList = new List<Tab_MiniMap>();

        for (int i = 0; i < m_lstMinimapData.Count; i++)
        {
            var tabMinimap = m_lstMinimapData[i];
            if (tabMinimap.Type != (int) type)
            {
                continue;
            }
            

            if (type == MiniMapData.eZoneTargetType.ZTT_MONSTER)
            {
                if (tabMinimap.ShowType != (int)eShowType.ST_TUTENG_EFFECT)
                {
                    tempList.Add(tabMinimap);
                }
                else if ((tabMinimap.Scene == 981 || tabMinimap.Scene == 982 || tabMinimap.Scene == 985) &&
                    (tabMinimap.RefreshLevel == -1 || tabMinimap.RefreshLevel ==
                        GameManager.gameManager.PlayerDataPool.OtherWorldData.ShenYuLevel))
                {
                    tempList.Add(tabMinimap);
                }
            }
            else
            {
                tempList.Add(tabMinimap);
            }
        }

        return tempList;
    }

    private void SetZoneTargetType(MiniMapData.eZoneTargetType type)
    {
        // Choosing the type that is already shown does nothing, which is why InitUIData first
        // resets the type to ZIT_NONE.
        if (type == m_eCurrentZoneTargetType)
        {
            return;
        }

        NGUITools.HideChildren(m_npcPointContainer, itemRoot03);
        NGUITools.HideChildren(m_monsterPointContainer, itemRoot04);

        List<Tab_MiniMap> lstTargetData = GetTargetListByType(type);
        // Matches the number of list items to the number of targets. Example: 7 targets with 4
        // items creates 3 more, each wired to TargetItemOnClick. With fewer targets, the surplus
        // is hidden by passing the needed count. Any change in count resets the scroll view.
        int nNeedItemCount = lstTargetData.Count - m_gridZoneTargets.transform.childCount;
        bool bNeedDragPanel = nNeedItemCount != 0;
        if (nNeedItemCount > 0)
        {
            GameObject parent = m_gridZoneTargets.gameObject;
            for (int i = 0; i < nNeedItemCount; i++)
            {
                UIEventListener.Get(NGUITools.GetChild
                    (parent, itemRoot02, m_prfbTargetItemObj)).onClick = TargetItemOnClick;
            }
        }
        else if (nNeedItemCount < 0)
        {
            NGUITools.HideChildren(m_gridZoneTargets, itemRoot02, lstTargetData.Count);
        }

        switch (type)
        {
            case MiniMapData.eZoneTargetType.ZTT_NPC:
                DrawNpcPoints();
                break;
            case MiniMapData.eZoneTargetType.ZTT_MONSTER:
                DrawMonsterPoints();
                break;
        }

        GameObject go = null;
        TargetItemData tid = null;
        Tab_MiniMap md;
        int autoID = MiniMapData.GetPerfectGuaJiOffLineId();
        m_autoSelectItem = null;
        GameObject autoSelectItemObj = null;
        Transform girdTransfrom = m_gridZoneTargets.transform;

        for (int i = 0; i < lstTargetData.Count; i++)
        {
            md = lstTargetData[i];
            go = girdTransfrom.GetChild(i).gameObject;
            // Items are placed by hand at -index * cellHeight instead of by UIGrid repositioning.
            go.transform.localPosition = new Vector3(0, -i * m_gridZoneTargets.cellHeight, 0f);
            tid = CheckAndAddComp<TargetItemData>(go);
            tid.m_miniMapData = md;
            tid.Selected = false;
            tid.Index = i;
            tid.SetTargetName(md.Name, md.Quality);
            tid.Type = (int) type;
            tid.m_levelRangeLabel.text = new StringBuilder().Append("Lv.").Append(md.MinLvl).Append("-")
                .Append(md.MaxLvl).ToString();
            tid.SetShoeIcon(md.IsShowFlyShoe);
            
            Vector3 selectedSign = tid.m_selectedNameLabel.transform.localPosition;
            Vector3 unSelectedSign = tid.m_unSelectedNameLabel.transform.localPosition;
            // Flag rows centre both name labels and hide the level range. Other rows reapply the
            // positions their labels had at the start of this pass.
            if (md.ShowType == (int)eShowType.ST_Flag)
            {
                tid.m_selectedNameLabel.transform.localPosition = Vector3.zero;
                tid.m_unSelectedNameLabel.transform.localPosition = Vector3.zero;
                tid.m_levelRangeLabel.gameObject.SetActive(false);
            }
            else
            {
                tid.m_selectedNameLabel.transform.localPosition = selectedSign;
                tid.m_unSelectedNameLabel.transform.localPosition = unSelectedSign;
                tid.m_levelRangeLabel.gameObject.SetActive(true);
            }

            // The first row whose OfflineRewardID equals MiniMapData.GetPerfectGuaJiOffLineId is
            // selected automatically by DelayToSelect, unless that id is -1.
            if (autoID != -1 && m_autoSelectItem == null)
            {
                if (md.OfflineRewardID == autoID)
                {
                    autoSelectItemObj = go;
                    m_autoSelectItem = tid.gameObject.GetComponent<ScrollviewItemFit>();
                }
            }
        }

        if (bNeedDragPanel)
        {
            m_scrollView.ResetPosition();
        }

        m_eCurrentZoneTargetType = type;

        if (m_currentTargetTabBtn != null)
        {
            m_currentTargetTabBtn.transform.Find("Selected").gameObject.SetActive(false);
            m_currentTargetTabBtn.transform.Find("UnSelected").gameObject.SetActive(true);
        }

        // The tab button is looked up by the type's integer name; the previous one is switched
        // back to its UnSelected look.
        m_currentTargetTabBtn = m_targetTabBtnContainer.transform.Find(((int) m_eCurrentZoneTargetType).ToString())
            .gameObject;

        m_currentTargetTabBtn.transform.Find("Selected").gameObject.SetActive(true);
        m_currentTargetTabBtn.transform.Find("UnSelected").gameObject.SetActive(false);
        AddAndProcessCoroutine(DelayToSelect(autoSelectItemObj));
    }

    IEnumerator DelayToSelect(GameObject vGo)
    {
        // Yields once before clicking the chosen item. Items at index 5 or beyond are then centred
        // with an offset of -150.
        yield return 5;
        if (vGo != null)
        {
            TargetItemOnClick(vGo);
            if (m_autoSelectItem != null)
            {
                if (m_currentSelectTableItem != null)
                {
                    if (m_currentSelectTableItem.Index >= 5)
                    {
                        m_autoSelectItem.MoveToCenter(-150);
                    }
                }
            }
        }
    }

    public void NpcBtnOnClick()
    {
        SetZoneTargetType(MiniMapData.eZoneTargetType.ZTT_NPC);
    }

    public void MonsterBtnOnClick()
    {
        SetZoneTargetType(MiniMapData.eZoneTargetType.ZTT_MONSTER);
    }

    public void TransferBtnOnClick()
    {
        SetZoneTargetType(MiniMapData.eZoneTargetType.ZTT_TRANSFER);
    }

    public void CloseBtnOnClick()
    {
        // Clears the shown flag, removes the hero arrow and target effect groups, hides teammate
        // markers and closes UI 41.
        m_bOnShow = false;
        EffectManager.Instance.RemoveByGroupName("HeroArrowEffect");
        EffectManager.Instance.RemoveByGroupName("TargetPointEffect");
        HideAllTeamerPoints();
        UIManager.CloseUI(41);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
    }

    private void HideAllTeamerPoints()
    {
        // Called from InitUIData after the array is built; the event handler and
        // UpdateTeamerPosits also rely on it being set.
        for (int i = 0; i < m_arrTeamerPoint.Length; i++)
        {
            m_arrTeamerPoint[i].HideAllIcon();
        }
    }

    private void CalcMapBoardSize()
    {
        if (m_mapBgLogicSprite == null)
        {
            return;
        }

        // Works out how many screen pixels one UI unit covers, from the UIRoot's fit mode. With
        // both fit flags, a manual aspect above 1.5 uses widths; otherwise heights. Example:
        // manualHeight 720 on a 1080-pixel screen with a 512-wide background gives 768 pixels.
        // With neither flag, both factors stay 0 and the results are NaN.
        UIRoot root = NGUITools.FindInParents<UIRoot>(UICamera.mainCamera.gameObject);

        float calcValue_1 = 0;
        float calcValue_2 = 0;

        if (root.fitWidth && root.fitHeight)
        {
            if (root.manualWidth / (float) root.manualHeight > 1.5f)
            {
                calcValue_1 = root.manualWidth;
                calcValue_2 = Screen.width;
            }
            else
            {
                calcValue_1 = root.manualHeight;
                calcValue_2 = Screen.height;
            }
        }
        else if (root.fitWidth)
        {
            calcValue_1 = root.manualWidth;
            calcValue_2 = Screen.width;
        }
        else if (root.fitHeight)
        {
            calcValue_1 = root.manualHeight;
            calcValue_2 = Screen.height;
        }

        m_fMapBgScreenPhysicWidth = m_mapBgLogicSprite.width * calcValue_2 / calcValue_1;
        m_fMapBgScreenPhysicHeight = m_mapBgLogicSprite.height * calcValue_2 / calcValue_1;
        m_fMapBgTxtureScreenPhysicWidth = m_miniMapBgTexture.width * calcValue_2 / calcValue_1;
        m_fMapBgTxtureScreenPhysicHeight = m_miniMapBgTexture.height * calcValue_2 / calcValue_1;
    }

    private void SetPanelTitle(string title)
    {
        m_nameAndCoordinate.text = title;
    }

    public override void Update()
    {
        Obj_MainPlayer player = ObjManager.Instance.MainPlayer;
        if (player == null)
        {
            return;
        }

        // Marker updates stop while the world tab is shown.
        if (m_eCurrentPanelIndex != ePanelIndex.ZoneTab)
        {
            return;
        }

        // Screen size is recomputed every frame only in the editor, where the game view can be
        // resized.
        if (EnvUtils.IsUnity_Editor())
        {
            CalcMapBoardSize();
        }

        if (m_heroArrow != null && m_heroArrow.activeSelf)
        {
            m_heroArrowTr.localPosition = WorldPositConvertToPanelLocalPosit(
                player.Position.x, player.Position.z);

            // Path dots near the new arrow position are hidden right after the move, so the path
            // shrinks as the player walks.
            RemovePathPointByWalkPass();

            // World yaw turns clockwise seen from above, while a UI z rotation turns
            // counter-clockwise, so the sign is flipped; a yaw of 90 gives z -90.
            float angle = player.gameObject.transform.rotation.eulerAngles.y;
            m_heroArrowTr.rotation = Quaternion.Euler(0f, 0, -angle);
        }
    }

    public void SwitchZoneTab()
    {
        // Refuses the switch and logs an error when the right tab page's active child isn't named
        // ZoneTab or WorldTab.
        string activeBtn = RightTabAttributePage.curActivePage.transform.gameObject.name;
        if (GetTabType(activeBtn) == TabType.InvalidTab)
        {
            LogModule.ErrorLog("MiniMapPanel : SwitchZoneTab () is error TabType .");
            return;
        }

        SetActiveContentPanel(ePanelIndex.ZoneTab);
    }

    public void SwitchWorldTab()
    {
        string activeBtn = RightTabAttributePage.curActivePage.transform.gameObject.name;
        if (GetTabType(activeBtn) == TabType.InvalidTab)
        {
            LogModule.ErrorLog("MiniMapPanel : SwitchWorldTab () is error TabType .");
            return;
        }

        SetActiveContentPanel(ePanelIndex.WorldTab);
    }

    private void SwitchTab(ePanelIndex type)
    {
        SetActiveContentPanel(type);
        // Switches the panel, then fires the click handler of the InactiveBtn on the tab named
        // after the enum value (ZoneTab or WorldTab), so the tab buttons follow the panel.
        GameObject go = RightTabBtns.transform.Find(type.ToString()).gameObject;
        if (go != null)
        {
            ProUIButton btn = go.transform.Find("InactiveBtn").GetComponent<ProUIButton>();
            if (btn != null && btn.onClickObj != null)
            {
                btn.onClickObj(btn);
            }
        }
    }

    public void GoToZoneMap()
    {
        SwitchTab(ePanelIndex.ZoneTab);
    }

    private TabType GetTabType(string tab_Name)
    {
        // Maps tab object names to TabType; any other name is InvalidTab.
        switch (tab_Name)
        {
            case "ZoneTab":
                return TabType.ZoneTab;
            case "WorldTab":
                return TabType.WorldTab;
            default:
                return TabType.InvalidTab;
        }
    }

    private void WorldTransferRespond()
    {
        // Clears MiniMapData's pending world transfer flag when the transfer response event
        // arrives.
        GameManager.gameManager.PlayerDataPool.MiniMapData.m_isRequestWorldTrans = false;
    }

    private enum TabType
    {
        InvalidTab = -1,
        ZoneTab = 0,
        WorldTab = 1
    }

    private void UpdateTeamerPosits(GC_RetTeamerPosits vMsg)
    {
        // Fills the three slots from the message in order, e.g. a message with 2 entries hides
        // slot 2. An entry is hidden when it belongs to another scene or to the main player.
        // Leaving the team hides every slot.
        Games.LogicObj.Obj_MainPlayer mp = ObjManager.Instance.MainPlayer;
        if (mp == null)
        {
            return;
        }

        if (!mp.IsInTeam())
        {
            HideAllTeamerPoints();
            return;
        }

        TeamerPoint tp;
        TeamerPosits tPosit;
        for (int i = 0; i < m_arrTeamerPoint.Length; i++)
        {
            tp = m_arrTeamerPoint[i];
            if (i < vMsg.Data.Count)
            {
                tPosit = vMsg.Data[i];
                if(tPosit.SceneId != m_nSceneId)
                {
                    tp.HideAllIcon();
                    continue;
                }
                if(tPosit.UserGuid == mp.GUID)
                {
                    tp.HideAllIcon();
                    continue;
                }
                tp.transform.localPosition = WorldPositConvertToPanelLocalPosit(tPosit.X, tPosit.Z);
                // The IsLeader flag is passed to ShowIcon, which shows the teammate icon at its
                // converted panel position.
                tp.ShowIcon(tPosit.IsLeader);
            }
            else
            {
                tp.HideAllIcon();
            }
        }
    }

    private void UpdateDrawPath()
    {
        // Redraws from the shared path list when the minimap update event fires; an empty list
        // leaves the current dots as they are.
        DrawPathPoint(m_miniMapData.m_currentPathVectorPoint);
    }

    public void MonsterTipsMaskOnClick()
    {
        CloseMonsterTipsPanel();
    }

    public void OnClickShowSceneMirror()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Opens the mirror channel panel and turns its arrow 180 degrees.
        m_ChanelPanel.SetActive(true);
        m_ChanelArrow.transform.localRotation = Quaternion.Euler(0, 0, 180);
    }

    public override void OnEnable()
    {
        // The opening event maps to SwitchPageBtnOnClick, so it flips between the zone and world
        // tabs rather than only opening one.
        CEventManager.Instance.RegisterEvent(EEventType.Event_WorldTransferRespond, WorldTransferRespond);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ChangeMiniMapHeroSign, SetHeroArrowSign);
        CEventManager.Instance.RegisterEvent<GC_RetTeamerPosits>(EEventType.Event_UpdateMiniMapTeamerPosits,
            UpdateTeamerPosits);
        CEventManager.Instance.RegisterEvent(EEventType.Event_HideAllMiniMapTeamerPoints, HideAllTeamerPoints);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMiniMap, UpdateDrawPath);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnOpenMiniMap, SwitchPageBtnOnClick);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ChangeMiniMapTuTengEffect, ChangeTuTengEffect);
        // Recreates the polling timer only after OnDisable has reset the id to -1, and only once
        // InitUIData has built m_arrTeamerPoint.
        if (m_CyclingRequestTeamerPositId == -1 && m_arrTeamerPoint != null)
        {
            m_CyclingRequestTeamerPositId = CreateAndAddTimer(0, REQUEST_TEAMER_POSIT_INTERVAL, -1, false, CyclingRequestTeamerPosit);
        }
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_WorldTransferRespond, WorldTransferRespond);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ChangeMiniMapHeroSign, SetHeroArrowSign);
        CEventManager.Instance.UnRegisterEvent<GC_RetTeamerPosits>(EEventType.Event_UpdateMiniMapTeamerPosits,
            UpdateTeamerPosits);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_HideAllMiniMapTeamerPoints, HideAllTeamerPoints);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMiniMap, UpdateDrawPath);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnOpenMiniMap, SwitchPageBtnOnClick);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ChangeMiniMapTuTengEffect, ChangeTuTengEffect);

        // Resets the requested scene to -1, so the next Awake falls back to the running scene.
        GameManager.gameManager.PlayerDataPool.MiniMapData.SceneId = -1;
        
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_TUTENG);
        
        // Nulling the list makes ChangeTuTengEffect return early for events arriving after this
        // point.
        if (m_monsterPointList != null)
        {
            m_monsterPointList.Clear();
            m_monsterPointList = null;
        }
        RemoveTimer(m_myUpdateId);
        RemoveTimer(m_CyclingRequestTeamerPositId);
        // -1 marks the polling timer as removed, so OnEnable can create it again.
        m_CyclingRequestTeamerPositId = -1;
    }

    public override void OnDestroy()
    {
        // Destruction reuses OnDisable's cleanup: events unregistered, effects and timers removed.
        OnDisable();
    }

    private void ChangeTuTengEffect(int nObjId)
    {
        // A null list means the panel is disabled or not yet set up, so there is nothing to
        // update.
        if (m_monsterPointList == null)
        {
            return;
        }

        TuTengOccupyStateData targetData = null;

        // Finds the totem with this object id; when several match, the last one wins.
        for (int i = 0; i < BossData.m_TuTengList.Count; i++)
        {
            if (BossData.m_TuTengList[i].ObjId == nObjId)
            {
                targetData = BossData.m_TuTengList[i];
            }
        }

        if (targetData == null)
        {
            return;
        }

        // Updates only the first totem-type monster dot within 1 unit of the totem. State 1
        // creates the effect once and shows it; any other state hides it.
        for (int i = 0; i < m_monsterPointList.Count; i++)
        {
            if (m_monsterPointList[i].m_data.Type == (int) ePointType.PT_MONSTER &&
                m_monsterPointList[i].m_data.ShowType == (int) eShowType.ST_TUTENG_EFFECT &&
                MyUtility.GetDistance2D(new Vector3(m_monsterPointList[i].m_data.PosX, 0, m_monsterPointList[i].m_data.PosZ),
                    new Vector3(targetData.Posx, 0, targetData.Posz)) <= 1f)
            {
                if (targetData.State == 1)
                {
                    if (m_monsterPointList[i].effectName != EFFECT_NAME_TUTENG)
                    {
                        m_monsterPointList[i].effectName = EFFECT_NAME_TUTENG;
                        EffectManager.Instance.CreateEffect("WSUIEffect/" + EFFECT_NAME_TUTENG,
                        m_monsterPointList[i].m_effect, 0, EFFECT_NAME_TUTENG, -1, null);
                    }
                    
                    m_monsterPointList[i].m_effect.SetActive(true);
                }
                else
                {
                    m_monsterPointList[i].m_effect.SetActive(false);
                }

                break;
            }
        }
    }

    /// <summary>
    /// Id of the one-second timer created in Awake, removed in OnDisable.
    /// </summary>
    private int m_myUpdateId = -1;         //主更新interval标识
    /// <summary>
    /// Id of the teammate polling timer; -1 means there is no timer, which OnEnable checks before
    /// creating one.
    /// </summary>
    private int m_CyclingRequestTeamerPositId = -1;       // 循环更新队友坐标协议用Id

    #region BehaviorControl
    
    //设置点击状态
    private bool m_isCanClick;

    #endregion
    
    private TeamerPoint[] m_arrTeamerPoint;

    #region BottomRightTab

    private GameObject m_currentTargetTabBtn;
    #endregion

    #region forClickOnMapFunc

    //记录起点的位置
    private Vector2 m_mouseDownPos = Vector2.zero;

    #endregion

    /// <summary>
    /// Set in InitUIData as half the size difference between the full map texture and the visible
    /// background; FocusOnHero slides the texture by these amounts.
    /// </summary>
    private int DIFF_X_OF_ZOOM_PANEL;
    private int DIFF_Y_OF_ZOOM_PANEL;

    #region MiniMapData

    /// <summary>
    /// Running index for path dot names, reset to 0 by each DrawPathPoint call and increased by
    /// MakePathPoint.
    /// </summary>
    private int m_pathPointIndex = 0;

    #endregion

    
    
    /// <summary>
    /// The list item selected last; GoToBtnOnClick walks to its row, and TargetItemOnClick clears
    /// its highlight when another item is picked.
    /// </summary>
    private TargetItemData m_currentSelectTableItem;

    /// <summary>
    /// Monster dot highlighted for the selected item; the tip panel is placed relative to it.
    /// </summary>
    private GameObject m_currentMonsterPoint;
    private PlayerData m_playerData;
    private ScrollviewItemFit m_autoSelectItem = null;
    
    /// <summary>
    /// Monster dots drawn by DrawMonsterPoints, kept so ChangeTuTengEffect can find them by
    /// position; created in Awake and set to null in OnDisable.
    /// </summary>
    private List<MonsterPoint> m_monsterPointList;

    private GameObject m_ChanelBtn, m_ChanelArrow, m_ChanelPanel;
    /// <summary>
    /// Used as the effect's resource name, after the WSUIEffect folder prefix, and as its group
    /// name, which OnDisable removes.
    /// </summary>
    private string EFFECT_NAME_TUTENG = "WS_UI_ditu_04";

    private GameObject m_ChooseLayerPanel, m_LayerItem;

    private UIGrid m_ChooseGrid;
    private UIScrollView m_ChooseScrollView;
    private TweenScale m_TweenScale;
    private string m_strMapPlaceName;
}
