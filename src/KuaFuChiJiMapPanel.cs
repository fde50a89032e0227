/*
 * Shows the zone map for one scene: table entries for that scene become NPC, monster and transfer
 * markers, the auto-search route becomes a trail of dots, and a hero arrow follows the main
 * player. Every marker is placed by one mapping from world X/Z to local positions on the map
 * texture, and a map click runs that mapping backwards. Awake binds the UI slots, loads the scene,
 * builds the panel, starts a one-second effect timer and then calls OnEnable. OnEnable registers
 * the events, builds the panel again and draws the circle rings, and OnDisable undoes the
 * registrations. Shared state is the filtered table list, the path list inside m_miniMapData, and
 * five root nodes that go with the marker containers in every child call.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class KuaFuChiJiMapPanel : ComponentBase
{
	private enum ePanelIndex
	{
		ZoneTab,
		WorldTab
	}

	private enum TabType
	{
		InvalidTab = -1,
		ZoneTab,
		WorldTab
	}

	public enum ePointType
	{
		PT_NPC,
		PT_MONSTER,
		PT_TRANSFER
	}

	public enum eShowType
	{
		ST_POINT,
		ST_NAME,
		ST_TUTENG_EFFECT
	}

	private enum EInfoLineType
	{
		Level,
		Defence,
		BlueEquip,
		PurPleEquip,
		Exp
	}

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
	private Transform m_monsterPointContainerTr;
	private GameObject m_npcPointContainer;
	private GameObject m_teamerPointContainer;
	private GameObject m_transferPointContainer;
	private GameObject m_pathPointContainer;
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
	private Transform m_monsterInfoGridTr;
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
	private GameObject m_Quan_1;
	private GameObject m_Quan_2;
	/// <summary>
	/// Index of the content panel that is showing; Update only moves the hero arrow while this is
	/// ZoneTab.
	/// </summary>
	private ePanelIndex m_eCurrentPanelIndex;
	private GameObject[] m_arrPanels;
	/// <summary>
	/// Tab_MiniMap rows whose Scene matches m_nSceneId, refilled by LoadSceneData; every marker
	/// drawer and the target lists read from it.
	/// </summary>
	private List<Tab_MiniMap> m_lstMinimapData = new List<Tab_MiniMap>();
	/// <summary>
	/// Target type last passed to SetZoneTargetType; a request for the same type is ignored, so
	/// InitUIData sets this to ZIT_NONE first.
	/// </summary>
	private MiniMapData.eZoneTargetType m_eCurrentZoneTargetType;
	private bool m_bOnShow;
	private int m_nSceneId;
	private UISprite m_mapBgLogicSprite;
	private Tab_SceneClass m_currentSceneClassData;
	private float m_sceneLogicWidth;
	private float m_sceneLogicHeight;
	private float m_fHalfMapBgLogicWidth;
	private float m_fHalfMapBgLogicHeight;
	private float m_fMapBgScreenPhysicWidth;
	private float m_fMapBgScreenPhysicHeight;
	private float m_fMapBgTxtureScreenPhysicWidth;
	private float m_fMapBgTxtureScreenPhysicHeight;
	/// <summary>
	/// Spacing, in world units, between trail dots. InitSceneData overwrites it with scene logic
	/// width / 256 * 5, so a scene 512 wide gives 10.
	/// </summary>
	private float PATH_POINT_SPACE = 8f;
	/// <summary>
	/// A trail's closing filler dot is dropped when it would land closer than this, in world units,
	/// to the corner it leads to.
	/// </summary>
	private float MIN_DIST_BETWEEN_TOW_POINT = 3f;
	private float LAST_POINT_MOD_SCALE = 0.5f;
	/// <summary>
	/// Stopping distance handed to path building when the target is an NPC; other targets use 0.
	/// </summary>
	private float DISTANCE_TO_NPC = 1.8f;
	/// <summary>
	/// Distance in map-local units within which the hero arrow removes a trail dot.
	/// </summary>
	private const float EAT_POINT_RANGE = 15f;
	private string EFFECT_NAME_TUTENG = "BG_UI_xiaoditu_tishi";
	private MiniMapData m_miniMapData;
	private bool m_isInitSceneBtn;
	private bool m_isCanClick;
	/// <summary>
	/// Three teammate marker slots, found by name under the teammate container; UpdateTeamerPosits
	/// fills them from the reply message in order.
	/// </summary>
	private TeamerPoint[] m_arrTeamerPoint;
	public static float REQUEST_TEAMER_POSIT_INTERVAL = 0.5f;
	private GameObject m_currentTargetTabBtn;
	private Vector2 m_mouseDownPos;
	/// <summary>
	/// Half the size difference between the map texture and the logic sprite, in whole units
	/// (integer division). FocusOnHero moves the texture by this amount.
	/// </summary>
	private int DIFF_X_OF_ZOOM_PANEL;
	private int DIFF_Y_OF_ZOOM_PANEL;
	/// <summary>
	/// Running counter that names each trail dot. Removing dots that have been walked past depends
	/// on names rising along the route.
	/// </summary>
	private int m_pathPointIndex;
	private TargetItemData m_currentSelectTableItem;
	private GameObject m_currentMonsterPoint;
	private PlayerData m_playerData;
	private ScrollviewItemFit m_autoSelectItem;
	/// <summary>
	/// Monster markers built by the last DrawMonsterPoints; myUpdate walks it every second to
	/// switch effects.
	/// </summary>
	private List<MonsterPoint> m_monsterPointList;
	private UITexture m_bg;
	/// <summary>
	/// Each root node goes with one container in the GetChild, HideChild and HideChildren calls: 01
	/// trail dots, 02 NPC markers, 03 monster markers, 04 transfer markers, 05 tip info rows.
	/// </summary>
	private GameObject itemRoot01;
	private GameObject itemRoot02;
	private GameObject itemRoot03;
	private GameObject itemRoot04;
	private GameObject itemRoot05;
	/// <summary>
	/// Handle of the one-second timer that runs myUpdate.
	/// </summary>
	private int timer_1;
	/// <summary>
	/// Handle of the timer that asks for teammate positions; InitUIData removes it before making a
	/// new one, so only one runs at a time.
	/// </summary>
	private int timer_2;
	private string m_strMapPlaceName;

	public override void Awake()
	{
		// With no main player, nothing is bound or built and the panel stays empty.
		if (Singleton<ObjManager>.GetInstance().MainPlayer == null)
		{
			return;
		}
		// The list must exist before InitUIData, because OnEnable, called below, draws monster
		// markers into it.
		m_monsterPointList = new List<MonsterPoint>();
		int sceneId = 600;
		// SetAttributes must run first: InitSceneData reads the zone and world panels and the map
		// background that it binds.
		SetAttributes();
		InitSceneData(sceneId);
		InitUIData();
		// Runs myUpdate every second without end, so the totem effects follow the server clock
		// while the panel is alive.
		timer_1 = CreateAndAddTimer(0f, 1f, -1, false, myUpdate);
		// OnEnable is called directly here. It registers the events and runs InitUIData and
		// InitSuoQuanPanel after the direct InitUIData call above.
		OnEnable();
		CreateUpdateTimer(UpdateTimerType.FRAME);
	}

	public override void OnDestroy()
	{
		// OnDisable unregisters every event and stops the teammate timer; the effect timer is
		// removed separately just below.
		OnDisable();
		CheckAndRemoveTimer(timer_1);
		CheckAndRemoveTimer(timer_2);
		m_btnClose = null;
		m_plnZone = null;
		m_plnWorld = null;
		m_scrollView = null;
		m_updateArrow = null;
		m_downdateArrow = null;
		m_gridZoneTargets = null;
		m_prfbTargetItemObj = null;
		m_heroArrow = null;
		m_heroArrowTr = null;
		m_zoneMapBg = null;
		m_prfbTruePathPoint = null;
		m_prfbNpcPoint = null;
		m_prfbChiefMonsterPoint = null;
		m_prfbTransfer = null;
		m_monsterPointContainer = null;
		m_monsterPointContainerTr = null;
		m_npcPointContainer = null;
		m_teamerPointContainer = null;
		m_transferPointContainer = null;
		m_pathPointContainer = null;
		m_locationSprite = null;
		m_sceneBtnContainer = null;
		m_worldMapBgTexture = null;
		m_targetTabBtnContainer = null;
		RightTabBtns = null;
		m_changeToWorldBtn = null;
		m_returnToZoneBtn = null;
		m_BtnGoSceneMirror = null;
		m_monsterTipsPanel = null;
		m_recommendLevelNameLabel = null;
		m_recommendLevelValueLabel = null;
		m_recommendDefenceNameLabel = null;
		m_recommendDefenceValueLabel = null;
		m_monsterInfoGrid = null;
		m_monsterInfoGridTr = null;
		m_prfbInfoLine = null;
		m_monsterTipsMainBg = null;
		m_monsterTipsSubBg = null;
		m_monsterTipsBoxCollider = null;
		m_circle1 = null;
		m_circle2 = null;
		m_worldMapScrollView = null;
		RightTabAttributePage = null;
		m_miniMapBgTexture = null;
		m_nameAndCoordinate = null;
		m_Quan_1 = null;
		m_Quan_2 = null;
		m_arrPanels = null;
		// The list is cleared instead of set to null, since it is created where the field is
		// declared.
		m_lstMinimapData.Clear();
		m_mapBgLogicSprite = null;
		m_currentSceneClassData = null;
		m_miniMapData = null;
		m_arrTeamerPoint = null;
		m_currentTargetTabBtn = null;
		m_currentSelectTableItem = null;
		m_currentMonsterPoint = null;
		m_playerData = null;
		m_autoSelectItem = null;
		m_monsterPointList.Clear();
		m_bg = null;
		itemRoot01 = null;
		itemRoot02 = null;
		itemRoot03 = null;
		itemRoot04 = null;
		itemRoot05 = null;
	}

	/// <summary>
	/// Binds the fields to fixed slots of the component's attribute list, so the slot order in the
	/// UI prefab must match these indexes. Slots 3, 6, 21, 39, 40, 43 and 44 are not read. Slot 45
	/// gets the tips mask click handler and slot 0 the close handler. The five root nodes are made
	/// only when still null, so a second call keeps the roots it already has.
	/// </summary>
	private void SetAttributes()
	{
		AttributeList attrList = GetAttrList();
		m_btnClose = attrList.m_lstGameObj[0];
		m_plnZone = attrList.m_lstGameObj[1];
		m_plnWorld = attrList.m_lstGameObj[2];
		m_updateArrow = attrList.m_lstGameObj[4];
		m_downdateArrow = attrList.m_lstGameObj[5];
		m_prfbTargetItemObj = attrList.m_lstGameObj[7];
		m_heroArrow = attrList.m_lstGameObj[8];
		// Transforms are stored once here, so Update and the path code do not have to fetch them
		// each frame.
		m_heroArrowTr = m_heroArrow.transform;
		m_zoneMapBg = attrList.m_lstGameObj[9];
		m_prfbTruePathPoint = attrList.m_lstGameObj[10];
		m_prfbNpcPoint = attrList.m_lstGameObj[11];
		m_prfbChiefMonsterPoint = attrList.m_lstGameObj[12];
		m_prfbTransfer = attrList.m_lstGameObj[13];
		m_monsterPointContainer = attrList.m_lstGameObj[14];
		m_monsterPointContainerTr = m_monsterPointContainer.transform;
		m_npcPointContainer = attrList.m_lstGameObj[15];
		m_teamerPointContainer = attrList.m_lstGameObj[16];
		m_transferPointContainer = attrList.m_lstGameObj[17];
		m_pathPointContainer = attrList.m_lstGameObj[18];
		m_locationSprite = attrList.m_lstGameObj[19];
		m_sceneBtnContainer = attrList.m_lstGameObj[20];
		m_targetTabBtnContainer = attrList.m_lstGameObj[22];
		RightTabBtns = attrList.m_lstGameObj[23];
		m_changeToWorldBtn = attrList.m_lstGameObj[24];
		m_returnToZoneBtn = attrList.m_lstGameObj[25];
		m_BtnGoSceneMirror = attrList.m_lstGameObj[26];
		m_monsterTipsPanel = attrList.m_lstGameObj[27];
		m_recommendLevelNameLabel = attrList.m_lstGameObj[28].GetComponent<UILabel>();
		m_recommendLevelValueLabel = attrList.m_lstGameObj[29].GetComponent<UILabel>();
		m_recommendDefenceNameLabel = attrList.m_lstGameObj[30].GetComponent<UILabel>();
		m_recommendDefenceValueLabel = attrList.m_lstGameObj[31].GetComponent<UILabel>();
		m_monsterInfoGrid = attrList.m_lstGameObj[32].GetComponent<UIGrid>();
		m_monsterInfoGridTr = m_monsterInfoGrid.transform;
		m_prfbInfoLine = attrList.m_lstGameObj[33];
		m_monsterTipsMainBg = attrList.m_lstGameObj[34].GetComponent<UISprite>();
		m_monsterTipsSubBg = attrList.m_lstGameObj[35].GetComponent<UISprite>();
		m_monsterTipsBoxCollider = attrList.m_lstGameObj[36].GetComponent<BoxCollider>();
		m_circle1 = attrList.m_lstGameObj[37];
		m_circle2 = attrList.m_lstGameObj[38];
		m_miniMapBgTexture = attrList.m_lstGameObj[41].GetComponent<UITexture>();
		m_nameAndCoordinate = attrList.m_lstGameObj[42].GetComponent<UILabel>();
		attrList.m_lstGameObj[45].GetComponent<UIButton>().onClick.Add(new EventDelegate(MonsterTipsMaskOnClick));
		m_Quan_1 = attrList.m_lstGameObj[46];
		m_Quan_2 = attrList.m_lstGameObj[47];
		UIEventListener.Get(m_btnClose).onClick = OnClickCloseMap;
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
	}

	/// <summary>
	/// Closes the UI with id 449, unlike CloseBtnOnClick and ChangeScene, which close 41.
	/// </summary>
	public void OnClickCloseMap(GameObject m_Go)
	{
		UIManager.CloseUI(449);
	}

	private Obj_MainPlayer MainPlayer
	{
		get
		{
			return Singleton<ObjManager>.GetInstance().MainPlayer;
		}
	}

	/// <summary>
	/// Puts the hero arrow at the player's map position, then moves the map texture toward
	/// whichever edge the arrow is near. The arrow counts as near an edge once it passes a quarter
	/// of the logic sprite's size from the centre. Example: sprite width 400 and texture width 512
	/// give DIFF_X_OF_ZOOM_PANEL = 56. An arrow at x = 120 is past 100, so the texture moves to x =
	/// -56 and the right side of the map comes into view. Axes with no edge crossing keep their
	/// current offset.
	/// </summary>
	private void FocusOnHero()
	{
		if (MainPlayer == null)
		{
			return;
		}
		m_heroArrowTr.localPosition = WorldPositConvertToPanelLocalPosit(MainPlayer.Position.x, MainPlayer.Position.z);
		float x = m_miniMapBgTexture.transform.localPosition.x;
		float y = m_miniMapBgTexture.transform.localPosition.y;
		float edgeRatio = 0.25f;
		if (m_heroArrowTr.localPosition.x > (float)m_mapBgLogicSprite.width * edgeRatio)
		{
			x = -DIFF_X_OF_ZOOM_PANEL;
		}
		if (m_heroArrowTr.localPosition.x < (float)(-m_mapBgLogicSprite.width) * edgeRatio)
		{
			x = DIFF_X_OF_ZOOM_PANEL;
		}
		if (m_heroArrowTr.localPosition.y > (float)m_mapBgLogicSprite.height * edgeRatio)
		{
			y = -DIFF_Y_OF_ZOOM_PANEL;
		}
		if (m_heroArrowTr.localPosition.y < (float)(-m_mapBgLogicSprite.height) * edgeRatio)
		{
			y = DIFF_Y_OF_ZOOM_PANEL;
		}
		m_miniMapBgTexture.transform.localPosition = new Vector3(x, y, 0f);
	}

	private void RightBottomTabBtnOnClick(GameObject go)
	{
		CloseMonsterTipsPanel();
		// The button's GameObject name holds the numeric target type, so tab buttons must be named
		// with the enum's integer values.
		SetZoneTargetType((MiniMapData.eZoneTargetType)int.Parse(go.name));
	}

	/// <summary>
	/// Timer callback every REQUEST_TEAMER_POSIT_INTERVAL seconds. A request goes out only while
	/// the player is in a team; the reply comes back through Event_UpdateMiniMapTeamerPosits to
	/// UpdateTeamerPosits.
	/// </summary>
	private void CyclingRequestTeamerPosit(object o)
	{
		if (Singleton<ObjManager>.GetInstance().MainPlayer != null && Singleton<ObjManager>.GetInstance().MainPlayer.IsInTeam())
		{
			CG_RequestTeamerPosits message = new CG_RequestTeamerPosits();
			NetworkSystem.Instance.SendMessage(message);
		}
	}

	private void SetHeroArrowSign(bool isFlying)
	{
	}

	public bool IsOnShow
	{
		get
		{
			return m_bOnShow;
		}
	}

	/// <summary>
	/// Loads the scene's class row and sets up the state that depends on it. m_arrPanels is filled
	/// in ePanelIndex order (zone, then world), because SetActiveContentPanel indexes it by enum
	/// value. The trail spacing scales with the scene's logic width. The table's mini-map offsets
	/// are added to the background's current position, so each call moves it again.
	/// SetContainerSize runs last because it copies that moved position onto the collider.
	/// </summary>
	public void InitSceneData(int nSceneId)
	{
		m_playerData = GameManager.gameManager.PlayerDataPool;
		m_isCanClick = true;
		m_isInitSceneBtn = false;
		m_miniMapData = GameManager.gameManager.PlayerDataPool.MiniMapData;
		int panelIndex = 0;
		m_arrPanels = new GameObject[2];
		m_arrPanels[panelIndex++] = m_plnZone;
		m_arrPanels[panelIndex++] = m_plnWorld;
		m_nSceneId = nSceneId;
		m_currentSceneClassData = DataInstance<Tab_SceneClass>.Instance.GetDataById(m_nSceneId);
		PATH_POINT_SPACE = (float)m_currentSceneClassData.SceneMapLogicWidth / 256f * 5f;
		m_strMapPlaceName = m_currentSceneClassData.Name;
		m_zoneMapBg.transform.localPosition += new Vector3(m_currentSceneClassData.MiniMapXOffset, m_currentSceneClassData.MiniMapYOffset);
		SetPanelTitle(m_strMapPlaceName);
		UIEventListener.Get(m_zoneMapBg).onClick = LittleMapPanelOnClick;
		SetContainerSize();
	}

	/// <summary>
	/// Rebuilds the visible state of the zone panel. A scene class Type of -1 closes UI 41 and
	/// skips everything else. The hero arrow shows only when the running scene is the panel's
	/// scene. CalcMapBoardSize and SetMapData run before the target type is set, because the
	/// markers need the scene size and filtered rows. The current route is drawn only while
	/// auto-search is running and is cleared otherwise. Last, the teammate slots are bound and the
	/// position request timer is restarted.
	/// </summary>
	private void InitUIData()
	{
		if (m_currentSceneClassData.Type == -1)
		{
			UIManager.CloseUI(41);
			return;
		}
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
		// Resetting the remembered type makes sure the SetZoneTargetType call below always
		// redraws.
		m_eCurrentZoneTargetType = MiniMapData.eZoneTargetType.ZIT_NONE;
		m_currentTargetTabBtn = null;
		SetActiveContentPanel(ePanelIndex.ZoneTab);
		SetZoneTargetType(MiniMapData.eZoneTargetType.ZTT_MONSTER);
		// Needs the texture and sprite sizes that SetContainerSize and the texture load set; it
		// uses integer division.
		DIFF_X_OF_ZOOM_PANEL = (m_miniMapBgTexture.width - m_mapBgLogicSprite.width) / 2;
		DIFF_Y_OF_ZOOM_PANEL = (m_miniMapBgTexture.height - m_mapBgLogicSprite.height) / 2;
		SetHeroArrowSign(Singleton<ObjManager>.GetInstance().MainPlayer.IsFlying);
		if (GameManager.gameManager.AutoSearch.IsAutoSearching)
		{
			DrawPathPoint(m_miniMapData.m_currentPathVectorPoint);
		}
		else
		{
			m_miniMapData.m_currentPathVectorPoint.Clear();
		}
		m_arrTeamerPoint = new TeamerPoint[3];
		for (int i = 0; i < 3; i++)
		{
			m_arrTeamerPoint[i] = CheckAndAddComp<TeamerPoint>(m_teamerPointContainer.transform.Find("TeamerPoint_" + i).gameObject);
		}
		HideAllTeamerPoints();
		RemoveTimer(timer_2);
		timer_2 = CreateAndAddTimer(0f, REQUEST_TEAMER_POSIT_INTERVAL, -1, false, CyclingRequestTeamerPosit);
	}

	/// <summary>
	/// Coroutine that turns on the second circle 0.4 seconds after it starts.
	/// </summary>
	private IEnumerator DelayToShowNextCircle2()
	{
		yield return new WaitForSeconds(0.4f);
		m_circle2.SetActive(true);
	}

	/// <summary>
	/// Reloads the scene row, takes the scene's logic size (used to scale every world coordinate),
	/// queues the background texture load into m_miniMapBgTexture, then filters the table rows and
	/// draws transfer markers from them. The texture loads as a queued task, so its contents may
	/// show up after this returns.
	/// </summary>
	private void SetMapData()
	{
		m_currentSceneClassData = DataInstance<Tab_SceneClass>.Instance.GetDataById(m_nSceneId);
		m_sceneLogicWidth = m_currentSceneClassData.SceneMapLogicWidth;
		m_sceneLogicHeight = m_currentSceneClassData.SceneMapLogicHeight;
		GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(m_currentSceneClassData.SceneMapTexture, m_miniMapBgTexture));
		LoadSceneData();
		DrawTransferPoints();
	}

	/// <summary>
	/// Linear scan of the whole Tab_MiniMap table; the list is cleared first so repeated calls do
	/// not add rows twice.
	/// </summary>
	private void LoadSceneData()
	{
		m_lstMinimapData.Clear();
		List<Tab_MiniMap> listData = DataInstance<Tab_MiniMap>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			Tab_MiniMap tab_MiniMap = listData[i];
			if (tab_MiniMap.Scene == m_nSceneId)
			{
				m_lstMinimapData.Add(tab_MiniMap);
			}
		}
	}

	/// <summary>
	/// Table rows with Type 0 get an NPC marker one depth above the path container, so markers draw
	/// over the trail.
	/// </summary>
	private void DrawNpcPoints()
	{
		for (int i = 0; i < m_lstMinimapData.Count; i++)
		{
			if (m_lstMinimapData[i].Type == 0)
			{
				GameObject child = NGUITools.GetChild(m_npcPointContainer.gameObject, itemRoot02, m_prfbNpcPoint);
				child.GetComponent<UIWidget>().depth = m_pathPointContainer.GetComponent<UIWidget>().depth + 1;
				child.transform.localPosition = WorldPositConvertToPanelLocalPosit(m_lstMinimapData[i].PosX, m_lstMinimapData[i].PosZ);
			}
		}
	}

	/// <summary>
	/// Maps a world X/Z to a point on the map texture with its origin at the texture centre. World
	/// (0,0) lands on the bottom-left corner. Example: texture 512 wide and scene 256 wide, worldX
	/// = 64 gives offsetX = 512*64/256 = 128, so local x = -256 + 128 = -128. The map sprite,
	/// teammate, path, NPC and monster containers are all centred by SetContainerSize, so this
	/// result is used directly as a local position inside them.
	/// </summary>
	private Vector3 WorldPositConvertToPanelLocalPosit(float worldX, float worldZ)
	{
		float offsetX = (float)m_miniMapBgTexture.width * worldX / m_sceneLogicWidth;
		float offsetY = (float)m_miniMapBgTexture.height * worldZ / m_sceneLogicHeight;
		return new Vector3((float)(-m_miniMapBgTexture.width) * 0.5f + offsetX, (float)(-m_miniMapBgTexture.height) * 0.5f + offsetY, 0f);
	}

	/// <summary>
	/// Table rows with Type 2 get a transfer marker whose child "Label" shows the row's name; the
	/// marker and the label both sit one depth above the path container.
	/// </summary>
	private void DrawTransferPoints()
	{
		for (int i = 0; i < m_lstMinimapData.Count; i++)
		{
			if (m_lstMinimapData[i].Type == 2)
			{
				GameObject child = NGUITools.GetChild(m_transferPointContainer.gameObject, itemRoot04, m_prfbTransfer);
				child.GetComponent<UIWidget>();
				child.GetComponent<UIWidget>().depth = m_pathPointContainer.GetComponent<UIWidget>().depth + 1;
				UILabel component = child.transform.Find("Label").GetComponent<UILabel>();
				if (component)
				{
					component.depth = m_pathPointContainer.GetComponent<UIWidget>().depth + 1;
					component.text = m_lstMinimapData[i].Name;
				}
				child.transform.localPosition = WorldPositConvertToPanelLocalPosit(m_lstMinimapData[i].PosX, m_lstMinimapData[i].PosZ);
			}
		}
	}

	/// <summary>
	/// Table rows with Type 1 get a monster marker named after the row Id, which
	/// FindMonsterPointById looks up later. Quality picks the name colour from arrColor[Quality -
	/// 1], so Quality 1 uses index 0. ShowType 0 shows only the marker sprite. ShowType 1 clears
	/// the sprite and shows the name label, with its "bg" one depth below. Any other ShowType
	/// clears both and shows the totem effect only while the server time is before the world boss's
	/// totem life time.
	/// </summary>
	private void DrawMonsterPoints()
	{
		int depth = m_pathPointContainer.GetComponent<UIWidget>().depth + 1;
		m_monsterPointList.Clear();
		for (int i = 0; i < m_lstMinimapData.Count; i++)
		{
			if (m_lstMinimapData[i].Type != 1)
			{
				continue;
			}
			GameObject child = NGUITools.GetChild(m_monsterPointContainer.gameObject, itemRoot03, m_prfbChiefMonsterPoint);
			child.name = m_lstMinimapData[i].Id.ToString();
			child.GetComponent<UIWidget>().depth = depth;
			MonsterPoint monsterPoint = CheckAndAddComp<MonsterPoint>(child);
			monsterPoint.m_data = m_lstMinimapData[i];
			m_monsterPointList.Add(monsterPoint);
			UIManager.SetLabelColor(monsterPoint.m_nameLabel, MiniMapData.arrColor[m_lstMinimapData[i].Quality - 1]);
			monsterPoint.m_redPointSprite.depth = depth + 1;
			monsterPoint.m_redPointSprite.gameObject.SetActive(false);
			if (m_lstMinimapData[i].ShowType == 0)
			{
				monsterPoint.m_nameLabel.gameObject.SetActive(false);
			}
			else if (m_lstMinimapData[i].ShowType == 1)
			{
				child.GetComponent<UISprite>().spriteName = "";
				monsterPoint.m_nameLabel.gameObject.SetActive(true);
				monsterPoint.m_nameLabel.depth = depth;
				monsterPoint.m_nameLabel.text = m_lstMinimapData[i].Name;
				Transform transform = monsterPoint.m_nameLabel.transform.Find("bg");
				if (transform != null && transform.GetComponent<UISprite>() != null)
				{
					transform.GetComponent<UISprite>().depth = depth - 1;
				}
			}
			else
			{
				child.GetComponent<UISprite>().spriteName = "";
				monsterPoint.m_nameLabel.gameObject.SetActive(false);
				monsterPoint.m_effect.SetActive(false);
				if (ServerTimeHelper.CurServerTime < BossData.TuTengLifeTime)
				{
					// The effect is created only when the holder has no children yet, so redrawing
					// reuses an effect already built.
					if (monsterPoint.m_effect.transform.childCount <= 0)
					{
						StringBuilder stringBuilder = MyStrBuilder.Get();
						stringBuilder.Append("UIEffect/");
						stringBuilder.Append(EFFECT_NAME_TUTENG);
						string effectPath = stringBuilder.ToString();
						MyStrBuilder.Recycle(stringBuilder);
						EffectManager.Instance.CreateEffect(effectPath, monsterPoint.m_effect, 0, EFFECT_NAME_TUTENG);
					}
					monsterPoint.m_effect.SetActive(true);
				}
			}
			child.transform.localPosition = WorldPositConvertToPanelLocalPosit(m_lstMinimapData[i].PosX, m_lstMinimapData[i].PosZ);
		}
	}

	/// <summary>
	/// Timer callback every second. It hides the effect on ShowType 2 markers once the server time
	/// is past the totem life time. Otherwise it creates the effect if missing and shows it, so
	/// markers drawn before the deadline switch off without a redraw.
	/// </summary>
	private void myUpdate(object o)
	{
		if (m_monsterPointList == null)
		{
			return;
		}
		for (int i = 0; i < m_monsterPointList.Count; i++)
		{
			if (m_monsterPointList[i].m_data != null && m_monsterPointList[i].m_data.ShowType == 2)
			{
				if (ServerTimeHelper.CurServerTime > BossData.TuTengLifeTime)
				{
					m_monsterPointList[i].m_effect.SetActive(false);
					continue;
				}
				if (m_monsterPointList[i].m_effect.transform.childCount <= 0)
				{
					StringBuilder stringBuilder = MyStrBuilder.Get();
					stringBuilder.Append("UIEffect/");
					stringBuilder.Append(EFFECT_NAME_TUTENG);
					string effectPath = stringBuilder.ToString();
					MyStrBuilder.Recycle(stringBuilder);
					EffectManager.Instance.CreateEffect(effectPath, m_monsterPointList[i].m_effect, 0, EFFECT_NAME_TUTENG);
				}
				m_monsterPointList[i].m_effect.SetActive(true);
			}
		}
	}

	private WorldBossData BossData
	{
		get
		{
			return GameManager.gameManager.PlayerDataPool.WorldBossData;
		}
	}

	/// <summary>
	/// Sizes the click collider to the map sprite and puts it at the background's position. It also
	/// sizes the monster, NPC, path and teammate containers to the sprite and centres them at zero,
	/// which puts their origin where WorldPositConvertToPanelLocalPosit expects. The stored half
	/// sizes use integer division before being stored as floats.
	/// </summary>
	private void SetContainerSize()
	{
		m_mapBgLogicSprite = m_zoneMapBg.GetComponent<UISprite>();
		BoxCollider component = m_zoneMapBg.GetComponent<BoxCollider>();
		component.size = new Vector3(m_mapBgLogicSprite.width, m_mapBgLogicSprite.height, 1f);
		component.transform.localPosition = m_zoneMapBg.transform.localPosition;
		UISprite component2 = m_monsterPointContainer.GetComponent<UISprite>();
		component2.width = m_mapBgLogicSprite.width;
		component2.height = m_mapBgLogicSprite.height;
		component2.transform.localPosition = Vector3.zero;
		UISprite component3 = m_npcPointContainer.GetComponent<UISprite>();
		component3.width = m_mapBgLogicSprite.width;
		component3.height = m_mapBgLogicSprite.height;
		component3.transform.localPosition = Vector3.zero;
		UISprite component4 = m_pathPointContainer.GetComponent<UISprite>();
		component4.width = m_mapBgLogicSprite.width;
		component4.height = m_mapBgLogicSprite.height;
		component4.transform.localPosition = Vector3.zero;
		UISprite component5 = m_teamerPointContainer.GetComponent<UISprite>();
		component5.width = m_mapBgLogicSprite.width;
		component5.height = m_mapBgLogicSprite.height;
		component5.transform.localPosition = Vector3.zero;
		m_fHalfMapBgLogicWidth = m_mapBgLogicSprite.width / 2;
		m_fHalfMapBgLogicHeight = m_mapBgLogicSprite.height / 2;
	}

	public void EmptyClick()
	{
		MessageTipManager.ShowTips(11207);
	}

	/// <summary>
	/// Turns a tap on the map into a move order. The tap is measured from the texture's bottom-left
	/// corner and scaled back to world units, the inverse of WorldPositConvertToPanelLocalPosit.
	/// Example: a 512-wide texture, a 256-wide scene and a tap 128 units from the left give sceneX
	/// = 256*128/512 = 64. Clamping keeps taps on the collider but outside the texture inside the
	/// scene bounds.
	/// </summary>
	private void LittleMapPanelOnClick(GameObject go)
	{
		Vector2 touchPoint = GetTouchPoint(m_miniMapBgTexture);
		float sceneX = m_sceneLogicWidth * touchPoint.x / (float)m_miniMapBgTexture.width;
		float sceneZ = m_sceneLogicHeight * touchPoint.y / (float)m_miniMapBgTexture.height;
		sceneX = Mathf.Clamp(sceneX, 0f, m_sceneLogicWidth);
		sceneZ = Mathf.Clamp(sceneZ, 0f, m_sceneLogicHeight);
		PlayerMoveTo(sceneX, 0f, sceneZ, MiniMapData.eZoneTargetType.ZIT_NONE, -1);
	}

	/// <summary>
	/// Turns the last UI raycast hit into the widget's local space and adds half its size, so the
	/// result runs from 0 to width and 0 to height.
	/// </summary>
	private Vector2 GetTouchPoint(UIWidget vWidget)
	{
		Vector3 localPoint = vWidget.transform.worldToLocalMatrix.MultiplyPoint(UICamera.lastHit.point);
		return new Vector2(localPoint.x + (float)vWidget.width / 2f, localPoint.y + (float)vWidget.height / 2f);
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

	/// <summary>
	/// Stores the target type, the stopping distance and the NPC id in m_miniMapData, then asks
	/// AutoSearch for a path to the point in this scene. NPC and monster targets get their own end
	/// callbacks from MiniMapData; a plain map tap passes none. If BuildPath reports success, the
	/// route held in m_miniMapData is drawn as a trail. If it fails, the old trail dots are hidden.
	/// </summary>
	private void PlayerMoveTo(float targetX, float targetY, float targetZ, MiniMapData.eZoneTargetType targetType, int npcId)
	{
		m_miniMapData.m_targetType = targetType;
		if (m_miniMapData.m_targetType == MiniMapData.eZoneTargetType.ZTT_NPC)
		{
			m_miniMapData.m_distOffset = DISTANCE_TO_NPC;
		}
		else
		{
			m_miniMapData.m_distOffset = 0f;
		}
		m_miniMapData.m_selectedNpcId = npcId;
		AutoSearchPoint destination = new AutoSearchPoint(m_nSceneId, new Vector3(targetX, targetY, targetZ));
		AutoSearch.PathSearchDelegate endCallback = null;
		if (m_miniMapData.m_targetType == MiniMapData.eZoneTargetType.ZTT_NPC)
		{
			endCallback = m_miniMapData.AutoSelectNpcOnEnd;
		}
		else if (targetType == MiniMapData.eZoneTargetType.ZTT_MONSTER)
		{
			endCallback = m_miniMapData.AutoSelectMonsterOnEnd;
		}
		if (GameManager.gameManager.AutoSearch.BuildPath(destination, true, true, m_miniMapData.m_distOffset, endCallback, new object[2]))
		{
			DrawPathPoint(m_miniMapData.m_currentPathVectorPoint);
		}
		else
		{
			NGUITools.HideChildren(m_pathPointContainer, itemRoot01);
		}
	}

	/// <summary>
	/// For NPC or monster targets, finds the first scene NPC row whose Id equals the stored
	/// selected id and has the main player select its DataID. If no row matches, nothing is
	/// selected.
	/// </summary>
	public void AutoSelectTargetOnEnd(params object[] objects)
	{
		if (m_miniMapData.m_targetType == MiniMapData.eZoneTargetType.ZTT_MONSTER || m_miniMapData.m_targetType == MiniMapData.eZoneTargetType.ZTT_NPC)
		{
			List<Tab_SceneNpc> listData = DataInstance<Tab_SceneNpc>.Instance.ListData;
			for (int i = 0; i < listData.Count; i++)
			{
				Tab_SceneNpc tab_SceneNpc = listData[i];
				if (tab_SceneNpc.Id == m_miniMapData.m_selectedNpcId)
				{
					Singleton<ObjManager>.GetInstance().MainPlayer.SelectNcp(tab_SceneNpc.DataID);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Takes a trail dot from the path container, places it at the world point, and turns it by
	/// angle + 90 degrees about Z. Ordinary dots are named with the running index. The end dot is
	/// named 10000 + index, loses its sprite and shows its "EndSprite" child. The large name makes
	/// the end dot rank after every other dot when passed dots are removed.
	/// </summary>
	private GameObject MakePathPoint(Vector3 pos, float angle, bool isLast)
	{
		GameObject child = NGUITools.GetChild(m_pathPointContainer, itemRoot01, m_prfbTruePathPoint);
		child.GetComponent<UIWidget>().depth = m_pathPointContainer.GetComponent<UIWidget>().depth + 1;
		child.transform.localPosition = WorldPositConvertToPanelLocalPosit(pos.x, pos.z);
		child.transform.rotation = Quaternion.Euler(0f, 0f, angle + 90f);
		if (isLast)
		{
			child.name = (10000 + m_pathPointIndex).ToString();
			child.GetComponent<UISprite>().spriteName = "";
			child.transform.Find("EndSprite").gameObject.SetActive(true);
		}
		else
		{
			child.name = m_pathPointIndex.ToString();
		}
		m_pathPointIndex++;
		return child;
	}

	/// <summary>
	/// Refreshes m_miniMapData from the MiniMapData singleton before drawing its current route.
	/// </summary>
	internal void DrawPathPoint()
	{
		m_miniMapData = Singleton<MiniMapData>.Instance;
		DrawPathPoint(m_miniMapData.m_currentPathVectorPoint);
	}

	/// <summary>
	/// Draws the route as corner dots with filler dots between them. An empty or null list returns
	/// without hiding the old trail. With several points, each corner faces the next one and the
	/// last faces away from the one before. Filler dots follow each corner, so dot names rise along
	/// the route. A single point is drawn as the end dot facing away from the player, with filler
	/// dots from the player to it. Angles come from Atan2 in degrees moved into 0 to 360: dx = 0
	/// and dz = -1 gives -90, stored as 270.
	/// </summary>
	private void DrawPathPoint(List<Vector3> list)
	{
		if (list == null || list.Count == 0)
		{
			return;
		}
		NGUITools.HideChildren(m_pathPointContainer, itemRoot01);
		Vector3 prevPoint = Vector3.zero;
		Vector3 curPoint = Vector3.zero;
		Vector3 nextPoint = Vector3.zero;
		m_pathPointIndex = 0;
		if (list.Count > 1)
		{
			// When the route holds fewer points than the stored path count, filler dots are laid
			// from the player to the first corner before any corner is drawn.
			if (list.Count < m_miniMapData.m_intPathCount)
			{
				PatchPoints(Singleton<ObjManager>.GetInstance().MainPlayer.ObjTransform.position, list[0], list.Count == 1);
			}
			for (int i = 0; i < list.Count; i++)
			{
				curPoint = list[i];
				bool isLast;
				float dx;
				float dz;
				if (i != list.Count - 1)
				{
					isLast = false;
					nextPoint = list[i + 1];
					dx = nextPoint.x - curPoint.x;
					dz = nextPoint.z - curPoint.z;
				}
				else
				{
					isLast = true;
					dx = curPoint.x - prevPoint.x;
					dz = curPoint.z - prevPoint.z;
				}
				float angle = (Mathf.Atan2(dz, dx) * 57.29578f + 360f) % 360f;
				MakePathPoint(curPoint, angle, isLast);
				if (i != list.Count - 1)
				{
					PatchPoints(curPoint, nextPoint, i + 1 == list.Count - 1);
				}
				prevPoint = curPoint;
			}
			return;
		}
		nextPoint = list[0];
		float heroDx = nextPoint.x - MainPlayer.ObjTransform.position.x;
		float heroDz = nextPoint.z - MainPlayer.ObjTransform.position.z;
		float angle2 = (Mathf.Atan2(heroDz, heroDx) * 57.29578f + 360f) % 360f;
		MakePathPoint(nextPoint, angle2, isLast: true);
		PatchPoints(Singleton<ObjManager>.GetInstance().MainPlayer.ObjTransform.position, nextPoint, isNextPointLastPoint: true);
	}

	/// <summary>
	/// Lays filler dots from currentPoint toward nextPoint, all facing the segment's direction. The
	/// count is the distance divided by the spacing, plus one when the remainder is at least half a
	/// spacing. Dot i sits i spacings out, so the first one lies on currentPoint itself. The last
	/// dot sits halfway between the previous dot and nextPoint and is skipped if that is under
	/// MIN_DIST_BETWEEN_TOW_POINT from nextPoint. Example: distance 23 and spacing 8 give remainder
	/// 7 (at least 4), so 3 dots, at 0, 8 and 15.5.
	/// </summary>
	private void PatchPoints(Vector3 currentPoint, Vector3 nextPoint, bool isNextPointLastPoint)
	{
		Vector3 direction = Vector3.zero;
		float distance2D = Garrevex.MyUtility.GetDistance2D(new Vector3(currentPoint.x, 0f, currentPoint.z), new Vector3(nextPoint.x, 0f, nextPoint.z));
		float remainder = distance2D % PATH_POINT_SPACE;
		int extraCount = 0;
		if (remainder >= PATH_POINT_SPACE * 0.5f)
		{
			extraCount = 1;
		}
		int pointCount = (int)(distance2D / PATH_POINT_SPACE) + extraCount;
		direction = (nextPoint - currentPoint).normalized;
		Vector3 pos = Vector3.zero;
		Vector3 lastPos = currentPoint;
		float angle = (Mathf.Atan2(nextPoint.z - currentPoint.z, nextPoint.x - currentPoint.x) * 57.29578f + 360f) % 360f;
		for (int i = 0; i < pointCount; i++)
		{
			if (i == pointCount - 1)
			{
				pos = lastPos + direction * (Garrevex.MyUtility.GetDistance2D(lastPos, nextPoint) * 0.5f);
				if (Garrevex.MyUtility.GetDistance2D(pos, nextPoint) < MIN_DIST_BETWEEN_TOW_POINT)
				{
					continue;
				}
			}
			else
			{
				pos = currentPoint + direction * (PATH_POINT_SPACE * (float)i);
			}
			MakePathPoint(pos, angle, isLast: false);
			lastPos = pos;
		}
	}

	/// <summary>
	/// Moves to the selected list entry using its table position, its type converted to the target
	/// enum, and its NPC id. With nothing selected, only a tip is shown.
	/// </summary>
	public void GoToBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		CloseMonsterTipsPanel();
		if (m_currentSelectTableItem == null)
		{
			MessageTipManager.ShowTips(11005);
		}
		else
		{
			PlayerMoveTo(m_currentSelectTableItem.m_miniMapData.PosX, m_currentSelectTableItem.m_miniMapData.PosY, m_currentSelectTableItem.m_miniMapData.PosZ, (MiniMapData.eZoneTargetType)m_currentSelectTableItem.Type, m_currentSelectTableItem.m_miniMapData.NpcID);
		}
	}

	private void SetMonsterPointSelected(GameObject vGo, bool bSelected)
	{
		// Shows or hides the "Point" child that marks a monster marker as selected.
		vGo.transform.Find("Point").gameObject.SetActive(bSelected);
	}

	/// <summary>
	/// Returns the first monster marker whose name equals the id, matching the names
	/// DrawMonsterPoints gives, or null if none matches.
	/// </summary>
	private GameObject FindMonsterPointById(int nId)
	{
		int childCount = m_monsterPointContainerTr.childCount;
		string text = nId.ToString();
		for (int i = 0; i < childCount; i++)
		{
			if (m_monsterPointContainerTr.GetChild(i).gameObject.name == text)
			{
				return m_monsterPointContainerTr.GetChild(i).gameObject;
			}
		}
		return null;
	}

	/// <summary>
	/// Moves the selection flag from the old entry to the clicked one. Only monster entries (Type
	/// 1) go on to highlight their marker and fill the tips panel. A row with no offline reward id
	/// (-1), or an id missing from the reward table, closes the panel. Scene type 0 shows the level
	/// and defence advice against the player's level and physical/magic defence and lists drop and
	/// experience rows. Other scene types show two attribute advices instead and no rows. The
	/// panel's height then follows the row count, and it is placed beside the marker.
	/// </summary>
	public void TargetItemOnClick(GameObject targetItem)
	{
		TargetItemData targetItemData = CheckAndAddComp<TargetItemData>(targetItem);
		if (m_currentSelectTableItem != null)
		{
			m_currentSelectTableItem.Selected = false;
		}
		m_currentSelectTableItem = targetItemData;
		m_currentSelectTableItem.Selected = true;
		if (targetItemData.Type != 1)
		{
			return;
		}
		if (m_currentMonsterPoint != null)
		{
			SetMonsterPointSelected(m_currentMonsterPoint, false);
		}
		m_currentMonsterPoint = FindMonsterPointById(targetItemData.m_miniMapData.Id);
		SetMonsterPointSelected(m_currentMonsterPoint, true);
		if (m_currentSelectTableItem.m_miniMapData.OfflineRewardID == -1)
		{
			CloseMonsterTipsPanel();
			return;
		}
		Tab_OfflineReward dataById = DataInstance<Tab_OfflineReward>.Instance.GetDataById(m_currentSelectTableItem.m_miniMapData.OfflineRewardID);
		if (dataById == null)
		{
			CloseMonsterTipsPanel();
			return;
		}
		if (!m_monsterTipsPanel.activeSelf)
		{
			m_monsterTipsPanel.SetActive(true);
		}
		// rowCount counts the info rows: exp plus up to two drop rows. Each drop row whose level or
		// count is -1 removes one. Exp always goes in the last row (rowCount - 1). With only one drop
		// row, it sits in row 0.
		int rowCount = 3;
		if (dataById.SceneType == 0)
		{
			m_recommendLevelValueLabel.text = dataById.RecMinLv.ToString();
			bool nEnough = m_playerData.MainPlayerBaseAttr.Level >= dataById.RecMinLv;
			SetLabelColorByEnough(m_recommendLevelNameLabel, nEnough);
			SetLabelColorByEnough(m_recommendLevelValueLabel, nEnough);
			m_recommendDefenceValueLabel.text = dataById.RecMinDef.ToString();
			nEnough = m_playerData.AttrData.PMDefence >= dataById.RecMinDef;
			SetLabelColorByEnough(m_recommendDefenceNameLabel, nEnough);
			SetLabelColorByEnough(m_recommendDefenceValueLabel, nEnough);
			rowCount = 3;
			// secondDropMissing records that the second drop row is missing, so the single remaining drop row
			// shows the first entry.
			bool secondDropMissing = false;
			if (dataById.ViewDroplevelList[0] == -1 || dataById.ViewDropNumList[0] == -1)
			{
				rowCount--;
			}
			if (dataById.ViewDroplevelList[1] == -1 || dataById.ViewDropNumList[1] == -1)
			{
				rowCount--;
				secondDropMissing = true;
			}
			// Old info rows are hidden before rowCount rows are taken again and named by index,
			// since SetMonsterTipsLine finds rows by child index.
			NGUITools.HideChildren(m_monsterInfoGrid, itemRoot05);
			for (int i = 0; i < rowCount; i++)
			{
				GameObject child = NGUITools.GetChild(m_monsterInfoGrid.gameObject, itemRoot05, m_prfbInfoLine);
				child.name = i.ToString();
				child.SetActive(true);
			}
			m_monsterInfoGrid.Reposition();
			SetMonsterTipsLine(EInfoLineType.Exp, rowCount - 1, StrDictionary.GetClientDictionaryString(1667030), GetExpString(dataById.StandardExp));
			if (rowCount > 1 && rowCount < 3)
			{
				if (secondDropMissing)
				{
					SetMonsterTipsLine(EInfoLineType.BlueEquip, 0, GetDropEquipName(dataById.ViewDroplevelList[0]), GetEquipUnitString(dataById.ViewDropNumList[0]), dataById.ViewDroplevelList[0]);
				}
				else
				{
					SetMonsterTipsLine(EInfoLineType.PurPleEquip, 0, GetDropEquipName(dataById.ViewDroplevelList[1]), GetEquipUnitString(dataById.ViewDropNumList[1]));
				}
			}
			else if (rowCount == 3)
			{
				SetMonsterTipsLine(EInfoLineType.BlueEquip, 0, GetDropEquipName(dataById.ViewDroplevelList[0]), GetEquipUnitString(dataById.ViewDropNumList[0]), dataById.ViewDroplevelList[0]);
				SetMonsterTipsLine(EInfoLineType.PurPleEquip, 1, GetDropEquipName(dataById.ViewDroplevelList[1]), GetEquipUnitString(dataById.ViewDropNumList[1]));
			}
		}
		else
		{
			m_recommendLevelValueLabel.text = dataById.RecAttrValueList[0].ToString();
			m_recommendLevelNameLabel.text = StrDictionary.GetClientDictionaryString(11006) + StrDictionary.GetClientDictionaryString(dataById.RecAttrIdList[0]) + "：";
			bool nEnough = IsJieYuanPropertyEnough(dataById.RecAttrIdList[0], dataById.RecAttrValueList[0]);
			SetLabelColorByEnough(m_recommendLevelNameLabel, nEnough);
			SetLabelColorByEnough(m_recommendLevelValueLabel, nEnough);
			m_recommendDefenceValueLabel.text = dataById.RecAttrValueList[1].ToString();
			m_recommendDefenceNameLabel.text = StrDictionary.GetClientDictionaryString(11006) + StrDictionary.GetClientDictionaryString(dataById.RecAttrIdList[1]) + "：";
			nEnough = IsJieYuanPropertyEnough(dataById.RecAttrIdList[1], dataById.RecAttrValueList[1]);
			SetLabelColorByEnough(m_recommendDefenceNameLabel, nEnough);
			SetLabelColorByEnough(m_recommendDefenceValueLabel, nEnough);
			rowCount = 0;
		}
		switch (rowCount)
		{
		case 3:
			m_monsterTipsMainBg.height = 138;
			m_monsterTipsSubBg.height = 76;
			m_monsterTipsSubBg.gameObject.SetActive(true);
			break;
		case 2:
			m_monsterTipsMainBg.height = 118;
			m_monsterTipsSubBg.height = 56;
			m_monsterTipsSubBg.gameObject.SetActive(true);
			break;
		case 1:
			m_monsterTipsMainBg.height = 94;
			m_monsterTipsSubBg.height = 34;
			m_monsterTipsSubBg.gameObject.SetActive(true);
			break;
		default:
			m_monsterTipsMainBg.height = 61;
			m_monsterTipsSubBg.height = 0;
			m_monsterTipsSubBg.gameObject.SetActive(false);
			break;
		}
		// Places the panel in UIRoot space next to the marker. Markers left of -150 get the panel
		// to their right, others to their left. Example with width 200: left side gives x + 150,
		// otherwise x - 80. Markers below -50 get the panel raised: with height 138 that is y +
		// 29, otherwise y - 69.
		Vector3 markerPos = UIRoot.list[0].transform.InverseTransformPoint(m_currentMonsterPoint.transform.position);
		float offsetX = (float)m_monsterTipsMainBg.width * 0.5f;
		float offsetY = 0f;
		if (markerPos.x < -150f)
		{
			offsetX *= -1f;
			offsetX += -50f;
		}
		else
		{
			offsetX -= 20f;
		}
		if (markerPos.y < -50f)
		{
			offsetY = (float)(-m_monsterTipsMainBg.height) * 0.5f + 40f;
		}
		else
		{
			offsetY = (float)m_monsterTipsMainBg.height * 0.5f;
		}
		m_monsterTipsMainBg.transform.localPosition = new Vector3(markerPos.x - offsetX, markerPos.y - offsetY);
	}

	private PlayerData PlayerData
	{
		get
		{
			return GameManager.gameManager.PlayerDataPool;
		}
	}

	/// <summary>
	/// Compares the player's matching attack or defence value with the requirement; an attribute id
	/// not listed here counts as not enough.
	/// </summary>
	private bool IsJieYuanPropertyEnough(int nId, int nRequireValue)
	{
		switch ((EPropertyType)nId)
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
	/// Writes the name and value labels of the info row at the given child index and colours the
	/// name by row type. For BlueEquip, a quality of 100 to 199 gives arrColor[0] and any other
	/// value gives arrColor[2]; for example 105 gives 0 and 205 gives 2. Level and Defence rows
	/// keep their colour.
	/// </summary>
	private void SetMonsterTipsLine(EInfoLineType nType, int nChildIndex, string sName, string sValue, int nQuality = -1)
	{
		UILabel component = m_monsterInfoGridTr.GetChild(nChildIndex).Find("NameLabel").GetComponent<UILabel>();
		UILabel component2 = m_monsterInfoGridTr.GetChild(nChildIndex).Find("ValueLabel").GetComponent<UILabel>();
		component.text = sName;
		component2.text = sValue;
		switch (nType)
		{
		case EInfoLineType.BlueEquip:
			if (nQuality / 100 == 1)
			{
				UIManager.SetLabelColor(component, MiniMapData.arrColor[0]);
			}
			else
			{
				UIManager.SetLabelColor(component, MiniMapData.arrColor[2]);
			}
			break;
		case EInfoLineType.PurPleEquip:
			UIManager.SetLabelColor(component, MiniMapData.arrColor[3]);
			break;
		case EInfoLineType.Exp:
			UIManager.SetLabelColor(component, MiniMapData.arrColor[1]);
			break;
		}
	}

	/// <summary>
	/// Count followed by a unit suffix from the client dictionary, for example 3 plus the suffix.
	/// </summary>
	private string GetEquipUnitString(int nCount)
	{
		StringBuilder stringBuilder = new StringBuilder();
		return stringBuilder.Append(nCount).Append(StrDictionary.GetClientDictionaryString(1667031)).ToString();
	}

	/// <summary>
	/// Returns the dictionary string at 29000 + the given id followed by a full-width colon; an id
	/// of 5 reads entry 29005.
	/// </summary>
	private string GetDropEquipName(int nStrId)
	{
		StringBuilder stringBuilder = new StringBuilder();
		int nBaseStrId = 29000;
		stringBuilder.Append("#{").Append(nBaseStrId + nStrId)
			.Append("}");
		string clientDictionaryString = StrDictionary.GetClientDictionaryString(nBaseStrId + nStrId);
		return stringBuilder.Remove(0, stringBuilder.Length).Append(clientDictionaryString).Append("：")
			.ToString();
	}

	/// <summary>
	/// Experience is formatted with the same helper used for HP numbers, then a dictionary suffix
	/// is added.
	/// </summary>
	private string GetExpString(long nExp)
	{
		StringBuilder stringBuilder = new StringBuilder();
		return stringBuilder.Remove(0, stringBuilder.Length).Append(Utils.GetHpString(nExp)).Append(StrDictionary.GetClientDictionaryString(1667032))
			.ToString();
	}

	/// <summary>
	/// Colours a label with one of two dictionary colour strings, one for a met requirement and one
	/// for an unmet one; a null label is ignored.
	/// </summary>
	public static void SetLabelColorByEnough(UILabel label, bool nEnough)
	{
		if (label == null)
		{
			return;
		}
		string getString = "";
		if (nEnough)
		{
			getString = StrDictionary.GetClientDictionaryString(3737);
			label.color = UIManager.Instance().getColorByString(getString);
		}
		else
		{
			getString = StrDictionary.GetClientDictionaryString(3717);
			label.color = UIManager.Instance().getColorByString(getString);
		}
	}

	private void CloseMonsterTipsPanel()
	{
		m_monsterTipsPanel.SetActive(false);
	}

	/// <summary>
	/// Hides every trail dot within EAT_POINT_RANGE of the hero arrow. Dots and arrow use the same
	/// map-local positions. When a hidden dot has lower-named dots behind it, those are destroyed
	/// too and the scan starts over, because the list has changed. Reaching the end dot, named
	/// 10000 or more, clears all the rest.
	/// </summary>
	private void RemovePathPointByWalkPass()
	{
		if (m_pathPointContainer == null)
		{
			return;
		}
		ArrayList arrayList = new ArrayList();
		Transform transform = m_pathPointContainer.transform;
		for (int i = 0; i < transform.childCount; i++)
		{
			GameObject gameObject = transform.GetChild(i).gameObject;
			arrayList.Add(gameObject);
		}
		bool restart = true;
		while (restart)
		{
			restart = false;
			for (int i = 0; i < arrayList.Count; i++)
			{
				GameObject gameObject = arrayList[i] as GameObject;
				if (Vector3.Distance(m_heroArrowTr.localPosition, gameObject.transform.localPosition) < EAT_POINT_RANGE)
				{
					int currentIndex = int.Parse(gameObject.name);
					NGUITools.HideChild(itemRoot01, gameObject);
					arrayList.RemoveAt(i);
					if (RemovePassOverPoint(arrayList, currentIndex))
					{
						restart = true;
						break;
					}
					i--;
				}
			}
		}
		arrayList.Clear();
		arrayList = null;
	}

	/// <summary>
	/// Destroys and takes out of the list every dot whose numeric name is below currentIndex, and
	/// reports whether any were found.
	/// </summary>
	private bool RemovePassOverPoint(ArrayList arr, int currentIndex)
	{
		if (arr == null || arr.Count == 0)
		{
			return false;
		}
		bool result = false;
		for (int i = 0; i < arr.Count; i++)
		{
			GameObject gameObject = arr[i] as GameObject;
			if (int.Parse(gameObject.name) < currentIndex)
			{
				result = true;
				UnityEngine.Object.Destroy(gameObject);
				arr.RemoveAt(i);
				i--;
			}
		}
		return result;
	}

	/// <summary>
	/// Heading in radians measured from +Z toward +X; (1, 0, 0) gives pi/2.
	/// </summary>
	public static float GetDirFromVector(Vector3 vect)
	{
		return Mathf.Atan2(vect.x, vect.z);
	}

	/// <summary>
	/// Toggles between the zone and world content panels; it also answers the open-mini-map event.
	/// </summary>
	public void SwitchPageBtnOnClick()
	{
		if (m_eCurrentPanelIndex == ePanelIndex.ZoneTab)
		{
			SetActiveContentPanel(ePanelIndex.WorldTab);
		}
		else
		{
			SetActiveContentPanel(ePanelIndex.ZoneTab);
		}
	}

	/// <summary>
	/// Records the panel index and activates the array entry at that enum value.
	/// </summary>
	private void SetActiveContentPanel(ePanelIndex panelIndex)
	{
		m_eCurrentPanelIndex = panelIndex;
		for (ePanelIndex ePanelIndex = ePanelIndex.ZoneTab; ePanelIndex <= ePanelIndex.ZoneTab; ePanelIndex++)
		{
			m_arrPanels[(int)ePanelIndex].SetActive(value: false);
		}
		m_arrPanels[(int)panelIndex].SetActive(value: true);
	}

	/// <summary>
	/// Returns the boss count of the first entry with a positive count in the given scene, or -1
	/// when there is none or the list is null.
	/// </summary>
	public int GetFestivalBoss(int sceneId)
	{
		List<WELTATROSceneBossInfo> sceneBoss = GameManager.gameManager.PlayerDataPool.GetSceneBoss();
		if (sceneBoss != null)
		{
			for (int i = 0; i < sceneBoss.Count; i++)
			{
				if (sceneBoss[i].BossNum > 0 && sceneBoss[i].SceneId == sceneId)
				{
					return sceneBoss[i].BossNum;
				}
			}
		}
		return -1;
	}

	private void InitSceneBtns(bool isInit)
	{
	}

	private IEnumerator RestoreClickState()
	{
		yield return new WaitForSeconds(2f);
		m_isCanClick = true;
	}

	/// <summary>
	/// Works as a two-second click lock: the flag drops on the first click and RestoreClickState
	/// raises it again. The scene change goes ahead only when the button has scene data and
	/// MiniMapData accepts the change conditions.
	/// </summary>
	private void SceneEnterBtnOnClick(GameObject go)
	{
		if (m_isCanClick)
		{
			m_isCanClick = false;
			AddAndProcessCoroutine(RestoreClickState());
			if (!(go == null) && CheckAndAddComp<SceneEnterBtn>(go) != null && GameManager.gameManager.PlayerDataPool.MiniMapData.CheckChangeSceneCondition(ComponentFactory.Inst.GetComponent<SceneEnterBtn>(go).m_sc, true))
			{
				ChangeScene(ComponentFactory.Inst.GetComponent<SceneEnterBtn>(go).m_sc);
			}
		}
	}

	/// <summary>
	/// Closes the map UI, then has the main player send a world transfer to the target scene id.
	/// </summary>
	private void ChangeScene(Tab_SceneClass sc)
	{
		UIManager.CloseUI(41);
		CG_WorldTrans cG_WorldTrans = new CG_WorldTrans();
		cG_WorldTrans.SceneId = sc.SceneID;
		Singleton<ObjManager>.Instance.MainPlayer.ChangeScene(cG_WorldTrans);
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

	/// <summary>
	/// Returns the loaded rows of one type; monster rows with ShowType 2 (totem markers) are left
	/// out of the list.
	/// </summary>
	private List<Tab_MiniMap> GetTargetListByType(MiniMapData.eZoneTargetType type)
	{
		List<Tab_MiniMap> list = new List<Tab_MiniMap>();
		for (int i = 0; i < m_lstMinimapData.Count; i++)
		{
			if (m_lstMinimapData[i].Type == (int)type)
			{
				if (type == MiniMapData.eZoneTargetType.ZTT_MONSTER)
				{
					if (m_lstMinimapData[i].ShowType != 2)
					{
						list.Add(m_lstMinimapData[i]);
					}
				}
				else
				{
					list.Add(m_lstMinimapData[i]);
				}
			}
		}
		return list;
	}

	/// <summary>
	/// Same-type requests do nothing. Otherwise the NPC and monster containers are cleared and
	/// redrawn for the new type. The type is recorded before the delayed selection coroutine
	/// starts.
	/// </summary>
	private void SetZoneTargetType(MiniMapData.eZoneTargetType type)
	{
		if (type == m_eCurrentZoneTargetType)
		{
			return;
		}
		NGUITools.HideChildren(m_npcPointContainer, itemRoot02);
		NGUITools.HideChildren(m_monsterPointContainer, itemRoot03);
		List<Tab_MiniMap> targetListByType = GetTargetListByType(type);
		if (targetListByType.Count > 0)
		{
			DrawMonsterPoints();
		}
		else
		{
			switch (type)
			{
			case MiniMapData.eZoneTargetType.ZTT_NPC:
				DrawNpcPoints();
				break;
			}
		}
		MiniMapData.GetPerfectGuaJiOffLineId();
		m_autoSelectItem = null;
		GameObject vGo = null;
		m_eCurrentZoneTargetType = type;
		AddAndProcessCoroutine(DelayToSelect(vGo));
	}

	/// <summary>
	/// Waits a few frames so newly drawn items exist before the given item is selected. Selections
	/// at list index 5 or later are also scrolled toward the centre.
	/// </summary>
	private IEnumerator DelayToSelect(GameObject vGo)
	{
		yield return 5;
		if (vGo != null)
		{
			TargetItemOnClick(vGo);
			if (m_autoSelectItem != null && m_currentSelectTableItem != null && m_currentSelectTableItem.Index >= 5)
			{
				m_autoSelectItem.MoveToCenter(-80f);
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

	/// <summary>
	/// Hides all trail dots and markers and removes the hero and target effect groups before
	/// closing the UI. m_bOnShow is cleared so callers reading IsOnShow see the panel as closed.
	/// </summary>
	public void CloseBtnOnClick()
	{
		m_bOnShow = false;
		EffectManager.Instance.RemoveByGroupName("HeroArrowEffect");
		EffectManager.Instance.RemoveByGroupName("TargetPointEffect");
		NGUITools.HideChildren(m_pathPointContainer, itemRoot01);
		HideAllTeamerPoints();
		NGUITools.HideChildren(m_transferPointContainer, itemRoot04);
		NGUITools.HideChildren(m_monsterPointContainer, itemRoot03);
		NGUITools.HideChildren(m_npcPointContainer, itemRoot02);
		UIManager.CloseUI(41);
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
	}

	private void HideAllTeamerPoints()
	{
	}

	/// <summary>
	/// Turns the UI sizes of the map sprite and texture into screen pixels. Example: a sprite 400
	/// wide, a 1280 design width and a 1920-pixel screen give 400*1920/1280 = 600.
	/// </summary>
	private void CalcMapBoardSize()
	{
		if (!(m_mapBgLogicSprite == null))
		{
			UIRoot uIRoot = NGUITools.FindInParents<UIRoot>(UICamera.mainCamera.gameObject);
			float designSize = 0f;
			float screenSize = 0f;
			// With both fit flags set, the axis used for scaling depends on whether the design
			// aspect is wider than 1.5. The result converts UI units to screen pixels as logic
			// size * screen size / design size. If neither flag is set, designSize stays 0 and the
			// division yields infinity or NaN.
			if (uIRoot.fitWidth && uIRoot.fitHeight)
			{
				if ((float)uIRoot.manualWidth / uIRoot.manualHeight > 1.5f)
				{
					designSize = uIRoot.manualWidth;
					screenSize = Screen.width;
				}
				else
				{
					designSize = uIRoot.manualHeight;
					screenSize = Screen.height;
				}
			}
			else if (uIRoot.fitWidth)
			{
				designSize = uIRoot.manualWidth;
				screenSize = Screen.width;
			}
			else if (uIRoot.fitHeight)
			{
				designSize = uIRoot.manualHeight;
				screenSize = Screen.height;
			}
			m_fMapBgScreenPhysicWidth = (float)m_mapBgLogicSprite.width * screenSize / designSize;
			m_fMapBgScreenPhysicHeight = (float)m_mapBgLogicSprite.height * screenSize / designSize;
			m_fMapBgTxtureScreenPhysicWidth = (float)m_miniMapBgTexture.width * screenSize / designSize;
			m_fMapBgTxtureScreenPhysicHeight = (float)m_miniMapBgTexture.height * screenSize / designSize;
		}
	}

	private void SetPanelTitle(string title)
	{
		m_nameAndCoordinate.text = title;
	}

	/// <summary>
	/// Runs every frame but only works on the zone panel. In the editor the screen sizes are
	/// recomputed each frame so resizing the window is handled. The hero arrow follows the player,
	/// eats passed trail dots, and turns by the negated player yaw, so it turns on screen the same
	/// way the player turns in the world seen from above.
	/// </summary>
	public override void Update()
	{
		Obj_MainPlayer mainPlayer = Singleton<ObjManager>.GetInstance().MainPlayer;
		if (mainPlayer == null)
		{
			return;
		}
		ePanelIndex ePanelIndex = m_eCurrentPanelIndex;
		if (ePanelIndex == ePanelIndex.ZoneTab)
		{
			if (EnvUtils.IsUnity_Editor())
			{
				CalcMapBoardSize();
			}
			if (m_heroArrow != null && m_heroArrow.activeSelf)
			{
				m_heroArrowTr.localPosition = WorldPositConvertToPanelLocalPosit(mainPlayer.Position.x, mainPlayer.Position.z);
				RemovePathPointByWalkPass();
				float y = mainPlayer.gameObject.transform.rotation.eulerAngles.y;
				m_heroArrowTr.rotation = Quaternion.Euler(0f, 0f, 0f - y);
			}
		}
	}

	public void SwitchZoneTab()
	{
	}

	/// <summary>
	/// Switches only when the right tab page's active page is named "ZoneTab" or "WorldTab";
	/// otherwise it logs an error and stays.
	/// </summary>
	public void SwitchWorldTab()
	{
		if (GetTabType(RightTabAttributePage.curActivePage.gameObject.name) == TabType.InvalidTab)
		{
			LogModule.ErrorLog("MiniMapPanel : SwitchWorldTab () is error TabType .");
			return;
		}
		SetActiveContentPanel(ePanelIndex.WorldTab);
	}

	private void SwitchTab(ePanelIndex type)
	{
		SetActiveContentPanel(type);
	}

	public void GoToZoneMap()
	{
		SwitchTab(ePanelIndex.ZoneTab);
	}

	/// <summary>
	/// Maps a tab GameObject name to TabType; any other name gives InvalidTab.
	/// </summary>
	private TabType GetTabType(string tab_Name)
	{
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

	/// <summary>
	/// Clears the world-transfer request flag when the server answers, which lets a new request be
	/// made.
	/// </summary>
	private void WorldTransferRespond()
	{
		GameManager.gameManager.PlayerDataPool.MiniMapData.m_isRequestWorldTrans = false;
	}

	/// <summary>
	/// Fills the three teammate slots from the reply in order. Entries beyond the reply's count, in
	/// another scene, or for the main player hide their slot. The rest are placed on the map and
	/// show the leader or member icon. When the player has left the team, all slots are hidden.
	/// </summary>
	private void UpdateTeamerPosits(GC_RetTeamerPosits vMsg)
	{
		Obj_MainPlayer mainPlayer = Singleton<ObjManager>.GetInstance().MainPlayer;
		if (mainPlayer == null)
		{
			return;
		}
		if (!mainPlayer.IsInTeam())
		{
			HideAllTeamerPoints();
			return;
		}
		for (int i = 0; i < m_arrTeamerPoint.Length; i++)
		{
			TeamerPoint teamerPoint = m_arrTeamerPoint[i];
			if (i < vMsg.Data.Count)
			{
				TeamerPosits teamerPosits = vMsg.Data[i];
				if (teamerPosits.SceneId != m_nSceneId)
				{
					teamerPoint.HideAllIcon();
				}
				else if (teamerPosits.UserGuid == mainPlayer.GUID)
				{
					teamerPoint.HideAllIcon();
				}
				else
				{
					teamerPoint.transform.localPosition = WorldPositConvertToPanelLocalPosit(teamerPosits.X, teamerPosits.Z);
					teamerPoint.ShowIcon(teamerPosits.IsLeader);
				}
			}
			else
			{
				teamerPoint.HideAllIcon();
			}
		}
	}

	private void UpdateDrawPath()
	{
		DrawPathPoint(m_miniMapData.m_currentPathVectorPoint);
	}

	public void MonsterTipsMaskOnClick()
	{
		CloseMonsterTipsPanel();
	}

	public void OnClickShowSceneMirror()
	{
		UIManager.ShowUI(217);
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
	}

	/// <summary>
	/// Draws the current and next circle. Each ring is scaled by radius / 112.5, so a radius of 225
	/// gives scale 2, and is placed with the row's PosY as the world Z. The current ring also
	/// passes its position and radius, each divided by 512, to the "bg" texture's material. A small
	/// X offset is chosen by the id's digit count: up to 2 digits -8, 3 digits -6, 4 digits -4, 5
	/// or more -2. The current ring is drawn only for a row with a non-zero id; the next ring needs
	/// only a row.
	/// </summary>
	private void InitSuoQuanPanel()
	{
		Tab_ChiJiBase dataById = DataInstance<Tab_ChiJiBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.ChiJiNowQuanId);
		Tab_ChiJiBase dataById2 = DataInstance<Tab_ChiJiBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.ChiJiNextQuanId);
		Transform transform = m_Quan_1.transform;
		if (dataById != null && dataById.Id != 0)
		{
			transform.GetChild(0).localScale = Vector3.one * (float)dataById.Radii / 112.5f;
			transform.localPosition = WorldPositConvertToPanelLocalPosit(dataById.PosX, dataById.PosY);
			m_Quan_1.SetActive(value: true);
			transform.parent.Find("bg").gameObject.SetActive(value: false);
			int posXOffset = -8;
			// Example: id 150 passes the /100 test but not the /1000 test, so the offset is -6.
			if (dataById.Id / 10 > 0)
			{
				posXOffset = -8;
			}
			if (dataById.Id / 100 > 0)
			{
				posXOffset = -6;
			}
			if (dataById.Id / 1000 > 0)
			{
				posXOffset = -4;
			}
			if (dataById.Id / 10000 > 0)
			{
				posXOffset = -2;
			}
			Material material = transform.parent.Find("bg").GetComponent<UITexture>().material;
			material.SetFloat(ShaderProp.Point_X_Pos, (float)(dataById.PosX + posXOffset) / 512f);
			material.SetFloat(ShaderProp.Point_Y_Pos, (float)dataById.PosY / 512f);
			material.SetFloat(ShaderProp.Radius, (float)dataById.Radii / 512f);
			transform.parent.Find("bg").gameObject.SetActive(value: true);
		}
		else
		{
			transform.parent.Find("bg").gameObject.SetActive(value: false);
			m_Quan_1.SetActive(value: false);
		}
		if (dataById2 != null)
		{
			m_Quan_2.transform.GetChild(0).localScale = Vector3.one * (float)dataById2.Radii / 112.5f;
			m_Quan_2.transform.localPosition = WorldPositConvertToPanelLocalPosit(dataById2.PosX, dataById2.PosY);
			m_Quan_2.SetActive(value: true);
		}
		else
		{
			m_Quan_2.SetActive(value: false);
		}
	}

	/// <summary>
	/// Every event registered here is unregistered in OnDisable, so the two lists must change
	/// together. After registration, the panel data and circles are rebuilt, so reopening the panel
	/// shows the current state.
	/// </summary>
	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_WorldTransferRespond, WorldTransferRespond);
		CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ChangeMiniMapHeroSign, SetHeroArrowSign);
		CEventManager.Instance.RegisterEvent<GC_RetTeamerPosits>(EEventType.Event_UpdateMiniMapTeamerPosits, UpdateTeamerPosits);
		CEventManager.Instance.RegisterEvent(EEventType.Event_HideAllMiniMapTeamerPoints, HideAllTeamerPoints);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMiniMap, UpdateDrawPath);
		CEventManager.Instance.RegisterEvent(EEventType.Event_OnOpenMiniMap, SwitchPageBtnOnClick);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateChijiSuoQuan, InitSuoQuanPanel);
		InitUIData();
		InitSuoQuanPanel();
	}

	/// <summary>
	/// Also resets the stored mini-map scene id to -1, removes the totem effect group, and stops
	/// the teammate request timer; the effect timer runs until OnDestroy.
	/// </summary>
	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_WorldTransferRespond, WorldTransferRespond);
		CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ChangeMiniMapHeroSign, SetHeroArrowSign);
		CEventManager.Instance.UnRegisterEvent<GC_RetTeamerPosits>(EEventType.Event_UpdateMiniMapTeamerPosits, UpdateTeamerPosits);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_HideAllMiniMapTeamerPoints, HideAllTeamerPoints);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMiniMap, UpdateDrawPath);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateChijiSuoQuan, InitSuoQuanPanel);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnOpenMiniMap, SwitchPageBtnOnClick);
		GameManager.gameManager.PlayerDataPool.MiniMapData.SceneId = -1;
		EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_TUTENG);
		RemoveTimer(timer_2);
	}
}
