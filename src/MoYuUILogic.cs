/*
 * Hosts the racing and notice tabs in a popup with a common title and a right-side tab bar.
 * GetTabBtns serves as setup. It binds the title and tabs, picks the starting tab, updates the red
 * point, registers events and asks the server for data. Tab pages get their components in
 * InitPageOfCommond when the base class hands over a page object. Tab selection can also arrive
 * through Event_OnDiamondTabSelect, fired by other panels.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;

/// <summary>
/// 功能：摸鱼大赛功能主UI
/// </summary>
public class MoYuUILogic : PopUIControl
{
    private RacingMainUILogic m_RacingMainUILogic;
    private MoYuNoticePanel m_MoYuNotice;
    private UICommonTitle m_title;
    private UICommonRightDiamondTabs m_rightTabs;
    public enum TabType
    {
        Racing,
        Notice,
    }

    /// <summary>
    /// 申羽拓战数据接口
    /// </summary>
    private ShenYuData m_ShenYuData
    {
        get { return GameManager.gameManager.PlayerDataPool.ShenYuData; }
    }

    protected override int SubPanelBaseId
    {
        get
        {
            return 20001;
        }
    }

    protected override bool IsCommonTabs { get { return true; } }
    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("MainPanel");
        // InitInspector must run before Start and UpdateRedPoint, because both use m_rightTabs.
        InitInspector();
        Start();
        UpdateRedPoint();
        OnEnable();
        SendXingYuDataCG();
    }
    #region 初始化
    private void InitInspector()
    {
        List<GameObject> attr = GetAttrList().m_lstGameObj;
        m_title = this.CheckAndAddComp<UICommonTitle>(attr[0], true);
        m_rightTabs = this.CheckAndAddComp<UICommonRightDiamondTabs>(attr[1], true);
        m_title.Init(859, true,true, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);
        m_rightTabs.InitTabs(m_title, false);
    }
    #endregion
    #region 注册事件
    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShenYuRedPoint, UpdateRedPoint);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShenYuRedPoint, UpdateRedPoint);
    }
    #endregion

    private void Start()
    {
        // The cached value modulo 10 is taken as the tab index, so a cached 21 opens Notice (1). A
        // negative cached value gives a negative remainder and falls back to Racing.
        int index = UIManager.GetCacheUIInfo() % 10;
        if(index >= 0)
        {
            SwitchTab(index);
            return;
        }
        SwitchTab((Int32)TabType.Racing);
    }

    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if(go == null)
        {
            return;
        }
        switch (nIndex)
        {
            case (Int32)TabType.Racing:
                {
                    m_RacingMainUILogic = this.CheckAndAddComp<RacingMainUILogic>(go);
                    m_RacingMainUILogic.ProcessInit();
                    AddCompentList(m_RacingMainUILogic);
                }
                break;
            case (Int32)TabType.Notice:
                {
                    m_MoYuNotice = this.CheckAndAddComp<MoYuNoticePanel>(go);
                    m_MoYuNotice.ProcessInit();
                    AddCompentList(m_MoYuNotice);
                }
                break;
        }
        // Records the built page index through UIManager.AddCacheUIInfo; Start picks its tab from
        // UIManager.GetCacheUIInfo.
        UIManager.AddCacheUIInfo(nIndex);
    }
    /// <summary>
    /// 更新红点
    /// </summary>
    public void UpdateRedPoint()
    {
        // Only the Racing tab gets a red point, taken from ShenYuData.
        m_rightTabs.SetRedPointState((int)TabType.Racing, m_ShenYuData.RacingRewardRedPoint());
    }

    private void SwitchTab(int tabIndex)
    {
        // The tab bar is switched first for any index, while only Racing and Notice activate a
        // page; other values leave the pages as they are.
        m_rightTabs.SwitchTab(tabIndex);
        switch ((TabType)tabIndex)
        {
            case TabType.Racing:
                {
                    SetPanelActiveOfCommond((int)TabType.Racing);
                }
                break;
            case TabType.Notice:
                {
                    SetPanelActiveOfCommond((int)TabType.Notice);
                }
                break;
            default:
                break;
        }
    }

    private void SendXingYuDataCG()
    {
        LogModule.DebugLog("SendXingYuDataCG");
        CG_XingYuData_Ask msg = new CG_XingYuData_Ask();
        NetworkSystem.Instance.SendMessage(msg);
    }
}
