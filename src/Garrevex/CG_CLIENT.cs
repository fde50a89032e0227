/*
 * Declares protobuf-net message contracts, each marked with a ushort message number running from
 * 341 to 367, for friend lists, pets and mounts, story events, currency exchange and friend
 * search. Every non-list member is a property over a public underscore field plus a private HasVal
 * flag. The setter stores the value and raises the flag, and a matching Specified property reports
 * it; protobuf-net checks that naming pattern when deciding whether to write a member. Repeated
 * members are List fields created empty with each instance. Only setters raise flags, including
 * while protobuf-net fills a message during reading.
 */
namespace Garrevex
{
    /// <summary>
    /// Pairs a WELTATROFriend object under tag 1 with a long under tag 2, both marked required.
    /// Encoded data depends on these tag numbers, not on property names or declaration order.
    /// Renumbering either one breaks exchange with any peer built against the current numbers.
    /// </summary>
    [global::MessageAttribute((ushort)341)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_SyncFriends
    {
        /// <summary>
        /// Starts false, so a freshly constructed message reports Friends as unspecified until the
        /// Friends setter runs.
        /// </summary>
        private bool FriendsHasVal = false;
        
        /// <summary>
        /// The backing field is public, but assigning it directly skips the flag. Code that fills
        /// _Friends this way will see FriendsSpecified stay false even though an object is present.
        /// </summary>
        public WELTATROFriend _Friends;
        
        private bool GuidHasVal = false;
        
        public long _Guid;
        
        /// <remarks>WELTATROFriend</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public WELTATROFriend Friends
        {
            get
            {
                return this._Friends;
            }
            set
            {
                this._Friends = value;
                // Raised even when the assigned value is null, so the flag alone cannot tell a
                // real object from a cleared one. FriendsSpecified therefore adds its own null
                // test.
                this.FriendsHasVal = true;
            }
        }
        public bool FriendsSpecified
        {
            get
            {
                // Both conditions are needed. After Friends = null the flag is true but this
                // returns false. A non-null object written straight to _Friends also returns
                // false, because the flag never rose.
                return this.Friends != null && this.FriendsHasVal;
            }
        }
        
        /// <remarks>Int64</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long Guid
        {
            get
            {
                return this._Guid;
            }
            set
            {
                this._Guid = value;
                // A long has no null, so any assignment counts. For example, Guid = 0 makes
                // GuidSpecified true, which lets an explicit zero be told apart from a field that
                // was never set.
                this.GuidHasVal = true;
            }
        }
        public bool GuidSpecified
        {
            get
            {
                var __dummyguid = this.Guid;
                // The answer comes from the flag alone; the stored value plays no part in it.
                return this.GuidHasVal;
            }
        }
    }
    
    /// <summary>
    /// Carries one WELTATROFriendUnit under required tag 1. Its specified check is null-aware in
    /// the same way as the object member of GC_SyncFriends.
    /// </summary>
    [global::MessageAttribute((ushort)342)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_UpdateFriendUnit
    {
        /// <summary>
        /// False on construction and raised only by the FriendUnit setter, never by writes to
        /// _FriendUnit.
        /// </summary>
        private bool FriendUnitHasVal = false;
        
        public WELTATROFriendUnit _FriendUnit;
        
        /// <remarks>WELTATROFriendUnit</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public WELTATROFriendUnit FriendUnit
        {
            get
            {
                return this._FriendUnit;
            }
            set
            {
                this._FriendUnit = value;
                // Set regardless of whether value is null; the null case is filtered out by
                // FriendUnitSpecified instead.
                this.FriendUnitHasVal = true;
            }
        }
        public bool FriendUnitSpecified
        {
            get
            {
                // True only after a non-null object has passed through the setter. A default
                // instance, or one where FriendUnit = null was assigned, reports false.
                return this.FriendUnit != null && this.FriendUnitHasVal;
            }
        }
    }
    
    /// <summary>
    /// The tags run against declaration order: the Guid list holds tag 1 and type holds tag 2. Only
    /// the numbers matter on the wire, so reordering members here is harmless, but changing either
    /// number changes the encoding. The list starts empty, and protobuf writes nothing for an empty
    /// repeated field.
    /// </summary>
    [global::MessageAttribute((ushort)343)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_UpdateFriendList
    {
        /// <summary>
        /// Tracks whether type was assigned through its property, because an int left at 0 and an
        /// int set to 0 otherwise look the same.
        /// </summary>
        private bool typeHasVal = false;
        
        public int _type;
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
                // Any int raises the flag, including 0. A message built without touching type
                // reports typeSpecified false even though type reads 0.
                this.typeHasVal = true;
            }
        }
        public bool typeSpecified
        {
            get
            {
                var __dummytype = this.type;
                // Returns the flag as it stands; it does not test whether the value differs from
                // the default.
                return this.typeHasVal;
            }
        }
        
        // Guid
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<long> Guid = new global::System.Collections.Generic.List<long>();
    }
    
    /// <summary>
    /// Same layout as CG_UpdateFriendList, with the list at tag 1 and type at tag 2, but the list
    /// holds WELTATROFriendUnit objects instead of longs. The list has no flag, so a receiver
    /// cannot distinguish an empty list from one the sender never filled.
    /// </summary>
    [global::MessageAttribute((ushort)344)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_UpdateFriendList
    {
        /// <summary>
        /// Starts false; only the type setter changes it.
        /// </summary>
        private bool typeHasVal = false;
        
        public int _type;
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
                // Raised on every assignment, so setting type twice leaves the flag true and keeps
                // only the last value.
                this.typeHasVal = true;
            }
        }
        public bool typeSpecified
        {
            get
            {
                var __dummytype = this.type;
                // Reports the flag only, so a value copied in through _type is treated as unset.
                return this.typeHasVal;
            }
        }
        
        // FriendUnits
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<WELTATROFriendUnit> FriendUnits = new global::System.Collections.Generic.List<WELTATROFriendUnit>();
    }
    
