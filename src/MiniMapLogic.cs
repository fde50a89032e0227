/*
 * Drives the small radar map in the main HUD along with its nearby buttons for destiny, equipment
 * collection, free camera and the larger map panels. Awake resolves child objects through
 * InitAttr, registers event handlers and creates the three item roots. Init and OnEndLoadingScene
 * then load the current scene's size so that world X/Z positions can be scaled onto the map
 * texture. Event handlers, a repeating teamer-position request and Update move the hero arrow,
 * teammates and NPC or monster markers. Most drawing steps return early while m_radarPanel is
 * inactive, and OnEndLoadingScene deactivates it.
 */
using System;
using System.Collections.Generic;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class MiniMapLogic : ComponentBase
{
    /// <summary>
    /// Can run many times, from the Event_MiniMapLogicInit event and from
    /// EnterMiniMapPanelBtnOnClick. The scene data reload and the PvP button event run on every
    /// call. The timer, the radar click binding and the special NPC data are set up only on the
    /// first call, guarded by m_bInit.
    /// </summary>
    public void Init()
    {
        OnEndLoadingScene();
        bool shouldOpenDestinyNatalChart = GameManager.gameManager.PlayerDataPool.CardGameData.ShouldOpenPanel;

        if (m_sceneClassData != null)
        {
            // In a PvP scene the PvP button is always closed. Elsewhere it is shown only if the
            // contest data asks for it, and otherwise no event fires.
            if (m_sceneClassData.Type == (int) Tab_SceneClass.ESceneType.Pvp)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ClosePvpBtn);
            }
            else if (GameManager.gameManager.PlayerDataPool.PvPContestData.IsShowPvpEntryBtn)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowPvpBtn);
            }
        }

        if (m_bInit) return;
        m_bInit = true;

        // Starts the periodic teamer position request, spaced by
        // MiniMapPanel.REQUEST_TEAMER_POSIT_INTERVAL. The id is kept in
        // CyclingRequestTeamerPosit_id. The replies come back through the
        // Event_UpdateMiniMapTeamerPosits handler, UpdateTeamerPosits.
        CyclingRequestTeamerPosit_id = CreateAndAddTimer(0f, MiniMapPanel.REQUEST_TEAMER_POSIT_INTERVAL, -1, false, CyclingRequestTeamerPosit);

        // 小地图事件绑定
        UIEventListener.Get(m_radarPanel.gameObject).onClick = RadarPanelOnClick;
        // 初始化特殊NPC显示
        GameManager.gameManager.PlayerDataPool.MiniMapData.InitShiLiMapData();
    }

    /// <summary>
    /// Reloads the scene config for GameManager.RunningScene. WorldPositConvertToPanelLocalPosit
    /// divides by the logic size set here, so this must run before any marker is placed.
    /// </summary>
    public void OnEndLoadingScene()
    {
        m_intSceneId = GameManager.gameManager.RunningScene;
        m_sceneClassData = DataInstance<Tab_SceneClass>.Instance.GetDataById(m_intSceneId);
        // The instance id is shifted by one before it is stored in m_sceneMirrorId, so instance 0
        // is stored as 1.
        SetEnterButtonMapPlaceName(m_sceneClassData.Name, GameManager.Instance.PlayerDataPool.CurSceneInstId + 1);
        // 初始化场景参数
        m_sceneLogicWidth = m_sceneClassData.SceneMapLogicWidth;
        m_sceneLogicHeight = m_sceneClassData.SceneMapLogicWidth; // 正方形地图

        // Hiding the radar makes Update, AddObjPoint, RemoveObjPoint, the teamer updates and the
        // position requests all return early until the panel is activated again.
        m_radarPanel.SetActive(false);
    }

    /// <summary>
    /// Does nothing while the radar is hidden. Otherwise it clears the icons on every teamer slot
    /// without moving them.
    /// </summary>
    private void HideAllTeamerPoints()
    {
        if (!m_radarPanel.activeSelf) return;
        for (int i = 0; i < m_arrTeamerPoint.Length; ++i)
            m_arrTeamerPoint[i].HideAllIcon();
    }

    /// <summary>
    /// Slot i of m_arrTeamerPoint shows entry i of the server list. With 4 slots and 2 entries,
    /// slots 2 and 3 are hidden. A slot is also hidden when its teammate is in another scene or is
    /// the main player, so the main player never gets a teamer icon.
    /// </summary>
    private void UpdateTeamerPosits(GC_RetTeamerPosits vMsg)
    {
        Obj_MainPlayer mainPlayer = ObjManager.GetInstance().MainPlayer;
        if (mainPlayer == null)
            return;
        if (!m_radarPanel.activeSelf) return;
        if (!mainPlayer.IsInTeam())
            HideAllTeamerPoints();
        else
        {
            for (int i = 0; i < m_arrTeamerPoint.Length; ++i)
            {
                TeamerPoint point = m_arrTeamerPoint[i];

                if (i >= vMsg.Data.Count) point.HideAllIcon();
                else
                {
                    TeamerPosits data = vMsg.Data[i];
                    // 与主角不在同一地图时显示占位图
                    if (data.SceneId != GameManager.gameManager.RunningScene)
                        point.HideAllIcon();
                    // 主角本身无指示点
                    else if (data.UserGuid == mainPlayer.GUID)
                        point.HideAllIcon();
                    else
                    {
                        point.transform.localPosition = WorldPositConvertToPanelLocalPosit(data.X, data.Z);
                        point.ShowIcon(data.IsLeader);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The marker object is named with the table id. This is how FindPointTransById and the id
    /// lookups in AddObjPoint and RemoveObjPoint find it again.
    /// </summary>
    private void AddOneNpcPoint(Tab_MiniMap tData)
    {
        // Takes a child for the NPC container from itemRoot01. RemoveObjPoint returns NPC markers
        // through the same root, so each container stays paired with its root.
        GameObject go = NGUITools.GetChild(m_npcPointContainer.gameObject, itemRoot01, m_prfbNpcPoint);
        go.name = tData.Id.ToString() ?? "";
        // Drawn one depth above its container so the marker sits on top of the container widget.
        go.GetComponent<UIWidget>().depth = m_npcPointContainer.GetComponent<UIWidget>().depth + 1;
        var v3 = WorldPositConvertToPanelLocalPosit((float) tData.PosX, (float) tData.PosZ);
        go.transform.localPosition = v3;
    }

    /// <summary>
    /// Any type other than Npc is treated as a monster and goes to the monster container with the
    /// chief monster prefab and itemRoot02.
    /// </summary>
    private void AddObjPoint(int type, int id, float x, float z)
    {
        if (!m_radarPanel.activeSelf) return;
        GameObject prefab;
        GameObject container = null;
        GameObject go;
        GameObject itemRoot = null;
        if (type == (int) MiniMapData.ObjType.Npc)
        {
            container = m_npcPointContainer;
            prefab = m_prfbNpcPoint;
            itemRoot = itemRoot01;
        }
        else
        {
            container = m_monsterPointContainer;
            prefab = m_prfbChiefMonsterPoint;
            itemRoot = itemRoot02;
        }

        // A marker with this id already exists in the container, so the call is ignored and no
        // duplicate is made.
        if (container.transform.Find(id.ToString() ?? "") != null) return;

        go = NGUITools.GetChild(container.gameObject, itemRoot, prefab);
        go.name = id.ToString() ?? "";
        go.GetComponent<UIWidget>().depth = container.GetComponent<UIWidget>().depth + 1;
        Vector3 v3 = WorldPositConvertToPanelLocalPosit(x, z);
        go.transform.localPosition = v3;

        // Monster markers added this way are shown as icons only, with their name label turned
        // off.
        if (type == (int) MiniMapData.ObjType.Monster)
        {
            go.transform.Find("Label").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Looks the marker up by its id name and hands it back to the matching item root. An id that
    /// is not found is ignored quietly.
    /// </summary>
    private void RemoveObjPoint(int type, int id)
    {
        if (!m_radarPanel.activeSelf) return;
        if (type == (int) MiniMapData.ObjType.Npc)
        {
            Transform t = m_npcPointContainer.transform.Find(id.ToString() ?? "");
            if (t != null)
            {
                NGUITools.HideChild(itemRoot01, t.gameObject);
            }
        }
        else
        {
            Transform t = m_monsterPointContainer.transform.Find(id.ToString() ?? "");
            if (t != null)
            {
                NGUITools.HideChild(itemRoot02, t.gameObject);
            }
        }
    }

    /// <summary>
    /// Builds a monster marker for each Monster entry in m_lstMinimapData. These markers are not
    /// given an id name.
    /// </summary>
    private void DrawMonsterPoints()
    {
        for (int i = 0; i < m_lstMinimapData.Count; ++i)
        {
            if (m_lstMinimapData[i].Type != (int) MiniMapData.ObjType.Monster) continue;

            GameObject go = NGUITools.GetChild(m_monsterPointContainer.gameObject, itemRoot02, m_prfbChiefMonsterPoint);
            go.GetComponent<UIWidget>().depth = m_monsterPointContainer.GetComponent<UIWidget>().depth + 1;

            var label = go.transform.Find("Label").GetComponent<UILabel>();
            // ShowType 0 keeps the prefab's icon and hides the label. Any other value clears the
            // sprite name so only the text label with the entry's Name is shown.
            if (m_lstMinimapData[i].ShowType == 0)
            {
                if (label)
                {
                    label.enabled = false;
                }
            }

            else
            {
                if (label)
                {
                    go.GetComponent<UISprite>().spriteName = "";
                    label.enabled = true;
                    label.depth = m_monsterPointContainer.GetComponent<UIWidget>().depth + 1;
                    label.text = m_lstMinimapData[i].Name;
                }
            }


            Vector3 v3 = WorldPositConvertToPanelLocalPosit((float) m_lstMinimapData[i].PosX, (float) m_lstMinimapData[i].PosZ);
            go.transform.localPosition = v3;
        }
    }

    /// <summary>
    /// Same pattern as DrawMonsterPoints, but only for DirectionPoint entries. It uses the transfer
    /// prefab and itemRoot03, and the label is always shown.
    /// </summary>
    private void DrawTransferPoints()
    {
        for (int i = 0; i < m_lstMinimapData.Count; ++i)
        {
            if (m_lstMinimapData[i].Type != (int) MiniMapData.ObjType.DirectionPoint) continue;

            GameObject go = NGUITools.GetChild(m_transferPointContainer.gameObject, itemRoot03, m_prfbTransfer);
            var sp = go.GetComponent<UIWidget>();
            go.GetComponent<UIWidget>().depth = m_transferPointContainer.GetComponent<UIWidget>().depth + 1;

            var label = go.transform.Find("Label").GetComponent<UILabel>();
            if (label)
            {
                label.depth = m_transferPointContainer.GetComponent<UIWidget>().depth + 1;
                label.text = m_lstMinimapData[i].Name;
            }

            Vector3 v3 = WorldPositConvertToPanelLocalPosit((float) m_lstMinimapData[i].PosX, (float) m_lstMinimapData[i].PosZ);
            go.transform.localPosition = v3;
        }
    }

    /// <summary>
    /// Runs every frame while the radar is visible. It places the hero arrow, then scrolls the
    /// background texture so that the player stays in view.
    /// </summary>
    public override void Update()
    {
        if (!m_radarPanel.activeSelf) return;
        Obj_MainPlayer mainPlayer = ObjManager.GetInstance().MainPlayer;
        if (mainPlayer == null)
            return;
        if (m_heroArrow != null)
        {
            m_heroArrow.transform.localPosition = WorldPositConvertToPanelLocalPosit(mainPlayer.Position.x, mainPlayer.Position.z);
            float yAngle = mainPlayer.gameObject.transform.rotation.eulerAngles.y;
            // Unity's Y rotation turns clockwise when seen from above, and a positive Z rotation
            // on the panel turns counterclockwise. Negating the yaw keeps the arrow turning the
            // same way as the player.
            m_heroArrow.transform.rotation = Quaternion.Euler(0f, 0f, -yAngle);
            // The background is moved by the negative of the arrow's position so the arrow stays
            // near the view's origin. An arrow at (128, -384) gives a camera offset of (-128, 384)
            // before clamping.
            m_camX = -(int) m_heroArrow.transform.localPosition.x;
            m_camY = -(int) m_heroArrow.transform.localPosition.y;
            // Y is clamped to the range m_minCamY..m_maxCamY. X is limited by its absolute value
            // against the absolute values of its own bounds.
            m_camX = Math.Abs((m_camX)) < Math.Abs(m_minCamX) ? m_minCamX : m_camX;
            m_camY = m_camY < m_minCamY ? m_minCamY : m_camY;
            m_camX = Math.Abs((m_camX)) > Math.Abs(m_maxCamX) ? m_maxCamX : m_camX;
            m_camY = m_camY > m_maxCamY ? m_maxCamY : m_camY;

            m_miniMapBgTexture.transform.localPosition = new Vector3(m_camX, m_camY, 0);
        }

        UpdatePointsPosit();
    }

    private void UpdatePointsPosit()
    {
    }

    /// <summary>
    /// Finds a marker by the id string it was named with, in the NPC container or else the monster
    /// container. It returns null when no marker matches.
    /// </summary>
    private Transform FindPointTransById(bool isNpc, int serverId)
    {
        GameObject g = null;
        if (isNpc)
            g = m_npcPointContainer;
        else
            g = m_monsterPointContainer;
        return g.transform.Find(serverId.ToString() ?? "");
    }

    /// <summary>
    /// Calls Init first so that m_sceneClassData reflects the current scene before the branch below
    /// chooses which map UI to open.
    /// </summary>
    public void EnterMiniMapPanelBtnOnClick()
    {
        Init();

        if (this.m_sceneClassData.Type == (int) Tab_SceneClass.ESceneType.Shili)
        {
            UIManager.ShowUI(UIInfo.ShiliMapUI);
        }
        //Field boss 
        else if (m_sceneClassData.SceneID == (int) SceneId.RaidBoss || m_sceneClassData.SceneID == (int) SceneId.EyeBoss1 || m_sceneClassData.SceneID == (int) SceneId.EyeBoss2)
        {
            UIManager.ShowUI(UIInfo.MiniMapPanel, null);
        }
        else
        {
            if (UIManager.GetUIByUIInfo(32) != null) return;
            if (this.m_sceneClassData == null) return;

            // PvP scenes show a tip instead of the map, and no analytics dot is recorded.
            if (this.m_sceneClassData.Type == (int) Tab_SceneClass.ESceneType.Pvp)
            {
                MessageTipManager.ShowTips(11003);
                return;
            }

            UIManager.ShowUI(UIInfo.MiniMapPanel, null);
        }

        DotUtil.Inst.Dot((int) DotType.event_bigmap);
    }

    public void EquipCollectBtnOnClick()
    {
        UIManager.ShowUI(UIInfo.EquipCollMainUI);
        DotUtil.Inst.Dot((int) DotType.event_click_map_equipment);
    }

    public void SetTime(string strTime)
    {
        m_timeLabel.text = strTime;
    }


    /// <summary>
    /// InitAttr has to run first, because OnEnable's handlers and the two destiny calls at the end
    /// use the objects it resolves. OnEnable is called here directly so the event handlers are
    /// registered during Awake.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        OnEnable();

        // Each item root is created only if it is still null, so the calls that take and return
        // marker children always get a valid root.
        if (this.itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        if (this.itemRoot02 == null)
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        if (this.itemRoot03 == null)
            itemRoot03 = UIManager.CreateEmptyNode(gameObject);

        m_serverTimeHelper = new ServerTimeHelper();

        UpdateDestinyRedPoint();
        SetDestinyBtnState();
    }

    private void InitAttr()
    {
        m_heroArrow = transform.Find("Right/RadarPanel/Scroll View/Texture/HeroArrow").gameObject;
        m_monsterPointContainer = transform.Find("Right/RadarPanel/Scroll View/Texture/MonsterPointContainer").gameObject;
        m_npcPointContainer = transform.Find("Right/RadarPanel/Scroll View/Texture/NpcPointContainer").gameObject;
        m_teamerPointContainer = transform.Find("Right/RadarPanel/Scroll View/Texture/TeamerPointContainer").gameObject;
        m_transferPointContainer = transform.Find("Right/RadarPanel/Scroll View/Texture/TransferPointContainer").gameObject;
        m_radarPanel = transform.Find("Right/RadarPanel").gameObject;
        m_DestinyRedPoint = transform.Find("Top/DestinyUI/Bg/RedPoint").gameObject;
        m_DestinyBg = transform.Find("Top/DestinyUI/Bg").gameObject;

        // The attribute lists are read by position. lstGo[0] is the scroll view, 1 to 3 are the
        // NPC, chief monster and transfer prefabs, and buttons 0 to 3 are free camera, destiny,
        // enter map and equipment collection. Reordering them in the prefab would bind the wrong
        // objects.
        var attrList = GetAttrList();
        List<GameObject> lstGo = attrList.m_lstGameObj;
        List<UILabel> lstLabel = attrList.m_lstLabel;
        var lstTexture = attrList.m_lstTexture;
        m_scrollView = lstGo[0].GetComponent<UIScrollView>();
        m_miniMapBgTexture = lstTexture[0];
        m_prfbNpcPoint = lstGo[1];
        m_prfbChiefMonsterPoint = lstGo[2];
        m_prfbTransfer = lstGo[3];

        List<UIButton> lstButton = attrList.m_lstUIButton;
        lstButton[0].onClick.Add(new EventDelegate(ShowFreeCameraUI));
        lstButton[1].onClick.Add(new EventDelegate(OnDestinyBtnClick));
        lstButton[2].onClick.Add(new EventDelegate(EnterMiniMapPanelBtnOnClick));
        // 装备收集小地图按钮
        lstButton[3].onClick.Add(new EventDelegate(EquipCollectBtnOnClick));
        // The button has to be stored before EquipCollectRedpoint and UpdateEquipCollectBtnState
        // run. UpdateEquipCollectBtnState then replaces the visibility set just above with one
        // that also requires a Normal scene.
        m_EquipCollectBtnObj = lstButton[3].gameObject;
        bool isFuncOpened = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int) EFuncType.EC_EquipCollect);
        m_EquipCollectBtnObj.gameObject.SetActive(isFuncOpened);
        EquipCollectRedpoint();
        UpdateEquipCollectBtnState();
        GameObject funcRoot = transform.Find("Right/FuncPerRoot").gameObject;
        if (funcRoot != null)
        {
            CheckAndAddComp<FuncPerUILogic>(funcRoot);
        }

        GameObject topRoot = transform.Find("Top/TopRightMenu").gameObject;
        if (topRoot)
        {
            CheckAndAddComp<TopRightMenuUILogic>(topRoot);
        }

        GameObject topActivityRoot = transform.Find("Top/ActivityMenuRoot").gameObject;
        if (topActivityRoot)
        {
            CheckAndAddComp<TopRightActivityMenuUILogic>(topActivityRoot);
        }
    }

    public void SetEnterButtonMapPlaceName(string placeName, int sceneId)
    {
        m_strMapPlaceName = placeName;
        m_sceneMirrorId = sceneId;
    }

    /// <summary>
    /// Shows or hides the equipment collection button using only the function-open flag.
    /// UpdateEquipCollectBtnState also requires the scene type.
    /// </summary>
    private void IsFuncOpen()
    {
        bool isFuncOpened = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int) EFuncType.EC_EquipCollect);
        m_EquipCollectBtnObj.gameObject.SetActive(isFuncOpened);
    }

    // 更新装备收集按钮显示
    private void UpdateEquipCollectBtnState()
    {
        // 根据功能开放判断
        bool isFuncOpened = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int) EFuncType.EC_EquipCollect);
        // 根据场景类型判断
        bool isValidScene = false;
        Tab_SceneClass sceneCfg = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CurSceneClassId);
        if (sceneCfg != null)
        {
            // If the scene config is missing, isValidScene stays false and the button is hidden.
            isValidScene = sceneCfg.Type == (int) Tab_SceneClass.ESceneType.Normal;
        }

        m_EquipCollectBtnObj.gameObject.SetActive(isFuncOpened && isValidScene);
    }

    private void EquipCollectRedpoint()
    {
        m_EquipCollectBtnObj.transform.Find("RedPoint").gameObject.SetActive(GameManager.gameManager.PlayerDataPool.EquipCollData.CheckAllRedPoint());
    }

    /// <summary>
    /// A server request is sent only when a main player exists, the radar is visible and the player
    /// is in a team. Otherwise this timer tick does nothing.
    /// </summary>
    private void CyclingRequestTeamerPosit(object o)
    {
        if (ObjManager.GetInstance().MainPlayer == null)
            return;
        if (!m_radarPanel.activeSelf) return;
        if (ObjManager.GetInstance().MainPlayer.IsInTeam())
        {
            CG_RequestTeamerPosits command = new CG_RequestTeamerPosits();
            NetworkSystem.Instance.SendMessage(command);
        }
    }

    private void UpdateArtifactRedPoint()
    {
        GameManager.gameManager.UpAndRedPointManager.CheckArtifactRedPoint();
    }

    /// <summary>
    /// The destiny red point is shown when any check passes. The int results count when they are
    /// above zero and the bools count when true, so a 0 from every int check and false from every
    /// bool check hides it.
    /// </summary>
    private void UpdateDestinyRedPoint()
    {
        int shouldOpenDestinyNatalChart = DestinyUI_NatalChart.IsMeetCondition();
        bool shouldOpenDestinyBlood = DestinyUI_Blood.IsMeetCondition();
        int shouldOpenDestinyGalaxy = DestinyUI_Galaxy.IsMeetCondition();
        int shouldOpenDestinySpirit = DestinyUI_Spirit.IsMeetCondition();
        bool bossGBRedPoint = GameManager.gameManager.UpAndRedPointManager.CheckBossGBRedPoint();
        m_DestinyRedPoint.SetActive(shouldOpenDestinyNatalChart > 0 || shouldOpenDestinyBlood || shouldOpenDestinyGalaxy > 0 || shouldOpenDestinySpirit > 0 || bossGBRedPoint);
    }

