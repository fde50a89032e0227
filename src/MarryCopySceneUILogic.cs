/*
 * Drives the marriage copy scene panel. Awake binds widgets and button handlers from the
 * AttributeList by index, fills the reward icons from a table row, and writes the attempt and help
 * counters; the counters are rewritten whenever Event_UpdateMarryCopyScenePanelInfo fires.
 * Counters come from mission data values whose low two decimal digits hold a count and whose
 * higher digits hold a refresh stamp checked with TimeCheckHelp. The buttons enter the copy scene
 * as team leader, create or invite into a team tied to m_PlatformId, shout for members, and ask
 * the partner for, or buy, an extra attempt by sending network messages.
 */
using Games.Item;
using Games.LogicObj;
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

public class MarryCopySceneUILogic : ComponentBase
{
    /// <summary>
    /// Team target and team-creation id used by every team request here; SetTargetPlatformAndShout
    /// also writes it into the team's auto-match target.
    /// </summary>
    public int m_PlatformId = 5;
    /// <summary>
    /// Copy scene id sent with the enter and buy requests, and used in Awake to load the limit row
    /// that InitNumLabel and GetAddJoinCount read.
    /// </summary>
    private int m_CopySceneId = 1200;

    private int m_BitNum = 0;
    private GameObject m_ItemRoot = null;
    private UILabel m_BuyNumLabal = null;
    private UILabel m_CurNumLabel = null;
    private UILabel m_CostNumLabel = null;
    /// <summary>
    /// Static, so it is not tied to this panel instance; ShoutToTeamOnClick sets it just before
    /// requesting a new team when the player has none.
    /// </summary>
    public static bool bShoutTeam = false;

    /// <summary>
    /// Null when the table has no row for m_CopySceneId; InitNumLabel then leaves the counter
    /// labels untouched.
    /// </summary>
    Tab_CopySceneLimit vCopySceneData = null;

    Obj_MainPlayer vMainPlayer
    {
        get
        {
            return ObjManager.Instance.MainPlayer;
        }
    }

