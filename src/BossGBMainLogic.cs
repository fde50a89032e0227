/*
 * Runs the tabbed popup that holds the reward pages. GetTabBtns binds the title and right-hand
 * diamond tabs, picks the starting tab from the UI cache and sets the tab red points. Choosing a
 * tab, from Start or from Event_OnDiamondTabSelect, stores the index in
 * PlayerDataPool.BOSSGaoBaoID, activates the matching page and loads the shared background.
 * InitPageOfCommond gives pages 0 and 1 a BossGBLogic component. Red points are recomputed on each
 * Event_BossGaoBaoUpdate with copies of the page's checks, which share the mCurRewardTab field, so
 * SetRedPoint must set it before CanGet reads it.
 */
using System;
using UnityEngine;

public class BossGBMainLogic : PopUIControl
{
    /// <summary>
    /// Values equal the tab indices, so SwitchTab and SetRedPoint can cast between int and TabType.
    /// </summary>
    private enum TabType
    {
        TabType1 = 0,
        TabType2 = 1,
        TabType3 = 2,
    }

    UICommonTitle m_Title;
    UICommonRightDiamondTabs m_rightTabs;
    UITexture m_BgTexture;

    BossGBLogic m_Panel1;
    BossGBLogic m_Panel2;


    /// <summary>
    /// Each SetRedPoint call sets this and CanGet reads it, so it holds the row of the last tab
    /// checked, not the selected tab.
    /// </summary>
    Garrevex.Tab_GaoBaoReward mCurRewardTab;


    protected override Int32 SubPanelBaseId => 31001;

    protected override Boolean IsCommonTabs => true;
    /// <summary>
    /// Runs the setup in order. MainPanel and the inspector must be bound before Start switches
    /// tabs, and m_rightTabs must exist before UpdateRedPoint writes to it.
    /// </summary>
    protected override void GetTabBtns()
    {
        MainPanel = this.transform.Find("MainPanel");

        InitInspector();

        Start();

        UpdateRedPoint();

        OnEnable();
    }

    void InitInspector()
    {
        var attrList = GetAttrList();

        m_Title = CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[0]);
        m_rightTabs = CheckAndAddComp<UICommonRightDiamondTabs>(attrList.m_lstGameObj[1]);
            
        m_BgTexture = attrList.m_lstTexture[0];

