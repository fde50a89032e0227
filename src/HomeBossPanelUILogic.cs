/*
 * Drives a Unity NGUI panel that lists world bosses for one class and floor, shows the selected
 * boss's model, drops, VIP cost and kill history, and keeps the list current from server events.
 * Awake resolves widgets, wires buttons, picks a starting floor from the player's level and fills
 * the list; SelectMonster then scrolls to a suitable unit and selects it through the same handler
 * a click uses. Selection state lives in CurClassId, CurFloorId and CurSelectId, which the right
 * panel, list rows and timers all read. Each list row's GameObject name holds its boss id as text,
 * and every refresh handler finds rows by parsing that name.
 */
using Games.FakeObject;
using Garrevex;
using System; 
using System.Collections.Generic; 
using System.Text; 
using UnityEngine; 


class HomeBossPanelUILogic : ComponentBase
{
    //控件
    private GameObject UnitPrefab; 
    private UIGrid UnitList; 
    private UIScrollView ScrollView; 
    private UICenterOnChild CenterOnChild; 
    private Transform FloorBtnList; 
    private Transform PeaceBtnList; 
    private GameObject BossPanel; 
    private GameObject MonsterPanel; 
    private UILabel MonsterName; 
    private UILabel MonsterDesc; 
    private UILabel Notice; 
    private GameObject DropPanel; 
    private UIScrollView m_AwardItemSV; 
    private UIGrid m_AwardItemGrid; 
    private GameObject m_AwardItem; 
    private GameObject AttentionSprite; 
    private GameObject AttentionGo; 
    private GameObject LevelTip; 
    private UILabel BossTire; 
    public UITexture FakeObjTexture; 
    private GameObject KillInfoPanel; 
    private UILabel[] KillList; 
    private UILabel VipSp; 
    private UILabel VIPDesc; 
    private FakeObject FakeObj; 
    private int CurClassId = -1; //当前类型
    private int CurFloorId = -1; //当前层数
    private int CurSelectId = -1; //当前选中的boss
    /// <summary>
    /// Lets the first selection, which SelectMonster makes during Awake, run without the click
    /// sound; later selections play it.
    /// </summary>
    private bool IsFirst = true; 
    /// <summary>
    /// Text ids for the attribute tip rows, filled in Awake; they pair by index with m_AttrNum, so
    /// both must keep the same length and order.
    /// </summary>
    private List<int> m_StrId = new List<int>( ); 
    /// <summary>
    /// Stat values for the attribute tip, rebuilt on each InitBossInfoPanel call in the order that
    /// matches m_StrId.
    /// </summary>
    private List<long> m_AttrNum = new List<long>( ); 
    private Vector3 m_AttrTipPos = new Vector3( -58f, 16f, 0f ); 
    /// <summary>
    /// Maps boss id to the countdown label of a dead class-2 row; InitUnitList clears it and
    /// ResetUnit refills it, and UpdateCountDownTime ticks every entry.
    /// </summary>
    private Dictionary<int, UILabel> m_DicCountDown = new Dictionary<int, UILabel>( ); 
    /// <summary>
    /// Time.time after which UpdateAnima may play the show skill again; a new selection pushes it 2
    /// seconds ahead.
    /// </summary>
    private float AnimaTime = 0.0f; 
    /// <summary>
    /// Cached animation driver of the current fake model, cleared whenever InitModel loads a
    /// different model so UpdateAnima fetches the new one.
    /// </summary>
    private Games.Animation_Modle.AnimationLogic AnimaLogic = null; 


