/*
 * Shows a pop-up with up to six privilege tabs; a tab is visible only when a matching Tab_IapGift2
 * row exists, its function is open and the server level falls within that row's range. GetTabBtns
 * runs the setup: it sets the panel roots, binds widgets and click handlers, hides closed tabs,
 * and then calls Start to choose a tab. Start prefers a tab index cached with UIManager; otherwise
 * it picks the first open tab in a fixed order. Selecting a tab shows its panel and caches its
 * index again, and InitPage builds each page's PrivilegePanel with the gift type for its tab.
 */
using System;
using Games;
using Games.GlobeDefine;
using UnityEngine;

public class PrivilegeUI : PopUIControl
{
    protected override int SubPanelBaseId => 16000;

    private UIGrid m_Grid;
    private GameObject m_panelContainer;

    private GameObject m_QiangHuaTag;               //强化TAG
    private GameObject m_XiLianTag;                 //洗练TAG
    private GameObject m_ShenQiTag;                 //神器TAG
    private GameObject m_BaoShiTag;                 //宝石TAG
    private GameObject m_LingYinTag;                //灵印TAG
    private GameObject m_ShiPinTag;                 //饰品TAG
        
    private UIScrollView m_ScrollView;
    private PrivilegePanel m_QiangHuaPanel;
    private PrivilegePanel m_XiLianPanel;
    private PrivilegePanel m_ShenBingPanel;
    private PrivilegePanel m_BaoShiPanel;
    private PrivilegePanel m_ShenPuPanel;
    private PrivilegePanel m_LingBaoPanel;

    /// <summary>
    /// Stays Invalid until a tab is chosen; Start uses this to decide whether to pick a default
    /// tab.
    /// </summary>
    private EPrivilegeTagType m_currentTabIndex;
    

