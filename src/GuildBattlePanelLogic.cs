/*
 * Hosts the guild battle window and switches between the ready sub-panel and the begin sub-panel
 * by battle state. Awake binds both sub-panels, registers for the battle-info reply event, and
 * hides both sub-panels. It then either asks the server for fresh info or renders the cached state
 * straight away, and the reply event reruns Init. Init activates one sub-panel and calls its
 * OnEnable so it redraws. The enter-scene click checks entry status, guild membership and join
 * time before sending the enter request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;

class GuildBattlePanelLogic : ComponentBase
{
    GuildBattleReadyPanelLogic ReadyLogic;
    GuildBattleBeginPanelLogic BeginLogic;

    GuildBattleData GuildBattleInfo
    {
        get { return GameManager.gameManager.GuildManager.GuildBattle; }
    }

    ServerConfig ServerCfg
    {
        get { return GameManager.gameManager.ServerCfg; }
    }

    public override void Awake()
    {
        InitInspector();
        // OnEnable registers the reply handler before any request is sent, so the reply cannot
        // arrive unhandled. ClearPanel then keeps both sub-panels hidden until Init picks one.
        OnEnable();

        ClearPanel();

        if (NeenRequest())
        {
            CG_RequestGuildBattleInfo msg = new CG_RequestGuildBattleInfo();
            NetworkSystem.Instance.SendMessage(msg);
        }
        else
        {
            Init();
        }
    }

    void InitInspector()
    {
        AttributeList mAtt = transform.GetComponent<AttributeList>();

        List<GameObject> mObj = mAtt.m_lstGameObj;
        List<UIButton> mButton = mAtt.m_lstUIButton;

        ReadyLogic = this.CheckAndAddComp<GuildBattleReadyPanelLogic>(mObj[0]);
        BeginLogic = this.CheckAndAddComp<GuildBattleBeginPanelLogic>(mObj[1]);

        // Button slot 1 gets the enter-scene handler; slot 0 is not wired here.
        mButton[1].onClick.Add(new EventDelegate(OnEnterSceneBtnClick));
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_RetRequestGuildBattleInfo, Init);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RetRequestGuildBattleInfo, Init);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    void Init()
    {
        // Close, Default and NotBegin show the ready panel. Every other state shows the begin
        // panel, which itself splits on TwoRoundEnd.
        if (GuildBattleInfo.State == EGuildBattleState.Close || GuildBattleInfo.State == EGuildBattleState.Default || GuildBattleInfo.State == EGuildBattleState.NotBegin)
        {
            ReadyLogic.SetRootObjActive(true);
            ReadyLogic.OnEnable();
        }
        else
        {
            BeginLogic.SetRootObjActive(true);
            BeginLogic.OnEnable();
        }
    }

    /// <summary>
    /// Returns false, keeping the cached data, only when the cached state still fits the current
    /// time window. Close never requests. OneRound, OneRoundEnd and TwoRound always request.
    /// </summary>
    bool NeenRequest()
    {
        if(GuildBattleInfo.State == EGuildBattleState.Close)
        {
            return false;
        }

        System.DateTime vDateTime = ServerTimeHelper.GetCurDateTime();
        int nWeek = (int)vDateTime.DayOfWeek == 0 ? 7 : (int)vDateTime.DayOfWeek;
        // nTime packs weekday, hour and minute; for example, Wednesday 19:30 gives
        // 3*10000+19*100+30 = 31930. The checks below are strict, so a time exactly on a boundary
        // triggers a request.
        int nTime = nWeek*10000 + vDateTime.Hour*100 + vDateTime.Minute;
        if(GuildBattleInfo.State == EGuildBattleState.Default || GuildBattleInfo.State == EGuildBattleState.NotBegin)
        {
            if(nTime > ServerCfg.GuildBattleNotBeginTime && nTime < ServerCfg.GuildBattleReadyTime)
            {
                return false;
            }
        }
        else if(GuildBattleInfo.State == EGuildBattleState.ReadyBegin)
        {
            if (nTime > ServerCfg.GuildBattleReadyTime && nTime < ServerCfg.GuildBattleOneRoundTime)
            {
                return false;
            }
        }
        else if(GuildBattleInfo.State == EGuildBattleState.TwoRoundEnd)
        {
            if (nTime > ServerCfg.GuildBattleEndTwoRoundTime && nTime < ServerCfg.GuildBattleNotBeginTime)
            {
                return false;
            }
        }
        return true;
    }

    void ClearPanel()
    {
        ReadyLogic.SetRootObjActive(false);
        BeginLogic.SetRootObjActive(false);
    }

    public void OnEnterSceneBtnClick()
    {
        // A player who has already entered gets tip 14208 and no request is sent.
        if (GuildBattleInfo.IsEnteredGuildBattle())
        {
            MessageTipManager.ShowTips(14208);
            return;
        }

        if (!GuildBattleInfo.CanEnterGuildBattleScene(GameManager.gameManager.PlayerDataPool.GuildId))
        { 
            return;
        }

        GuildContainer vContain = GameManager.gameManager.GuildManager.GuildContainerForMem;
        WELTATROGuildMember vMember = null;
        // Without an entry for the main player in the member dictionary, the click silently does
        // nothing.
        if (!vContain.GuildMemberDict.TryGetValue(Singleton<ObjManager>.Instance.MainPlayer.GUID, out vMember))
        {
            return;
        }

        // JoinTime is divided by 10000 before being subtracted from the server time. A difference
        // below 3600000 shows tip 14203 and blocks entry.
        if(ServerTimeHelper.CurServerTime - vMember.JoinTime/10000 < 3600000)
        {
            MessageTipManager.ShowTips(14203);
            return;
        }

        CG_RequestEnterGuildBattleScene msg = new CG_RequestEnterGuildBattleScene();
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void OnCloseBtnClick()
    {
    }
}