    //属性gameManager.WorldBossData
    private WorldBossData BossData
    {
        // Read through the game manager on every access rather than cached, so it reflects the
        // current player data pool.
        get
        {
            return GameManager.gameManager.PlayerDataPool.WorldBossData;
        }
    }
    //生命周期函数
    //**唤醒时调用
    public override void Awake( )
    {
        // Five text ids for the attribute tip; their order must match the five stats
        // InitBossInfoPanel adds.
        m_StrId.Add( 0 ); 
        m_StrId.Add( 30 ); 
        m_StrId.Add( 31 ); 
        m_StrId.Add( 5 ); 
        m_StrId.Add( 6 ); 
        // InitAttribute must come before InitButton and everything below, since they use
        // FloorBtnList, UnitList and the other widgets it looks up.
        InitAttribute( ); 
        InitButton( ); 
        // The class is set before GetFitstFloor because that method filters bosses by CurClassId.
        CurClassId = 2; 
        CurFloorId = GetFitstFloor( ); 
        CurSelectId = 1; 
        // The grid orders rows with OnCustomCompare, which sorts by boss level ascending.
        UnitList.sorting = UIGrid.Sorting.Custom; 
        UnitList.onCustomSort = OnCustomCompare; 
        // Floor buttons are named by floor number, so the chosen floor's button is found by name
        // and marked as selected.
        Transform tr = FloorBtnList.transform.Find( CurFloorId.ToString( ) ); 
        if( tr != null )
        {
            ClearAllFloorBtn( ); 
            SetFloorBtnSelect( tr, true ); 
        }
        InitUnitList( ); 
        // OnEnable and Start are invoked directly here, so the right panel, event registration and
        // first selection happen as soon as the component wakes.
        OnEnable( ); 
        Start( ); 
        CreateUpdateTimer( UpdateTimerType.OneThousand ); 
    }
    //初始化属性
    private void InitAttribute( )
    {
        AttributeList tAttributeList = GetAttrList( ); 
        // Slots 1 to 3 of the attribute list must hold the drop scroll view, its grid and the drop
        // item template.
        m_AwardItemSV = tAttributeList.m_lstGameObj[ 1 ].GetComponent<UIScrollView>( ); 
        m_AwardItemGrid = tAttributeList.m_lstGameObj[ 2 ].GetComponent<UIGrid>( ); 
        m_AwardItem = tAttributeList.m_lstGameObj[ 3 ]; 
        UnitPrefab = transform.Find( "LeftRoot/LeftList/Scroll View/List/UnitPrefab" ).gameObject; 
        ScrollView = transform.Find( "LeftRoot/LeftList/Scroll View" ).GetComponent<UIScrollView>( ); 
        UnitList = ScrollView.transform.Find( "List" ).GetComponent<UIGrid>( ); 
        CenterOnChild = UnitList.transform.GetComponent<UICenterOnChild>( ); 
        // Centering on a child is switched off; SelectMonster positions the scroll view itself.
        CenterOnChild.enabled = false; 
        FloorBtnList = transform.Find( "LeftBottomRoot/Floor/FloorSV/FloorSV/FloorList" ); 
        PeaceBtnList = transform.Find( "LeftBottomRoot/Floor/PeaceList" ); 
        BossPanel = transform.Find( "BossPanel" ).gameObject; 
        MonsterPanel = transform.Find( "MonsterPanel" ).gameObject; 
        MonsterName = transform.Find( "MonsterPanel/Name" ).GetComponent<UILabel>( ); 
        MonsterDesc = transform.Find( "MonsterPanel/Label" ).GetComponent<UILabel>( ); 
        Notice = transform.Find( "LeftRoot/KillInfoPanel/Notice" ).GetComponent<UILabel>( ); 
        DropPanel = transform.Find( "BossPanel/RightRoot/DropPanel" ).gameObject; 
        AttentionSprite = transform.Find( "BossPanel/RightRoot/Attention/AttentionSprite" ).gameObject; 
        AttentionGo = transform.Find( "BossPanel/RightRoot/Attention" ).gameObject; 
        LevelTip = transform.Find( "BossPanel/Tip" ).gameObject; 
        BossTire = transform.Find( "BossPanel/RightBottomRoot/Tire" ).GetComponent<UILabel>( ); 
        KillInfoPanel = transform.Find( "LeftRoot/KillInfoPanel" ).gameObject; 
        // Five fixed labels, filled newest first by InitKillInfoPanel; at most five kills are ever
        // shown.
        KillList = new UILabel[ 5 ]; 
        KillList[0] = transform.Find( "LeftRoot/KillInfoPanel/InfoList/Desc1" ).GetComponent<UILabel>( ); 
        KillList[1] = transform.Find( "LeftRoot/KillInfoPanel/InfoList/Desc2" ).GetComponent<UILabel>( ); 
        KillList[2] = transform.Find( "LeftRoot/KillInfoPanel/InfoList/Desc3" ).GetComponent<UILabel>( ); 
        KillList[3] = transform.Find( "LeftRoot/KillInfoPanel/InfoList/Desc4" ).GetComponent<UILabel>( ); 
        KillList[4] = transform.Find( "LeftRoot/KillInfoPanel/InfoList/Desc5" ).GetComponent<UILabel>( ); 
        VipSp = transform.Find( "RightBottomRoot/EnterBtn/VIP" ).GetComponent<UILabel>( ); 
        VIPDesc = transform.Find( "LeftBottomRoot/Tips" ).GetComponent<UILabel>( ); 
    }
    //初始化按钮绑定方法
    private void InitButton( )
    {
        AttributeList tAttributeList = GetAttrList( ); 
        // Button slots 1 to 6 of the attribute list map to boss info, kill info, close kill info,
        // go, attention and shop in that order.
        EventDelegate.Add( tAttributeList.m_lstUIButton[1].onClick, OnBossInfoBtnClick ); 
        EventDelegate.Add( tAttributeList.m_lstUIButton[2].onClick, OnKillInfoPanelBtnClick ); 
        EventDelegate.Add( tAttributeList.m_lstUIButton[3].onClick, OnCloseKillInfoBtnClick ); 
        EventDelegate.Add( tAttributeList.m_lstUIButton[4].onClick, OnGotoBtnClick ); 
        EventDelegate.Add( tAttributeList.m_lstUIButton[5].onClick, OnAttentionBtnClick ); 
        EventDelegate.Add( tAttributeList.m_lstUIButton[6].onClick, OnShopBtnClick ); 
        // The click goes on each floor row's UnSelect child, with the row itself passed as the
        // parameter, because OnFloorBtnClick parses the row's name as the floor number.
        for( int i = 0; i < FloorBtnList.childCount; i++ )
        {
            Transform tr = FloorBtnList.GetChild( i ); 
            Transform select = tr.Find( "UnSelect" ); 
            if( select != null )
            {
                EventDelegate tEventDelegate = new EventDelegate( OnFloorBtnClick, tr.gameObject ); 
                select.GetComponent<UIButton>( ).onClick.Add( tEventDelegate ); 
            }
        }
        // Peace rows are wired the same way but call OnPeaceBossBtnClick, which switches to class
        // 6 instead of class 2.
        for( int i = 0; i < PeaceBtnList.childCount; i++ )
        {
            Transform tr = PeaceBtnList.GetChild( i ); 
            if( tr == null )
                continue; 
            Transform select = tr.Find( "UnSelect" ); 
            if( select != null )
            {
                EventDelegate tEventDelegate = new EventDelegate( OnPeaceBossBtnClick, tr.gameObject ); 
                select.GetComponent<UIButton>( ).onClick.Add( tEventDelegate ); 
            }
        }
    }
    //开始
    private void Start( )
    {
        SelectMonster( ); 
    }
    //开启时调用
    public override void OnEnable( )
    {
        UIAnimationUtil.Animation_7( DropPanel.gameObject ); 
        // The model exists only after InitModel has run once, so on the first enable this is
        // skipped.
        if( FakeObj != null )
        {
            FakeObj.ShowFakeObj( ); 
        }
        InitRightPanel( ); 
        // The three registrations here are undone one for one in OnDisable; any event added here
        // needs a matching removal there.
        CEventManager.Instance.RegisterEvent<int>( EEventType.Event_UpdateBossState, UpdateWorldBossState ); 
        CEventManager.Instance.RegisterEvent<int, bool>( EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention ); 
        CEventManager.Instance.RegisterEvent<int>( EEventType.Event_WorldBossRefresh, UpdateSceneWorldBossState ); 
        UIManager.AddCacheUIInfo( 1 ); 
    }
    //关闭时调用
    public override void OnDisable( )
    {
        CEventManager.Instance.UnRegisterEvent<int>( EEventType.Event_UpdateBossState, UpdateWorldBossState ); 
        CEventManager.Instance.UnRegisterEvent<int, bool>( EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention ); 
        CEventManager.Instance.UnRegisterEvent<int>( EEventType.Event_WorldBossRefresh, UpdateSceneWorldBossState ); 
    }
    //销毁时调用
    public override void OnDestroy( )
    {
        if( FakeObj != null )
        {
            FakeObj.HideFakeObj( true ); 
        }
    }
    public override void Update( )
    {
        // Called for each update, it refreshes respawn timers and replays the boss animation when
        // due.
        UpdateCountDownTime( ); 
        UpdateAnima( ); 
    }
    //按钮方法
    public void OnBossUnitBtnClick( GameObject go )
    {
        int nBossId = -1; 
        // The row name is the boss id; hidden rows are named -1 and are rejected by the check that
        // follows.
        if( !int.TryParse( go.name, out nBossId ) )
            return; 
        if( nBossId < 0 )
            return; 
        if( DataInstance<Tab_WorldBoss>.Instance.GetDataById( nBossId ) == null )
            return; 
        if( !IsFirst )
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect( 22003, 1.0f ); 
        }
        IsFirst = false; 
        // All rows are reset to unselected before one is marked, so only the clicked row shows the
        // selected look.
        ClearAllButton( ); 
        SetButtonSelect( go.transform, true, BossData.IsBossDie( nBossId ) ); 
        CurSelectId = nBossId; 
        InitRightPanel( ); 
        // Delays the first show-skill animation by 2 seconds after a selection.
        AnimaTime = Time.time + 2.0f; 
    }
    //按钮方法
    public void OnBossInfoBtnClick( )
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect( 22003, 1.0f ); 
        InitBossInfoPanel( ); 
    }
    //按钮方法
    public void OnKillInfoPanelBtnClick( )
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect( 22003, 1.0f ); 
        InitKillInfoPanel( ); 
    }
    //按钮方法
    public void OnCloseKillInfoBtnClick( )
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect( 22003, 1.0f ); 
        UIAnimationUtil.CommonCloseUI( KillInfoPanel, CloseKillInfoPanel ); 
    }
    //关闭
    private void CloseKillInfoPanel( )
    {
        KillInfoPanel.SetActive( false ); 
    }
    //按钮方法
    public void OnGotoBtnClick( )
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect( 22021, 1.0f ); 
        // The panel passes only the selected boss id; the travel itself is handled by the world
        // boss data request.
        BossData.RequestGotoWorldBoss( CurSelectId ); 
    }
    //按钮方法
    public void OnFloorBtnClick( GameObject go )
    {
        int nFloorType = -1; 
        // The floor number comes from the row name; names that are not numbers, or negative ones,
        // are ignored.
        if( !int.TryParse( go.name, out nFloorType ) || nFloorType < 0 )
            return; 
        // Clearing both floor and peace lists first means only one button across the two lists
        // stays marked.
        ClearAllFloorBtn( ); 
        SetFloorBtnSelect( go.transform, true ); 
        // Class 2 rows use floor buttons; the boss table's Class field is matched against this
        // together with the floor in InitUnitList.
        CurClassId = 2; 
        CurFloorId = nFloorType; 
        InitUnitList( ); 
        // SelectMonster re-picks a boss for the new list and calls OnBossUnitBtnClick, so the
        // right panel follows the floor change.
        SelectMonster( ); 
    }
    public void OnPeaceBossBtnClick( GameObject go )
    {
        int nFloorType = -1; 
        if( !int.TryParse( go.name, out nFloorType ) || nFloorType < 0 )
            return; 
        ClearAllFloorBtn( ); 
        SetFloorBtnSelect( go.transform, true ); 
        // Same as OnFloorBtnClick but for class 6, which changes how ResetUnit and InitRightPanel
        // show names, timers and the attention button.
        CurClassId = 6; 
        CurFloorId = nFloorType; 
        InitUnitList( ); 
        SelectMonster( ); 
    }
    //按钮方法
    public void OnAttentionBtnClick( )
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect( 22003, 1.0f ); 
        // Toggles the current state: asks to add when the boss is not yet followed, otherwise to
        // remove. The UI is not changed here; it refreshes when the attention event reaches
        // UpdateWorldBossAttention.
        bool bAdd = !BossData.IsAttentioned( CurSelectId ); 
        CG_AttentionWorldBoss_Ask tMsg = new CG_AttentionWorldBoss_Ask( ); 
        tMsg.BossId = CurSelectId; 
        tMsg.Add = bAdd; 
        NetworkSystem.Instance.SendMessage( tMsg ); 
    }

    void EnterAutoCombar( params object[] param )
    {
        // Puts the main player into auto combat; the parameter array is not read.
        Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat( ); 
    }
    //按钮方法
    public void OnShopBtnClick( )
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect( 22003, 1.0f ); 
        UIManager.ShowUI( 540 ); 
    }
    //初始化列表
    private void InitUnitList( )
    {
        // Countdown entries are dropped first because rows are about to be reused for different
        // bosses; ResetUnit re-adds those still needed.
        m_DicCountDown.Clear( ); 
        int nChildCount = 0; 
        List<Tab_WorldBoss> tList = DataInstance<Tab_WorldBoss>.Instance.ListData; 
        for( int i = 0; i < tList.Count; i++ )
        {
            int nClass = tList[ i ].Class; 
            // Class packs class and floor as class times 100 plus floor; for example Class 203
            // gives class 2 and floor 3, so it appears only when CurClassId is 2 and CurFloorId is
            // 3.
            if( nClass / 100 == CurClassId && nClass % 100 == CurFloorId )
            {
                GameObject tUnit = null; 
                // Existing rows are reused in child order, and a row is instantiated from
                // UnitPrefab only when the grid runs out.
                if( nChildCount < UnitList.transform.childCount )
                {
                    tUnit = UnitList.transform.GetChild( nChildCount ).gameObject; 
                    tUnit.SetActive( true ); 
                }
                if( tUnit == null )
                {
                    tUnit = UnityEngine.Object.Instantiate( UnitPrefab ); 
                    tUnit.transform.parent = UnitList.transform; 
                    tUnit.transform.localPosition = Vector3.zero; 
                    tUnit.transform.localRotation = Quaternion.identity; 
                    tUnit.transform.localScale = Vector3.one; 
                }
                // Assigning rather than adding keeps one click handler per row however often the
                // row is reused.
                UIEventListener.Get( tUnit ).onClick = OnBossUnitBtnClick; 
                tUnit.name = tList[ i ].Id.ToString( ); 
                ResetUnit( tUnit.transform, tList[ i ] ); 
                nChildCount++; 
            }
        }
        // Leftover rows are hidden and named -1 so the name-parsing handlers never match them to a
        // boss.
        for( int i = nChildCount; i < UnitList.transform.childCount; i++ )
        {
            Transform tUnit = UnitList.transform.GetChild( i ); 
            tUnit.gameObject.SetActive( false ); 
            tUnit.name = "-1"; 
        }
        // Reposition lays the rows out again using the custom level sort.
        UnitList.Reposition( ); 
    }
    private void ResetUnit( Transform trans, Tab_WorldBoss vData )
    {
        if( vData == null )
            return; 
        int nPlayerLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level; 
        // Param is the role attribute id that gives the boss its name and level; without it the
        // row is left as it was.
        Tab_RoleBaseAttr tBaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById( vData.Param ); 
        if( tBaseAttr == null )
            return; 
        long BossDieTime = BossData.GetBossRespawnTime( vData.Id ); 
        // A boss counts as alive once its respawn time is earlier than the server time.
        bool bAlive = BossDieTime < ServerTimeHelper.CurServerTime; 
        UILabel tLabel = null; 
        // Refreshing a row always shows it unselected, with the dead or alive background chosen
        // from bAlive.
        SetButtonSelect( trans, false, !bAlive ); 
        Transform t = trans.Find( "Alive" ); 
        if( t != null )
        {
            t.gameObject.SetActive( bAlive ); 
            if( bAlive )
            {
                //名字
                Transform tLab = t.Find( "Name" ); 
                if( tLab != null )
                {
                    tLabel = tLab.GetComponent<UILabel>( ); 
                    StringBuilder sb2 = MyStrBuilder.Get( ); 
                    sb2.Append( tBaseAttr.Name ); 
                    sb2.Append( "Lv." ); 
                    sb2.Append( tBaseAttr.Level ); 
                    string text2 = sb2.ToString( ); 
                    MyStrBuilder.Recycle( sb2 ); 
                    UIManager.SetLabel( tLabel, text2 ); 
                }
            }
        }
        t = trans.Find( "Die" ); 
        if( t != null )
        {
            t.gameObject.SetActive( !bAlive ); 
            if( !bAlive )
            {
                //名字
                Transform tLab = t.Find( "Name" ); 
                if( tLab != null )
                {
                    // Dead class-2 bosses show the Name label and class-6 bosses the SName label;
                    // the other is hidden.
                    tLab.gameObject.SetActive( CurClassId == 2 ); 
                    if( CurClassId == 2 )
                    {
                        tLabel = tLab.GetComponent<UILabel>( ); 
                        StringBuilder sb2 = MyStrBuilder.Get( ); 
                        sb2.Append( tBaseAttr.Name ); 
                        sb2.Append( "Lv." ); 
                        sb2.Append( tBaseAttr.Level ); 
                        string text2 = sb2.ToString( ); 
                        MyStrBuilder.Recycle( sb2 ); 
                        UIManager.SetLabel( tLabel, text2 ); 
                    }
                }
                tLab = t.Find( "SName" ); 
                if( tLab != null )
                {
                    tLab.gameObject.SetActive( CurClassId == 6 ); 
                    if( CurClassId == 6 )
                    {
                        tLabel = tLab.GetComponent<UILabel>( ); 
                        StringBuilder sb2 = MyStrBuilder.Get( ); 
                        sb2.Append( tBaseAttr.Name ); 
                        sb2.Append( "Lv." ); 
                        sb2.Append( tBaseAttr.Level ); 
                        string text2 = sb2.ToString( ); 
                        MyStrBuilder.Recycle( sb2 ); 
                        UIManager.SetLabel( tLabel, text2 ); 
                    }
                }
            }
        }
        t = trans.Find( "Attention" ); 
        if( t != null )
        {
            t.gameObject.SetActive( BossData.IsAttentioned( vData.Id ) ); 
        }
        t = trans.Find( "Floor" ); 
        if( t != null )
        {
            tLabel = t.GetComponent<UILabel>( ); 
            UIManager.SetLabel( tLabel, UITool.GetFloorName( CurFloorId ) ); 
        }
        t = trans.Find( "CountDown" ); 
        if( t != null )
        {
            // Only dead class-2 bosses show a respawn timer; class-6 bosses show the Desc text
            // instead.
            t.gameObject.SetActive( !bAlive && CurClassId == 2 ); 
            if( !bAlive && CurClassId == 2 )
            {
                //重生
                tLabel = t.GetComponent<UILabel>( ); 
                if( tLabel != null )
                {
                    UIManager.SetLabel( tLabel, UITool.GetLeftTimeString( BossDieTime ) ); 
                }
                // The label is registered once per boss id, so repeated refreshes of a dead row do
                // not add duplicates.
                if( !m_DicCountDown.ContainsKey( vData.Id ) )
                {
                    m_DicCountDown.Add( vData.Id, tLabel ); 
                }
            }
        }
        t = trans.Find( "Desc" ); 
        if( t != null )
        {
            t.gameObject.SetActive( !bAlive && CurClassId == 6 ); 
            if( !bAlive && CurClassId == 6 )
            {
                tLabel = t.GetComponent<UILabel>( ); 
                if( tLabel != null )
                {
                    UIManager.SetLabel( tLabel, StrDictionary.GetClientDictionaryString( 11182 ) ); 
                }
            }
        }
        t = trans.Find( "Icon" ); 
        if( t != null )
        {
            GrayUISprite tSprite = t.GetComponent<GrayUISprite>( ); 
            UIManager.SetSprite( tSprite, vData.Icon ); 
            if( bAlive )
            {
                tSprite.ClearGray( ); 
            }
            else
            {
                tSprite.SetGray( ); 
            }
        }
        t = trans.Find( "Danger" ); 
        if( t != null )
        {
            // Danger marks bosses more than 50 levels above the player; for example a level 150
            // boss against a level 99 player shows it, since 99 < 100.
            t.gameObject.SetActive( nPlayerLevel < tBaseAttr.Level - 50 ); 
        }
        t = trans.Find( "NoDrap" ); 
        if( t != null )
        {
            // On floors below 4, NoDrap marks bosses more than 100 levels below the player; for
            // example player 250 and boss 140 gives 150 > 140, so it shows.
            t.gameObject.SetActive( CurFloorId < 4 && ( nPlayerLevel - 100 ) > tBaseAttr.Level ); 
        }
        t = trans.Find( "Type" ); 
        if( t != null )
        {
            t.gameObject.SetActive( vData.AwardType == 1 ); 
        }
        t = trans.Find( "Type2" ); 
        if( t != null )
        {
            t.gameObject.SetActive( vData.AwardType == 0 ); 
        }
    }
    /// <summary>
    /// Sets a row's look: bSelect lights the Select background and the ButtonSelect mark, while an
    /// unselected row shows UnSelect if alive or DieButton if dead.
    /// </summary>
    private void SetButtonSelect( Transform trans, bool bSelect, bool bDie )
    {
        UIButton tButton = trans.GetComponent<UIButton>( ); 
        if( tButton != null )
        {
            // The selected row's button is disabled, so clicking it again does nothing until
            // another row is chosen.
            tButton.isEnabled = !bSelect; 
        }
        Transform t = trans.Find( "Bg" ); 
        if( t != null )
        {
            Transform p = t.Find( "Select" ); 
            if( p != null )
            {
                p.gameObject.SetActive( bSelect ); 
            }
            p = t.Find( "UnSelect" ); 
            if( p != null )
            {
                p.gameObject.SetActive( !bSelect && !bDie ); 
            }
            p = t.Find( "DieButton" ); 
            if( p != null )
            {
                p.gameObject.SetActive( !bSelect & bDie ); 
            }
        }
        t = trans.Find( "ButtonSelect" ); 
        if( t != null )
        {
            t.gameObject.SetActive( bSelect ); 
        }
    }
    /// <summary>
    /// Refreshes only the row whose name equals the boss id, then rebuilds the kill panel if it is
    /// open.
    /// </summary>
    private void UpdateWorldBossState( int nBossId )
    {
        for( int i = 0; i < UnitList.transform.childCount; i++ )
        {
            Transform trans = UnitList.transform.GetChild( i ); 
            int nId = -1; 
            if( int.TryParse( trans.name, out nId ) && nId == nBossId )
            {
                Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById( nId ); 
                if( vData != null )
                {
                    ResetUnit( trans, vData ); 
                }
            }
        }
        if( KillInfoPanel.activeSelf )
        {
            InitKillInfoPanel( ); 
        }
    }
    /// <summary>
    /// Refreshes every listed boss whose table SceneID matches the scene, then rebuilds the kill
    /// panel if it is open.
    /// </summary>
    private void UpdateSceneWorldBossState( int SceneId )
    {
        for( int i = 0; i < UnitList.transform.childCount; i++ )
        {
            Transform trans = UnitList.transform.GetChild( i ); 
            int nId = -1; 
            if( int.TryParse( trans.name, out nId ) )
            {
                Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById( nId ); 
                if( ( vData != null ) && ( vData.SceneID == SceneId ) )
                {
                    ResetUnit( trans, vData ); 
                }
            }
        }
        if( KillInfoPanel.activeSelf )
        {
            InitKillInfoPanel( ); 
        }
    }
    private void UpdateWorldBossAttention( int nBossId, bool bAdd )
    {
        for( int i = 0; i < UnitList.transform.childCount; i++ )
        {
            Transform trans = UnitList.transform.GetChild( i ); 
            int nId = -1; 
            if( int.TryParse( trans.name, out nId ) && nId == nBossId )
            {
                Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById( nId ); 
                if( vData != null )
                {
                    ResetUnit( trans, vData ); 
                }
            }
        }
        // The right panel is redrawn only when the changed boss is the selected one, so its
        // attention mark matches the row.
        if( nBossId == CurSelectId )
        {
            InitRightPanel( ); 
        }
        // Adding opens a message box; removing shows a short tip.
        if( bAdd )
        {
            MessageBoxLogic.OpenOKBox( StrDictionary.GetClientDictionaryString( 11158 ) ); 
        }
        else
        {
            MessageTipManager.ShowTips( 11169 ); 
        }
    }
    private void OnRefreshWorldBoss( )
    {
        InitUnitList( ); 
    }
    /// <summary>
    /// Floor and peace buttons toggle between Select and UnSelect children.
    /// </summary>
    private void SetFloorBtnSelect( Transform trans, bool bSelect )
    {
        Transform t = trans.Find( "Select" ); 
        if( t != null )
        {
            t.gameObject.SetActive( bSelect ); 
        }
        t = trans.Find( "UnSelect" ); 
        if( t != null )
        {
            t.gameObject.SetActive( !bSelect ); 
        }
    }
    private void ClearAllFloorBtn( )
    {
        for( int i = 0; i < FloorBtnList.childCount; i++ )
        {
            if( FloorBtnList.GetChild( i ) == null )
                continue; 
            SetFloorBtnSelect( FloorBtnList.GetChild( i ), false ); 
        }
        for( int i = 0; i < PeaceBtnList.childCount; i++ )
        {
            if( PeaceBtnList.GetChild( i ) == null )
                continue; 
            SetFloorBtnSelect( PeaceBtnList.GetChild( i ), false ); 
        }
    }
    private void InitRightPanel( )
    {
        // With no table row for CurSelectId, nothing on the right side changes.
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById( CurSelectId ); 
        if( vData == null )
            return; 
        //是否是小怪
        if( vData.Type == 1 )
        {
            InitMonsterPanel( ); 
        }
        else
        {
            InitBossPanel( ); 
        }
        VipSp.text = "V" + vData.VIPLimit.ToString( ); 
        string vipDesc = StrDictionary.GetClientDictionaryString( 11167, vData.MoneyCost, vData.MoneyCost ); 
        string tip1 = ""; 
        // On floor 1 the tip text depends on the class, and any class other than 2 or 6 leaves the
        // label as it was; every other floor shows the VIP cost text.
        if( CurFloorId == 1 )
        {
            if( CurClassId == 6 )
            {
                tip1 = StrDictionary.GetClientDictionaryString( 11189 ); 
                UIManager.SetLabel( VIPDesc, tip1 ); 
            }
            else if( CurClassId == 2 )
            {
                tip1 = StrDictionary.GetClientDictionaryString( 11190 ); 
                UIManager.SetLabel( VIPDesc, tip1 ); 
            }
        }
        else 
        {
            UIManager.SetLabel( VIPDesc, vipDesc ); 
        }
        
        int count = 0; 
        // The mission value packs a time and a count as time times 100 plus count; for example
        // 12345 gives time 123 and count 45.
        int missionRefreshType = GameManager.gameManager.MissionManager.Missions.GetMissionDataById( EMissionDataId.EMD_MiJingBossDoubleDrop ); 
        int curTime = missionRefreshType / 100; 
        int refreshTime = TimeCheckHelp.CheckRefreshTime( curTime, ERefreshType.DailyAtFive ); 
        // The count is used only when the stored time equals the latest daily refresh time;
        // otherwise it stays 0. A nonzero count becomes 1.
        if( curTime == refreshTime )
        {
            count = ( missionRefreshType % 100 ) > 0 ? 1 : 0; 
        }
        BossTire.gameObject.SetActive( !( CurClassId == 6 ) ); 
        if( CurClassId != 6 )
        {
            // Shown as count/1, with the count in red when it is 1; class 6 hides this label.
            UIManager.SetLabel( BossTire, ChatTool.SetTextColor( "[FBFFFF]", ( count > 0 ? ChatTool.SetTextColor( "[F93F4C]", count.ToString( ) ) : count.ToString( ) ) + "/1" ) ); 
        }
    }
    /// <summary>
    /// Shows the monster panel and model, and titles it with name and level; InitModel runs before
    /// the table checks, so the model can load even if the name cannot.
    /// </summary>
    private void InitMonsterPanel( )
    {
        MonsterPanel.SetActive( true ); 
        BossPanel.SetActive( false ); 
        InitModel( ); 
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById( CurSelectId ); 
        if( vData == null )
            return; 
        Tab_RoleBaseAttr tBaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById( vData.Param ); 
        if( tBaseAttr == null )
            return; 
        UIManager.SetLabel( MonsterName, tBaseAttr.Name + "Lv." + tBaseAttr.Level.ToString( ) ); 
    }
    private void InitBossPanel( )
    {
        MonsterPanel.SetActive( false ); 
        BossPanel.SetActive( true ); 
        InitDropPanel( ); 
        InitModel( ); 
    }
    /// <summary>
    /// Creates the fake object once, and reloads it only when the selected boss uses a different
    /// model id, so reselecting a boss with the same model keeps it.
    /// </summary>
    private void InitModel( )
    {
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById( CurSelectId ); 
        if( vData == null )
            return; 
        if( FakeObj == null )
        {
            FakeObj = new FakeObject( ); 
        }
        // AnimaLogic is cleared along with the reload so UpdateAnima does not keep the old model's
        // animation driver.
        if( FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != vData.FakeObjID )
        {
            AnimaLogic = null; 
            FakeObj.initFakeObject( vData.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans, Games.GlobeDefine.GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, Games.GlobeDefine.EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.WORLD_BOSS, RENDER_MODE.CAMERA, ROTATE_TYPE.NONE); 
        }
    }
    /// <summary>
    /// Fills the drop grid from ShowItemIDList, then sets the attention mark and the level warning
    /// for the selected boss.
    /// </summary>
    private void InitDropPanel( )
    {
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById( CurSelectId ); 
       
        if( vData == null )
            return; 
        Tab_RoleBaseAttr tBaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById( vData.Param ); 
        if( tBaseAttr == null )
            return; 
        int index = 0; 
        for( int i = 0; i < vData.ShowItemIDList.Count; i++ )
        {
            int Id = vData.ShowItemIDList[ i ]; 
            // Negative ids are skipped, and index counts only filled slots, so the grid has no
            // gaps.
            if( Id < 0 )
                continue; 
            GameObject tGo = UITool.GetOrCreateGo( index, m_AwardItemGrid.transform, m_AwardItem ); 
            Games.Item.CItem tCItem = new Games.Item.CItem( ); 
            tCItem.CleanUp( ); 
            tCItem.ItemId = Id; 
            UIItemCtrl tCtrl = this.CheckAndAddComp<UIItemCtrl>( tGo, true, null ); 
            tCtrl.ChangeItem( tCItem, Utils.GetBitNumOfItemShowTypeList( 3401 ) ); 
            tCtrl.SetBtnOnClickNoneBtnAndNoneGetPath( ); 
            index++; 
        }
        // Uses the number of filled slots to switch off the remaining grid children.
        UITool.SetChildActiveFalse( index, m_AwardItemGrid.transform ); 
        m_AwardItemGrid.Reposition( ); 
        m_AwardItemSV.ResetPosition( ); 
        // Class 6 bosses have no attention toggle, so its state is read only for other classes.
        AttentionGo.SetActive( !( CurClassId == 6 ) ); 
        if( CurClassId != 6 )
        {
            AttentionSprite.SetActive( BossData.IsAttentioned( CurSelectId ) ); 
        }
        // Uses the same rule as the NoDrap row mark: floor below 4 and the player more than 100
        // levels above the boss.
        bool bShow = CurFloorId < 4 && GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level - tBaseAttr.Level > 100; 
        LevelTip.SetActive( bShow ); 
    }
    private void InitBossInfoPanel( )
    {
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById( CurSelectId ); 
        if( vData == null )
            return; 
        m_AttrNum.Clear( ); 
        m_AttrNum.Add( vData.MaxHP ); 
        m_AttrNum.Add( vData.PAttack ); 
        m_AttrNum.Add( vData.PMDefense ); 
        m_AttrNum.Add( vData.Hit ); 
        m_AttrNum.Add( vData.Dodge ); 
        // The five stats are shown against the five text ids set in Awake, at the fixed tip
        // position.
        Singleton<TipsManager>.Instance.ShowBossAttrTips( m_AttrTipPos, m_StrId, m_AttrNum, StrDictionary.GetClientDictionaryString( 2050000 ) ); 
    }
    private void InitKillInfoPanel( )
    {
        // The panel opens before the data check, so with a null list it is shown without its
        // labels being updated.
        KillInfoPanel.gameObject.SetActive( true ); 
        List<WELTATROBossKillInfo> tList = BossData.GetBossKillInfo( CurSelectId ); 
        if( tList == null )
            return; 
        if( tList.Count <= 0 )
        {
            Notice.gameObject.SetActive( true ); 
            UIManager.SetLabel( Notice, StrDictionary.GetClientDictionaryString( 11172 ) ); 
        }
        else
        {
            Notice.gameObject.SetActive( false ); 
        }
        // Kills are read from the end of the list backward, so the last entry goes in the first
        // label. With 3 entries, labels 0 to 2 take entries 2, 1, 0 and labels 3 and 4 are hidden;
        // with 7 entries only entries 6 to 2 are shown.
        int idx = tList.Count - 1; 
        for( int index = 0; index < KillList.Length; index++ )
        {
            if( idx < 0 )
            {
                KillList[ index ].gameObject.SetActive( false ); 
            }
            else
            {
                KillList[ index ].gameObject.SetActive( true ); 
                UIManager.SetLabel( KillList[ index ], ChatTool.SetTextColor( "[EADC96FF]", StrDictionary.GetClientDictionaryString( 11157, tList[ idx ].KillerName ))); 
                Transform p = KillList[ index ].transform.Find( "Time" ); 
                if( p != null )
                {
                    UIManager.SetLabel( p.GetComponent<UILabel>( ), UITool.GetWorldBossKillTime( tList[ idx ].KillTime ) ); 
                }
                idx--; 
            }
        }
    }
    /// <summary>
    /// Resets every row to unselected, using each row's name as the boss id to choose its dead or
    /// alive background.
    /// </summary>
    private void ClearAllButton( )
    {
        for( int i = 0; i < UnitList.transform.childCount; i++ )
        {
            Transform trans = UnitList.transform.GetChild( i ); 
            SetButtonSelect( trans, false, BossData.IsBossDie( Int32.Parse( trans.name ) ) ); 
        }
    }

    //倒计时
    private void UpdateCountDownTime( )
    {
        foreach( int nBossId in m_DicCountDown.Keys )
        {
            UILabel tLabel = m_DicCountDown[ nBossId ]; 
            // Labels hidden by a refresh are skipped, so a boss that has respawned stops ticking
            // after its row is redrawn.
            if( tLabel.gameObject.activeSelf )
            {
                long lBosRelive = BossData.GetBossRespawnTime( nBossId ); 
                if( lBosRelive < ServerTimeHelper.CurServerTime )
                {
                    Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById( nBossId ); 
                    if( vData != null )
                    {
                        // The countdown label sits directly under the row, so its parent is the
                        // row; ResetUnit then hides the timer and shows the alive state.
                        ResetUnit( tLabel.transform.parent, vData ); 
                    }
                }
                else
                {
                    UIManager.SetLabel( tLabel, UITool.GetLeftTimeString( lBosRelive ) ); 
                }
            }
        }
    }
    //移动到相应等级附近
    private void SelectMonster( )
    {
        ScrollView.ResetPosition( ); 
        GameObject mSelGo = null; 
        float nSetPos = 0; 
        int nLev = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level; 
        Transform trans = null; 
        // Walks active rows in child order and stops at the first boss above the player's level;
        // the last row passed is kept. For example, with levels 50, 80 and 120 and a player at 90,
        // the 80 row is chosen.
        for( int i = 0; i < UnitList.transform.childCount; i++ )
        {
            trans = UnitList.transform.GetChild( i ); 
            if( !trans.gameObject.activeSelf )
                continue; 
            int nBossId = -1; 
            if( !int.TryParse( trans.name, out nBossId ) )
                continue; 
            Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById( nBossId ); 
            if( vData == null )
                continue; 
            Tab_RoleBaseAttr tBaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById( vData.Param ); 
            if( tBaseAttr == null )
                continue; 
            if( tBaseAttr.Level > nLev )
                break; 
            mSelGo = trans.gameObject; 
            nSetPos = trans.localPosition.y; 
        }
        // With no rows at all there is nothing to select.
        if( UnitList.transform.childCount <= 0 )
            return; 
        if( mSelGo == null )
        {
            nSetPos = 0; 
            mSelGo = UnitList.transform.GetChild( 0 ).gameObject; 
        }
        // The offset is the chosen row's local y, negated, so that row moves into view;
        // RestrictWithinBounds then keeps the list inside the scroll view.
        UIManager.SetScrollViewOffset( ScrollView, -nSetPos ); 
        ScrollView.RestrictWithinBounds( true ); 
        // Selection goes through the click handler so the right panel, highlight and animation
        // delay match a real click.
        OnBossUnitBtnClick( mSelGo ); 
    }
    //自定比较
    private int OnCustomCompare( Transform a, Transform b )
    {
        int id1 = -1; 
        if( !int.TryParse( a.name, out id1 ) )
            return -1; 
        int id2 = -1; 
        if( !int.TryParse( b.name, out id2 ) )
            return -1; 
        Tab_WorldBoss vData1 = DataInstance<Tab_WorldBoss>.Instance.GetDataById( id1 ); 
        if( vData1 == null )
            return -1; 
        Tab_WorldBoss vData2 = DataInstance<Tab_WorldBoss>.Instance.GetDataById( id2 ); 
        if( vData2 == null )
            return -1; 
        Tab_RoleBaseAttr tBaseAttr1 = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById( vData1.Param ); 
        if( tBaseAttr1 == null )
            return -1; 
        Tab_RoleBaseAttr tBaseAttr2 = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById( vData2.Param ); 
        if( tBaseAttr2 == null )
            return -1; 
        if( tBaseAttr1.Level < tBaseAttr2.Level )
            return -1; 
        else if( tBaseAttr1.Level == tBaseAttr2.Level )
            return 0; 
        else
            return 1; 
    }
    //更新动画
    private void UpdateAnima( )
    {
        // Runs only after AnimaTime has passed; if the model's animation driver is not ready yet,
        // AnimaTime is left as is and the check repeats on the next update.
        if( AnimaTime < Time.time )
        {
            if( AnimaLogic == null && FakeObj != null && FakeObj.ObjAnim != null && FakeObj.ObjAnim.AnimLogic != null )
            {
                AnimaLogic = FakeObj.ObjAnim.AnimLogic; 
            }
            if( AnimaLogic != null )
            {
                Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById( CurSelectId ); 
                if( vData != null )
                {
                    Tab_SkillEx tSkillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById( vData.ShowSkill ); 
                    if( tSkillEx != null )
                    {
                        AnimaLogic.Play( tSkillEx.SatrtMotionId ); 
                    }
                }
                // After each play the show skill's start motion repeats every 8 seconds.
                AnimaTime = Time.time + 8.0f; 
            }
        }
    }
    //获取Boss最大等级层次

    private int GetFitstFloor( )
    {
        int RetNum = 1; 
        int BossMaxLvl = 0; 
        int PlayerLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level; 
        List<Tab_WorldBoss> tList = DataInstance<Tab_WorldBoss>.Instance.ListData; 
        for( int i = 0; i < tList.Count; i++ )
        {
            if( tList[ i ].Class / 100 == CurClassId )
            {
                long BossDieTime = BossData.GetBossRespawnTime( tList[ i ].Id ); 
                if( BossDieTime < ServerTimeHelper.CurServerTime )
                {
                    Tab_RoleBaseAttr vData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById( tList[ i ].Param ); 
                    // The strict comparison keeps the first boss found at a tied highest level, so
                    // its floor wins.
                    if( vData != null && vData.Level <= PlayerLevel && BossMaxLvl < vData.Level )
                    {
                        BossMaxLvl = vData.Level; 
                        RetNum = tList[ i ].Class % 100; 
                    }
                }
            }
        }
        return RetNum; 
    }
}