#region 添加UIEvent监听
    /// <summary>
    /// Every registration here has a matching UnRegisterEvent in OnDisable with the same handler.
    /// Event_UpdateItem drives two handlers, so any new handler added here needs its pair added
    /// there.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_HideAllMiniMapTeamerPoints, HideAllTeamerPoints);
        CEventManager.Instance.RegisterEvent<GC_RetTeamerPosits>(EEventType.Event_UpdateMiniMapTeamerPosits, UpdateTeamerPosits);
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_MinimapRemoveObjPoint, RemoveObjPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_MiniMapLogicInit, Init);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, UpdateArtifactRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, UpdateDestinyRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CombatPower, UpdateDestinyRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_MiniMapLogicUpdateDestiny, UpdateDestinyRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_EquipCollectFunctionOpen, IsFuncOpen);
        CEventManager.Instance.RegisterEvent(EEventType.Event_EquipCollectUpdate, EquipCollectRedpoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_EquipCollMainUIBtnUpdate, UpdateEquipCollectBtnState);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_HideAllMiniMapTeamerPoints, HideAllTeamerPoints);
        CEventManager.Instance.UnRegisterEvent<GC_RetTeamerPosits>(EEventType.Event_UpdateMiniMapTeamerPosits, UpdateTeamerPosits);
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_MinimapRemoveObjPoint, RemoveObjPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_MiniMapLogicInit, Init);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, UpdateArtifactRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, UpdateDestinyRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CombatPower, UpdateDestinyRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_MiniMapLogicUpdateDestiny, UpdateDestinyRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_EquipCollectFunctionOpen, IsFuncOpen);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_EquipCollectUpdate, EquipCollectRedpoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_EquipCollMainUIBtnUpdate, UpdateEquipCollectBtnState);
    }

