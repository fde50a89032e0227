/*
 * Hosts the pet panel with three tabs on top of PopUIControl. GetTabBtns binds the child objects
 * and runs Start. Start opens the tab stored in the UIManager cache, or the train tab when the
 * cache value is negative. A tab index maps to page number index + 1 in InitPanel, and
 * InitPageOfCommond maps the page back with nIndex - 1 to attach and initialise that page's logic
 * component. Jump events encode the tab in the ones digit of a number. SwitchTab caches the full
 * number and keeps it in nShenglingIndex before reducing it modulo 10.
 */
using System;
using UnityEngine;
using Garrevex;
using Games.Item;
using Games;
using Games.GlobeDefine;
using Games.Pet;

/************************************************************************/
/* 作用: 伙伴面板标签页
/************************************************************************/
public class PetTabCtrlLogic : PopUIControl
{
    /// <summary>
    /// Each value serves as the tab index, the red-point index and the ones digit of jump numbers;
    /// the page number is the value plus 1.
    /// </summary>
    public enum PetTabType
    {
        TrainTab = 0,
        ShengLing = 1, 
        IllusionTab = 2,
    }

    private PetTrainUILogic PetTrainPanel = null;
    private PetIllusionUILogic PetIllusionPanel = null;
    private PetShengLingUILogic PetShengLingPanel = null;
    private AttributeList m_attrlist;
    UICommonTitle m_ComTitle;
    UICommonRightDiamondTabs m_Tabs;
    GameObject m_modelPanel;
    GameObject m_bowen;

    public CombatShow CombatShow = null;

    /// <summary>
    /// Holds the last full jump number; InitPageOfCommond writes it back to the cache before the
    /// ShengLing page initialises.
    /// </summary>
    public int nShenglingIndex;

    protected override int SubPanelBaseId { get { return 2100; } }

    protected override bool IsCommonTabs { get { return true; } }

