/*
 * Defines protobuf-net data contracts for a set of related messages: ranking entries, a snapshot
 * type with several lists of player entries, level-reward entries, a clear-push message, boss
 * state with kill and attention records, treasure records and warehouse slots, and rune data. Each
 * scalar or single-object member has three parts: a public backing field, a private HasVal flag
 * that only the property setter raises, and a read-only Specified property that protobuf-net
 * checks before writing the member. Repeated members are plain lists that start empty and carry no
 * flag. Messages nest by reference, so serializing an outer type such as WELTATROYunGouData or
 * WELTATROBossData walks down into the entry types defined here.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{
    /// <summary>
    /// One entry made of a 64-bit user id, a name string and two ints at tags 1 to 4. Each contract
    /// in this file carries a MessageAttribute id cast to ushort, so the id must fit 0 to 65535.
    /// The ids here run 1936 to 1951, one per type in declaration order.
    /// </summary>
    [global::MessageAttribute((ushort)1936)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATRORankActPlayerData
    {
        private bool UserGuidHasVal;
        /// <summary>
        /// This field is public, so code can write _UserGuid directly and skip the setter. The
        /// value then changes, but UserGuidHasVal stays false and UserGuidSpecified reports that
        /// there is nothing to send.
        /// </summary>
        public long _UserGuid = default(long);
        /// <summary>
        /// Tag 1 identifies this member on the wire. Neither the property name nor its position in
        /// the source is encoded, so the number must stay stable for existing readers, while the
        /// member can be renamed freely.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long UserGuid
        {
            get
            {
                return _UserGuid;
            }
            set
            {
                _UserGuid = value;
                // The flag is raised after the value is stored, so any assignment marks the
                // member, including the default 0. Nothing in this class ever lowers it again.
                // protobuf-net fills members through this setter while deserializing, so every
                // field that was received also counts as specified.
                UserGuidHasVal = true;
            }
        }
        /// <summary>
        /// protobuf-net treats a public XSpecified property as the condition for writing member X.
        /// The answer here comes only from the flag. A fresh instance reports false and sends
        /// nothing for tag 1, while after UserGuid = 0 it reports true and the zero is written.
        /// </summary>
        public bool UserGuidSpecified
        {
            get
            {
                var _ = UserGuid;
                return UserGuidHasVal;
            }
        }

        private bool UserNameHasVal;
        public string _UserName;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                _UserName = value;
                UserNameHasVal = true;
            }
        }
        /// <summary>
        /// Reference members need both a non-null value and the raised flag. Assigning UserName =
        /// null still sets UserNameHasVal, but this returns false, so the name is left out and a
        /// reader sees null.
        /// </summary>
        public bool UserNameSpecified
        {
            get
            {
                return UserName != null && UserNameHasVal;
            }
        }

        private bool CostvalueHasVal;
        public int _Costvalue = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int Costvalue
        {
            get
            {
                return _Costvalue;
            }
            set
            {
                _Costvalue = value;
                CostvalueHasVal = true;
            }
        }
        public bool CostvalueSpecified
        {
            get
            {
                var _ = Costvalue;
                return CostvalueHasVal;
            }
        }

        private bool MenPaiHasVal;
        public int _MenPai = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public int MenPai
        {
            get
            {
                return _MenPai;
            }
            set
            {
                _MenPai = value;
                MenPaiHasVal = true;
            }
        }
        public bool MenPaiSpecified
        {
            get
            {
                var _ = MenPai;
                return MenPaiHasVal;
            }
        }
    }

    /// <summary>
    /// Groups int and bool scalars, five lists of WELTATROYunGouPlayerData and two int lists. Each
    /// current member and its Last counterpart, such as TotalCount and LastTotalCount or
    /// BigGiftWinner and LastBigGiftWinner, is an independent field. Nothing here copies one into
    /// the other or keeps them consistent.
    /// </summary>
    [global::MessageAttribute((ushort)1937)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROYunGouData
    {
        private bool TotalCountHasVal;
        public int _TotalCount = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int TotalCount
        {
            get
            {
                return _TotalCount;
            }
            set
            {
                // Tag 1 works like the other int members. Any assignment, including 0, makes
                // TotalCountSpecified true from then on.
                _TotalCount = value;
                TotalCountHasVal = true;
            }
        }
        public bool TotalCountSpecified
        {
            get
            {
                var _ = TotalCount;
                return TotalCountHasVal;
            }
        }

        /// <summary>
        /// Lists have no Specified flag. An empty list writes no elements, and because the list is
        /// created with the instance, readers can loop over it without a null check unless code
        /// assigns null to this public field.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public List<WELTATROYunGouPlayerData> YunGouPlayerData = new List<WELTATROYunGouPlayerData>();

        private bool CheckTimeHasVal;
        public int _CheckTime = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int CheckTime
        {
            get
            {
                return _CheckTime;
            }
            set
            {
                _CheckTime = value;
                CheckTimeHasVal = true;
            }
        }
        public bool CheckTimeSpecified
        {
            get
            {
                var _ = CheckTime;
                return CheckTimeHasVal;
            }
        }

        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public List<WELTATROYunGouPlayerData> LastYunGouPlayerData = new List<WELTATROYunGouPlayerData>();

        private bool IsSuccessHasVal;
        public bool _IsSuccess = default(bool);
        /// <summary>
        /// Tag 6 is declared before tag 5 (BigGiftWinner). Only the numbers matter on the wire, so
        /// members can be reordered in source. A number must never be given to a different member,
        /// though, or old and new readers will disagree.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
        public bool IsSuccess
        {
            get
            {
                return _IsSuccess;
            }
            set
            {
                _IsSuccess = value;
                IsSuccessHasVal = true;
            }
        }
        public bool IsSuccessSpecified
        {
            get
            {
                var _ = IsSuccess;
                return IsSuccessHasVal;
            }
        }

        /// <summary>
        /// Each element is a full WELTATROYunGouPlayerData sub-message. Its own Specified checks
        /// decide which of its members are written, separately from this list.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5)]
        public List<WELTATROYunGouPlayerData> BigGiftWinner = new List<WELTATROYunGouPlayerData>();

        [global::ProtoBuf.ProtoMemberAttribute(7)]
        public List<WELTATROYunGouPlayerData> LastBigGiftWinner = new List<WELTATROYunGouPlayerData>();

        /// <summary>
        /// LastTotalCount has its own flag, so a message can carry TotalCount without
        /// LastTotalCount, or the reverse. A reader that never received one of them sees 0 and a
        /// false Specified.
        /// </summary>
        private bool LastTotalCountHasVal;
        public int _LastTotalCount = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true)]
        public int LastTotalCount
        {
            get
            {
                return _LastTotalCount;
            }
            set
            {
                _LastTotalCount = value;
                LastTotalCountHasVal = true;
            }
        }
        public bool LastTotalCountSpecified
        {
            get
            {
                var _ = LastTotalCount;
                return LastTotalCountHasVal;
            }
        }

        private bool CurPeriodHasVal;
        public int _CurPeriod = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true)]
        public int CurPeriod
        {
            get
            {
                return _CurPeriod;
            }
            set
            {
                _CurPeriod = value;
                CurPeriodHasVal = true;
            }
        }
        public bool CurPeriodSpecified
        {
            get
            {
                var _ = CurPeriod;
                return CurPeriodHasVal;
            }
        }

        private bool LastYunGouRefreshTimeHasVal;
        public int _LastYunGouRefreshTime = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true)]
        public int LastYunGouRefreshTime
        {
            get
            {
                return _LastYunGouRefreshTime;
            }
            set
            {
                _LastYunGouRefreshTime = value;
                LastYunGouRefreshTimeHasVal = true;
            }
        }
        public bool LastYunGouRefreshTimeSpecified
        {
            get
            {
                var _ = LastYunGouRefreshTime;
                return LastYunGouRefreshTimeHasVal;
            }
        }

        private bool CurDayIsEndHasVal;
        public bool _CurDayIsEnd = default(bool);
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = true)]
        public bool CurDayIsEnd
        {
            get
            {
                return _CurDayIsEnd;
            }
            set
            {
                _CurDayIsEnd = value;
                CurDayIsEndHasVal = true;
            }
        }
        public bool CurDayIsEndSpecified
        {
            get
            {
                var _ = CurDayIsEnd;
                return CurDayIsEndHasVal;
            }
        }

        /// <summary>
        /// Repeated ints. No IsPacked option is set on these ProtoMember attributes, so
        /// protobuf-net uses its default unpacked form, writing one key and value per element.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(12)]
        public List<int> TotalColorEggList = new List<int>();

        [global::ProtoBuf.ProtoMemberAttribute(13)]
        public List<int> WinColorEggList = new List<int>();

        /// <summary>
        /// Tag 14. The member name is not encoded, so renaming it leaves the wire format unchanged,
        /// but any code that refers to CcurBuySuperList by name would need to change with it.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(14)]
        public List<WELTATROYunGouPlayerData> CcurBuySuperList = new List<WELTATROYunGouPlayerData>();

        [global::ProtoBuf.ProtoMemberAttribute(15)]
        public List<WELTATROYunGouPlayerData> LastBuySuperList = new List<WELTATROYunGouPlayerData>();

        private bool IsYunGouMergetRefHasVal;
        public bool _IsYunGouMergetRef = default(bool);
        /// <summary>
        /// Tag 16 is the first number here that needs a two-byte key. The key is (16 &lt;&lt; 3) |
        /// 0 = 128, which encodes as the varint bytes 0x80 0x01, while tags 1 to 15 fit in a single
        /// byte.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = true)]
        public bool IsYunGouMergetRef
        {
            get
            {
                return _IsYunGouMergetRef;
            }
            set
            {
                _IsYunGouMergetRef = value;
                IsYunGouMergetRefHasVal = true;
            }
        }
        /// <summary>
        /// For bool members the flag tells an explicit false apart from one that was never set.
        /// After IsYunGouMergetRef = false the false is written, while a fresh instance reports
        /// this member as unspecified.
        /// </summary>
        public bool IsYunGouMergetRefSpecified
        {
            get
            {
                var _ = IsYunGouMergetRef;
                return IsYunGouMergetRefHasVal;
            }
        }
    }

    /// <summary>
    /// The element type of the player lists in WELTATROYunGouData. It carries identity and int
    /// attributes plus four int lists. BuyIndex, CurItemId and CurItemCount are separate lists, and
    /// nothing here keeps their lengths equal or pairs their elements by index, so code that reads
    /// them together has to check each length.
    /// </summary>
    [global::MessageAttribute((ushort)1938)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROYunGouPlayerData
    {
        private bool UserGuidHasVal;
        public long _UserGuid = default(long);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long UserGuid
        {
            get
            {
                return _UserGuid;
            }
            set
            {
                _UserGuid = value;
                UserGuidHasVal = true;
            }
        }
        public bool UserGuidSpecified
        {
            get
            {
                var _ = UserGuid;
                return UserGuidHasVal;
            }
        }

        private bool UserNameHasVal;
        /// <summary>
        /// Same pattern as the other string members. The name is sent only when it is non-null and
        /// was assigned through the property, so a direct write to _UserName is never marked.
        /// </summary>
        public string _UserName;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                _UserName = value;
                UserNameHasVal = true;
            }
        }
        public bool UserNameSpecified
        {
            get
            {
                return UserName != null && UserNameHasVal;
            }
        }

        /// <summary>
        /// Tag 3 and the two lists after it start empty and are filled by appending. protobuf-net
        /// adds received elements to whatever list is already present, so deserializing into a
        /// reused instance adds to the old contents instead of replacing them.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public List<int> BuyIndex = new List<int>();

        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public List<int> CurItemId = new List<int>();

        /// <summary>
        /// CurItemCount is its own list. An element at a given position has no link enforced here
        /// to the element at the same position in CurItemId.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5)]
        public List<int> CurItemCount = new List<int>();

        private bool IsGetHasVal;
        public bool _IsGet = default(bool);
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
        public bool IsGet
        {
            get
            {
                return _IsGet;
            }
            set
            {
                _IsGet = value;
                IsGetHasVal = true;
            }
        }
        public bool IsGetSpecified
        {
            get
            {
                var _ = IsGet;
                return IsGetHasVal;
            }
        }

        /// <summary>
        /// MenPai is tag 7 here but tag 4 in WELTATRORankActPlayerData. The two classes number
        /// their members independently, so the same name at different tags is expected and must not
        /// be aligned by editing one side alone.
        /// </summary>
        private bool MenPaiHasVal;
        public int _MenPai = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true)]
        public int MenPai
        {
            get
            {
                return _MenPai;
            }
            set
            {
                _MenPai = value;
                MenPaiHasVal = true;
            }
        }
        public bool MenPaiSpecified
        {
            get
            {
                var _ = MenPai;
                return MenPaiHasVal;
            }
        }

        private bool BigGiftItemIdHasVal;
        public int _BigGiftItemId = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true)]
        public int BigGiftItemId
        {
            get
            {
                return _BigGiftItemId;
            }
            set
            {
                _BigGiftItemId = value;
                BigGiftItemIdHasVal = true;
            }
        }
        public bool BigGiftItemIdSpecified
        {
            get
            {
                var _ = BigGiftItemId;
                return BigGiftItemIdHasVal;
            }
        }

        private bool SexHasVal;
        public int _Sex = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true)]
        public int Sex
        {
            get
            {
                return _Sex;
            }
            set
            {
                _Sex = value;
                SexHasVal = true;
            }
        }
        public bool SexSpecified
        {
            get
            {
                var _ = Sex;
                return SexHasVal;
            }
        }

        /// <summary>
        /// Lower-case member names such as vip and level are used as they stand. Only tags 10 and
        /// 11 reach the wire, so their casing has no effect on encoding.
        /// </summary>
        private bool vipHasVal;
        public int _vip = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true)]
        public int vip
        {
            get
            {
                return _vip;
            }
            set
            {
                _vip = value;
                vipHasVal = true;
            }
        }
        public bool vipSpecified
        {
            get
            {
                var _ = vip;
                return vipHasVal;
            }
        }

        private bool levelHasVal;
        public int _level = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = true)]
        public int level
        {
            get
            {
                return _level;
            }
            set
            {
                _level = value;
                levelHasVal = true;
            }
        }
        public bool levelSpecified
        {
            get
            {
                var _ = level;
                return levelHasVal;
            }
        }

        /// <summary>
        /// The lucky-egg indexes are per player. Their relation to TotalColorEggList and
        /// WinColorEggList in WELTATROYunGouData is not enforced here.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(12)]
        public List<int> ColorEggIndex = new List<int>();
    }

    /// <summary>
    /// A wrapper with a single repeated member and no scalar flags. An instance whose list is empty
    /// serializes to an empty message body.
    /// </summary>
    [global::MessageAttribute((ushort)1939)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROLevelRewardData
    {
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public List<WELTATROLvRewardPlayerData> LvRewardPlayerData = new List<WELTATROLvRewardPlayerData>();
    }

    /// <summary>
    /// Pairs a 64-bit user id at tag 1 with an int at tag 2. Both are marked only through their
    /// setters, so an entry built with only UserGuid assigned sends no tag 2.
    /// </summary>
    [global::MessageAttribute((ushort)1940)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROLvRewardPlayerData
    {
        private bool UserGuidHasVal;
        public long _UserGuid = default(long);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long UserGuid
        {
            get
            {
                return _UserGuid;
            }
            set
            {
                _UserGuid = value;
                UserGuidHasVal = true;
            }
        }
        public bool UserGuidSpecified
        {
            get
            {
                var _ = UserGuid;
                return UserGuidHasVal;
            }
        }

        private bool UserLevelGapHasVal;
        public int _UserLevelGap = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int UserLevelGap
        {
            get
            {
                return _UserLevelGap;
            }
            set
            {
                _UserLevelGap = value;
                UserLevelGapHasVal = true;
            }
        }
        public bool UserLevelGapSpecified
        {
            get
            {
                var _ = UserLevelGap;
                return UserLevelGapHasVal;
            }
        }
    }

    /// <summary>
    /// Carries a user id and a string ScheduleId. A message built with ScheduleId = null goes out
    /// with only the id, because the string's Specified check also requires a non-null value.
    /// </summary>
    [global::MessageAttribute((ushort)1941)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROClearPushData
    {
        private bool UserGuidHasVal;
        public long _UserGuid = default(long);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long UserGuid
        {
            get
            {
                return _UserGuid;
            }
            set
            {
                _UserGuid = value;
                UserGuidHasVal = true;
            }
        }
        public bool UserGuidSpecified
        {
            get
            {
                var _ = UserGuid;
                return UserGuidHasVal;
            }
        }

        /// <summary>
        /// Public backing field for tag 2. Like the other reference fields, it starts null until
        /// the setter or the deserializer assigns it.
        /// </summary>
        private bool ScheduleIdHasVal;
        public string _ScheduleId;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public string ScheduleId
        {
            get
            {
                return _ScheduleId;
            }
            set
            {
                _ScheduleId = value;
                ScheduleIdHasVal = true;
            }
        }
        /// <summary>
        /// Returns true only when both conditions hold. For example, after ScheduleId is assigned a
        /// string and later reassigned null, the flag is still raised but this reports false.
        /// </summary>
        public bool ScheduleIdSpecified
        {
            get
            {
                return ScheduleId != null && ScheduleIdHasVal;
            }
        }
    }

    /// <summary>
    /// Holds an int id, a long, an int, a list of WELTATROBossKillInfo and two nested objects at
    /// tags 5 and 6. The nested objects follow the reference rule, so each is sent as a sub-message
    /// only when it is non-null and was assigned through its property.
    /// </summary>
    [global::MessageAttribute((ushort)1942)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROBossData
    {
        private bool BossIdHasVal;
        public int _BossId = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int BossId
        {
            get
            {
                return _BossId;
            }
            set
            {
                _BossId = value;
                BossIdHasVal = true;
            }
        }
        public bool BossIdSpecified
        {
            get
            {
                var _ = BossId;
                return BossIdHasVal;
            }
        }

        private bool RespawnTimeHasVal;
        /// <summary>
        /// A long is encoded as a plain varint, so small positive values take only a few bytes,
        /// while any negative value takes the full ten bytes.
        /// </summary>
        public long _RespawnTime = default(long);
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long RespawnTime
        {
            get
            {
                return _RespawnTime;
            }
            set
            {
                _RespawnTime = value;
                RespawnTimeHasVal = true;
            }
        }
        public bool RespawnTimeSpecified
        {
            get
            {
                var _ = RespawnTime;
                return RespawnTimeHasVal;
            }
        }

        private bool DataHasVal;
        public int _Data = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int Data
        {
            get
            {
                return _Data;
            }
            set
            {
                _Data = value;
                DataHasVal = true;
            }
        }
        public bool DataSpecified
        {
            get
            {
                var _ = Data;
                return DataHasVal;
            }
        }

        /// <summary>
        /// Each element is a whole WELTATROBossKillInfo. Its KillTime is an int, unlike the long
        /// KillTime in WELTATROBossFirstKillInfo, and its two optional members are written only
        /// when set.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public List<WELTATROBossKillInfo> KillInfo = new List<WELTATROBossKillInfo>();

        private bool AttentionInfoHasVal;
        /// <summary>
        /// This member starts null. It is written only after a non-null WELTATROBossAttention has been
        /// assigned through the property.
        /// </summary>
        public WELTATROBossAttention _AttentionInfo = default(WELTATROBossAttention);
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
        public WELTATROBossAttention AttentionInfo
        {
            get
            {
                return _AttentionInfo;
            }
            set
            {
                _AttentionInfo = value;
                AttentionInfoHasVal = true;
            }
        }
        /// <summary>
        /// Assigning null through AttentionInfo still raises AttentionInfoHasVal, but the null
        /// check here makes the result false. Tag 5 is then omitted, and a reader's AttentionInfo
        /// stays null.
        /// </summary>
        public bool AttentionInfoSpecified
        {
            get
            {
                return AttentionInfo != null && AttentionInfoHasVal;
            }
        }

        private bool FirstKillInfoHasVal;
        /// <summary>
        /// This member starts null. It is written only after a non-null WELTATROBossFirstKillInfo has
        /// been assigned through the property.
        /// </summary>
        public WELTATROBossFirstKillInfo _FirstKillInfo = default(WELTATROBossFirstKillInfo);
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
        public WELTATROBossFirstKillInfo FirstKillInfo
        {
            get
            {
                return _FirstKillInfo;
            }
            set
            {
                _FirstKillInfo = value;
                FirstKillInfoHasVal = true;
            }
        }
        /// <summary>
        /// The same two-part check applies to tag 6. A reader must handle FirstKillInfo being null
        /// whenever the sender left it unset or set it to null.
        /// </summary>
        public bool FirstKillInfoSpecified
        {
            get
            {
                return FirstKillInfo != null && FirstKillInfoHasVal;
            }
        }
    }

    /// <summary>
    /// Nested inside WELTATROBossData at tag 6. It keeps its own BossId alongside the outer BossId,
    /// and nothing here checks that the two agree.
    /// </summary>
    [global::MessageAttribute((ushort)1943)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROBossFirstKillInfo
    {
        private bool BossIdHasVal;
        public int _BossId = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int BossId
        {
            get
            {
                return _BossId;
            }
            set
            {
                _BossId = value;
                BossIdHasVal = true;
            }
        }
        public bool BossIdSpecified
        {
            get
            {
                var _ = BossId;
                return BossIdHasVal;
            }
        }

        private bool KillTimeHasVal;
        public long _KillTime = default(long);
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long KillTime
        {
            get
            {
                return _KillTime;
            }
            set
            {
                _KillTime = value;
                KillTimeHasVal = true;
            }
        }
        public bool KillTimeSpecified
        {
            get
            {
                var _ = KillTime;
                return KillTimeHasVal;
            }
        }

        /// <summary>
        /// KillUsers starts empty. Each entry holds its own Guid and UserName, and both are sent
        /// only once assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public List<WELTATROBossKillUser> KillUsers = new List<WELTATROBossKillUser>();
    }

    /// <summary>
    /// Nested inside WELTATROBossData at tag 5. It holds its own BossId and a list of
    /// WELTATROBossAttentionUser entries, with no check against the outer BossId.
    /// </summary>
    [global::MessageAttribute((ushort)1944)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROBossAttention
    {
        private bool BossIdHasVal;
        public int _BossId = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int BossId
        {
            get
            {
                return _BossId;
            }
            set
            {
                _BossId = value;
                BossIdHasVal = true;
            }
        }
        public bool BossIdSpecified
        {
            get
            {
                var _ = BossId;
                return BossIdHasVal;
            }
        }

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public List<WELTATROBossAttentionUser> AttentionUser = new List<WELTATROBossAttentionUser>();
    }

    /// <summary>
    /// Has the same two members and tags as WELTATROBossAttentionUser, but it is a separate class
    /// with its own message id. A change to one does not carry over to the other.
    /// </summary>
    [global::MessageAttribute((ushort)1945)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROBossKillUser
    {
        private bool GuidHasVal;
        public long _Guid = default(long);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long Guid
        {
            get
            {
                return _Guid;
            }
            set
            {
                _Guid = value;
                GuidHasVal = true;
            }
        }
        public bool GuidSpecified
        {
            get
            {
                var _ = Guid;
                return GuidHasVal;
            }
        }

        private bool UserNameHasVal;
        public string _UserName;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                _UserName = value;
                UserNameHasVal = true;
            }
        }
        public bool UserNameSpecified
        {
            get
            {
                return UserName != null && UserNameHasVal;
            }
        }
    }

    /// <summary>
    /// Used only as the element type of WELTATROBossAttention.AttentionUser among the types shown.
    /// It pairs a 64-bit Guid with a name under the usual flag rules.
    /// </summary>
    [global::MessageAttribute((ushort)1946)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROBossAttentionUser
    {
        private bool GuidHasVal;
        public long _Guid = default(long);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long Guid
        {
            get
            {
                return _Guid;
            }
            set
            {
                _Guid = value;
                GuidHasVal = true;
            }
        }
        public bool GuidSpecified
        {
            get
            {
                var _ = Guid;
                return GuidHasVal;
            }
        }

        private bool UserNameHasVal;
        public string _UserName;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                _UserName = value;
                UserNameHasVal = true;
            }
        }
        public bool UserNameSpecified
        {
            get
            {
                return UserName != null && UserNameHasVal;
            }
        }
    }

    /// <summary>
    /// Tags 3 and 4 use IsRequired = false, while tags 1 and 2 use IsRequired = true. The Specified
    /// properties follow the same pattern for all four, so each member is written only after its
    /// setter has run.
    /// </summary>
    [global::MessageAttribute((ushort)1947)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROBossKillInfo
    {
        private bool KillTimeHasVal;
        /// <summary>
        /// This KillTime is an int, while WELTATROBossFirstKillInfo.KillTime is a long. Both are varints
        /// on the wire. Changing a width here must be done on both ends, because a long that does
        /// not fit in an int on the reading side will not round-trip.
        /// </summary>
        public int _KillTime = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int KillTime
        {
            get
            {
                return _KillTime;
            }
            set
            {
                _KillTime = value;
                KillTimeHasVal = true;
            }
        }
        public bool KillTimeSpecified
        {
            get
            {
                var _ = KillTime;
                return KillTimeHasVal;
            }
        }

        private bool KillerNameHasVal;
        public string _KillerName;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public string KillerName
        {
            get
            {
                return _KillerName;
            }
            set
            {
                _KillerName = value;
                KillerNameHasVal = true;
            }
        }
        public bool KillerNameSpecified
        {
            get
            {
                return KillerName != null && KillerNameHasVal;
            }
        }

        private bool KillerWorldHasVal;
        public string _KillerWorld;
        /// <summary>
        /// KillerWorld is a string, so it is left out both when it was never assigned and when it
        /// was assigned null. A reader cannot tell these two cases apart.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public string KillerWorld
        {
            get
            {
                return _KillerWorld;
            }
            set
            {
                _KillerWorld = value;
                KillerWorldHasVal = true;
            }
        }
        public bool KillerWorldSpecified
        {
            get
            {
                return KillerWorld != null && KillerWorldHasVal;
            }
        }

        private bool CampHasVal;
        public int _Camp = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
        public int Camp
        {
            get
            {
                return _Camp;
            }
            set
            {
                _Camp = value;
                CampHasVal = true;
            }
        }
        /// <summary>
        /// Camp is an int, so an assigned 0 is still reported as specified and written. Only an
        /// instance whose Camp setter never ran leaves tag 4 off.
        /// </summary>
        public bool CampSpecified
        {
            get
            {
                var _ = Camp;
                return CampHasVal;
            }
        }
    }

    /// <summary>
    /// Holds an int RecordTpye, a list of int ItemId values, a long OptTime and a list of
    /// WELTATROEquipItem. The two lists are independent, so one can be empty while the other is
    /// filled.
    /// </summary>
    [global::MessageAttribute((ushort)1948)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROTreasureRecord
    {
        private bool RecordTpyeHasVal;
        public int _RecordTpye = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int RecordTpye
        {
            get
            {
                return _RecordTpye;
            }
            set
            {
                _RecordTpye = value;
                RecordTpyeHasVal = true;
            }
        }
        public bool RecordTpyeSpecified
        {
            get
            {
                var _ = RecordTpye;
                return RecordTpyeHasVal;
            }
        }

        /// <summary>
        /// Repeated ints at tag 2, unpacked by default like the other int lists here. Duplicate ids
        /// are kept as separate elements.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public List<int> ItemId = new List<int>();

        private bool OptTimeHasVal;
        public long _OptTime = default(long);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public long OptTime
        {
            get
            {
                return _OptTime;
            }
            set
            {
                _OptTime = value;
                OptTimeHasVal = true;
            }
        }
        public bool OptTimeSpecified
        {
            get
            {
                var _ = OptTime;
                return OptTimeHasVal;
            }
        }

        /// <summary>
        /// Elements are full WELTATROEquipItem sub-messages, written in list order. protobuf-net
        /// restores that order when reading.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public List<WELTATROEquipItem> EquipItem = new List<WELTATROEquipItem>();
    }

    /// <summary>
    /// Two optional nested objects, ComItem at tag 1 and EquipItem at tag 2. Either, both or
    /// neither can be sent, because nothing here makes them exclusive.
    /// </summary>
    [global::MessageAttribute((ushort)1949)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROTreasureWarehouse
    {
        private bool ComItemHasVal;
        public WELTATROComItem _ComItem = default(WELTATROComItem);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
        public WELTATROComItem ComItem
        {
            get
            {
                return _ComItem;
            }
            set
            {
                _ComItem = value;
                ComItemHasVal = true;
            }
        }
        public bool ComItemSpecified
        {
            get
            {
                // The public field _ComItem starts null. This stays false until a non-null value
                // is assigned through ComItem, so an untouched warehouse entry serializes to an
                // empty body.
                return ComItem != null && ComItemHasVal;
            }
        }

        private bool EquipItemHasVal;
        public WELTATROEquipItem _EquipItem = default(WELTATROEquipItem);
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public WELTATROEquipItem EquipItem
        {
            get
            {
                return _EquipItem;
            }
            set
            {
                _EquipItem = value;
                EquipItemHasVal = true;
            }
        }
        public bool EquipItemSpecified
        {
            get
            {
                return EquipItem != null && EquipItemHasVal;
            }
        }
    }

    /// <summary>
    /// Two lists of WELTATRORuneDataUnit, three scalars and two single WELTATRORuneDataUnit slots.
    /// SpecialRune1 and SpecialRune2 follow the reference rule, so a null slot is left off the
    /// wire, while the two lists are always present on the reading side, even if empty.
    /// </summary>
    [global::MessageAttribute((ushort)1950)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATRORuneData
    {
        /// <summary>
        /// EquipedRuneList and RuneBagList are separate lists. Nothing here stops the same rune
        /// Guid from appearing in both, or more than once in one.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public List<WELTATRORuneDataUnit> EquipedRuneList = new List<WELTATRORuneDataUnit>();

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public List<WELTATRORuneDataUnit> RuneBagList = new List<WELTATRORuneDataUnit>();

        private bool RuneExpHasVal;
        public int _RuneExp = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int RuneExp
        {
            get
            {
                return _RuneExp;
            }
            set
            {
                _RuneExp = value;
                RuneExpHasVal = true;
            }
        }
        public bool RuneExpSpecified
        {
            get
            {
                var _ = RuneExp;
                return RuneExpHasVal;
            }
        }

        private bool RuneSparHasVal;
        public int _RuneSpar = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public int RuneSpar
        {
            get
            {
                return _RuneSpar;
            }
            set
            {
                _RuneSpar = value;
                RuneSparHasVal = true;
            }
        }
        public bool RuneSparSpecified
        {
            get
            {
                var _ = RuneSpar;
                return RuneSparHasVal;
            }
        }

        /// <summary>
        /// This is separate from the Guid on each WELTATRORuneDataUnit. It is sent only once it has been
        /// assigned.
        /// </summary>
        private bool RuneGuidHasVal;
        public long _RuneGuid = default(long);
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
        public long RuneGuid
        {
            get
            {
                return _RuneGuid;
            }
            set
            {
                _RuneGuid = value;
                RuneGuidHasVal = true;
            }
        }
        public bool RuneGuidSpecified
        {
            get
            {
                var _ = RuneGuid;
                return RuneGuidHasVal;
            }
        }

        private bool SpecialRune1HasVal;
        /// <summary>
        /// Tag 6 slot. Before any assignment it is null and SpecialRune1Specified is false, so the
        /// slot is skipped.
        /// </summary>
        public WELTATRORuneDataUnit _SpecialRune1 = default(WELTATRORuneDataUnit);
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false)]
        public WELTATRORuneDataUnit SpecialRune1
        {
            get
            {
                return _SpecialRune1;
            }
            set
            {
                _SpecialRune1 = value;
                SpecialRune1HasVal = true;
            }
        }
        public bool SpecialRune1Specified
        {
            get
            {
                // If the same WELTATRORuneDataUnit instance sits both in a list and in a special
                // slot, protobuf-net without AsReference writes it once for each place. A reader
                // then gets two separate objects with equal contents.
                return SpecialRune1 != null && SpecialRune1HasVal;
            }
        }

        private bool SpecialRune2HasVal;
        public WELTATRORuneDataUnit _SpecialRune2 = default(WELTATRORuneDataUnit);
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false)]
        public WELTATRORuneDataUnit SpecialRune2
        {
            get
            {
                return _SpecialRune2;
            }
            set
            {
                _SpecialRune2 = value;
                SpecialRune2HasVal = true;
            }
        }
        public bool SpecialRune2Specified
        {
            get
            {
                return SpecialRune2 != null && SpecialRune2HasVal;
            }
        }
    }

    /// <summary>
    /// The element of the rune lists and the special slots. Guid, Id and Level are tagged
    /// IsRequired = true and Jie at tag 4 is not, but all four go through the same Specified
    /// pattern and are written only after their setters run.
    /// </summary>
    [global::MessageAttribute((ushort)1951)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATRORuneDataUnit
    {
        private bool GuidHasVal;
        public long _Guid = default(long);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long Guid
        {
            get
            {
                return _Guid;
            }
            set
            {
                _Guid = value;
                GuidHasVal = true;
            }
        }
        public bool GuidSpecified
        {
            get
            {
                var _ = Guid;
                return GuidHasVal;
            }
        }

        private bool IdHasVal;
        public int _Id = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }
        public bool IdSpecified
        {
            get
            {
                var _ = Id;
                return IdHasVal;
            }
        }

        private bool LevelHasVal;
        public int _Level = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int Level
        {
            get
            {
                return _Level;
            }
            set
            {
                _Level = value;
                LevelHasVal = true;
            }
        }
        public bool LevelSpecified
        {
            get
            {
                var _ = Level;
                return LevelHasVal;
            }
        }

        private bool JieHasVal;
        public int _Jie = default(int);
        /// <summary>
        /// Jie is the only member of this class with IsRequired = false. As with the other ints, an
        /// assigned 0 still raises JieHasVal and is sent.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
        public int Jie
        {
            get
            {
                return _Jie;
            }
            set
            {
                _Jie = value;
                JieHasVal = true;
            }
        }
        public bool JieSpecified
        {
            get
            {
                var _ = Jie;
                return JieHasVal;
            }
        }
    }
}
