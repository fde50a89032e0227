/*
 * Shows one scene's map texture with red and blue camp labels, flag, transfer and
 * m_shujingPointContainer markers, the main player's arrow and a dotted walking route, and turns
 * taps on the map into move requests. Awake builds the panel in a fixed sequence, then registers
 * event handlers and starts a per-frame timer that drives Update. Every marker is placed through
 * WorldPositConvertToPanelLocalPosit, and a tap goes through the inverse formula in
 * LittleMapPanelOnClick. The route comes from the shared MiniMapData list
 * m_currentPathVectorPoint: DrawPathPoint turns it into numbered dots, and Update hides dots once
 * the arrow reaches them. OnDisable removes the handlers and resets the stored scene id.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Garrevex;
using Games.LogicObj;
using Games.GlobeDefine;

public class ShiLiZhanMapPanel : ComponentBase
{
	// 组件
	UICommonTitle m_title = null;
	GameObject m_heroArrow = null;										// 主角箭头
	GameObject m_zoneMapBg = null;										// 小地图背景地图
	GameObject m_prfbTruePathPoint = null;								// 路径点
	GameObject m_flagPointContainer = null;								// 跑位点容器
	GameObject m_transferPointContainer = null;							// 传送点容器
	GameObject m_shujingPointContainer = null;							// 水晶点
	GameObject m_pathPointContainer = null;								// 移动路径容器
	GameObject m_circle1 = null;										// 转圈圈
	GameObject m_circle2 = null;										// 转圈圈
	UILabel m_redCampNameLabel = null;
	UILabel m_blueCampNameLabel = null;
	UITexture m_miniMapBgTexture = null;								// 当前地图大图

    int m_nSceneId = 0;
    UISprite m_mapBgLogicSprite = null;									// 小地图UI逻辑大小图片
    Tab_SceneClass m_currentSceneClassData = null;
    List<Tab_MiniMap> m_lstMinimapData = new List<Tab_MiniMap>();

	float m_sceneLogicWidth = 0;										// 地图总逻辑宽度
	float m_sceneLogicHeight = 0;										// 地图总逻辑高度
	/// <summary>
	/// Half the logic sprite's width and height, set in SetContainerSize; the halving is integer
	/// division before the float store, so a width of 801 gives 400.
	/// </summary>
	float m_fHalfMapBgLogicWidth = 0;
	float m_fHalfMapBgLogicHeight = 0;
    float m_fMapBgScreenPhysicWidth = 0;								// 小地图UI在屏幕上为点的物理宽度
    float m_fMapBgScreenPhysicHeight = 0;								// 小地图UI在屏幕上为点的物理高度
    float m_fMapBgTxtureScreenPhysicWidth = 0;							// 小地图纹理UI在屏幕上为点的物理宽度
    float m_fMapBgTxtureScreenPhysicHeight = 0;							// 小地图纹理UI在屏幕上为点的物理高度

    /// <summary>
    /// Measured in panel local units, since it is compared against local positions produced by
    /// WorldPositConvertToPanelLocalPosit.
    /// </summary>
    const float EAT_POINT_RANGE = 15f;									// 人物经过时吃掉点的范围
	/// <summary>
	/// Replaced in InitSceneData by the scene width divided by 256 and multiplied by 5; a width of
	/// 512 gives 10.
	/// </summary>
	float PATH_POINT_SPACE = 8;											// 寻路过程中小点的间隔
	float MIN_DIST_BETWEEN_TOW_POINT = 3;								//最后两个跑位点之间的最小距离
	float LAST_POINT_MOD_SCALE = 0.5f;									//最后两个跑位点之间的距离小于某一距离时，要对倒数第二个点进行倍率修正

	/// <summary>
	/// Shared MiniMapData from the player data pool; it holds the route list, camp positions and
	/// target selection read by this panel.
	/// </summary>
	MiniMapData m_miniMapData = null;
    bool m_isCanClick = false;											// 如果有跑动的目标就不再接受点击事件

	Vector2 m_mouseDownPos = Vector2.zero;

	// 小地图的(0,0)点在地图纹理中的坐标有误差，没有放到中心点
	int DIFF_X_OF_ZOOM_PANEL = 0;
	int DIFF_Y_OF_ZOOM_PANEL = 0;
		
	/// <summary>
	/// Running counter used to name path dots; DrawPathPoint resets it to zero and MakePathPoint
	/// increments it, so names grow along the route.
	/// </summary>
	int m_pathPointIndex = 0;
	PlayerData m_playerData;
	/// <summary>
	/// One sprite per child of m_flagPointContainer, in child order; UpdateFlag indexes it with the
	/// same positions as the battle's FlagCamp list.
	/// </summary>
	List<UISprite> m_lstFlagSprite;

	/// <summary>
	/// Passed as the second argument to every NGUITools call that gets or hides a path dot.
	/// </summary>
	GameObject itemRoot01 = null;
	string m_strMapPlaceName;

	enum EInfoLineType
	{
		Level = 0,
		Defence = 1,
		BlueEquip = 2,
		PurPleEquip = 3,
		Exp = 4,
	}

	enum TabType
	{
		InvalidTab = -1,
		ZoneTab = 0,
		WorldTab = 1,
	}

	public enum ePointType
	{
		PT_NPC = 0,
		PT_MONSTER = 1,
		PT_TRANSFER = 2,
	}

	// 显示方式，只显示点/显示点加名字 - 针对目标
	public enum eShowType
	{
		ST_POINT = 0,
		ST_NAME = 1,
	}

	/// <summary>
	/// Offset added to world X before scaling onto the texture, and subtracted after the inverse
	/// mapping in LittleMapPanelOnClick.
	/// </summary>
	private float m_deltaX = 0f;

	/// <summary>
	/// Returns before building anything when there is no main player. A stored scene id of -1 means
	/// none was chosen, so the running scene is shown.
	/// </summary>
	public override void Awake()
	{
		GameManager.gameManager.PlayerDataPool.MiniMapData.InitShiLiMapData();

		if( MainPlayer == null )
		{
			return;
		}

		itemRoot01 = UIManager.CreateEmptyNode(gameObject);

		int nSceneId = GameManager.gameManager.PlayerDataPool.MiniMapData.SceneId;
		if( nSceneId == -1 )
		{
			nSceneId = GameManager.gameManager.RunningScene;
		}

		// Order matters: SetAttributes fills the object fields, InitSceneData then sets
		// m_mapBgLogicSprite through SetContainerSize, and InitUIData reads both.
		SetAttributes();
		InitSceneData(nSceneId);
		InitUIData();

        // Registers the event handlers directly from here.
        OnEnable();

        CreateUpdateTimer(UpdateTimerType.FRAME);
    }
    /// <summary>
    /// Slots 0 to 12 of the attribute list must be filled in this order; slots 9, 10 and 11 must
    /// carry UILabel, UILabel and UITexture components.
    /// </summary>
    void SetAttributes()
    {
        AttributeList attrList = this.GetAttrList();
        m_heroArrow = attrList.m_lstGameObj[0];										// 主角箭头
        m_zoneMapBg = attrList.m_lstGameObj[1];										// 小地图背景地图
        m_prfbTruePathPoint = attrList.m_lstGameObj[2];								// 路径点
		m_flagPointContainer = attrList.m_lstGameObj[3];							// 跑位点容器
		m_transferPointContainer = attrList.m_lstGameObj[4];						// 传送点容器
		m_shujingPointContainer = attrList.m_lstGameObj[5];							// 水晶点
		m_pathPointContainer = attrList.m_lstGameObj[6];							// 移动路径容器
		m_circle1 = attrList.m_lstGameObj[7];										// 转圈圈
		m_circle2 = attrList.m_lstGameObj[8];										// 转圈圈
		m_redCampNameLabel = attrList.m_lstGameObj[9].GetComponent<UILabel>();
		m_blueCampNameLabel = attrList.m_lstGameObj[10].GetComponent<UILabel>();
		m_miniMapBgTexture = attrList.m_lstGameObj[11].GetComponent<UITexture>();	// 当前地图大图

		m_title = CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[12], true);
		m_title.Init(306, true, false,
					 MONEYTYPE.MONEYTYPE_BindMoney,
					 MONEYTYPE.MONEYTYPE_BindYuanBao,
					 MONEYTYPE.MONEYTYPE_YUANBAO,
					 MONEYTYPE.MONEYTYPE_INVALID);
    }

	Obj_MainPlayer MainPlayer
	{
		get { return (Obj_MainPlayer)ObjManager.GetInstance().MainPlayer; }
	}

	void SetHeroArrowSign( bool isFlying )
	{
	}

    /// <summary>
    /// Must run after SetAttributes, because it moves m_zoneMapBg and hooks its click. The offset
    /// is added to the current position, so each call shifts the map by it again.
    /// </summary>
    public void InitSceneData(int nSceneId)
    {
        m_playerData = GameManager.gameManager.PlayerDataPool;
        m_isCanClick = true;
		m_miniMapData = GameManager.gameManager.PlayerDataPool.MiniMapData;
        m_nSceneId = nSceneId;

        m_currentSceneClassData = DataInstance<Tab_SceneClass>.Instance.GetDataById(m_nSceneId);
        PATH_POINT_SPACE = (m_currentSceneClassData.Width / 256f) * 5f;
        m_strMapPlaceName = m_currentSceneClassData.Name;
        m_zoneMapBg.transform.localPosition += new Vector3( m_currentSceneClassData.MiniMapXOffset, m_currentSceneClassData.MiniMapYOffset );

        UIEventListener.Get(m_zoneMapBg).onClick = LittleMapPanelOnClick;
        SetContainerSize();
    }

    GuildManager GuildManager { get {return GameManager.gameManager.GuildManager; } }

    /// <summary>
    /// WorldPositConvertToPanelLocalPosit gives usable positions only after SetMapData has set the
    /// logic size, so route and marker drawing come after it.
    /// </summary>
    void InitUIData()
    {
		// The two dictionary strings swap places depending on whether the player's guild is the
		// red guild, so each label's text depends on the player's side.
		if( GameManager.gameManager.PlayerDataPool.GuildId == GuildManager.GuildBattle.RedGuildGuid )
		{
			m_redCampNameLabel.text = StrDictionary.GetClientDictionaryString(1667033);
			m_blueCampNameLabel.text = StrDictionary.GetClientDictionaryString(1667034);
		}
		else
		{
			m_redCampNameLabel.text = StrDictionary.GetClientDictionaryString(1667034);
			m_blueCampNameLabel.text = StrDictionary.GetClientDictionaryString(1667033);
		}
		// The arrow shows only when the panel displays the scene the player is in; Update leaves
		// it alone otherwise.
		m_heroArrow.SetActive(GameManager.gameManager.RunningScene == m_nSceneId);
        if (m_heroArrow.activeSelf)
        {
            m_circle1.SetActive(true);
        }
		

		CalcMapBoardSize();
        SetMapData();

		// Half the size gap between texture and logic sprite, using integer division; a 1024 wide
		// texture over an 800 wide sprite gives 112.
		DIFF_X_OF_ZOOM_PANEL = (m_miniMapBgTexture.width - m_mapBgLogicSprite.width) / 2;
		DIFF_Y_OF_ZOOM_PANEL = (m_miniMapBgTexture.height - m_mapBgLogicSprite.height) / 2;

		if (MainPlayer != null)
		{
			SetHeroArrowSign(MainPlayer.IsFlying);
		}
		// A stored route is redrawn only while auto search runs; otherwise the shared list is
		// emptied.
		if (GameManager.gameManager.AutoSearch.IsAutoSearching)
		{
			this.DrawPathPoint(this.m_miniMapData.m_currentPathVectorPoint);
		}
		else
		{
			this.m_miniMapData.m_currentPathVectorPoint.Clear();
		}

		InitFlags();
		InitTransferPoints();
		InitShuJingPoints();
	}
	
	/// <summary>
	/// Flag i takes its X from client config 2009 + 2i and its Z from the next id, so flag 1 reads
	/// ids 2011 and 2012. A flag keeps its prefab position when the X row is missing.
	/// </summary>
	void InitFlags()
	{
		int nCount = m_flagPointContainer.transform.childCount;
		m_lstFlagSprite = new List<UISprite>();
		GameObject go;
		int itemid = 2009;
		Tab_ClientConfig cf = null;
		Tab_ClientConfig cfY = null;

		for (int i = 0; i < nCount; ++i)
		{
			cf = DataInstance<Tab_ClientConfig>.Instance.GetDataById(itemid + i * 2);
			cfY = DataInstance<Tab_ClientConfig>.Instance.GetDataById(itemid + i * 2 + 1);

			go = m_flagPointContainer.transform.GetChild(i).gameObject;
			m_lstFlagSprite.Add(go.GetComponent<UISprite>());
			if (null != cf)
			{
				go.transform.localPosition = WorldPositConvertToPanelLocalPosit(cf.Param, cfY.Param); 
			}
		}
		// Needs m_lstFlagSprite, filled by the loop above.
		UpdateFlag();
	}

	IEnumerator DelayToShowNextCircle2()
	{
		yield return new WaitForSeconds(0.4f);
		m_circle2.SetActive(true);
	}

    /// <summary>
    /// Sets the logic size and X offset that every position conversion divides by, starts the
    /// texture load, and caches the scene's minimap rows.
    /// </summary>
    void SetMapData()
    {
        m_currentSceneClassData = DataInstance<Tab_SceneClass>.Instance.GetDataById(m_nSceneId);
		m_sceneLogicWidth = m_currentSceneClassData.SceneMapLogicWidth;
		m_sceneLogicHeight = m_currentSceneClassData.SceneMapLogicHeight;
		m_deltaX = m_currentSceneClassData.SceneMapLogicDeltaX;
        // 设置地图背景图
        GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(m_currentSceneClassData.SceneMapTexture, m_miniMapBgTexture, null));
        LoadSceneData();
    }

    void LoadSceneData()
    {
        // Cleared first so repeated calls do not duplicate rows.
        m_lstMinimapData.Clear();
        List<Tab_MiniMap> lstMinimap = DataInstance<Tab_MiniMap>.Instance.ListData;
        for (int i = 0; i < lstMinimap.Count; ++i)
        {
            if (lstMinimap[i].Scene == m_nSceneId)
            {
                m_lstMinimapData.Add(lstMinimap[i]);
            }
        }
    }

	void DrawNpcPoints()
	{
	}

	/// <summary>
	/// Maps world X plus m_deltaX across the texture width and world Z across its height, then
	/// shifts by half the texture so the result is relative to its centre. With a 512 by 512
	/// texture, a 256 by 256 logic area and no offset, world (128, 64) becomes (0, -128, 0).
	/// </summary>
	Vector3 WorldPositConvertToPanelLocalPosit(float worldX, float worldZ)
	{
		float mapWorldPosY = ((m_miniMapBgTexture.width * (worldX + m_deltaX)) / m_sceneLogicWidth);
		float mapWorldPosX = ((m_miniMapBgTexture.height * worldZ) / m_sceneLogicHeight);
		return new Vector3(-m_miniMapBgTexture.width * 0.5f + mapWorldPosY, -m_miniMapBgTexture.height * 0.5f + mapWorldPosX, 0f);
	}

	/// <summary>
	/// Children 0 to 3 take the red first, red second, blue first and blue second transfer
	/// positions, with the Vector2 y used as world Z. A child past index 3 reuses the last position
	/// read.
	/// </summary>
	void InitTransferPoints()
	{
		int nCount = m_transferPointContainer.transform.childCount;
		Vector2 point = Vector2.zero;
		for (int i = 0; i < nCount; ++i)
		{
			switch( i )
			{
			case 0:
				{
					point = m_miniMapData.m_redTransPos_1;
				}
				break;

			case 1:
				{
					point = m_miniMapData.m_redTransPos_2;
				}
				break;

			case 2:
				{
					point = m_miniMapData.m_blueTransPos_1;
				}
				break;

			case 3:
				{
					point = m_miniMapData.m_blueTransPos_2;
				}
				break;
			}
			
			m_transferPointContainer.transform.GetChild(i).gameObject.transform.localPosition = WorldPositConvertToPanelLocalPosit(point.x, point.y);
		}
	}

	/// <summary>
	/// Child 0 gets the red position and every other child the blue one.
	/// </summary>
	void InitShuJingPoints()
	{
		int nCount = m_shujingPointContainer.transform.childCount;
		
		for (int i = 0; i < nCount; ++i)
		{
			float fx = 0;
			float fz = 0;

			if( i == 0 )
			{
				fx = m_miniMapData.m_redShuiJingPos.x;
				fz = m_miniMapData.m_redShuiJingPos.y;
			}
			else
			{
				fx = m_miniMapData.m_blueShuiJingPos.x;
				fz = m_miniMapData.m_blueShuiJingPos.y;
			}

			m_shujingPointContainer.transform.GetChild(i).gameObject.transform.localPosition = WorldPositConvertToPanelLocalPosit(fx , fz);
		}
	}

	// 设置小地图容器大小
	void SetContainerSize()
	{
		// 小地图UI逻辑对象大小
		m_mapBgLogicSprite = m_zoneMapBg.GetComponent<UISprite>();

        // 设置碰撞盒
		BoxCollider miniMapButtonCollider = m_zoneMapBg.GetComponent<BoxCollider>();
		// The collider matches the logic sprite's size, so taps anywhere on it reach
		// LittleMapPanelOnClick.
		miniMapButtonCollider.size = new Vector3(m_mapBgLogicSprite.width, m_mapBgLogicSprite.height, 1f);
		miniMapButtonCollider.transform.localPosition = m_zoneMapBg.transform.localPosition;

		// 设置点点容器
		int nPointContainerWidth = m_mapBgLogicSprite.width;
		int nPointContainerHeight = m_mapBgLogicSprite.height;

		UISprite pointContainerSprite = m_transferPointContainer.GetComponent<UISprite>();
		pointContainerSprite.width = nPointContainerWidth;
		pointContainerSprite.height = nPointContainerHeight;
		// Both point containers are sized to the logic sprite and placed at their parent's origin.
		pointContainerSprite.transform.localPosition = Vector3.zero;

		UISprite pathPointContainerSprite = this.m_pathPointContainer.GetComponent<UISprite>();
		pathPointContainerSprite.width = nPointContainerWidth;
		pathPointContainerSprite.height = nPointContainerHeight;
		pathPointContainerSprite.transform.localPosition = Vector3.zero;
		
		// 设置逻辑大小
		m_fHalfMapBgLogicWidth = m_mapBgLogicSprite.width / 2;
		m_fHalfMapBgLogicHeight = m_mapBgLogicSprite.height / 2;
	}

	public void EmptyClick()
	{
        MessageTipManager.ShowTips(11207);
	}

	/// <summary>
	/// Inverse of WorldPositConvertToPanelLocalPosit: a tap at texture pixel x 256 on a 512 wide
	/// texture with a 256 wide logic area and no offset gives world X 128. Results are clamped to
	/// the scene's logic bounds before the move is requested.
	/// </summary>
	void LittleMapPanelOnClick(GameObject go)
	{
		Vector2 touchPoint = GetTouchPoint(m_miniMapBgTexture);
		
		float fX = (m_sceneLogicWidth * touchPoint.x / m_miniMapBgTexture.width) - m_deltaX;
		float fZ = (m_sceneLogicHeight * touchPoint.y / m_miniMapBgTexture.height);

		fX = Mathf.Clamp(fX, -m_deltaX, m_sceneLogicWidth - m_deltaX);
		fZ = Mathf.Clamp(fZ, 0, m_sceneLogicHeight);

		PlayerMoveTo(fX, fZ);
	}

	void PlayerMoveTo(float fTargetX, float fTargetZ)
	{
		// The dots are drawn only when MiniMapData accepts the move; DrawPathPoint then reads
		// m_currentPathVectorPoint.
		if (m_miniMapData.StartShiLiMoveTo(fTargetX, fTargetZ))
		{
			DrawPathPoint(m_miniMapData.m_currentPathVectorPoint);
		}
	}

	/// <summary>
	/// Transforms the last UICamera hit into the widget's local space and adds half its size, so
	/// with a centred pivot the bottom-left corner maps to (0, 0).
	/// </summary>
	Vector2 GetTouchPoint(UIWidget vWidget)
	{
		Vector3 transVector3 = vWidget.transform.worldToLocalMatrix.MultiplyPoint(UICamera.lastHit.point);
		return new Vector2(transVector3.x + vWidget.width / 2f, transVector3.y + vWidget.height / 2f);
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
	/// Acts only when the target type is monster or invalid; it finds the first scene NPC row whose
	/// Id matches the selected NPC id and selects by that row's DataID.
	/// </summary>
	public void AutoSelectTargetOnEnd(params object[] objects)
	{
		if( MainPlayer == null )
		{
			return;
		}

		if( m_miniMapData.m_targetType == MiniMapData.eZoneTargetType.ZTT_MONSTER ||
			   m_miniMapData.m_targetType == MiniMapData.eZoneTargetType.ZTT_INVALID )
		{
			
			List<Tab_SceneNpc> listNpcData = DataInstance<Tab_SceneNpc>.Instance.ListData;
			for( int i = 0; i < listNpcData.Count; i++ )
			{
				if( listNpcData[i].Id == m_miniMapData.m_selectedNpcId )
				{
					MainPlayer.SelectNcp(listNpcData[i].DataID);
					return;
				}
			}
		}
	}

	/// <summary>
	/// Gets a dot under the path container, one depth above the container. The end dot is named
	/// 10000 plus the index, shows EndSprite and stays unrotated; other dots are named by index and
	/// turned to the angle. RemovePathPointByWalkPass parses these names, and the 10000 offset
	/// keeps the end dot above every regular index while fewer than 10000 dots exist.
	/// </summary>
	GameObject MakePathPoint( Vector3 pos, float angle, bool isLast)
	{
        GameObject go = NGUITools.GetChild(m_pathPointContainer, itemRoot01, m_prfbTruePathPoint);

        CheckAndAddComp<TruePathPointData>(go, true);

        go.GetComponent<UIWidget>().depth = m_pathPointContainer.GetComponent<UIWidget>().depth + 1;

		go.transform.localPosition = this.WorldPositConvertToPanelLocalPosit(pos.x, pos.z);
		go.transform.rotation = Quaternion.Euler(0f, 0f, angle);
		if( isLast )
		{
			go.name = (10000 + m_pathPointIndex).ToString();
			go.GetComponent<UISprite>().enabled = false;
			go.transform.Find("EndSprite").gameObject.SetActive(true);
			go.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
		}
		else
		{
			go.GetComponent<UISprite>().enabled = true;
			go.transform.Find("EndSprite").gameObject.SetActive(false);
			go.name = m_pathPointIndex.ToString();
		}
		
		m_pathPointIndex++;
		return go;
	}

	/// <summary>
	/// 转换逻辑寻路坐标为小地图界面坐标
	/// </summary>
	void DrawPathPoint(List<Vector3> list)
	{
		if( list == null || list.Count == 0 )
		{
			return;
		}

		if( MainPlayer == null )
		{
			return;
		}

		// Hides the previous dots before drawing; m_pathPointIndex then restarts at zero so names
		// follow route order.
		NGUITools.HideChildren(m_pathPointContainer, itemRoot01, 0);

		Vector3 boforePoint = Vector3.zero;
		Vector3 currentPoint = Vector3.zero;
		Vector3 nextPoint = Vector3.zero;
		Vector3 direction = Vector3.zero;

		m_pathPointIndex = 0;

		if( list.Count > 1 )
		{
			// When the list is shorter than m_intPathCount, dots are also laid from the player to
			// the first point.
			if( list.Count < m_miniMapData.m_intPathCount )
			{
				PatchPoints(MainPlayer.ObjTransform.position, list[0], list.Count == 1);
			}

			bool isLast = false;
			for( int i = 0; i < list.Count; i++ )
			{
				currentPoint = list[i];
				float dx;
				float dz;
				float angle;

				if( i != list.Count - 1 )
				{
					isLast = false;
					nextPoint = list[i + 1];

					dx = nextPoint.x - currentPoint.x;
					dz = nextPoint.z - currentPoint.z;
				}
				else
				{
					isLast = true;

					dx = currentPoint.x - boforePoint.x;
					dz = currentPoint.z - boforePoint.z;
				}

				// Angle in degrees from 0 to 360: dx 0 and dz -1 give -90 + 360 = 270. Each point
				// faces the next one, and the last faces away from the one before it.
				angle = (Mathf.Atan2(dz, dx) * Mathf.Rad2Deg + 360) % 360;
				MakePathPoint(currentPoint, angle, isLast);

				if( i != list.Count - 1 )
				{
					// The waypoint is made before its filler dots, so indices rise along the
					// route, which the pass-removal logic depends on.
					PatchPoints(currentPoint, nextPoint, (i + 1 == list.Count - 1));
				}

				boforePoint = currentPoint;
			}
		}
		else
		{
			// Single point: it becomes the end dot, with fillers laid from the player to it.
			nextPoint = list[0];
			float dx = nextPoint.x - MainPlayer.ObjTransform.position.x;
			float dz = nextPoint.z - MainPlayer.ObjTransform.position.z;
			float angle = (Mathf.Atan2(dz, dx) * Mathf.Rad2Deg + 360) % 360;

			MakePathPoint(nextPoint, angle, true);
			PatchPoints(MainPlayer.ObjTransform.position, nextPoint, true);
		}
	}

	/// <summary>
	/// Lays filler dots from currentPoint toward nextPoint, all sharing the segment's angle. The
	/// count is the 2D distance over the spacing, rounded to nearest: distance 25 with spacing 10
	/// gives 2, plus 1 because the remainder 5 reaches half the spacing, so 3 dots. A distance
	/// under half the spacing gives none.
	/// </summary>
	void PatchPoints(Vector3 currentPoint, Vector3 nextPoint, bool isNextPointLastPoint)
	{
		Vector3 directionNormalized = Vector3.zero;

		float fDis = MyUtility.GetDistance2D(new Vector3(currentPoint.x, 0, currentPoint.z), new Vector3(nextPoint.x, 0, nextPoint.z));
		float mod = fDis % PATH_POINT_SPACE;

		int mod_int = 0;
		if( mod >= PATH_POINT_SPACE * 0.5f )
		{
			mod_int = 1;
		}

		int intCount = (int)(fDis / PATH_POINT_SPACE) + mod_int;
		// The direction uses the full 3D difference, including height, while the distances are
		// measured in 2D.
		directionNormalized = (nextPoint - currentPoint).normalized;

		Vector3 pos = Vector3.zero;
		Vector3 boforePosition = currentPoint;
		float dx = nextPoint.x - currentPoint.x;
		float dz = nextPoint.z - currentPoint.z;

		//P点的angle
		float angle = ((Mathf.Atan2(dz, dx) * Mathf.Rad2Deg + 360) % 360);

		for(int i = 0 ; i < intCount; i ++ )
		{
			// The last dot sits halfway between the previous dot and nextPoint and is dropped when
			// closer than MIN_DIST_BETWEEN_TOW_POINT to it; in the example above the dots land at
			// 0, 10 and 17.5.
			if (i == intCount - 1)
			{
				pos = boforePosition + directionNormalized * (MyUtility.GetDistance2D(boforePosition, nextPoint) * 0.5f);
				if (MyUtility.GetDistance2D(pos,nextPoint)<MIN_DIST_BETWEEN_TOW_POINT)
				{
					break;
				}
			}
			else
			{
				// Index 0 lands on currentPoint itself.
				pos = currentPoint + directionNormalized * ( PATH_POINT_SPACE * i);
			}

			MakePathPoint(pos, angle, false);
			boforePosition = pos;
		}
	}

	void SetMonsterPointSelected(GameObject vGo, bool bSelected)
	{
		vGo.transform.Find("Point").gameObject.SetActive(bSelected);
	}

	/// <summary>
	/// Does nothing for a null label; dictionary entry 3737 gives the colour when nEnough is true
	/// and 3717 otherwise.
	/// </summary>
	public static void SetLabelColorByEnough(UILabel label, bool nEnough)
	{
		if (label == null)
			return;
		string colorStr = "";
		if (nEnough)
		{
			colorStr = StrDictionary.GetClientDictionaryString(3737);
			label.color = UIManager.Instance().getColorByString(colorStr);
		}
		else
		{
			colorStr = StrDictionary.GetClientDictionaryString(3717);
			label.color = UIManager.Instance().getColorByString(colorStr);
		}
	}

	//删除轨迹点方法1，遍历小点查找小点到主角之间的距离来决定小点的取消
	void RemovePathPointByWalkPass()
	{
		if( m_pathPointContainer == null )
		{
			return;
		}
		// The scan works on a copied list of the children, from which hidden dots are removed.
		// Every child must have a numeric name, as MakePathPoint gives, or int.Parse throws.
		System.Collections.ArrayList arr = new System.Collections.ArrayList();

		for( int i = 0; i < m_pathPointContainer.transform.childCount; i++ )
		{
			GameObject gameObject = m_pathPointContainer.transform.GetChild(i).gameObject;
			arr.Add( gameObject );
		}

		int currentIndex = 0;

		for( int i = 0; i < arr.Count; i++ )
		{
			GameObject gameObject = arr[i] as GameObject;
			// Compares the arrow's local position with each dot's, both produced by
			// WorldPositConvertToPanelLocalPosit.
			if( Vector3.Distance(m_heroArrow.transform.localPosition, gameObject.transform.localPosition) < EAT_POINT_RANGE )
			{
				currentIndex = int.Parse(gameObject.name );
				NGUITools.HideChild(itemRoot01, gameObject);
				arr.RemoveAt(i);
				//去掉比这个点距离更近的点
				if ( RemovePassOverPoint( arr, currentIndex ) )
					i = 0;
				i--;
			}
		}

		arr.Clear();
		arr = null;
	}

	/// <summary>
	/// Hides and removes every listed dot with an index below currentIndex, stepping i back after
	/// each removal, and returns whether any went. A null or empty list returns false.
	/// </summary>
	bool RemovePassOverPoint( System.Collections.ArrayList arr, int currentIndex )
	{
		if( arr == null || arr.Count == 0 )
		{
			return false;
		}

		bool isChanged = false;

		for( int i = 0; i < arr.Count; i++ )
		{
			GameObject go = arr[i] as GameObject;
			if( int.Parse(go.name) < currentIndex )
			{
				isChanged = true;
				NGUITools.HideChild(itemRoot01, go);
				arr.RemoveAt(i);
				i--;
			}
		}
		return isChanged;
	}

	/// <summary>
	/// Heading in radians measured from +Z toward +X, because X is the first Atan2 argument; (1, 0,
	/// 0) gives pi/2.
	/// </summary>
	public static float GetDirFromVector( Vector3 vect )
	{
		return Mathf.Atan2(vect.x, vect.z);
	}
	
	/// <summary>
	/// Waits two seconds, then sets m_isCanClick back to true.
	/// </summary>
	IEnumerator RestoreClickState()
	{
		yield return new WaitForSeconds(2);
		m_isCanClick = true;
	}

    /// <summary>
    /// Returns a new list of the cached scene rows whose Type equals the enum's integer value.
    /// </summary>
    List<Tab_MiniMap> GetTargetListByType(MiniMapData.eZoneTargetType type)
    {
        List<Tab_MiniMap> lstResult = new List<Tab_MiniMap>();
        for (int i = 0; i < m_lstMinimapData.Count; ++i)
        {
            if (m_lstMinimapData[i].Type == (int)type)
            {
                lstResult.Add(m_lstMinimapData[i]);
            }
        }
        return lstResult;
    }

	/// <summary>
	/// Scales UI design sizes to screen pixels: with a manual width of 1280 on a 1920 pixel screen,
	/// an 800 wide sprite becomes 1200 pixels. Returns early when SetContainerSize has not yet set
	/// m_mapBgLogicSprite.
	/// </summary>
	void CalcMapBoardSize()
	{
		if( m_mapBgLogicSprite == null)
		{
			return;
		}
		UIRoot root = NGUITools.FindInParents<UIRoot>(UICamera.mainCamera.gameObject);
        float fManualSideLength = 0f;
        float fPhysicSideLength = 0f;

		if (root.fitWidth && root.fitHeight)
		{
			// The ratio uses float division. For example, 1280/720 gives about 1.78, which is above
			// 1.5, so width is used.
			if( (float)root.manualWidth / root.manualHeight > 1.5f )
			{
				fManualSideLength = root.manualWidth;
                fPhysicSideLength = Screen.width;
			}
			else
			{
				fManualSideLength = root.manualHeight;
                fPhysicSideLength = Screen.height;
            }
		}
		else if (root.fitWidth)
		{
			fManualSideLength = root.manualWidth;
            fPhysicSideLength = Screen.width;
        }
		else if (root.fitHeight)
		{
			fManualSideLength = root.manualHeight;
            fPhysicSideLength = Screen.height;
        }

        m_fMapBgScreenPhysicWidth = m_mapBgLogicSprite.width * fPhysicSideLength / fManualSideLength;
        m_fMapBgScreenPhysicHeight = m_mapBgLogicSprite.height * fPhysicSideLength / fManualSideLength;

        m_fMapBgTxtureScreenPhysicWidth = m_miniMapBgTexture.width * fPhysicSideLength / fManualSideLength;
        m_fMapBgTxtureScreenPhysicHeight = m_miniMapBgTexture.height * fPhysicSideLength / fManualSideLength;
    }

    public override void Update()
	{
		Obj_MainPlayer mainPlayer = MainPlayer;
		if( mainPlayer == null )
		{
			return;
		}

        if (m_heroArrow != null && m_heroArrow.activeSelf)
        {
            // Moves the arrow first, then hides the dots it has reached.
            m_heroArrow.transform.localPosition = WorldPositConvertToPanelLocalPosit(mainPlayer.Position.x, mainPlayer.Position.z);
            RemovePathPointByWalkPass();

            float fAngle = mainPlayer.gameObject.transform.rotation.eulerAngles.y;
            // Negated because world yaw and UI Z rotation turn in opposite senses; a yaw of 90
            // gives a Z rotation of -90.
            m_heroArrow.transform.rotation = Quaternion.Euler(0f, 0f, -fAngle);
        }
    }

	void UpdateDrawPath()
	{
		DrawPathPoint(m_miniMapData.m_currentPathVectorPoint);
	}

	/// <summary>
	/// Each FlagCamp value picks the sprite: 0 white, 1 red, 2 blue. The list must not be longer
	/// than m_lstFlagSprite, and its values must stay within 0 to 2.
	/// </summary>
	void UpdateFlag()
	{
		List<int> camplist = GuildManager.GuildBattle.FlagCamp;

		int count = camplist.Count;
		string[] strArr = { "gb_mpflag_white", "gb_mpflag_red", "gb_mpflag_blue" };
		for (int i = 0; i < count; ++i)
		{
			m_lstFlagSprite[i].spriteName = strArr[camplist[i]];
		}
	}

	void ClearPathPoints()
	{
		NGUITools.HideChildren(m_pathPointContainer, itemRoot01, 0);
	}

	/// <summary>
	/// Each handler here is removed in OnDisable with the same delegate.
	/// </summary>
	public override void OnEnable()
	{
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ChangeMiniMapHeroSign, SetHeroArrowSign);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMiniMap, UpdateDrawPath);
        CEventManager.Instance.RegisterEvent(EEventType.Event_GuildBattleFlagStateChange, UpdateFlag);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ClearPathPoints, ClearPathPoints);
    }

	public override void OnDisable()
	{
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ChangeMiniMapHeroSign, SetHeroArrowSign);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMiniMap, UpdateDrawPath);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GuildBattleFlagStateChange, UpdateFlag);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ClearPathPoints, ClearPathPoints);

        // Resetting to -1 makes the next Awake show the running scene unless a caller sets a scene
        // id first.
        GameManager.gameManager.PlayerDataPool.MiniMapData.SceneId = -1;

		EffectManager.Instance.RemoveByGroupName( "HeroArrowEffect" );
		EffectManager.Instance.RemoveByGroupName("TargetPointEffect");
    }

	public override void OnDestroy()
	{
		// Runs the same cleanup as OnDisable.
		OnDisable();
	}

}
