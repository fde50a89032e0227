/*
 * Hosts the three draw tiers as common tab pages, each one a GMHaoLiLogic panel created when its
 * page is first built. Switching tabs activates the page and writes the tier (tab index + 1) to
 * GMHaoLiIndex, which the panel matches against the reward table's Quality. Red points on the tabs
 * are recomputed from the shared draw data whenever the red-point event fires.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class GMHaoLiMainLogic : PopUIControl
{
    UICommonTitle m_Title;
    UICommonRightDiamondTabs m_rightTabs;

    GMHaoLiLogic m_PrimaryPanel;
    GMHaoLiLogic m_MiddlePanel;
    GMHaoLiLogic m_AdvancedPanel;

    protected override int SubPanelBaseId { get { return 16001; } }
    protected override bool IsCommonTabs { get { return true; } }

    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("MainPanel");
        InitInspector();
        // InitInspector must run first because SwitchTab and UpdateRedPoint use m_rightTabs.
        Start();
        UpdateRedPoint();
    }

    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateGMHaoLiRedPoint, UpdateRedPoint);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateGMHaoLiRedPoint, UpdateRedPoint);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);

    }

    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        m_Title = this.CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[0]);
        m_rightTabs = this.CheckAndAddComp<UICommonRightDiamondTabs>(attrList.m_lstGameObj[1]);

        m_Title.Init(875, true, true, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);
        m_rightTabs.InitTabs(m_Title, false);
    }


    private void Start()
    {
        // Only the last digit of the cached value selects the tab, so a cached 12 opens tab 2. A
        // negative value falls back to Primary.
        int index = UIManager.GetCacheUIInfo() % 10;
        if (index >= 0)
        {
            SwitchTab(index);
        }
        else
        {
            SwitchTab((int)TabType.Primary);
        }
    }
    private void UpdateRedPoint()
    {
        // All three tabs read the same points and RewList. Only the reward row differs, chosen by
        // tier.
        m_rightTabs.SetRedPointState((int)TabType.Primary, HasGetAll((int)TabType.Primary));
        m_rightTabs.SetRedPointState((int)TabType.Middle, HasGetAll((int)TabType.Middle));
        m_rightTabs.SetRedPointState((int)TabType.Advance, HasGetAll((int)TabType.Advance));
    }

    /// <summary>
    /// 当前阶段是否可以抽取（未领完所有物品且积分足够）
    /// </summary>
    /// <param name="tabId">页签索引</param>
    /// <returns></returns>
    private bool HasGetAll(int tabId)
    {
        GC_QianKunDuoBao data = GameManager.gameManager.PlayerDataPool.GMHaoLiData;
        if (data == null)
            return false;
        Tab_QianKunDuoBaoBase1 rewardData = null;
        List<Tab_QianKunDuoBaoBase1> tabList = DataInstance<Tab_QianKunDuoBaoBase1>.Instance.ListData;
        for (int i = 0; i < tabList.Count; i++)
        {
            // Tab index 0-2 maps to Quality 1-3. As in the panel, the last matching row wins.
            if (tabList[i].MenPai == Singleton<ObjManager>.GetInstance().MainPlayer.MenPai && tabList[i].Quality == tabId + 1)
            {
                rewardData = tabList[i];
            }
        }

        bool hasGotAllReward = true;
        if (rewardData == null)
            return false;
        for (int i = 0; i < rewardData.RewItemListList.Count; i++)
        {
            if (!data.DuoBaoData.RewList.Contains(rewardData.RewItemListList[i]))
            {
                hasGotAllReward = false;
            }
        }
        int curProgress = GameManager.gameManager.PlayerDataPool.GMHaoLiData.DuoBaoData.Integral;
        if (hasGotAllReward || curProgress < 3000)
        {
            return false;
        }
        else
        {
            return true;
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
                // Each page gets its own GMHaoLiLogic instance, created and initialised once when
                // the page is built.
                m_PrimaryPanel = this.CheckAndAddComp<GMHaoLiLogic>(go, false);
                m_PrimaryPanel.ProcessInit(null);
                AddCompentList(m_PrimaryPanel);
                break;

            case 1:
                m_MiddlePanel = this.CheckAndAddComp<GMHaoLiLogic>(go, false);
                m_MiddlePanel.ProcessInit(null);
                AddCompentList(m_MiddlePanel);
                break;

            case 2:
                m_AdvancedPanel = this.CheckAndAddComp<GMHaoLiLogic>(go, false);
                m_AdvancedPanel.ProcessInit(null);
                AddCompentList(m_AdvancedPanel);
                break;
        }

        // Records the page index in the UI cache after the page is built.
        UIManager.AddCacheUIInfo(nIndex);
    }

    public enum TabType
    {
        Primary = 0,
        Middle,
        Advance,
    }

    private void SwitchTab(int tabIndex)
    {
        m_rightTabs.SwitchTab(tabIndex);

        // Indices outside 0-2 activate no page but still set GMHaoLiIndex below.
        switch ((TabType)tabIndex)
        {
            case TabType.Primary:
                {
                    SetPanelActiveOfCommond((int)TabType.Primary);
                    break;
                }
            case TabType.Middle:
                {
                    SetPanelActiveOfCommond((int)TabType.Middle);
                    break;
                }
            case TabType.Advance:
                {
                    SetPanelActiveOfCommond((int)TabType.Advance);
                    break;
                }
        }
        // GMHaoLiIndex holds the tier, which is the tab index plus 1.
        GameManager.gameManager.PlayerDataPool.GMHaoLiIndex = tabIndex + 1;
    }

}
