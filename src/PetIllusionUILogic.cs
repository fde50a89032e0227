/*
 * Drives a mount appearance screen. It builds a filterable grid of mount rows from Tab_PetMount.
 * When a row is picked, it fills the detail panels, a 3D preview, the combat power and an expiry
 * countdown for that mount. Every row is named by its mount id, and click handlers, refreshes and
 * the selection state (SelectObj, CurId) use that name to find their mount again. Awake binds
 * widgets from an AttributeList by position, builds the list, then runs Start and OnEnable. Player
 * actions send ride or unlock requests, and the registered events for new mounts and ride changes
 * rebuild the list or refresh the buttons.
 */
using System;
using Garrevex;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Games.Pet;
using UnityEngine;
using Object = UnityEngine.Object;
using System.Text;

/// <summary>
/// Holds the widget references and selection state for one screen. Members stay unbound until
/// InitBind runs, so every other method relies on Awake having called it first.
/// </summary>
public class PetIllusionUILogic : ComponentBase
	{
		//左侧
		private GameObject MountIcon;
		private UIGrid Grid;
        private Transform GridTr;
        private GameObject itemRoot01;
	    private UIScrollView ScrollView;
		private GameObject AttrPanel;
		/// <summary>
		/// Four value labels that UpdateAttr fills in order. CurAttrName has five entries so that
		/// its last label can carry the fixed caption set in Start.
		/// </summary>
		private UILabel[] CurAttrValue = new UILabel[4];
	    private UILabel[] CurAttrName = new UILabel[5];
		/// <summary>
		/// Next-level increment labels are matched to AttrValueIncList by position, not packed
		/// together like the current-value labels.
		/// </summary>
		private UILabel[] NextAttrValue = new UILabel[4];
        private GameObject PetCurAttr;
        private GameObject PetNextAttr;
        private UILabel m_PetName;
	    private UIButton MountActBtn;
	    private UILabel UnLockLabel;
	    private GameObject UnLockPanel;
	    private UITexture m_TexFakeObj;
	    private GameObject MaxLevel;

		//右侧
		private GameObject DescPanel;
        private UILabel DescName;
        private UILabel DescLabel;
		private GameObject m_SelectBtnPanel;
		private GameObject m_NameEffect;//外形特效
		private GameObject m_DescPanelNameEffect;//详情界面特效
        private GameObject m_NameEffectParent;//外形标签父节点
        private GameObject m_DescPanelNameEffectParent;//详情界面父节点

		//解锁类坐骑激活面板
        private UILabel AvatarExp; //当前祝福值
        private UILabel NextAvatarExp;//解锁所需祝福值
        private GameObject ItemUnlockPanel;
	    private UILabel ItemUnlockDesc;
        private GameObject ItemUnlockItemPanel;
        private UIItemCtrl ItemUnLockItem;
        private UIButton ItemActiveBtn;

	    public FakeObject FakeObj;
	 
        public CombatShow m_CombatShow;
	    /// <summary>
	    /// Mount id of the row shown in the detail panels. It is -1 until the first selection, and
	    /// every table lookup in the detail methods is keyed by it.
	    /// </summary>
	    private int CurId = -1;

        /// <summary>
        /// The highlighted grid row. Its name is the mount id, which OnPetSelMountIndex and
        /// OnSelectMountBtnClick parse back.
        /// </summary>
        private GameObject SelectObj;
        private AttributeList m_attrlist;

        //新增坐骑允许使用 标记
        private GameObject m_UnlockRedPoint;
	    private GameObject m_UnlockBtnEffect;

	    private GameObject m_LeftTweenRoot;
	    private GameObject m_RightTweenRoot;


		//坐骑时装
		private int m_petItemCtrlBitNum = 1048575;
		private GameObject m_LeftTimeRoot = null;
		private UILabel m_LeftTimeLabel = null;
	    /// <summary>
	    /// Last combat value computed by UpdateAttr. It is kept so OnShow can show it again without
	    /// recomputing, and it is -1 before any attributes have been computed.
	    /// </summary>
	    private long m_CombatNum = -1;
	    PetData PlayerPetData
	    {
		    get
		    {
			    return GameManager.gameManager.PlayerDataPool.PetData;
		    }
	    }
	    /// <summary>
	    /// Mount id read by the expiry countdown on every Update. It is set in SelectMount,
	    /// separately from CurId.
	    /// </summary>
	    private int curMountIndex = -1;
	    #region 坐骑筛选
	    /// <summary>
	    /// The numeric values matter: NORMAL and SPECIAL are compared directly with a mount's
	    /// UnLockType, and 1 to 3 are the names given to the filter buttons.
	    /// </summary>
	    enum SelectPetType
	    {
		    INVALID = 0,
		    NORMAL = 1,
		    SPECIAL = 2,
		    ALL = 3,
	    }

        GameObject SelectSubBtnPanel;
        UIGrid m_BtnGrid;
        GameObject SelectSubBtn;
        GameObject SelectMainBtn;
        UILabel m_SelectMainLabel;
        UISprite m_SelectArrow;
        /// <summary>
        /// Starts as INVALID, which makes InitMountIcon return at once. Awake switches it to ALL
        /// after the first build.
        /// </summary>
        SelectPetType m_CurType = PetIllusionUILogic.SelectPetType.INVALID;
        #endregion
        /// <summary>
        /// Order matters here: widgets must be bound before the effect prefabs are parented and
        /// before InitMountIcon reads MountIcon and Grid. Start and OnEnable are called directly,
        /// so event registration and the first OnShow, with its automatic row selection, both
        /// happen inside Awake.
        /// </summary>
        public override void Awake()
        {
            InitBind();
	        NGUITools.AddChild(m_NameEffectParent, m_NameEffect);
	        NGUITools.AddChild(m_DescPanelNameEffectParent, m_DescPanelNameEffect);
			//道具显示类型加1位压分
			m_petItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.EIST_PET_ILLUSTION);
	       InitMountIcon(SelectPetType.ALL);

           m_TexFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;
           m_CurType = PetIllusionUILogic.SelectPetType.ALL;
             Start();
            OnEnable();

            UIAnimationUtil.Animation_6(m_LeftTweenRoot, -200f, 0.3f);
            UIAnimationUtil.Animation_6(m_RightTweenRoot, 280f, 0.3f);

            CreateUpdateTimer(UpdateTimerType.OneThousand);
        }

        #region Override
        private void Start()
        {
            string str = StrDictionary.GetClientDictionaryString(1667114);
            // The attribute name array has one more label than the value arrays. This last slot is
            // given a fixed dictionary caption here; UpdateAttr leaves it alone.
            UIManager.SetLabel(CurAttrName[CurAttrName.Length-1],str);
            UITool.AdjustLabelXSpace(CurAttrName[CurAttrName.Length - 1]);
        }
        /// <summary>
        /// Registers the new-mount and ride-change handlers. OnDisable removes the same pair, and
        /// OnDestroy calls OnDisable so the handlers are removed on destruction too.
        /// </summary>
        public override void OnEnable()
        {
            CEventManager.Instance.RegisterEvent<int>(EEventType.Event_PetGetNewMount, OnMountChange);
            CEventManager.Instance.RegisterEvent(EEventType.Event_PetChangeSelMoutIdx, OnPetSelMountIndex);
            OnShow();
        }

        public override void OnDisable()
        {
            CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_PetGetNewMount, OnMountChange);
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_PetChangeSelMoutIdx, OnPetSelMountIndex);
		}

        /// <summary>
        /// Re-applies the preview model for CurId and the stored combat number. OnPetIllusionEnable
        /// then moves the selection to the ridden or unlockable mount when needed.
        /// </summary>
        public void OnShow()
        {
            ChangeFakeObj(CurId);
            m_CombatShow.SetCombat(m_CombatNum, false);
	        OnPetIllusionEnable();
        }

        public void OnHide()
        {
        }

        public override void OnDestroy()
        {
            OnDisable();
		}

        public override void Update()
        {
            UpdateWingExpireTime();
        }
        #endregion

	    #region 坐骑时装
	    /// <summary>
	    /// Shows how long the mount in curMountIndex has left. The row is hidden when the mount is
	    /// not active or when its time is up. The difference from server time is multiplied by
	    /// 10000 to make TimeSpan ticks, so both values are treated as milliseconds. Example:
	    /// 90,061,000 ms left is 1 day, 1 hour, 1 minute and 1 second. That shows as the caption,
	    /// ":", then 1 day, 1 hour and 1 minute; seconds appear only when less than a day is left.
	    /// </summary>
	    private void UpdateWingExpireTime(){
		    if(!PlayerPetData.IsActiveMount(curMountIndex)){
			    UIChecker.SetActive(m_LeftTimeRoot.gameObject, false);
			    return;
		    }
		    long leftTicks = PlayerPetData.GetExpireTime(curMountIndex) - ServerTimeHelper.CurServerTime;
		    bool show = leftTicks > 0;
		    UIChecker.SetActive(m_LeftTimeRoot.gameObject, show);
		    if(show){
			    var timeSpan = new TimeSpan(leftTicks*10000);
			    StringBuilder strBd = MyStrBuilder.Get();
			    strBd.Append(DataInstance<Tab_StrDictionary>.Instance.GetDataById(194304).StrDictionary);
			    strBd.Append(":");
			    if(timeSpan.Days > 0){
				    strBd.Append(timeSpan.Days);
				    strBd.Append(Utils.Day);
			    }
			    strBd.Append(timeSpan.Hours);
			    strBd.Append(Utils.Hour);
			    strBd.Append(timeSpan.Minutes);
			    strBd.Append(Utils.Minute);
			    if(timeSpan.Days <= 0){
				    strBd.Append(timeSpan.Seconds);
				    strBd.Append(Utils.Second);
			    }
			    string showStr = strBd.ToString();
			    // The builder goes back to the pool only after ToString, so showStr is already a
			    // separate string.
			    MyStrBuilder.Recycle(strBd);
			    
			    UIManager.SetLabel(m_LeftTimeLabel, showStr);
		    }
	    }
	    #endregion

	    #region Attr Init

	    /// <summary>
	    /// Binds widgets from the AttributeList by a running index, so these assignments must
	    /// follow the order of m_lstGameObj exactly; adding or removing an entry shifts every later
	    /// widget. Counting through, the sequential reads end at index 50, and the countdown root
	    /// sits right after them at the fixed index 51.
	    /// </summary>
	    private void InitBind()
	    {
            m_attrlist = GetComponent<AttributeList>();
            int index = 0;
            
            MountIcon = m_attrlist.m_lstGameObj[index++];
            Grid = m_attrlist.m_lstGameObj[index++].GetComponent<UIGrid>();
            GridTr = Grid.transform;
            ScrollView = m_attrlist.m_lstGameObj[index++].GetComponent<UIScrollView>();
            AttrPanel = m_attrlist.m_lstGameObj[index++];
            
            for (int i = 0; i < CurAttrValue.Length; i++)
            {
                CurAttrValue[i] = m_attrlist.m_lstGameObj[index++].GetComponent<UILabel>();
            }

            for (int i = 0; i < NextAttrValue.Length; i++)
            {
                NextAttrValue[i] = m_attrlist.m_lstGameObj[index++].GetComponent<UILabel>();
            }

            PetCurAttr = m_attrlist.m_lstGameObj[index++];
	        PetNextAttr = m_attrlist.m_lstGameObj[index++];
            m_RightTweenRoot = m_attrlist.m_lstGameObj[index++];   
            MountActBtn = m_attrlist.m_lstGameObj[index++].GetComponent<UIButton>();
	        UnLockLabel = m_attrlist.m_lstGameObj[index++].GetComponent<UILabel>();
	        UnLockPanel = m_attrlist.m_lstGameObj[index++];
            m_LeftTweenRoot = m_attrlist.m_lstGameObj[index++];
	        MaxLevel = m_attrlist.m_lstGameObj[index++];
            m_TexFakeObj = m_attrlist.m_lstGameObj[index++].GetComponent<UITexture>();

            DescPanel = m_attrlist.m_lstGameObj[index++];
            DescName = m_attrlist.m_lstGameObj[index++].GetComponent<UILabel>();
            DescLabel = m_attrlist.m_lstGameObj[index++].GetComponent<UILabel>();            

            AvatarExp = m_attrlist.m_lstGameObj[index++].GetComponent<UILabel>();
            NextAvatarExp = m_attrlist.m_lstGameObj[index++].GetComponent<UILabel>();
            ItemUnlockPanel = m_attrlist.m_lstGameObj[index++];
            ItemUnlockDesc = m_attrlist.m_lstGameObj[index++].GetComponent<UILabel>();

            ItemUnlockItemPanel = m_attrlist.m_lstGameObj[index++];
            ItemUnLockItem = CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[index++], true);
            ItemActiveBtn = m_attrlist.m_lstGameObj[index++].GetComponent<UIButton>();
            // Two list entries are skipped here and one more after the attribute names. None of
            // them is bound to a field.
            index += 2;
            m_PetName = m_attrlist.m_lstGameObj[index++].GetComponent<UILabel>();
			//坐骑筛选
            SelectSubBtnPanel = m_attrlist.m_lstGameObj[index++];
			m_NameEffect = m_attrlist.m_lstGameObj[index++];//外形特效预设
			m_NameEffectParent = m_attrlist.m_lstGameObj[index++];//外形特效父节点
            SelectSubBtn = m_attrlist.m_lstGameObj[index++];
            m_SelectMainLabel = m_attrlist.m_lstGameObj[index++].GetComponent<UILabel>();
            m_SelectArrow = m_attrlist.m_lstGameObj[index++].GetComponent<UISprite>();
            m_BtnGrid = m_attrlist.m_lstGameObj[index++].GetComponent<UIGrid>();

            //当前属性名称
            for (int i = 0; i < CurAttrName.Length; i++)
            {
                CurAttrName[i] = m_attrlist.m_lstGameObj[index++].GetComponent<UILabel>();
            }

            // The row pool root is created once as an empty child node and is reused for every
            // rebuild of the list.
            if (itemRoot01 == null)
            {
                itemRoot01 = UIManager.CreateEmptyNode(gameObject);
            }
            index++;
            //主按钮 红点
            m_UnlockRedPoint = m_attrlist.m_lstGameObj[index++];

            m_DescPanelNameEffectParent = m_attrlist.m_lstGameObj[index++];//外形特效父节点
            m_UnlockBtnEffect = m_attrlist.m_lstGameObj[index++];//主按钮特效
            m_DescPanelNameEffect = m_attrlist.m_lstGameObj[index++];//外形标志，特效预设

            // Buttons are wired by their position in m_lstUIButton. Three entries close the
            // description panel, and two entries both select the mount.
            m_attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseDescPanelBtnClick));
            m_attrlist.m_lstUIButton[1].onClick.Add(new EventDelegate(OnCloseDescPanelBtnClick));
            m_attrlist.m_lstUIButton[2].onClick.Add(new EventDelegate(SelectMainBtnOnClick));
            m_attrlist.m_lstUIButton[3].onClick.Add( new EventDelegate(OnCloseSelectBtnPanel));
            m_attrlist.m_lstUIButton[4].onClick.Add(new EventDelegate(OnShiZhuangBtnClick));
            m_attrlist.m_lstUIButton[5].onClick.Add(new EventDelegate(OnShowDescPanelBtnClick));
            m_attrlist.m_lstUIButton[6].onClick.Add(new EventDelegate(OnSelectMountBtnClick));
            m_attrlist.m_lstUIButton[7].onClick.Add(new EventDelegate(OnSelectMountBtnClick));
            m_attrlist.m_lstUIButton[8].onClick.Add(new EventDelegate(OnUnlockMountBtnClick));
            m_attrlist.m_lstUIButton[9].onClick.Add( new EventDelegate(OnCloseDescPanelBtnClick));
			//坐骑时装剩余时间
		    m_LeftTimeRoot = m_attrlist.m_lstGameObj[51];
			m_LeftTimeLabel = m_attrlist.m_lstLabel[0];
	    }


	    /// <summary>
	    /// Stores the preview object and the combat widget. ChangeFakeObj does nothing while
	    /// FakeObj is null, so the model appears only after Init has supplied it.
	    /// </summary>
	    public void Init(FakeObject fake, CombatShow combat)
        {
            FakeObj = fake;
            m_CombatShow = combat;
            m_CombatShow.gameObject.SetActive(true);
        }

        //坐骑时装选择界面
	    public void InitSelectSubBtnPanel()
	    {
		    // The filter buttons are created only when the grid is empty, so only once. Each is
		    // named "1" to "3", which SelectSubBtnOnClick parses back into NORMAL, SPECIAL or ALL,
		    // and each gets the matching caption.
		    if (m_BtnGrid.transform.childCount == 0)
		    {
			    for (int i = 0; i < 3; i++)
			    {
				    GameObject childGo = NGUITools.AddChild(m_BtnGrid.gameObject, SelectSubBtn);
				    childGo.name = (i+1).ToString();
				    Transform labelTr = childGo.transform.Find("Label");
				    if (labelTr!=null){
					    labelTr.GetComponent<UILabel>().text = GetCurTypeLabel((SelectPetType)(i+1));
				    }
				    UIEventListener.Get(childGo).onClick = SelectSubBtnOnClick;
				}
		    }
		    m_BtnGrid.Reposition();
	    }

	    #region 坐骑类型筛选
	    /// <summary>
	    /// Toggles the filter list. The arrow is flipped vertically while the list is open and
	    /// horizontally while it is closed, and the buttons are built the first time the list
	    /// opens.
	    /// </summary>
	    public void SelectMainBtnOnClick()
	    {
		    GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

            SelectSubBtnPanel.SetActive(!SelectSubBtnPanel.activeSelf);
            m_SelectArrow.flip = SelectSubBtnPanel.activeSelf?UIBasicSprite.Flip.Vertically:UIBasicSprite.Flip.Horizontally;
		    if (SelectSubBtnPanel.activeSelf)
		    {
			    InitSelectSubBtnPanel();
		    }
	    }

	    /// <summary>
	    /// Maps a filter to its caption key. INVALID keeps -1, and that key is still passed to the
	    /// dictionary lookup.
	    /// </summary>
	    private string GetCurTypeLabel(SelectPetType curType)
	    {
	    	int dictKey = -1;
	    	switch(curType)
	    	{
	    		case PetIllusionUILogic.SelectPetType.NORMAL:
	    			dictKey = 2000061;
	    			break;
	    		case PetIllusionUILogic.SelectPetType.SPECIAL:
	    			dictKey = 2000060;
	    			break;
	    		case PetIllusionUILogic.SelectPetType.ALL:
	    			dictKey = 1667016;
	    			break;
	    		default:
	    			break;
	    	}
	    	return StrDictionary.GetClientDictionaryString(dictKey);
	    }
	    /// <summary>
	    /// Always closes the list. The grid is rebuilt only when the button name parses to a number
	    /// different from the current filter, so choosing the active filter again does nothing. The
	    /// initial 3 in type is overwritten by TryParse.
	    /// </summary>
	    public void SelectSubBtnOnClick(GameObject go)
	    {
		    GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

            SelectSubBtnPanel.SetActive(false);
		    m_SelectArrow.flip = UIBasicSprite.Flip.Horizontally;
		    int type = 3;
		    if (int.TryParse(go.name, out type) && type!=(int)m_CurType)
		    {
			    m_CurType = (SelectPetType)type;
			    m_SelectMainLabel.text = GetCurTypeLabel(m_CurType);
			    InitMountIcon(m_CurType);
		    }
	    }
	    #endregion

	    public void OnCloseSelectBtnPanel()
	    {
            m_SelectArrow.flip = UIBasicSprite.Flip.Horizontally;
            SelectSubBtnPanel.SetActive(false);
	    }

	    #endregion

	    #region IllusionUI
	    /// <summary>
	    /// Rebuilds the visible rows for a filter. Existing rows are hidden first. A Tab_PetMount
	    /// entry is kept only if it is shown on the UI, is either active or not limited to active
	    /// display, matches the filter, and passes IsShowCondition. Example: with SPECIAL (2), only
	    /// entries with UnLockType 2 can survive. The row whose id equals CurId becomes SelectObj
	    /// again.
	    /// </summary>
	    private void InitMountIcon(SelectPetType petType = SelectPetType.ALL)
	    {
		    if (MountIcon == null)
		    {
		    	return;
		    }
		    if (PlayerPetData == null)
		    {
		    	return;
		    }
		    if(petType == SelectPetType.INVALID){
			    return;
		    }
		    GameObject childGo = null;
		    // The old highlight is cleared before SelectObj is dropped, so the old row's button is
		    // enabled again. SelectObj then stays null until a row with CurId is found.
		    ClearMountSelect();
		    SelectObj = null;
		    int count = 0;

			NGUITools.HideChildren(Grid, itemRoot01, 0);
		    
		    var tabArr = DataInstance<Tab_PetMount>.Instance.ListData;
		    for(int i=0; i<tabArr.Count; ++i){
			    bool bActiveMount = PlayerPetData.IsActiveMount(tabArr[i].Id);
					
				if(!tabArr[i].IsShowOnUI){
			    	continue;
			    }
				if(tabArr[i].IsActiveShow && !bActiveMount){
				    continue;
				}
			    if(petType != SelectPetType.ALL && tabArr[i].UnLockType != (int)petType){
					continue;
			    }
			    if(!IsShowCondition(tabArr[i])){
			    	continue;
			    }
			    // Row names carry the mount id, and every handler that later parses a row name
			    // depends on this.
			    childGo = NGUITools.GetChild(Grid, itemRoot01, MountIcon);
			    childGo.name = tabArr[i].Id.ToString();
			    if(childGo.GetComponent<UIButton>() == null){
			    	childGo.AddComponent<UIButton>();
			    }
			    UIEventListener.Get(childGo).onClick = OnMountIconBtnSound;

			    if (CurId == tabArr[i].Id)
			    {
			    	SelectObj = childGo;
			    }

			    var selectTr = childGo.transform.Find("SelectIcon");
			    if(selectTr!=null){
				    selectTr.gameObject.SetActive(CurId == tabArr[i].Id);
			    }
			    //坐骑图标
			    var iconTr = childGo.transform.Find("Icon");
			    if(iconTr!=null){
				    // The atlas comes from the common item row keyed by UnLockParam when that row
				    // exists; otherwise atlas 0 is used.
				    var commonItemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(tabArr[i].UnLockParam);
				    if (commonItemData != null){
					    UIManager.SetItemIcon(iconTr.GetComponent<UISprite>(), tabArr[i].Icon, commonItemData.IconAtlasName);
				    }
				    else{
					    UIManager.SetItemIcon(iconTr.GetComponent<UISprite>(), tabArr[i].Icon, 0);
				    }
			    }
			    //new点
			    var redPointTr = childGo.transform.Find("RedPoint");
			    if(redPointTr!=null){
				    var tabMount = tabArr[i];
				    // The red point marks a locked mount of UnLockType 2 (unlocked with items)
				    // that can be unlocked now. Example: needing 3 items with 3 in the backpack
				    // shows it, while holding 2 hides it. Active mounts and other unlock types
				    // never show it.
				    if(tabMount.UnLockType == 2 && !bActiveMount ){
					    int cnt = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabMount.UnLockParam);
					    redPointTr.gameObject.SetActive(cnt>=tabMount.UnLockParamSec);
				    }
				    else{
					    redPointTr.gameObject.SetActive(false);
				    }
			    }

				UIDragScrollView drsv = childGo.GetComponent<UIDragScrollView>();
			    if(drsv==null){
				    drsv = childGo.AddComponent<UIDragScrollView>();
			    }
				// The row forwards drags to ScrollView, so dragging on a row scrolls the list.
				drsv.scrollView = ScrollView;
			    //是否激活 灰底
			    var maskTr = childGo.transform.Find("Mask");
			    if(maskTr!=null){
				    maskTr.gameObject.SetActive(!bActiveMount);
			    }

			    UpdateButtonIcon(tabArr[i].Id, childGo.transform);
			    count++;
		    }
		    // Grid.Reposition lays out the kept rows first, and then the scroll view is reset.
		    Grid.Reposition();
		    ScrollView.ResetPosition();
	    }

	    //是否达到显示条件(时间解锁、道具解锁、已获得)
	    private bool IsShowCondition(Tab_PetMount vConfig)
	    {
		    // A mount is listed when any one of three holds: the server has been open long enough,
		    // the player already has the mount, or it is a type 2 mount and at least one of its
		    // items is held. The open date is cut down to its date part before the day check, so
		    // the hour of opening does not count. A null config is never listed.
		    if(vConfig == null)
			    return false;
		    
		    //是否到达规定时间
		    
		    var openTime = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year,
			    GameManager.gameManager.ServerCfg.ServerOpenDate.Month,
			    GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
		    if(TimeCheckHelp.IsAfterDays(openTime, vConfig.OpenServerDay))
			    return true;

		    //是否激活
		    if(PlayerPetData.IsActiveMount(vConfig.Id))
			    return true;

		    //是否得到道具
		    if(vConfig.UnLockType == 2 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vConfig.UnLockParam) > 0){
			    return true;
		    }

		    return false;
	    }

	    /// <summary>
	    /// The "Mount" marker appears only on the row of the mount being ridden, and only if that
	    /// mount is active.
	    /// </summary>
	    private void UpdateButtonIcon(int nId, Transform trans){
		    var bActiveMount = PlayerPetData.IsActiveMount(nId);
		    var mountTr = trans.Find("Mount");
		    if(mountTr!=null){
			    mountTr.gameObject.SetActive(bActiveMount && nId == PlayerPetData.SelMountIdx);
		    }
	    }

	    /// <summary>
	    /// Walks the grid's children and parses each name back into a mount id. Children whose
	    /// names are not numbers are skipped.
	    /// </summary>
	    private void UpdateAllButton()
	    {
		    for (int i = 0; i < GridTr.childCount; ++i)
		    {
			    Transform childTr = GridTr.GetChild(i);
			    int nTemp = -1;
			    if (int.TryParse(childTr.name, out nTemp))
			    {
				    UpdateButtonIcon(nTemp, childTr);
			    }
		    }
	    }
	    
		#region 时装

	    private void OnMountChange(int nId)
	    {
	    	// A newly obtained mount rebuilds the list with the filter currently chosen. The detail
	    	// panel is refreshed only if the changed mount is the one on display.
	    	InitMountIcon(m_CurType);
	    	if (CurId == nId) 
	    	{ 
	    		SelectMount(CurId); 
	    	}
	    }

        /// <summary>
        /// Runs after the ridden mount changes. The ride buttons are disabled when the shown mount
        /// is now the ridden one, a tip names the newly ridden mount, and every row's ridden marker
        /// is refreshed.
        /// </summary>
        void OnPetSelMountIndex() //这个事件也是宠物坐骑相关
        {
            if (PlayerPetData == null)
            {
                return;
            }
            if (SelectObj == null)
            {
            	return;
            }

            int nTemp = -1;
	    	bool bParsed = int.TryParse(SelectObj.name, out nTemp);
	    	if (!bParsed)
	    	{
	    		return;
	    	}
	    	bool bIsCurSel = (nTemp == PlayerPetData.SelMountIdx);

            MountActBtn.isEnabled = !bIsCurSel;
            ItemActiveBtn.isEnabled = !bIsCurSel;

            ColorManager.SetBtnLabelColor(MountActBtn);
            ColorManager.SetBtnLabelColor(ItemActiveBtn);

            Tab_PetMount data = DataInstance<Tab_PetMount>.Instance.GetDataById(PlayerPetData.SelMountIdx);
            if (data != null)
            {
                MessageTipManager.ShowTips(2467, data.Name);
            }

            UpdateAllButton();
        }
	    #endregion

        /// <summary>
        /// Order matters: the old highlight is cleared before SelectObj and CurId are replaced. The
        /// row's button is then disabled, so the same row cannot be clicked again until
        /// ClearMountSelect enables it. Rows whose name is not a number or that have no SelectIcon
        /// child are ignored. The cached UI key is CurId times 10 plus 2, so mount 7 gives 72.
        /// </summary>
        public void OnMountIconBtnClick(GameObject go)
        {
            ClearMountSelect();

	    	int nTemp = -1;
			bool bParsed = int.TryParse(go.name, out nTemp);
			if (!bParsed) //TryXXX类型api，如果尝试失败直接return
			{
				return;
			}

            Transform trans = go.transform.Find("SelectIcon");
            if (trans == null)
            {
                return;
            }
			SelectObj = go;
            CurId = nTemp;
            UIButton nGoButton = SelectObj.GetComponent<UIButton>();
            if (nGoButton == null)
            {
            	return;
            }
            nGoButton.isEnabled = false;

            trans.gameObject.SetActive(true);
            
            SelectMount(nTemp);
            
            ChangeFakeObj(CurId);
            UIManager.AddCacheUIInfo(CurId * 10 + 2);
        }

        //按钮声音
        public void OnMountIconBtnSound(GameObject go)
        {
	        // The sound plays after the selection logic, even when the click was ignored.
	        OnMountIconBtnClick(go);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }

        public void OnSelectMountBtnClick()
        {
		    if (PlayerPetData == null)
		    {
		    	return;
		    }
	    	int nTemp = -1;
			// Nothing is sent without a selected row. The request is sent only for an active mount that is
			// not already the ridden one.
			if (SelectObj == null || !int.TryParse(SelectObj.name, out nTemp))
			{
				return;
			}
		    if (!PlayerPetData.IsActiveMount(nTemp))
		    {
			    return;
		    }
		    if (PlayerPetData.SelMountIdx == nTemp) 
		    {
		    	return;
		    }

		    // Only the request is sent here. The ride buttons and markers change when the
		    // ride-change event reaches OnPetSelMountIndex.
		    CG_PetSetSelMountIdx_Ask msgSetMount = new CG_PetSetSelMountIdx_Ask();
			msgSetMount.Index = nTemp;
		    NetworkSystem.Instance.SendMessage(msgSetMount);
        }

        public void OnShiZhuangBtnClick()
        {
            // Passes CurId, which is still -1 if no row has been selected.
            Singleton<FittingManager>.Instance.ShowFittingUI(CurId);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22001);
        }

        public void OnShowDescPanelBtnClick()
        {
            ShowDescPanel();
        }

        /// <summary>
        /// The button handlers play a sound when closing, while CloseDescPanel hides the panel
        /// silently.
        /// </summary>
        public void OnCloseDescPanelBtnClick()
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
            DescPanel.SetActive(false);
        }

        private void CloseDescPanel()
        {
            DescPanel.SetActive(false);
        }

        /// <summary>
        /// Unlocking with items works only for UnLockType 2. When the backpack holds fewer than
        /// UnLockParamSec of item UnLockParam, a tip is shown and the item control's click runs
        /// instead. Example: needing 5 and holding 3 sends nothing. Otherwise the unlock request
        /// for CurId goes to the server.
        /// </summary>
        public void OnUnlockMountBtnClick()
        {
            Tab_PetMount data = DataInstance<Tab_PetMount>.Instance.GetDataById(CurId);
            if (data == null)
            {
                return;
            }
            if (data.UnLockType != 2)
            {
                return;
            }
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data.UnLockParam) < data.UnLockParamSec)
            {
                MessageTipManager.ShowTips(2556);
                ItemUnLockItem.BtnOnClickNoneBtn();
                return;
            }

            CG_UnlockPetMount msg = new CG_UnlockPetMount();
            msg.Id = CurId;
            NetworkSystem.Instance.SendMessage(msg);
        }

        private void ClearMountSelect()
        {
	    	//原先选中的节点，取消其选择状态
	        if (SelectObj == null)
	        {
		        return;
	        }
            // The button is enabled again before the marker is looked up, so a row without a
            // SelectIcon still becomes clickable.
            UIButton nGoButton = SelectObj.GetComponent<UIButton>();
            if (nGoButton == null)
            {
		        return;
            }
	        nGoButton.isEnabled = true;
	        Transform trans = SelectObj.transform.Find("SelectIcon");
	        if (trans == null)
	        {
		        return;
	        }
	        trans.gameObject.SetActive(false);
        }
        //预防未知情况，每次打开滑动到激活坐骑那一项避免未激活新坐骑时错误
        public void OnPetIllusionEnable()
        {
            // The selection is reset when nothing is highlighted, when the shown mount is not the
            // ridden one, or when a new mount was flagged. The flag is cleared first and the
            // chosen row is clicked. Its grid position is taken before InitMountIcon rebuilds the
            // list with the current filter.
            if (SelectObj == null || CurId != PlayerPetData.SelMountIdx || PlayerPetData.m_NewMountId != -1)
            {
                PlayerPetData.m_NewMountId = -1;
                GameObject go = GetActiveBtn();
                OnMountIconBtnClick(go);
                int index = 0;
                for (int i = 0; i < GridTr.childCount; i++)
                {
                    if (GridTr.GetChild(i).gameObject == go)
                    {
                        index = i;
                        break;
                    }
                }

			    InitMountIcon(m_CurType);
                

                //设置默认位置
                if (index > 5)
                {
                    // A row among the first six needs no scrolling. If the row is among the last
                    // six, the list scrolls to show the tail; otherwise the row is placed two rows
                    // below the top. Example with 20 rows: index 16 gives lastNum 3 and an offset
                    // of 15 cell heights minus 6, while index 8 gives lastNum 11 and an offset of
                    // 6 cell heights minus 6. RestrictWithinBounds then keeps the offset inside
                    // the content.
                    int lastNum = GridTr.childCount - 1 - index;

                    if (lastNum < 6 && lastNum >= 0)
                    {
                        UIManager.SetScrollViewOffset(ScrollView, (GridTr.childCount - 5) * Grid.cellHeight - 6f);
                    }
                    else
                    {
                        UIManager.SetScrollViewOffset(ScrollView, (index - 2) * Grid.cellHeight - 6f);
                    }
                    ScrollView.RestrictWithinBounds(true);
                }
            }
        }

       /// <summary>
       /// 获取可激活或已选中坐骑按钮
       /// </summary>
        private GameObject GetActiveBtn()
        {
            // Returns the first row, in grid order, that is either a locked type 2 mount with
            // enough items to unlock or the ridden mount. When no row matches, the first child is
            // returned.
            for (int i = 0; i < GridTr.childCount; i++)
            {
                GameObject go = Grid.GetChild(i).gameObject;
                int nTemp = -1;
                if (int.TryParse(go.name, out nTemp))
                {
                    if (PlayerPetData.IsActiveMount(nTemp) == false)
                    {
                        Tab_PetMount data = DataInstance<Tab_PetMount>.Instance.GetDataById(nTemp);
                        if (data != null && data.UnLockType == 2 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data.UnLockParam) >= data.UnLockParamSec)
                        {
                            return go;
                        }
                    }

                    if (PlayerPetData.SelMountIdx == nTemp)
                    {
                        return go;
                    }
                }
            }
            return Grid.GetChild(0).gameObject;
        }

        private GameObject GetSelectButton()
        {
            for (int i = 0; i < GridTr.childCount; i++)
            {
                GameObject go = Grid.GetChild(i).gameObject;
                int nTemp = -1;
                if (int.TryParse(go.name, out nTemp))
                {
                    if (CurId == nTemp)
                    {
                        return go;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 选择坐骑
        /// </summary>
        /// <param name="nIndex">坐骑ID</param>
        private void SelectMount(int nIndex)
        {
            // Looks up the mount row and the PetBase row for the pet's level. The PetBase row only
            // serves as a guard: if it is missing, an error is logged and the panels are left as
            // they were.
            Tab_PetMount data = DataInstance<Tab_PetMount>.Instance.GetDataById(nIndex);
            if (data == null)
            {
                LogModule.ErrorLog("Table PetMount do not have data at:" + nIndex.ToString());
                return;
            }
	        int curPetLvl = PlayerPetData.Level;
            Tab_PetBase petLvl = DataInstance<Tab_PetBase>.Instance.GetDataById(curPetLvl);
            if (petLvl == null)
            {
                LogModule.ErrorLog("Table PetBase do not have data at:" + curPetLvl.ToString());
                return;
            }

            bool bActive = PlayerPetData.IsActiveMount(nIndex);
            
            // curMountIndex is set after the panels are refreshed, and the countdown is updated at
            // once instead of waiting for the next Update.
            ChangeMount(data, bActive);
			curMountIndex = nIndex;
            UpdateWingExpireTime();
        }

        private void ChangeMount(Tab_PetMount vPetMountInfo, bool bActive)
        {
	        // The ride button is shown only for active mounts. The badge and the choice of panel
	        // depend on the mount's unlock type.
	        UIManager.SetLabel(m_PetName, vPetMountInfo.Name);
            MountActBtn.gameObject.SetActive(bActive);

            MaxLevel.SetActive(IsMountMaxLevel(vPetMountInfo));

            // Level-unlock mounts use the attribute panel, and every other unlock type uses the
            // item panel.
            if (vPetMountInfo.UnLockType == (int) EPetMountUnLockType.PetLevelUnLock)
            {
                UpdateAttrPanel(vPetMountInfo, bActive);
            }
            else
            {
                UpdateItemUnLockPanel(vPetMountInfo, bActive);
            }
        }

        private void UpdateItemUnLockPanel(Tab_PetMount vPetMountInfo, bool bActive)
        {
            // Only one of the two panels is visible at a time. The item icon is shown only while
            // the mount is locked, and the ride button only once it is active.
            ItemUnlockPanel.SetActive(true);
            AttrPanel.SetActive(false);
	        UIManager.SetLabel(ItemUnlockDesc, StrDictionary.GetClientDictionaryString(vPetMountInfo.AvatarDesc));

            ItemUnlockItemPanel.SetActive(!bActive);
            ItemActiveBtn.gameObject.SetActive(bActive);
            if (bActive)
            {
                ItemActiveBtn.isEnabled = !(PlayerPetData.SelMountIdx == vPetMountInfo.Id);
                ColorManager.SetBtnLabelColor(ItemActiveBtn);
            }
            if (!bActive)
            {
                // The control's existing CItem is reused when there is one, and it is cleared
                // before the new id and backpack count are set.
                var item = ItemUnLockItem.Item;
                if (item == null)
                {
                    item = new CItem();
                }
                item.CleanUp();
                item.ItemId = vPetMountInfo.UnLockParam;
	            int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(item.ItemId);
                item.ItemCount = count;

                ItemUnLockItem.SetNeedCount(vPetMountInfo.UnLockParamSec, true);
                ItemUnLockItem.ChangeItem(item, m_petItemCtrlBitNum);
                ItemUnLockItem.SetBtnOnClickNoneBtn();


	            // The red point and the button effect both mean the held count has reached the
	            // required count. Example: 4 held of 4 needed turns both on.
	            m_UnlockRedPoint.SetActive(count >= vPetMountInfo.UnLockParamSec);
				m_UnlockBtnEffect.SetActive(count >= vPetMountInfo.UnLockParamSec);
            }

            UpdateAttr();
        }


        /// <summary>
        /// For an active mount, the ride button is disabled when the mount is already ridden, and
        /// the unlock hint is hidden. For a locked mount, the hint is shown and filled with the
        /// mount's UnlockStep, but only when the required PetBase row exists.
        /// </summary>
        private void UpdateAttrPanel(Tab_PetMount vPetMountInfo, bool bActive)
        {
            ItemUnlockPanel.SetActive(false);
            AttrPanel.SetActive(true);

            if (bActive) //已解锁坐骑
            {

                bool bIsCurSel = (vPetMountInfo.Id == PlayerPetData.SelMountIdx);
                MountActBtn.isEnabled = !bIsCurSel;
                ColorManager.SetBtnLabelColor(MountActBtn);
                UnLockPanel.SetActive(false);
            }
            else if (vPetMountInfo.UnLockType == (int) EPetMountUnLockType.PetLevelUnLock) //未解锁坐骑
            {
	            UnLockPanel.SetActive(true);
	            Tab_PetBase lvl = DataInstance<Tab_PetBase>.Instance.GetDataById(vPetMountInfo.UnLockParam);
	            if(lvl!=null){
		            UIManager.SetLabel(UnLockLabel, StrDictionary.GetClientDictionaryString(2468, vPetMountInfo.UnlockStep));
	            }
            }
            else
            {
                UnLockPanel.SetActive(false);
            }

            UpdateAttr();
        }

        /// <summary>
        ///  判断是否为坐骑满级
		///  注意，只有一阶变化的坐骑（如霜翼4阶）的最后1阶，才会有角标。4阶的前3阶则不会显示最终进阶为第5阶的坐骑。
        /// </summary>
        private bool IsMountMaxLevel(Tab_PetMount vPetMountInfo)
        {
            // Only level-unlock mounts can be at max level. The next id is checked first: no row,
            // or a row with another unlock type, makes this the last stage of its chain. Otherwise
            // the result is true when the player's PetBase step is past the step of the required
            // level, or when the player's level has no row or no next level. Example: a required
            // level at step 2 with the player at step 3 gives true.
            if (vPetMountInfo.UnLockType != (int) EPetMountUnLockType.PetLevelUnLock)
            {
                return false;
            }

	        Tab_PetMount nextUpperMount = DataInstance<Tab_PetMount>.Instance.GetDataById(vPetMountInfo.Id + 1);
	        if(nextUpperMount == null){
		        return true;
	        }
	        if(nextUpperMount != null && nextUpperMount.UnLockType != (int) EPetMountUnLockType.PetLevelUnLock){
		        return true;
	        }

			Tab_PetBase requireMountData = DataInstance<Tab_PetBase>.Instance.GetDataById(vPetMountInfo.UnLockParam);
			if (requireMountData == null){
				return false;
			}
			Tab_PetBase playerMountData = DataInstance<Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level);
			if(playerMountData == null){
				return true;
			}
			if (requireMountData.Step < playerMountData.Step){
				return true;
			}
			Tab_PetBase nextMountData = DataInstance<Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level + 1);
			if(nextMountData == null){
				return true;
			}

            return false;
        }

        private void ChangeFakeObj(int nId)
        {
            // The model is rebuilt only when none is loaded or the loaded one differs from the
            // mount's FakeObjID. The idle animation starts right after a rebuild; choosing the
            // same mount again keeps the current model.
            Tab_PetMount config = DataInstance<Tab_PetMount>.Instance.GetDataById(nId);
            if (config == null)
            {
                return;
            }
            if (FakeObj == null)
            {
            	return;
            }
            if(FakeObj!=null && FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != config.FakeObjID)
            {
                //换装该角色
                FakeObj.initFakeObject(config.FakeObjID,
                    GameManager.gameManager.ActiveScene.FakeObjTrans,
                    GameDefine_Globe.EFakeObjType.MainPlayer,
                    -1, -1, -1,-1, -1, -1, -1, Games.GlobeDefine.EFakeObjActivityAvatarType.Type_UIShow,
                    null,
                    null, -1, -1,
                    MODEL_BG_TYPE.NONE,
                    RENDER_MODE.RDTEX, ROTATE_TYPE.Manual);
                FakeObj.PlayLeisureAnim(true);
            }
        }

        private void UpdateAttr()
        {
            Tab_PetMount vPetMountInfo = DataInstance<Tab_PetMount>.Instance.GetDataById(CurId);
            if (vPetMountInfo == null)
            {
                return;
            }
	        int nLevel = 0;
            // Chooses the PetBase level that feeds the attributes. For level-unlock mounts, the
            // player's level is clamped between UnLockParam and UnLockParam plus the
            // PetMountMaxLevel offset. Example: with UnLockParam 10, a level 8 player sees level
            // 10 stats, and a level 14 player sees level 14 unless the offset caps it lower. Other
            // types use UnLockParam directly as the PetBase id.
            if (vPetMountInfo.UnLockType == (int) EPetMountUnLockType.PetLevelUnLock)
            {
                nLevel = PlayerPetData.Level;
                if (nLevel < vPetMountInfo.UnLockParam)
                {
                    nLevel = vPetMountInfo.UnLockParam;
                }
                else
                {
                    nLevel = Mathf.Min(vPetMountInfo.UnLockParam + (int) EPetMountMaxLevel.PetMountMaxLevel,
                        PlayerPetData.Level);
                }
            }
            else
            {
                nLevel = vPetMountInfo.UnLockParam;
            }

            Tab_PetBase vSelPetInfo = DataInstance<Tab_PetBase>.Instance.GetDataById(nLevel);
            if (vSelPetInfo == null)
            {
                return;
            }

            float cbt = 0;
            int nAttrIndex = 0;
            // Only pairs with a non-negative id and a positive value take a label slot, so the
            // slots stay packed. Example: if the second pair has value 0, the third pair goes into
            // slot 1. Each shown value adds its combat value to cbt.
            for (int i = 0; i < vSelPetInfo.AttrIdList.Count; ++i)
            {
                int nAttrId = vSelPetInfo.AttrIdList[i];
                int nAttrValue = vSelPetInfo.AttrValueList[i];
                if (nAttrId >= 0 && nAttrValue > 0)
                {
                    string strShowTip = UITool.GetFormatAttrName(nAttrId, true) + "：";
                    UIManager.SetLabel(CurAttrName[nAttrIndex], strShowTip);
                    UIManager.SetLabel(CurAttrValue[nAttrIndex], nAttrValue.ToString());

                    cbt += Utils.GetAttrCombat(nAttrId, nAttrValue);

                    ++nAttrIndex;
                }
            }
            // Speed takes the next free slot after the attributes. With four attributes there is
            // no free slot left, so speed only adds to combat power.
            if (vSelPetInfo.Speed > 0f){
            	int petSpdAttId = PlayerPetData.GetPetSpeedAttrId();
			    if (nAttrIndex < CurAttrValue.Length){
			    string strShowTip = UITool.GetFormatAttrName(petSpdAttId, true) + "：";
			    UIManager.SetLabel(CurAttrName[nAttrIndex], strShowTip);
			    UIManager.SetLabel(CurAttrValue[nAttrIndex], vSelPetInfo.Speed.ToString());
			    }
			    cbt += Utils.GetAttrCombat(petSpdAttId, (long)vSelPetInfo.Speed);
			    ++nAttrIndex;
            }
            // Slots after the last one used are blanked, so values from the previously shown mount
            // do not remain.
            for (int i = nAttrIndex; i < CurAttrValue.Length; ++i)
            {
                UIManager.SetLabel(CurAttrName[i], string.Empty);
                UIManager.SetLabel(CurAttrValue[i], string.Empty);
            }
            // The total is cut to a whole number and kept for OnShow.
            m_CombatNum = (long)cbt;
            if (m_CombatShow != null)
            {
                m_CombatShow.SetCombat(m_CombatNum, false);
            }

            UpdateAvatar();

            // Item-unlock mounts have no next-level preview, so for them the method ends after the
            // avatar value.
            if (vPetMountInfo.UnLockType == (int) EPetMountUnLockType.ItemUnlock)
            {
                return;
            }

            //计算下一级属性
            if (!PlayerPetData.IsActiveMount(CurId))
            {
                PetNextAttr.SetActive(false);
                return;
            }
            PetNextAttr.SetActive(true);
	        // At the highest small level of the current PetBase row, the preview is hidden when
	        // there is no next level or when the next level starts a new step. Within the same
	        // step it stays visible.
	        if (PlayerPetData.SmallLevel >= vSelPetInfo.MaxLevel) //满级
	        {
		        Tab_PetBase nextMountData = DataInstance<Tab_PetBase>.Instance.GetDataById(nLevel+1);
		        if(nextMountData == null){
			        PetNextAttr.SetActive(false);
			        return;
		        }
		        if(nextMountData.Step > vSelPetInfo.Step){
					    
		        	PetNextAttr.SetActive(false);
		        	return;
		        }
	        } //满级
            // Each increment slot is shown only when its increment is positive. Example: 15 shows
            // "+15", while 0 hides the slot.
            for (int i = 0; i < NextAttrValue.Length; ++i)
            {
                if (vSelPetInfo.AttrValueIncList[i] <= 0)
                {
                    NextAttrValue[i].gameObject.SetActive(false);
                }
                else
                {
                    NextAttrValue[i].gameObject.SetActive(true);
                    string temp = "+" + vSelPetInfo.AttrValueIncList[i];
                    UIManager.SetLabel(NextAttrValue[i], temp);
                }
            }
        }

        /// <summary>
        /// The sound plays before the table check, so it plays even when CurId has no row and
        /// nothing opens. Otherwise the Fade pop animation starts on the panel, and it is filled
        /// with the mount's name and description.
        /// </summary>
        private void ShowDescPanel()
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

            Tab_PetMount config = DataInstance<Tab_PetMount>.Instance.GetDataById(CurId);
            if (config == null)
            {
                return;
            }
            UIAnimationUtil.AddPopUIAnimation((int)EUIShowAnimation.Fade, DescPanel);
            UIManager.SetLabel(DescName, config.Name);
            UIManager.SetLabel(DescLabel, StrDictionary.GetClientDictionaryString(config.DescStrId));
        }

        /// <summary>
        /// Shows the mount's AvatarExp value from its table row. The label for the required value
        /// is always hidden.
        /// </summary>
        private void UpdateAvatar()
        {
            Tab_PetMount config = DataInstance<Tab_PetMount>.Instance.GetDataById(CurId);
            if (config == null)
            {
                return;
            }
	        UIManager.SetLabel(AvatarExp, config.AvatarExp.ToString());
            NextAvatarExp.gameObject.SetActive(false);
        }

        #endregion
	}
