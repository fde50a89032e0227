/*
 * Drives a pop-up with a column of right-hand tabs, each opening one sub-panel (recharge, gifts,
 * month card and several investment pages) inside a shared container. When the base class asks for
 * its tabs, GetTabBtns fills the UI references from an attribute list. It then decides which tab
 * buttons are visible from player level, mission data bit fields, function-open bits and data
 * tables, waits one frame, and reselects the tab cached in UIManager. SetActiveContentTab is the
 * single place that maps a tab to its sub-panel index, title sprite and button highlight, and it
 * writes the choice back into that cache; InitPage attaches the matching logic component when a
 * sub-panel index is built. Tab red dots are recomputed by CheckRedPoint and by handlers for
 * global events, and the open flags on the player data pool link the two: visiting an investment
 * tab sets its flag, which turns off the "not yet visited" part of that tab's dot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;
using static Games.GlobeDefine.GameDefine_Globe;

public class VIPMainPanel : PopUIControl
{
    // Token: 0x17000A51 RID: 2641
    // (get) Token: 0x06008D85 RID: 36229 RVA: 0x0042E730 File Offset: 0x0042C930
    protected override int SubPanelBaseId
    {
        get
        {
            return 200;
        }
    }

    // Token: 0x06008D86 RID: 36230 RVA: 0x0042E738 File Offset: 0x0042C938
    protected override void GetTabBtns()
    {
        // MainPanel and RightTabButtons are found by hierarchy path here, while every other UI
        // reference comes from the attribute list read in InitInspector.
        this.MainPanel = base.transform.Find("PanelContainer");
        this.RightTabButtons = base.transform.Find("Right/TabBtns/RightTabBtns");
        // InitInspector must run first: each visibility check below calls SetActive on a tag field
        // it fills, and those fields start as null.
        this.InitInspector();
        // The checks here pass false so they hide tags that do not apply; the red-dot code later
        // calls the same methods with true, where they only report and leave the tags alone.
        this.IsYuanBaoInvestOpen(false);
        this.IsYuanBaoInvestPlusOpen(false);
        this.IsRMBGiftOpen();
        this.IsBOSSInvestOpen(false);
        this.IsGiftPrivilegeOpen();
        this.IsZaldaRaRechargeOpen();
        this.IsRechargeOpen();
        // IsGiftOpen hides the RMB gift tag with no condition, so running it after IsRMBGiftOpen
        // leaves that tag hidden whatever IsRMBGiftOpen decided.
        this.IsGiftOpen();
        this.IsRealPayInvestOpen();
        this.IsRechargeGiftOpen();
        // The grid is repositioned after all the visibility calls so it lays out the tags in their
        // final state.
        this.m_Grid.Reposition();
        // Tab selection goes through Delay so that SwitchPanel runs at the end of this frame
        // rather than inside the base class setup call.
        base.AddAndProcessCoroutine(this.Delay());
        // Asks the server for VIP investment data with OptType 2 each time the tabs are built.
        CG_VIPInvest_Ask cg_VIPInvest_Ask = new CG_VIPInvest_Ask();
        cg_VIPInvest_Ask.OptType = 2;
        NetworkSystem.Instance.SendMessage(cg_VIPInvest_Ask);
        // Lets other listeners know the VIP panel has just been rebuilt.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateVipUIPanel, null);
    }

    /// <summary>
    /// 初始化界面内容
    /// </summary>
    // Token: 0x06008D87 RID: 36231 RVA: 0x0042E7F0 File Offset: 0x0042C9F0
    private void InitInspector()
    {
        // Requests the achievement list as soon as the panel builds, before any tab is shown.
        GameManager.gameManager.PlayerDataPool.HonorData.RequestAchievementList();
        // Positions in this list are fixed by the prefab: each index below must match the object
        // placed there, index 14 is not read, and a list with fewer than 25 entries makes these
        // lookups throw.
        List<GameObject> lstGameObj = this.GetAttrList().m_lstGameObj;
        this.RightTabAttributePage = lstGameObj[0].GetComponent<UIAttributePage>();
        this.RightTabBtns = lstGameObj[1];
        this.m_panelContainer = lstGameObj[2];
        this.m_YuanBaoBtn = lstGameObj[3];
        this.m_YuanBaoPlusBtn = lstGameObj[4];
        this.m_Grid = lstGameObj[5].GetComponent<UIGrid>();
        this.m_YueKaRedPoint = lstGameObj[6];
        this.m_VipInvestRedPoint = lstGameObj[7];
        this.m_YuanBaoInvestRedPoint = lstGameObj[8];
        this.m_YuanBaoInvestPlusRedPoint = lstGameObj[9];
        this.m_RechargeGiftRedPoint = lstGameObj[10];
        this.m_RechargeGiftTag = lstGameObj[11];
        this.m_RechargeRedPoint = lstGameObj[12];
        this.m_CloseBtn = lstGameObj[13];
        this.m_Title = lstGameObj[15].GetComponent<UISprite>();
        this.m_RMBGiftRedPoint = lstGameObj[16];
        this.m_BOSSInvestTag = lstGameObj[17];
        this.m_BOSSInvestRedPoint = lstGameObj[18];
        this.m_RMBGiftTag = lstGameObj[19];
        this.m_ZaldaraRecharge = lstGameObj[20];
        this.m_ZaldaraRechargeRedPoint = lstGameObj[21];
        this.m_GiftPrivilegeTag = lstGameObj[22];
        this.m_RealPayInvestRedPoint = lstGameObj[23];
        this.m_RealPayInvestTag = lstGameObj[24];
        // Each tab button is found as <TabName>/InactiveBtn under RightTabBtns; SwitchPanel and
        // SetActiveContentTab look up the same children by EVIPPanelTag names, so child names and
        // enum member names must stay identical.
        UIEventListener.Get(this.m_CloseBtn).onClick = new UIEventListener.VoidDelegate(this.OnClickClose);
        UIEventListener.Get(this.RightTabBtns.transform.Find("Recharge/InactiveBtn").gameObject).onClick = new UIEventListener.VoidDelegate(this.SwitchRechargeTag);
        UIEventListener.Get(this.RightTabBtns.transform.Find("RechargeGiftTag/InactiveBtn").gameObject).onClick = new UIEventListener.VoidDelegate(this.SwitchRechargeGiftTag);
        UIEventListener.Get(this.RightTabBtns.transform.Find("YuanBaoInvestTag/InactiveBtn").gameObject).onClick = new UIEventListener.VoidDelegate(this.SwitchYuanBaoInvestTag);
        UIEventListener.Get(this.RightTabBtns.transform.Find("YueKaTag/InactiveBtn").gameObject).onClick = new UIEventListener.VoidDelegate(this.SwitchYueKaTag);
        UIEventListener.Get(this.RightTabBtns.transform.Find("VIPInvestTag/InactiveBtn").gameObject).onClick = new UIEventListener.VoidDelegate(this.SwitchVIPInvestTag);
        UIEventListener.Get(this.RightTabBtns.transform.Find("YuanBaoInvestPlusTag/InactiveBtn").gameObject).onClick = new UIEventListener.VoidDelegate(this.SwitchYuanBaoInvestPlusTag);
        UIEventListener.Get(this.RightTabBtns.transform.Find("RMBGift/InactiveBtn").gameObject).onClick = new UIEventListener.VoidDelegate(this.SwitchRMBGiftPanel);
        UIEventListener.Get(this.RightTabBtns.transform.Find("BOSSInvestTag/InactiveBtn").gameObject).onClick = new UIEventListener.VoidDelegate(this.SwitchBOSSInvestTag);
        UIEventListener.Get(this.RightTabBtns.transform.Find("ZaldaRaRecharge/InactiveBtn").gameObject).onClick = new UIEventListener.VoidDelegate(this.SwitchZaldaraRechargeTag);
        UIEventListener.Get(this.RightTabBtns.transform.Find("GiftPrivilegeTag/InactiveBtn").gameObject).onClick = new UIEventListener.VoidDelegate(this.SwitchGiftPrivilegeTag);
        UIEventListener.Get(this.RightTabBtns.transform.Find("RealPayInvestTag/InactiveBtn").gameObject).onClick = new UIEventListener.VoidDelegate(this.SwitchRealPayInvestTag);        
        // Sound 22017 plays on opening; SwitchRechargeTag uses the same id, while the other tab
        // handlers use 22003.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22017);
    }

    // Token: 0x06008D88 RID: 36232 RVA: 0x0042EBE3 File Offset: 0x0042CDE3
    private IEnumerator Delay()
    {
		// Waiting for the end of the frame lets the rest of this frame's setup finish before
		// SwitchPanel reads the UI cache and selects a tab.
		yield return new WaitForEndOfFrame ();
		this.SwitchPanel ();
        yield break;
    }

    // Token: 0x06008D89 RID: 36233 RVA: 0x0042EBF4 File Offset: 0x0042CDF4
    private void SwitchPanel()
    {
        // The cache holds the tab value last recorded by SetActiveContentTab, and only its last
        // decimal digit is used: for example, a cached 23 gives tag value 3.
        int cacheUIInfo = UIManager.GetCacheUIInfo();
        int num2 = cacheUIInfo % 10;
        // Any non-negative cache value takes this branch, so the else branch below runs only when
        // the cache value is negative.
        if (num2 >= 0)
        {
            if (this.m_bLoading) return;
            // The digit is cast straight to EVIPPanelTag, and its ToString name is then used as
            // the child name of the matching tab under RightTabBtns.
            EVIPPanelTag eviippanelTag2 =(EVIPPanelTag)num2;
            SetActiveContentTab(eviippanelTag2);
			var targetButton = RightTabBtns.transform.Find(eviippanelTag2.ToString ()).gameObject;  

            if (targetButton != null)
            {
                // After the content is switched, the ProUIButton's onClickObj callback, if one is
                // set, is invoked as if the button had been pressed.
                ProUIButton proBtn = targetButton.transform.Find("InactiveBtn").GetComponent<ProUIButton>();
				if(proBtn != null && proBtn.onClickObj != null)
				proBtn.onClickObj(proBtn);
                return;
            }
        }
		else
		if (this.m_currentTabIndex == EVIPPanelTag.YueKaTag && !this.m_bLoading)
		{
			SetActiveContentTab(EVIPPanelTag.YuanBaoInvestTag);
		}
    }

    // Token: 0x06008D8A RID: 36234 RVA: 0x0042EC20 File Offset: 0x0042CE20
    protected override void RegisterEvent()
    {
        // Each registration here has a matching removal in UnRegisterEvent; delegates built from
        // the same method on the same instance compare equal, which is what lets the removal find
        // them.
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckChongZhoRedPoint, new Action(this.CheckRedPoint));
        // These open events pass a GameObject to the same Switch methods the tab buttons use, so
        // other screens can open one specific tab.
        CEventManager.Instance.RegisterEvent<GameObject>(EEventType.Event_OpenRechargeUI, new Action<GameObject>(this.SwitchRechargeTag));
        CEventManager.Instance.RegisterEvent<GameObject>(EEventType.Event_OpenYuanBaoTouZi, new Action<GameObject>(this.SwitchYuanBaoInvestTag));
        CEventManager.Instance.RegisterEvent<GameObject>(EEventType.Event_OpenYuanBaoTouZiPlus, new Action<GameObject>(this.SwitchYuanBaoInvestPlusTag));
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowRechargeRedPoint, new Action(this.ShowRechargeRedPoint));
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_RefreshVIPRedPoint, new Action<bool>(this.VipRedPoint));
        CEventManager.Instance.RegisterEvent(EEventType.Event_ClearRMBGiftRedPoint, new Action(this.SetRMBGiftTagRedPoint));
        // Event_SwitchPanel reruns the cache-driven tab selection.
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchPanel, new Action(this.SwitchPanel));
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowZaldaRaRechargeRedPoint, new Action(this.ShowZaldaRaRechargeRedPoint));        
    }

    // Token: 0x06008D8B RID: 36235 RVA: 0x0042ED11 File Offset: 0x0042CF11
    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<GameObject>(EEventType.Event_OpenYuanBaoTouZi, new Action<GameObject>(this.SwitchYuanBaoInvestTag));
        CEventManager.Instance.UnRegisterEvent<GameObject>(EEventType.Event_OpenYuanBaoTouZiPlus, new Action<GameObject>(this.SwitchYuanBaoInvestPlusTag));
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckChongZhoRedPoint, new Action(this.CheckRedPoint));
        CEventManager.Instance.UnRegisterEvent<GameObject>(EEventType.Event_OpenRechargeUI, new Action<GameObject>(this.SwitchRechargeTag));
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowRechargeRedPoint, new Action(this.ShowRechargeRedPoint));
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_RefreshVIPRedPoint, new Action<bool>(this.VipRedPoint));
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ClearRMBGiftRedPoint, new Action(this.SetRMBGiftTagRedPoint));
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchPanel, new Action(this.SwitchPanel));
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowZaldaRaRechargeRedPoint, new Action(this.ShowZaldaRaRechargeRedPoint));
        // After the listeners are removed, the red-dot check event is fired and CheckRedPoint runs
        // once more, so outside listeners and the dots reflect the state left when the panel
        // closes.
        CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint, null);
        this.CheckRedPoint();
    }

    // Token: 0x06008D8C RID: 36236 RVA: 0x0042EDFC File Offset: 0x0042CFFC
    protected override void RefreshRedPoint(int index = -1)
    {
        // The index argument is ignored; every tab dot is recomputed.
        this.CheckRedPoint();
    }

    // Token: 0x06008D8D RID: 36237 RVA: 0x0042EE04 File Offset: 0x0042D004
    public override void OnDestroy()
    {
        base.OnDestroy();
        base.RemoveCoroutine(Delay());
    }

    // Token: 0x06008D8F RID: 36239 RVA: 0x0042EE18 File Offset: 0x0042D018
    public void IsRechargeGiftOpen()
    {
        // The recharge gift tag stays visible until more than 604800000 units of server time have
        // passed since PlayerDataPool.RechargeGiftTime; a larger gap hides it.
        if (ServerTimeHelper.CurServerTime-GameManager.gameManager.PlayerDataPool.RechargeGiftTime > 604800000L)
        {
            m_RechargeGiftTag.SetActive(false);
            return;
        }
        m_RechargeGiftTag.SetActive(true);
    }

    // Token: 0x06008D91 RID: 36241 RVA: 0x0042EE98 File Offset: 0x0042D098
    public bool IsBOSSInvestOpen(bool IsRed = false)
    {
        // Passing IsRed as true turns this into a pure query: the result is the same, but the tag
        // is not hidden.
        int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        // Below level 50 the tag is always closed.
        if (level < 50)
        {
            if (!IsRed)
            {
                this.m_BOSSInvestTag.SetActive(false);
            }
            return false;
        }
        bool flag = this.IsCanBOSSInvest();
        // Only levels above 50 also need an unclaimed BOSS investment entry. For example, level 60
        // with every entry claimed returns false, but level 50 returns true whatever the entries
        // hold.
        if (level > 50 && flag == false)
        {
            if (!IsRed)
            {
                this.m_BOSSInvestTag.SetActive(false);
            }
            return false;
        }
        return true;
    }

    // Token: 0x06008D92 RID: 36242 RVA: 0x0042EEE9 File Offset: 0x0042D0E9
    public bool IsCanBOSSInvest()
    {
        // Each row's ID is a bit position in the EMD_BOSSInvestRecord mission value, and a clear
        // bit means that entry is still available: ID 3 tests mask 8. The scan stops at the first
        // clear bit, and an empty table returns false.
        List<Tab_BossInvest> listData = DataInstance<Tab_BossInvest>.Instance.ListData;
        for (int k = 0; k < listData.Count; k++)
        {
            Tab_BossInvest dataById = DataInstance<Tab_BossInvest>.Instance.GetDataById(listData[k].ID);
            // The shift is done on a 32-bit int, so row IDs act as bit positions 0 to 31.
            if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_BOSSInvestRecord) & 1 << dataById.ID) == 0)
            {
                return true;
            }
        }
        return false;
    }

    // Token: 0x06008D93 RID: 36243 RVA: 0x0042EF28 File Offset: 0x0042D128
    public void IsRMBGiftOpen()
    {
        // Outside the editor, the IsTiShenFu check alone hides the RMB gift tag; in the editor
        // that check is skipped.
        if (!EnvUtils.IsUnity_Editor() && GfxLogicBrige.Instance.IsTiShenFu())
        {
            this.m_RMBGiftTag.SetActive(false);
            return;
        }
        // Otherwise the tag is shown as soon as any Tab_RMB row passes RMBGiftPanel.CanShowItem,
        // and hidden if none does or the table is empty.
        List<Tab_RMB> listData = DataInstance<Tab_RMB>.Instance.ListData;
        for (int k = 0; k < listData.Count; k++)
        {
            if (RMBGiftPanel.CanShowItem(listData[k]))
            {
                this.m_RMBGiftTag.SetActive(true);
                return;
            }
        }
        this.m_RMBGiftTag.SetActive(false);
    }

    // Token: 0x06008D94 RID: 36244 RVA: 0x0042EFB0 File Offset: 0x0042D1B0
    public void IsGiftPrivilegeOpen()
    {
        // Visibility follows bit 603 of the player's FunctionOpen bits, applied to the tag through
        // UIChecker.SetActive.
        bool bitFlag = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 603);
        UIChecker.SetActive(this.m_GiftPrivilegeTag, bitFlag);
    }

    public void IsRealPayInvestOpen()
    {
        // Same rule using bit 632 for the real-pay investment tag.
        bool bitFlag = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 632);
        UIChecker.SetActive(this.m_RealPayInvestTag, bitFlag);
    }

    // Token: 0x06008D95 RID: 36245 RVA: 0x0042EFE0 File Offset: 0x0042D1E0
    public bool IsYuanBaoInvestPlusOpen(bool isRed = false)
    {

        int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        // The unlock level is the Param of client config row 2600; if that row is missing, the
        // method returns false without hiding the button.
        Tab_ClientConfig dataById = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2600);
        if (dataById == null)
        {
            return false;
        }
        if (level < dataById.Param)
        {
            if (!isRed)
            {
                m_YuanBaoPlusBtn.SetActive(false);
            }
            return false;
        }
        // The plus tab needs the regular YuanBao investment cost type in mission data to be 3.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestCostType) != 3)
        {
            if (!isRed)
            {
                m_YuanBaoPlusBtn.SetActive(false);
            }
            return false;
        }
        // Last, at least one plus entry must still be unclaimed, as tested by
        // IsCanYuanBaoInvestPlus.
        if (!IsCanYuanBaoInvestPlus())
        {
            if (!isRed)
            {
                m_YuanBaoPlusBtn.SetActive(false);
            }
            return false;
        }
        return true;
    }

    // Token: 0x06008D96 RID: 36246 RVA: 0x0042F068 File Offset: 0x0042D268
    public bool IsYuanBaoInvestOpen(bool IsRed = false)
    {
        // Same shape as IsBOSSInvestOpen with a threshold of 100: below 100 it is closed, above
        // 100 it is open only while IsCanYuanBaoInvest finds an entry, and at exactly 100 it is
        // open regardless.
        int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        if (level < 100)
        {
            if (!IsRed)
            {
                this.m_YuanBaoBtn.SetActive(false);
            }
            return false;
        }
        bool flag = this.IsCanYuanBaoInvest();
        if (level > 100 && flag == false)
        {
            if (!IsRed)
            {
                this.m_YuanBaoBtn.SetActive(false);
            }
            return false;
        }
        return true;
    }

    // Token: 0x06008D97 RID: 36247 RVA: 0x0042F0AC File Offset: 0x0042D2AC
    public bool IsCanYuanBaoInvestPlus()
    {
        // The plus cost type stored in mission data selects which rows to scan; a type with no
        // Tab_SYHYuanBaoInvestType row, or any type other than 13, counts as investable.
        int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestPlusCostType);
        if (DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(missionDataById) == null)
        {
            return true;
        }
        if(missionDataById != 13)
        {
            return true;
        }
            
        // Row IDs pack the type in the hundreds and the entry index below 100: row 1307 belongs to
        // type 13 and tests bit 7 of the plus record through GetYuanBaoInvestPlus. The result is
        // true on the first unclaimed entry, and false if every type-13 entry is claimed or none
        // exists.
        List<Tab_SYHYuanBaoInvest> listData = DataInstance<Tab_SYHYuanBaoInvest>.Instance.ListData;
        for (int k = 0; k < listData.Count; k++)
        {
            if (listData[k].ID / 100 == missionDataById)
            {
                int num = listData[k].ID % 100;
                if (this.GetYuanBaoInvestPlus(num))
                {
                    return true;
                }
            }
        }
        return false;
    }
    // Token: 0x06008D98 RID: 36248 RVA: 0x0042F140 File Offset: 0x0042D340
    public bool IsCanYuanBaoInvest()
    {
        // This is the regular counterpart of IsCanYuanBaoInvestPlus: unknown types and any type
        // other than 3 count as investable.
        int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestCostType);
        if (DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(missionDataById) == null)
        {
            return true;
        }
        if (missionDataById != 3)
        {
            return true;
        }

        // For example, row 305 is type 3 with index 5, and it stays available while bit 5 (mask
        // 32) of EMD_YuanBaoInvestRecord is clear.
        List<Tab_SYHYuanBaoInvest> listData = DataInstance<Tab_SYHYuanBaoInvest>.Instance.ListData;
        for (int k = 0; k < listData.Count; k++)
        {
            if (listData[k].ID / 100 == missionDataById)
            {
                int num = listData[k].ID % 100;
                if (this.GetYuanBaoInvest(num))
                {
                    return true;
                }
            }
        }
        return false;
    }

    public bool GetYuanBaoInvest(int Index)
    {
        // Returns true when bit Index of EMD_YuanBaoInvestRecord is clear, meaning the entry has
        // not been recorded yet; Index 0 tests mask 1.
        if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestRecord) & 1 << Index) == 0)
        {
            return true;
        }
        return false;
    }

    // Token: 0x06008D99 RID: 36249 RVA: 0x0042F1C0 File Offset: 0x0042D3C0
    public bool GetYuanBaoInvestPlus(int Index)
    {
        // Same bit test against EMD_YuanBaoInvestPlusRecord.
        if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestPlusRecord) & 1 << Index) == 0)
        {
            return true;
        }
        return false;
    }

    // Token: 0x06008D9A RID: 36250 RVA: 0x0042F200 File Offset: 0x0042D400
    protected override void InitPage(int nIndex, GameObject go, UIPageControl page)
    {
        // Nothing is attached when the base class passes no page control.
        if (page == null)
        {
            return;
        }
        // Each case number is the sub-panel index that SetActiveContentTab passes to SetPanel;
        // index 11 and any unlisted value attach nothing.
        switch (nIndex)
        {
            case 1:
                {
                    // The two recharge pages (1 and 2) are initialised at once with ProcessInit
                    // and activated, instead of being handed show and hide callbacks like the
                    // other pages.
                    RechargePanel rechargePanel = this.CheckAndAddComp<RechargePanel>(go, false, null);
                    rechargePanel.ProcessInit(null);
                    this.AddCompentList(rechargePanel);
                    go.SetActive(true);
                    break;
                }
            case 2:
                {
                    ZaldaRaRechargePanel zaldaRaRechargePanel = this.CheckAndAddComp<ZaldaRaRechargePanel>(go, false, null);
                    zaldaRaRechargePanel.ProcessInit(null);
                    this.AddCompentList(zaldaRaRechargePanel);
                    go.SetActive(true);
                    break;
                }
            case 3:
                {
                    RMBGiftPanel comp = this.CheckAndAddComp<RMBGiftPanel>(go, false, null);
                    // For the other pages, the component's ForceInit and OnDisable are passed to
                    // page.InitControl as callbacks, and AddCompentList registers the component
                    // with the base class.
                    page.InitControl(go, new EventDelegate(new EventDelegate.Callback(comp.ForceInit)), null, new EventDelegate(new EventDelegate.Callback(comp.OnDisable)));
                    this.AddCompentList(comp);
                    break;
                }
            case 4:
                {
                    RechargeGiftPanel comp = this.CheckAndAddComp<RechargeGiftPanel>(go, false, null);
                    page.InitControl(go, new EventDelegate(new EventDelegate.Callback(comp.ForceInit)), null, new EventDelegate(new EventDelegate.Callback(comp.OnDisable)));
                    this.AddCompentList(comp);
                    break;
                }
            case 5:
                {
                    // The YuanBao investment and BOSS investment components are also kept in
                    // fields; the rest stay local.
                    this.m_YuanBaoInvestPanel = this.CheckAndAddComp<YuanBaoInvestLogic>(go, false, null);
                    page.InitControl(go, new EventDelegate(new EventDelegate.Callback(this.m_YuanBaoInvestPanel.ForceInit)), null, new EventDelegate(new EventDelegate.Callback(this.m_YuanBaoInvestPanel.OnDisable)));
                    this.AddCompentList(this.m_YuanBaoInvestPanel);
                    break;
                }
            case 6:
                {
                    YueKaPanel comp = this.CheckAndAddComp<YueKaPanel>(go, false, null);
                    page.InitControl(go, new EventDelegate(new EventDelegate.Callback(comp.ForceInit)), null, new EventDelegate(new EventDelegate.Callback(comp.OnDisable)));
                    this.AddCompentList(comp);
                    break;
                }
            case 7:
                {
                    this.m_BOSSInvestPanel = this.CheckAndAddComp<BOSSInvestPanel>(go, false, null);
                    page.InitControl(go, new EventDelegate(new EventDelegate.Callback(this.m_BOSSInvestPanel.ForceInit)), null, new EventDelegate(new EventDelegate.Callback(this.m_BOSSInvestPanel.OnDisable)));
                    this.AddCompentList(this.m_BOSSInvestPanel);
                    break;
                }
            case 8:
                {
                    VIPInvestUILogic vipinvestUILogic = this.CheckAndAddComp<VIPInvestUILogic>(go, false, null);
                    page.InitControl(go, new EventDelegate(new EventDelegate.Callback(vipinvestUILogic.ForceInit)), null, new EventDelegate(new EventDelegate.Callback(vipinvestUILogic.OnDisable)));
                    this.AddCompentList(vipinvestUILogic);
                    break;
                }
            case 9:
                {
                    YuanBaoInvestPlusLogic comp = this.CheckAndAddComp<YuanBaoInvestPlusLogic>(go, false, null);
                    page.InitControl(go, new EventDelegate(new EventDelegate.Callback(comp.ForceInit)), null, new EventDelegate(new EventDelegate.Callback(comp.OnDisable)));
                    this.AddCompentList(comp);
                    break;
                }
            case 10:
                {
                    GiftPrivilegePanel comp = this.CheckAndAddComp<GiftPrivilegePanel>(go, false, null);
                    page.InitControl(go, new EventDelegate(new EventDelegate.Callback(comp.ForceInit)), null, new EventDelegate(new EventDelegate.Callback(comp.OnDisable)));
                    this.AddCompentList(comp);
                    break;
                }
            case 12:
            {
                VipUILogic comp = this.CheckAndAddComp<VipUILogic>(go, false, null);
                page.InitControl(go, new EventDelegate(new EventDelegate.Callback(comp.ForceInit)), null, new EventDelegate(new EventDelegate.Callback(comp.OnDisable)));
                this.AddCompentList(comp);
                break;
                }
            case 13:
                {
                    RealPayInvestPanel comp = this.CheckAndAddComp<RealPayInvestPanel>(go, false, null);
                    page.InitControl(go, new EventDelegate(new EventDelegate.Callback(comp.ForceInit)), null, new EventDelegate(new EventDelegate.Callback(comp.OnDisable)));
                    this.AddCompentList(comp);
                    break;
                }                
            default:
                break;
        }
    }

    // Token: 0x06008D9B RID: 36251 RVA: 0x0042F564 File Offset: 0x0042D764
    private void SetActiveContentTab(EVIPPanelTag tabIndex)
    {
        // Each case sets the title sprite and opens the sub-panel index that InitPage maps to the
        // matching component.
        switch (tabIndex)
        {
            case EVIPPanelTag.YueKaTag:
                this.m_Title.spriteName = "YueKa";
                base.SetPanel(6, true, 0);
                break;
            case EVIPPanelTag.VIPInvestTag:
                this.m_Title.spriteName = "VIPInvest";
                base.SetPanel(8, true, 0);
                break;
            case EVIPPanelTag.Recharge:
                this.m_Title.spriteName = "Recharge";
                base.SetPanel(1, true, 0);
                break;
            case EVIPPanelTag.ZaldaRaRecharge:
                this.m_Title.spriteName = "Recharge";
                base.SetPanel(2, true, 0);
                break;
            case EVIPPanelTag.YuanBaoInvestTag:
                {
                    // On the first visit to an investment tab, its open flag is set on the player
                    // data pool and the red-dot check is fired, which removes the "not yet
                    // visited" part of its dot; later visits skip this.
                    this.m_Title.spriteName = "YuanBaoInvest";
                    if (!GameManager.gameManager.PlayerDataPool.IsOpenYuanBaoTouZi)
                    {
                        GameManager.gameManager.PlayerDataPool.IsOpenYuanBaoTouZi = true;
                        CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint, null);
                    }
                    // Recomputes the YuanBao dots now that the open flag may have changed.
                    this.YuanBaoInvestRedPoint();
                    base.SetPanel(5, true, 0);
                    break;
                }
            case EVIPPanelTag.RechargeGiftTag:
                this.m_Title.spriteName = "RechargeGift";
                base.SetPanel(4, true, 0);
                break;
            case EVIPPanelTag.VipTag:
                this.m_Title.spriteName = "VIP";
                base.SetPanel(12, true, 0);
                break;
            case EVIPPanelTag.YuanBaoInvestPlusTag:
                {
                    this.m_Title.spriteName = "YuanBaoInvestPlus";
                    if (!GameManager.gameManager.PlayerDataPool.IsOpenYuanBaoTouZiPlus)
                    {
                        GameManager.gameManager.PlayerDataPool.IsOpenYuanBaoTouZiPlus = true;
                        CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint, null);
                    }

                    base.SetPanel(9, true, 0);
                    break;
                }
            case EVIPPanelTag.RMBGift:
                this.m_Title.spriteName = "RMBGift";
                base.SetPanel(3, true, 0);
                break;
            case EVIPPanelTag.BOSSInvestTag:
				this.m_Title.spriteName = "BOSSInvest";
				if (!GameManager.gameManager.PlayerDataPool.IsOpenBOSSTouZi)
                {
					GameManager.gameManager.PlayerDataPool.IsOpenBOSSTouZi = true;
                    CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint, null);
                }
                this.BOSSInvestRedPoint();
                base.SetPanel(7, true, 0);
                break;
            case EVIPPanelTag.GiftPrivilegeTag:
                this.m_Title.spriteName = "GiftPrivilege";
                base.SetPanel(10, true, 0);
                break;
            case EVIPPanelTag.RealPayInvestTag:
                this.m_Title.spriteName = "zhenchongtouzi";
                base.SetPanel(13, true, 0);
                break;
        }
        // Resizes the title sprite to fit the image just chosen.
        this.m_Title.MakePixelPerfect();
        // Every tab is reset to its inactive look before the chosen one is highlighted, so each
        // child of RightTabBtns must have ActivityBtn and InactiveBtn children or this loop
        // throws.
        for (int i = 0; i < this.RightTabBtns.transform.childCount; i++)
        {
            this.RightTabBtns.transform.GetChild(i).Find("ActivityBtn").gameObject.SetActive(false);
            this.RightTabBtns.transform.GetChild(i).Find("InactiveBtn").gameObject.SetActive(true);
        }
        // The chosen tab is found by its enum name, so tabIndex must name an existing child.
        this.RightTabBtns.transform.Find(tabIndex.ToString() + "/ActivityBtn").gameObject.SetActive(true);
        this.RightTabBtns.transform.Find(tabIndex.ToString() + "/InactiveBtn").gameObject.SetActive(false);
        this.m_currentTabIndex = tabIndex;
        // Caches the tab's enum value so SwitchPanel can reselect it when the panel reopens or on
        // Event_SwitchPanel.
        UIManager.AddCacheUIInfo((int)this.m_currentTabIndex);
        this.m_Grid.Reposition();
    }

    // Token: 0x06008D9C RID: 36252 RVA: 0x0042F898 File Offset: 0x0042DA98
    public void OnClickClose(GameObject vObj)
    {
       
        // Teardown order: the base class clears the main panel and its tabs first, then the
        // container is hidden and the close sound played before UIManager closes the window.
        this.SetMainPanelClose();
        this.RemoveAllTab();
        this.m_panelContainer.SetActive(false);
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(UIInfo.VIPMainPanel, true, false, null);
	}

    // Token: 0x06008D9D RID: 36253 RVA: 0x0042F8E4 File Offset: 0x0042DAE4
    public void SwitchYueKaTag(GameObject vObj)
    {
        // Clicks are ignored while m_bLoading is set.
        if (this.m_bLoading)
        {
            return;
        }
        // The name of the currently active attribute page must resolve to a tab; GetTabType maps
        // unknown names to YueKaTag. This handler reads RightTabAttributePage without a null
        // check, so it needs that page to be set.
        string a = this.RightTabAttributePage.curActivePage.gameObject.name;
        if (this.GetTabType(a) == EVIPPanelTag.NONE)
        {
            LogModule.ErrorLog("TattooPanel : SwitchInlayTab () is error TabType .", new object[0]);
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        this.SetActiveContentTab(EVIPPanelTag.YueKaTag);
    }

    // Token: 0x06008D9E RID: 36254 RVA: 0x0042F94C File Offset: 0x0042DB4C
    public void SwitchBOSSInvestTag(GameObject vObj)
    {
        if (this.m_bLoading)
        {
            return;
        }
        string a = this.RightTabAttributePage.curActivePage.gameObject.name;
        if (this.GetTabType(a) == EVIPPanelTag.NONE)
        {
            LogModule.ErrorLog("BOSSInvestPanel : SwitchBOSSInvestTag () is error TabType .", new object[0]);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        this.SetActiveContentTab(EVIPPanelTag.BOSSInvestTag);
    }

    // Token: 0x06008D9F RID: 36255 RVA: 0x0042F9C0 File Offset: 0x0042DBC0
    public void SwitchVIPInvestTag(GameObject vObj)
    {
        if (this.m_bLoading)
        {
            return;
        }
        // The dot is cleared on click and GameManager.FirstVipInvestRedPoint is set. Then, for a
        // player who already has VIP investment, the dot is recomputed from the red-point manager,
        // so it stays on only while something remains to claim.
        if (this.m_VipInvestRedPoint.activeSelf)
        {
            GameManager.FirstVipInvestRedPoint = true;
            this.m_VipInvestRedPoint.SetActive(false);
        }
        if (GameManager.gameManager.PlayerDataPool.VIPInvestData.IsHaveVIPInvest())
        {
            bool redPoint = GameManager.gameManager.UpAndRedPointManager.CheckVipInvcestRedPoint();
            this.m_VipInvestRedPoint.SetActive(redPoint);
        }
        string a = this.RightTabAttributePage.curActivePage.gameObject.name;
        if (this.GetTabType(a) == EVIPPanelTag.NONE)
        {
            LogModule.ErrorLog("TattooPanel : SwitchInlayTab () is error TabType .", new object[0]);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        this.SetActiveContentTab(EVIPPanelTag.VIPInvestTag);
    }

    // Token: 0x06008DA0 RID: 36256 RVA: 0x0042FAB8 File Offset: 0x0042DCB8
    public void SwitchYuanBaoInvestTag(GameObject vObj = null)
    {
        if (this.m_bLoading)
        {
            return;
        }
        // The name check is skipped when RightTabAttributePage is null; vObj is never read, so the
        // null default used by the event route is fine.
        if (this.RightTabAttributePage != null)
        {
            string a = this.RightTabAttributePage.curActivePage.gameObject.name;
            if (this.GetTabType(a) == EVIPPanelTag.NONE)
            {
                LogModule.ErrorLog("TattooPanel : SwitchInlayTab () is error TabType .", new object[0]);
                return;
            }
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        this.SetActiveContentTab(EVIPPanelTag.YuanBaoInvestTag);
    }

    // Token: 0x06008DA1 RID: 36257 RVA: 0x0042FB48 File Offset: 0x0042DD48
    public void SwitchYuanBaoInvestPlusTag(GameObject vObj)
    {
        if (this.m_bLoading)
        {
            return;
        }
        if (this.RightTabAttributePage != null)
        {
            string a = this.RightTabAttributePage.curActivePage.gameObject.name;
            if (this.GetTabType(a) == EVIPPanelTag.NONE)
            {
                LogModule.ErrorLog("TattooPanel : SwitchInlayTab () is error TabType .", new object[0]);
                return;
            }
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        this.SetActiveContentTab(EVIPPanelTag.YuanBaoInvestPlusTag);
    }

    // Token: 0x06008DA2 RID: 36258 RVA: 0x0042FBD8 File Offset: 0x0042DDD8
    public void SwitchRechargeTag(GameObject vObj)
    {
		// The sound plays before the loading check, so it is heard even when the switch is
		// refused.
		GameManager.gameManager.SoundManager.PlaySoundEffect(22017);
        if (this.m_bLoading)
        {
            return;
        }
        if (this.RightTabAttributePage != null)
        {
            string a = this.RightTabAttributePage.curActivePage.gameObject.name;
            if (this.GetTabType(a) == EVIPPanelTag.NONE)
            {
                LogModule.ErrorLog("VipMainPanel : SwitchRechargeTag () is error TabType .", new object[0]);
                return;
            }
        }
        
        this.SetActiveContentTab(EVIPPanelTag.Recharge);
    }

    // Token: 0x06008DA3 RID: 36259 RVA: 0x0042FC6C File Offset: 0x0042DE6C
    public void SwitchRechargeGiftTag(GameObject vObj)
    {
        if (this.m_bLoading)
        {
            return;
        }
        if (this.RightTabAttributePage != null)
        {
            string a = this.RightTabAttributePage.curActivePage.gameObject.name;
            if (this.GetTabType(a) == EVIPPanelTag.NONE)
            {
                LogModule.ErrorLog("VipMainPanel : SwitchRechargeGiftTag () is Error TabType .", new object[0]);
                return;
            }
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        this.SetActiveContentTab(EVIPPanelTag.RechargeGiftTag);
    }

    // Token: 0x06008DA4 RID: 36260 RVA: 0x0042FD00 File Offset: 0x0042DF00
    public void SwitchVIPPanel(GameObject vObj)
    {
        // Opens the VIP sub-panel (index 12) behind the same guards as the other tab handlers.
        if (this.m_bLoading)
        {
            return;
        }
        if (this.RightTabAttributePage != null)
        {
            string a = this.RightTabAttributePage.curActivePage.gameObject.name;
            if (this.GetTabType(a) == EVIPPanelTag.NONE)
            {
                LogModule.ErrorLog("VIPMainPanel: SwitchVIPPanel() is Error TabType", new object[0]);
                return;
            }
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        this.SetActiveContentTab(EVIPPanelTag.VipTag);
    }

    // Token: 0x06008DA5 RID: 36261 RVA: 0x0042FD94 File Offset: 0x0042DF94
    public void SwitchRMBGiftPanel(GameObject vObj)
    {
        if (this.m_bLoading)
        {
            return;
        }
        if (this.RightTabAttributePage != null)
        {
            string a = this.RightTabAttributePage.curActivePage.gameObject.name;
            if (this.GetTabType(a) == EVIPPanelTag.NONE)
            {
                LogModule.ErrorLog("VIPMainPanel: SwitchVIPPanel() is Error TabType", new object[0]);
                return;
            }
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        this.SetActiveContentTab(EVIPPanelTag.RMBGift);
    }

    // Token: 0x06008DA6 RID: 36262 RVA: 0x0042FE28 File Offset: 0x0042E028
    private void SwitchZaldaraRechargeTag(GameObject vObj)
    {
        // A private handler, reached only through the ZaldaRaRecharge button wired in
        // InitInspector.
        if (this.m_bLoading)
        {
            return;
        }
        string a = this.RightTabAttributePage.curActivePage.gameObject.name;
        if (this.GetTabType(a) == EVIPPanelTag.NONE)
        {
            LogModule.ErrorLog("ZaldaRaRechargePanel : SwitchZaldaRaRechargeTag () is error TabType .", new object[0]);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        this.SetActiveContentTab(EVIPPanelTag.ZaldaRaRecharge);
    }

    // Token: 0x06008DA8 RID: 36264 RVA: 0x0042FEBC File Offset: 0x0042E0BC
    public void SwitchGiftPrivilegeTag(GameObject vObj)
    {
        if (this.m_bLoading)
        {
            return;
        }
        if (this.RightTabAttributePage != null)
        {
            string a = this.RightTabAttributePage.curActivePage.gameObject.name;
            if (this.GetTabType(a) == EVIPPanelTag.NONE)
            {
                LogModule.ErrorLog("VIPMainPanel: SwitchGiftPrivilegeTag() is Error TabType", new object[0]);
                return;
            }
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        this.SetActiveContentTab(EVIPPanelTag.GiftPrivilegeTag);
    }

    public void SwitchRealPayInvestTag(GameObject vObj)
    {
        // Opens the real-pay investment sub-panel (index 13) behind the same guards as the other
        // tab handlers.
        if (this.m_bLoading)
        {
            return;
        }
        if (this.RightTabAttributePage != null)
        {
            string a = this.RightTabAttributePage.curActivePage.gameObject.name;
            if (this.GetTabType(a) == EVIPPanelTag.NONE)
            {
                LogModule.ErrorLog("VIPMainPanel: SwitchGiftPrivilegeTag() is Error TabType", new object[0]);
                return;
            }
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        this.SetActiveContentTab(EVIPPanelTag.RealPayInvestTag);
    }

    // Token: 0x06008DA9 RID: 36265 RVA: 0x0042FF50 File Offset: 0x0042E150
    private EVIPPanelTag GetTabType(string tab_Name)
    {
        // Maps a tab object name to its tag; the names match the EVIPPanelTag member names, and
        // any other string falls to YueKaTag.
        switch (tab_Name)
        {
            case "YueKaTag":
                return EVIPPanelTag.YueKaTag;
            case "VIPInvestTag":
                return EVIPPanelTag.VIPInvestTag;
            case "Recharge":
                return EVIPPanelTag.Recharge;
            case "YuanBaoInvestTag":
                return EVIPPanelTag.YuanBaoInvestTag;
            case "RechargeGiftTag":
                return EVIPPanelTag.RechargeGiftTag;
            case "VipTag":
                return EVIPPanelTag.VipTag;
            case "RMBGift":
                return EVIPPanelTag.RMBGift;
            case "BOSSInvestTag":
                return EVIPPanelTag.BOSSInvestTag;
            case "GiftPrivilegeTag":
                return EVIPPanelTag.GiftPrivilegeTag;
            case "ZaldaRaRecharge":
                return EVIPPanelTag.ZaldaRaRecharge;
            case "RealPayInvestTag":
                return EVIPPanelTag.RealPayInvestTag;
            default:
                return EVIPPanelTag.YueKaTag;
        }
    }

    // Token: 0x06008DAB RID: 36267 RVA: 0x0043006C File Offset: 0x0042F26C
    private void CheckRedPoint()
    {
        // Dots whose reference is still null are skipped instead of throwing.
        bool flag = GameManager.gameManager.UpAndRedPointManager.CheckVipInvcestRedPoint();
        if (this.m_VipInvestRedPoint != null)
        {
            this.m_VipInvestRedPoint.SetActive(flag);
        }

        bool flag2 = GameManager.gameManager.UpAndRedPointManager.CheckRealPayInvcestRedPoint();
        if (this.m_RealPayInvestRedPoint != null)
        {
            this.m_RealPayInvestRedPoint.SetActive(flag2);
        }

        bool flag3 = GameManager.gameManager.UpAndRedPointManager.CheckYueKaRedPoint();
        if (this.m_YueKaRedPoint != null)
        {
            this.m_YueKaRedPoint.SetActive(flag3);
        }
        // The remaining dots are refreshed by their own methods; the last call only asks the
        // red-point manager for the recharge gift state and does not set m_RechargeGiftRedPoint
        // here.
        this.YuanBaoInvestRedPoint();
        this.BOSSInvestRedPoint();
        this.VipRedPoint(false);
        this.SetRMBGiftTagRedPoint();
        this.ShowRechargeRedPoint();
        this.ShowZaldaRaRechargeRedPoint();
        GameManager.gameManager.UpAndRedPointManager.CheckRechargeGiftRedPoint();
    }

    // Token: 0x06008DAC RID: 36268 RVA: 0x00430148 File Offset: 0x0042E348
    public void YuanBaoInvestRedPoint()
    {
        int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestCostType);
        // The dot shows when the manager reports something to claim, or when the player has never
        // opened the tab and it is unlocked. Passing true keeps IsYuanBaoInvestOpen from hiding
        // the button, and since && binds tighter than ||, the open flag gates only the second
        // part.
        bool flag =GameManager.gameManager.UpAndRedPointManager.CheckYuanBaoInvestRedPoint()|| !GameManager.gameManager.PlayerDataPool.IsOpenYuanBaoTouZi && this.IsYuanBaoInvestOpen(true);
        if (this.m_YuanBaoInvestRedPoint != null)
        {
            this.m_YuanBaoInvestRedPoint.SetActive(flag);
        }

        // Same rule for the plus tab, using its own open flag.
        bool flag2 = GameManager.gameManager.UpAndRedPointManager.CheckYuanBaoPlusInvestRedPoint() || !GameManager.gameManager.PlayerDataPool.IsOpenYuanBaoTouZiPlus && this.IsYuanBaoInvestPlusOpen(true);
        if (this.m_YuanBaoInvestPlusRedPoint != null)
        {
            this.m_YuanBaoInvestPlusRedPoint.SetActive(flag2);
        }

    }

    // Token: 0x06008DAD RID: 36269 RVA: 0x004301E0 File Offset: 0x0042E3E0
    public void BOSSInvestRedPoint()
    {
        // Same rule for BOSS investment, using IsOpenBOSSTouZi.
        bool flag = GameManager.gameManager.UpAndRedPointManager.CheckBOSSInvestRedPoint() || !GameManager.gameManager.PlayerDataPool.IsOpenBOSSTouZi && this.IsBOSSInvestOpen(true);
        if (this.m_BOSSInvestRedPoint != null)
        {
            this.m_BOSSInvestRedPoint.SetActive(flag);
        }
    }

    // Token: 0x06008DAE RID: 36270 RVA: 0x0043023C File Offset: 0x0042E43C
    private void VipRedPoint(bool isForceDisable = false)
    {
        // Only asks the red-point manager to check the VIP gift dot; with isForceDisable set to
        // true, nothing happens.
        if (!isForceDisable)
        {
            GameManager.gameManager.UpAndRedPointManager.CheckVipGiftRedPoint();
        }
    }

    // Token: 0x06008DAF RID: 36271 RVA: 0x00430260 File Offset: 0x0042E460
    private void SetRMBGiftTagRedPoint()
    {
        // There is no dot before the first recharge: a zero EMD_TotalRechargeMoney skips the scan
        // and leaves the dot off.
        bool flag = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney) != 0;
        if (flag)
        {
            flag = false;
            List<Tab_RMB> listData = DataInstance<Tab_RMB>.Instance.ListData;
            for (int i = 0; i < listData.Count; i++)
            {
                int num;
                int num2;
                int num3;
                // A row turns the dot on only if it can be shown, is still buyable within its
                // refresh limit, and has its per-item red-point flag set on the player data pool;
                // the first such row ends the scan.
                if (RMBGiftPanel.CanShowItem(listData[i]) && this.CanBuyItemByRefresh(listData[i], out num, out num2, out num3) && GameManager.gameManager.PlayerDataPool.GetRMBRedPoint(listData[i].ID))
                {
                    flag = true;
                    break;
                }
            }
        }
        this.m_RMBGiftRedPoint.SetActive(flag);
    }

    // Token: 0x06008DB0 RID: 36272 RVA: 0x00430318 File Offset: 0x0042E518
    private bool CanBuyItemByRefresh(Tab_RMB vCurRMB, out int MaxNum, out int NowNum, out int RefreshType)
    {
        // Starts as buyable with zero counts; RefreshType 0, -1 and any value outside 1 to 5 keep
        // these defaults.
        bool result = true;
        int num = -1;
        int num2 = -1;
        RefreshType = vCurRMB.RefreshType;
        MaxNum = 0;
        NowNum = 0;
        int refreshType = vCurRMB.RefreshType;
        switch (refreshType)
        {
            case 1:
                // Every limited type needs a mission data id, and a negative MDId makes the row
                // unbuyable.
                if (vCurRMB.MDId < 0)
                {
                    result = false;
                }
                else
                {
                    MaxNum = vCurRMB.LimitValue;
                    // For the daily, weekly and monthly types, the mission value holds a period
                    // stamp with the purchase count in its last two digits. The value divided by
                    // 1000 is passed to TimeCheckHelp.CheckRefreshTime, and when the result equals
                    // the value divided by 100, the last two digits are the count. For example,
                    // with 1234567, 1234 goes in and, if 12345 comes back, the count is 67; a
                    // mismatch leaves NowNum at 0 and the row buyable.
                    num = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    num2 = TimeCheckHelp.CheckRefreshTime(num / 1000, ERefreshType.Daily);
                    if (num / 100 == num2)
                    {
                        NowNum = num % 100;
                        // The row is blocked once the count reaches LimitValue, for example a
                        // count of 3 with a limit of 3.
                        if (num % 100 >= vCurRMB.LimitValue)
                        {
                            result = false;
                        }
                    }
                }
                break;
            case 2:
                if (vCurRMB.MDId < 0)
                {
                    result = false;
                }
                else
                {
                    MaxNum = vCurRMB.LimitValue;
                    num = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    // Same packing as the daily case, checked with the weekly refresh rule.
                    num2 = TimeCheckHelp.CheckRefreshTime(num / 1000, ERefreshType.Weekly);
                    if (num / 100 == num2)
                    {
                        NowNum = num % 100;
                        if (num % 100 >= vCurRMB.LimitValue)
                        {
                            result = false;
                        }
                    }
                }
                break;
            case 3:
                if (vCurRMB.MDId < 0)
                {
                    result = false;
                }
                else
                {
                    MaxNum = vCurRMB.LimitValue;
                    num = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    // Same packing again, checked with the monthly refresh rule.
                    num2 = TimeCheckHelp.CheckRefreshTime(num / 1000, ERefreshType.Month);
                    if (num / 100 == num2)
                    {
                        NowNum = num % 100;
                        if (num % 100 >= vCurRMB.LimitValue)
                        {
                            result = false;
                        }
                    }
                }
                break;
            default:
                // Types 4 and 5 share one rule: the raw mission value is the count with no period
                // stamp, so no refresh is applied here.
                if (refreshType != 4)
                {
                    if (refreshType == 5)
                    {
                        if (vCurRMB.MDId < 0)
                        {
                            result = false;
                        }
                        else
                        {
                            MaxNum = vCurRMB.LimitValue;
                            num = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                            NowNum = num;
                            if (num >= vCurRMB.LimitValue)
                            {
                                result = false;
                            }
                        }
                    }
                }
                else if (vCurRMB.MDId < 0)
                {
                    result = false;
                }
                else
                {
                    MaxNum = vCurRMB.LimitValue;
                    num = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    NowNum = num;
                    if (num >= vCurRMB.LimitValue)
                    {
                        result = false;
                    }
                }
                break;
            case 0:
            case -1:
                break;
        }
        return result;
    }

    // Token: 0x06008DB1 RID: 36273 RVA: 0x00430570 File Offset: 0x0042E770
    private void ShowRechargeRedPoint()
    {
        // The recharge dot is on only while the total recharge in mission data is zero, the
        // reverse of the gate used for the RMB gift dot.
        bool flag = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney) == 0;
        this.m_RechargeRedPoint.SetActive(flag);
    }

    // Token: 0x06008DB2 RID: 36274 RVA: 0x004305A6 File Offset: 0x0042E7A6
    private void ShowZaldaRaRechargeRedPoint()
    {
        // Turns the ZaldaRa recharge dot off in every case.
        GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeZaldaRa);
        this.m_ZaldaraRechargeRedPoint.SetActive(false);
    }

    // Token: 0x06008DB3 RID: 36275 RVA: 0x004305C4 File Offset: 0x0042E7C4
    private void IsZaldaRaRechargeOpen()
    {
        // The tag is hidden outside the editor when IsTiShenFu is true, and also, in the editor
        // too, whenever ChanConnector.IsMLQuickdot1ByBundleId returns false.
        if ((!EnvUtils.IsUnity_Editor() && GfxLogicBrige.Instance.IsTiShenFu()) || !ChanConnector.IsMLQuickdot1ByBundleId())
        {
            this.m_ZaldaraRecharge.SetActive(false);
            return;
        }
        this.m_ZaldaraRecharge.SetActive(true);
    }

    // Token: 0x06008DB6 RID: 36278 RVA: 0x004306CD File Offset: 0x0042E8CD
    private void IsRechargeOpen()
    {
        // Hides the whole right-hand attribute page object, the one whose active page the Switch
        // handlers read by name.
        this.RightTabAttributePage.gameObject.SetActive(false);
    }

    // Token: 0x06008DB7 RID: 36279 RVA: 0x004306E0 File Offset: 0x0042E8E0
    private void IsGiftOpen()
    {
        // Hides the RMB gift tag with no condition.
        this.m_RMBGiftTag.SetActive(false);
    }

    public bool m_bIsFirstLoad = true;

    /// <summary>
    /// Equals the level threshold literal in IsYuanBaoInvestOpen, just as BOSSInvestOpen equals the
    /// 50 in IsBOSSInvestOpen.
    /// </summary>
    public const int YuanBaoInvestOpen = 100;

    // Token: 0x04005759 RID: 22361
    public const int YuanBaoInvestEnd = 100;

    public const int BOSSInvestOpen = 50;

    // Token: 0x0400575B RID: 22363
    public const int BOSSInvestEnd = 50;

    // Token: 0x0400575D RID: 22365
    public UIAttributePage RightTabAttributePage = null;

    // Token: 0x0400575E RID: 22366
    public GameObject RightTabBtns = null;

    // Token: 0x0400575F RID: 22367
    public YueKaPanel m_YueKaPanel = null;

    // Token: 0x04005760 RID: 22368
    public VIPInvestUILogic m_VIPInvestPanel = null;

    // Token: 0x04005761 RID: 22369
    public YuanBaoInvestLogic m_YuanBaoInvestPanel = null;

    // Token: 0x04005762 RID: 22370
    public YuanBaoInvestPlusLogic m_YuanBaoInvestPlusPanel = null;

    // Token: 0x04005763 RID: 22371
    public RechargePanel m_Recharge = null;

    // Token: 0x04005764 RID: 22372
    public RechargeGiftPanel m_RechargeGift = null;

    public VipUILogic m_VIPPanel = null;

    // Token: 0x04005765 RID: 22373
    public RMBGiftPanel m_RMBGiftPanel = null;

    // Token: 0x04005766 RID: 22374
    public GameObject m_panelContainer = null;

    // Token: 0x04005767 RID: 22375
    public GameObject m_YuanBaoBtn = null;

    /// <summary>
    /// Hidden by IsYuanBaoInvestPlusOpen when the plus tab does not apply; filled from list index
    /// 4.
    /// </summary>
    public GameObject m_YuanBaoPlusBtn = null;

    // Token: 0x04005768 RID: 22376
    public UIGrid m_Grid = null;

    // Token: 0x04005769 RID: 22377
    public GameObject m_YueKaRedPoint = null;

    // Token: 0x0400576B RID: 22379
    public GameObject m_VipInvestRedPoint = null;

    // Token: 0x0400576C RID: 22380
    public GameObject m_YuanBaoInvestRedPoint = null;

    // Token: 0x0400576E RID: 22382
    public GameObject m_YuanBaoInvestPlusRedPoint = null;

    // Token: 0x0400576F RID: 22383
    public GameObject m_RechargeGiftRedPoint = null;

    // Token: 0x04005770 RID: 22384
    public GameObject m_RechargeGiftTag = null;

    // Token: 0x04005772 RID: 22386
    public GameObject m_RechargeRedPoint = null;

    // Token: 0x04005773 RID: 22387
    public GameObject m_RMBGiftRedPoint = null;

    // Token: 0x04005774 RID: 22388
    public GameObject m_CloseBtn = null;

    /// <summary>
    /// Title sprite whose spriteName SetActiveContentTab changes for each tab.
    /// </summary>
    public UISprite m_Title = null;

    // Token: 0x04005776 RID: 22390
    private EVIPPanelTag m_currentTabIndex;

    /// <summary>
    /// Hidden by IsBOSSInvestOpen when BOSS investment does not apply; list index 17.
    /// </summary>
    private GameObject m_BOSSInvestTag = null;

    /// <summary>
    /// Set by IsRMBGiftOpen and then hidden by IsGiftOpen; list index 19.
    /// </summary>
    private GameObject m_RMBGiftTag = null;

    // Token: 0x04005780 RID: 22400
    private GameObject m_BOSSInvestRedPoint = null;

    /// <summary>
    /// Assigned in InitPage when sub-panel 7 is built.
    /// </summary>
    private BOSSInvestPanel m_BOSSInvestPanel = null;

    /// <summary>
    /// Visibility is set by IsZaldaRaRechargeOpen; list index 20.
    /// </summary>
    private GameObject m_ZaldaraRecharge = null;

    /// <summary>
    /// Set inactive each time ShowZaldaRaRechargeRedPoint runs.
    /// </summary>
    private GameObject m_ZaldaraRechargeRedPoint = null;

    private GameObject m_GiftPrivilegeTag = null;

    private GameObject m_RealPayInvestTag = null;

    /// <summary>
    /// Set from CheckRealPayInvcestRedPoint in CheckRedPoint, which null-checks it first.
    /// </summary>
    private GameObject m_RealPayInvestRedPoint = null;

    /// <summary>
    /// The tab handlers and SwitchPanel return early while this is true.
    /// </summary>
    private bool m_bLoading = false;
}