    /// <summary>
    /// All three members are optional (IsRequired = false), so their Specified properties are the
    /// only record of whether a sender set them. An unset bool and a bool set to false read the
    /// same through the property.
    /// </summary>
    [global::MessageAttribute((ushort)345)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_PetAddExp_Ask
    {
        /// <summary>
        /// Each of the three members has its own flag, so any subset can be marked as set
        /// independently of the others.
        /// </summary>
        private bool UseMoneyTypeHasVal = false;
        
        public int _UseMoneyType;
        
        private bool IsAutoAddExpHasVal = false;
        
        public bool _IsAutoAddExp;
        
        private bool IsUseMoneyHasVal = false;
        
        public bool _IsUseMoney;
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
        public int UseMoneyType
        {
            get
            {
                return this._UseMoneyType;
            }
            set
            {
                this._UseMoneyType = value;
                // Any int counts, so UseMoneyType = 0 still marks the member as specified.
                this.UseMoneyTypeHasVal = true;
            }
        }
        public bool UseMoneyTypeSpecified
        {
            get
            {
                var __dummyusemoneytype = this.UseMoneyType;
                // False on a new instance, and on a decoded one whose data did not carry tag 1.
                return this.UseMoneyTypeHasVal;
            }
        }
        
        /// <remarks>bool</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public bool IsAutoAddExp
        {
            get
            {
                return this._IsAutoAddExp;
            }
            set
            {
                this._IsAutoAddExp = value;
                // IsAutoAddExp = false still raises the flag. IsAutoAddExpSpecified then
                // distinguishes an explicit false from absence, which the bool itself cannot.
                this.IsAutoAddExpHasVal = true;
            }
        }
        public bool IsAutoAddExpSpecified
        {
            get
            {
                var __dummyisautoaddexp = this.IsAutoAddExp;
                // Tells whether the bool was assigned, not whether it is true.
                return this.IsAutoAddExpHasVal;
            }
        }
        
        /// <remarks>bool</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public bool IsUseMoney
        {
            get
            {
                return this._IsUseMoney;
            }
            set
            {
                this._IsUseMoney = value;
                // As with IsAutoAddExp, false and true both mark the member as set.
                this.IsUseMoneyHasVal = true;
            }
        }
        public bool IsUseMoneySpecified
        {
            get
            {
                var __dummyisusemoney = this.IsUseMoney;
                // Returns false until the setter has run at least once, whatever _IsUseMoney
                // holds.
                return this.IsUseMoneyHasVal;
            }
        }
    }
    
    /// <summary>
    /// Mixes required tags 1 and 2 (CurExp, Level) with optional tags 4 to 7. The repeated
    /// CriticalCount list sits at tag 3 even though it is declared first. Each scalar keeps its own
    /// flag. The list has none and is empty on a new instance, so an empty list is the only sign
    /// that no counts were sent.
    /// </summary>
    [global::MessageAttribute((ushort)346)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_PetAddExp_Ret
    {
        /// <summary>
        /// CurExp and Level are the required members of this message; their flags start false like
        /// every other flag here.
        /// </summary>
        private bool CurExpHasVal = false;
        
        public int _CurExp;
        
        private bool LevelHasVal = false;
        
        public int _Level;
        
        /// <summary>
        /// MoneyCost is optional, so a decoded message lacking tag 4 keeps this false and MoneyCost
        /// at 0.
        /// </summary>
        private bool MoneyCostHasVal = false;
        
        public int _MoneyCost;
        
        /// <summary>
        /// Separate from the value, since an unset bool and IsQuick = false both read false.
        /// </summary>
        private bool IsQuickHasVal = false;
        
        public bool _IsQuick;
        
        /// <summary>
        /// SmallLevel and SmallTotalLevel are independent optional members at tags 6 and 7; setting
        /// one does not flag the other.
        /// </summary>
        private bool SmallLevelHasVal = false;
        
        public int _SmallLevel;
        
        private bool SmallTotalLevelHasVal = false;
        
        public int _SmallTotalLevel;
        
        // 宠物暴击的次数
        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public global::System.Collections.Generic.List<int> CriticalCount = new global::System.Collections.Generic.List<int>();
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int CurExp
        {
            get
            {
                return this._CurExp;
            }
            set
            {
                this._CurExp = value;
                // Setting CurExp to 0 still raises the flag, so a zero value counts as present.
                this.CurExpHasVal = true;
            }
        }
        public bool CurExpSpecified
        {
            get
            {
                var __dummycurexp = this.CurExp;
                // Reflects only whether the setter ran, whatever number CurExp holds.
                return this.CurExpHasVal;
            }
        }
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int Level
        {
            get
            {
                return this._Level;
            }
            set
            {
                this._Level = value;
                // Raised on every assignment, including repeated ones.
                this.LevelHasVal = true;
            }
        }
        public bool LevelSpecified
        {
            get
            {
                var __dummylevel = this.Level;
                // False on a newly built instance even though Level reads 0 there.
                return this.LevelHasVal;
            }
        }
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
        public int MoneyCost
        {
            get
            {
                return this._MoneyCost;
            }
            set
            {
                this._MoneyCost = value;
                // Any int marks MoneyCost as set. For example, MoneyCost = 0 makes
                // MoneyCostSpecified true, so the zero is written rather than omitted.
                this.MoneyCostHasVal = true;
            }
        }
        public bool MoneyCostSpecified
        {
            get
            {
                var __dummymoneycost = this.MoneyCost;
                // Lets a receiver tell a reported cost of 0 apart from no cost being sent.
                return this.MoneyCostHasVal;
            }
        }
        
        /// <remarks>bool</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
        public bool IsQuick
        {
            get
            {
                return this._IsQuick;
            }
            set
            {
                this._IsQuick = value;
                // Assigning false counts as specifying IsQuick.
                this.IsQuickHasVal = true;
            }
        }
        public bool IsQuickSpecified
        {
            get
            {
                var __dummyisquick = this.IsQuick;
                // True only once IsQuick has been assigned through its property, whether to true
                // or false.
                return this.IsQuickHasVal;
            }
        }
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false)]
        public int SmallLevel
        {
            get
            {
                return this._SmallLevel;
            }
            set
            {
                this._SmallLevel = value;
                // Flags SmallLevel alone; SmallTotalLevel keeps its own state.
                this.SmallLevelHasVal = true;
            }
        }
        public bool SmallLevelSpecified
        {
            get
            {
                var __dummysmalllevel = this.SmallLevel;
                // Returns false when the decoded data had no tag 6.
                return this.SmallLevelHasVal;
            }
        }
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false)]
        public int SmallTotalLevel
        {
            get
            {
                return this._SmallTotalLevel;
            }
            set
            {
                this._SmallTotalLevel = value;
                // Any assignment, zero included, marks SmallTotalLevel as set.
                this.SmallTotalLevelHasVal = true;
            }
        }
        public bool SmallTotalLevelSpecified
        {
            get
            {
                var __dummysmalltotallevel = this.SmallTotalLevel;
                // Tells presence, not magnitude; a value copied into _SmallTotalLevel directly is
                // not seen.
                return this.SmallTotalLevelHasVal;
            }
        }
    }
    
    /// <summary>
    /// A single required int at tag 1. This has the same shape as GC_PetSetSelMountIdx_Ret, with
    /// only the class and its message number differing.
    /// </summary>
    [global::MessageAttribute((ushort)347)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_PetSetSelMountIdx_Ask
    {
        /// <summary>
        /// Starts false; Index reads 0 until set, and the flag separates that from an explicit
        /// Index = 0.
        /// </summary>
        private bool IndexHasVal = false;
        
        public int _Index;
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Index
        {
            get
            {
                return this._Index;
            }
            set
            {
                this._Index = value;
                // Raised for every value, negatives and zero included.
                this.IndexHasVal = true;
            }
        }
        public bool IndexSpecified
        {
            get
            {
                var __dummyindex = this.Index;
                // Reports the flag only.
                return this.IndexHasVal;
            }
        }
    }
    
    /// <summary>
    /// Same field layout as CG_PetSetSelMountIdx_Ask, with Index at required tag 1, under message
    /// number 348.
    /// </summary>
    [global::MessageAttribute((ushort)348)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_PetSetSelMountIdx_Ret
    {
        /// <summary>
        /// False until Index is assigned through its property.
        /// </summary>
        private bool IndexHasVal = false;
        
        public int _Index;
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Index
        {
            get
            {
                return this._Index;
            }
            set
            {
                this._Index = value;
                // Set for any value, including 0.
                this.IndexHasVal = true;
            }
        }
        public bool IndexSpecified
        {
            get
            {
                var __dummyindex = this.Index;
                // True once the setter has run, regardless of the stored number.
                return this.IndexHasVal;
            }
        }
    }
    
    /// <summary>
    /// Carries an int Id at tag 1 and a long ExpireTime at tag 2, both required. Each has its own
    /// flag, so one can be marked set without the other.
    /// </summary>
    [global::MessageAttribute((ushort)349)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_PetGetMount
    {
        /// <summary>
        /// Starts false; Id reads 0 until assigned.
        /// </summary>
        private bool IdHasVal = false;
        
        public int _Id;
        
        /// <summary>
        /// Kept apart from IdHasVal, so the two members are tracked independently.
        /// </summary>
        private bool ExpireTimeHasVal = false;
        
        public long _ExpireTime;
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
                // Raised for any Id, 0 included.
                this.IdHasVal = true;
            }
        }
        public bool IdSpecified
        {
            get
            {
                var __dummyid = this.Id;
                // Reports only whether Id was assigned.
                return this.IdHasVal;
            }
        }
        
        /// <remarks>Int64</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long ExpireTime
        {
            get
            {
                return this._ExpireTime;
            }
            set
            {
                this._ExpireTime = value;
                // ExpireTime = 0 still raises the flag, so a zero time counts as supplied.
                this.ExpireTimeHasVal = true;
            }
        }
        public bool ExpireTimeSpecified
        {
            get
            {
                var __dummyexpiretime = this.ExpireTime;
                // Gives false on a new instance even though ExpireTime reads 0.
                return this.ExpireTimeHasVal;
            }
        }
    }
    
    /// <summary>
    /// The single member uses tag 2, and no member is mapped to tag 1. protobuf-net skips unknown
    /// tags when reading, so data carrying a tag 1 is dropped. Index must stay at 2 to match peers
    /// using this layout.
    /// </summary>
    [global::MessageAttribute((ushort)350)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_PetRideMount_Ask
    {
        /// <summary>
        /// Starts false; only the Index setter changes it.
        /// </summary>
        private bool IndexHasVal = false;
        
        public int _Index;
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int Index
        {
            get
            {
                return this._Index;
            }
            set
            {
                this._Index = value;
                // Set on every assignment, including Index = 0.
                this.IndexHasVal = true;
            }
        }
        public bool IndexSpecified
        {
            get
            {
                var __dummyindex = this.Index;
                // Returns the flag alone, unaffected by writes to _Index.
                return this.IndexHasVal;
            }
        }
    }
    
    /// <summary>
    /// Two required ints at tags 1 and 2 plus an optional float MoveSpeed at tag 3. protobuf
    /// encodes the float as a fixed 32-bit value. A receiver should check MoveSpeedSpecified before
    /// treating MoveSpeed as meaningful, since unset reads 0f.
    /// </summary>
    [global::MessageAttribute((ushort)351)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_PetRideMount_Ret
    {
        /// <summary>
        /// Starts false like the other two flags.
        /// </summary>
        private bool ObjIdHasVal = false;
        
        public int _ObjId;
        
        /// <summary>
        /// Independent of ObjIdHasVal; the message can report one id without the other.
        /// </summary>
        private bool CharMountIdHasVal = false;
        
        public int _CharMountId;
        
        /// <summary>
        /// Needed because 0f is a possible value and also the unset value.
        /// </summary>
        private bool MoveSpeedHasVal = false;
        
        public float _MoveSpeed;
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int ObjId
        {
            get
            {
                return this._ObjId;
            }
            set
            {
                this._ObjId = value;
                // Raised for any ObjId.
                this.ObjIdHasVal = true;
            }
        }
        public bool ObjIdSpecified
        {
            get
            {
                var __dummyobjid = this.ObjId;
                // False until ObjId goes through its setter.
                return this.ObjIdHasVal;
            }
        }
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int CharMountId
        {
            get
            {
                return this._CharMountId;
            }
            set
            {
                this._CharMountId = value;
                // Any int, including 0, marks CharMountId as set.
                this.CharMountIdHasVal = true;
            }
        }
        public bool CharMountIdSpecified
        {
            get
            {
                var __dummycharmountid = this.CharMountId;
                // Reflects assignment only.
                return this.CharMountIdHasVal;
            }
        }
        
        /// <remarks>Single</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public float MoveSpeed
        {
            get
            {
                return this._MoveSpeed;
            }
            set
            {
                this._MoveSpeed = value;
                // MoveSpeed = 0f raises the flag, so a zero speed is treated as sent rather than
                // absent.
                this.MoveSpeedHasVal = true;
            }
        }
        public bool MoveSpeedSpecified
        {
            get
            {
                var __dummymovespeed = this.MoveSpeed;
                // Lets the receiver tell an omitted speed apart from one set to zero.
                return this.MoveSpeedHasVal;
            }
        }
    }
    
    /// <summary>
    /// A single required int ObjId at tag 1.
    /// </summary>
    [global::MessageAttribute((ushort)352)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_PetGetOffMount_Ask
    {
        /// <summary>
        /// Starts false; ObjId reads 0 until assigned.
        /// </summary>
        private bool ObjIdHasVal = false;
        
        public int _ObjId;
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int ObjId
        {
            get
            {
                return this._ObjId;
            }
            set
            {
                this._ObjId = value;
                // Raised for every value, zero included.
                this.ObjIdHasVal = true;
            }
        }
        public bool ObjIdSpecified
        {
            get
            {
                var __dummyobjid = this.ObjId;
                // Reports the flag only.
                return this.ObjIdHasVal;
            }
        }
    }
    
    /// <summary>
    /// Same layout as CG_PetGetOffMount_Ask: a single required ObjId at tag 1.
    /// </summary>
    [global::MessageAttribute((ushort)353)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_PetGetOffMount_Ret
    {
        /// <summary>
        /// False on a new instance.
        /// </summary>
        private bool ObjIdHasVal = false;
        
        public int _ObjId;
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int ObjId
        {
            get
            {
                return this._ObjId;
            }
            set
            {
                this._ObjId = value;
                // Set on each assignment.
                this.ObjIdHasVal = true;
            }
        }
        public bool ObjIdSpecified
        {
            get
            {
                var __dummyobjid = this.ObjId;
                // True only once the property setter has run.
                return this.ObjIdHasVal;
            }
        }
    }
    
    /// <summary>
    /// A single required int SkillId at tag 1.
    /// </summary>
    [global::MessageAttribute((ushort)354)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_LearnPetMountSkill_Ask
    {
        /// <summary>
        /// Starts false; SkillId reads 0 until set.
        /// </summary>
        private bool SkillIdHasVal = false;
        
        public int _SkillId;
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int SkillId
        {
            get
            {
                return this._SkillId;
            }
            set
            {
                this._SkillId = value;
                // Any value, including 0, raises the flag.
                this.SkillIdHasVal = true;
            }
        }
        public bool SkillIdSpecified
        {
            get
            {
                var __dummyskillid = this.SkillId;
                // Reflects assignment, not the number stored.
                return this.SkillIdHasVal;
            }
        }
    }
    
    /// <summary>
    /// Two required ints at tags 1 and 2, SkillId and Level, each with its own flag.
    /// </summary>
    [global::MessageAttribute((ushort)355)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_LearnPetMountSkill_Ret
    {
        /// <summary>
        /// Tracks SkillId separately from Level.
        /// </summary>
        private bool SkillIdHasVal = false;
        
        public int _SkillId;
        
        /// <summary>
        /// Independent of SkillIdHasVal.
        /// </summary>
        private bool LevelHasVal = false;
        
        public int _Level;
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int SkillId
        {
            get
            {
                return this._SkillId;
            }
            set
            {
                this._SkillId = value;
                // Raised for any SkillId.
                this.SkillIdHasVal = true;
            }
        }
        public bool SkillIdSpecified
        {
            get
            {
                var __dummyskillid = this.SkillId;
                // False until SkillId is assigned through the property.
                return this.SkillIdHasVal;
            }
        }
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int Level
        {
            get
            {
                return this._Level;
            }
            set
            {
                this._Level = value;
                // Level = 0 still marks the member as set.
                this.LevelHasVal = true;
            }
        }
        public bool LevelSpecified
        {
            get
            {
                var __dummylevel = this.Level;
                // Reports the flag alone.
                return this.LevelHasVal;
            }
        }
    }
    
    /// <summary>
    /// Carries only a repeated int list at tag 1 and has no flags at all. An empty list is the same
    /// on the wire as an omitted one, and since it starts empty rather than null, readers can
    /// iterate it without a null check.
    /// </summary>
    [global::MessageAttribute((ushort)356)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_GetNewPetMoutSkill
    {
        // SkillList
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<int> SkillList = new global::System.Collections.Generic.List<int>();
    }
    
    /// <summary>
    /// A single required int Id at tag 1.
    /// </summary>
    [global::MessageAttribute((ushort)357)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_UnlockPetMount
    {
        /// <summary>
        /// Starts false; only the Id setter raises it.
        /// </summary>
        private bool IdHasVal = false;
        
        public int _Id;
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
                // Set for any Id, including 0.
                this.IdHasVal = true;
            }
        }
        public bool IdSpecified
        {
            get
            {
                var __dummyid = this.Id;
                // Returns the flag only.
                return this.IdHasVal;
            }
        }
    }
    
    /// <summary>
    /// Four required ints at tags 1 to 4: Id, LevelID, SmallLevel and SmallTotalLevel. Here
    /// SmallLevel and SmallTotalLevel are required at tags 3 and 4, while in GC_PetAddExp_Ret the
    /// same names are optional at tags 6 and 7.
    /// </summary>
    [global::MessageAttribute((ushort)358)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_UnlockPetMount_Ret
    {
        /// <summary>
        /// Each of the four members keeps its own flag, starting false.
        /// </summary>
        private bool IdHasVal = false;
        
        public int _Id;
        
        /// <summary>
        /// Tracks LevelID independently of the other three.
        /// </summary>
        private bool LevelIDHasVal = false;
        
        public int _LevelID;
        
        /// <summary>
        /// Raised only by the SmallLevel setter.
        /// </summary>
        private bool SmallLevelHasVal = false;
        
        public int _SmallLevel;
        
        /// <summary>
        /// Raised only by the SmallTotalLevel setter.
        /// </summary>
        private bool SmallTotalLevelHasVal = false;
        
        public int _SmallTotalLevel;
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
                // Any Id raises the flag.
                this.IdHasVal = true;
            }
        }
        public bool IdSpecified
        {
            get
            {
                var __dummyid = this.Id;
                // False until Id is assigned.
                return this.IdHasVal;
            }
        }
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int LevelID
        {
            get
            {
                return this._LevelID;
            }
            set
            {
                this._LevelID = value;
                // Set for every LevelID, including 0.
                this.LevelIDHasVal = true;
            }
        }
        public bool LevelIDSpecified
        {
            get
            {
                var __dummylevelid = this.LevelID;
                // Reports only whether LevelID was assigned.
                return this.LevelIDHasVal;
            }
        }
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int SmallLevel
        {
            get
            {
                return this._SmallLevel;
            }
            set
            {
                this._SmallLevel = value;
                // SmallLevel = 0 still counts as set.
                this.SmallLevelHasVal = true;
            }
        }
        public bool SmallLevelSpecified
        {
            get
            {
                var __dummysmalllevel = this.SmallLevel;
                // Reflects assignment only.
                return this.SmallLevelHasVal;
            }
        }
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public int SmallTotalLevel
        {
            get
            {
                return this._SmallTotalLevel;
            }
            set
            {
                this._SmallTotalLevel = value;
                // Raised on each assignment.
                this.SmallTotalLevelHasVal = true;
            }
        }
        public bool SmallTotalLevelSpecified
        {
            get
            {
                var __dummysmalltotallevel = this.SmallTotalLevel;
                // False on a new instance even though the value reads 0.
                return this.SmallTotalLevelHasVal;
            }
        }
    }
    
    /// <summary>
    /// A required int Id at tag 1 plus a repeated int SkillId list at tag 2. Despite the singular
    /// name, SkillId holds any number of ints and has no Specified flag; it starts empty.
    /// </summary>
    [global::MessageAttribute((ushort)359)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_DelPetMount
    {
        /// <summary>
        /// Covers Id only; the list has no flag.
        /// </summary>
        private bool IdHasVal = false;
        
        public int _Id;
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
                // Any value, including 0, marks Id as set.
                this.IdHasVal = true;
            }
        }
        public bool IdSpecified
        {
            get
            {
                var __dummyid = this.Id;
                // Returns the flag, independent of the list contents.
                return this.IdHasVal;
            }
        }
        
        // SkillId
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public global::System.Collections.Generic.List<int> SkillId = new global::System.Collections.Generic.List<int>();
    }
    
    /// <summary>
    /// Declares no members, so an instance serializes to an empty body. Any meaning it carries
    /// comes from the type itself.
    /// </summary>
    [global::MessageAttribute((ushort)360)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_OpenPetSystem
    {
    }
    
    /// <summary>
    /// Nine optional members at tags 1 to 9, each flagged separately, so any combination may be
    /// present. Unset ints read 0 and unset floats read 0f, so a receiver must consult each
    /// Specified property before treating a value as given.
    /// </summary>
    [global::MessageAttribute((ushort)361)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_StoryEvent
    {
        /// <summary>
        /// Starts false; StoryAnimationId is optional at tag 1.
        /// </summary>
        private bool StoryAnimationIdHasVal = false;
        
        public int _StoryAnimationId;
        
        /// <summary>
        /// Tracks ObjId at tag 2.
        /// </summary>
        private bool ObjIdHasVal = false;
        
        public int _ObjId;
        
        /// <summary>
        /// Tracks NpcPaoPaoId at tag 3.
        /// </summary>
        private bool NpcPaoPaoIdHasVal = false;
        
        public int _NpcPaoPaoId;
        
        /// <summary>
        /// Tracks NpcAnimationId at tag 4.
        /// </summary>
        private bool NpcAnimationIdHasVal = false;
        
        public int _NpcAnimationId;
        
        /// <summary>
        /// Tracks ClientStoryId, which sits at tag 5 here but at tag 2 in CG_StoryEventEnd.
        /// </summary>
        private bool ClientStoryIdHasVal = false;
        
        public int _ClientStoryId;
        
        /// <summary>
        /// Tracks EffectId at tag 6.
        /// </summary>
        private bool EffectIdHasVal = false;
        
        public int _EffectId;
        
        /// <summary>
        /// EffectPosX and EffectPosZ are floats with separate flags, so one coordinate can be
        /// present without the other.
        /// </summary>
        private bool EffectPosXHasVal = false;
        
        public float _EffectPosX;
        
        /// <summary>
        /// Separate from EffectPosXHasVal.
        /// </summary>
        private bool EffectPosZHasVal = false;
        
        public float _EffectPosZ;
        
        /// <summary>
        /// Tracks ObjRoleBaseId at tag 9.
        /// </summary>
        private bool ObjRoleBaseIdHasVal = false;
        
        public int _ObjRoleBaseId;
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
        public int StoryAnimationId
        {
            get
            {
                return this._StoryAnimationId;
            }
            set
            {
                this._StoryAnimationId = value;
                // Any assignment, 0 included, marks StoryAnimationId as present.
                this.StoryAnimationIdHasVal = true;
            }
        }
        public bool StoryAnimationIdSpecified
        {
            get
            {
                var __dummystoryanimationid = this.StoryAnimationId;
                // False when the decoded data lacked tag 1.
                return this.StoryAnimationIdHasVal;
            }
        }
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public int ObjId
        {
            get
            {
                return this._ObjId;
            }
            set
            {
                this._ObjId = value;
                // Set for every ObjId.
                this.ObjIdHasVal = true;
            }
        }
        public bool ObjIdSpecified
        {
            get
            {
                var __dummyobjid = this.ObjId;
                // Reports the flag only.
                return this.ObjIdHasVal;
            }
        }
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public int NpcPaoPaoId
        {
            get
            {
                return this._NpcPaoPaoId;
            }
            set
            {
                this._NpcPaoPaoId = value;
                // Raised for any NpcPaoPaoId.
                this.NpcPaoPaoIdHasVal = true;
            }
        }
        public bool NpcPaoPaoIdSpecified
        {
            get
            {
                var __dummynpcpaopaoid = this.NpcPaoPaoId;
                // Reflects assignment, not value.
                return this.NpcPaoPaoIdHasVal;
            }
        }
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
        public int NpcAnimationId
        {
            get
            {
                return this._NpcAnimationId;
            }
            set
            {
                this._NpcAnimationId = value;
                // Set for every NpcAnimationId, including 0.
                this.NpcAnimationIdHasVal = true;
            }
        }
        public bool NpcAnimationIdSpecified
        {
            get
            {
                var __dummynpcanimationid = this.NpcAnimationId;
                // False until the setter runs.
                return this.NpcAnimationIdHasVal;
            }
        }
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
        public int ClientStoryId
        {
            get
            {
                return this._ClientStoryId;
            }
            set
            {
                this._ClientStoryId = value;
                // Any ClientStoryId raises the flag.
                this.ClientStoryIdHasVal = true;
            }
        }
        public bool ClientStoryIdSpecified
        {
            get
            {
                var __dummyclientstoryid = this.ClientStoryId;
                // Reports whether ClientStoryId was assigned.
                return this.ClientStoryIdHasVal;
            }
        }
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false)]
        public int EffectId
        {
            get
            {
                return this._EffectId;
            }
            set
            {
                this._EffectId = value;
                // Set for any EffectId.
                this.EffectIdHasVal = true;
            }
        }
        public bool EffectIdSpecified
        {
            get
            {
                var __dummyeffectid = this.EffectId;
                // False on a new instance.
                return this.EffectIdHasVal;
            }
        }
        
        /// <remarks>Single</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false)]
        public float EffectPosX
        {
            get
            {
                return this._EffectPosX;
            }
            set
            {
                this._EffectPosX = value;
                // EffectPosX = 0f still counts as set, so a coordinate of zero is sent rather than
                // dropped.
                this.EffectPosXHasVal = true;
            }
        }
        public bool EffectPosXSpecified
        {
            get
            {
                var __dummyeffectposx = this.EffectPosX;
                // Distinguishes a zero coordinate from an absent one.
                return this.EffectPosXHasVal;
            }
        }
        
        /// <remarks>Single</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false)]
        public float EffectPosZ
        {
            get
            {
                return this._EffectPosZ;
            }
            set
            {
                this._EffectPosZ = value;
                // Same rule as EffectPosX: any float, 0f included, raises the flag.
                this.EffectPosZHasVal = true;
            }
        }
        public bool EffectPosZSpecified
        {
            get
            {
                var __dummyeffectposz = this.EffectPosZ;
                // Reports the flag alone.
                return this.EffectPosZHasVal;
            }
        }
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false)]
        public int ObjRoleBaseId
        {
            get
            {
                return this._ObjRoleBaseId;
            }
            set
            {
                this._ObjRoleBaseId = value;
                // Raised for any ObjRoleBaseId.
                this.ObjRoleBaseIdHasVal = true;
            }
        }
        public bool ObjRoleBaseIdSpecified
        {
            get
            {
                var __dummyobjrolebaseid = this.ObjRoleBaseId;
                // True only after the property setter has run.
                return this.ObjRoleBaseIdHasVal;
            }
        }
    }
    
    /// <summary>
    /// Three required ints at tags 1 to 3: StartMoneyType, EndMoneyType and MoneyNum. The class
    /// holds the values only and performs no range or sign check, so a negative MoneyNum is stored
    /// and flagged like any other.
    /// </summary>
    [global::MessageAttribute((ushort)362)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_MoneyChange_Ask
    {
        /// <summary>
        /// Starts false; tracks StartMoneyType.
        /// </summary>
        private bool StartMoneyTypeHasVal = false;
        
        public int _StartMoneyType;
        
        /// <summary>
        /// Independent of the start-type flag.
        /// </summary>
        private bool EndMoneyTypeHasVal = false;
        
        public int _EndMoneyType;
        
        /// <summary>
        /// Tracks MoneyNum.
        /// </summary>
        private bool MoneyNumHasVal = false;
        
        public int _MoneyNum;
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int StartMoneyType
        {
            get
            {
                return this._StartMoneyType;
            }
            set
            {
                this._StartMoneyType = value;
                // Any int raises the flag.
                this.StartMoneyTypeHasVal = true;
            }
        }
        public bool StartMoneyTypeSpecified
        {
            get
            {
                var __dummystartmoneytype = this.StartMoneyType;
                // Reports assignment only.
                return this.StartMoneyTypeHasVal;
            }
        }
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int EndMoneyType
        {
            get
            {
                return this._EndMoneyType;
            }
            set
            {
                this._EndMoneyType = value;
                // Set for every EndMoneyType, zero included.
                this.EndMoneyTypeHasVal = true;
            }
        }
        public bool EndMoneyTypeSpecified
        {
            get
            {
                var __dummyendmoneytype = this.EndMoneyType;
                // False until assigned.
                return this.EndMoneyTypeHasVal;
            }
        }
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int MoneyNum
        {
            get
            {
                return this._MoneyNum;
            }
            set
            {
                this._MoneyNum = value;
                // MoneyNum = 0 still raises the flag.
                this.MoneyNumHasVal = true;
            }
        }
        public bool MoneyNumSpecified
        {
            get
            {
                var __dummymoneynum = this.MoneyNum;
                // Returns the flag, not the amount.
                return this.MoneyNumHasVal;
            }
        }
    }
    
    /// <summary>
    /// A single required bool at tag 1.
    /// </summary>
    [global::MessageAttribute((ushort)363)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_MoneyChange_Ret
    {
        /// <summary>
        /// Needed because an unset Succ and Succ = false both read false.
        /// </summary>
        private bool SuccHasVal = false;
        
        public bool _Succ;
        
        /// <remarks>bool</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public bool Succ
        {
            get
            {
                return this._Succ;
            }
            set
            {
                this._Succ = value;
                // Assigning false marks Succ as set just as true does.
                this.SuccHasVal = true;
            }
        }
        public bool SuccSpecified
        {
            get
            {
                var __dummysucc = this.Succ;
                // True once Succ is assigned, whatever its value.
                return this.SuccHasVal;
            }
        }
    }
    
    /// <summary>
    /// Two optional ints. StoryAnimationId shares tag 1 with GC_StoryEvent, but ClientStoryId is
    /// tag 2 here and tag 5 there. A payload decoded as the other type would therefore not carry
    /// ClientStoryId across.
    /// </summary>
    [global::MessageAttribute((ushort)364)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_StoryEventEnd
    {
        /// <summary>
        /// Starts false; StoryAnimationId is optional.
        /// </summary>
        private bool StoryAnimationIdHasVal = false;
        
        public int _StoryAnimationId;
        
        /// <summary>
        /// Tracks ClientStoryId independently.
        /// </summary>
        private bool ClientStoryIdHasVal = false;
        
        public int _ClientStoryId;
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
        public int StoryAnimationId
        {
            get
            {
                return this._StoryAnimationId;
            }
            set
            {
                this._StoryAnimationId = value;
                // Any value, 0 included, marks StoryAnimationId as set.
                this.StoryAnimationIdHasVal = true;
            }
        }
        public bool StoryAnimationIdSpecified
        {
            get
            {
                var __dummystoryanimationid = this.StoryAnimationId;
                // False when tag 1 was absent from decoded data.
                return this.StoryAnimationIdHasVal;
            }
        }
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public int ClientStoryId
        {
            get
            {
                return this._ClientStoryId;
            }
            set
            {
                this._ClientStoryId = value;
                // Raised for every ClientStoryId.
                this.ClientStoryIdHasVal = true;
            }
        }
        public bool ClientStoryIdSpecified
        {
            get
            {
                var __dummyclientstoryid = this.ClientStoryId;
                // Reports the flag only.
                return this.ClientStoryIdHasVal;
            }
        }
    }
    
    /// <summary>
    /// A required int SearchType at tag 1 plus optional Guid (long, tag 2) and Name (string, tag
    /// 3). A sender can supply either, both or neither of the optional members. Each reports its
    /// presence separately, and Name also needs to be non-null.
    /// </summary>
    [global::MessageAttribute((ushort)365)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_SearchFriend_Ask
    {
        /// <summary>
        /// Starts false; tracks SearchType.
        /// </summary>
        private bool SearchTypeHasVal = false;
        
        public int _SearchType;
        
        /// <summary>
        /// Tracks Guid, which is optional here though required in GC_SyncFriends.
        /// </summary>
        private bool GuidHasVal = false;
        
        public long _Guid;
        
        /// <summary>
        /// Raised by the Name setter even for null; NameSpecified filters that out.
        /// </summary>
        private bool NameHasVal = false;
        
        public string _Name;
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int SearchType
        {
            get
            {
                return this._SearchType;
            }
            set
            {
                this._SearchType = value;
                // Set for any SearchType.
                this.SearchTypeHasVal = true;
            }
        }
        public bool SearchTypeSpecified
        {
            get
            {
                var __dummysearchtype = this.SearchType;
                // Reports assignment only.
                return this.SearchTypeHasVal;
            }
        }
        
        /// <remarks>Int64</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public long Guid
        {
            get
            {
                return this._Guid;
            }
            set
            {
                this._Guid = value;
                // Guid = 0 still raises the flag.
                this.GuidHasVal = true;
            }
        }
        public bool GuidSpecified
        {
            get
            {
                var __dummyguid = this.Guid;
                // False until Guid is assigned.
                return this.GuidHasVal;
            }
        }
        
        /// <remarks>String</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
                // Set regardless of value, including null.
                this.NameHasVal = true;
            }
        }
        public bool NameSpecified
        {
            get
            {
                // True only for a non-null string that went through the setter. Name = null gives
                // false even though the flag is raised, and a string written to _Name directly
                // gives false because the flag stays down.
                return this.Name != null && this.NameHasVal;
            }
        }
    }
    
    /// <summary>
    /// Marked with message number 366, yet also used as the element type of
    /// GC_SearchFriend_Ret.SearchUnits. It holds a required WELTATROFriendMember at tag 1 and a
    /// required int RecommendType at tag 2.
    /// </summary>
    [global::MessageAttribute((ushort)366)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class SearchUnit
    {
        /// <summary>
        /// Raised by the FriendMember setter even for null; FriendMemberSpecified adds the null
        /// test.
        /// </summary>
        private bool FriendMemberHasVal = false;
        
        public WELTATROFriendMember _FriendMember;
        
        /// <summary>
        /// Tracks RecommendType independently.
        /// </summary>
        private bool RecommendTypeHasVal = false;
        
        public int _RecommendType;
        
        /// <remarks>WELTATROFriendMember</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public WELTATROFriendMember FriendMember
        {
            get
            {
                return this._FriendMember;
            }
            set
            {
                this._FriendMember = value;
                // Set whether or not value is null.
                this.FriendMemberHasVal = true;
            }
        }
        public bool FriendMemberSpecified
        {
            get
            {
                // False for FriendMember = null, and false for an object written straight to
                // _FriendMember.
                return this.FriendMember != null && this.FriendMemberHasVal;
            }
        }
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int RecommendType
        {
            get
            {
                return this._RecommendType;
            }
            set
            {
                this._RecommendType = value;
                // Any int, 0 included, raises the flag.
                this.RecommendTypeHasVal = true;
            }
        }
        public bool RecommendTypeSpecified
        {
            get
            {
                var __dummyrecommendtype = this.RecommendType;
                // Reports the flag alone.
                return this.RecommendTypeHasVal;
            }
        }
    }
    
    /// <summary>
    /// SearchUnits holds tag 1 and SearchType tag 2, the same list-then-type numbering as
    /// GC_UpdateFriendList. Each SearchUnit element keeps its own Specified flags. The list starts
    /// empty and has no flag, so no results and no list look the same.
    /// </summary>
    [global::MessageAttribute((ushort)367)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_SearchFriend_Ret
    {
        /// <summary>
        /// Starts false; only the SearchType setter changes it.
        /// </summary>
        private bool SearchTypeHasVal = false;
        
        public int _SearchType;
        
        /// <remarks>Int32</remarks>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int SearchType
        {
            get
            {
                return this._SearchType;
            }
            set
            {
                this._SearchType = value;
                // Set for every SearchType.
                this.SearchTypeHasVal = true;
            }
        }
        public bool SearchTypeSpecified
        {
            get
            {
                var __dummysearchtype = this.SearchType;
                // True once assigned, independent of the list.
                return this.SearchTypeHasVal;
            }
        }
        
        // SearchUnits
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<SearchUnit> SearchUnits = new global::System.Collections.Generic.List<SearchUnit>();
    }
}
