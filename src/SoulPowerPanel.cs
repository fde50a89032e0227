/*
 * Runs the soul-power screen: it waits for the shared 3D model to load, then binds its widgets
 * from an AttributeList by fixed index and shows the model camera through a render texture. The
 * selected node is held as a floor, a point and a two-digit base id built from them. Vertical
 * drags move the camera between floors and horizontal drags spin the selected floor's ring. On
 * release the selection snaps to the nearest floor or angle, and the move controller's end
 * callback redraws everything through ShowPanel. ShowPanel draws either the level-up or the
 * break-through sub-panel, then red points, neighbour labels, model state and combat power.
 * Upgrade, break-through and unlock buttons send network messages and set flags so the next redraw
 * plays attribute effects.
 */
using Garrevex;
using System.Collections.Generic;
using Games.Item;
using UnityEngine;

public class SoulPowerPanel : ComponentBase
{
    #region 数据

    /// <summary>
    /// Read through GameManager on every access instead of being cached, so each use sees whatever
    /// SoulPowerData the player data pool holds at that moment.
    /// </summary>
    private SoulPowerData SoulPowerData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.SoulPowerData;
        }
    }

    UITexture m_FakeObjTex;
    Games.FakeObject.FakeObject m_FakeObj;

    UICommonTitle m_CommonTitle;
    AttributeList m_AttrList;

    /// <summary>
    /// True while the move controller is animating (set in OnMoveStart, cleared in OnMoveEnd);
    /// while set, new presses are ignored and the drag axis stays latched.
    /// </summary>
    bool IsClicked = false;
    /// <summary>
    /// Pointer-down state; OnDrag ignores deltas while this is false.
    /// </summary>
    bool Pressed = false;
    /// <summary>
    /// Set by any accepted drag step, so the following release snaps the camera or ring to the
    /// nearest stop; cleared after that snap.
    /// </summary>
    bool IsDrag = false;

    /// <summary>
    /// Camera local Y heights of the five floors, indexed by zero-based floor; FindTarget snaps to
    /// the nearest entry.
    /// </summary>
    float[] m_Floors;
    /// <summary>
    /// Zero-based floor, the tens digit of the base id minus one.
    /// </summary>
    int m_SelectFloor;
    /// <summary>
    /// Remembered ring point (0–4) per floor, added lazily when a floor is first reached.
    /// UpdateInfo, UpdateModelRedPoint and SelectCenter index it directly, so the current floor
    /// must already have an entry or the lookup throws.
    /// </summary>
    Dictionary<int, int> m_FloorCurPorint;
    /// <summary>
    /// Ring angles in degrees for the five ring points, 72 apart; FindPoint snaps the floor's Y
    /// rotation to the nearest one.
    /// </summary>
    float[] m_Points;
    /// <summary>
    /// Zero-based point: 0–4 are ring points, 5 and 6 are set by the left and right buttons.
    /// </summary>
    int m_SelectPoint;
    /// <summary>
    /// Table id of the selected node, (floor + 1) * 10 + (point + 1); for example floor 2, point 3
    /// gives 34. It keys Tab_SoulPowerBase, the player's data units and the red-point lookups.
    /// </summary>
    int m_SelectBaseId;
    /// <summary>
    /// Base id whose break-through row layout is cached in m_SelectJies; reset to 0 in
    /// InitInspector so the first SetJieUpPanel rebuilds the cache.
    /// </summary>
    int m_SaveJieUpTabType;
    /// <summary>
    /// One entry per break-through attribute row: the tier (table id % 1000) at which that row
    /// first gets a positive value, filled by SetJieUpPanel.
    /// </summary>
    List<int> m_SelectJies;
    /// <summary>
    /// Hex colours passed to Utils.GetColorByString: one for locked text, one for current values,
    /// one for next-level increments.
    /// </summary>
    const string m_LockColor = "818181";
    const string m_BaseAttrColor = "4E383E";
    const string m_BaseAttrNextColor = "34BA45";
    /// <summary>
    /// Name given to the attribute highlight effect each time EffectManager creates it.
    /// </summary>
    private const string EFFECT_NAME_HENGXIAN = "WS_UI_shuxingtisheng_01";

    #region 升级界面
    //升级界面
    UISprite m_LvlUpMoneyIcon;
    UILabel m_LvlUpCostLbl;
    GameObject m_LvlUpPanel;
    UILabel m_LvlUpName;
    UILabel m_LvlUpNameDesc;
    UILabel m_LvlUpLevel;
    UILabel m_LvlUpLevelDesc;
    /// <summary>
    /// These four lists hold five entries each once InitInspector runs; the same index refers to
    /// the same attribute column of the level-up table.
    /// </summary>
    List<UILabel> m_LvlUpAttrNames;
    List<UILabel> m_LvlUpAttrValues;
    List<UILabel> m_LvlUpNextAttrValues;
    List<GameObject> m_LvlUpAttrObjs;
    GameObject m_UnLockObj;
    GameObject m_MaxLevelObj;
    GameObject m_LvlUpInfo;
    UILabel m_LvlUpLimitLbl;
    UILabel m_NextLevel;
    #endregion

    #region 突破界面
    //突破界面
    GameObject m_JieUpPanel;

    /// <summary>
    /// Rebuilt by CreateRightJieUpAttr with one row object per entry of m_SelectJies.
    /// </summary>
    List<GameObject> m_JieUpAttrObjs;
    UILabel m_JieUpName;
    UILabel m_JieUpNameDesc;
    UILabel m_JieUpJie;
    UILabel m_JieUpJieDesc;
    List<UILabel> m_JieUpAttrNames;
    List<UILabel> m_JieUpAttrValues;
    List<UILabel> m_JieUpNextAttrValues;
    GameObject m_JieUpInfo;
    private GameObject m_MaxJie;
    /// <summary>
    /// Arrow tweens under each row's NextValue; a row without that child adds nothing, so this list
    /// can be shorter than m_JieUpAttrObjs.
    /// </summary>
    List<TweenPosition> m_JieUpTweenPoss;
    UILabel m_NextJie;
    TweenPosition m_NextJieTweenPos;
    #endregion


    UIItemCtrl m_UnLockItem;
    UIItemCtrl m_JieUpItem;
    /// <summary>
    /// Value from Utils.GetBitNumOfItemShowTypeList passed to every UIItemCtrl.ChangeItem call.
    /// </summary>
    private int m_Bitnum;
    /// <summary>
    /// Which sub-panel ShowPanel draws; flipped by ShowLevelUpPanel and ShowJieUpPanel and set from
    /// outside by SetPanel.
    /// </summary>
    bool m_IsLevelUpPanel;

    //按钮
    UIButton m_UnLockBtn;
    UIButton m_LevelUpBtn;
    UIButton m_JieUpBtn;

    //按钮红点
    GameObject m_DecomposeBtnRedPoint;
    GameObject m_UnLockBtnRedPoint;
    GameObject m_LevelUpBtnRedPoint;
    GameObject m_JieUpBtnRedPoint;
    GameObject m_JieUpRedPoint;
    GameObject m_LvlUpRedPoint;

    /// <summary>
    /// Played forward when a camera or ring move starts and reversed when it ends.
    /// </summary>
    TweenAlpha m_InfoTween;
    //节点属性
    UILabel m_Label1;
    UILabel m_Label2;
    UILabel m_Label3;
    UILabel m_Label6;
    UILabel m_Label7;
    //界面货币显示
    UISprite m_GoldSpr;//土魂图标
    UILabel m_GoldLabel;
    //魂环红点提示
    GameObject m_ModelRedPointRoot;
    CombatShow m_CombatShow;

    /// <summary>
    /// Children of this transform are the anchors for level-up highlight effects, one per row, used
    /// in order.
    /// </summary>
    Transform m_LevelUpPoint;
    Transform m_JieUpPoint;

    #endregion
    #region 变量
    /// <summary>
    /// Set by a button handler after its request is sent; the next redraw that takes the unlocked
    /// path of SetLvlUpAttr or SetJieUpPanel plays the effects and clears it. OnEnable also clears
    /// both.
    /// </summary>
    private bool m_LevelUpSuccess = false;
    private bool m_JieUpSuccess = false;
    #endregion

    /// <summary>
    /// Hidden in Awake and shown only once the model has loaded.
    /// </summary>
    GameObject m_BgPanel;

    UIScrollView m_JieScrollView;
    UIGrid m_JieGrid;
    GameObject m_JieAttrInfo;

    /// <summary>
    /// Added to the gold button's position in UI-root space to place the item tip.
    /// </summary>
    public Vector3 m_TipsOffset = new Vector3(34, 22);

    /// <summary>
    /// True until SetPanel supplies a node; while true, InitInspector picks the starting node from
    /// data.
    /// </summary>
    bool m_IsInit = true;

    /// <summary>
    /// Drag axis: true moves the camera between floors, false rotates the current floor's ring.
    /// </summary>
    private bool m_IsY = true;

    public override void Awake()
    {
        // Widget fields stay null until LoadFinish; ShowPanel's m_AttrList check covers events
        // that arrive before then.
        Transform panel = transform.Find("Panel");
        if (panel != null)
        {
            m_BgPanel = panel.gameObject;
        }

        if (m_BgPanel != null)
        {
            m_BgPanel.SetActive(false);
        }

        // LoadFinish is the only route into InitInspector, so the panel is blank until the model
        // manager calls back.
        GameManager.gameManager.SoulPowerManager.LoadModel(LoadFinish);

        // Called explicitly so the event handlers are registered during Awake.
        OnEnable();
    }

    public override void OnEnable()
    {
        // Both update events just redraw the current selection.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSoulPowerPanel, ShowPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SoulPowerDecomposeSuccess, ShowPanel);
        //设置界面显示类型
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_SetSoulPowerPanel, SetPanel);
        // Clears effect flags left over from an earlier showing so no highlight plays on the first
        // redraw.
        m_LevelUpSuccess = false;
        m_JieUpSuccess = false;
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSoulPowerPanel, ShowPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SoulPowerDecomposeSuccess, ShowPanel);
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_SetSoulPowerPanel, SetPanel);
    }

    public override void OnDestroy()
    {
        // The model is torn down before handlers are removed through OnDisable.
        GameManager.gameManager.SoulPowerManager.DestroyModel();

        OnDisable();
    }

    private void LoadFinish()
    {
        // Background appears only after the model is ready, then all widget references are bound.
        if (m_BgPanel != null)
        {
            m_BgPanel.SetActive(true);
        }

        InitInspector();
    }

    #region 初始化和一些方法

    /// <summary>
    /// 初始化
    /// </summary>
    private void InitInspector()
    {
        // 突破界面
        m_JieUpAttrObjs = new List<GameObject>();
        // Break-through lists start empty; CreateRightJieUpAttr refills them for each selected
        // node.
        m_JieUpAttrNames = new List<UILabel>();
        m_JieUpAttrValues = new List<UILabel>();
        m_JieUpNextAttrValues = new List<UILabel>();
        m_JieUpTweenPoss = new List<TweenPosition>();

        // The red-point dictionary is refreshed first because GetFirstPoint and
        // GetRedPointTypeById below read it.
        SoulPowerData.UpdataRedPointDic();
        // 位数量
        m_Bitnum = Utils.GetBitNumOfItemShowTypeList(11300);
        // 标题栏
        m_Floors = new float[] { 10f, 18f, 26f, 34f, 42f };
        // Five ring stops 72 degrees apart; FindPoint also treats 360 as stop 0.
        m_Points = new float[] { 0, 72f, 144f, 216f, 288 };
        m_FloorCurPorint = new Dictionary<int, int>();
        // Every assignment below depends on the fixed order of objects, labels, sprites and
        // buttons in this AttributeList; reordering them in the prefab rebinds fields to the wrong
        // widgets.
        m_AttrList = GetAttrList();
        m_CommonTitle = CheckAndAddComp<UICommonTitle>(m_AttrList.m_lstGameObj[0]);
        m_CommonTitle.Init(604, true, true,
            MONEYTYPE.MONEYTYPE_SoulPowerGold,
            MONEYTYPE.MONEYTYPE_SoulPowerWood,
            MONEYTYPE.MONEYTYPE_SoulPowerWater,
            MONEYTYPE.MONEYTYPE_SoulPowerFire);
        // 左边的假模型
        m_FakeObjTex = m_AttrList.m_lstTexture[0];
        // 货币图片
        m_LvlUpMoneyIcon = m_AttrList.m_lstSprite[0];
        m_LvlUpCostLbl = m_AttrList.m_lstLabel[0];
        // 升级 面板
        m_LvlUpPanel = m_AttrList.m_lstGameObj[2];
        m_JieUpPanel = m_AttrList.m_lstGameObj[3];
        // 升级 界面名
        m_LvlUpRedPoint = m_AttrList.m_lstGameObj[4];
        m_JieUpRedPoint = m_AttrList.m_lstGameObj[5];
        m_LvlUpName = m_AttrList.m_lstLabel[1];
        //当前级别属性
        m_LvlUpAttrValues = new List<UILabel>();
        // Labels 2–6 are current values, 7–11 next-level increments and 12–16 attribute names, so
        // index i in each list addresses the same row.
        for (int i = 2; i < 7; i++)
        {
            m_LvlUpAttrValues.Add(m_AttrList.m_lstLabel[i]);
        }
        //下一级别属性
        m_LvlUpNextAttrValues = new List<UILabel>();
        for (int i = 7; i < 12; i++)
        {
            m_LvlUpNextAttrValues.Add(m_AttrList.m_lstLabel[i]);
        }
        //属性名
        m_LvlUpAttrNames = new List<UILabel>();
        for (int i = 12; i < 17; i++)
        {
            m_LvlUpAttrNames.Add(m_AttrList.m_lstLabel[i]);
        }
        m_LvlUpNameDesc = m_AttrList.m_lstLabel[17];
        m_LvlUpLevelDesc = m_AttrList.m_lstLabel[18];
        m_LvlUpLevel = m_AttrList.m_lstLabel[19];
        //增加属性物体
        m_LvlUpAttrObjs = new List<GameObject>();
        // Game objects 6–10 are the five level-up attribute rows that get shown or hidden.
        for (int i = 6; i < 11; i++)
        {
            m_LvlUpAttrObjs.Add(m_AttrList.m_lstGameObj[i]);
        }
        m_UnLockObj = m_AttrList.m_lstGameObj[11];
        m_MaxLevelObj = m_AttrList.m_lstGameObj[12];
        //突破界面
        m_JieUpJieDesc = m_AttrList.m_lstLabel[37];
        m_JieUpJie = m_AttrList.m_lstLabel[38];
        //节点名字
        m_Label1 = m_AttrList.m_lstLabel[39];
        m_Label2 = m_AttrList.m_lstLabel[40];
        m_Label3 = m_AttrList.m_lstLabel[41];
        m_Label6 = m_AttrList.m_lstLabel[42];
        m_Label7 = m_AttrList.m_lstLabel[43];
        m_LvlUpLimitLbl = m_AttrList.m_lstLabel[45];
        m_LvlUpInfo = m_AttrList.m_lstGameObj[19];
        m_JieUpInfo = m_AttrList.m_lstGameObj[20];
        m_NextLevel = m_AttrList.m_lstLabel[46];
        m_NextJie = m_AttrList.m_lstLabel[47];
        m_UnLockItem = CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[18]);
        m_JieUpItem = CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[21]);
        //红点
        m_DecomposeBtnRedPoint = m_AttrList.m_lstGameObj[22];
        m_UnLockBtnRedPoint = m_AttrList.m_lstGameObj[23];
        m_LevelUpBtnRedPoint = m_AttrList.m_lstGameObj[24];
        m_JieUpBtnRedPoint = m_AttrList.m_lstGameObj[25];
        //节点属性显示和战斗
        m_InfoTween = m_AttrList.m_lstGameObj[26].GetComponent<TweenAlpha>();
        // Instantiates object 28 as a child of object 27 and puts the combat display on the copy.
        GameObject combat = NGUITools.AddChild(m_AttrList.m_lstGameObj[27], m_AttrList.m_lstGameObj[28]);
        m_CombatShow = CheckAndAddComp<CombatShow>(combat);
        m_MaxJie = m_AttrList.m_lstGameObj[29];
        m_NextJieTweenPos = m_AttrList.m_lstGameObj[35].GetComponent<TweenPosition>();
        m_ModelRedPointRoot = m_AttrList.m_lstGameObj[36];
        //特效节点
        m_LevelUpPoint = m_AttrList.m_lstGameObj[37].transform;
        m_JieScrollView = m_AttrList.m_lstGameObj[39].GetComponent<UIScrollView>();
        m_JieGrid = m_AttrList.m_lstGameObj[40].GetComponent<UIGrid>();
        m_JieAttrInfo = m_AttrList.m_lstGameObj[41];
        //资源图标及目前拥有
        m_GoldLabel = m_AttrList.m_lstLabel[44];
        m_GoldSpr = m_AttrList.m_lstSprite[1];

        // Buttons 3, 4 and 5 are kept so UpdateRedPoint can enable or disable them; they are the
        // same buttons bound to level up, break-through and unlock just below.
        m_UnLockBtn = m_AttrList.m_lstUIButton[5];
        m_LevelUpBtn = m_AttrList.m_lstUIButton[3];
        m_JieUpBtn = m_AttrList.m_lstUIButton[4];
        //升级 突破 解锁 分解等 方法
        m_AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(ShowJieUpPanelBtnOnClick));
        m_AttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(ShowLevelUpBtnOnClick));

        m_AttrList.m_lstUIButton[2].onClick.Add(new EventDelegate(DecomposeBtnOnClick));
        m_AttrList.m_lstUIButton[3].onClick.Add(new EventDelegate(LevelUpBtnOnClick));
        m_AttrList.m_lstUIButton[4].onClick.Add(new EventDelegate(JieUpBtnOnClick));
        m_AttrList.m_lstUIButton[5].onClick.Add(new EventDelegate(JiHuoBtnOnClick));

        //旋转到某一点
        m_AttrList.m_lstUIButton[6].onClick.Add(new EventDelegate(SelectLeftPoint));
        m_AttrList.m_lstUIButton[7].onClick.Add(new EventDelegate(SelectRightPoint));

        //归位按钮
        m_AttrList.m_lstUIButton[8].onClick.Add(new EventDelegate(AttrTipBtnOnClick));
        m_AttrList.m_lstUIButton[10].onClick.Add(new EventDelegate(SelectCenter));
        //点击显示属性面板
        UIEventListener.Get(m_AttrList.m_lstUIButton[9].gameObject).onClick = GoldBtnOnClick;

        //界面拖拽按钮初始化

        UIEventListener scroll = UIEventListener.Get(m_AttrList.m_lstGameObj[1]);
        scroll.onPress = OnPress;
        scroll.onDrag = OnDrag;

        UIEventListener scrollBut = UIEventListener.Get(m_AttrList.m_lstUIButton[6].gameObject);
        scrollBut.onPress = OnPress;
        scrollBut.onDrag = OnDrag;

        UIEventListener scrollBut2 = UIEventListener.Get(m_AttrList.m_lstUIButton[7].gameObject);
        scrollBut2.onPress = OnPress;
        scrollBut2.onDrag = OnDrag;

        UIEventListener scroll2 = UIEventListener.Get(m_AttrList.m_lstUIButton[10].gameObject);
        scroll2.onPress = OnPress;
        scroll2.onDrag = OnDrag;

        // Every animated move is bracketed by OnMoveStart and OnMoveEnd; OnMoveEnd is where the
        // panel redraws after a snap.
        GameManager.gameManager.SoulPowerManager.m_MoveCtrl.SetDelegate(OnMoveStart, OnMoveEnd);
        
        // Setting 0 or 1 gives a 1800-pixel square render texture with a 16-bit depth buffer, 2
        // gives 1200; any other value leaves the camera's current target texture, which is still
        // shown below.
        switch (PlayerPreferenceData.SettingTexture)
        {
            case 0:
            case 1: GameManager.gameManager.SoulPowerManager.m_MoveCtrl.m_Camera.targetTexture = new RenderTexture(1800, 1800, 16); break;
            case 2: GameManager.gameManager.SoulPowerManager.m_MoveCtrl.m_Camera.targetTexture = new RenderTexture(1200, 1200, 16); break;
        }

        m_FakeObjTex.mainTexture = GameManager.gameManager.SoulPowerManager.m_MoveCtrl.m_Camera.targetTexture;

        // On first use the node comes from data, and the break-through panel opens only when that
        // node's red-point type is JieUp; otherwise the values set by SetPanel are kept.
        if (m_IsInit)
        {
            m_SelectBaseId = SoulPowerData.GetFirstPoint();
            if (SoulPowerData.GetRedPointTypeById(m_SelectBaseId) == SoulPowerRedPointType.JieUp)
            {
                m_IsLevelUpPanel = false;
            }
            else
            {
                m_IsLevelUpPanel = true;
            }
        }

        // Decodes the base id: 34 gives floor 2, point 3; 26 gives floor 1, point 5.
        m_SelectFloor = m_SelectBaseId / 10 - 1;
        m_SelectPoint = m_SelectBaseId % 10 - 1;

        m_SaveJieUpTabType = 0;

        int nCount = 0;
        // Points 5 and 6 are off the ring, so the remembered ring point falls back to 0; for 26
        // the floor stores 0.
        if (m_SelectPoint > 4)
        {
            nCount = 0;
        }
        else
        {
            nCount = m_SelectPoint;
        }
        // The dictionary was created a few lines above, so Add cannot hit an existing key here.
        m_FloorCurPorint.Add(m_SelectFloor, nCount);

        // Places the camera at the floor's height and the ring at the remembered point's angle
        // before the first draw.
        GameManager.gameManager.SoulPowerManager.m_MoveCtrl.SetStartPosition(m_SelectFloor, m_Points[m_FloorCurPorint[m_SelectFloor]], m_Floors[m_SelectFloor]);
        //显示土魂
        m_GoldSpr.spriteName = Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_SoulPowerSoil);

        ShowPanel();
    }

    public void OnPress(GameObject go, bool bPress)
    {
        // A press that starts during an animated move is dropped; releases still pass through.
        if (IsClicked == true && bPress)
            return;

        Pressed = bPress;
        // Only a release that follows a drag snaps; a plain tap changes nothing.
        if (Pressed == false && IsDrag)
        {
            if (m_IsY)
            {
                // FindTarget and FindPoint update the selection before the move starts; the panel
                // redraws in OnMoveEnd.
                GameManager.gameManager.SoulPowerManager.m_MoveCtrl.CameraMoveTo(FindTarget());
            }
            else
            {
                GameManager.gameManager.SoulPowerManager.m_MoveCtrl.FloorRotateTo(m_SelectFloor, FindPoint());
            }

            IsDrag = false;
        }
    }

    public void OnDrag(GameObject go, Vector2 delta)
    {
        // Drags are ignored while no move controller exists.
        if (GameManager.gameManager.SoulPowerManager.m_MoveCtrl == null)
            return;

        if (Pressed == false)
        {
            return;
        }

        if (!IsClicked)
        {
            // The axis is chosen on each drag step by the larger component, so delta (3, -8) moves
            // the camera while (9, 2) rotates the ring; during an animated move the last choice is
            // kept.
            if (Mathf.Abs(delta.y) > Mathf.Abs(delta.x))
            {
                m_IsY = true;
            }
            else
            {
                m_IsY = false;
            }
        }

        if (m_IsY)
        {
            GameManager.gameManager.SoulPowerManager.m_MoveCtrl.SetCameraPosY(delta.y);
        }
        else
        {
            GameManager.gameManager.SoulPowerManager.m_MoveCtrl.SetFloorRotateY(m_SelectFloor, delta.x);
        }

        // Marks that this press dragged, so the release in OnPress snaps.
        IsDrag = true;
    }

    void OnMoveStart()
    {
        // Blocks new presses until the move ends.
        m_InfoTween.PlayForward();
        IsClicked = true;
    }

    void OnMoveEnd()
    {
        // Redraw happens only after the move settles, with red points refreshed first.
        m_InfoTween.PlayReverse();
        SoulPowerData.UpdataRedPointDic();
        ShowPanel();
        IsClicked = false;
        // Pressed is left true here, so OnDrag accepts deltas after a move ends until the next
        // release sets it false.
        Pressed = true;
    }

    /// <summary>
    /// 获取当前层数
    /// </summary>
    /// <returns></returns>
    float FindTarget()
    {
        // Picks the floor whose height is nearest the camera's local Y, keeping the lower index on
        // ties. Camera Y 23 gives distances 13, 5, 3, 11, 19, so floor 2 at height 26 wins. A
        // floor not reached before is recorded with point 0; otherwise its remembered point is
        // restored, and the base id is rebuilt from both.
        float dis = -1;
        int target = 0;

        for (int i = 0; i < m_Floors.Length; ++i)
        {
            float value = Mathf.Abs(m_Floors[i] - GameManager.gameManager.SoulPowerManager.m_MoveCtrl.m_Camera.transform.localPosition.y);
            if (dis < 0 || dis > value)
            {
                target = i;
                dis = value;
            }
        }
        m_SelectFloor = target;

        if (!m_FloorCurPorint.ContainsKey(target))
        {
            m_FloorCurPorint.Add(target, 0);
            m_SelectPoint = 0;
        }
        else
        {
            m_SelectPoint = m_FloorCurPorint[target];
        }

        m_SelectBaseId = (m_SelectFloor + 1) * 10 + (m_SelectPoint + 1);

        return m_Floors[target];
    }
    /// <summary>
    /// 获取当前旋转点数
    /// </summary>
    /// <returns></returns>
    float FindPoint()
    {
        // Snaps the floor ring's Y rotation to the nearest stop. At 100 degrees the distances are
        // 100, 28, 44, 116, 188, so stop 1 wins. The extra check on the last pass compares against
        // 360 and maps to stop 0, so 340 degrees (52 from 288, 20 from 360) lands on stop 0.
        float dis = -1;
        int target = 0;
        for (int i = 0; i < m_Points.Length; ++i)
        {
            float value = Mathf.Abs(m_Points[i] - GameManager.gameManager.SoulPowerManager.m_MoveCtrl.m_HunHuans[m_SelectFloor].transform.localRotation.eulerAngles.y % 360);
            if (dis < 0 || dis > value)
            {
                target = i;
                dis = value;
            }

            if (i + 1 == m_Points.Length)
            {
                value = Mathf.Abs(360 - GameManager.gameManager.SoulPowerManager.m_MoveCtrl.m_HunHuans[m_SelectFloor].transform.localRotation.eulerAngles.y % 360);
                if (dis < 0 || dis > value)
                {
                    target = 0;
                    dis = value;
                }
            }
        }

        m_SelectPoint = target;
        // The indexer overwrites or creates the entry, so the chosen stop becomes the floor's
        // remembered ring point.
        m_FloorCurPorint[m_SelectFloor] = m_SelectPoint;

        m_SelectBaseId = (m_SelectFloor + 1) * 10 + (m_SelectPoint + 1);
        return m_Points[m_SelectPoint];
    }

    /// <summary>
    /// Only the base id and panel type change here; m_SelectFloor and m_SelectPoint are decoded
    /// from the id in InitInspector. Clearing m_IsInit keeps InitInspector from replacing this id
    /// with the first node from data. Nothing is redrawn until ShowPanel runs.
    /// </summary>
    private void SetPanel(int nBaseId, bool bShowLevelUp)
    {
        m_SelectBaseId = nBaseId;
        m_IsLevelUpPanel = bShowLevelUp;

        m_IsInit = false;
    }

    /// <summary>
    /// 显示界面
    /// </summary>
    private void ShowPanel()
    {
        // Events can fire before LoadFinish has bound the widgets; this guard skips those redraws.
        if (m_AttrList == null)
        {
            return;
        }

        // The sub-panel is drawn first because ShowLevelUpPanel and ShowJieUpPanel refresh the
        // red-point dictionary that the calls below read.
        if (m_IsLevelUpPanel)
        {
            ShowLevelUpPanel();
        }
        else
        {
            ShowJieUpPanel();
        }

        SoulPowerRedPointType nType = SoulPowerData.GetRedPointTypeById(m_SelectBaseId);
        UpdateRedPoint(nType);

        UpdetaSoulPointModelState();
        UpdateInfo();
        UpdateModelRedPoint();

        ShowCombat();

        //显示土魂
        m_GoldLabel.text = Utils.GetMoneyBigCount(MONEYTYPE.MONEYTYPE_SoulPowerSoil);

        // The selection highlight on the model follows the floor and point, not the base id.
        GameManager.gameManager.SoulPowerManager.m_MoveCtrl.SetSelectEffect(m_SelectFloor, m_SelectPoint);
    }

    /// <summary>
    /// Labels name the ring neighbours of the remembered ring point, not of an off-ring selection.
    /// For floor 2 (base 30) with point 1 the ids are 32 (label 1), 31 (label 2) and 33 (label 3).
    /// At point 0 label 2 wraps to 35; at point 4 label 3 wraps to 31. A missing data unit shows
    /// text 161000 instead of step and level.
    /// </summary>
    private void UpdateInfo(bool bFloorChange = true)
    {
        int nBaseId = (m_SelectFloor + 1) * 10;

        int nSelectId = m_FloorCurPorint[m_SelectFloor];
        if (nSelectId > 4)
        {
            nSelectId = 0;
        }

        SoulPowerDataUnit mServerTab1 = SoulPowerData.GetDataUnitById(nBaseId + nSelectId + 1);
        if (mServerTab1 == null)
        {
            m_Label1.text = StrDictionary.GetClientDictionaryString(161000);
        }
        else
        {
            m_Label1.text = StrDictionary.GetClientDictionaryString(30030012, mServerTab1.Step, mServerTab1.Level);
        }

        if (nSelectId == 0)
        {
            SoulPowerDataUnit mServerTab2 = SoulPowerData.GetDataUnitById(nBaseId + 5);
            if (mServerTab2 == null)
            {
                m_Label2.text = StrDictionary.GetClientDictionaryString(161000);
            }
            else
            {
                m_Label2.text = StrDictionary.GetClientDictionaryString(30030012, mServerTab2.Step, mServerTab2.Level);
            }
        }
        else
        {
            SoulPowerDataUnit mServerTab2 = SoulPowerData.GetDataUnitById(nBaseId + nSelectId);
            if (mServerTab2 == null)
            {
                m_Label2.text = StrDictionary.GetClientDictionaryString(161000);
            }
            else
            {
                m_Label2.text = StrDictionary.GetClientDictionaryString(30030012, mServerTab2.Step, mServerTab2.Level);
            }
        }

        if (nSelectId == 4)
        {
            SoulPowerDataUnit mServerTab3 = SoulPowerData.GetDataUnitById(nBaseId + 1);
            if (mServerTab3 == null)
            {
                m_Label3.text = StrDictionary.GetClientDictionaryString(161000);
            }
            else
            {
                m_Label3.text = StrDictionary.GetClientDictionaryString(30030012, mServerTab3.Step, mServerTab3.Level);
            }
        }
        else
        {
            SoulPowerDataUnit mServerTab3 = SoulPowerData.GetDataUnitById(nBaseId + nSelectId + 2);
            if (mServerTab3 == null)
            {
                m_Label3.text = StrDictionary.GetClientDictionaryString(161000);
            }
            else
            {
                m_Label3.text = StrDictionary.GetClientDictionaryString(30030012, mServerTab3.Step, mServerTab3.Level);
            }
        }

        // Labels 6 and 7 always show ids base + 6 and base + 7 of the floor; every call in this
        // class uses the default true.
        if (bFloorChange)
        {
            SoulPowerDataUnit mServerTab6 = SoulPowerData.GetDataUnitById(nBaseId + 6);
            if (mServerTab6 == null)
            {
                m_Label6.text = StrDictionary.GetClientDictionaryString(161000);
            }
            else
            {
                m_Label6.text = StrDictionary.GetClientDictionaryString(30030012, mServerTab6.Step, mServerTab6.Level);
            }

            SoulPowerDataUnit mServerTab7 = SoulPowerData.GetDataUnitById(nBaseId + 7);
            if (mServerTab7 == null)
            {
                m_Label7.text = StrDictionary.GetClientDictionaryString(161000);
            }
            else
            {
                m_Label7.text = StrDictionary.GetClientDictionaryString(30030012, mServerTab7.Step, mServerTab7.Level);
            }
        }
    }

    /// <summary>
    /// 更新魂技模型状态
    /// </summary>
    void UpdetaSoulPointModelState()
    {
        // Keys are copied into a list first, then each id is decoded into floor and point and sent
        // to the model with its red-point type as an int and its step, or -1 when the player has
        // no data unit for that id.
        List<int> keys = new List<int>();
        keys.AddRange(SoulPowerData.m_RedPointTypeDic.Keys);
        int value = 0;
        for (int i = 0; i < keys.Count; ++i)
        {
            SoulPowerDataUnit mDataUnit = SoulPowerData.GetDataUnitById(keys[i]);
            if (mDataUnit != null)
            {
                value = mDataUnit.Step;
            }
            else
            {
                value = -1;
            }

            GameManager.gameManager.SoulPowerManager.m_MoveCtrl.SetSoulPointState(keys[i] / 10 - 1, keys[i] % 10 - 1, (int)SoulPowerData.m_RedPointTypeDic[keys[i]], value);
        }
    }

    /// <summary>
    /// 更新红点状态
    /// </summary>
    /// <param name="nType"></param>
    void UpdateRedPoint(SoulPowerRedPointType nType)
    {
        // Red points and button enabling both follow the node's type: Normal and Lock disable all
        // three buttons; LevelUp, JieUp and UnLock enable only their own button; All enables level
        // up and break-through. A type not listed leaves everything as it was.
        switch (nType)
        {
            case SoulPowerRedPointType.Normal:
            case SoulPowerRedPointType.Lock:
                {
                    m_UnLockBtnRedPoint.SetActive(false);
                    m_LevelUpBtnRedPoint.SetActive(false);
                    m_JieUpBtnRedPoint.SetActive(false);
                    m_JieUpRedPoint.SetActive(false);
                    m_LvlUpRedPoint.SetActive(false);

                    m_UnLockBtn.isEnabled = false;
                    m_LevelUpBtn.isEnabled = false;
                    m_JieUpBtn.isEnabled = false;
                }
                break;
            case SoulPowerRedPointType.LevelUp:
                {
                    m_UnLockBtnRedPoint.SetActive(false);
                    m_LevelUpBtnRedPoint.SetActive(true);
                    m_JieUpBtnRedPoint.SetActive(false);
                    m_JieUpRedPoint.SetActive(false);
                    m_LvlUpRedPoint.SetActive(true);

                    m_UnLockBtn.isEnabled = false;
                    m_LevelUpBtn.isEnabled = true;
                    m_JieUpBtn.isEnabled = false;
                }
                break;
            case SoulPowerRedPointType.JieUp:
                {
                    m_UnLockBtnRedPoint.SetActive(false);
                    m_LevelUpBtnRedPoint.SetActive(false);
                    m_JieUpBtnRedPoint.SetActive(true);
                    m_JieUpRedPoint.SetActive(true);
                    m_LvlUpRedPoint.SetActive(false);

                    m_UnLockBtn.isEnabled = false;
                    m_LevelUpBtn.isEnabled = false;
                    m_JieUpBtn.isEnabled = true;
                }
                break;
            case SoulPowerRedPointType.UnLock:
                {
                    m_UnLockBtnRedPoint.SetActive(true);
                    m_LevelUpBtnRedPoint.SetActive(false);
                    m_JieUpBtnRedPoint.SetActive(false);
                    m_JieUpRedPoint.SetActive(false);
                    m_LvlUpRedPoint.SetActive(false);

                    m_UnLockBtn.isEnabled = true;
                    m_LevelUpBtn.isEnabled = false;
                    m_JieUpBtn.isEnabled = false;
                }
                break;
            case SoulPowerRedPointType.All:
                {
                    m_UnLockBtnRedPoint.SetActive(false);
                    m_LevelUpBtnRedPoint.SetActive(true);
                    m_JieUpBtnRedPoint.SetActive(true);
                    m_JieUpRedPoint.SetActive(true);
                    m_LvlUpRedPoint.SetActive(true);

                    m_UnLockBtn.isEnabled = false;
                    m_LevelUpBtn.isEnabled = true;
                    m_JieUpBtn.isEnabled = true;
                }
                break;
        }
    }

    /// <summary>
    /// 魂环红点提示
    /// </summary>
    private void UpdateModelRedPoint()
    {
        // Seven model markers: slots 0–4 walk the ring starting at the remembered point, slots 5
        // and 6 are the off-ring ids. Floor 1 with point 3 gives ids 24, 25, 21, 22, 23, then 26
        // and 27.
        int nBaseId = 0;

        int nSelectId = m_FloorCurPorint[m_SelectFloor];
        if (nSelectId > 4)
        {
            nSelectId = 0;
        }

        for (int i = 0; i < 7; ++i)
        {
            if (i < 5)
            {
                nBaseId = (m_SelectFloor + 1) * 10 + (nSelectId + i) % 5 + 1;
            }
            else
            {
                nBaseId = (m_SelectFloor + 1) * 10 + (i + 1);
            }

            SoulPowerRedPointType nType = SoulPowerData.GetRedPointTypeById(nBaseId);
            GameObject redPoint = m_ModelRedPointRoot.transform.GetChild(i).gameObject;

            // Only the UnLock type shows a marker.
            if (nType == SoulPowerRedPointType.UnLock)
            {
                // The scale tween restarts only when a marker turns on, so redraws do not restart
                // a marker that is already showing.
                if (!redPoint.activeSelf)
                {
                    redPoint.SetActive(true);
                    TweenScale tween = redPoint.GetComponent<TweenScale>();
                    if (tween != null)
                    {
                        tween.enabled = false;
                        tween.tweenFactor = 0;
                        tween.enabled = true;
                    }
                }
            }
            else
            {
                if (redPoint.activeSelf)
                {
                    redPoint.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// 设置Lable字体颜色
    /// </summary>
    /// <param name="nLabel"></param>
    /// <param name="nColor"></param>
    void SetLabelColor(UILabel nLabel, string nColor)
    {
        // A null label is skipped.
        if (nLabel == null)
        {
            return;
        }

        nLabel.color = Utils.GetColorByString(nColor);
    }

    /// <summary>
    /// 设置升级需要的货币
    /// </summary>
    /// <param name="mTab"></param>
    void SetLvlUpMoney(Garrevex.Tab_SoulPowerLevelUp mTab)
    {
        if (mTab == null)
        {
            return;
        }

        // The icon follows the table's money type, so the cost can be in any currency the table
        // names.
        m_LvlUpMoneyIcon.spriteName = Utils.GetMoneyIcon((MONEYTYPE)mTab.MoneyType);

        long nMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(mTab.MoneyType);

        // Negative balances are shown as 0.
        if (nMoney < 0)
        {
            nMoney = 0;
        }

        // The owned amount turns red when short, for example 150/200; otherwise it is white.
        if (nMoney < mTab.MoneyCost)
        {
            m_LvlUpCostLbl.text = string.Format("[F93F4C]{0}[-]/{1}", nMoney, mTab.MoneyCost);
        }
        else
        {
            m_LvlUpCostLbl.text = string.Format("[FFFFFFFF]{0}[-]/{1}", nMoney, mTab.MoneyCost);
        }
    }

    /// <summary>
    /// 设置升级属性
    /// </summary>
    /// <param name="nLevel"></param>
    private void SetLvlUpAttr(bool bUnLock, int nLevel = 1, int nJie = 1)
    {
        // Two modes. Locked: preview the level-1 (default) attributes in lock colour plus the
        // unlock item. Unlocked: show the current level's values and, unless no config exists for
        // the next level, the increments, cost and tier limit. Both tables must exist or only an
        // error is logged and nothing is redrawn.
        Garrevex.Tab_SoulPowerBase mBaseTab = DataInstance<Garrevex.Tab_SoulPowerBase>.Instance.GetDataById(m_SelectBaseId);
        if (mBaseTab == null)
        {
            Debug.LogErrorFormat(" Tab_SoulPowerBase id = {0} is null", m_SelectBaseId);
            return;
        }

        Garrevex.Tab_SoulPowerLevelUp mLevelUpTab = SoulPowerData.GetSoulPowerLevelUpConfig(mBaseTab.Id, nLevel);
        if (mLevelUpTab == null)
        {
            Debug.LogErrorFormat(" mLevelUpTab id = {0} is null", mBaseTab.Id * 1000 + nLevel);
            return;
        }

        m_LvlUpName.text = mBaseTab.Name;
        m_LvlUpLevel.text = nLevel.ToString();

        if (bUnLock == false)
        {
            //设置颜色
            SetLabelColor(m_LvlUpName, m_LockColor);
            SetLabelColor(m_LvlUpNameDesc, m_LockColor);
            SetLabelColor(m_LvlUpLevel, m_LockColor);
            SetLabelColor(m_LvlUpLevelDesc, m_LockColor);

            //设置按钮显示
            m_MaxLevelObj.SetActive(false);
            m_UnLockObj.SetActive(true);
            m_LvlUpInfo.SetActive(false);

            //限制突破等级
            m_LvlUpLimitLbl.gameObject.SetActive(false);

            m_NextLevel.gameObject.SetActive(false);

            //设置属性  m_LvlUpAttrNames.Count = 5
            for (int i = 0; i < m_LvlUpAttrNames.Count; ++i)
            {
                m_LvlUpNextAttrValues[i].gameObject.SetActive(false);

                // Rows beyond the table's attribute columns stop the loop after hiding the first
                // one, so later rows keep the visibility they already had.
                if (i >= mLevelUpTab.AttrIdList.Count)
                {
                    m_LvlUpAttrObjs[i].SetActive(false);
                    break;
                }

                int nValue = SoulPowerData.GetSoulPowerLevelUpAttrValue(mLevelUpTab, nLevel, i);

                // A negative attribute id or a non-positive value hides the row.
                if (mLevelUpTab.AttrIdList[i] < 0 || nValue <= 0)
                {
                    m_LvlUpAttrObjs[i].SetActive(false);
                }
                else
                {
                    m_LvlUpAttrObjs[i].SetActive(true);
                    m_LvlUpAttrNames[i].text = UITool.GetFormatAttrName(mLevelUpTab.AttrIdList[i]) + "：";
                    m_LvlUpAttrValues[i].text = "+" + UIManager.GetAttrValueTxt(nValue, (EPropertyType)mLevelUpTab.AttrIdList[i]);

                    SetLabelColor(m_LvlUpAttrNames[i], m_LockColor);
                    SetLabelColor(m_LvlUpAttrValues[i], m_LockColor);
                }
            }

            //设置解锁道具
            int nCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(mBaseTab.UnlockItemId);

            // A CItem carrying the backpack count is built only to feed the item widget, which is
            // then told the required count from UnlockParam.
            CItem mItem = new CItem();

            mItem.ItemId = mBaseTab.UnlockItemId;
            mItem.ItemCount = nCount;

            m_UnLockItem.ChangeItem(mItem, m_Bitnum);
            m_UnLockItem.SetNeedCount(mBaseTab.UnlockParam);

            m_UnLockItem.SetBtnOnClickNoneBtn();
        }
        else
        {
            //查看下一级数据是否能加载
            Garrevex.Tab_SoulPowerLevelUp mLevelUpTab2 = SoulPowerData.GetSoulPowerLevelUpConfig(mBaseTab.Id, nLevel + 1);
            // No config for the next level means the node is at maximum level.
            bool bMax = false;
            if (mLevelUpTab2 == null)
            {
                bMax = true;
            }

            //设置按钮显示
            if (bMax == true)
            {
                m_MaxLevelObj.SetActive(true);
                m_UnLockObj.SetActive(false);
                m_LvlUpInfo.SetActive(false);

                //限制突破等级
                m_LvlUpLimitLbl.gameObject.SetActive(false);

                //是否已经满级
                m_NextLevel.gameObject.SetActive(false);
            }
            else
            {
                m_MaxLevelObj.SetActive(false);
                m_UnLockObj.SetActive(false);
                m_LvlUpInfo.SetActive(true);

                //设置下一级
                m_NextLevel.gameObject.SetActive(true);
                // Disabling, zeroing the factor and re-enabling restarts the arrow tween from its
                // start; the same pattern is used for every arrow in this class.
                TweenPosition tween = m_NextLevel.transform.Find("Arrow").GetComponent<TweenPosition>();
                tween.enabled = false;
                tween.tweenFactor = 0;
                tween.enabled = true;
                m_NextLevel.text = (nLevel + 1).ToString();

                // The cost shown comes from the current level's row.
                SetLvlUpMoney(mLevelUpTab);

                //限制突破等级
                if (nJie >= mLevelUpTab.JieLevel)
                {
                    m_LvlUpLimitLbl.gameObject.SetActive(false);
                }
                else
                {
                    // Shown only while the current step is below the row's JieLevel; step 2
                    // against JieLevel 3 shows the limit text with 3.
                    m_LvlUpLimitLbl.gameObject.SetActive(true);
                    m_LvlUpLimitLbl.text = StrDictionary.GetClientDictionaryString(30030030, mLevelUpTab.JieLevel);
                }

            }

            //设置颜色
            SetLabelColor(m_LvlUpName, m_BaseAttrColor);
            SetLabelColor(m_LvlUpNameDesc, m_BaseAttrColor);
            SetLabelColor(m_LvlUpLevel, m_BaseAttrColor);
            SetLabelColor(m_LvlUpLevelDesc, m_BaseAttrColor);

            // With m_LevelUpSuccess set, anchor 0 gets an effect for the header and each shown
            // attribute row takes the next anchor, stopping when anchors run out.
            int nIndex = 0;
            if (m_LevelUpSuccess && nIndex < m_LevelUpPoint.childCount)
            {
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", m_LevelUpPoint.GetChild(nIndex).gameObject, 0, EFFECT_NAME_HENGXIAN, 2000, null, false);
                nIndex++;
            }

            // The next-value arrows are toggled before the column check, so rows past the table's
            // columns still show their arrow.
            for (int i = 0; i < m_LvlUpAttrNames.Count; ++i)
            {
                if (bMax == true)
                {
                    m_LvlUpNextAttrValues[i].gameObject.SetActive(false);
                }
                else
                {
                    m_LvlUpNextAttrValues[i].gameObject.SetActive(true);
                    TweenPosition tween = m_LvlUpNextAttrValues[i].transform.Find("Arrow").GetComponent<TweenPosition>();
                    tween.enabled = false;
                    tween.tweenFactor = 0;
                    tween.enabled = true;
                }

                if (i >= mLevelUpTab.AttrIdList.Count)
                {
                    m_LvlUpAttrObjs[i].SetActive(false);
                    break;
                }

                // Current and next values are read per column, then compared below.
                int nValue = SoulPowerData.GetSoulPowerLevelUpAttrValue(mLevelUpTab, nLevel, i);
                int nValue2 = SoulPowerData.GetSoulPowerLevelUpAttrValue(mLevelUpTab2, nLevel + 1, i);

                if (bMax == true)
                {
                    if (mLevelUpTab.AttrIdList[i] < 0 || nValue <= 0)
                    {
                        m_LvlUpAttrObjs[i].SetActive(false);
                        continue;
                    }
                }
                else
                {
                    // Before maximum level a row stays visible if either the current or the next
                    // level gives it a positive value.
                    if (mLevelUpTab.AttrIdList[i] < 0 || (nValue <= 0 && nValue2 <= 0))
                    {
                        m_LvlUpAttrObjs[i].SetActive(false);
                        continue;
                    }
                }

                m_LvlUpAttrObjs[i].SetActive(true);
                m_LvlUpAttrNames[i].text = UITool.GetFormatAttrName(mLevelUpTab.AttrIdList[i]) + "：";
                m_LvlUpAttrValues[i].text = UIManager.GetAttrValueTxt(nValue, (EPropertyType)mLevelUpTab.AttrIdList[i]);

                SetLabelColor(m_LvlUpAttrNames[i], m_BaseAttrColor);
                SetLabelColor(m_LvlUpAttrValues[i], m_BaseAttrColor);

                if (bMax == false)
                {
                    // Shows the increment only: current 120 and next 150 display +30.
                    m_LvlUpNextAttrValues[i].text = "+" + UIManager.GetAttrValueTxt(nValue2 - nValue, (EPropertyType)mLevelUpTab.AttrIdList[i]);

                    SetLabelColor(m_LvlUpNextAttrValues[i], m_BaseAttrNextColor);
                }

                if (m_LevelUpSuccess && nIndex < m_LevelUpPoint.childCount)
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", m_LevelUpPoint.GetChild(nIndex).gameObject, 0, EFFECT_NAME_HENGXIAN, 2000, null, false);
                    nIndex++;
                }
            }

            // The flag is consumed here so the effect plays once per successful level up.
            if (m_LevelUpSuccess)
            {
                m_LevelUpSuccess = false;
            }
        }
    }

    /// <summary>
    /// 设置突破界面
    /// </summary>
    private void SetJieUpPanel(bool bUnLock, int nJie = 1)
    {
        // Tier rows are keyed base id * 1000 + tier, so base 23 at tier 4 reads row 23004. A
        // missing base or tier row logs an error and leaves the panel as it was.
        Garrevex.Tab_SoulPowerBase mBaseTab = DataInstance<Garrevex.Tab_SoulPowerBase>.Instance.GetDataById(m_SelectBaseId);
        if (mBaseTab == null)
        {
            Debug.LogErrorFormat("Tab_SoulPowerBase id = {0} is null", m_SelectBaseId);
            return;
        }

        Garrevex.Tab_SoulPowerJieUp mJieUpTab = DataInstance<Garrevex.Tab_SoulPowerJieUp>.Instance.GetDataById(mBaseTab.Id * 1000 + nJie);
        if (mJieUpTab == null)
        {
            Debug.LogErrorFormat("Tab_SoulPowerJieUp id = {0} is null", mBaseTab.Id * 1000 + nJie);
            return;
        }

        // The row layout is rebuilt only when the node changes. Each tier row of this base is
        // scanned in ListData order and adds its tier when column j is positive and j is not yet
        // covered. Tiers with values [5,0,0], [6,3,0], [7,4,2] give [1,2,3]: column 0 opens at
        // tier 1, column 1 at tier 2, column 2 at tier 3.
        if (m_SelectBaseId != m_SaveJieUpTabType)
        {
            m_SaveJieUpTabType = m_SelectBaseId;
            m_SelectJies = new List<int>();
            var allDatas = DataInstance<Garrevex.Tab_SoulPowerJieUp>.Instance.ListData;
            for (int i = 0; i < allDatas.Count; i++)
            {
                if (allDatas[i].Id / 1000 == m_SaveJieUpTabType)
                {
                    for (int j = 0; j < allDatas[i].AttrValueList.Count; j++)
                    {
                        if (allDatas[i].AttrValueList[j] > 0 && j >= m_SelectJies.Count)
                        {
                            m_SelectJies.Add(allDatas[i].Id % 1000);
                        }
                    }
                }
            }
        }
        // Rows are rebuilt on every call so widget lists match m_SelectJies.
        CreateRightJieUpAttr();

        m_JieUpJie.text = nJie.ToString();

        // Locked node: every row shows its value at its opening tier in lock colour, with text
        // 30030017 naming that tier, and the unlock item replaces the material widget.
        if (bUnLock == false)
        {
            //设置按钮显示
            m_MaxJie.SetActive(false);
            m_UnLockObj.SetActive(true);
            m_JieUpInfo.SetActive(false);

            m_NextJie.gameObject.SetActive(false);

            //设置颜色
            SetLabelColor(m_JieUpJie, m_LockColor);
            SetLabelColor(m_JieUpJieDesc, m_LockColor);


            //设置属性
            for (int i = 0; i < m_JieUpAttrObjs.Count; ++i)
            {
                Garrevex.Tab_SoulPowerJieUp mJieUpTab2 = DataInstance<Garrevex.Tab_SoulPowerJieUp>.Instance.GetDataById(m_SaveJieUpTabType * 1000 + m_SelectJies[i]);

                if (mJieUpTab2 != null)
                {
                    m_JieUpAttrNames[i].text = UITool.GetFormatAttrName(mJieUpTab2.AttrIdList[i]) + "：";

                    m_JieUpAttrValues[i].text = "+" + UIManager.GetAttrValueTxt(mJieUpTab2.AttrValueList[i], (EPropertyType)mJieUpTab2.AttrIdList[i]);
                    m_JieUpNextAttrValues[i].text = StrDictionary.GetClientDictionaryString(30030017, m_SelectJies[i]);

                    //设置属性颜色
                    SetLabelColor(m_JieUpAttrNames[i], m_LockColor);
                    SetLabelColor(m_JieUpAttrValues[i], m_LockColor);
                    SetLabelColor(m_JieUpNextAttrValues[i], m_LockColor);
                    m_JieUpNextAttrValues[i].gameObject.SetActive(true);
                    ShowJieUpAttrArrow(i, false);
                }
            }

            //解锁道具
            int nCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(mBaseTab.UnlockItemId);

            CItem mItem = new CItem();

            mItem.ItemId = mBaseTab.UnlockItemId;
            mItem.ItemCount = nCount;

            m_UnLockItem.ChangeItem(mItem, m_Bitnum);
            m_UnLockItem.SetNeedCount(mBaseTab.UnlockParam);

            m_UnLockItem.SetBtnOnClickNoneBtn();
        }
        else
        {
            // No row for the next tier means break-through is at maximum.
            Garrevex.Tab_SoulPowerJieUp mJieUpTab2 = DataInstance<Garrevex.Tab_SoulPowerJieUp>.Instance.GetDataById(mBaseTab.Id * 1000 + nJie + 1);

            bool bMax = false;
            if (mJieUpTab2 == null)
            {
                bMax = true;
            }

            //设置按钮显示
            if (bMax)
            {
                m_JieUpInfo.SetActive(false);
                m_UnLockObj.SetActive(false);
                m_MaxJie.SetActive(true);

                m_NextJie.gameObject.SetActive(false);
            }
            else
            {
                m_JieUpInfo.SetActive(true);
                m_UnLockObj.SetActive(false);
                m_MaxJie.SetActive(false);
                m_NextJie.text = (nJie + 1).ToString();

                m_NextJie.gameObject.SetActive(true);
                m_NextJieTweenPos.enabled = false;
                m_NextJieTweenPos.tweenFactor = 0;
                m_NextJieTweenPos.enabled = true;

                //消耗材料
                int nCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(mJieUpTab.ItemId);

                // Material shown is the current tier row's ItemId with its ItemCost as the
                // required count.
                CItem mItem = new CItem();

                mItem.ItemId = mJieUpTab.ItemId;
                mItem.ItemCount = nCount;

                m_JieUpItem.ChangeItem(mItem, m_Bitnum);
                m_JieUpItem.SetNeedCount(mJieUpTab.ItemCost);

                m_JieUpItem.SetBtnOnClickNoneBtn();
            }

            //设置颜色
            SetLabelColor(m_JieUpJie, m_BaseAttrColor);
            SetLabelColor(m_JieUpJieDesc, m_BaseAttrColor);


            //设置属性
            for (int i = 0; i < m_JieUpAttrObjs.Count; ++i)
            {
                if (bMax)
                {
                    m_JieUpNextAttrValues[i].gameObject.SetActive(false);
                }
                else
                {
                    m_JieUpNextAttrValues[i].gameObject.SetActive(true);
                }

                // A row whose opening tier is above the current tier shows the value it will have
                // when it opens, in lock colour, with text 30030013 naming that tier.
                if (nJie < m_SelectJies[i])
                {
                    //改行属性还未开启
                    Garrevex.Tab_SoulPowerJieUp mJieUpTab3 = DataInstance<Garrevex.Tab_SoulPowerJieUp>.Instance.GetDataById(m_SaveJieUpTabType * 1000 + m_SelectJies[i]);

                    if (mJieUpTab3 != null)
                    {
                        m_JieUpAttrNames[i].text = UITool.GetFormatAttrName(mJieUpTab3.AttrIdList[i]) + "：";

                        m_JieUpAttrValues[i].text = "+" + UIManager.GetAttrValueTxt(mJieUpTab3.AttrValueList[i], (EPropertyType)mJieUpTab3.AttrIdList[i]);

                        SetLabelColor(m_JieUpAttrNames[i], m_LockColor);
                        SetLabelColor(m_JieUpAttrValues[i], m_LockColor);

                        if (bMax == false)
                        {
                            m_JieUpNextAttrValues[i].text = StrDictionary.GetClientDictionaryString(30030013, m_SelectJies[i]);

                            SetLabelColor(m_JieUpNextAttrValues[i], m_LockColor);

                            ShowJieUpAttrArrow(i, false);
                        }
                    }
                }
                else
                {
                    // Open rows show the current tier's value for this column.
                    m_JieUpAttrNames[i].text = UITool.GetFormatAttrName(mJieUpTab.AttrIdList[i]) + "：";
                    m_JieUpAttrValues[i].text = UIManager.GetAttrValueTxt(mJieUpTab.AttrValueList[i], (EPropertyType)mJieUpTab.AttrIdList[i]);

                    SetLabelColor(m_JieUpAttrNames[i], m_BaseAttrColor);
                    SetLabelColor(m_JieUpAttrValues[i], m_BaseAttrColor);

                    if (bMax == false)
                    {
                        // Increment to the next tier: current 40 and next 55 display +15.
                        m_JieUpNextAttrValues[i].text = "+" + UIManager.GetAttrValueTxt(mJieUpTab2.AttrValueList[i] - mJieUpTab.AttrValueList[i], (EPropertyType)mJieUpTab.AttrIdList[i]);

                        SetLabelColor(m_JieUpNextAttrValues[i], m_BaseAttrNextColor);

                        ShowJieUpAttrArrow(i, true);
                    }
                }
            }

            // Effects play once per successful break-through and the flag is cleared.
            if (m_JieUpSuccess)
            {
                PlayJieUpAttrEffect(nJie);
                m_JieUpSuccess = false;
            }
        }
    }

    private void CreateRightJieUpAttr()
    {
        // Nothing is rebuilt until SetJieUpPanel has filled the tier cache.
        if (m_SelectJies == null) return;

        m_JieUpAttrObjs.Clear();
        m_JieUpAttrNames.Clear();
        m_JieUpAttrValues.Clear();
        m_JieUpNextAttrValues.Clear();
        m_JieUpTweenPoss.Clear();

        // One row per cached tier is fetched or created by UITool.GetOrCreateGo from the template
        // under the grid, starting at index 1.
        int findIndex = 1;

        GameObject oneRightAttr;
        for (int i = 0; i < m_SelectJies.Count; i++)
        {
            oneRightAttr = UITool.GetOrCreateGo(findIndex, m_JieGrid.transform, m_JieAttrInfo);
            m_JieUpAttrObjs.Add(oneRightAttr);
            // Each label or tween is added only when its child exists, so ShowJieUpAttrArrow
            // checks the tween list length before indexing it.
            Transform attr = oneRightAttr.transform.Find("BaseAttr");
            if (attr != null)
            {
                m_JieUpAttrNames.Add(attr.GetComponent<UILabel>());
            }

            attr = oneRightAttr.transform.Find("BaseValue");
            if (attr != null)
            {
                m_JieUpAttrValues.Add(attr.GetComponent<UILabel>());
            }

            attr = oneRightAttr.transform.Find("NextValue");
            if(attr != null)
            {
                m_JieUpNextAttrValues.Add(attr.GetComponent<UILabel>());
            }

            attr = oneRightAttr.transform.Find("NextValue/Arrow");
            if (attr != null)
            {
                m_JieUpTweenPoss.Add(attr.GetComponent<TweenPosition>());
            }
            ++findIndex;
        }
        // Called with the index after the last row used.
        UITool.SetChildActiveFalse(findIndex, m_JieGrid.transform);

        // Scroll is reset before the grid lays out its rows.
        m_JieScrollView.ResetPosition();
        m_JieGrid.Reposition();
    }

    private void PlayJieUpAttrEffect(int nJie)
    {
        // Grid children without an EffectPoint are skipped, as are those past m_SelectJies.Count.
        // Child 0 always gets the effect; child i gets it when nJie is at least m_SelectJies[i-1].
        for (int i = 0; i < m_JieGrid.transform.childCount; ++i)
        {
            Transform grid = m_JieGrid.transform.GetChild(i);
            if (grid != null)
            {
                Transform EffectPoint = grid.transform.Find("EffectPoint");
                if (EffectPoint == null) continue;

                if (i > m_SelectJies.Count) continue;

                if (i <= 0 || nJie >= m_SelectJies[i-1])
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", EffectPoint.gameObject, 0, EFFECT_NAME_HENGXIAN, 2000, null, false);
                }
                
            }
        }
    }

    private void ShowJieUpAttrArrow(int index, bool isShow)
    {
        // An index past the tween list is ignored.
        if (m_JieUpTweenPoss.Count <= index) return;

        m_JieUpTweenPoss[index].gameObject.SetActive(isShow);
        if (isShow)
        {
            m_JieUpTweenPoss[index].enabled = false;
            m_JieUpTweenPoss[index].tweenFactor = 0;
            m_JieUpTweenPoss[index].enabled = true;
        }
    }

    #endregion

    #region 战斗力公式
    void ShowCombat()
    {
        // Recomputed from all owned units on every redraw.
        m_CombatShow.SetCombat(GetCombatValue());
    }

    int GetCombatValue()
    {
        // Sums Ratio * value over each owned unit's level attributes and current-tier attributes;
        // attributes with no Tab_AttrPowerBase row add nothing. A ratio of 0.5 on a value of 300
        // adds 150. The float total is truncated to int.
        float combat = 0;

        List<SoulPowerDataUnit> mSoulPowerUnits = new List<SoulPowerDataUnit>();
        mSoulPowerUnits.AddRange(SoulPowerData.m_WELTATROSoulPowerData.PowerDataUnit);

        for (int i = 0; i < mSoulPowerUnits.Count; ++i)
        {
            Garrevex.Tab_SoulPowerLevelUp mLevelUpTab = SoulPowerData.GetSoulPowerLevelUpConfig(mSoulPowerUnits[i].Id, mSoulPowerUnits[i].Level);
            if (mLevelUpTab != null)
            {
                for (int j = 0; j < mLevelUpTab.AttrIdList.Count; ++j)
                {
                    Garrevex.Tab_AttrPowerBase powerTb = DataInstance<Garrevex.Tab_AttrPowerBase>.Instance.GetDataById(mLevelUpTab.AttrIdList[j]);
                    if (powerTb == null) continue;

                    int nAttrValue = SoulPowerData.GetSoulPowerLevelUpAttrValue(mLevelUpTab, mSoulPowerUnits[i].Level, j);

                    combat += powerTb.Ratio * nAttrValue;
                }
            }


            // Tier row id is unit id * 1000 + step, the same key SetJieUpPanel uses.
            Garrevex.Tab_SoulPowerJieUp mJieUpTab = DataInstance<Garrevex.Tab_SoulPowerJieUp>.Instance.GetDataById(mSoulPowerUnits[i].Id * 1000 + mSoulPowerUnits[i].Step);
            if (mJieUpTab != null)
            {
                for (int j = 0; j < mJieUpTab.AttrIdList.Count; j++)
                {
                    Garrevex.Tab_AttrPowerBase powerTb = DataInstance<Garrevex.Tab_AttrPowerBase>.Instance.GetDataById(mJieUpTab.AttrIdList[j]);
                    if (powerTb == null) continue;

                    combat += (powerTb.Ratio * mJieUpTab.AttrValueList[j]);
                }
            }
        }

        return (int)combat;
    }

    #endregion
    #region 按钮事件

    private void ShowLevelUpBtnOnClick()
    {
        // Sound plays before the redraw; ShowPanel uses ShowLevelUpPanel directly without sound.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        ShowLevelUpPanel();
    }

    /// <summary>
    /// 显示升级界面
    /// </summary>
    private void ShowLevelUpPanel()
    {
        // Sets the mode so later ShowPanel calls keep drawing this sub-panel.
        m_IsLevelUpPanel = true;
        m_LvlUpPanel.SetActive(true);
        m_JieUpPanel.SetActive(false);

        // Red points are refreshed before the node's type is read below.
        SoulPowerData.UpdataRedPointDic();

        Garrevex.SoulPowerDataUnit mUnitData = SoulPowerData.GetDataUnitById(m_SelectBaseId);

        // A node with no data unit is treated as locked and previewed at level 1.
        if (mUnitData != null)
        {
            SetLvlUpAttr(true, mUnitData.Level, mUnitData.Step);
        }
        else
        {
            SetLvlUpAttr(false);
        }

        SoulPowerRedPointType nType = SoulPowerData.GetRedPointTypeById(m_SelectBaseId);

        UpdateRedPoint(nType);

        // The decompose red point is only updated from this panel.
        m_DecomposeBtnRedPoint.SetActive(SoulPowerData.CheckDecomposeRedPoint());
    }

    private void ShowJieUpPanelBtnOnClick()
    {
        //播放声音特效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        ShowJieUpPanel();
    }

    /// <summary>
    /// 显示突破界面
    /// </summary>
    private void ShowJieUpPanel()
    {
        // Same flow as ShowLevelUpPanel, without the decompose red point; a locked node previews
        // tier 1.
        m_IsLevelUpPanel = false;
        m_LvlUpPanel.SetActive(false);
        m_JieUpPanel.SetActive(true);

        SoulPowerData.UpdataRedPointDic();

        Garrevex.SoulPowerDataUnit mUnitData = SoulPowerData.GetDataUnitById(m_SelectBaseId);

        if (mUnitData != null)
        {
            SetJieUpPanel(true, mUnitData.Step);
        }
        else
        {
            SetJieUpPanel(false);
        }

        SoulPowerRedPointType nType = SoulPowerData.GetRedPointTypeById(m_SelectBaseId);

        UpdateRedPoint(nType);
    }

    private void SelectLeftPoint()
    {
        // Point 5 gives id (floor + 1) * 10 + 6, so floor 0 selects 16. m_FloorCurPorint is
        // untouched, so the neighbour labels and model markers stay centred on the ring point.
        m_SelectPoint = 5;

        m_SelectBaseId = (m_SelectFloor + 1) * 10 + (m_SelectPoint + 1);
        SoulPowerData.UpdataRedPointDic();

        ShowPanel();
    }

    private void SelectRightPoint()
    {
        // Point 6 gives id (floor + 1) * 10 + 7.
        m_SelectPoint = 6;

        m_SelectBaseId = (m_SelectFloor + 1) * 10 + (m_SelectPoint + 1);
        SoulPowerData.UpdataRedPointDic();

        ShowPanel();
    }

    private void SelectCenter()
    {
        // Restores the floor's remembered ring point after a left or right selection.
        m_SelectPoint = m_FloorCurPorint[m_SelectFloor];

        m_SelectBaseId = (m_SelectFloor + 1) * 10 + (m_SelectPoint + 1);
        SoulPowerData.UpdataRedPointDic();

        ShowPanel();
    }

    /// <summary>
    /// 升级按钮回调
    /// </summary>
    private void LevelUpBtnOnClick()
    {
        //播放声音特效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        // The request is only sent when the base row exists; a missing row logs an error and does
        // nothing else.
        Garrevex.Tab_SoulPowerBase mBaseTab = DataInstance<Garrevex.Tab_SoulPowerBase>.Instance.GetDataById(m_SelectBaseId);
        if (mBaseTab == null)
        {
            Debug.LogErrorFormat(" Tab_SoulPowerBase id = {0} is null", m_SelectBaseId);
            return;
        }

        // Type 1 is sent from the level-up button and type 2 from the break-through button, with
        // the base id as the table id.
        Garrevex.CG_UpOrLockSoulPower mUnLock = new Garrevex.CG_UpOrLockSoulPower();
        mUnLock.Type = 1;
        mUnLock.TableId = m_SelectBaseId;
        Garrevex.NetworkSystem.Instance.SendMessage(mUnLock);

        // The model effect plays immediately, without waiting for a reply.
        GameManager.gameManager.SoulPowerManager.m_MoveCtrl.ShowEffect(m_SelectFloor, m_SelectPoint, 1);

        // Set right after sending; the next unlocked level-up redraw plays the row effects and
        // clears it.
        m_LevelUpSuccess = true;
    }

    /// <summary>
    /// 分解按钮回调
    /// </summary>
    private void DecomposeBtnOnClick()
    {
        //播放声音特效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        //打开分解界面
        UIManager.ShowUI(608);
    }

    /// <summary>
    /// 突破按钮回调
    /// </summary>
    private void JieUpBtnOnClick()
    {
        //播放声音特效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        Garrevex.Tab_SoulPowerBase mBaseTab = DataInstance<Garrevex.Tab_SoulPowerBase>.Instance.GetDataById(m_SelectBaseId);
        if (mBaseTab == null)
        {
            Debug.LogErrorFormat(" Tab_SoulPowerBase id = {0} is null", m_SelectBaseId);
            return;
        }

        Garrevex.CG_UpOrLockSoulPower mUnLock = new Garrevex.CG_UpOrLockSoulPower();
        // Same message as level up with type 2; the model effect uses code 2.
        mUnLock.Type = 2;
        mUnLock.TableId = m_SelectBaseId;
        Garrevex.NetworkSystem.Instance.SendMessage(mUnLock);

        GameManager.gameManager.SoulPowerManager.m_MoveCtrl.ShowEffect(m_SelectFloor, m_SelectPoint, 2);

        // Consumed by the next unlocked SetJieUpPanel redraw.
        m_JieUpSuccess = true;
    }

    /// <summary>
    /// 激活按钮回调
    /// </summary>
    private void JiHuoBtnOnClick()
    {
        //播放声音特效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        Garrevex.Tab_SoulPowerBase mBaseTab = DataInstance<Garrevex.Tab_SoulPowerBase>.Instance.GetDataById(m_SelectBaseId);
        if (mBaseTab == null)
        {
            Debug.LogErrorFormat(" Tab_SoulPowerBase id = {0} is null", m_SelectBaseId);
            return;
        }

        //解锁
        int nCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(mBaseTab.UnlockItemId);
        // The unlock request is sent only when the backpack holds at least UnlockParam of the
        // unlock item; otherwise the click does nothing.
        if (nCount >= mBaseTab.UnlockParam)
        {
            Garrevex.CG_UnlockingSoulPower mUnLock = new Garrevex.CG_UnlockingSoulPower();
            mUnLock.UnLockId = m_SelectBaseId;
            Garrevex.NetworkSystem.Instance.SendMessage(mUnLock);

            GameManager.gameManager.SoulPowerManager.m_MoveCtrl.ShowEffect(m_SelectFloor, m_SelectPoint, 0);

            // The effect flag of whichever sub-panel is showing is set, so that panel plays its
            // effect on the next redraw.
            if (m_IsLevelUpPanel)
            {
                m_LevelUpSuccess = true;
            }
            else
            {
                m_JieUpSuccess = true;
            }
        }
    }

    /// <summary>
    /// 属性按钮回调
    /// </summary>
    private void AttrTipBtnOnClick()
    {
        //播放声音特效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        // Totals every owned unit's level and current-tier attributes by attribute id, without
        // power ratios and including ids with no power row. Two units giving attribute 5 the
        // values 100 and 40 produce 140.
        Dictionary<int, int> mConnts = new Dictionary<int, int>();

        List<SoulPowerDataUnit> mSoulPowerUnits = new List<SoulPowerDataUnit>();
        mSoulPowerUnits.AddRange(SoulPowerData.m_WELTATROSoulPowerData.PowerDataUnit);

        // With no owned units a tip with text 30030011 is shown instead of the attribute list.
        if (mSoulPowerUnits.Count <= 0)
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(30030011));
            return;
        }

        for (int i = 0; i < mSoulPowerUnits.Count; ++i)
        {
            Garrevex.Tab_SoulPowerLevelUp mLevelUpTab = SoulPowerData.GetSoulPowerLevelUpConfig(mSoulPowerUnits[i].Id, mSoulPowerUnits[i].Level);
            if (mLevelUpTab != null)
            {
                for (int j = 0; j < mLevelUpTab.AttrIdList.Count; ++j)
                {
                    int nAttrValue = SoulPowerData.GetSoulPowerLevelUpAttrValue(mLevelUpTab, mSoulPowerUnits[i].Level, j);

                    if (mConnts.ContainsKey(mLevelUpTab.AttrIdList[j]))
                    {
                        mConnts[mLevelUpTab.AttrIdList[j]] = mConnts[mLevelUpTab.AttrIdList[j]] + nAttrValue;
                    }
                    else
                    {
                        mConnts.Add(mLevelUpTab.AttrIdList[j], nAttrValue);
                    }
                }
            }


            // Tier contribution uses the unit's current step row.
            Garrevex.Tab_SoulPowerJieUp mJieUpTab = DataInstance<Garrevex.Tab_SoulPowerJieUp>.Instance.GetDataById(mSoulPowerUnits[i].Id * 1000 + mSoulPowerUnits[i].Step);
            if (mJieUpTab != null)
            {
                for (int j = 0; j < mJieUpTab.AttrIdList.Count; ++j)
                {
                    if (mConnts.ContainsKey(mJieUpTab.AttrIdList[j]))
                    {
                        mConnts[mJieUpTab.AttrIdList[j]] = mConnts[mJieUpTab.AttrIdList[j]] + mJieUpTab.AttrValueList[j];
                    }
                    else
                    {
                        mConnts.Add(mJieUpTab.AttrIdList[j], mJieUpTab.AttrValueList[j]);
                    }
                }
            }
        }

        // Ids and totals are copied into two lists that stay index-aligned for the tips call.
        List<int> attrids = new List<int>();
        attrids.AddRange(mConnts.Keys);

        List<long> strs = new List<long>();
        for (int i = 0; i < attrids.Count; ++i)
        {
            strs.Add(mConnts[attrids[i]]);
        }

        string title = StrDictionary.GetClientDictionaryString(2030153);

        // The tip is placed at a fixed position.
        Singleton<TipsManager>.Instance.ShowAttrTips(new Vector3(-335, -130, 0), attrids, strs, title);
    }

    /// <summary>
    /// 显示属性面板
    /// </summary>
    /// <param name="go"></param>
    private void GoldBtnOnClick(GameObject go)
    {
        //播放声音
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        // The sound has already played when a null sender returns.
        if (go == null)
            return;

        CItem mItem = new CItem();
        mItem.ItemId = 160030005;

        // Converts the button's world position into the first UI root's local space, then adds
        // m_TipsOffset to place the item tip.
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        pos += m_TipsOffset;

        Singleton<TipsManager>.Instance.ShowCommonItemTips(mItem, false, pos, false, true);
    }

    #endregion
}
