/*
 * Builds a two-tab popup panel. Its tab buttons, tab labels and title come from the attribute list
 * and from a config row looked up by the player's current AcWGQiBaoId. GetTabBtns wires everything
 * once, fills the tab labels through InitPageTab, and then opens a tab through InitPanel, which
 * prefers the tab index that UIManager has cached. A tab click resolves an integer from the
 * button's parent name and goes through SwitchTab to SetPanel, caching that index again. Each
 * tab's sub-UI is created when the base class calls InitPage, and each red-point event refreshes
 * only the tab it belongs to.
 */
using System.Collections.Generic;
using UnityEngine;

public class AcWGQiBaoMainPanel : PopUIControl
{
    /// <summary>
    /// Values are the integer tab indices used by InitPage, RefreshRedPoint, SetActiveContentTab
    /// and the parsed button parent names; TabInvalid matches none of their cases.
    /// </summary>
    private enum EAcWGQiBaoType
    {
        TabInvalid = 0,
        TabQBStepMission = 1,// 奇宝阶段任务 
        TabQBLevelAw = 2,// 奇宝形象奖励 
    }

    protected override int SubPanelBaseId
    {
        get { return 7100; }
    }

    private UISprite m_SprTitle;
    private UIPageControl[] m_UIPageControls;

    private AcQBStepMissionUI m_AcQBStepMissionUI;//奇宝阶段任务
    private AcQBLevelAwUI m_AcQBLevelAwUI;//奇宝形象奖励