    private void InitInspector()
    {
        var attrList = transform.GetComponent<AttributeList>();
        var lstGameObject = attrList.m_lstGameObj;
        m_Grid = lstGameObject[0].GetComponent<UIGrid>();
        m_panelContainer = lstGameObject[1];
        m_QiangHuaTag = lstGameObject[2];
        m_XiLianTag = lstGameObject[3];
        m_ShenQiTag = lstGameObject[4];
        m_BaoShiTag = lstGameObject[5];
        m_LingYinTag = lstGameObject[6];
        m_ShiPinTag = lstGameObject[7];
        m_ScrollView = lstGameObject[8].GetComponent<UIScrollView>();
        // The first UI button closes the window.
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));

        
        // Only the InactiveBtn child of each tag takes clicks; each handler skips the switch when
        // that tag is already current.
        UIEventListener.Get(m_QiangHuaTag.transform.Find("InactiveBtn").gameObject).onClick = SwitchQiangHuaTag;
        UIEventListener.Get(m_XiLianTag.transform.Find("InactiveBtn").gameObject).onClick = SwitchXiLianTag;
        UIEventListener.Get(m_ShenQiTag.transform.Find("InactiveBtn").gameObject).onClick = SwitchShenQiTag;
        UIEventListener.Get(m_BaoShiTag.transform.Find("InactiveBtn").gameObject).onClick = SwitchBaoShiTag;
        UIEventListener.Get(m_LingYinTag.transform.Find("InactiveBtn").gameObject).onClick = SwitchLingYinTag;
        UIEventListener.Get(m_ShiPinTag.transform.Find("InactiveBtn").gameObject).onClick = SwitchShiPinTag;
    }

    protected override void GetTabBtns()
    {
        // The panel roots are set before the other setup steps, and Start runs last because it
        // switches tabs and needs the bound widgets.
        MainPanel = transform.Find("PanelContainer");
        RightTabButtons = transform.Find("Scroll View/RightTabBtns");
        InitInspector();
        CheckActivityState();
        Start();
    }

    private void Start()
    {
        // A positive cached value is taken as an EPrivilegeTagType.
        var tabIndex = UIManager.GetCacheUIInfo();
        if (tabIndex > 0)
        {
            // For the last two tabs, the list is first moved by 319 units along y before switching
            // to them.
            if (tabIndex == (int)EPrivilegeTagType.ShenPu || tabIndex == (int)EPrivilegeTagType.LingBao)
                m_ScrollView.MoveRelative(new Vector3(0, 319, 0));
            SwitchTab((EPrivilegeTagType)tabIndex);
            
            // Clearing after SwitchTab also drops the index that SwitchTab just cached; for XiLian
            // and LingBao, fixed cache entries are then queued again.
            UIManager.ClearAllCacheUI();
            if (tabIndex == (int)EPrivilegeTagType.XiLian)
            {
                UIManager.AddCacheUIInfoToUI(49, 4);
            }
            else if (tabIndex == (int)EPrivilegeTagType.LingBao)
            {
                UIManager.AddCacheUIInfoToUI(77, 5);
            }
        }
        else if (m_currentTabIndex == EPrivilegeTagType.Invalid)
        {
            // A default is chosen only when no tab is selected yet; if no tab is open, nothing is
            // selected, and unlike SwitchTab this path plays no sound.
            var typeTag = GetActivity();
            if (typeTag != EPrivilegeTagType.Invalid)
                SetActiveContentTab(typeTag);
        }
    }

    protected override void RegisterEvent()
    {

    }

    protected override void UnRegisterEvent()
    {

    }

    protected override void InitRedPointFunc()
    {
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    protected override void InitPage(int nIndex, GameObject go, UIPageControl page)
    {
        if (page == null)
            return;

        // Every page build stores its panel in m_XiLianPanel, so that field holds the most
        // recently built page, whatever its tab.
        m_XiLianPanel = CheckAndAddComp<PrivilegePanel>(go, false);
        m_XiLianPanel.ProcessInit();
        var typeIndex = 0;
        // Maps the tab to the same gift Type that Is0penTag uses (13 to 18); an index outside
        // these cases leaves 0.
        switch ((EPrivilegeTagType) nIndex)
        {
            case EPrivilegeTagType.QiangHua:
                typeIndex = 13;
                break;
            case EPrivilegeTagType.XiLian:
                typeIndex = 14;
                break;
            case EPrivilegeTagType.ShenBing:
                typeIndex = 15;
                break;
            case EPrivilegeTagType.BaoShi:
                typeIndex = 16;
                break;
            case EPrivilegeTagType.ShenPu:
                typeIndex = 17;
                break;
            case EPrivilegeTagType.LingBao:
                typeIndex = 18;
                break;
        }

        m_XiLianPanel.Init(typeIndex);
        AddCompentList(m_XiLianPanel);
        page.InitControl(go);
    }

    public EPrivilegeTagType GetActivity()
    {
        // Fixed priority order: the first open tab in this list wins.
        if(Is0penTag(EPrivilegeTagType.QiangHua))
            return EPrivilegeTagType.QiangHua;
        else if(Is0penTag(EPrivilegeTagType.XiLian))
            return EPrivilegeTagType.XiLian;
        else if(Is0penTag(EPrivilegeTagType.ShenBing))
            return EPrivilegeTagType.ShenBing;
        else if(Is0penTag(EPrivilegeTagType.BaoShi))
            return EPrivilegeTagType.BaoShi;
        else if(Is0penTag(EPrivilegeTagType.ShenPu))
            return EPrivilegeTagType.ShenPu;
        else if(Is0penTag(EPrivilegeTagType.LingBao))
            return EPrivilegeTagType.LingBao;
        return EPrivilegeTagType.Invalid;
    }
    
    
    public bool Is0penTag(EPrivilegeTagType tag)
    {
        Garrevex.Tab_IapGift2 iapGiftData = null;
        var Type = 0;
        var functionId = 0;
        // An unlisted tag keeps Type 0 and functionId 0, so the function check below is skipped.
        switch (tag)
        {
            case EPrivilegeTagType.QiangHua:
                Type = 13; functionId = 31; break;
            case EPrivilegeTagType.XiLian:
                Type = 14; functionId = 27; break;
            case EPrivilegeTagType.ShenBing:
                Type = 15; functionId = 516; break;
            case EPrivilegeTagType.BaoShi:
                Type = 16; functionId = 30; break;
            case EPrivilegeTagType.ShenPu:
                Type = 17; functionId = 1; break;
            case EPrivilegeTagType.LingBao:
                Type = 18; functionId = 180; break;
        }
        
        //找数据表的限定条件
        foreach (var iapGiftInfo in Garrevex.DataInstance<Garrevex.Tab_IapGift2>.Instance.ListData)
        {
            // Only the first row with a matching Type is used; later rows with the same Type are
            // ignored.
            if (iapGiftInfo.Type == Type)
            {
                iapGiftData = iapGiftInfo;
                break;
            }
                
        }
        if(iapGiftData == null)
            return false;

        //是否隐藏入口
        if (functionId > 0)
        {
            // FunctionOpen is a bit set indexed by the function row's ID, and an unset bit closes
            // the tab.
            byte[] functionOpenFlag = GameManager.gameManager.PlayerDataPool.FunctionOpen;
            var functionData = Garrevex.DataInstance<Garrevex.Tab_FunctionBase>.Instance.GetDataById(functionId);
            if (functionData == null)
            {
                // A missing function row is logged and treated as closed.
                LogModule.ErrorLog("表 FunctionBase ID 为 " + functionId.ToString() + "的数据不存在");
                return false;
            }
            if (!BitOperator.GetBitFlag(functionOpenFlag, functionData.ID))
            {
                return false;
            }
        }

        //是否符合服务器等级是否相符
        var ServerLevel = GameManager.gameManager.PlayerDataPool.ServerLevel;
        // The range is inclusive: with WorldLvList [50, 120], levels 50 through 120 pass, while 49
        // and 121 fail.
        if (ServerLevel < iapGiftData.WorldLvList[0] || ServerLevel > iapGiftData.WorldLvList[1])
            return false;
        return true;
    }

    private void CheckActivityState()
    {
        // Visibility uses the same Is0penTag checks as GetActivity, so the default tab it chooses
        // is one of the tabs shown here.
        m_QiangHuaTag.SetActive(Is0penTag(EPrivilegeTagType.QiangHua));           //强化TAG
        m_XiLianTag.SetActive(Is0penTag(EPrivilegeTagType.XiLian));                //洗练TAG
        m_ShenQiTag.SetActive(Is0penTag(EPrivilegeTagType.ShenBing));               //神器TAG
        m_BaoShiTag.SetActive(Is0penTag(EPrivilegeTagType.BaoShi));                 //宝石TAG
        m_LingYinTag.SetActive(Is0penTag(EPrivilegeTagType.ShenPu));               //灵印TAG  
        m_ShiPinTag.SetActive(Is0penTag(EPrivilegeTagType.LingBao));                //饰品TAG
        // Layout is refreshed after visibility changes.
        m_ScrollView.ResetPosition();
        m_Grid.Reposition();
        // Counts the visible tabs; scrolling is enabled only above three, so four visible tabs
        // enable it and three leave it off.
        var count = Convert.ToInt32(m_QiangHuaTag.activeSelf) +     //强化TAG
                    Convert.ToInt32(m_XiLianTag.activeSelf) +       //洗练TAG
                    Convert.ToInt32(m_ShenQiTag.activeSelf) +       //神器TAG
                    Convert.ToInt32(m_BaoShiTag.activeSelf) +       //宝石TAG
                    Convert.ToInt32(m_LingYinTag.activeSelf) +      //灵印TAG  
                    Convert.ToInt32(m_ShiPinTag.activeSelf);        //饰品TAG
        m_ScrollView.enabled = count > 3;
    }

    private void SetActiveContentTab(EPrivilegeTagType tabIndex)
    {
        LogModule.DebugLog("SetActiveContentTab " + tabIndex.ToString());
        switch ((EPrivilegeTagType) tabIndex)
        {
            case EPrivilegeTagType.QiangHua:                // 强化
                // SetPanel indexes run from 1 to 6 in tab order.
                SetPanel(1);
                break;
            case EPrivilegeTagType.XiLian:                  // 洗练
                SetPanel(2);
                break;
            case EPrivilegeTagType.ShenBing:                // 神器
                SetPanel(3);
                break;
            case EPrivilegeTagType.BaoShi:                  // 宝石
                SetPanel(4);
                break;
            case EPrivilegeTagType.ShenPu:                  // 灵印
                SetPanel(5);
                break;
            case EPrivilegeTagType.LingBao:                 // 饰品
                SetPanel(6);
                break;
        }
        m_currentTabIndex = tabIndex;
        UIManager.GetCacheUIInfo();               // 需要这一句, 清空 type 数组
        // The cached index is the value that Start later reads back as tabIndex.
        UIManager.AddCacheUIInfo((int)m_currentTabIndex);
        m_Grid.Reposition();
    }
    
    /// <summary>
    /// Shows the InactiveBtn child when the tab is not active and the ActivityBtn child when it is;
    /// a missing child is skipped.
    /// </summary>
    private void SetTabBtn(Transform trans, bool nActive)
    {
        Transform trs = null;
        trs = trans.Find("InactiveBtn");
        if (trs != null)
            trs.gameObject.SetActive(nActive == false);
        trs = trans.Find("ActivityBtn");
        if (trs != null)
            trs.gameObject.SetActive(nActive);
    }

    private void SwitchTab(EPrivilegeTagType type)
    {
        // Plays the tab sound before switching; Start uses this path for a cached tab.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        SetActiveContentTab(type);
    }
    
    public void OnClickClose()
    {
        LogModule.DebugLog("OnClickClose()");
        // Tears down the main panel and tabs before hiding the container, then plays the close
        // sound and closes the window.
        SetMainPanelClose();
        RemoveAllTab();
        m_panelContainer.SetActive(false);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(824);
    }

    public void RemakeBtn()
    {
        // Only plays the click sound; the switch handlers call it on every click, even on the
        // current tab.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    public void SwitchQiangHuaTag(GameObject go)
    {
        RemakeBtn();
        // Clicking the current tab again does nothing beyond the sound.
        if(m_currentTabIndex!=EPrivilegeTagType.QiangHua)
            SetActiveContentTab(EPrivilegeTagType.QiangHua);
    }

    public void SwitchXiLianTag(GameObject go)
    {
        RemakeBtn();
        if (m_currentTabIndex != EPrivilegeTagType.XiLian)
            SetActiveContentTab(EPrivilegeTagType.XiLian);
    }

    /// <summary>
    /// Tag and enum names differ here: the ShenQi tag maps to ShenBing, LingYin to ShenPu and
    /// ShiPin to LingBao.
    /// </summary>
    public void SwitchShenQiTag(GameObject go)
    {
        RemakeBtn();
        if (m_currentTabIndex != EPrivilegeTagType.ShenBing)
            SetActiveContentTab(EPrivilegeTagType.ShenBing);
    }

    public void SwitchBaoShiTag(GameObject go)
    {
        RemakeBtn();
        if (m_currentTabIndex != EPrivilegeTagType.BaoShi)
            SetActiveContentTab(EPrivilegeTagType.BaoShi);
    }

    public void SwitchLingYinTag(GameObject go)
    {
        RemakeBtn();
        if (m_currentTabIndex != EPrivilegeTagType.ShenPu)
            SetActiveContentTab(EPrivilegeTagType.ShenPu);
    }

    public void SwitchShiPinTag(GameObject go)
    {
        RemakeBtn();
        if (m_currentTabIndex != EPrivilegeTagType.LingBao)
            SetActiveContentTab(EPrivilegeTagType.LingBao);
    }
}
