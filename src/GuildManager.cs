/*
 * Client-side cache of guild data, filled from server messages and read by the UI. It holds two
 * GuildContainer objects: one for the list of all guilds and one for the player's own guild and
 * its members. Most public methods delegate to the member container, so they need a
 * SetGuildMemberData call first. Loading the own guild also copies its id, name and the main
 * player's position into PlayerDataPool. Battle, defence, refine, blessing and
 * temporary-incantation data sit in separate fields, and several methods only build and send
 * request messages.
 */
using Games;
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

public class GuildManager
{
    //每次申请最大个数为10
    public const int MAX_NEEDACCEPT_COUNT = 10;
    //帮会小队成员数量10
    public const int Max_GUILDTEAMMEMBER_COUNT = 10;
    /// <summary>
    /// Backs guild listing and search. SetGuildsData replaces it whole rather than updating it.
    /// </summary>
    GuildContainer m_GuildContainerForGuild = new GuildContainer();
    /// <summary>
    /// Null until SetGuildMemberData runs; after that, each member and proposer method here reads
    /// or writes it.
    /// </summary>
    public GuildContainer m_GuildContainerForMem;
    public Dictionary<long, GuildMemberUnit> GuildDict
    {
        get { return m_GuildContainerForGuild.GuildDict; }
    }
    public Dictionary<long, WELTATROGuildMember> GuildMemberDict
    {
        // Throws a NullReferenceException when the member container has not been set yet, unlike
        // CurGuild.
        get { return m_GuildContainerForMem.GuildMemberDict;}
    }

    public GuildContainer GuildContainerForMem
    {
        get
        {
            return m_GuildContainerForMem;
        }
    }

    /// <summary>
    /// 当前玩家的帮会
    /// </summary>
    public GuildMemberUnit CurGuild
    {
        get
        {
            if (m_GuildContainerForMem != null)
                return m_GuildContainerForMem.CurGuild;
            return null;
        }
    }
    /// <summary>
    /// 帮会战数据
    /// </summary>
    GuildBattleData m_GuildBattle = new GuildBattleData();
    public GuildBattleData GuildBattle
    {
        get { return m_GuildBattle; }
    }
    /// <summary>
    /// 帮会守卫数据
    /// </summary>
    GuildDefenceData m_GuildDefenceBattle = new GuildDefenceData();
    public GuildDefenceData GuildDefenceBattle
    {
        get { return m_GuildDefenceBattle; }
    }
    /// <summary>
    /// 帮会炼力数据
    /// </summary>
    GuildRefineForceData m_GuildRefineForce = new GuildRefineForceData();
    public GuildRefineForceData GuildRefineForce
    {
        get { return m_GuildRefineForce; }
    }

    /// <summary>
    /// 设置帮会信息
    /// </summary>
    public void  SetGuildsData(List<WELTATROGuildData> guildData)
    {
        // A new container replaces the old one, so guilds missing from guildData are gone
        // afterwards.
        m_GuildContainerForGuild = new GuildContainer(guildData);
    }
    
    public List<GuildMemberUnit> GetGuilds()
    {
         return m_GuildContainerForGuild.GetGuildsList();
    }

    private bool mFromGuildtoFriendUI = false;
    public bool FromGuildtoFriendUI
    {
        get
        {
            return mFromGuildtoFriendUI;
        }
        set
        {
            mFromGuildtoFriendUI = value;
        }
    }

    /// <summary>
    /// The field is public as well, so the property and direct writes share one value.
    /// </summary>
    public bool m_OpenMark = false;
    public bool OpenMark
    {
        get
        {
            return m_OpenMark;
        }
        set
        {
            m_OpenMark = value;
        }
    }


    /// <summary>
    /// 搜索帮会信息
    /// </summary>
    public List<GuildMemberUnit> SearchGuild(List<long> guildIds)
    {
        // Keeps the order of guildIds and drops ids not in the cached list. Duplicates repeat: for
        // [5, 9, 5] with only 5 cached, the result holds guild 5 twice.
        List<GuildMemberUnit> result = new List<GuildMemberUnit>();
        for (int i = 0; i < guildIds.Count; i++)
        {
            if (m_GuildContainerForGuild.GuildDict.ContainsKey(guildIds[i]))
            {
                result.Add(m_GuildContainerForGuild.GuildDict[guildIds[i]]);
            }
        }
        return result;
    }