        m_Title.Init(885, true, true, Garrevex.MONEYTYPE.MONEYTYPE_BindMoney, Garrevex.MONEYTYPE.MONEYTYPE_BindYuanBao, Garrevex.MONEYTYPE.MONEYTYPE_YUANBAO);
        m_rightTabs.InitTabs(m_Title);
    }

    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.RegisterEvent(EEventType.Event_BossGaoBaoUpdate, UpdateRedPoint);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_BossGaoBaoUpdate, UpdateRedPoint);
    }

    void Start()
    {
        // Only the last decimal digit of the cached value picks the tab, so 15 gives 5. A negative
        // cached value gives a negative remainder in C#, such as -3, and falls back to tab 0. A
        // digit above 2 reaches SwitchTab's default case, which activates no page.
        int type = UIManager.GetCacheUIInfo() % 10;
        if (type >= 0)
        {
            SwitchTab(type);
        }
        else
        {
            SwitchTab(0);
        }
    }

    /// <summary>
    /// Pages 0 and 1 each get a BossGBLogic, which is initialised and added to the component list.
    /// Any other index, including 2, gets no component. Every non-null page index is passed to
    /// AddCacheUIInfo.
    /// </summary>
    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if (go == null)
        {
            return;
        }
        switch (nIndex)
        {
            case 0:
                m_Panel1 = this.CheckAndAddComp<BossGBLogic>(go, false);
                m_Panel1.ProcessInit(null);
                this.AddCompentList(m_Panel1);
                break;
            case 1:
                m_Panel2 = this.CheckAndAddComp<BossGBLogic>(go, false);
                m_Panel2.ProcessInit(null);
                this.AddCompentList(m_Panel2);
                break;
        }

        UIManager.AddCacheUIInfo(nIndex);
    }

    /// <summary>
    /// Only tabs 0 and 1 get red points, from reward rows 2000 and 2001.
    /// </summary>
    void UpdateRedPoint()
    {
        m_rightTabs.SetRedPointState(0, this.SetRedPoint(TabType.TabType1));
        m_rightTabs.SetRedPointState(1, this.SetRedPoint(TabType.TabType2));
    }

    /// <summary>
    /// Loads reward row 2000 + tab index into mCurRewardTab. For types other than 1 it returns true
    /// only when CanGet holds and the MFId mission flag is unset, the same case in which
    /// BossGBLogic shows its get button. A missing row returns false.
    /// </summary>
    bool SetRedPoint(TabType typetab)
    {
        mCurRewardTab = Garrevex.DataInstance<Garrevex.Tab_GaoBaoReward>.Instance.GetDataById(2000 + (int)typetab);
        if (mCurRewardTab == null)
        {
            return false;
        }

        Garrevex.Tab_RMB vRmbTab = null;
        if (mCurRewardTab.Type == 1)
        {
            if (vRmbTab == null)
            {
                return false;
            }

            if (CanBuyItemByRefresh(vRmbTab.ID))
            {
                return true;
            }
        }
        else
        {
            bool hasGot = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((Garrevex.EMissionFlagId)mCurRewardTab.MFId);
            if (CanGet() && !hasGot)
            {
                return true;
            }
            return false;
        }

        return false;
    }
    /// <summary>
    /// Same rules as BossGBLogic.CanGet, but it reads mCurRewardTab, so it answers for the row
    /// SetRedPoint loaded last.
    /// </summary>
    bool CanGet()
    {
        if (mCurRewardTab == null)
        {
            return false;
        }

        if (mCurRewardTab.Type == 2)
        {
            int lastDateTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Garrevex.EMissionDataId.EMD_LastRechargeDate);
            int OldDateTime = Garrevex.TimeCheckHelp.CheckRefreshTime(0, Garrevex.ERefreshType.Daily);
            if (lastDateTime != OldDateTime)
            {
                return false;
            }
            else
            {
                int dailyRecharge = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Garrevex.EMissionDataId.EMD_DailyRechargeMoney);
                return dailyRecharge >= mCurRewardTab.Param ? true : false;
            }
        }
        else if (mCurRewardTab.Type == 3)
        {
            int dayRMBNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Garrevex.EMissionDataId.EMD_DailyRMBRechargeMoney);
            return (dayRMBNum >= mCurRewardTab.Param ? true : false);
        }

        return false;
    }

    /// <summary>
    /// Matches BossGBLogic.CanBuyItemByRefresh line for line, including the packing where curCount
    /// 1234503 splits into period 12345 and count 3. The two copies agree only while they are kept
    /// identical.
    /// </summary>
    bool CanBuyItemByRefresh(int vCurRMBID)
    {
        Garrevex.Tab_RMB vCurRMB = Garrevex.DataInstance<Garrevex.Tab_RMB>.Instance.GetDataById(vCurRMBID);
        if (vCurRMB == null)
        {
            return false;
        }

        bool canBuy = true;
        int curCount = -1;

        int oldDate = -1;
        switch (vCurRMB.RefreshType)
        {
            case ((int)Garrevex.ERefreshType.Daily):
                {
                    if (vCurRMB.MDId < 0)
                    {
                        canBuy = false;
                    }
                    else
                    {
                        int vMax = vCurRMB.LimitValue;
                        curCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Garrevex.EMissionDataId)vCurRMB.MDId);
                        oldDate = curCount / 1000;
                        // The count in the last two digits is compared only when the packed period
                        // matches the daily refresh value.
                        if (curCount / 100 == Garrevex.TimeCheckHelp.CheckRefreshTime(oldDate, (Garrevex.ERefreshType)Garrevex.ERefreshType.Daily))
                        {
                            int _count = curCount % 100;
                            if (_count >= vCurRMB.LimitValue)
                            {
                                canBuy = false;
                            }
                        }
                    }
                }
                break;
            case ((int)Garrevex.ERefreshType.Weekly):
                {
                    if (vCurRMB.MDId < 0)
                    {
                        canBuy = false;
                    }
                    else
                    {
                        int vMax = vCurRMB.LimitValue;
                        curCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Garrevex.EMissionDataId)vCurRMB.MDId);
                        oldDate = curCount / 1000;
                        if (curCount / 100 == Garrevex.TimeCheckHelp.CheckRefreshTime(oldDate, (Garrevex.ERefreshType)Garrevex.ERefreshType.Weekly))
                        {
                            int _count = curCount % 100;
                            if (_count >= vCurRMB.LimitValue)
                            {
                                canBuy = false;
                            }
                        }
                    }
                }
                break;
            case ((int)Garrevex.ERefreshType.Month):
                {
                    if (vCurRMB.MDId < 0)
                    {
                        canBuy = false;
                    }
                    else
                    {
                        int vMax = vCurRMB.LimitValue;
                        curCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Garrevex.EMissionDataId)vCurRMB.MDId);
                        oldDate = curCount / 1000;
                        if (curCount / 100 == Garrevex.TimeCheckHelp.CheckRefreshTime(oldDate, (Garrevex.ERefreshType)Garrevex.ERefreshType.Month))
                        {
                            int _count = curCount % 100;
                            if (_count >= vCurRMB.LimitValue)
                            {
                                canBuy = false;
                            }
                        }
                    }
                }
                break;
            case ((int)Garrevex.ERefreshType.Session):
            case ((int)Garrevex.ERefreshType.LifeTime):
                {
                    if (vCurRMB.MDId < 0)
                    {
                        canBuy = false;
                    }
                    else
                    {
                        int vMax = vCurRMB.LimitValue;
                        curCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Garrevex.EMissionDataId)vCurRMB.MDId);
                        // No period packing here: the raw mission value is the count.
                        if (curCount >= vCurRMB.LimitValue)
                        {
                            canBuy = false;
                        }
                    }
                }
                break;
            case ((int)Garrevex.ERefreshType.INVALID):
            case ((int)Garrevex.ERefreshType.None):
            default:
                break;
        }

        return canBuy;
    }





    /// <summary>
    /// BOSSGaoBaoID is stored before the page is activated: a newly built page reads that id in
    /// InitTab, so it shows its own tab's row.
    /// </summary>
    void SwitchTab(int tabIndex)
    {
        GameManager.gameManager.PlayerDataPool.BOSSGaoBaoID = tabIndex;
        // TabType3 activates page 2, which InitPageOfCommond gives no BossGBLogic.
        m_rightTabs.SwitchTab(tabIndex);
        switch ((TabType)tabIndex)
        {
            case TabType.TabType1:
                this.SetPanelActiveOfCommond(0);
                break;
            case TabType.TabType2:
                this.SetPanelActiveOfCommond(1);
                break;
            case TabType.TabType3:
                this.SetPanelActiveOfCommond(2);
                break;
            default:

                break;
        }

        // The background is reloaded on every switch, even when the index matches no page.
        SetBgTexture(tabIndex);
    }

    /// <summary>
    /// Uses BGList[0] of show row tabIndex + 1, so tab 0 reads row 1. A missing row queues no load
    /// and leaves the current texture in place. ChangeTexture sets the texture to pixel size after
    /// loading.
    /// </summary>
    void SetBgTexture(int tabIndex)
    {
        Garrevex.Tab_GaoBaoShow vShow = Garrevex.DataInstance<Garrevex.Tab_GaoBaoShow>.Instance.GetDataById(tabIndex + 1);
        if (vShow != null)
        {
            GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/BossGaoBao/" + vShow.BGList[0], m_BgTexture, new TexutrueLoadTask.OnTexutrueLoad(ChangeTexture)));
        }
    }

    void ChangeTexture()
    {
        m_BgTexture.MakePixelPerfect();
    }
}
