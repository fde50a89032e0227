/*
 * Shows a draggable star map for the star-craft group that XingYuRacingManager reports. Awake
 * reads the group, binds UI references from the attribute list, subscribes to two events and runs
 * Init. Init computes the pan bounds, collects the group's star ids, picks a start star to center
 * on, and builds the star items and mark sprites. Star items are created lazily by SetStar and
 * cached in StarItemDic, so later refreshes from InitInfo or OccupyStar only update existing
 * items. Each frame UpdateDrag pans StarParent while the background is held and clamps it on
 * release.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class XingYuTuPanel : ComponentBase
{
    /// <summary>
    /// The reward a CG_XingYuReward_Ask claims (its RewardType), in order of first use; 4 is the
    /// card select claim of the XingYu scene.
    /// </summary>
    public enum XingYuTuRewardType
    {
        Star = 0,
    }

    public Transform StarParent;
    public UIPanel RootPanel;
    public GameObject StarItemObj;

    private UITexture m_BG;
    private Transform m_MarkList;
    private GameObject m_MarkSp;

    /// <summary>
    /// Overwritten in Awake with the manager's group id before Init reads it.
    /// </summary>
    public int Group = 1;
    /// <summary>
    /// Multiplier applied to the per-frame drag offset in UpdateDrag.
    /// </summary>
    private float speed = 1;

    private Tab_StarCraftMap tab_StarCraftMap;
    private Tab_StarCraftSet tab_StarCraftSet;

    /// <summary>
    /// Ids of every Tab_StarCraftMap row whose Group equals Group, filled once in Init in table
    /// order.
    /// </summary>
    private List<int> CurrGroupStarIdList = new List<int>();
    /// <summary>
    /// Star ids from the manager's StarData, plus any id pushed by the Event_UpdateOccupyStar
    /// event; membership alone decides whether SetOccupyStar treats a star as known.
    /// </summary>
    private List<int> OccupyStarList = new List<int>();
    /// <summary>
    /// One XingYuTuStarItem per star id, created on first SetStar and reused afterwards.
    /// </summary>
    private Dictionary<int, XingYuTuStarItem> StarItemDic = new Dictionary<int, XingYuTuStarItem>();
    /// <summary>
    /// Keyed by StarID. InitInfo fills it with Add, so duplicate StarIDs in StarData would throw.
    /// </summary>
    private Dictionary<int, WELTATROStarCraftStarUnit> OccupyStarDic = new Dictionary<int, WELTATROStarCraftStarUnit>();
    private List<int> NoOccupyStarList = new List<int>();

    private bool IsDrag = false;
    private Vector3 CurrInputPos;

    public enum StarQuality
    {
        None = -1,
        BuleStar = 2,
        PurpleStar = 3,
        OrangeStar = 4,
        RedStar = 5,
        GoldStar = 6
    }

    private float TabMinX;
    private float TabMinY;
    private float TabMaxX;
    private float TabMaxY;
    /// <summary>
    /// Clamp bounds for StarParent.localPosition, set in Init and applied by ResetStarParentPos.
    /// </summary>
    private float MinX;
    private float MinY;
    private float MaxX;
    private float MaxY;

    /// <summary>
    /// Star the map is centered on when it opens, chosen by SetCurCenterStarId; 0 means none chosen
    /// yet.
    /// </summary>
    public int CurCenterPointId = 0;
    /// <summary>
    /// Set by SetStarUI to the last Type 9 star in the group list and drawn as the default center
    /// star.
    /// </summary>
    private int CenterStarId = 0;

    private XingYuRacingManager XingYuRacingManager
    {
        get { return GameManager.gameManager.XingYuRacingManager; }
    }

    public override void Awake()
    {
        // Group must be known before Init, and InitVariables must run before Init because Init
        // reads RootPanel, m_BG and StarParent.
        Group = this.XingYuRacingManager.GetStarCraftGroupID();
        InitVariables();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);
        Init();
    }

    public override void Update()
    {
        UpdateDrag();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateOccupyStar, OccupyStar);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateXingYuData, InitInfo);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateOccupyStar, OccupyStar);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateXingYuData, InitInfo);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void InitVariables()
    {
        AttributeList al = GetAttrList();
        // The attribute list is read by position: star parent, star template, mark container, mark
        // template. The first texture, if any, is the background.
        StarParent = al.m_lstGameObj[0].transform;
        StarItemObj = al.m_lstGameObj[1];
        m_MarkList = al.m_lstGameObj[2].transform;
        m_MarkSp = al.m_lstGameObj[3];
        RootPanel = gameObject.GetComponent<UIPanel>();
        if (al.m_lstTexture.Count > 0)
        {
            m_BG = al.m_lstTexture[0];
        }
    }

    #region 拖动

    private bool GetInputTouchDown()
    {
        if (EnvUtils.IsUnity_Editor())
        {
            return Input.GetMouseButtonDown(0);
        }

        var touches = GameManager.gameManager.PhysicHelper.GetTouchs();
        // On device only the first touch counts, and only in the frame it begins.
        return touches.Length > 0 && touches[0].phase == TouchPhase.Began;
    }

    private bool GetInputTouchUp()
    {
        if (EnvUtils.IsUnity_Editor())
        {
            return Input.GetMouseButtonUp(0);
        }

        var touches = GameManager.gameManager.PhysicHelper.GetTouchs();
        return touches.Length > 0 && touches[0].phase == TouchPhase.Ended;
    }

    private Vector3 GetInputTouchPosition()
    {
        if (EnvUtils.IsUnity_Editor())
        {
            return GameManager.gameManager.PhysicHelper.GetInputMousePostion();
        }

        var touch = GameManager.gameManager.PhysicHelper.GetTouchPoss()[0];
        return touch;
    }

    private List<GameObject> GetGameObjectsByRayCastPos(Vector3 pos)
    {
        return GameManager.gameManager.PhysicHelper.GetGameObjectsByRayCastPos(pos);
    }

    private void UpdateDrag()
    {
        // A drag starts only when the press ray hits the background collider. A hit on layer 5,
        // Unity's built-in UI layer, cancels it and stops the scan, so an earlier background hit
        // in the result list is undone.
        if (GetInputTouchDown())
        {
            Vector3 p = GetInputTouchPosition();

            List<GameObject> results = GetGameObjectsByRayCastPos(p);

            for (int i = 0; i < results.Count; ++i)
            {
                GameObject hit = results[i];
                if (hit.name == "XingYuBGCollider")
                {
                    IsDrag = true;
                    CurrInputPos = GetInputTouchPosition();
                }
                else if (hit.layer == 5)
                {
                    IsDrag = false;
                    break;
                }
            }
        }

        // Releasing ends the drag and snaps the map back inside the bounds.
        if (IsDrag && GetInputTouchUp())
        {
            IsDrag = false;
            ResetStarParentPos();
        }

        // CurrInputPos is moved to the new touch each frame, so the offset is the per-frame delta.
        // For example, a move from (100,200) to (130,190) shifts x by 30 times speed.
        if (IsDrag)
        {
            Vector3 touchPos = GetInputTouchPosition();
            float offsetY = touchPos.y - CurrInputPos.y;
            float offsetX = touchPos.x - CurrInputPos.x;
            StarParent.localPosition = new Vector3(StarParent.localPosition.x + offsetX * speed,
                StarParent.localPosition.y * speed + offsetY, StarParent.localPosition.z);
            CurrInputPos = touchPos;
        }
    }

    /// <summary>
    /// Clamps each axis into [Min, Max]. With MinX -500 and MaxX 300, a posX of 420 becomes 300.
    /// The Min check runs second, so it wins if a Min exceeds its Max.
    /// </summary>
    private void ResetStarParentPos()
    {
        float posX = StarParent.localPosition.x;
        float posY = StarParent.localPosition.y;

        if (posY >= MaxY)
        {
            posY = MaxY;
        }

        if (posY <= MinY)
        {
            posY = MinY;
        }

        if (posX >= MaxX)
        {
            posX = MaxX;
        }

        if (posX <= MinX)
        {
            posX = MinX;
        }

        StarParent.localPosition = new Vector3(posX, posY, StarParent.localPosition.z);
    }

    #endregion

    #region 设置界面上有效星图UI

    /// <summary>
    /// Redraws every star in the group through SetOccupyStar, then marks the center star and
    /// refreshes the mark sprites. It is rerun whenever occupancy data changes.
    /// </summary>
    private void SetStarUI()
    {
        for (int i = 0; i < CurrGroupStarIdList.Count; i++)
        {
            tab_StarCraftMap = DataInstance<Tab_StarCraftMap>.Instance.GetDataById(CurrGroupStarIdList[i]);
            SetOccupyStar(tab_StarCraftMap, false);
            if (tab_StarCraftMap.Type == 9)
            {
                CenterStarId = tab_StarCraftMap.ID;
            }
        }

        SetStar(CenterStarId, false, true);
        UpdateMarkListShow();
    }

    /// <summary>
    /// A star in OccupyStarList is drawn with its taken state. If it is also rewarded and not
    /// reached through a link, each id in its comma-separated Link field is drawn as well, and
    /// isLink true stops the recursion after one step. A star that is not in the list is drawn only
    /// when it is a link target or has Type 0; otherwise it is not created.
    /// </summary>
    private void SetOccupyStar(Tab_StarCraftMap _tab_StarCraftMap, bool isLink)
    {
        if (OccupyStarList.Contains(_tab_StarCraftMap.ID))
        {
            SetStar(_tab_StarCraftMap.ID, IsOccupyStar(_tab_StarCraftMap.ID));
            if (!isLink && IsOccupyStar(_tab_StarCraftMap.ID))
            {
                foreach (string star in _tab_StarCraftMap.Link.Split(','))
                {
                    // int.Parse throws on an empty or non-numeric Link entry.
                    int starId = int.Parse(star);
                    Tab_StarCraftMap tab_StarCraftMap = DataInstance<Tab_StarCraftMap>.Instance.GetDataById(starId);
                    SetOccupyStar(tab_StarCraftMap, true);
                }
            }

            return;
        }

        if (isLink || _tab_StarCraftMap.Type == 0)
        {
            SetStar(_tab_StarCraftMap.ID, false);
        }
    }

    /// <summary>
    /// Creates the star item on the first call for an id, positions it from the row's "x,y"
    /// Position text, and registers it. Later calls only pass the new state to SetUI.
    /// </summary>
    private void SetStar(int _tab_StarCraftId, bool isOccupy = false, bool isDefaultCenterStar = false)
    {
        if (!StarItemDic.ContainsKey(_tab_StarCraftId))
        {
            Tab_StarCraftMap tab_StarCraftMap =
                DataInstance<Tab_StarCraftMap>.Instance.GetDataById(_tab_StarCraftId);

            GameObject go = NGUITools.AddChild(StarParent.gameObject, StarItemObj, false);
            string[] pos = tab_StarCraftMap.Position.Split(',');
            float x = 0;
            float y = 0;
            // Position "120.5,-40" gives (120.5, -40, 0). Anything without exactly two parts
            // leaves the star at the origin.
            if (pos.Length == 2)
            {
                x = float.Parse(pos[0], CultureInfo.InvariantCulture);
                y = float.Parse(pos[1], CultureInfo.InvariantCulture);
            }

            go.transform.localPosition = new Vector3(x, y, 0);
            // The GameObject is named after the star id.
            go.name = tab_StarCraftMap.ID.ToString();
            XingYuTuStarItem newItem = this.CheckAndAddComp<XingYuTuStarItem>(go, true, null);
            newItem.SetUI(isOccupy, isDefaultCenterStar, _tab_StarCraftId);
            StarItemDic.Add(_tab_StarCraftId, newItem);
        }
        else
        {
            StarItemDic[_tab_StarCraftId].SetUI(isOccupy, isDefaultCenterStar, _tab_StarCraftId);
        }
    }

    #endregion

    #region   设置界面上标记点UI

    private void Init()
    {
        Tab_ClientConfig width = DataInstance<Tab_ClientConfig>.Instance.GetDataById(100001);
        float scrollX = width.Param;
        Tab_ClientConfig height = DataInstance<Tab_ClientConfig>.Instance.GetDataById(100002);
        float scrollY = height.Param;

        // Without a StarCraftSet row for the group, Init stops here: no bounds, stars or marks are
        // built.
        tab_StarCraftSet = DataInstance<Tab_StarCraftSet>.Instance.GetDataById(Group);

        if (tab_StarCraftSet == null)
        {
            return;
        }

        // Each bound negates one of the set's map limits and offsets it by half the panel clip
        // size and the two client config params.
        MinX = 0 - tab_StarCraftSet.RightLimit + RootPanel.finalClipRegion.z / 2 - scrollX - height.Param;
        MinY = 0 - tab_StarCraftSet.DownLimit + RootPanel.finalClipRegion.w / 2 - scrollX - height.Param;
        MaxX = 0 - tab_StarCraftSet.LeftLimit - RootPanel.finalClipRegion.z / 2 + scrollX + height.Param;
        MaxY = 0 - tab_StarCraftSet.UpLimit - RootPanel.finalClipRegion.w / 2 + scrollX + height.Param;
        var listData = DataInstance<Tab_StarCraftMap>.Instance.ListData;
        for (int i = 0; i < listData.Count; i++)
        {
            var _tab_StarCraftMap = listData[i];
            if (_tab_StarCraftMap.Group == Group)
            {
                CurrGroupStarIdList.Add(_tab_StarCraftMap.ID);
            }
        }

        if (m_BG != null)
        {
            GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/ShenYu/" + tab_StarCraftSet.Texture, m_BG, null));
        }

        // The center star must be chosen before stars are built. InitInfo must run before
        // InitMarkList, which reads OccupyStarList through UpdateMarkListShow.
        SetCurCenterStarId();
        InitInfo();
        InitMarkList();

        if (StarItemDic != null && StarItemDic.ContainsKey(CurCenterPointId))
        {
            // Moving the parent by the negative of the star's local position puts that star at the
            // panel origin; the clamp then keeps the view inside the bounds.
            StarParent.localPosition =
                new Vector3(-StarItemDic[CurCenterPointId].transform.localPosition.x,
                    -StarItemDic[CurCenterPointId].transform.localPosition.y, 0);
            ResetStarParentPos();
        }
    }

    /// <summary>
    /// Only OccupyStarList changes here. IsOccupyStar reads OccupyStarDic, so the star is drawn as
    /// taken only after InitInfo reloads StarData.
    /// </summary>
    private void OccupyStar(int starId)
    {
        OccupyStarList.Add(starId);
        SetStarUI();
    }

    #region 地图数据

    /// <summary>
    /// Rebuilds both occupancy collections from the manager's StarData and redraws. It also runs on
    /// Event_UpdateXingYuData.
    /// </summary>
    private void InitInfo()
    {
        OccupyStarList.Clear();
        OccupyStarDic.Clear();
        List<WELTATROStarCraftStarUnit> starData = this.XingYuRacingManager.StarData;
        for (int i = 0; i < starData.Count; i++)
        {
            OccupyStarList.Add(starData[i].StarID);
            OccupyStarDic.Add(starData[i].StarID, starData[i]);
        }

        SetStarUI();
    }

    private bool IsOccupyStar(int starId)
    {
        // A star counts as taken only when it has server data and a non-zero RewardStatus.
        return OccupyStarDic.ContainsKey(starId) && OccupyStarDic[starId].RewardStatus != 0;
    }

    #endregion

    #region 标记点列表

    /// <summary>
    /// 标记点列表
    /// </summary>
    private void InitMarkList()
    {
        if (tab_StarCraftSet == null)
        {
            return;
        }

        // Each mark is named by its index, which lets UpdateMarkListShow find it from a star's
        // MarkIndex. Its sprite is MarkSpriteName plus the index, so index 2 uses MarkSpriteName
        // followed by "2". MarkSpritePosList needs at least MarkSpriteCount entries.
        int ii = 0;
        for (int i = 0; i < tab_StarCraftSet.MarkSpriteCount; i++)
        {
            GameObject g = UITool.GetOrCreateGo(i, m_MarkList, m_MarkSp);
            g.name = i.ToString();
            UISprite sp = g.GetComponent<UISprite>();
            if (sp != null)
            {
                UIManager.SetSprite(sp, tab_StarCraftSet.MarkSpriteName + i);
                sp.MakePixelPerfect();
            }

            g.transform.localScale = new Vector3(10, 10, 10);
            string[] pos = tab_StarCraftSet.MarkSpritePosList[i].Split(',');
            float x = 0;
            float y = 0;
            if (pos.Length == 2)
            {
                x = float.Parse(pos[0], CultureInfo.InvariantCulture);
                y = float.Parse(pos[1], CultureInfo.InvariantCulture);
            }

            g.transform.localPosition = new Vector3(x, y, 0);
            ii++;
        }

        // ii equals MarkSpriteCount here and is passed with the container to SetChildActiveFalse.
        UITool.SetChildActiveFalse(ii, m_MarkList);

        UpdateMarkListShow();
    }

    private void UpdateMarkListShow()
    {
        // Every mark within MarkSpriteCount is shown first, then the marks tied to taken stars are
        // hidden. This makes the result depend only on the current OccupyStarList.
        for (int i = 0; i < m_MarkList.transform.childCount; i++)
        {
            Transform child = m_MarkList.transform.GetChild(i);
            if (child != null)
            {
                child.gameObject.SetActive(tab_StarCraftSet != null && i < tab_StarCraftSet.MarkSpriteCount);
            }
        }

        if (OccupyStarList == null)
        {
            return;
        }

        // The mark hidden for each listed star is found by its MarkIndex, whatever its
        // RewardStatus.
        for (int i = 0; i < OccupyStarList.Count; i++)
        {
            var tab = DataInstance<Tab_StarCraftMap>.Instance.GetDataById(OccupyStarList[i]);
            if (tab != null)
            {
                int index = tab.MarkIndex;
                Transform child = m_MarkList.transform.Find(index.ToString());
                if (child != null)
                {
                    child.gameObject.SetActive(false);
                }
            }
        }
    }

    #endregion

    #endregion

    #region 工具类

    /// <summary>
    /// 设置界面初始显示的中心点ID
    /// </summary>
    private void SetCurCenterStarId()
    {
        // The JiJieInfo star is used first, but only when it belongs to the current group.
        if (this.XingYuRacingManager.JiJieInfo != null)
        {
            int starId = this.XingYuRacingManager.JiJieInfo.StarID;
            var tab_StarCraftMap = DataInstance<Tab_StarCraftMap>.Instance.GetDataById(starId);
            if (tab_StarCraftMap != null && tab_StarCraftMap.Group == Group)
            {
                if (CurCenterPointId != starId)
                {
                    CurCenterPointId = starId;
                }

                return;
            }
        }

        // Otherwise the rewarded star with the latest SuccessDate wins. For dates 100 then 250:
        // 100 beats 0, then 250 beats 100. On a tie the earlier star stays.
        for (int i = 0; i < this.XingYuRacingManager.StarData.Count; i++)
        {
            var starData = this.XingYuRacingManager.StarData[i];
            if (starData != null && starData.RewardStatus != 0)
            {
                long newTime = starData.SuccessDate;
                long oldTime = GetStarSuccessDate(CurCenterPointId);
                if (newTime > oldTime)
                {
                    CurCenterPointId = starData.StarID;
                }
            }
        }

        // With no candidate, the last Type 0 star in the group list is used. This loop also draws
        // each group star through SetOccupyStar.
        if (CurCenterPointId == 0)
        {
            for (int i = 0; i < CurrGroupStarIdList.Count; i++)
            {
                tab_StarCraftMap = DataInstance<Tab_StarCraftMap>.Instance.GetDataById(CurrGroupStarIdList[i]);
                SetOccupyStar(tab_StarCraftMap, false);
                if (tab_StarCraftMap.Type == 0)
                {
                    CurCenterPointId = tab_StarCraftMap.ID;
                }
            }
        }
    }

    /// <summary>
    /// Returns 0 when the star is absent or not yet rewarded, so any rewarded star's date beats it.
    /// </summary>
    private long GetStarSuccessDate(int starId)
    {
        for (int i = 0; i < this.XingYuRacingManager.StarData.Count; i++)
        {
            var starData = this.XingYuRacingManager.StarData[i];
            if (starData != null && starData.RewardStatus != 0 && starData.StarID == starId)
            {
                return starData.SuccessDate;
            }
        }

        return 0;
    }

    #endregion
}