    /// <summary>
    /// 设置帮会成员信息
    /// </summary>
    public void SetGuildMemberData(WELTATROGuildData guildMemberData)
    {
        // The container must be assigned before GetPositionInGuild runs below, since that lookup
        // reads it.
        m_GuildContainerForMem = new GuildContainer(guildMemberData);
        if (GameManager.gameManager.PlayerDataPool != null)
        {
            GameManager.gameManager.PlayerDataPool.GuildId = guildMemberData.Guid;
            GameManager.gameManager.PlayerDataPool.GuildName = guildMemberData.Name;
            if (Singleton<ObjManager>.GetInstance().MainPlayer != null)
            {
                // Skipped when no main player exists, leaving the last stored GuildPosition in
                // place.
                GameManager.gameManager.PlayerDataPool.GuildPosition = GameManager.gameManager.GuildManager.GetPositionInGuild(Singleton<ObjManager>.GetInstance().MainPlayer.GUID);
            }
            GameManager.gameManager.PlayerDataPool.HonorData.UpdateGuildTile();
        }
    }

    /// <summary>
    /// Member data can arrive over several messages. Stage 1 starts a new container and later
    /// stages feed the same one, so any stage other than 1 needs a container from an earlier call.
    /// </summary>
    public void SetGuildMemberData(GC_GetAllGuildMembersData_Ret vMsg)
    {
        //第一次拿最新的成员数据分帧时需要新建一个容器
        if (1 == vMsg.Stage)
        {
            m_GuildContainerForMem = new GuildContainer();
        }
        
        m_GuildContainerForMem.InitData(vMsg);
        if (GameManager.gameManager.PlayerDataPool != null)
        {
            // Id and name are copied on every stage, and CurGuild must be set by InitData for this
            // to work.
            GameManager.gameManager.PlayerDataPool.GuildId = m_GuildContainerForMem.CurGuild.GuildGuidId;
            GameManager.gameManager.PlayerDataPool.GuildName = m_GuildContainerForMem.CurGuild.GuildName;

            // Stage 2 is treated as the point where the member list is complete enough to look up
            // the main player's position and refresh the honor title.
            if (2 == vMsg.Stage)
            {
                if (Singleton<ObjManager>.GetInstance().MainPlayer != null)
                {
                    GameManager.gameManager.PlayerDataPool.GuildPosition = GameManager.gameManager.GuildManager.GetPositionInGuild(Singleton<ObjManager>.GetInstance().MainPlayer.GUID);
                }
                GameManager.gameManager.PlayerDataPool.HonorData.UpdateGuildTile();
            }
        }
    }
    /// <summary>
    /// The three flag setters run before SetGuildAlertsType because it ORs their results. Each
    /// reads CurGuild, so guild member data must be loaded first.
    /// </summary>
    public void SetGuildRedPoints()
    {
        SetGuildMemberAlert();
        SetGuildGroupAlert();
        SetGuildWelfareAlert();
        SetGuildAlertsType();
    }
    void SetGuildMemberAlert()
    {
        // True exactly when the guild has pending join requests.
        GameManager.gameManager.PlayerDataPool.GuildAlert.MemberAlert = this.CurGuild.GuildProposersList.Count > 0 ? true : false;
    }
    void SetGuildGroupAlert()
    {
        // Stops at the first group that has pending proposers.
        for (int i = 0; i < this.CurGuild.GuildGroupDataList.Count; i++)
        {
            if (this.CurGuild.GuildGroupDataList[i].GroupProposers.Count > 0)
            {
                GameManager.gameManager.PlayerDataPool.GuildAlert.GroupAlert = true;
                break;
            }
        }
    }
    void SetGuildWelfareAlert()
    {
        List<WELTATROGuildMember> groupdatalist = this.CurGuild.GuildMemberDataList;
        for (int j = 0; j < groupdatalist.Count; j++)
        {
            // Needs a main player. When the player has no entry, WelfareAlert keeps its previous
            // value.
            if (groupdatalist[j].CharGuid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
            {
                GameManager.gameManager.PlayerDataPool.GuildAlert.WelfareAlert = groupdatalist[j].CharDividend > 0 ? true : false;
            }
        }
    }

    void SetGuildAlertsType()
    {
        // One combined flag: true if any of the three guild alerts is set.
        GameManager.gameManager.PlayerDataPool.GuildAlertType = GameManager.gameManager.PlayerDataPool.GuildAlert.MemberAlert ||
                                                                    GameManager.gameManager.PlayerDataPool.GuildAlert.GroupAlert ||
                                                                    GameManager.gameManager.PlayerDataPool.GuildAlert.WelfareAlert;
    }
    /// <summary>
    /// 新人加入帮会
    /// </summary>
    public bool AddMemberToGuild(long guildId, WELTATROGuildMember guildMember)
    {
        // -1 marks no guild and is rejected; otherwise the container's result is returned.
        if (guildId == -1)
            return false;
        return m_GuildContainerForMem.AddGuildMember(guildId, guildMember);
    }

    /// <summary>
    /// 某人退出帮会
    /// </summary>
    public bool DeleteMemberFromGuild(long guildId, long deletePlayerId)
    {
        // guildId is only checked for -1; removal goes by player id alone.
        if (guildId == -1 || deletePlayerId == -1)
            return false;
        return m_GuildContainerForMem.DelGuildMember(deletePlayerId);
    }

    /// <summary>
    /// 交换职务
    /// </summary>
    public bool ChangeMemberPosition(int position, long upPlayerId, long downPlayerId)
    {
        // Only upPlayerId is checked, against 0; downPlayerId is passed on unchecked.
        if (upPlayerId == 0)
            return false;
        return m_GuildContainerForMem.ChangeGuildMemPosition(position, upPlayerId, downPlayerId);
    }

    /// <summary>
    /// 获取玩家在帮会中的职位
    /// </summary>
    public int GetPositionInGuild(long playerId)
    {
        // -1 when no member data is loaded.
        if (m_GuildContainerForMem != null)
            return m_GuildContainerForMem.GetGuildMemberPosition(playerId);
        else
            return -1;
    }

    /// <summary>
    /// 设置玩家在帮会中小队
    /// </summary>
    public void SetGuildPositionAndGroupId(long playerId, int groupId, int guildPosition)
    {
        // Writes straight to the member container with no null check.
        m_GuildContainerForMem.SetGuildMemberPositionAndGroup(playerId, groupId, guildPosition);
    }

    /// <summary>
    /// 获取指定公会信息
    /// </summary>
    public GuildMemberUnit GetGuild(long GuildId)
    {
        // Looks up the guild-list container, not the player's own guild; null for an unknown id.
        GuildMemberUnit guildInfo = null;
        if (GuildDict.TryGetValue(GuildId, out guildInfo))
            return guildInfo;
        else
            return null;
    }

    /// <summary>
    /// 获取成员信息
    /// </summary>
    public List<WELTATROGuildMember> GetGuildMemList()
    {
        // The list comes from MyListPool and belongs to the caller, who can hand it back with
        // MyListPool.Recycle. Order follows dictionary enumeration.
        List<WELTATROGuildMember> memList = MyListPool<WELTATROGuildMember>.Get();
        foreach(var memInfo in GuildMemberDict.Values)
        {
            memList.Add(memInfo);
        }
        return memList;
    }

    public List<WELTATROGuildMember> GetOnlineGuildMem()
    {
        // Together with GetUnOnlineGuildMem this splits the members by IsOnline, so each member
        // lands in exactly one of the two lists.
        List<WELTATROGuildMember> memList = MyListPool<WELTATROGuildMember>.Get();
        foreach (var memInfo in GuildMemberDict.Values)
        {
            if (memInfo.IsOnline)
            {
                memList.Add(memInfo);
            }
        }
        return memList;
    }

    public List<WELTATROGuildMember> GetUnOnlineGuildMem()
    {
        List<WELTATROGuildMember> memList = MyListPool<WELTATROGuildMember>.Get();
        foreach (var memInfo in GuildMemberDict.Values)
        {
            if (!memInfo.IsOnline)
            {
                memList.Add(memInfo);
            }
        }
        return memList;
    }

    //根据玩家id获取公会成员信息
    public WELTATROGuildMember GetGuildMemberData(long playeId)
    {
        WELTATROGuildMember member = new WELTATROGuildMember();
        GuildMemberDict.TryGetValue(playeId, out member);
        return member;
    }

    /// <summary>
    /// 设置申请列表
    /// </summary>
    public void SetGuildProposers(List<WELTATROGuildProposer> proposerList)
    {
        // Needs member data loaded; the proposer and setting methods that follow write to the same
        // container.
        m_GuildContainerForMem.SetGuildProposers(proposerList);
    }

    public void SetGuildProposersClear()
    {
        m_GuildContainerForMem.SetGuildProposerClear();
    }

    /// <summary>
    /// 设置是否自动接受
    /// </summary>
    public void SetGuildAutoAccept(bool result)
    {
        m_GuildContainerForMem.SetAutoAccept(result);
    }

    /// <summary>
    /// 获取帮会申请列表
    /// </summary>
    /// <returns></returns>
    public List<WELTATROGuildProposer> GetGuildProposer()
    {
        // Null rather than an empty list when no member data is loaded.
        if (m_GuildContainerForMem != null)
            return m_GuildContainerForMem.GetGuildProposers();
        else
            return null;
    }

    /// <summary>
    /// 设置帮会公告
    /// </summary>
    public void SetGuildAnnouncement(List<WELTATROGuildAnnouncement> announcementList)
    {
        m_GuildContainerForMem.SetGuildAnnouncement(announcementList);
    }

    /// <summary>
    /// 设置帮会描述
    /// </summary>
    public void SetGuildDesc(string desc)
    {
        m_GuildContainerForMem.SetGuildDesc(desc);
    }

    /// <summary>
    /// 设置帮会名称
    /// </summary>
    public void SetGuildName(string mName)
    {
        m_GuildContainerForMem.SetGuildName(mName);
    }

    /// <summary>
    /// 设置帮会微信
    /// </summary>
    public void SetGuildWX(string WX)
    {
        m_GuildContainerForMem.SetGuildWX(WX);
    }

    /// <summary>
    /// 设置阵法等级
    /// </summary>
    public void SetGuildFormationLevel(int level)
    {
        m_GuildContainerForMem.SetGuildFormationLevel(level);
    }

    /// <summary>
    /// 设置阵法经验
    /// </summary>
    public void SetGuildFormationExp(int exp)
    {
        m_GuildContainerForMem.SetGuildFormationExp(exp);
    }

    /// <summary>
    /// 设置阵法研究时间
    /// </summary>
    public void SetGuildFormationResearchTime(long time)
    {
        m_GuildContainerForMem.SetGuildFormationResearchTime(time);
    }

    /// <summary>
    /// 设置帮会资金
    /// </summary>
    public void SetGuildCapital(int capital)
    {
        m_GuildContainerForMem.SetGuildCapital(capital);
    }

    /// <summary>
    /// 获取帮会公告
    /// </summary>
    public List<WELTATROGuildAnnouncement> GetGuildAnnouncement()
    {
        return m_GuildContainerForMem.GetGuildAnnouncement();
    }

    /// <summary>
    /// 获取指定职位的成员名字
    /// </summary>
    public List<WELTATROGuildMember> GetNamesByPosition(int position)
    {
        return m_GuildContainerForMem.GetNamesByPosition(position);
    }

    /// <summary>
    /// 根据玩家id获取成员名字
    /// </summary>
    public string GetNamesByPlayerId(long memberId)
    {
        return m_GuildContainerForMem.GetNameByPlayerId(memberId);
    }

    /// <summary>
    /// 获取帮派红包个数
    /// </summary>
    public int GetPersonalGuildSharedRedNum()
    {
        return m_GuildContainerForMem.GetGuildSharedRedNum();
    }

    /// <summary>
    /// 设置个人剩余帮派红包次数
    /// </summary>
    public void SetPersonalGuildSharedRedNum(int num)
    {
        m_GuildContainerForMem.SetGuildSharedRedNum(num);
    }

    /// <summary>
    /// 搜索帮会战列表会长信息
    /// </summary>
    public long GetChiefGuid(long mGuildId)
    {
        // Reads the guild-list container, so it works for any listed guild, not just the player's
        // own.
        return m_GuildContainerForGuild.GetChiefGuidByPosition(mGuildId);
    }

    /// <summary>
    /// 通过玩家id获取在线状态
    /// </summary>
    public bool GetOnlineStateByGuid(long memberId)
    {
        return m_GuildContainerForMem.GetOnlineStateByGuid(memberId);
    }

    /// <summary>
    /// 获取公会小队在线成员数量
    /// </summary>
    public int GetGroupOnlineMemberCount(int GroupId)
    {
        return m_GuildContainerForMem.GetGuildGroupOnlineMemberCount(GroupId);
    }

    /// <summary>
    /// 公会成员排序
    /// </summary>
    public void SortGuildMemberByType(GuildSortCompare.GuildSortType type)
    {
        m_GuildContainerForMem.SortGuildMemberByType(type);
    }

    /// <summary>
    /// 请求公会祝福信息
    /// </summary>
    public void GetGuildBlessInfoMsg()
    {
        CG_RequestGuildBlessInfo proto = new CG_RequestGuildBlessInfo();
        NetworkSystem.Instance.SendMessage(proto);
    }

    /// <summary>
    /// 公会祝福：冠军信息、冠军帮会与请求结果（服务器应答时填入）
    /// </summary>
    public WELTATROGuildBattleChampion BlessChampionInfo;
    public WELTATROGuildData BlessChampionGuild;
    public int BlessRetType;
    /// <summary>
    /// 冠军帮主形象，没有冠军时为空
    /// </summary>
    public WELTATROKingAvatarData ChampionLeaderAvatar;
    /// <summary>
    /// 按名字或id搜索帮会的结果
    /// </summary>
    public List<GuildMemberUnit> SearchGuildResult = new List<GuildMemberUnit>();
    public int InvitePlayerGuildResult;

    /// <summary>
    /// 临时加持：成员的请求列表、捐献记录与最近一次请求结果
    /// </summary>
    private List<WELTATROOpenTemporaryIncantationUI> m_TemporaryIncantationList = new List<WELTATROOpenTemporaryIncantationUI>();
    public List<WELTATROOpenTemporaryIncantationUI> TemporaryIncantationList
    {
        get { return m_TemporaryIncantationList; }
    }
    private List<WELTATROGuildMember> m_TemporaryIncantationRecord = new List<WELTATROGuildMember>();
    public List<WELTATROGuildMember> TemporaryIncantationRecord
    {
        get { return m_TemporaryIncantationRecord; }
    }
    public int TemporaryIncantationResult;

    /// <summary>
    /// Clears and refills the same list object, so UI code holding the property's reference sees
    /// the new contents; null leaves it empty.
    /// </summary>
    public void SetTemporaryIncantationList(List<WELTATROOpenTemporaryIncantationUI> list)
    {
        m_TemporaryIncantationList.Clear();
        if (list != null)
        {
            m_TemporaryIncantationList.AddRange(list);
        }
    }

    /// <summary>
    /// Same refill rule as the request list: the instance stays, and null leaves it empty.
    /// </summary>
    public void SetTemporaryIncantationRecord(List<WELTATROGuildMember> list)
    {
        m_TemporaryIncantationRecord.Clear();
        if (list != null)
        {
            m_TemporaryIncantationRecord.AddRange(list);
        }
    }

    /// <summary>
    /// Stage defaults to 0 and goes to the server unchanged; the replies are handled by the staged
    /// SetGuildMemberData.
    /// </summary>
    public void GetCurGuildDataMsg(long guildId, int stage = 0)
    {
        CG_GetAllGuildMembersData proto = new CG_GetAllGuildMembersData();
        proto.GuildId = guildId;
        proto.Stage = stage;
        NetworkSystem.Instance.SendMessage(proto);
    }

    /// <summary>
    /// 发送同意加入帮会的消息
    /// </summary>
    public void SendAgreeJoinGuildMsg(long GuildId, long playerid, bool agreeJoin)
    {
        CG_AgreeInviteGuild proto = new CG_AgreeInviteGuild();

        proto.GuildId = GuildId;
        proto.PlayerId = playerid;
        proto.AgreeJoin = agreeJoin;

        NetworkSystem.Instance.SendMessage(proto);
    }



    /// <summary>
    /// Outside a guild battle every guild is neutral. Red is checked first, so if both camp ids
    /// equal lGuildGuid the result is Red; a guid matching neither camp is neutral.
    /// </summary>
    public EGuildBattleCamp GetGuildBattleCamp(long lGuildGuid)
    {
        if (!m_GuildBattle.InGuildBattle)
        {
            return EGuildBattleCamp.Type_Neutral;
        }

        if (m_GuildBattle.RedGuildGuid == lGuildGuid)
        {
            return EGuildBattleCamp.Type_Red;
        }
        else if (m_GuildBattle.BlueGuildGuid == lGuildGuid)
        {
            return EGuildBattleCamp.Type_Blue;
        }
        else
        {
            return EGuildBattleCamp.Type_Neutral;
        }
    }
    /// <summary>
    /// 设置战场旗子状态
    /// </summary>
    public void SetFlagState(int index, int state)
    {
        // Indexes outside 0 to FlagCount minus 1 are ignored; with 3 flags, index 3 changes
        // nothing.
        if (index < 0 || index >= m_GuildBattle.FlagCamp.Count)
            return;
        m_GuildBattle.FlagCamp[index] = state;
    }

    /// <summary>
    /// Static table lookup; returns null when no row exists for nChangeJobId.
    /// </summary>
    public static string GetMenPaiName(int nChangeJobId)
    {
        string menPai = null;
        Tab_ChangeJobBase vJobBase = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(nChangeJobId);

        if (vJobBase != null)
            menPai = vJobBase.MenPaiName;
        return menPai;
    }

    private Dictionary<long, List<ChatInfo>> m_ChatInfoDict = new Dictionary<long, List<ChatInfo>>();
}
