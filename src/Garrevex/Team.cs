/*
 * Declares protobuf-net wire contracts, one class per message, each tagged with a distinct number
 * from 413 to 434 through the Message attribute alongside ProtoContract. Scalar members share one
 * shape: a public backing field, a private flag that only the property setter raises, and a
 * read-only XSpecified property reporting that flag, which protobuf-net consults by naming
 * convention when deciding whether to write the member. Assigning through the property, including
 * the assignment the deserializer makes when it reads a field, is what marks a value present;
 * writing the underscore field directly leaves it unmarked. Repeated members are plain lists
 * created empty, and two classes carry no members at all.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Garrevex
{
    /// <summary>
    /// Carries one required 64-bit value; with TwosComplement it goes on the wire as a plain
    /// varint, so 300 takes two bytes while a negative value such as -1 is sign-extended and takes
    /// ten.
    /// </summary>
    [Message(413)]
    [ProtoContract()]
    public class GC_UserBecomeLeader
    {
        /// <summary>
        /// Starts false, so a freshly constructed instance reports UserGuidSpecified as false even
        /// though UserGuid already reads 0.
        /// </summary>
        bool UserGuidHasVal = false;
        /// <summary>
        /// Public for reading, but assigning here bypasses the setter and leaves UserGuidHasVal
        /// untouched, so the value can hold data while Specified still says it was never set.
        /// </summary>
        public long _UserGuid;
        [ProtoMember(1, IsRequired = true, Name = @"UserGuid", DataFormat = DataFormat.TwosComplement)]
        public long UserGuid
        {
            get => _UserGuid;
            // Any assignment raises the flag, including 0, so an explicit zero stays
            // distinguishable from a value never set; nothing in the class ever lowers the flag
            // again.
            set { _UserGuid = value; UserGuidHasVal = true; }
        }
        /// <summary>
        /// Has no setter, so only the UserGuid setter can change what it reports; protobuf-net
        /// pairs it with UserGuid through the Specified name suffix.
        /// </summary>
        public bool UserGuidSpecified => this.UserGuidHasVal;
    }
    /// <summary>
    /// Holds the same 64-bit value at tag 1 as GC_UserBecomeLeader plus a bool at tag 2; each
    /// member has its own flag, so one can be present while the other is not.
    /// </summary>
    [Message(414)]
    [ProtoContract()]
    public class CG_RequestBecomeLeader_Ret
    {
        bool UserGuidHasVal = false;
        public long _UserGuid;
        [ProtoMember(1, IsRequired = true, Name = @"UserGuid", DataFormat = DataFormat.TwosComplement)]
        public long UserGuid
        {
            get => _UserGuid;
            set { _UserGuid = value; UserGuidHasVal = true; }
        }
        public bool UserGuidSpecified => this.UserGuidHasVal;
        bool ResultHasVal = false;
        public bool _Result;
        /// <summary>
        /// A bool under TwosComplement is a varint of 0 or 1, one payload byte after the tag.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"Result", DataFormat = DataFormat.TwosComplement)]
        public bool Result
        {
            get => _Result;
            // Setting false still marks Result present, so a decoded false and a missing field
            // both read false here and differ only in ResultSpecified.
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified => this.ResultHasVal;
    }
    /// <summary>
    /// Tags run 1 to 20 but are declared out of order; the ProtoMember number, not declaration
    /// order, fixes each member's wire position, so moving members around is harmless while
    /// changing a tag breaks agreement with the other side of the connection.
    /// </summary>
    [Message(415)]
    [ProtoContract()]
    public class GC_UpdateTeamMemInfo
    {
        /// <summary>
        /// The only required member here; every other scalar is optional, so the Specified flags
        /// let a sender fill in just the members it assigns.
        /// </summary>
        bool UserGuidHasVal = false;
        public long _UserGuid;
        [ProtoMember(1, IsRequired = true, Name = @"UserGuid", DataFormat = DataFormat.TwosComplement)]
        public long UserGuid
        {
            get => _UserGuid;
            set { _UserGuid = value; UserGuidHasVal = true; }
        }
        public bool UserGuidSpecified => this.UserGuidHasVal;
        /// <summary>
        /// Has no flag of its own; created empty so it is never null after construction, an empty
        /// list writes nothing, and decoded elements are added to this list.
        /// </summary>
        [ProtoMember(6)]
        public List<AvatarColorInfo> AvatarColorInfo = new List<AvatarColorInfo>();
        bool LevelHasVal = false;
        /// <summary>
        /// A 32-bit int under TwosComplement: 5 encodes in one byte, but -5 is sign-extended to 64
        /// bits and takes ten bytes.
        /// </summary>
        public int _Level;
        [ProtoMember(2, IsRequired = false, Name = @"Level", DataFormat = DataFormat.TwosComplement)]
        public int Level
        {
            get => _Level;
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified => this.LevelHasVal;
        bool RealmHasVal = false;
        public int _Realm;
        [ProtoMember(3, IsRequired = false, Name = @"Realm", DataFormat = DataFormat.TwosComplement)]
        public int Realm
        {
            get => _Realm;
            set { _Realm = value; RealmHasVal = true; }
        }
        public bool RealmSpecified => this.RealmHasVal;
        bool ModelIdHasVal = false;
        public int _ModelId;
        [ProtoMember(4, IsRequired = false, Name = @"ModelId", DataFormat = DataFormat.TwosComplement)]
        public int ModelId
        {
            get => _ModelId;
            set { _ModelId = value; ModelIdHasVal = true; }
        }
        public bool ModelIdSpecified => this.ModelIdHasVal;
        bool WeaponIdHasVal = false;
        public int _WeaponId;
        [ProtoMember(5, IsRequired = false, Name = @"WeaponId", DataFormat = DataFormat.TwosComplement)]
        public int WeaponId
        {
            get => _WeaponId;
            set { _WeaponId = value; WeaponIdHasVal = true; }
        }
        public bool WeaponIdSpecified => this.WeaponIdHasVal;
        bool CurHpHasVal = false;
        /// <summary>
        /// Held as long, so a value above int.MaxValue such as 3000000000 round-trips unchanged.
        /// </summary>
        public long _CurHp;
        [ProtoMember(7, IsRequired = false, Name = @"CurHp", DataFormat = DataFormat.TwosComplement)]
        public long CurHp
        {
            get => _CurHp;
            set { _CurHp = value; CurHpHasVal = true; }
        }
        public bool CurHpSpecified => this.CurHpHasVal;
        bool MaxHpHasVal = false;
        /// <summary>
        /// Independent of CurHp; nothing in this class keeps CurHp at or below MaxHp, so CurHp 500
        /// with MaxHp 100 is carried as is.
        /// </summary>
        public long _MaxHp;
        [ProtoMember(8, IsRequired = false, Name = @"MaxHp", DataFormat = DataFormat.TwosComplement)]
        public long MaxHp
        {
            get => _MaxHp;
            set { _MaxHp = value; MaxHpHasVal = true; }
        }
        public bool MaxHpSpecified => this.MaxHpHasVal;
        bool SceneClassIdHasVal = false;
        public int _SceneClassId;
        /// <summary>
        /// SceneClassId and SceneInstId are two separate optional ints; either can be specified
        /// without the other.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"SceneClassId", DataFormat = DataFormat.TwosComplement)]
        public int SceneClassId
        {
            get => _SceneClassId;
            set { _SceneClassId = value; SceneClassIdHasVal = true; }
        }
        public bool SceneClassIdSpecified => this.SceneClassIdHasVal;
        bool SceneInstIdHasVal = false;
        public int _SceneInstId;
        [ProtoMember(10, IsRequired = false, Name = @"SceneInstId", DataFormat = DataFormat.TwosComplement)]
        public int SceneInstId
        {
            get => _SceneInstId;
            set { _SceneInstId = value; SceneInstIdHasVal = true; }
        }
        public bool SceneInstIdSpecified => this.SceneInstIdHasVal;
        bool OnLineHasVal = false;
        public bool _OnLine;
        /// <summary>
        /// Optional bool: OnLine false with OnLineSpecified true is an explicit false, while
        /// OnLineSpecified false means the sender never assigned it.
        /// </summary>
        [ProtoMember(11, IsRequired = false, Name = @"OnLine", DataFormat = DataFormat.TwosComplement)]
        public bool OnLine
        {
            get => _OnLine;
            set { _OnLine = value; OnLineHasVal = true; }
        }
        public bool OnLineSpecified => this.OnLineHasVal;
        bool InTeamShipHasVal = false;
        public bool _InTeamShip;
        [ProtoMember(12, IsRequired = false, Name = @"InTeamShip", DataFormat = DataFormat.TwosComplement)]
        public bool InTeamShip
        {
            get => _InTeamShip;
            set { _InTeamShip = value; InTeamShipHasVal = true; }
        }
        public bool InTeamShipSpecified => this.InTeamShipHasVal;
        bool OnJoinSendHasVal = false;
        public bool _OnJoinSend;
        /// <summary>
        /// Like the other flags here, once assigned it reports Specified true for the life of the
        /// instance, even if a later assignment sets it back to false.
        /// </summary>
        [ProtoMember(13, IsRequired = false, Name = @"OnJoinSend", DataFormat = DataFormat.TwosComplement)]
        public bool OnJoinSend
        {
            get => _OnJoinSend;
            set { _OnJoinSend = value; OnJoinSendHasVal = true; }
        }
        public bool OnJoinSendSpecified => this.OnJoinSendHasVal;
        bool AvatarColorChangeHasVal = false;
        public bool _AvatarColorChange;
        /// <summary>
        /// Set through its property to mark presence; the flag does not depend on the list under
        /// tag 6, so the two can be specified independently.
        /// </summary>
        [ProtoMember(14, IsRequired = false, Name = @"AvatarColorChange", DataFormat = DataFormat.TwosComplement)]
        public bool AvatarColorChange
        {
            get => _AvatarColorChange;
            set { _AvatarColorChange = value; AvatarColorChangeHasVal = true; }
        }
        public bool AvatarColorChangeSpecified => this.AvatarColorChangeHasVal;
        bool StarCountHasVal = false;
        public int _StarCount;
        [ProtoMember(15, IsRequired = false, Name = @"StarCount", DataFormat = DataFormat.TwosComplement)]
        public int StarCount
        {
            get => _StarCount;
            set { _StarCount = value; StarCountHasVal = true; }
        }
        public bool StarCountSpecified => this.StarCountHasVal;
        bool WingIdHasVal = false;
        public int _WingId;
        [ProtoMember(16, IsRequired = false, Name = @"WingId", DataFormat = DataFormat.TwosComplement)]
        public int WingId
        {
            get => _WingId;
            set { _WingId = value; WingIdHasVal = true; }
        }
        public bool WingIdSpecified => this.WingIdHasVal;
        bool KneadFaceFinalDataHasVal = false;
        /// <summary>
        /// A reference type, so the field starts null and reading KneadFaceFinalData before any
        /// assignment returns null.
        /// </summary>
        public WELTATROKneadFaceFinalData _KneadFaceFinalData;
        /// <summary>
        /// DataFormat.Default on a class-typed member writes it as a length-prefixed nested message
        /// under tag 17.
        /// </summary>
        [ProtoMember(17, IsRequired = false, Name = @"KneadFaceFinalData", DataFormat = DataFormat.Default)]
        public WELTATROKneadFaceFinalData KneadFaceFinalData
        {
            get => _KneadFaceFinalData;
            set { _KneadFaceFinalData = value; KneadFaceFinalDataHasVal = true; }
        }
        /// <summary>
        /// Checks null as well as the flag: assigning null raises KneadFaceFinalDataHasVal yet this
        /// still returns false, so a null is never reported as present.
        /// </summary>
        public bool KneadFaceFinalDataSpecified => this.KneadFaceFinalData != null && this.KneadFaceFinalDataHasVal;
        bool HairIdHasVal = false;
        public int _HairId;
        [ProtoMember(18, IsRequired = false, Name = @"HairId", DataFormat = DataFormat.TwosComplement)]
        public int HairId
        {
            get => _HairId;
            set { _HairId = value; HairIdHasVal = true; }
        }
        public bool HairIdSpecified => this.HairIdHasVal;
        bool SexHasVal = false;
        public int _Sex;
        [ProtoMember(19, IsRequired = false, Name = @"Sex", DataFormat = DataFormat.TwosComplement)]
        public int Sex
        {
            get => _Sex;
            set { _Sex = value; SexHasVal = true; }
        }
        public bool SexSpecified => this.SexHasVal;
        bool MenPaiHasVal = false;
        public int _MenPai;
        [ProtoMember(20, IsRequired = false, Name = @"MenPai", DataFormat = DataFormat.TwosComplement)]
        public int MenPai
        {
            get => _MenPai;
            set { _MenPai = value; MenPaiHasVal = true; }
        }
        public bool MenPaiSpecified => this.MenPaiHasVal;
    }
    /// <summary>
    /// Four optional members with no required one; an instance whose setters were never called
    /// reports every Specified as false.
    /// </summary>
    [Message(416)]
    [ProtoContract()]
    public class CG_ChangeTeamTarget_Ask
    {
        bool TargetIdHasVal = false;
        public int _TargetId;
        [ProtoMember(1, IsRequired = false, Name = @"TargetId", DataFormat = DataFormat.TwosComplement)]
        public int TargetId
        {
            get => _TargetId;
            set { _TargetId = value; TargetIdHasVal = true; }
        }
        public bool TargetIdSpecified => this.TargetIdHasVal;
        bool MinLimitHasVal = false;
        public int _MinLimit;
        /// <summary>
        /// MinLimit and MaxLimit are independent; nothing here orders them, so MinLimit 50 with
        /// MaxLimit 10 round-trips unchanged.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"MinLimit", DataFormat = DataFormat.TwosComplement)]
        public int MinLimit
        {
            get => _MinLimit;
            set { _MinLimit = value; MinLimitHasVal = true; }
        }
        public bool MinLimitSpecified => this.MinLimitHasVal;
        bool MaxLimitHasVal = false;
        public int _MaxLimit;
        [ProtoMember(3, IsRequired = false, Name = @"MaxLimit", DataFormat = DataFormat.TwosComplement)]
        public int MaxLimit
        {
            get => _MaxLimit;
            set { _MaxLimit = value; MaxLimitHasVal = true; }
        }
        public bool MaxLimitSpecified => this.MaxLimitHasVal;
        bool AutoMatchHasVal = false;
        public bool _AutoMatch;
        [ProtoMember(4, IsRequired = false, Name = @"AutoMatch", DataFormat = DataFormat.TwosComplement)]
        public bool AutoMatch
        {
            get => _AutoMatch;
            set { _AutoMatch = value; AutoMatchHasVal = true; }
        }
        public bool AutoMatchSpecified => this.AutoMatchHasVal;
    }
    /// <summary>
    /// Uses the same tags 1 to 4 with the same types as CG_ChangeTeamTarget_Ask and adds a repeated
    /// tag 5, so the first four members decode identically in both classes.
    /// </summary>
    [Message(417)]
    [ProtoContract()]
    public class GC_ChangeTeamTarget_Ret
    {
        bool TargetIdHasVal = false;
        public int _TargetId;
        [ProtoMember(1, IsRequired = false, Name = @"TargetId", DataFormat = DataFormat.TwosComplement)]
        public int TargetId
        {
            get => _TargetId;
            set { _TargetId = value; TargetIdHasVal = true; }
        }
        public bool TargetIdSpecified => this.TargetIdHasVal;
        bool MinLimitHasVal = false;
        public int _MinLimit;
        [ProtoMember(2, IsRequired = false, Name = @"MinLimit", DataFormat = DataFormat.TwosComplement)]
        public int MinLimit
        {
            get => _MinLimit;
            set { _MinLimit = value; MinLimitHasVal = true; }
        }
        public bool MinLimitSpecified => this.MinLimitHasVal;
        bool MaxLimitHasVal = false;
        public int _MaxLimit;
        [ProtoMember(3, IsRequired = false, Name = @"MaxLimit", DataFormat = DataFormat.TwosComplement)]
        public int MaxLimit
        {
            get => _MaxLimit;
            set { _MaxLimit = value; MaxLimitHasVal = true; }
        }
        public bool MaxLimitSpecified => this.MaxLimitHasVal;
        bool AutoMatchHasVal = false;
        public bool _AutoMatch;
        [ProtoMember(4, IsRequired = false, Name = @"AutoMatch", DataFormat = DataFormat.TwosComplement)]
        public bool AutoMatch
        {
            get => _AutoMatch;
            set { _AutoMatch = value; AutoMatchHasVal = true; }
        }
        public bool AutoMatchSpecified => this.AutoMatchHasVal;
        /// <summary>
        /// Not marked IsPacked, so each element is written as its own tag-5 entry; three ids cost
        /// three tag bytes plus three varints.
        /// </summary>
        [ProtoMember(5)]
        public List<long> ClearApplicent = new List<long>();
    }
    /// <summary>
    /// Carries one required int; unlike the optional TargetId of CG_ChangeTeamTarget_Ask this one
    /// is marked IsRequired.
    /// </summary>
    [Message(418)]
    [ProtoContract()]
    public class CG_RequestTeamPlatformData_Ask
    {
        bool TargetIdHasVal = false;
        public int _TargetId;
        [ProtoMember(1, IsRequired = true, Name = @"TargetId", DataFormat = DataFormat.TwosComplement)]
        public int TargetId
        {
            get => _TargetId;
            set { _TargetId = value; TargetIdHasVal = true; }
        }
        public bool TargetIdSpecified => this.TargetIdHasVal;
    }
    /// <summary>
    /// Carries a Message number like the top-level classes and is also the element type of
    /// GC_RequestTeamPlatformData_Ret.TeamData, where each instance is nested inside that reply.
    /// </summary>
    [Message(419)]
    [ProtoContract()]
    public class TeamInfo
    {
        bool TeamIdHasVal = false;
        public int _TeamId;
        [ProtoMember(1, IsRequired = true, Name = @"TeamId", DataFormat = DataFormat.TwosComplement)]
        public int TeamId
        {
            get => _TeamId;
            set { _TeamId = value; TeamIdHasVal = true; }
        }
        public bool TeamIdSpecified => this.TeamIdHasVal;
        bool TargetIdHasVal = false;
        public int _TargetId;
        [ProtoMember(2, IsRequired = true, Name = @"TargetId", DataFormat = DataFormat.TwosComplement)]
        public int TargetId
        {
            get => _TargetId;
            set { _TargetId = value; TargetIdHasVal = true; }
        }
        public bool TargetIdSpecified => this.TargetIdHasVal;
        bool LeaderNameHasVal = false;
        public string _LeaderName;
        /// <summary>
        /// A string is written as a length-prefixed UTF-8 byte run, so a five-letter ASCII name
        /// costs five bytes plus a length byte.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"LeaderName", DataFormat = DataFormat.Default)]
        public string LeaderName
        {
            get => _LeaderName;
            set { _LeaderName = value; LeaderNameHasVal = true; }
        }
        /// <summary>
        /// Returns false for null even after the setter ran, so assigning LeaderName = null is
        /// never reported as present.
        /// </summary>
        public bool LeaderNameSpecified => this.LeaderName != null && this.LeaderNameHasVal;
        bool LeaderVipHasVal = false;
        public int _LeaderVip;
        [ProtoMember(4, IsRequired = true, Name = @"LeaderVip", DataFormat = DataFormat.TwosComplement)]
        public int LeaderVip
        {
            get => _LeaderVip;
            set { _LeaderVip = value; LeaderVipHasVal = true; }
        }
        public bool LeaderVipSpecified => this.LeaderVipHasVal;
        bool LeaderRealmHasVal = false;
        public int _LeaderRealm;
        [ProtoMember(5, IsRequired = true, Name = @"LeaderRealm", DataFormat = DataFormat.TwosComplement)]
        public int LeaderRealm
        {
            get => _LeaderRealm;
            set { _LeaderRealm = value; LeaderRealmHasVal = true; }
        }
        public bool LeaderRealmSpecified => this.LeaderRealmHasVal;
        /// <summary>
        /// MemPaiList, LevelList and SexList are three separate lists; nothing here ties their
        /// lengths or positions together, so any pairing of entries across them rests on the code
        /// that fills them.
        /// </summary>
        [ProtoMember(6)]
        public List<int> MemPaiList = new List<int>();
        [ProtoMember(7)]
        public List<int> LevelList = new List<int>();
        bool MinLimitHasVal = false;
        public int _MinLimit;
        /// <summary>
        /// MinLimit and MaxLimit sit at tags 8 and 9 here, not 2 and 3 as in the team target
        /// messages, so the same names do not share wire positions across these classes.
        /// </summary>
        [ProtoMember(8, IsRequired = true, Name = @"MinLimit", DataFormat = DataFormat.TwosComplement)]
        public int MinLimit
        {
            get => _MinLimit;
            set { _MinLimit = value; MinLimitHasVal = true; }
        }
        public bool MinLimitSpecified => this.MinLimitHasVal;
        bool MaxLimitHasVal = false;
        public int _MaxLimit;
        [ProtoMember(9, IsRequired = true, Name = @"MaxLimit", DataFormat = DataFormat.TwosComplement)]
        public int MaxLimit
        {
            get => _MaxLimit;
            set { _MaxLimit = value; MaxLimitHasVal = true; }
        }
        public bool MaxLimitSpecified => this.MaxLimitHasVal;
        [ProtoMember(10)]
        public List<int> SexList = new List<int>();
    }
    /// <summary>
    /// Pairs a required int with a list of nested TeamInfo messages.
    /// </summary>
    [Message(420)]
    [ProtoContract()]
    public class GC_RequestTeamPlatformData_Ret
    {
        bool TargetIdHasVal = false;
        public int _TargetId;
        [ProtoMember(1, IsRequired = true, Name = @"TargetId", DataFormat = DataFormat.TwosComplement)]
        public int TargetId
        {
            get => _TargetId;
            set { _TargetId = value; TargetIdHasVal = true; }
        }
        public bool TargetIdSpecified => this.TargetIdHasVal;
        /// <summary>
        /// Each TeamInfo is written as a length-prefixed nested message under tag 2; an empty list
        /// writes no tag-2 entries at all.
        /// </summary>
        [ProtoMember(2)]
        public List<TeamInfo> TeamData = new List<TeamInfo>();
    }
    /// <summary>
    /// Same single required int at tag 1 as CG_RequestTeamPlatformData_Ask; only the class and its
    /// Message number tell the two apart.
    /// </summary>
    [Message(421)]
    [ProtoContract()]
    public class CG_RequestTeamCountInfo_Ask
    {
        bool TargetIdHasVal = false;
        public int _TargetId;
        [ProtoMember(1, IsRequired = true, Name = @"TargetId", DataFormat = DataFormat.TwosComplement)]
        public int TargetId
        {
            get => _TargetId;
            set { _TargetId = value; TargetIdHasVal = true; }
        }
        public bool TargetIdSpecified => this.TargetIdHasVal;
    }
    /// <summary>
    /// Three required ints, each with its own flag.
    /// </summary>
    [Message(422)]
    [ProtoContract()]
    public class GC_RequestTeamCountInfo_Ret
    {
        bool TargetIdHasVal = false;
        public int _TargetId;
        [ProtoMember(1, IsRequired = true, Name = @"TargetId", DataFormat = DataFormat.TwosComplement)]
        public int TargetId
        {
            get => _TargetId;
            set { _TargetId = value; TargetIdHasVal = true; }
        }
        public bool TargetIdSpecified => this.TargetIdHasVal;
        /// <summary>
        /// LeaderCount and UserCount are independent; nothing here enforces any relation between
        /// them, such as one not exceeding the other.
        /// </summary>
        bool LeaderCountHasVal = false;
        public int _LeaderCount;
        [ProtoMember(2, IsRequired = true, Name = @"LeaderCount", DataFormat = DataFormat.TwosComplement)]
        public int LeaderCount
        {
            get => _LeaderCount;
            set { _LeaderCount = value; LeaderCountHasVal = true; }
        }
        public bool LeaderCountSpecified => this.LeaderCountHasVal;
        bool UserCountHasVal = false;
        public int _UserCount;
        [ProtoMember(3, IsRequired = true, Name = @"UserCount", DataFormat = DataFormat.TwosComplement)]
        public int UserCount
        {
            get => _UserCount;
            set { _UserCount = value; UserCountHasVal = true; }
        }
        public bool UserCountSpecified => this.UserCountHasVal;
    }
    /// <summary>
    /// One required int at tag 1.
    /// </summary>
    [Message(423)]
    [ProtoContract()]
    public class CG_UserAutoMatch
    {
        bool TargetIdHasVal = false;
        public int _TargetId;
        [ProtoMember(1, IsRequired = true, Name = @"TargetId", DataFormat = DataFormat.TwosComplement)]
        public int TargetId
        {
            get => _TargetId;
            set { _TargetId = value; TargetIdHasVal = true; }
        }
        public bool TargetIdSpecified => this.TargetIdHasVal;
    }
    /// <summary>
    /// Holds a single optional int.
    /// </summary>
    [Message(424)]
    [ProtoContract()]
    public class GC_UserAutoMatch_Ret
    {
        bool TargetIdHasVal = false;
        public int _TargetId;
        /// <summary>
        /// Uses tag 2, not the tag 1 used by CG_UserAutoMatch, so bytes written from a
        /// CG_UserAutoMatch and read as this class would leave TargetId unset and TargetIdSpecified
        /// false.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"TargetId", DataFormat = DataFormat.TwosComplement)]
        public int TargetId
        {
            get => _TargetId;
            set { _TargetId = value; TargetIdHasVal = true; }
        }
        public bool TargetIdSpecified => this.TargetIdHasVal;
    }
    /// <summary>
    /// Holds a required int code plus three optional parameters of different types; each parameter
    /// has its own flag, so a reader can tell which of them the sender supplied.
    /// </summary>
    [Message(425)]
    [ProtoContract()]
    public class GC_TeamResult
    {
        bool ResultHasVal = false;
        public int _Result;
        [ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = DataFormat.TwosComplement)]
        public int Result
        {
            get => _Result;
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified => this.ResultHasVal;
        bool ParamBoolHasVal = false;
        public bool _ParamBool;
        [ProtoMember(2, IsRequired = false, Name = @"ParamBool", DataFormat = DataFormat.TwosComplement)]
        public bool ParamBool
        {
            get => _ParamBool;
            set { _ParamBool = value; ParamBoolHasVal = true; }
        }
        public bool ParamBoolSpecified => this.ParamBoolHasVal;
        bool ParamLongHasVal = false;
        public long _ParamLong;
        /// <summary>
        /// Optional long under TwosComplement; -1 costs ten bytes and 1 costs one.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"ParamLong", DataFormat = DataFormat.TwosComplement)]
        public long ParamLong
        {
            get => _ParamLong;
            set { _ParamLong = value; ParamLongHasVal = true; }
        }
        public bool ParamLongSpecified => this.ParamLongHasVal;
        bool ParamStringHasVal = false;
        public string _ParamString;
        [ProtoMember(4, IsRequired = false, Name = @"ParamString", DataFormat = DataFormat.Default)]
        public string ParamString
        {
            get => _ParamString;
            set { _ParamString = value; ParamStringHasVal = true; }
        }
        /// <summary>
        /// A null ParamString is reported as not specified even after assignment through the
        /// setter.
        /// </summary>
        public bool ParamStringSpecified => this.ParamString != null && this.ParamStringHasVal;
    }
    /// <summary>
    /// Holds a single required nested message.
    /// </summary>
    [Message(426)]
    [ProtoContract()]
    public class GC_GetTeamShip
    {
        bool TeamShipDataHasVal = false;
        public WELTATROTeamShipUnit _TeamShipData;
        [ProtoMember(1, IsRequired = true, Name = @"TeamShipData", DataFormat = DataFormat.Default)]
        public WELTATROTeamShipUnit TeamShipData
        {
            get => _TeamShipData;
            set { _TeamShipData = value; TeamShipDataHasVal = true; }
        }
        /// <summary>
        /// Returns false while TeamShipData is null, whether or not the setter was called.
        /// </summary>
        public bool TeamShipDataSpecified => this.TeamShipData != null && this.TeamShipDataHasVal;
    }
    /// <summary>
    /// Holds one required int at tag 1, the same layout as GC_SelectTeamShip_Ret.
    /// </summary>
    [Message(427)]
    [ProtoContract()]
    public class CG_SelectTeamShip_Ask
    {
        bool TeamShipIdHasVal = false;
        public int _TeamShipId;
        [ProtoMember(1, IsRequired = true, Name = @"TeamShipId", DataFormat = DataFormat.TwosComplement)]
        public int TeamShipId
        {
            get => _TeamShipId;
            set { _TeamShipId = value; TeamShipIdHasVal = true; }
        }
        public bool TeamShipIdSpecified => this.TeamShipIdHasVal;
    }
    /// <summary>
    /// Same tag, type and requiredness as CG_SelectTeamShip_Ask, so the two classes are
    /// interchangeable on the wire and only their Message numbers differ.
    /// </summary>
    [Message(428)]
    [ProtoContract()]
    public class GC_SelectTeamShip_Ret
    {
        bool TeamShipIdHasVal = false;
        public int _TeamShipId;
        [ProtoMember(1, IsRequired = true, Name = @"TeamShipId", DataFormat = DataFormat.TwosComplement)]
        public int TeamShipId
        {
            get => _TeamShipId;
            set { _TeamShipId = value; TeamShipIdHasVal = true; }
        }
        public bool TeamShipIdSpecified => this.TeamShipIdHasVal;
    }
    /// <summary>
    /// A required bool at tag 1 and an optional bool at tag 2; IsAutoAccept can be left unspecified
    /// while IsBoard is set.
    /// </summary>
    [Message(429)]
    [ProtoContract()]
    public class CG_RequestTeamShip_Ask
    {
        bool IsBoardHasVal = false;
        public bool _IsBoard;
        [ProtoMember(1, IsRequired = true, Name = @"IsBoard", DataFormat = DataFormat.TwosComplement)]
        public bool IsBoard
        {
            get => _IsBoard;
            set { _IsBoard = value; IsBoardHasVal = true; }
        }
        public bool IsBoardSpecified => this.IsBoardHasVal;
        bool IsAutoAcceptHasVal = false;
        public bool _IsAutoAccept;
        [ProtoMember(2, IsRequired = false, Name = @"IsAutoAccept", DataFormat = DataFormat.TwosComplement)]
        public bool IsAutoAccept
        {
            get => _IsAutoAccept;
            set { _IsAutoAccept = value; IsAutoAcceptHasVal = true; }
        }
        public bool IsAutoAcceptSpecified => this.IsAutoAcceptHasVal;
    }
    /// <summary>
    /// Combines a required int at tag 1, a required int at tag 2 and an optional bool at tag 3.
    /// </summary>
    [Message(430)]
    [ProtoContract()]
    public class GC_AskBoardTeamShip
    {
        bool TeamShipIdHasVal = false;
        public int _TeamShipId;
        [ProtoMember(1, IsRequired = true, Name = @"TeamShipId", DataFormat = DataFormat.TwosComplement)]
        public int TeamShipId
        {
            get => _TeamShipId;
            set { _TeamShipId = value; TeamShipIdHasVal = true; }
        }
        public bool TeamShipIdSpecified => this.TeamShipIdHasVal;
        bool LeaderObjIdHasVal = false;
        public int _LeaderObjId;
        /// <summary>
        /// A 32-bit int, unlike the 64-bit UserGuid members elsewhere in these contracts.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"LeaderObjId", DataFormat = DataFormat.TwosComplement)]
        public int LeaderObjId
        {
            get => _LeaderObjId;
            set { _LeaderObjId = value; LeaderObjIdHasVal = true; }
        }
        public bool LeaderObjIdSpecified => this.LeaderObjIdHasVal;
        bool IsAutoAcceptHasVal = false;
        public bool _IsAutoAccept;
        /// <summary>
        /// The same name as in CG_RequestTeamShip_Ask but at tag 3 instead of 2, so the two classes
        /// do not share this member's wire position.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"IsAutoAccept", DataFormat = DataFormat.TwosComplement)]
        public bool IsAutoAccept
        {
            get => _IsAutoAccept;
            set { _IsAutoAccept = value; IsAutoAcceptHasVal = true; }
        }
        public bool IsAutoAcceptSpecified => this.IsAutoAcceptHasVal;
    }
    /// <summary>
    /// Holds one required bool; setting false still marks it present.
    /// </summary>
    [Message(431)]
    [ProtoContract()]
    public class CG_BoardTeamShip_Ask
    {
        bool ResultHasVal = false;
        public bool _Result;
        [ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = DataFormat.TwosComplement)]
        public bool Result
        {
            get => _Result;
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified => this.ResultHasVal;
    }
    /// <summary>
    /// All three members are optional, so an instance with no setter called has every Specified
    /// false.
    /// </summary>
    [Message(432)]
    [ProtoContract()]
    public class GC_BoardTeamShip_Ret
    {
        bool TeamShipIdHasVal = false;
        public int _TeamShipId;
        [ProtoMember(1, IsRequired = false, Name = @"TeamShipId", DataFormat = DataFormat.TwosComplement)]
        public int TeamShipId
        {
            get => _TeamShipId;
            set { _TeamShipId = value; TeamShipIdHasVal = true; }
        }
        public bool TeamShipIdSpecified => this.TeamShipIdHasVal;
        /// <summary>
        /// Same member name as tag 12 of GC_UpdateTeamMemInfo but at tag 2 here; the name carries
        /// no wire meaning across classes.
        /// </summary>
        bool InTeamShipHasVal = false;
        public bool _InTeamShip;
        [ProtoMember(2, IsRequired = false, Name = @"InTeamShip", DataFormat = DataFormat.TwosComplement)]
        public bool InTeamShip
        {
            get => _InTeamShip;
            set { _InTeamShip = value; InTeamShipHasVal = true; }
        }
        public bool InTeamShipSpecified => this.InTeamShipHasVal;
        /// <summary>
        /// Optional bool with its own flag, independent of TeamShipId and InTeamShip.
        /// </summary>
        bool LeaderSendHasVal = false;
        public bool _LeaderSend;
        [ProtoMember(3, IsRequired = false, Name = @"LeaderSend", DataFormat = DataFormat.TwosComplement)]
        public bool LeaderSend
        {
            get => _LeaderSend;
            set { _LeaderSend = value; LeaderSendHasVal = true; }
        }
        public bool LeaderSendSpecified => this.LeaderSendHasVal;
    }
    /// <summary>
    /// Has no members, so it serializes to zero bytes; the class and its Message number are the
    /// only content.
    /// </summary>
    [Message(433)]
    [ProtoContract()]
    public class CG_RequestGetOffTeamShip
    {
    }
    /// <summary>
    /// Empty like CG_RequestGetOffTeamShip; the two differ only in class and Message number.
    /// </summary>
    [Message(434)]
    [ProtoContract()]
    public class GC_GetOffTeamShip
    {
    }
}