#endregion

    /// <summary>
    /// Scales world X/Z into texture pixels, with Z counted upward from the texture's bottom edge.
    /// A 512×512 texture on a 256×256 scene maps world (64, 64) to (128, -512 + 128) = (128, -384).
    /// The scene size comes from OnEndLoadingScene and must be non-zero.
    /// </summary>
    private Vector3 WorldPositConvertToPanelLocalPosit(float worldX, float worldZ)
    {
        float changeX = m_miniMapBgTexture.width * worldX / m_sceneLogicWidth;
        float changeY = m_miniMapBgTexture.height * worldZ / m_sceneLogicHeight;
        return new Vector3(changeX, -m_miniMapBgTexture.height + changeY, 0);
    }

    public void FuLiBtnOnClick()
    {
        UIManager.ShowUI(UIInfo.VerticalWellFareUI);
    }

    /// <summary>
    /// After the UI has been shown, the callback fires Event_InitActivityItemList with the argument
    /// 1.
    /// </summary>
    public void ActivityBtnOnClick()
    {
        UIManager.ShowUI(UIInfo.UIBangdingTencent, (bool bSync, object[] vParam) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_InitActivityItemList, 1);
        });
    }

    public void ShopBtnOnClick()
    {
        UIManager.ShowUI(UIInfo.ShopUI);
    }

    public void ShopJiFenBtnOnClick()
    {
        UIManager.ShowUI(UIInfo.MallUI2);
    }

    public void LuaOnClick(GameObject go)
    {
        UIManager.ShowUI(UIInfo.LuaTestUI);
    }

    public void PvPBtnOnClick()
    {
    }

    public void RadarPanelOnClick(GameObject go)
    {
        UIManager.ShowUI(UIInfo.MiniMapPanel);
    }

    /// <summary>
    /// Any auto pathing is stopped before the free camera opens. If auto combat is on, the player
    /// also leaves auto combat and team follow.
    /// </summary>
    public void ShowFreeCameraUI()
    {
        // 中断自动寻路
        if (GameManager.gameManager.AutoSearch != null && GameManager.gameManager.AutoSearch.IsAutoSearching)
        {
            GameManager.gameManager.AutoSearch.Stop();
        }

        if (GameManager.gameManager.IsAutoCombat)
        {
            ObjManager.Instance.MainPlayer.LeaveAutoCombat();
            ObjManager.Instance.MainPlayer.LeaveTeamFollow(true);
        }

        UIManager.ShowUI(UIInfo.FreeCameraUI);
    }

    public void AuctionBtnonClick()
    {
        UIManager.ShowUI(UIInfo.AuctionUI);
    }

    public void RankBtnOnClick()
    {
        UIManager.ShowUI(UIInfo.RankingUI);
    }

    public void GMBtnOnClick()
    {
        NGUIDebug.Clear();
        UIManager.ShowUI(UIInfo.UIDebug);
    }

    /// <summary>
    /// Plays every tweener under the destiny background forward once the MapDestiny function is
    /// unlocked. While it is locked the tweeners are left alone.
    /// </summary>
    private void SetDestinyBtnState()
    {
        // 判断是否解锁
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int) EFuncType.MapDestiny))
        {
            UITweener[] uiTweeners = m_DestinyBg.GetComponentsInChildren<UITweener>();
            foreach (var uiTweener in uiTweeners)
            {
                uiTweener.PlayForward();
            }
        }
    }

    /// <summary>
    /// Bound to the destiny button, but it checks the OfflineReward function. When that function is
    /// locked it shows the config's locked tip if a config exists, and opens nothing.
    /// </summary>
    private void OnDestinyBtnClick()
    {
        var opened1 = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int) EFuncType.OfflineReward);
        if (!opened1)
        {
            var cfg = DataInstance<Tab_FunctionBase>.Instance.GetDataById((int) EFuncType.OfflineReward);
            if (cfg != null)
            {
                MessageTipManager.ShowTips(cfg.LockedTipsID);
            }

            return;
        }

        // No UI opens when Utils.IsInOtherWorld returns true. Otherwise showInfo is set before
        // UINewOfflineReward is shown.
        if (Utils.IsInOtherWorld(true, 0)) return;
        UIOfflineReward.showInfo = true;
        UIManager.ShowUI(UIInfo.UINewOfflineReward);
    }

    private GameObject m_btnEnterMiniMapPanel;
    private string m_strMapPlaceName;
    private int m_sceneMirrorId;
    private UILabel m_timeLabel;
    private UILabel m_coordinateLabel;
    private UIScrollView m_scrollView;
    private UITexture m_miniMapBgTexture;
    private GameObject m_heroArrow;
    private GameObject m_prfbNpcPoint;
    private GameObject m_prfbChiefMonsterPoint;
    private GameObject m_prfbTransfer;
    private GameObject m_monsterPointContainer;
    private GameObject m_npcPointContainer;
    private GameObject m_teamerPointContainer;
    private GameObject m_transferPointContainer;
    private GameObject m_DestinyRedPoint;
    private GameObject m_DestinyBg;
    private GameObject m_radarPanel;

    /// <summary>
    /// Makes sure Init's one-time steps, the timer and the radar click binding, are never repeated.
    /// </summary>
    private bool m_bInit = false; // 判断是否已经初始化

    private int m_intSceneId;
    private Tab_SceneClass m_sceneClassData;
    /// <summary>
    /// These divide the world coordinates in WorldPositConvertToPanelLocalPosit. Both are filled
    /// from SceneMapLogicWidth.
    /// </summary>
    private float m_sceneLogicWidth;
    private float m_sceneLogicHeight;
    private int m_camAnchorX;
    private int m_camAnchorY;
    private int m_camX;
    private int m_camY;
    private int m_viewPortWidth;
    private int m_viewPortHeight;
    private int m_viewHalfWidth;
    private int m_viewHalfHeight;
    /// <summary>
    /// These bounds are the limits Update uses when it clamps the background scroll offset.
    /// </summary>
    private int m_minCamX;
    private int m_maxCamX;
    private int m_minCamY;
    private int m_maxCamY;
    private TeamerPoint[] m_arrTeamerPoint;
    private int timerCount;
    /// <summary>
    /// These roots are paired with the NPC, monster and transfer containers in that order, for
    /// taking and returning marker children.
    /// </summary>
    private GameObject itemRoot01;
    private GameObject itemRoot02;
    private GameObject itemRoot03;
    private ServerTimeHelper m_serverTimeHelper;
    private GameObject m_EquipCollectBtnObj;

    /// <summary>
    /// The entries that DrawMonsterPoints and DrawTransferPoints read, filtered by Type.
    /// </summary>
    private List<Tab_MiniMap> m_lstMinimapData = new List<Tab_MiniMap>();
    private int umyUpdate_id = -1;
    /// <summary>
    /// Holds the id of the teamer position timer created once in Init.
    /// </summary>
    private int CyclingRequestTeamerPosit_id = -1;
}