    /// <summary>
    /// InitBind has to run before Start, because InitPanel uses m_Tabs, m_modelPanel and m_bowen.
    /// </summary>
    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("MainPanel");
        InitBind();
        Start();
    }

    public PetData PetData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.PetData;
        }
    }

    void Start()
    {
        // A negative cache value means no stored tab.
        int tableId = UIManager.GetCacheUIInfo();
        if (tableId >= 0)
        {
            SwitchTab(tableId);
        }
        else
        {
            InitPanel((int)PetTabType.TrainTab);
        }

        UpdatePetRedPoint();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Hides the shared fake model when the panel is destroyed.
        if (FakeObj != null)
            FakeObj.HideFakeObj(true);
    }

    /// <summary>
    /// Passed to the train and illusion pages, so both pages share this one model object.
    /// </summary>
    public Games.FakeObject.FakeObject FakeObj = new Games.FakeObject.FakeObject();
    private void InitBind()
    {
        m_attrlist = gameObject.GetComponent<AttributeList>();
        var objList = m_attrlist.m_lstGameObj;
        // The combat view is instantiated from slot 1 under slot 0 and stays hidden until a page
        // shows it.
        var GoCombatShow = UnityEngine.Object.Instantiate(objList[1], objList[0].transform);
        CombatShow = CheckAndAddComp<CombatShow>(GoCombatShow, true);
        CombatShow.gameObject.SetActive(false);
        m_ComTitle = CheckAndAddComp<UICommonTitle>(objList[2], true);
        m_Tabs = CheckAndAddComp<UICommonRightDiamondTabs>(objList[3], true);
        m_ComTitle.Init(92, false, true, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);
        m_ComTitle.closeCallBack = ClosePanel;
        m_Tabs.InitTabs(m_ComTitle, false);
        // Adds an instance of slot 5 under slot 4; that parent is then toggled per tab as m_bowen.
        NGUITools.AddChild(objList[4], objList[5], false);
        m_bowen = objList[4];
        m_modelPanel = objList[6];

    }

    /// <summary>
    /// 切换分页
    /// </summary>
    public void OnTabBtnClick(int tabId)
    {
        InitPanel(tabId);
    }

    /// <summary>
    /// Each registration has a matching removal in UnRegisterEvent that uses the same handler.
    /// </summary>
    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdatePetRedPoint, UpdatePetRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShengLingRedPoint, UpdatePetRedPoint);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_IntegralItemBtnClick, SwitchTab);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_JumpZuoJiJiNeng, GotoPetSkill);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_JumpZuoJiShouHun, GotoPetSoul);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, OnTabBtnClick);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeShader, ChangeShader);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdatePetRedPoint, UpdatePetRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShengLingRedPoint, UpdatePetRedPoint);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_IntegralItemBtnClick, SwitchTab);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_JumpZuoJiJiNeng, GotoPetSkill);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_JumpZuoJiShouHun, GotoPetSoul);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, OnTabBtnClick);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeShader, ChangeShader);
    }

    /// <summary>
    /// nIndex is the 1-based page number, so subtracting 1 gives the PetTabType value.
    /// </summary>
    protected override void InitPageOfCommond(int nIndex,GameObject go)
    {
        if (go == null)
        {
            return;
        }
        switch (nIndex - 1)
        {
            case (int)PetTabType.TrainTab:
                PetTrainPanel = CheckAndAddComp<PetTrainUILogic>(go, false);
                PetTrainPanel.ProcessInit();
                PetTrainPanel.Init(FakeObj, CombatShow);
                AddCompentList(PetTrainPanel);
                break;
            case (int)PetTabType.IllusionTab:
                PetIllusionPanel = CheckAndAddComp<PetIllusionUILogic>(go, false);
                PetIllusionPanel.Init(FakeObj, CombatShow);
                PetIllusionPanel.ProcessInit();
                AddCompentList(PetIllusionPanel);
                break;
            case (int)PetTabType.ShengLing:
                PetShengLingPanel = CheckAndAddComp<PetShengLingUILogic>(go, false);
                UIManager.AddCacheUIInfo(nShenglingIndex);
                PetShengLingPanel.ProcessInit();
                AddCompentList(PetShengLingPanel);
                break;

        }

    }

    /// <summary>
    /// Both the model panel and m_bowen are hidden only on the ShengLing tab.
    /// </summary>
    private void InitPanel(int tabId)
    {
        m_Tabs.SwitchTab(tabId);
        switch (tabId)
        {
            case (int)PetTabType.TrainTab:
                SetPanelActiveOfCommond(1);
                m_modelPanel.SetActive(true);
                m_bowen.SetActive(true);
                break;
            case (int)PetTabType.ShengLing:
                SetPanelActiveOfCommond(2);
                m_modelPanel.SetActive(false);
                m_bowen.SetActive(false);
                break;
            case (int)PetTabType.IllusionTab:
                SetPanelActiveOfCommond(3);
                m_modelPanel.SetActive(true);
                m_bowen.SetActive(true);
                break;
        }

    }

    private void UpdatePetRedPoint()
    {
        // The train tab's red point combines the train check with the pet-type soul-stone check.
        bool bShowRp = PetData.CanShowTrainRedPoint() || GameManager.gameManager.PlayerDataPool.PetSoulStoneData.CanShowRedPoint((int)ItemSoulStoneConfig.TabType.Pet);
        bool bShowJY = PetData.CanUnlockAnyPetMount();
        bool bShowSl = PetData.CheckShengLingRedPoint();
        if (m_Tabs != null)
        {
            m_Tabs.SetRedPointState((int)PetTabType.TrainTab, bShowRp);
            m_Tabs.SetRedPointState((int)PetTabType.IllusionTab, bShowJY);
            m_Tabs.SetRedPointState((int)PetTabType.ShengLing, bShowSl);
        }
    }

    //跳转到分页界面
    private void SwitchTab(int nTableId)
    {
        int pre = nTableId;
        UIManager.AddCacheUIInfo(pre);

        nShenglingIndex = pre;
        nTableId %= 10;
        InitPanel(nTableId);
    }

    //跳转坐骑守护
    private void GotoPetSoul(int nId)
    {
        // An id of 0 or below is encoded as 0, matching how PetSoulStoneUILogic.ShowPanel clamps
        // its id.
        SwitchTab((int)PanelInitNum.PET_SOUL_STONE + (nId > 0 ? nId : 0) * 10);
    }

    //跳转坐骑技能
    private void GotoPetSkill(int nSkillId)
    {
        // Unlike GotoPetSoul, the skill id is not clamped before encoding.
        SwitchTab((int)PanelInitNum.PET_SKILL + nSkillId * 10);
    }

    /// <summary>
    /// Unboxes param[0] and param[1] as ints and fires them as the two event arguments.
    /// </summary>
    public static void ItemButtonOnClick(bool bSuccess, object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_OnItemButtonClick, ((int)param[0]), ((int)param[1]));
    }

    private void ChangeShader()
    {
    }
}