    /// <summary>
    /// Expects the attribute list GameObjects in this order: the tab button root, the main panel,
    /// then one UIPageControl object per child of the tab root. With two tab children, the pages
    /// are read from entries 2 and 3.
    /// </summary>
    protected override void GetTabBtns()
    {
        AttributeList list = GetAttrList();
        List<GameObject> vLstObjs = list.m_lstGameObj;
        RightTabButtons = vLstObjs[0].transform;
        MainPanel = vLstObjs[1].transform;

        int nTabCount = vLstObjs[0].transform.childCount;
        m_UIPageControls = new UIPageControl[nTabCount];
        for (int i = 0; i < nTabCount; i++)
        {
            m_UIPageControls[i] = vLstObjs[2 + i].GetComponent<UIPageControl>();

            // Only the inactive state of a tab gets the click handler, so clicking the tab already
            // shown does not switch again.
            UIEventListener.Get(m_UIPageControls[i].InActiveGo).onClick = OnSwitchBtnPage;
        }

        m_SprTitle = list.m_lstSprite[0];
        list.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBtnClose));

        // The labels and title are set before InitPanel switches to the first tab.
        InitPageTab();
        InitPanel();
    }

    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAcQBStepMissionRed, UpdateQBStepMissionRed); //奇宝阶段任务红点通知 
        // The exp event and the reward event share one handler, so either of them refreshes the
        // level-award tab.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAcQBPropExpRed, UpdateQBLevelAwRed); //奇宝形象等级红点通知
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAcQBPropRewardRed, UpdateQBLevelAwRed);//奇宝形象等级奖励领取 
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAcQBStepMissionRed, UpdateQBStepMissionRed); //奇宝阶段任务红点通知 
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAcQBPropExpRed, UpdateQBLevelAwRed); //奇宝形象等级红点通知
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAcQBPropRewardRed, UpdateQBLevelAwRed);//奇宝形象等级奖励领取 

    }

    /// <summary>
    /// Called per page with its tab index. Only the two known indices attach, initialise and
    /// register a sub-UI, but the tab effect below is created for every non-null page.
    /// </summary>
    protected override void InitPage(int nIndex, GameObject go, UIPageControl page)
    {
        if (page == null)
        {
            return;
        }
        switch (nIndex)
        {
            case (int)EAcWGQiBaoType.TabQBStepMission:
                m_AcQBStepMissionUI = CheckAndAddComp<AcQBStepMissionUI>(go);
                m_AcQBStepMissionUI.Init();
                AddCompentList(m_AcQBStepMissionUI);
                page.InitControl(go);
                break;
            case (int)EAcWGQiBaoType.TabQBLevelAw:
                m_AcQBLevelAwUI = CheckAndAddComp<AcQBLevelAwUI>(go);
                m_AcQBLevelAwUI.Init();
                AddCompentList(m_AcQBLevelAwUI);
                page.InitControl(go);
                break;

        }

        //标签按钮特效背景
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_yeqian_05", page.ActiveGo, effectName: "AcQBMainPageEffect");

    }

    protected override void InitRedPointFunc()
    {
        SetPageRedPoint((int)EAcWGQiBaoType.TabQBStepMission, GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.CheckQBStepMissionRed);
        SetPageRedPoint((int)EAcWGQiBaoType.TabQBLevelAw, GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.CheckQBLevelAwRed);
    }

    /// <summary>
    /// With the default -1, or any index other than the two tabs, no red point is updated.
    /// </summary>
    protected override void RefreshRedPoint(int index = -1)
    {
        switch (index)
        {
            case (int)EAcWGQiBaoType.TabQBStepMission:
                SetPageRedPoint(index, GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.CheckQBStepMissionRed);
                break;
            case (int)EAcWGQiBaoType.TabQBLevelAw:
                SetPageRedPoint(index, GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.CheckQBLevelAwRed);
                break;
        }
    }

    #region 红点事件入口
    private void UpdateQBStepMissionRed()
    {
        RefreshRedPoint((int)EAcWGQiBaoType.TabQBStepMission);
    }

    private void UpdateQBLevelAwRed()
    {
        RefreshRedPoint((int)EAcWGQiBaoType.TabQBLevelAw);
    }
    #endregion

    /// <summary>
    /// Closes the main panel and removes the tabs before the UI itself is closed.
    /// </summary>
    private void OnBtnClose()
    {
        //关闭本界面
        SetMainPanelClose();
        RemoveAllTab();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(590);
    }

    private void InitPanel()
    {
        // A positive cached value is the tab index last stored by SetActiveContentTab, so
        // reopening the panel returns to the tab last shown. Zero or less falls back to the stage
        // mission tab.
        int nCacheID = UIManager.GetCacheUIInfo();
        if (nCacheID > 0)
        {
            SwitchTab(nCacheID);
        }
        else
        {
            SwitchTab((int)EAcWGQiBaoType.TabQBStepMission);
        }
    }

    /// <summary>
    /// Tab 0 gets a fixed string id and every later tab gets the config row's NameID, and the
    /// inactive and active objects get the same text. If the config row is missing, neither the
    /// title nor any label is changed.
    /// </summary>
    private void InitPageTab() {
        //数据
        Garrevex.Tab_ActWanGuConfig data = Garrevex.DataInstance<Garrevex.Tab_ActWanGuConfig>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.AcWGQiBaoId);
        if (data == null) {
            return;
        }
        //主界面小标题
        m_SprTitle.spriteName = data.SprTitle;

        if (m_UIPageControls == null) {
            return;
        }

        UILabel uiLab;
        UIPageControl page;
        int nameId;
        for (int i = 0; i < m_UIPageControls.Length; i++) {
            switch (i) {
                case 0:
                    nameId = (int)Garrevex.EStrTable.eStr_MissionTypeStep; //奇宝结业任务
                    break;
                default:
                    nameId = data.NameID;
                    break;
            }

            page = m_UIPageControls[i];
            if (page != null) {
                //非活跃态标签
                uiLab = page.InActiveGo.transform.Find("InactiveTxt").GetComponent<UILabel>();
                if (uiLab != null) {
                    uiLab.text = StrDictionary.GetClientDictionaryString(nameId);
                }

                //活跃态标签
                uiLab = page.ActiveGo.transform.Find("InactiveTxt").GetComponent<UILabel>();
                if (uiLab != null) {
                    uiLab.text = StrDictionary.GetClientDictionaryString(nameId);
                }
            }
        }
    }

    //点击非选中标签
    private void OnSwitchBtnPage(GameObject go) {
        if (go == null || go.transform.parent == null) {
            return;
        }
        int eType;
        // The tab index is the name of the clicked object's parent, so those parents are named
        // with the tab index; for example, a parent named "2" opens the level-award tab. A name
        // that is not an integer is ignored.
        if (!int.TryParse(go.transform.parent.name, out eType))
            return;

        SwitchTab(eType);
    }

    private void SwitchTab(int eType)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        SetActiveContentTab(eType);
    }

    /// <summary>
    /// Any index is stored as the cached tab, but only the two known tab indices change the visible
    /// panel.
    /// </summary>
    private void SetActiveContentTab(int tabIndex)
    {
        switch (tabIndex)
        {
            case (int)EAcWGQiBaoType.TabQBStepMission:
            case (int)EAcWGQiBaoType.TabQBLevelAw:
                SetPanel(tabIndex);
                break;
        }
        UIManager.AddCacheUIInfo(tabIndex);
    }
}
