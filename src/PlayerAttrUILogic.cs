/*
 * Builds and runs the player attribute popup. It has a right-side diamond tab strip with three
 * pages (attributes, achievements, titles), a left-side character preview with a combat power
 * display, and an attribute group with standard, advance and special sub-panels plus shortcut
 * buttons. GetTabBtns is the entry point: it resolves the title and tabs, gets or loads the
 * preview, requests honor lists, and then picks the opening tab from the cached UI info. Each
 * loaded piece arrives through a callback that checks m_AlreadyLoadElement, so it is attached at
 * most once per opening, and OnPreDestroy hands the pooled pieces back. Events registered in
 * RegisterEvent refresh equipment state, combat power and red points, and SetAttrTabRedPoint
 * combines the red point sources for the attribute tab.
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

public class PlayerAttrUILogic : PopUIControl
{
    /// <summary>
    /// Selects which of the three attribute sub-panels, and which matching tab button, SetPanel
    /// leaves visible.
    /// </summary>
    enum AttPanelType
    {
        Standard,
        Advance,
        Special,
    }

    /// <summary>
    /// Tab ids shared by SwitchPanelActiveById, m_tabsControl and the cached UI info;
    /// InitPageOfCommond receives them shifted up by one.
    /// </summary>
    private enum RightTabType
    {
        InvalidTab = -1,    //无效
        attrTab = 0,        //属性
        achTab = 1,         //成就
        titTab = 2,         //称号
    }

    UICommonRightDiamondTabs m_tabsControl;
    UICommonTitle m_title;
    UILabel mTitleNameLabel;
    GameObject MainPlayerShow;
	MainPlayerShowRoot m_mainPlayerShow;
	GameObject mCombatShowRoot;

    CombatShow m_CombatShow;

	GameObject m_CustomNew;
    GameObject m_CustomRedPoint;
    Transform mBottomLeftButton;
    Transform m_PlayerEquipTabs;

	GameObject m_changeTitlePanel;

	GameObject m_mainPlayerTitleShow;
	GameObject m_mainPlayerEquipsShow;
	GameObject m_mainPlayerEquipsBottom;
	GameObject m_mainPlayerEquipsBg;

	GameObject mAttGroup;

	GameObject mStandardPanel;
	GameObject mAdvancePanel;
	GameObject mSpecialPanel;
	Transform StandardTab;
	Transform AdvanceTab;
	Transform SpecialTab;

	GameObject m_atrBagPanel; //右侧点开属性右侧的容器
	Transform m_RightAnchor;

	UILabel m_playerNamel;
	GameObject m_ExpBlessingBtnRedPoint;
	/// <summary>
	/// Holds seven slots while m_7StarSpr holds six: the first six effects are the first child of
	/// each star sprite, and the seventh comes from its own list entry.
	/// </summary>
	GameObject[] m_7StarEffect = new GameObject[7];

    GameObject m_SSRedPoint;
    UISprite[] m_7StarSpr = new UISprite[6];

    /// <summary>
    /// Starts at -1 so the first SwitchPanelActiveById call always runs; afterwards it turns a
    /// repeat selection of the open tab into a no-op.
    /// </summary>
    private int LastOpenTabIndex = -1;

    GameObject m_HuiJiRedPoint;
    UIButton m_7StarBtn;
    /// <summary>
    /// UIIDs of sub-panels already attached during this opening. It is created in GetTabBtns and
    /// cleared in UnRegisterEvent, and load callbacks recycle any object whose id is already here.
    /// </summary>
    List<int> m_AlreadyLoadElement;

    protected override int SubPanelBaseId
    {
        get
        {
            return 21000;
        }
    }

    protected override bool IsCommonTabs
    {
        get
        {
            return true;
        }
    }

    override public void Awake()
    {
        base.Awake();
    }

	override public void OnDestroy()
	{
        base.OnDestroy();
	}

    CItemContainer BackPack
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.BackPack;
        }
    }

    /// <summary>
    /// The order matters. The list must exist before SetAttributes, because a pooled preview makes
    /// the preview and combat callbacks run synchronously, and those read m_AlreadyLoadElement. The
    /// red point setters come after SetAttributes because they do nothing while m_tabsControl is
    /// null. Start comes last so the tab is chosen once the title and tabs exist.
    /// </summary>
    protected override void GetTabBtns()
    {
        m_AlreadyLoadElement = new List<int>();
        SetAttributes();
        ShowAttrNewIcon(GameManager.PeiShiOpRedPoint);
        ShowAchvRedPoint(false);
        ShowTitleRedPoint(false);
        SetExpBlessingBtnRedPoint();
        HonorData honordata = GameManager.gameManager.PlayerDataPool.HonorData;
        honordata.RequestAchievementList();
        honordata.RequestTitleList();
        Start();
        m_title.closeCallBack = CloseBtnOnClick;
    }
	//===本界面特有↓=====
	void SetAttributes()
	{
        // Relies on fixed slots of this panel's AttributeList: 1 is the title text label, 3 is the
        // tab strip and 4 is the title bar.
        AttributeList attrlist = GetAttrList();

		mTitleNameLabel = attrlist.m_lstGameObj[1].GetComponent<UILabel>();

        //钻石的title
        m_title = CheckAndAddComp<UICommonTitle>(attrlist.m_lstGameObj[4], true);
        m_title.Init((int)UIID.UI_PLAYER_ATTR, true, true, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);

        //钻石 的tab
        m_tabsControl = CheckAndAddComp<UICommonRightDiamondTabs>(attrlist.m_lstGameObj[3], true);
        m_tabsControl.InitTabs(m_title, false);

        //都是界面的脚本
        MainPlayerShow = transform.Find("MainPlayer").gameObject;
        m_atrBagPanel = transform.Find("AtrBagPanel").gameObject;
        m_RightAnchor = m_atrBagPanel?.transform.Find("RightAnchor");
        MainPanel = transform.Find("MainPanelInfo");

        MainPlayerShow.SetActive(true);

        // Takes a preview from the pool first and loads the sub-panel only on a miss; both paths
        // end in the same callback.
        MainPlayerShowRoot mainPlayerShow2 = Singleton<GameObjPool>.Instance.Get<MainPlayerShowRoot>("MainPlayerShow");
		if(mainPlayerShow2 != null)
		{
            //界面上的那个小人
            OnLoadMainPlayerShowOverBackCall(mainPlayerShow2.gameObject);
		}
		else
		{
            UIManager.LoadUISubPanel((int)UIID.UI_PLAYER_ATTR_SHOE, OnLoadMainPlayerShowOverBackCall);
        }
    }

	/// <summary>
	/// Returns the preview, combat display and attribute group to the pool under the same keys used
	/// to fetch them, so the next opening can reuse them instead of loading again.
	/// </summary>
	public override void OnPreDestroy()
	{
        base.OnPreDestroy();
        if (m_mainPlayerShow != null)
        {
            Singleton<GameObjPool>.Instance.Put<MainPlayerShowRoot>("MainPlayerShow", m_mainPlayerShow?.transform);
			m_mainPlayerShow = null;
		}

        // The combat display is found by its child name "Combat" under the combat root, which
        // matches the pool key used in AddChild.
        if (mCombatShowRoot?.transform?.Find("Combat") is Transform combatTf && null != combatTf)
        {
            Singleton<GameObjPool>.Instance.Put<CombatShow>("Combat", combatTf);
        }

        if (null != mAttGroup)
        {
            Singleton<GameObjPool>.Instance.Put("AttGroup", mAttGroup);
            mAttGroup = null;
        }
    }

    /// <summary>
    /// Destroys the loaded object when MainPlayerShow is already gone, which covers the panel
    /// closing before the load finishes. Otherwise it parents the object under the preview slot,
    /// resets its transform, caches nodes by fixed child paths, and wires bottom-left children 2
    /// and 3. It then makes sure a combat display exists under CombatRoot.
    /// </summary>
    private void OnLoadMainPlayerShowOverBackCall(GameObject resItem, object param1 = null)
	{
		if (MainPlayerShow == null)
		{
            Object.Destroy(resItem);
			return;
		}

        Transform trans = resItem.transform;
        trans.parent = MainPlayerShow.transform;
        trans.localPosition = Vector3.zero;
        trans.localScale = Vector3.one;
        trans.localRotation = Quaternion.identity;

		m_mainPlayerShow = Singleton<GameObjPool>.Instance.InitCmp<MainPlayerShowRoot>(resItem, MainPlayerShow);
        m_mainPlayerShow.SetEquipGridActivity(false);
        m_mainPlayerShow.SetShowHuState(false);

		mCombatShowRoot = resItem.transform.Find("CombatRoot").gameObject;

		m_mainPlayerTitleShow = resItem.transform.Find("TitleShow").gameObject;
		m_mainPlayerEquipsShow = resItem.transform.Find("Player").gameObject;

		// These paths must exist in the loaded prefab; a missing node makes the .gameObject access
		// throw.
		m_CustomNew = resItem.transform.Find("Player/Container/bottomLeftButtons/custom/NewIcon").gameObject;
		m_CustomRedPoint = resItem.transform.Find("Player/Container/bottomLeftButtons/custom/RedPoint").gameObject;
		mBottomLeftButton = resItem.transform.Find("Player/Container/bottomLeftButtons");
        mBottomLeftButton.transform.localPosition = new Vector3(78f, -74f, 0f);

		UIChecker.SetActive(resItem.transform.Find("Player/Container/PlayerEquipments").transform.gameObject,false);

		m_PlayerEquipTabs = resItem.transform.Find("Player/Container/DropDownPanelParent").transform;

		m_mainPlayerEquipsBottom = resItem.transform.Find("Player/Container/Bottom").gameObject;
		m_mainPlayerEquipsBg = resItem.transform.Find("Player/Container/EquipsBg").gameObject;

		// DealBottomLeftButtons shows only children 2 and 3, so these are the only two bottom-left
		// buttons wired here.
		UIChecker.AddBtnAndClick(mBottomLeftButton.GetChild(2).gameObject, OnClickCustomBtn);
		UIChecker.AddBtnAndClick(mBottomLeftButton.GetChild(3).gameObject, OnClickChangeTitleBtn);
		
        DealBottomLeftButtons();

		Transform combatParentTf = mCombatShowRoot.transform;

        // An empty CombatRoot gets a display from the pool, or from a sub-panel load on a miss. A
        // CombatRoot that already has a child reuses its first child, which happens when the
        // preview itself came from the pool.
        if (combatParentTf.childCount <= 0)
        {
            CombatShow combatShow = Singleton<GameObjPool>.Instance.AddChild<CombatShow>("Combat", mCombatShowRoot);

            if (null != combatShow)
            {
                OnLoadCombatShowRootOverCallBack(combatShow.gameObject, mCombatShowRoot);
            }
            else
            {
                UIManager.LoadUISubPanel((int)UIID.UI_PLAYER_ATTR_COMBAT, OnLoadCombatShowRootOverCallBack);
            }
        }   
        else
        {
            OnLoadCombatShowRootOverCallBack(combatParentTf.GetChild(0).gameObject ,mCombatShowRoot);
        }

        // Activated only after every child lookup and button hookup is done.
        resItem.SetActive(true);
	}

	void Start()
	{
        SwitchPanel();
	}

    /// <summary>
    /// The cached value keeps the tab id in its ones digit and a flag in its tens digit. For
    /// example, 12 opens tab 2 (titles); because 12 / 10 = 1, it also shows the instructions dialog
    /// and then stores 10 in the cache, overwriting the 2 that SwitchPanelActiveById just stored.
    /// With no cached value (-1), the attribute tab opens.
    /// </summary>
    void SwitchPanel()
    {
        //根据传递过来的界面索引打开对应的界面 （从成就界面跳转过来）
        int curTab = UIManager.GetCacheUIInfo();
        if (curTab >= 0)
        {
            SwitchPanelActiveById(curTab % 10);
            if (curTab / 10 > 0)
            {
                UIManager.ShowUI((int)UIID.UI_DIALOG_INSTRUCTIONS, null, null);
                UIManager.AddCacheUIInfo(10);
            }
        }
        else
        {
            SwitchPanelActiveById(0);
        }
    }

	/// <summary>
	/// Each registration here has a matching removal in UnRegisterEvent; adding a handler in one
	/// list without the other leaves it attached after the panel closes. The equipped and
	/// collection equip events share one handler, as do the two swap events.
	/// </summary>
	protected override void RegisterEvent()
	{
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_UpdateEquipedEquip, UpdateEquipedEquip);
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_UpdateCollectionEquip, UpdateEquipedEquip);
		CEventManager.Instance.RegisterEvent<long,long>(EEventType.Event_UpdateEquipedAndUnEquiped, UpdateEquipAndUnEquip);
		CEventManager.Instance.RegisterEvent<long, long>(EEventType.Event_UpdateReplaceCollectionEquip, UpdateEquipAndUnEquip);
		CEventManager.Instance.RegisterEvent<CItem>(EEventType.Event_UpdateUnEquiped, UpdateUnEquiped);
        CEventManager.Instance.RegisterEvent<CItem>(EEventType.Event_ShowItemInBag, OnShowItem);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_AttrTabShowRedPoint, ShowAttrNewIcon);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_AchievementTabShowRedPoint, ShowAchvRedPoint);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_TitleTabShowRedPoint, ShowTitleRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ExpBlessingRedPoint, SetExpBlessingBtnRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnChangeName, UpdateProperties);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SwitchToAchievementPage, SwitchToAchievementPage);

        CEventManager.Instance.RegisterEvent<long, long>(EEventType.Event_CombatPower, SetCombatPower);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchPanelActiveById);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchPanel, SwitchPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateHuiJiRedPoint, HuiJiRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SevenStarTabShowRedPoint, ShowSevenStarRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshSevenStarEnterBtn, RefreshSevenStarEnterBtn);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnPeiShiLvUpUpstae, UpdatePeiShiRedPoint);

	}

	protected override void UnRegisterEvent()
	{
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_UpdateEquipedEquip, UpdateEquipedEquip);
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_UpdateCollectionEquip, UpdateEquipedEquip);
		CEventManager.Instance.UnRegisterEvent<long,long>(EEventType.Event_UpdateEquipedAndUnEquiped, UpdateEquipAndUnEquip);
		CEventManager.Instance.UnRegisterEvent<long, long>(EEventType.Event_UpdateReplaceCollectionEquip, UpdateEquipAndUnEquip);
		CEventManager.Instance.UnRegisterEvent<CItem>(EEventType.Event_UpdateUnEquiped, UpdateUnEquiped);
        CEventManager.Instance.UnRegisterEvent<CItem>(EEventType.Event_ShowItemInBag, OnShowItem);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_AttrTabShowRedPoint, ShowAttrNewIcon);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_AchievementTabShowRedPoint, ShowAchvRedPoint);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_TitleTabShowRedPoint, ShowTitleRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ExpBlessingRedPoint, SetExpBlessingBtnRedPoint);
        // Besides removing handlers, closing also clears the auto-equip preview item.
        GameManager.gameManager.PlayerDataPool.AutoEquip.RemoveLookEquip();
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnChangeName, UpdateProperties);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SwitchToAchievementPage, SwitchToAchievementPage);

        CEventManager.Instance.UnRegisterEvent<long, long>(EEventType.Event_CombatPower, SetCombatPower);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchPanelActiveById);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchPanel, SwitchPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateHuiJiRedPoint, HuiJiRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SevenStarTabShowRedPoint, ShowSevenStarRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshSevenStarEnterBtn, RefreshSevenStarEnterBtn);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnPeiShiLvUpUpstae, UpdatePeiShiRedPoint);
        // Clearing the list lets the next opening attach freshly loaded or pooled sub-panels
        // again.
        m_AlreadyLoadElement.Clear();
	}    

    /// <summary>
    /// 打开成就界面并切换页签
    /// </summary>
    /// <param name="nAchvId">成就索引</param>
    void SwitchToAchievementPage(int nAchvId)
    {
        GameManager.gameManager.PlayerDataPool.HonorData.ToShowAchvId = nAchvId;
        SwitchPanelActiveById((int)RightTabType.achTab);
    }

    /// <summary>
    /// 切换页面
    /// </summary>
    /// <param name="id">0:属性 1:成就 2:称号</param>
    void SwitchPanelActiveById(int id)
    {
        if (LastOpenTabIndex == id)
        {
            return;
        }

        LastOpenTabIndex = id;

        switch (id)
        {
            case (int)RightTabType.attrTab:             //属性界面
                // The attribute tab may load its group asynchronously, so its layout is applied in
                // OnAttrTabClick or in the load callback.
                OnAttrTabClick();
                break;
            case (int)RightTabType.achTab:              //成就界面
                {
                    mTitleNameLabel.text = StrDictionary.GetClientDictionaryString(2003169);
                    m_title.SetMoney(MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO,
                        MONEYTYPE.MONEYTYPE_INVALID, MONEYTYPE.MONEYTYPE_INVALID);
                    SetPanelActiveOfCommond(id + 1);
                    if (mAttGroup  != null && mAttGroup.activeSelf)
                    {
                        mAttGroup.SetActive(false);
                    }
                    // Passing false for isShowMainPlayer hides the whole preview. The combat root
                    // is set active by this call, but it sits under the hidden preview, so it
                    // stays off screen.
                    SetMainPlayerShow(false,false,false);
                    m_atrBagPanel.SetActive(false);
                }
                break;
            case (int)RightTabType.titTab:              //称号界面
                {
                    ShowTitleRedPoint(false);//进称号界面 隐藏红点
                    // With isTitlePanel true the preview sits at the origin with the title display
                    // on, and the equipment view and combat root off.
                    SetMainPlayerShow(true); //左侧小人界面
                    m_atrBagPanel.SetActive(false); //点击页签时 需要隐藏吸星那块2级界面
                    mTitleNameLabel.text = StrDictionary.GetClientDictionaryString(2003170);
                    m_title.SetMoney(MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO,
                        MONEYTYPE.MONEYTYPE_INVALID, MONEYTYPE.MONEYTYPE_INVALID);
                    SetPanelActiveOfCommond(id + 1);

                    if (m_mainPlayerEquipsShow != null)
                    {
                        m_mainPlayerEquipsShow.SetActive(false);
                    }
                    
                }
                break;
        }

        // Stores the tab id so that SwitchPanel on a later opening returns to it.
        UIManager.AddCacheUIInfo(id);

        if(m_tabsControl != null)
        {
            m_tabsControl.SwitchTab(id);
        }
        
    }
    /// <summary>
    /// 页签展开时初始化每个界面
    /// </summary>
    /// <param name="nIndex"></param>
    /// <param name="go"></param>
    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if(go == null)
        {
            return;
        }

        int commondId = nIndex - 1; //实际index 和 命令id相差1
        switch (commondId)
        {
            case (int)RightTabType.attrTab: //属性界面
                break;
            case (int)RightTabType.achTab: //成就界面
                {
                    var compent = CheckAndAddComp<AchievementPanel>(go, true);
                    compent.ProcessInit(null);

                    AddCompentList(compent);

                    if (mAttGroup != null && mAttGroup.activeSelf)
                    {
                        mAttGroup.SetActive(false);
                    }
                    SetMainPlayerShow(false, false, false);
                }
                break;
            case (int)RightTabType.titTab://称号界面
                {
                    OnClickChangeTitleOfPage(go);
                    m_atrBagPanel.SetActive(false); //点击页签时 需要隐藏吸星那块2级界面

                    if ( m_mainPlayerEquipsShow != null)
                    {
                        m_mainPlayerEquipsShow.SetActive(false);
                    }
                }
                break;
        }
    }    

    /// <summary>
    /// The first combat display in each opening wins. A duplicate, or one that arrives after the
    /// combat root is gone, is recycled. The value shown starts from AttrData.CombatValue, and
    /// SetCombatPower refreshes it later.
    /// </summary>
    private void OnLoadCombatShowRootOverCallBack(GameObject resItem, object param1)
	{
        if (m_AlreadyLoadElement.Contains((int)UIID.UI_PLAYER_ATTR_COMBAT)
            || null == mCombatShowRoot)
        {
            GameManager.gameManager.ABManager.Recycle(resItem);
            return;
        }

        m_AlreadyLoadElement.Add((int)UIID.UI_PLAYER_ATTR_COMBAT);

        m_CombatShow = Singleton<GameObjPool>.Instance.InitCmp<CombatShow>(resItem, mCombatShowRoot);
        m_CombatShow.SetCombat(GameManager.gameManager.PlayerDataPool.AttrData.CombatValue, false);
	}

    /// <summary>
    /// Points slots 10–13 and 15–17 of the title page's AttributeList at nodes under the preview's
    /// TitleShow, so TitlePanel drives the preview's name and title display; slot 14 is left as it
    /// is. This needs the preview to be attached already, or Find returns null and the .gameObject
    /// access throws.
    /// </summary>
    public void OnClickChangeTitleOfPage(GameObject obj)
    {
        AttributeList attrlist = obj.GetComponent<AttributeList>();
        attrlist.m_lstGameObj[10] = MainPlayerShow.transform.Find("MainPlayerShow/TitleShow/HeroName").gameObject;
        attrlist.m_lstGameObj[11] = MainPlayerShow.transform.Find("MainPlayerShow/TitleShow/HeroTitle/TitleNameLabel").gameObject;
        attrlist.m_lstGameObj[12] = MainPlayerShow.transform.Find("MainPlayerShow/TitleShow/HeroTitle/TitleImageNameSprite").gameObject;
        attrlist.m_lstGameObj[13] = MainPlayerShow.transform.Find("MainPlayerShow/TitleShow/HeroTitle/EffectPoint").gameObject;
        attrlist.m_lstGameObj[15] = MainPlayerShow.transform.Find("MainPlayerShow/TitleShow").gameObject;
        attrlist.m_lstGameObj[16] = MainPlayerShow.transform.Find("MainPlayerShow/TitleShow/HeroTitle").gameObject;
        attrlist.m_lstGameObj[17] = MainPlayerShow.transform.Find("MainPlayerShow/TitleShow/HeroTitle/EffectPoint/kongzhi/frames").gameObject;

        TitlePanel panel = CheckAndAddComp<TitlePanel>(obj, true);
        AddCompentList(panel);
    }


    /// <summary>
    ///展示属性页签上的红点 
    /// </summary>
    /// <param name="isShow"></param>
    void ShowAttrRedPoint(bool isShow)
    {
        if (m_tabsControl != null)
        {
            m_tabsControl.SetRedPointState((int)RightTabType.attrTab, isShow);
        }
    }
    /// <summary>
    ///  展示属性页签上的new图标 只有注灵才有
    /// </summary>
    /// <param name="isShow"></param>
    void ShowAttrNewIcon(bool isShow)
    {
        if (m_tabsControl != null)
        {
            m_tabsControl.SetNewIconState((int)RightTabType.attrTab, isShow);
        }
    }

    void ShowAchvRedPoint(bool isShow)
    {
        if (m_tabsControl != null)
        {
            m_tabsControl.SetRedPointState((int)RightTabType.achTab, isShow);
        }
    }

    /// <summary>
    /// The argument controls only the title tab's new icon; the red point is always recomputed from
    /// HonorData. For example, ShowTitleRedPoint(false) on entering the title tab clears the icon,
    /// but the red point stays on if a title can still be activated or levelled.
    /// </summary>
    void ShowTitleRedPoint(bool isShow)
    {
        if (m_tabsControl != null)
        {
            m_tabsControl.SetNewIconState((int)RightTabType.titTab, isShow);
            isShow = GameManager.gameManager.PlayerDataPool.HonorData.CanActiviatOrLvUp();
            m_tabsControl.SetRedPointState((int)RightTabType.titTab, isShow);
        }


    }

	/// <summary>
	/// Each attribute tab holds an ActivityBtn and an InactiveBtn child, and exactly one of them is
	/// shown; a missing child is skipped.
	/// </summary>
	void SetTabActive(Transform t, bool bActive)
	{
		Transform bt = t.Find ("ActivityBtn");
		if(bt != null)
		{
			bt.gameObject.SetActive(bActive);
		}
		bt = t.Find("InactiveBtn");
		if(bt != null)
		{
			bt.gameObject.SetActive(!bActive);
		}
	}

	public void CloseBtnOnClick()
	{
        SetMainPanelClose();
        RemoveAllTab();
    }

	public void UpdateCombat()
	{
    }


    /// <summary>
    /// Clears the cached ItemCtrl so that it is not reused after the equipment change.
    /// </summary>
    public void UpdateEquipedEquip(long item_guid)
	{
		UpdateCombat();
		GameManager.gameManager.PlayerDataPool.ItemCtrl = null;
    }


    public void UpdateUnEquiped(CItem vItem)
	{
		GameManager.gameManager.PlayerDataPool.ItemCtrl = null;
		UpdateBagWithoutClean();
    }

    /// <summary>
    /// 穿戴装备
    /// </summary>
    /// <param name="equip_guid"></param>
    /// <param name="unequip_guid"></param>
    public void UpdateEquipAndUnEquip(long equip_guid, long unequip_guid)
	{
		CItem testItem = BackPack.GetItemByGuid(unequip_guid);
		if (testItem == null)
		{
			UpdateEquipedEquip(equip_guid);
			return;
		}
        
		UpdateCombat();
		GameManager.gameManager.PlayerDataPool.ItemCtrl = null;
		UpdateBagWithoutClean();
    }


    /// <summary>
    /// Finds an equipped item whose equip attribute Component matches the shown item and opens the
    /// compare tip with the first match. Nothing opens when none matches or vItem is null.
    /// </summary>
    void OnShowItem(CItem vItem)
    {
        if (vItem == null)
        {
            return;
        }

        var lstItem = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
        for (int i = 0; i < lstItem.Count; i++)
        {
            CItem tipItem = lstItem[i];
            if (vItem.GetEquipAttrTab.Component == tipItem.GetEquipAttrTab.Component)
            {
                Singleton<TipsManager>.Instance.ShowCommonEquipCompose(vItem, tipItem);
                return;
            }
        }
    }

    /// <summary>
    /// Ignores both arguments and shows the current combat value from AttrData.
    /// </summary>
    public void SetCombatPower(long oldValue, long addValue)
    {
        if (m_CombatShow != null)
        {
            m_CombatShow.SetCombat(GameManager.gameManager.PlayerDataPool.AttrData.CombatValue, false);
        }
    }

    /// <summary>
    /// Records bottom-left child 0 as the current UI item before opening the strengthen UI.
    /// </summary>
    public void OnClickStrengthen(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(SOUNDTYPE.ST_UI_BUTTON_PREV_PAGE, 1);
        UIManager.Instance().CurUIItem = mBottomLeftButton.GetChild(0).gameObject;
        UIManager.ShowUI((int)UIID.UI_EQUIP_STRENGTHEN, null, null);
    }

    /// <summary>
    /// Records bottom-left child 1 as the current UI item before opening the star attribute UI.
    /// </summary>
    public void OnClickStarAttribute(GameObject go)
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUNDTYPE.ST_UI_BUTTON_PREV_PAGE, 1);
        UIManager.Instance().CurUIItem = mBottomLeftButton.GetChild(1).gameObject;
        UIManager.ShowUI((int)UIID.UI_STAR_ATTRIBUTE, null, null);
    }
    /// <summary>
    /// 点击属性页签
    /// </summary>
    void OnAttrTabClick()
    {
        LastLoadTabIndex = -1;
        //载入吸星界面
        if(mAttGroup == null)
        {
            var obj = Singleton<GameObjPool>.Instance.Get("AttGroup");
            if (null != obj)
            {
                OnLoadAttrGroupOverBackCall(obj, null);
            }
            else
            {
                UIManager.LoadUISubPanel((int)UIID.UI_ATTRIBUTE, OnLoadAttrGroupOverBackCall);
            }
            
            return;
        }
        ShowAttrGroupTab();
    }

    /// <summary>
    /// Recycles the object if the group is already attached or there is no anchor to hold it.
    /// Otherwise it relies on fixed slots: 0–2 are the tabs, 3 the name label, 4–6 the panels, 7
    /// the exp blessing button, 8–10 red points, 11–16 the star sprites and 17 the seventh star
    /// effect. Button slots 0 and 1 are the seven-star and HuiJi buttons.
    /// </summary>
    private void OnLoadAttrGroupOverBackCall(GameObject resItem, object param1)
    {
        if (m_AlreadyLoadElement.Contains((int)UIID.UI_ATTRIBUTE)
            || null == m_RightAnchor)
        {
            GameManager.gameManager.ABManager.Recycle(resItem);
            return;
        }

        m_AlreadyLoadElement.Add((int)UIID.UI_ATTRIBUTE);
        mAttGroup = resItem;

        Transform trans = mAttGroup.transform;
        trans.parent = m_RightAnchor.transform;
        trans.localPosition = Vector3.zero;
        trans.localScale = Vector3.one;
        trans.localRotation = Quaternion.identity;

        AttributeList attrlist = resItem.GetComponent<AttributeList>();

        StandardTab = attrlist.m_lstGameObj[0].transform;//标准属性+额外属性
        UIChecker.AddBtnAndClick(StandardTab.Find("InactiveBtn").gameObject, OnAttirbuteStandardTabClick);
        AdvanceTab = attrlist.m_lstGameObj[1].transform;//进阶属性
        UIChecker.AddBtnAndClick(AdvanceTab.Find("InactiveBtn").gameObject, OnAttributeAdvanceTabClick);
        SpecialTab = attrlist.m_lstGameObj[2].transform;//特性属性
        UIChecker.AddBtnAndClick(SpecialTab.Find("InactiveBtn").gameObject, OnAttributeSpecialTabClick);

        m_playerNamel = attrlist.m_lstGameObj[3].GetComponent<UILabel>();
        mStandardPanel = attrlist.m_lstGameObj[4].gameObject;
        // Hands m_atrBagPanel to the standard panel through slot 19 of its own list.
        mStandardPanel.GetComponent<AttributeList>().m_lstGameObj[19] = m_atrBagPanel;
        CheckAndAddComp<StandardAttributeLogic>(mStandardPanel, true);

        mAdvancePanel = attrlist.m_lstGameObj[5].gameObject;
        CheckAndAddComp<AdvanceAttributeLogic>(mAdvancePanel, true);
        mSpecialPanel = attrlist.m_lstGameObj[6].gameObject;
        CheckAndAddComp<SpecialAttributeLogic>(mSpecialPanel, true);
        // The exp blessing button is shown only when the player level is at least 360.
        attrlist.m_lstGameObj[7].SetActive(GameManager.gameManager.PlayerDataPool.AttrData.Level >= 360);
        EventDelegate.Set(attrlist.m_lstGameObj[7].GetComponent<UIButton>().onClick, ShowExpBlessingBtnOnClick);
        m_ExpBlessingBtnRedPoint = attrlist.m_lstGameObj[8];

        m_SSRedPoint = attrlist.m_lstGameObj[9];
        m_HuiJiRedPoint = attrlist.m_lstGameObj[10];
        //七星的显示与图标状态
        for (int i = 0; i < m_7StarSpr.Length; i++)
        {
            m_7StarEffect[i] = attrlist.m_lstGameObj[11 + i].transform.GetChild(0).gameObject;
            m_7StarSpr[i] = attrlist.m_lstGameObj[11 + i].GetComponent<UISprite>();
        }
        m_7StarEffect[m_7StarEffect.Length - 1] = attrlist.m_lstGameObj[17];

        // The HuiJi button's visibility follows function-open bit 604, and the seven-star button's
        // follows bit 521, the same bit OnBtnSevenStar checks.
        bool IsHuJiStarOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 604);
        UIChecker.AddBtnAndClick(attrlist.m_lstUIButton[0].gameObject, OnBtnSevenStar);
        m_7StarBtn = attrlist.m_lstUIButton[0].GetComponent<UIButton>();
        UIChecker.AddBtnAndClick(attrlist.m_lstUIButton[1].gameObject, OnClickHuiJi);
        attrlist.m_lstUIButton[1].gameObject.SetActive(IsHuJiStarOpen);
        attrlist.m_lstUIButton[0].gameObject.SetActive(BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 521));
        // Runs only after mAttGroup is set above, because RefreshSevenStarEnterBtn returns early
        // while it is null.
        RefreshSevenStarEnterBtn();

        ShowAttrGroupTab();
    }

    public void ShowExpBlessingBtnOnClick()
    {
        UIManager.ShowUI((int)UIID.UI_EXP_BLESSING, null, null);
    }

    /// <summary>
    /// 展示吸星的页签
    /// </summary>
    private void ShowAttrGroupTab()
    {
        m_atrBagPanel.SetActive(true);
        mAttGroup.SetActive(true);
        DealBottomLeftButtons();
        mTitleNameLabel.text = StrDictionary.GetClientDictionaryString(2003171);
        // isTitlePanel false with the preview shown: combat root and equipment view on, title
        // display off, and the preview moved to x = -100.
        SetMainPlayerShow(false,true);

        if (m_mainPlayerShow != null)
        {
            m_mainPlayerShow.SetQuickChangePanel(Garrevex.EQuickChangeType.Type_Equip);
            m_mainPlayerShow.SetEquipGridActivity(false);
            m_mainPlayerShow.SetShowHuState(false);
        }
        UpdateProperties();

        SetExpBlessingBtnRedPoint();
        HuiJiRedPoint();
        ShowSevenStarRedPoint();
        for (int i = 0; i < m_ComponentBaseList.Count; i++)
        {
            m_ComponentBaseList[i].SetRootObjActive(false);
        }
        m_title.SetMoney(MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, 
            MONEYTYPE.MONEYTYPE_INVALID, MONEYTYPE.MONEYTYPE_INVALID);
    }

    /// <summary>
    /// 城市资源加成的红点
    /// </summary>
    private void SetExpBlessingBtnRedPoint()
    {
      
        bool bShowRedPoint = GameManager.gameManager.PlayerDataPool.IsShowExpBlessingRedPoint();
        if(m_ExpBlessingBtnRedPoint != null)
        {
            m_ExpBlessingBtnRedPoint.SetActive(bShowRedPoint);
        }

        SetAttrTabRedPoint();
    }

    /// <summary>
    /// 刷新属性界面红点
    /// </summary>
    void SetAttrTabRedPoint()
    {
        bool isShow = GameManager.gameManager.PlayerDataPool.IsShowExpBlessingRedPoint() //城市资源加成
            || GameManager.gameManager.SevenStarData.IsRedCanActiveOrLvUp() != -1 //七星阵图
            || GameManager.gameManager.UpAndRedPointManager.CheckHuiJiRedPoint() //天工器
            || GameManager.gameManager.PlayerDataPool.PeiShiData.PeiShiRedPoint(); //自定义装备
       
        ShowAttrRedPoint(isShow);
    }

    /// <summary>
    /// The combat root is active only when neither isTitlePanel nor isCollectPanel is set, and the
    /// equipment view shows whenever it is not the title layout. When the preview is shown it sits
    /// at x = -100, or at the origin for titles, and the equipment tabs, bottom bar and background
    /// are always hidden.
    /// </summary>
    private void SetMainPlayerShow(bool isTitlePanel, bool isShowMainPlayer = true,bool isCollectPanel=false)
	{
		if(null != MainPlayerShow)
		{
			MainPlayerShow.SetActive(isShowMainPlayer);
        }

        if (mCombatShowRoot != null)
        {
            mCombatShowRoot.SetActive(!isTitlePanel && !isCollectPanel);
        }

        if (m_mainPlayerEquipsShow != null)
        {
            m_mainPlayerEquipsShow.SetActive(!isTitlePanel);
        }

        if ( m_mainPlayerTitleShow != null)
        {
            m_mainPlayerTitleShow.SetActive(isTitlePanel);
        }
        if (isShowMainPlayer)
        {
            if (!isTitlePanel)
            {
                MainPlayerShow.transform.localPosition = new Vector3(-100f, 0f, 0f);
            }
            else
            {
                MainPlayerShow.transform.localPosition = Vector3.zero;
            }
            if (m_PlayerEquipTabs != null)
            {
                m_PlayerEquipTabs.gameObject.SetActive(false);
            }
            if (m_mainPlayerEquipsBottom != null)
            {
                m_mainPlayerEquipsBottom.SetActive(false);
            }
            if (m_mainPlayerEquipsBg != null)
            {
                m_mainPlayerEquipsBg.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Does nothing unless at least four children exist. It hides every child and then shows only
    /// children 2 and 3, the custom and change-title buttons. The custom button's new icon follows
    /// GameManager.PeiShiOpRedPoint, and its red point is refreshed too.
    /// </summary>
    private void DealBottomLeftButtons()
    {
        if (mBottomLeftButton == null)
        {
            return;
        }
        mBottomLeftButton.gameObject.SetActive(true);
		if(mBottomLeftButton.GetComponentsInChildren<Transform>(true)==null||mBottomLeftButton.childCount<4)
		{
            return;
		}
        for (int i = 0; i < mBottomLeftButton.childCount; i++)
        {
            mBottomLeftButton.GetChild(i).gameObject.SetActive(false);
        }
        mBottomLeftButton.GetChild(2).gameObject.SetActive(true);
        mBottomLeftButton.GetChild(3).gameObject.SetActive(true);

            m_CustomNew.SetActive(GameManager.PeiShiOpRedPoint);
            UpdatePeiShiRedPoint();
    }

    /// <summary>
    /// Refreshes the custom button's red point and then the combined attribute tab red point.
    /// </summary>
    void UpdatePeiShiRedPoint()
    {
        m_CustomRedPoint.SetActive(GameManager.gameManager.PlayerDataPool.PeiShiData.PeiShiRedPoint());
        SetAttrTabRedPoint();
    }

    /// <summary>
    /// 点击称号页签的图标
    /// </summary>
    /// <param name="resItem"></param>
    public void OnClickChangeTitleBtnBackCall(GameObject resItem, object param1)
	{
        if (m_AlreadyLoadElement.Contains((int)UIID.UI_CHANGE_TITLE)||null==gameObject)
        {
            GameManager.gameManager.ABManager.Recycle(resItem);
            return;
        }

        m_AlreadyLoadElement.Add((int)UIID.UI_CHANGE_TITLE);

        m_changeTitlePanel = resItem;

        Transform trans = m_changeTitlePanel.transform;
		trans.parent = gameObject.transform;
		trans.localPosition = Vector3.zero;
		trans.localScale = Vector3.one;
		trans.localRotation = Quaternion.identity;
		
		TitleWarePanel sc = CheckAndAddComp<TitleWarePanel>(m_changeTitlePanel);
		
		ShowChangeTitlePanel();
    }
    /// <summary>
    /// Plays the popup animation and reinitialises TitleWarePanel each time, so the panel is
    /// refreshed on every show and not only on first load.
    /// </summary>
    private void ShowChangeTitlePanel()
	{
        UIAnimationUtil.AddPopUIAnimation(2, m_changeTitlePanel);
        TitleWarePanel sc = CheckAndAddComp<TitleWarePanel>(m_changeTitlePanel, true);
        sc.ProcessInit(null);
        sc.Init();
    }

	/// <summary>
	/// Hides all three panels and tab buttons first, so exactly one pair is active afterwards. It
	/// needs the attribute group to be loaded, because these fields are set only in its callback.
	/// </summary>
	void SetPanel(AttPanelType type)
	{
        mStandardPanel.SetActive(false);
        mAdvancePanel.SetActive(false);
        mSpecialPanel.SetActive(false);
		SetTabActive(StandardTab, false);
		SetTabActive(AdvanceTab, false);
		SetTabActive(SpecialTab, false);
		switch(type)
		{
			case AttPanelType.Standard:
                mStandardPanel.SetActive(true);
				SetTabActive(StandardTab, true);
				break;
			case AttPanelType.Special:
                mSpecialPanel.SetActive(true);
				SetTabActive(SpecialTab, true);
				break;
			case AttPanelType.Advance:
                mAdvancePanel.SetActive(true);
				SetTabActive(AdvanceTab, true);
				break;
		}
    }

	/// <summary>
	/// While the first load is pending, m_changeTitlePanel is still null, so a second click starts
	/// another load; m_AlreadyLoadElement makes the callback recycle the extra copy.
	/// </summary>
	public void OnClickChangeTitleBtn(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(SOUNDTYPE.ST_UI_BUTTON_PREV_PAGE, 1);
			
		if(m_changeTitlePanel == null)
		{
			UIManager.LoadUISubPanel((int)UIID.UI_CHANGE_TITLE, OnClickChangeTitleBtnBackCall);
			return;
		}
		ShowChangeTitlePanel();
	}

    /// <summary>
    /// 定制装备按钮回调
    /// </summary>
    /// <param name="go"></param>
    public void OnClickCustomBtn(GameObject go)
    {
        ///策划暂时再需求中将定制装备与属性界面去掉，用于后续以打开的UI进行原位替换
		UIManager.ShowUI((int)UIID.UI_DEVELOPMENT, null, null);
        GameManager.PeiShiOpRedPoint = false;
		m_CustomNew.SetActive (GameManager.PeiShiOpRedPoint);
        ShowAttrNewIcon(GameManager.PeiShiOpRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }

	/// <summary>
	/// Standard, advance and special tab clicks differ only in the AttPanelType passed to SetPanel.
	/// </summary>
	public void OnAttirbuteStandardTabClick(GameObject go)
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUNDTYPE.ST_UI_BUTTON_PREV_PAGE, 1);
        SetPanel(AttPanelType.Standard);
	}

	public void OnAttributeAdvanceTabClick(GameObject go)
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUNDTYPE.ST_UI_BUTTON_PREV_PAGE, 1);
        SetPanel(AttPanelType.Advance);
	}

	public void OnAttributeSpecialTabClick(GameObject go)
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUNDTYPE.ST_UI_BUTTON_PREV_PAGE, 1);
        SetPanel(AttPanelType.Special);
	}

	/// <summary>
	/// Does nothing until the attribute group is loaded, since the name label comes from it; it is
	/// also called on the rename event.
	/// </summary>
	public void UpdateProperties()
	{
        if (m_playerNamel!=null)
        {
            m_playerNamel.text = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;
        }
	}

	public void UpdateBagWithoutClean()
	{
        UpdateCombat();
		GameManager.gameManager.PlayerDataPool.ItemCtrl = null;
	}

    /// <summary>
    /// 点击属性界面上的天工器按钮
    /// </summary>
    /// <param name="go"></param>
    public void OnClickHuiJi(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        UIManager.ShowUI(825, null, null);
    }

    /// <summary>
    /// 展示天工器的红点情况
    /// </summary>
    void HuiJiRedPoint()
    {
        bool isOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 604);
        bool isShow = GameManager.gameManager.UpAndRedPointManager.CheckHuiJiRedPoint();
        if (m_tabsControl != null)
        {
            m_tabsControl.SetRedPointState((int)RightTabType.attrTab, isShow && isOpen);
        }

        if (m_HuiJiRedPoint != null)
        {
            m_HuiJiRedPoint.SetActive(isShow && isOpen);
        }

        SetAttrTabRedPoint();
    }

    /// <summary>
    /// 点击属性界面 tab上的的七星按钮
    /// </summary>
    /// <param name="go"></param>
    void OnBtnSevenStar(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUNDTYPE.ST_UI_BUTTON_PREV_PAGE, 1);
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 521))
            UIManager.ShowUI((int)UIID.UI_SEVEN, null, null);
    }

    /// <summary>
    /// 更新七星阵图按钮状态
    /// </summary>
    void RefreshSevenStarEnterBtn()
    {
        if (mAttGroup == null)
        {
            return;
        }
        bool isActive = false;
        for (int i = 0; i < m_7StarSpr.Length; i++)
        {
            isActive = GameManager.gameManager.SevenStarData.GetSevenDatabyId(i + 1) != null;
            if (m_7StarEffect[i].activeSelf != isActive)
            {
                m_7StarEffect[i].SetActive(isActive);
            }
            m_7StarSpr[i].color = new Color(isActive ? 1 : 0, 1, 1, 1);
        }

        isActive = GameManager.gameManager.SevenStarData.GetSevenDatabyId(7) != null;
        if (m_7StarEffect[6].activeSelf != isActive)
        {
            m_7StarEffect[6].SetActive(isActive);
        }
    }

    /// <summary>
    /// Toggles the seven-star button only when its active state differs from flag.
    /// </summary>
    void SetSevenStarBtnState(bool flag)
    {
        if (m_7StarSpr != null)
        {
            if (m_7StarBtn.gameObject != null)
            {
                if (m_7StarBtn.gameObject.activeSelf != flag)
                {
                    m_7StarBtn.gameObject.SetActive(flag);
                }
            }
        }
    }

    /// <summary>
    /// 展示七星阵图的红点情况
    /// </summary>
    void ShowSevenStarRedPoint()
    {
       
        bool reshow = GameManager.gameManager.SevenStarData.IsRedCanActiveOrLvUp()!=-1;
        if (m_tabsControl != null)
        {
            m_tabsControl.SetRedPointState((int)RightTabType.attrTab, reshow);
        }

        if (m_SSRedPoint != null)
        {
            m_SSRedPoint.GetComponent<UISprite>().enabled = reshow;
        }

        SetAttrTabRedPoint();
    }
}
