/*
 * Hosts three recharge pages behind a diamond tab bar, each driven by an RMBRechargeLogic
 * component. GetTabBtns sets up the title and tabs, then restores the last tab from the UI cache.
 * SwitchTab shows the page, stores the index in PlayerDataPool.RMBRechargeTabID and redraws the
 * tab highlight through SetSelectState. SetSelectState maps the tab index to the visible tab
 * child.
 */
using System.Collections.Generic;
using UnityEngine;
using Garrevex;

public class RMBRechargeMainLogic : PopUIControl
{
    private enum TabType
    {
        RMB,
        DaiJinQuan,
        Gift,
    }

    protected override int SubPanelBaseId
    {
        get { return 29001; }
    }

    protected override bool IsCommonTabs
    {
        get
        {
            return true;
        }
    }

    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("MainPanel");

        InitInspector();
        Start();
        OnEnable();
    }

    private RMBRechargeLogic m_RMBPanel;
    private RMBRechargeLogic m_DaiJinPanel;
    private RMBRechargeLogic m_GiftPanel;
    
    private UICommonTitle m_title;
    private UICommonRightDiamondTabs m_rightTabs;

    private void InitInspector()
    {
        List<GameObject> objs = GetAttrList().m_lstGameObj;

        m_title = CheckAndAddComp<UICommonTitle>(objs[0]);
        m_rightTabs = CheckAndAddComp<UICommonRightDiamondTabs>(objs[1]);
        
        m_title.Init(881, true, true, MONEYTYPE.MONEYTYPE_BindMoney,
            MONEYTYPE.MONEYTYPE_BindYuanBao,
            MONEYTYPE.MONEYTYPE_YUANBAO);

        m_title.SetMoney(MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);
        
        m_rightTabs.InitTabs(m_title);
    }

    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect,SwitchTab);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
    }

    void Start()
    {
        // Only the last digit of the cached value is used, and a negative remainder falls back to
        // tab 0.
        int ID = UIManager.GetCacheUIInfo() % 10;
        if (ID >= 0)
        {
            SwitchTab(ID);
        }
        else
        {
            SwitchTab(0);
        }
    }
    
    private void SetSelectState(int index)
    {
        // Only tabs whose function ID is -1 or whose function bit is open appear as children, so
        // child i stands for the i-th entry of tabIndex. Example: three tabs with tab 1 closed
        // give tabIndex [0, 2], and selecting 2 lights child 1.
        List<int> tabIndex = new List<int>();
        
        for (int i = 0; i < m_title.uiInfo.DiamondTabCount; i++)
        {
            if (m_title.uiInfo.DimondTabFunctionIdList[i] == -1 ||
                BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,
                    m_title.uiInfo.DimondTabFunctionIdList[i]))
            {
                tabIndex.Add(i);
            }
        }
        

        Transform grid = m_rightTabs.tabParent.transform;
        for (int i = 0; i < tabIndex.Count; i++)
        {
            grid.GetChild(i).transform.Find("Select")
                ?.gameObject.SetActive(tabIndex[i] == index);
        }
    }
    
    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if (go == null)
        {
            return;
        }

        switch (nIndex)
        {
            case 0:
                {
                    m_RMBPanel = CheckAndAddComp<RMBRechargeLogic>(go);
                    m_RMBPanel.ProcessInit();
                    AddCompentList(m_RMBPanel);
                }
                break;
            case 1:
                {
                    m_DaiJinPanel = CheckAndAddComp<RMBRechargeLogic>(go);
                    m_DaiJinPanel.ProcessInit();
                    AddCompentList(m_DaiJinPanel);
                }
                break;
            case 2:
                {
                    m_GiftPanel = CheckAndAddComp<RMBRechargeLogic>(go);
                    m_GiftPanel.ProcessInit();
                    AddCompentList(m_GiftPanel);
                }
                break;
        }
                // Here the UI cache is written when a page is built, not on every SwitchTab. A
                // null page object returns before this write.
                UIManager.AddCacheUIInfo(nIndex);
    }

    private void SwitchTab(int tabIndex)
    {
        m_rightTabs.SwitchTab(tabIndex);
        // The enum cast covers indexes 0 to 2. Other values skip the page switch but still reach
        // SetSelectState.
        switch ((TabType) tabIndex)
        {
            case TabType.RMB:
            {
                SetPanelActiveOfCommond(0);
                GameManager.gameManager.PlayerDataPool.RMBRechargeTabID = 0;
                break;
            }
            case TabType.DaiJinQuan:
            {
                SetPanelActiveOfCommond(1);
                GameManager.gameManager.PlayerDataPool.RMBRechargeTabID = 1;
                break;
            }
            case TabType.Gift:
            {
                SetPanelActiveOfCommond(2);
                GameManager.gameManager.PlayerDataPool.RMBRechargeTabID = 2;
                break;
            }
        }
        SetSelectState(tabIndex);
    }
}