    PlayerData vPlayData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool;
        }
    }

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(11501);
        vCopySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(m_CopySceneId);

        // Order matters: InitAttr assigns m_ItemRoot and the labels, which InitRewardItem and
        // InitNumLabel dereference.
        InitAttr();
        InitRewardItem();
        InitNumLabel();

        // Called directly so that the UI cache entry and the refresh event listener are set up as
        // part of Awake.
        OnEnable();
    }

    public override void OnEnable()
    {
        UIManager.AddCacheUIInfo((int)EUIType.UIMarryCopyScene);

        // UpdateInfo only rebuilds the counter labels; OnDisable removes this same handler so a
        // hidden panel is not refreshed.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMarryCopyScenePanelInfo, UpdateInfo);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMarryCopyScenePanelInfo, UpdateInfo);
    }

    void UpdateInfo()
    {
        InitNumLabel();
    }

    void InitAttr()
    {
        AttributeList attr = GetAttrList();
        // Fixed indexes into the AttributeList: the prefab must list the item root first, then the
        // buy, current and cost labels in that order, and six buttons in the order wired below.
        m_ItemRoot = attr.m_lstGameObj[0];
        m_BuyNumLabal = attr.m_lstLabel[0];
        m_CurNumLabel = attr.m_lstLabel[1];
        m_CostNumLabel = attr.m_lstLabel[2];
        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(ChallengeOnClick)));
        attr.m_lstUIButton[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(InvitePartnerOnClick)));
        attr.m_lstUIButton[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(InviteDiffSexFriendOnClick)));
        attr.m_lstUIButton[3].onClick.Add(new EventDelegate(new EventDelegate.Callback(ShoutToTeamOnClick)));
        attr.m_lstUIButton[4].onClick.Add(new EventDelegate(new EventDelegate.Callback(BuyNumForPartnerOnClick)));
        attr.m_lstUIButton[5].onClick.Add(new EventDelegate(new EventDelegate.Callback(BuyNumOnClick)));
    }

    //挑战队伍选择
    public void ChallengeOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        // Only a team leader sends the enter request; a member gets a tip, and a player with no
        // team gets a box whose callback is BuildTeam.
        if (ObjManager.Instance.MainPlayer.IsInTeam())
        {
            if (ObjManager.Instance.MainPlayer.IsTeamLeader() == true)
            {
                var msg = new CG_RequestGoToCopyScene();
                msg.CopySceneId = m_CopySceneId;
                NetworkSystem.Instance.SendMessage(msg);
            }
            else
            {
                MessageTipManager.ShowTips(1662069);
            }
        }
        else
        {
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(24023), null, BuildTeam);
        }
    }

    //创建队伍
    public void BuildTeam()
    {
        GameManager.gameManager.TeamManager.RequestBuildTeam(m_PlatformId);
    }

    //邀请伴侣
    public void InvitePartnerOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);


        // A guid of zero or less means no partner; the invite stops there, as it does when the
        // partner is offline.
        if (vPlayData.PartnerGuid <= 0)
        {
            MessageTipManager.ShowTips(2030454);
            return;
        }

        if (!GameManager.gameManager.FriendManager.GetPartnerOnlineState())
        {
            MessageTipManager.ShowTips(2030455);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);

        // The team panel is opened only when already in a team; the invite is sent either way.
        if (vMainPlayer.IsInTeam())
        {
            //判断打开的队伍界面的状态 是否是创建队伍的
            UIManager.ShowUI((int)EUIType.UIPartnerTeamUIPanel);
        }

        long vParnerId = GameManager.gameManager.PlayerDataPool.PartnerGuid;

        string vParnerName = GameManager.gameManager.PlayerDataPool.PartnerName;

        GameManager.gameManager.TeamManager.RequestInvitePlayer(vParnerId, vParnerName, m_PlatformId);
    }

    //邀请异性好友
    public void InviteDiffSexFriendOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);

        if (vMainPlayer.IsInTeam())
        {
            //判断打开的队伍界面的状态 是否是创建队伍的
            UIManager.ShowUI((int)EUIType.UIPartnerTeamUIPanel);
        }

        List<FriendUnit> vDiffList = GameManager.gameManager.FriendManager.GetSortDiffFriendList();

        if (vDiffList.Count > 0)
        {
            // Range with int arguments excludes the upper bound, so the index always falls inside
            // the list, e.g. 0 to 2 for three friends.
            int nIndex = UnityEngine.Random.Range(0, vDiffList.Count);

            long nDiffGuid = vDiffList[nIndex].Guid;

            string vName = vDiffList[nIndex].Name;

            GameManager.gameManager.TeamManager.RequestInvitePlayer(nDiffGuid, vName, m_PlatformId);
        }
        else
        {
            MessageTipManager.ShowTips(2030459);
        }
        // The list goes back to the pool on both paths, so it must not be kept or used after this
        // line.
        MyListPool<FriendUnit>.Recycle(vDiffList);
    }

    //喊话世界
    public void ShoutToTeamOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);

        if (vMainPlayer.IsInTeam())
        {
            if (vMainPlayer.IsTeamLeader())
            {
                // When the team already targets this platform, the panel's callback only shouts;
                // otherwise SetTargetPlatformAndShout switches the target first.
                if (GameManager.gameManager.TeamManager.AutoMatchTargetId != m_PlatformId)
                {
                    UIManager.ShowUI((int)EUIType.UIPartnerTeamUIPanel, SetTargetPlatformAndShout);
                }
                else
                {
                    UIManager.ShowUI((int)EUIType.UIPartnerTeamUIPanel, Shout);
                }
            }
            else
            {
                // A member cannot shout for the team; the box offers LeaveTeam instead.
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(24009), null, LeaveTeam);
            }
        }
        else
        {
            bShoutTeam = true;
            BuildTeam();
        }
    }

    //离开队伍
    public void LeaveTeam()
    {
        GameManager.gameManager.TeamManager.RequestQuitTeam(ObjManager.Instance.MainPlayer.GUID);
    }

    //喊话队伍
    public void Shout(bool bSuccess, params object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_OnceShoutTeamTarget);
    }

    public void SetTargetPlatformAndShout(bool bSuccess, params object[] param)
    {
        // The team's target becomes this copy scene's platform, here at once for the shout and on
        // the server for the team.
        TeamManager teamManager = GameManager.gameManager.TeamManager;
        teamManager.AutoMatchTargetId = m_PlatformId;
        // Minimum limit, maximum limit and auto-match flag are passed back unchanged, so only the
        // target changes.
        teamManager.RequestChangeTeamTarget(m_PlatformId, teamManager.MinLimit, teamManager.MaxLimit, teamManager.AutoMatch);
        Shout(bSuccess, param);
    }

    void InitRewardItem()
    {
        Tab_MarryShowItem vData = DataInstance<Tab_MarryShowItem>.Instance.GetDataById((int)EItemShowType.ITEMSHOWTYPE_MARRY);

        if (vData == null)
            return;

        Transform vTransform = m_ItemRoot.transform;

        for (int i = 0; i < vTransform.childCount; i++)
        {
            GameObject vItemObj = vTransform.GetChild(i).gameObject;

            UIItemCtrl vCtrl = this.CheckAndAddComp<UIItemCtrl>(vItemObj);

            CItem vItem = new CItem();

            // Child i reads entry i of both lists, so the row must hold at least as many items and
            // counts as m_ItemRoot has children.
            vItem.ItemId = vData.ItemIDList[i];

            vItem.ItemCount = vData.ItemCountList[i];

            vCtrl.ChangeItem(vItem, m_BitNum);

            vCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
    }

    void InitNumLabel()
    {
        if (vCopySceneData == null)
            return;

        // Fixed cost shown beside the buy button; BuyNumOnClick checks the same 50 against both
        // currencies.
        m_CostNumLabel.text = "50";

        //每日次数
        int nDailyMd = GetMDParam(vCopySceneData.MDId);

        //购买次数
        int nBuyMD = GetMDParam(vCopySceneData.BuyAttendTimesMDID);

        //请求次数
        int nReqMD = GetMDParam(2023);

        // Stored values pack stamp * 100 + count, e.g. 1234502 gives stamp 12345 and count 2; when
        // CheckRefreshTime returns a different stamp, the stored counts belong to an earlier
        // period.
        int vNewDaily = TimeCheckHelp.CheckRefreshTime(nDailyMd / 100, ERefreshType.DailyAtFive);

        string vCurMissionStr = string.Empty;

        string vBuyMissoionStr = string.Empty;

        int nBase = GetAddJoinCount();

        // After a refresh, both counters show 1 without reading the stored counts.
        if (nDailyMd / 100 != vNewDaily)
        {
            vCurMissionStr = "[34BA45]" + 1.ToString();

            vBuyMissoionStr = "[34BA45]" + 1.ToString();
        }
        else
        {
            // Left attempts are base attempts plus bought plus item-added minus used, e.g.
            // AttendTimes 1, one bought, none added and one used gives 1; a zero gets a different
            // color tag than other values.
            int nLeftCount = vCopySceneData.AttendTimes + nBuyMD % 100 + nBase - nDailyMd % 100;

            vCurMissionStr = nLeftCount == 0 ? "[F93F4C]" + nLeftCount.ToString() : "[34BA45]" + nLeftCount.ToString();

            //求助次数
            nLeftCount = 1 - nReqMD % 100;

            // One help request is allowed: a stored count of 1 shows 0, the same case that
            // BuyNumOnClick refuses.
            vBuyMissoionStr = nLeftCount == 0 ? "[F93F4C]" + nLeftCount.ToString() : "[34BA45]" + nLeftCount.ToString();
        }

        m_CurNumLabel.text = StrDictionary.GetClientDictionaryString(2030411, vCurMissionStr);

        m_BuyNumLabal.text = StrDictionary.GetClientDictionaryString(2030413, vBuyMissoionStr);
    }

    int GetAddJoinCount()
    {
        // A UseItemAddCountID of -1 means the row has no item-added attempts.
        if (vCopySceneData.UseItemAddCountID == -1)
            return 0;

        int nMD = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCopySceneData.UseItemAddCountID);

        int nNewDaily = TimeCheckHelp.CheckRefreshTime(nMD / 100, ERefreshType.DailyAtFive);

        int nNumValue = 0;

        // A stale stamp means the added count is from an earlier period, so 0 is returned;
        // otherwise the low two digits are returned.
        if (nMD / 100 != nNewDaily)
        {
            nNumValue = 0;
        }
        else
        {
            nNumValue = nMD % 100;
        }

        return nNumValue;
    }

    int GetMDParam(int nMDId)
    {
        return GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)nMDId);
    }

    //请求伴侣以前副本次数
    void BuyNumForPartnerOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);

        if (vPlayData.PartnerGuid <= 0)
        {
            MessageTipManager.ShowTips(2030454);
            return;
        }

        if (!GameManager.gameManager.FriendManager.GetPartnerOnlineState())
        {
            MessageTipManager.ShowTips(2030455);
            return;
        }

        int nTime = vPlayData.MarryAskFubenTime;

        // MarryAskFubenTime holds a Time.time deadline in whole seconds; e.g. set at 100.4 it
        // becomes 130, and a click at 112.9 shows 17 seconds left.
        if (nTime > Time.time)
        {
            MessageTipManager.ShowTips(2030493, (int)(nTime - Time.time));
            return;
        }

        MessageTipManager.ShowTips(2030479);

        // The partner guid goes in the GuildId field, sent with type 2.
        CG_AskForMarryGift vMsg = new CG_AskForMarryGift();
        vMsg.GuildId = GameManager.gameManager.PlayerDataPool.PartnerGuid;
        vMsg.type = 2;
        NetworkSystem.Instance.SendMessage(vMsg);

        // The 30-second cooldown starts only after the request is sent, and it is stored on the
        // shared player data rather than on this panel.
        vPlayData.MarryAskFubenTime = (int)(Time.time + 30);
    }

    //购买以前副本次数
    void BuyNumOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);

        if (vPlayData.PartnerGuid <= 0)
        {
            MessageTipManager.ShowTips(2030456);
            return;
        }

        // Refused only when both bound and unbound currency are under 50; either balance reaching
        // 50 is enough.
        if (vPlayData.Money.GetMoney_BindYuanBao() < 50 && vPlayData.Money.GetMoney_YuanBao() < 50)
        {
            //余额不足
            MessageTipManager.ShowTips(3103);
            return;
        }

        //次数已经达到最大
        int vLeftNumMD = GetMDParam(2023);

        // Same mission data id as the help counter in InitNumLabel; only the low two digits are
        // read here, not the stamp.
        if (vLeftNumMD % 100 >= 1)
        {
            MessageTipManager.ShowTips(2030457);
            return;
        }

        if (!GameManager.gameManager.FriendManager.GetPartnerOnlineState())
        {
            // With the partner offline the purchase must be confirmed; AgreeBuyFubenTime then
            // sends the same request as the online branch.
            MessageBoxLogic.OpenOKCancelBox(2030458, -1, AgreeBuyFubenTime);
        }
        else
        {
            CG_BuyCopySceneCout_Ask vMsg = new CG_BuyCopySceneCout_Ask();

            vMsg.CopySceneId = m_CopySceneId;

            NetworkSystem.Instance.SendMessage(vMsg);
        }
    }

    void AgreeBuyFubenTime()
    {
        CG_BuyCopySceneCout_Ask vMsg = new CG_BuyCopySceneCout_Ask();

        vMsg.CopySceneId = m_CopySceneId;

        NetworkSystem.Instance.SendMessage(vMsg);
    }
}
