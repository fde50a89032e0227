/*
 * Declares the protobuf-net contracts for a set of messages, each class carrying a Message
 * attribute number from 1002 to 1024 alongside ProtoContract. Every single-valued member follows
 * one pattern: a public backing field, a property whose setter stores the value and raises a
 * private HasVal flag, and a Specified property that protobuf-net reads to decide whether the
 * member counts as present. Repeated members are List fields, created empty and with no flag.
 * WorldServerInfo is both a message of its own and a nested part of three others. Two messages
 * wrap an already serialized payload as raw bytes.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{

/// <summary>
/// Carries eight numbered members: tags 1 to 6 are marked required and tags 7 and 8 optional.
/// Presence of each member is tracked by its flag, not by its value. An Id or KillTime assigned as
/// zero therefore still counts as specified.
/// </summary>
[Message(1002)][ProtoContract]
public class SS_WorldBossDie
{
    /// <summary>
    /// Starts false and is raised only by the Id setter. Nothing in the class lowers it again, so
    /// once Id has been assigned the member stays specified for the life of the object.
    /// </summary>
    private bool IdHasVal;
    /// <summary>
    /// Public, so code can write it directly. Doing so stores the value without raising IdHasVal,
    /// and IdSpecified then still reports false; build messages through the Id property instead.
    /// </summary>
    public  int _Id;
    [ProtoMember(1, IsRequired = true)]
    public  int Id
    {
        // The setter raises the flag on every assignment, including one that stores the default 0.
        // This is how an explicit zero is told apart from an unset member.
        get { return this._Id; } set { this._Id = value; this.IdHasVal = true;}
    }
    /// <summary>
    /// The discarded read of Id has no side effect, so the result is the flag alone. Example: a
    /// freshly constructed message gives false; after Id = 0 it gives true.
    /// </summary>
    public  bool IdSpecified{get{var _ = Id;return this.IdHasVal;}}
    
    private bool RespawnTimeHasVal;
    public  long _RespawnTime;
    [ProtoMember(2, IsRequired = true)]
    public  long RespawnTime
    {
        get { return this._RespawnTime; } set { this._RespawnTime = value; this.RespawnTimeHasVal = true;}
    }
    public  bool RespawnTimeSpecified{get{var _ = RespawnTime;return this.RespawnTimeHasVal;}}
    
    private bool KillNameHasVal;
    public  string _KillName;
    [ProtoMember(3, IsRequired = true)]
    public  string KillName
    {
        get { return this._KillName; } set { this._KillName = value; this.KillNameHasVal = true;}
    }
    /// <summary>
    /// For a string, presence needs both the flag and a non-null value. After KillName = null the
    /// flag is true but KillNameSpecified is still false, while an empty string counts as
    /// specified.
    /// </summary>
    public  bool KillNameSpecified{get{return KillName!= null && this.KillNameHasVal;}}
    
    private bool KillTimeHasVal;
    public  int _KillTime;
    [ProtoMember(4, IsRequired = true)]
    public  int KillTime
    {
        get { return this._KillTime; } set { this._KillTime = value; this.KillTimeHasVal = true;}
    }
    public  bool KillTimeSpecified{get{var _ = KillTime;return this.KillTimeHasVal;}}
    
    private bool DataHasVal;
    public  int _Data;
    [ProtoMember(5, IsRequired = true)]
    public  int Data
    {
        get { return this._Data; } set { this._Data = value; this.DataHasVal = true;}
    }
    public  bool DataSpecified{get{var _ = Data;return this.DataHasVal;}}
    
    private bool WorldServerTypeHasVal;
    public  int _WorldServerType;
    [ProtoMember(6, IsRequired = true)]
    public  int WorldServerType
    {
        get { return this._WorldServerType; } set { this._WorldServerType = value; this.WorldServerTypeHasVal = true;}
    }
    /// <summary>
    /// WorldServerType recurs in several messages below with the same int shape, and each instance
    /// tracks its own flag.
    /// </summary>
    public  bool WorldServerTypeSpecified{get{var _ = WorldServerType;return this.WorldServerTypeHasVal;}}
    
    private bool KillWorldHasVal;
    public  string _KillWorld;
    /// <summary>
    /// KillWorld and Camp are the only optional members of this message, so a sender that never
    /// assigns them leaves both unspecified.
    /// </summary>
    [ProtoMember(7, IsRequired = false)]
    public  string KillWorld
    {
        get { return this._KillWorld; } set { this._KillWorld = value; this.KillWorldHasVal = true;}
    }
    /// <summary>
    /// Follows the string rule: KillWorld must be both assigned and non-null to count as present.
    /// </summary>
    public  bool KillWorldSpecified{get{return KillWorld!= null && this.KillWorldHasVal;}}
    
    private bool CampHasVal;
    public  int _Camp;
    [ProtoMember(8, IsRequired = false)]
    public  int Camp
    {
        get { return this._Camp; } set { this._Camp = value; this.CampHasVal = true;}
    }
    public  bool CampSpecified{get{var _ = Camp;return this.CampHasVal;}}
    
}
/// <summary>
/// Holds only a required Id, tracked with the same flag pattern.
/// </summary>
[Message(1003)][ProtoContract]
public class SS_WorldBossDateDel
{
    private bool IdHasVal;
    public  int _Id;
    [ProtoMember(1, IsRequired = true)]
    public  int Id
    {
        get { return this._Id; } set { this._Id = value; this.IdHasVal = true;}
    }
    public  bool IdSpecified{get{var _ = Id;return this.IdHasVal;}}
    
}
/// <summary>
/// Holds only a required Count; assigning 0 through the property still marks it specified.
/// </summary>
[Message(1004)][ProtoContract]
public class SS_RefreshWorldBossDAU
{
    private bool CountHasVal;
    public  int _Count;
    [ProtoMember(1, IsRequired = true)]
    public  int Count
    {
        get { return this._Count; } set { this._Count = value; this.CountHasVal = true;}
    }
    public  bool CountSpecified{get{var _ = Count;return this.CountHasVal;}}
    
}
/// <summary>
/// Combines a list of nested WELTATROBossData entries, two optional long values and two lists of
/// long. The lists have no presence flags, so emptiness is the only sign that nothing was sent in
/// them.
/// </summary>
[Message(1005)][ProtoContract]
public class SS_SyncWorldBossRefresh
{
    /// <summary>
    /// Created empty, so readers can iterate without a null check unless the field is reassigned to
    /// null. An empty list writes no entries.
    /// </summary>
    [ProtoMember(1)]
    public List<WELTATROBossData> BossDataList = new List<WELTATROBossData>();
    
    private bool RefreshTimeHasVal;
    public  long _RefreshTime;
    [ProtoMember(2, IsRequired = false)]
    public  long RefreshTime
    {
        get { return this._RefreshTime; } set { this._RefreshTime = value; this.RefreshTimeHasVal = true;}
    }
    /// <summary>
    /// Example: RefreshTime = 0 raises the flag, so RefreshTimeSpecified is true even though the
    /// value equals the default.
    /// </summary>
    public  bool RefreshTimeSpecified{get{var _ = RefreshTime;return this.RefreshTimeHasVal;}}
    
    /// <summary>
    /// LifeTime is independent of RefreshTime; nothing here requires one to be set when the other
    /// is.
    /// </summary>
    private bool LifeTimeHasVal;
    public  long _LifeTime;
    [ProtoMember(3, IsRequired = false)]
    public  long LifeTime
    {
        get { return this._LifeTime; } set { this._LifeTime = value; this.LifeTimeHasVal = true;}
    }
    public  bool LifeTimeSpecified{get{var _ = LifeTime;return this.LifeTimeHasVal;}}
    
    /// <summary>
    /// No code in this class keeps this list and ShenShiBossTime the same length or pairs their
    /// entries by index.
    /// </summary>
    [ProtoMember(4)]
    public List<long> ShenShiTuTengTime = new List<long>();
    
    [ProtoMember(5)]
    public List<long> ShenShiBossTime = new List<long>();
    
}
/// <summary>
/// A single required long Guid. A 0 assigned through the property still counts as specified.
/// </summary>
[Message(1006)][ProtoContract]
public class CG_LookOtherWorldPlayer
{
    private bool GuidHasVal;
    public  long _Guid;
    [ProtoMember(1, IsRequired = true)]
    public  long Guid
    {
        get { return this._Guid; } set { this._Guid = value; this.GuidHasVal = true;}
    }
    public  bool GuidSpecified{get{var _ = Guid;return this.GuidHasVal;}}
    
}
/// <summary>
/// Carries one list of int and no flags, so to a receiver an empty list and one never filled look
/// the same.
/// </summary>
[Message(1007)][ProtoContract]
public class GC_FuLiDaTingData
{
    [ProtoMember(1)]
    public List<int> List = new List<int>();
    
}
/// <summary>
/// Id is required and isUseBindYuanBao optional, each with its own presence flag.
/// </summary>
[Message(1008)][ProtoContract]
public class CG_RequestFuLiDaTingReward
{
    private bool IdHasVal;
    public  int _Id;
    [ProtoMember(1, IsRequired = true)]
    public  int Id
    {
        get { return this._Id; } set { this._Id = value; this.IdHasVal = true;}
    }
    public  bool IdSpecified{get{var _ = Id;return this.IdHasVal;}}
    
    /// <summary>
    /// Presence is held apart from the value, so a receiver tells an explicit false from a missing
    /// member by checking isUseBindYuanBaoSpecified, not the bool itself.
    /// </summary>
    private bool isUseBindYuanBaoHasVal;
    public  bool _isUseBindYuanBao;
    [ProtoMember(2, IsRequired = false)]
    public  bool isUseBindYuanBao
    {
        get { return this._isUseBindYuanBao; } set { this._isUseBindYuanBao = value; this.isUseBindYuanBaoHasVal = true;}
    }
    public  bool isUseBindYuanBaoSpecified{get{var _ = isUseBindYuanBao;return this.isUseBindYuanBaoHasVal;}}
    
}
/// <summary>
/// Carries a single required Id, shaped like the Id of CG_RequestFuLiDaTingReward.
/// </summary>
[Message(1009)][ProtoContract]
public class GC_ReceiveFuLiDaTingReward
{
    private bool IdHasVal;
    public  int _Id;
    [ProtoMember(1, IsRequired = true)]
    public  int Id
    {
        get { return this._Id; } set { this._Id = value; this.IdHasVal = true;}
    }
    public  bool IdSpecified{get{var _ = Id;return this.IdHasVal;}}
    
}
// 跨服通讯协议-远古战场开始


[Message(1010)][ProtoContract]
public class WorldServerInfo
{
    /// <summary>
    /// WorldServerInfo groups twelve required members. It is sent alone inside SS_UpdateWorldInfo
    /// and as list entries in GC_WorldServerList_Ret and SS_SyncWorldInfo. Each entry in a list
    /// tracks its own presence flags.
    /// </summary>
    private bool WorldIdHasVal;
    public  int _WorldId;
    [ProtoMember(1, IsRequired = true)]
    public  int WorldId
    {
        get { return this._WorldId; } set { this._WorldId = value; this.WorldIdHasVal = true;}
    }
    public  bool WorldIdSpecified{get{var _ = WorldId;return this.WorldIdHasVal;}}
    
    private bool TopGuildNameHasVal;
    public  string _TopGuildName;
    [ProtoMember(2, IsRequired = true)]
    public  string TopGuildName
    {
        get { return this._TopGuildName; } set { this._TopGuildName = value; this.TopGuildNameHasVal = true;}
    }
    /// <summary>
    /// Each of the six string members here counts as specified only when assigned and non-null, so
    /// a null name is treated like an unset one.
    /// </summary>
    public  bool TopGuildNameSpecified{get{return TopGuildName!= null && this.TopGuildNameHasVal;}}
    
    private bool TopPlayerNameHasVal;
    public  string _TopPlayerName;
    [ProtoMember(3, IsRequired = true)]
    public  string TopPlayerName
    {
        get { return this._TopPlayerName; } set { this._TopPlayerName = value; this.TopPlayerNameHasVal = true;}
    }
    public  bool TopPlayerNameSpecified{get{return TopPlayerName!= null && this.TopPlayerNameHasVal;}}
    
    private bool FanRongPointHasVal;
    public  long _FanRongPoint;
    [ProtoMember(4, IsRequired = true)]
    public  long FanRongPoint
    {
        get { return this._FanRongPoint; } set { this._FanRongPoint = value; this.FanRongPointHasVal = true;}
    }
    public  bool FanRongPointSpecified{get{var _ = FanRongPoint;return this.FanRongPointHasVal;}}
    
    private bool RankNumHasVal;
    public  int _RankNum;
    [ProtoMember(5, IsRequired = true)]
    public  int RankNum
    {
        get { return this._RankNum; } set { this._RankNum = value; this.RankNumHasVal = true;}
    }
    public  bool RankNumSpecified{get{var _ = RankNum;return this.RankNumHasVal;}}
    
    private bool ServerNameHasVal;
    public  string _ServerName;
    [ProtoMember(6, IsRequired = true)]
    public  string ServerName
    {
        get { return this._ServerName; } set { this._ServerName = value; this.ServerNameHasVal = true;}
    }
    public  bool ServerNameSpecified{get{return ServerName!= null && this.ServerNameHasVal;}}
    
    private bool PlatformNameHasVal;
    public  string _PlatformName;
    [ProtoMember(7, IsRequired = true)]
    public  string PlatformName
    {
        get { return this._PlatformName; } set { this._PlatformName = value; this.PlatformNameHasVal = true;}
    }
    public  bool PlatformNameSpecified{get{return PlatformName!= null && this.PlatformNameHasVal;}}
    
    /// <summary>
    /// Stored as plain text with no parsing or format check in this class. Any string, including an
    /// empty one, is accepted and counts as specified.
    /// </summary>
    private bool InternalIpHasVal;
    public  string _InternalIp;
    [ProtoMember(8, IsRequired = true)]
    public  string InternalIp
    {
        get { return this._InternalIp; } set { this._InternalIp = value; this.InternalIpHasVal = true;}
    }
    public  bool InternalIpSpecified{get{return InternalIp!= null && this.InternalIpHasVal;}}
    
    private bool ExternalIpHasVal;
    public  string _ExternalIp;
    [ProtoMember(9, IsRequired = true)]
    public  string ExternalIp
    {
        get { return this._ExternalIp; } set { this._ExternalIp = value; this.ExternalIpHasVal = true;}
    }
    public  bool ExternalIpSpecified{get{return ExternalIp!= null && this.ExternalIpHasVal;}}
    
    /// <summary>
    /// Any int is accepted; nothing here ties the value to the range of valid port numbers.
    /// </summary>
    private bool ClientPortHasVal;
    public  int _ClientPort;
    [ProtoMember(10, IsRequired = true)]
    public  int ClientPort
    {
        get { return this._ClientPort; } set { this._ClientPort = value; this.ClientPortHasVal = true;}
    }
    public  bool ClientPortSpecified{get{var _ = ClientPort;return this.ClientPortHasVal;}}
    
    /// <summary>
    /// Held as int while FanRongPoint is long, so values outside the int range cannot be carried in
    /// this member.
    /// </summary>
    private bool NextMatchTimeHasVal;
    public  int _NextMatchTime;
    [ProtoMember(11, IsRequired = true)]
    public  int NextMatchTime
    {
        get { return this._NextMatchTime; } set { this._NextMatchTime = value; this.NextMatchTimeHasVal = true;}
    }
    public  bool NextMatchTimeSpecified{get{var _ = NextMatchTime;return this.NextMatchTimeHasVal;}}
    
    /// <summary>
    /// Camp is the last of the twelve members and, like every other member here, is marked
    /// required.
    /// </summary>
    private bool CampHasVal;
    public  int _Camp;
    [ProtoMember(12, IsRequired = true)]
    public  int Camp
    {
        get { return this._Camp; } set { this._Camp = value; this.CampHasVal = true;}
    }
    public  bool CampSpecified{get{var _ = Camp;return this.CampHasVal;}}
    
}
/// <summary>
/// Has no members, so an instance carries no data and its type alone is the content.
/// </summary>
[Message(1011)][ProtoContract]
public class CG_WorldServerList_Ask
{
}

/// <summary>
/// Returns a list of WorldServerInfo entries, which is empty when nothing was added.
/// </summary>
[Message(1012)][ProtoContract]
public class GC_WorldServerList_Ret
{
    [ProtoMember(1)]
    public List<WorldServerInfo> WorldServerList = new List<WorldServerInfo>();
    
}
/// <summary>
/// Pairs one nested WorldServerInfo with a WorldServerType number.
/// </summary>
[Message(1013)][ProtoContract]
public class SS_UpdateWorldInfo
{
    /// <summary>
    /// InfoSpecified requires a non-null Info as well as the flag, so assigning null leaves the
    /// nested message unspecified.
    /// </summary>
    private bool InfoHasVal;
    public  WorldServerInfo _Info;
    [ProtoMember(1, IsRequired = true)]
    public  WorldServerInfo Info
    {
        get { return this._Info; } set { this._Info = value; this.InfoHasVal = true;}
    }
    public  bool InfoSpecified{get{return Info!= null && this.InfoHasVal;}}
    
    private bool WorldServerTypeHasVal;
    public  int _WorldServerType;
    [ProtoMember(2, IsRequired = true)]
    public  int WorldServerType
    {
        get { return this._WorldServerType; } set { this._WorldServerType = value; this.WorldServerTypeHasVal = true;}
    }
    public  bool WorldServerTypeSpecified{get{var _ = WorldServerType;return this.WorldServerTypeHasVal;}}
    
}
/// <summary>
/// Carries a WorldServerType and a list of WorldServerInfo entries. The list is declared after tag
/// 2 but has tag 1; protobuf-net matches members by tag number, so declaration order does not
/// affect decoding.
/// </summary>
[Message(1014)][ProtoContract]
public class SS_SyncWorldInfo
{
    private bool WorldServerTypeHasVal;
    public  int _WorldServerType;
    [ProtoMember(2, IsRequired = true)]
    public  int WorldServerType
    {
        get { return this._WorldServerType; } set { this._WorldServerType = value; this.WorldServerTypeHasVal = true;}
    }
    public  bool WorldServerTypeSpecified{get{var _ = WorldServerType;return this.WorldServerTypeHasVal;}}
    
    [ProtoMember(1)]
    public List<WorldServerInfo> WorldServerList = new List<WorldServerInfo>();
    
}
/// <summary>
/// All eight members are optional. A sender fills only the ones it has, and each member reports its
/// presence on its own.
/// </summary>
[Message(1015)][ProtoContract]
public class SS_ReqGoIsland
{
    private bool GuildNameHasVal;
    public  string _GuildName;
    /// <summary>
    /// 如果玩家没有门派传空
    /// </summary>
    [ProtoMember(1, IsRequired = false)]
    public  string GuildName
    {
        get { return this._GuildName; } set { this._GuildName = value; this.GuildNameHasVal = true;}
    }
    public  bool GuildNameSpecified{get{return GuildName!= null && this.GuildNameHasVal;}}
    
    private bool GuildPositionHasVal;
    public  int _GuildPosition;
    [ProtoMember(2, IsRequired = false)]
    public  int GuildPosition
    {
        get { return this._GuildPosition; } set { this._GuildPosition = value; this.GuildPositionHasVal = true;}
    }
    public  bool GuildPositionSpecified{get{var _ = GuildPosition;return this.GuildPositionHasVal;}}
    
    /// <summary>
    /// The nested player data counts as specified only when it is both assigned and non-null.
    /// </summary>
    private bool PlayerDataHasVal;
    public  WELTATROFullUserData _PlayerData;
    [ProtoMember(3, IsRequired = false)]
    public  WELTATROFullUserData PlayerData
    {
        get { return this._PlayerData; } set { this._PlayerData = value; this.PlayerDataHasVal = true;}
    }
    public  bool PlayerDataSpecified{get{return this.PlayerData!= null && this.PlayerDataHasVal;}}
    
    private bool SceneIdHasVal;
    public  int _SceneId;
    [ProtoMember(4, IsRequired = false)]
    public  int SceneId
    {
        get { return this._SceneId; } set { this._SceneId = value; this.SceneIdHasVal = true;}
    }
    public  bool SceneIdSpecified{get{var _ = SceneId;return this.SceneIdHasVal;}}
    
    /// <summary>
    /// Follows the string rule: a null PlayerSession counts as unspecified even after assignment.
    /// </summary>
    private bool PlayerSessionHasVal;
    public  string _PlayerSession;
    [ProtoMember(5, IsRequired = false)]
    public  string PlayerSession
    {
        get { return this._PlayerSession; } set { this._PlayerSession = value; this.PlayerSessionHasVal = true;}
    }
    public  bool PlayerSessionSpecified{get{return PlayerSession!= null && this.PlayerSessionHasVal;}}
    
    private bool WorldIdHasVal;
    public  int _WorldId;
    [ProtoMember(6, IsRequired = false)]
    public  int WorldId
    {
        get { return this._WorldId; } set { this._WorldId = value; this.WorldIdHasVal = true;}
    }
    public  bool WorldIdSpecified{get{var _ = WorldId;return this.WorldIdHasVal;}}
    
    private bool BattleCampHasVal;
    public  int _BattleCamp;
    [ProtoMember(7, IsRequired = false)]
    public  int BattleCamp
    {
        get { return this._BattleCamp; } set { this._BattleCamp = value; this.BattleCampHasVal = true;}
    }
    public  bool BattleCampSpecified{get{var _ = BattleCamp;return this.BattleCampHasVal;}}
    
    private bool WorldServerTypeHasVal;
    public  int _WorldServerType;
    [ProtoMember(8, IsRequired = false)]
    public  int WorldServerType
    {
        get { return this._WorldServerType; } set { this._WorldServerType = value; this.WorldServerTypeHasVal = true;}
    }
    public  bool WorldServerTypeSpecified{get{var _ = WorldServerType;return this.WorldServerTypeHasVal;}}
    
}
/// <summary>
/// Pairs required nested player data with a NextStep number. The class itself attaches no meaning
/// to NextStep values.
/// </summary>
[Message(1016)][ProtoContract]
public class SS_SaveDataToNativeServer
{
    private bool PlayerDataHasVal;
    public  WELTATROFullUserData _PlayerData;
    [ProtoMember(1, IsRequired = true)]
    public  WELTATROFullUserData PlayerData
    {
        get { return this._PlayerData; } set { this._PlayerData = value; this.PlayerDataHasVal = true;}
    }
    public  bool PlayerDataSpecified{get{return this.PlayerData!= null && this.PlayerDataHasVal;}}
    
    private bool NextStepHasVal;
    public  int _NextStep;
    [ProtoMember(2, IsRequired = true)]
    public  int NextStep
    {
        get { return this._NextStep; } set { this._NextStep = value; this.NextStepHasVal = true;}
    }
    public  bool NextStepSpecified{get{var _ = NextStep;return this.NextStepHasVal;}}
    
}
/// <summary>
/// Has two required members, IsSafeGoBack and Charguid. Because IsSafeGoBack is a bool, the flag is
/// the only way to tell an explicit false from one never set.
/// </summary>
[Message(1017)][ProtoContract]
public class SS_GoBackToNativeServer
{
    private bool IsSafeGoBackHasVal;
    public  bool _IsSafeGoBack;
    [ProtoMember(1, IsRequired = true)]
    public  bool IsSafeGoBack
    {
        get { return this._IsSafeGoBack; } set { this._IsSafeGoBack = value; this.IsSafeGoBackHasVal = true;}
    }
    public  bool IsSafeGoBackSpecified{get{var _ = IsSafeGoBack;return this.IsSafeGoBackHasVal;}}
    
    private bool CharguidHasVal;
    public  long _Charguid;
    [ProtoMember(2, IsRequired = true)]
    public  long Charguid
    {
        get { return this._Charguid; } set { this._Charguid = value; this.CharguidHasVal = true;}
    }
    public  bool CharguidSpecified{get{var _ = Charguid;return this.CharguidHasVal;}}
    
}
/// <summary>
/// Result and Charguid are required and WorldId, ServerIp and ServerPort optional, then
/// WorldServerType is required again at tag 6. Required and optional members therefore interleave
/// by tag.
/// </summary>
[Message(1018)][ProtoContract]
public class SS_RetGoIsland
{
    private bool ResultHasVal;
    public  int _Result;
    /// <summary>
    /// 0成功。1gm隔离2门派不对。3地图id错。4门派已解散。5充值玩家禁止。
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public  int Result
    {
        get { return this._Result; } set { this._Result = value; this.ResultHasVal = true;}
    }
    /// <summary>
    /// Reads this.Result rather than Result, which makes no difference. Like the other Specified
    /// properties, it returns only the flag.
    /// </summary>
    public  bool ResultSpecified{get{var _ = this.Result;return this.ResultHasVal;}}
    
    private bool CharguidHasVal;
    public  long _Charguid;
    [ProtoMember(2, IsRequired = true)]
    public  long Charguid
    {
        get { return this._Charguid; } set { this._Charguid = value; this.CharguidHasVal = true;}
    }
    public  bool CharguidSpecified{get{var _ = Charguid;return this.CharguidHasVal;}}
    
    private bool WorldIdHasVal;
    public  int _WorldId;
    [ProtoMember(3, IsRequired = false)]
    public  int WorldId
    {
        get { return this._WorldId; } set { this._WorldId = value; this.WorldIdHasVal = true;}
    }
    public  bool WorldIdSpecified{get{var _ = WorldId;return this.WorldIdHasVal;}}
    
    /// <summary>
    /// ServerIp counts as specified only when non-null. ServerPort, like ClientPort in
    /// WorldServerInfo, accepts any int.
    /// </summary>
    private bool ServerIpHasVal;
    public  string _ServerIp;
    [ProtoMember(4, IsRequired = false)]
    public  string ServerIp
    {
        get { return this._ServerIp; } set { this._ServerIp = value; this.ServerIpHasVal = true;}
    }
    public  bool ServerIpSpecified{get{return ServerIp!= null && this.ServerIpHasVal;}}
    
    private bool ServerPortHasVal;
    public  int _ServerPort;
    [ProtoMember(5, IsRequired = false)]
    public  int ServerPort
    {
        get { return this._ServerPort; } set { this._ServerPort = value; this.ServerPortHasVal = true;}
    }
    public  bool ServerPortSpecified{get{var _ = ServerPort;return this.ServerPortHasVal;}}
    
    private bool WorldServerTypeHasVal;
    public  int _WorldServerType;
    [ProtoMember(6, IsRequired = true)]
    public  int WorldServerType
    {
        get { return this._WorldServerType; } set { this._WorldServerType = value; this.WorldServerTypeHasVal = true;}
    }
    public  bool WorldServerTypeSpecified{get{var _ = WorldServerType;return this.WorldServerTypeHasVal;}}
    
}
/// <summary>
/// Wraps an already serialized payload in MsgBytes together with a WorldId and a WorldServerType.
/// This class does not decode the bytes.
/// </summary>
[Message(1019)][ProtoContract]
public class SS_TransToOtherWorldMsg
{
    private bool WorldIdHasVal;
    public  int _WorldId;
    [ProtoMember(1, IsRequired = true)]
    public  int WorldId
    {
        get { return this._WorldId; } set { this._WorldId = value; this.WorldIdHasVal = true;}
    }
    public  bool WorldIdSpecified{get{var _ = WorldId;return this.WorldIdHasVal;}}
    
    /// <summary>
    /// The setter stores the array reference rather than a copy, so changing the array's contents
    /// after assignment changes what a later serialization writes.
    /// </summary>
    private bool MsgBytesHasVal;
    public  byte[] _MsgBytes;
    [ProtoMember(2, IsRequired = true)]
    public  byte[] MsgBytes
    {
        get { return this._MsgBytes; } set { this._MsgBytes = value; this.MsgBytesHasVal = true;}
    }
    public  bool MsgBytesSpecified{get{return MsgBytes!= null && this.MsgBytesHasVal;}}
    
    private bool WorldServerTypeHasVal;
    public  int _WorldServerType;
    [ProtoMember(3, IsRequired = true)]
    public  int WorldServerType
    {
        get { return this._WorldServerType; } set { this._WorldServerType = value; this.WorldServerTypeHasVal = true;}
    }
    public  bool WorldServerTypeSpecified{get{var _ = WorldServerType;return this.WorldServerTypeHasVal;}}
    
}
// 转发给神域阵营
[Message(1020)][ProtoContract]
public class SS_TransToShenYuCampMsg
{
    /// <summary>
    /// Holds the same WorldId and MsgBytes pair as SS_TransToOtherWorldMsg, but with no
    /// WorldServerType member. The byte array is likewise stored by reference, not copied.
    /// </summary>
    private bool WorldIdHasVal;
    public  int _WorldId;
    [ProtoMember(1, IsRequired = true)]
    public  int WorldId
    {
        get { return this._WorldId; } set { this._WorldId = value; this.WorldIdHasVal = true;}
    }
    public  bool WorldIdSpecified{get{var _ = WorldId;return this.WorldIdHasVal;}}
    
    private bool MsgBytesHasVal;
    public  byte[] _MsgBytes;
    [ProtoMember(2, IsRequired = true)]
    public  byte[] MsgBytes
    {
        get { return this._MsgBytes; } set { this._MsgBytes = value; this.MsgBytesHasVal = true;}
    }
    public  bool MsgBytesSpecified{get{return MsgBytes!= null && this.MsgBytesHasVal;}}
    
}
/// <summary>
/// Wraps a GC_ChatGetMsg together with an optional long lTargetId. ChatMsgSpecified stays false
/// while ChatMsg is null.
/// </summary>
[Message(1021)][ProtoContract]
public class SS_OtherWorldChatMsg
{
    private bool ChatMsgHasVal;
    public  GC_ChatGetMsg _ChatMsg;
    [ProtoMember(1, IsRequired = true)]
    public  GC_ChatGetMsg ChatMsg
    {
        get { return this._ChatMsg; } set { this._ChatMsg = value; this.ChatMsgHasVal = true;}
    }
    public  bool ChatMsgSpecified{get{return ChatMsg!= null && this.ChatMsgHasVal;}}
    
    private bool lTargetIdHasVal;
    public  long _lTargetId;
    [ProtoMember(2, IsRequired = false)]
    public  long lTargetId
    {
        get { return this._lTargetId; } set { this._lTargetId = value; this.lTargetIdHasVal = true;}
    }
    public  bool lTargetIdSpecified{get{var _ = lTargetId;return this.lTargetIdHasVal;}}
    
}
/// <summary>
/// Holds one required GC_SystemBroadcastMsg. Assigning null leaves SystemMsgSpecified false.
/// </summary>
[Message(1022)][ProtoContract]
public class SS_OtherWorlSystemMsg
{
    private bool SystemMsgHasVal;
    public  GC_SystemBroadcastMsg _SystemMsg;
    [ProtoMember(1, IsRequired = true)]
    public  GC_SystemBroadcastMsg SystemMsg
    {
        get { return this._SystemMsg; } set { this._SystemMsg = value; this.SystemMsgHasVal = true;}
    }
    public  bool SystemMsgSpecified{get{return SystemMsg!= null && this.SystemMsgHasVal;}}
    
}


/// <summary>
/// Has two required members, MarryType and OtherGuid, both tracked by their setter flags.
/// </summary>
[Message(1023)][ProtoContract]
public class CG_MyMarry_Ask
{
    private bool MarryTypeHasVal;
    public  int _MarryType;
    [ProtoMember(1, IsRequired = true)]
    public  int MarryType
    {
        get { return this._MarryType; } set { this._MarryType = value; this.MarryTypeHasVal = true;}
    }
    public  bool MarryTypeSpecified{get{var _ = MarryType;return this.MarryTypeHasVal;}}
    
    private bool OtherGuidHasVal;
    public  long _OtherGuid;
    [ProtoMember(2, IsRequired = true)]
    public  long OtherGuid
    {
        get { return this._OtherGuid; } set { this._OtherGuid = value; this.OtherGuidHasVal = true;}
    }
    public  bool OtherGuidSpecified{get{var _ = OtherGuid;return this.OtherGuidHasVal;}}
    
}
/// <summary>
/// Holds a single required Ret_Type int. The class assigns no meaning to its values.
/// </summary>
[Message(1024)][ProtoContract]
public class GC_MyMarry_Ret
{
    private bool Ret_TypeHasVal;
    public  int _Ret_Type;
    [ProtoMember(1, IsRequired = true)]
    public  int Ret_Type
    {
        get { return this._Ret_Type; } set { this._Ret_Type = value; this.Ret_TypeHasVal = true;}
    }
    public  bool Ret_TypeSpecified{get{var _ = Ret_Type;return this.Ret_TypeHasVal;}}
    
}
// 跨服通讯协议-远古战场结束
}
