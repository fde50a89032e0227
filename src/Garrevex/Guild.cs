/*
 * Declares protobuf-net message contracts for guild actions, paired as CG_ requests and GC_
 * ..._Ret replies. Each class carries a distinct MessageAttribute number, running in order from
 * 249 through 274. Every member except the Proposers list follows one pattern. A public backing
 * field is paired with a private HasVal flag. A ProtoMember property stores the value and raises
 * the flag in its setter. A read-only XxxSpecified property reports that flag. Because the
 * ProtoMember attributes sit on the properties, protobuf-net reads and writes values through them,
 * so an assignment or a decoded value marks the member as present. A write straight into the
 * underscore field does not mark it.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
    /// <summary>
    /// Reply numbered 249 with three required int members: Result, Dinner and ExContribution. No
    /// member checks its range, so any int, negatives included, is stored and sent exactly as
    /// assigned.
    /// </summary>
    [global::MessageAttribute((ushort)249)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_DonateGuildFood_Ret
    {


        /// <summary>
        /// Starts false on a new instance and becomes true only when the Result setter runs. So
        /// ResultSpecified is false on a fresh object even though Result already reads 0.
        /// </summary>
        private bool ResultHasVal;
        /// <summary>
        /// Public, so code can assign it directly. A direct write skips ResultHasVal, though, and
        /// ResultSpecified keeps reporting false until the property setter is used.
        /// </summary>
        public int _Result;


        /// <summary>
        /// Raised only by the Dinner setter, never by writes to _Dinner.
        /// </summary>
        private bool DinnerHasVal;
        public int _Dinner;


        /// <summary>
        /// Raised only by the ExContribution setter, so it reflects property assignments and
        /// decoded values, not direct field writes.
        /// </summary>
        private bool ExContributionHasVal;
        public int _ExContribution;


        /// <summary>
        /// Field number 1 on the wire. IsRequired = true makes protobuf-net write the value even
        /// when it is the default 0, instead of leaving it out.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Result
        {
            get
            {
                return _Result;
            }
            set
            {
                _Result = value;
                // Dropping this line would leave ResultSpecified false after a real assignment.
                // The flag is the only record that the value was set on purpose.
                ResultHasVal = true;
            }
        }

        /// <summary>
        /// Answers from the flag alone, not from the value. For example, Result = 0 gives true,
        /// while a new instance never assigned gives false, although both read 0.
        /// </summary>
        public bool ResultSpecified
        {
            get
            {
                var _obj = Result;
                return ResultHasVal;
            }
        }


        /// <summary>
        /// Field number 2, always written because it is marked required. A zero Dinner still
        /// appears in the stream.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int Dinner
        {
            get
            {
                return _Dinner;
            }
            set
            {
                _Dinner = value;
                // Raised on every assignment, including 0 or a negative number, since no value is
                // rejected.
                DinnerHasVal = true;
            }
        }

        /// <summary>
        /// True only after Dinner has gone through its setter. The value of Dinner does not affect
        /// the answer.
        /// </summary>
        public bool DinnerSpecified
        {
            get
            {
                var _obj = Dinner;
                return DinnerHasVal;
            }
        }


        /// <summary>
        /// Field number 3 of reply 249. It is required, so protobuf-net writes it even when it is
        /// 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int ExContribution
        {
            get
            {
                return _ExContribution;
            }
            set
            {
                _ExContribution = value;
                ExContributionHasVal = true;
            }
        }

        /// <summary>
        /// Follows the flag only. After ExContribution = -5 it reports true, and on an untouched
        /// instance it reports false.
        /// </summary>
        public bool ExContributionSpecified
        {
            get
            {
                var _obj = ExContribution;
                return ExContributionHasVal;
            }
        }
    }
}

namespace Garrevex
{
    /// <summary>
    /// Reply numbered 250 holding just one required int Result. Nothing here limits which codes are
    /// valid.
    /// </summary>
    [global::MessageAttribute((ushort)250)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_GuildDinnerEnroll_Ret
    {


        /// <summary>
        /// Tracks whether Result was assigned through the property. A default-constructed reply
        /// leaves it false.
        /// </summary>
        private bool ResultHasVal;
        public int _Result;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Result
        {
            get
            {
                return _Result;
            }
            set
            {
                _Result = value;
                ResultHasVal = true;
            }
        }

        /// <summary>
        /// Reports true once Result has been set through the property, whatever number was stored.
        /// </summary>
        public bool ResultSpecified
        {
            get
            {
                var _obj = Result;
                return ResultHasVal;
            }
        }
    }
}
namespace Garrevex
{
    /// <summary>
    /// Request numbered 251 with an int Type and two long members, CreatorId and EndTime. The long
    /// fields keep the full 64-bit range, so large values are not cut down to int size here.
    /// </summary>
    [global::MessageAttribute((ushort)251)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_ClickGuildDinnerUrl
    {


        private bool TypeHasVal;
        public int _Type;


        /// <summary>
        /// Raised by the CreatorId setter. Writing _CreatorId directly leaves it false.
        /// </summary>
        private bool CreatorIdHasVal;
        public long _CreatorId;


        /// <summary>
        /// Set true by the EndTime setter. The stored long is kept as is, with no unit conversion
        /// or bounds check in this class.
        /// </summary>
        private bool EndTimeHasVal;
        public long _EndTime;


        /// <summary>
        /// Field number 1, required, so Type is written even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }

        /// <summary>
        /// Depends only on TypeHasVal. Type = 0 still counts as specified once assigned through the
        /// property.
        /// </summary>
        public bool TypeSpecified
        {
            get
            {
                var _obj = Type;
                return TypeHasVal;
            }
        }


        /// <summary>
        /// Field number 2, carried as a 64-bit value. Any long, including negative values, is
        /// accepted.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long CreatorId
        {
            get
            {
                return _CreatorId;
            }
            set
            {
                _CreatorId = value;
                CreatorIdHasVal = true;
            }
        }

        public bool CreatorIdSpecified
        {
            get
            {
                var _obj = CreatorId;
                return CreatorIdHasVal;
            }
        }


        /// <summary>
        /// Field number 3. Because it is required, a 0 EndTime still goes on the wire rather than
        /// being omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public long EndTime
        {
            get
            {
                return _EndTime;
            }
            set
            {
                _EndTime = value;
                EndTimeHasVal = true;
            }
        }

        /// <summary>
        /// Reports whether EndTime was assigned through the property, regardless of the number
        /// stored.
        /// </summary>
        public bool EndTimeSpecified
        {
            get
            {
                var _obj = EndTime;
                return EndTimeHasVal;
            }
        }
    }
}
namespace Garrevex
{
    /// <summary>
    /// Reply numbered 252 holding Result and an int Type. Of the three request members from 251,
    /// only Type has a counterpart here; CreatorId and EndTime do not.
    /// </summary>
    [global::MessageAttribute((ushort)252)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_ClickGuildDinnerUrl_Ret
    {


        private bool ResultHasVal;
        public int _Result;


        /// <summary>
        /// Raised by the Type setter. It stays false on a reply whose Type was never assigned
        /// through the property.
        /// </summary>
        private bool TypeHasVal;
        public int _Type;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Result
        {
            get
            {
                return _Result;
            }
            set
            {
                _Result = value;
                ResultHasVal = true;
            }
        }

        public bool ResultSpecified
        {
            get
            {
                var _obj = Result;
                return ResultHasVal;
            }
        }


        /// <summary>
        /// Field number 2 in this reply, while Type is field 1 in request 251. Numbers are per
        /// class, so the two do not clash.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }

        /// <summary>
        /// True after any assignment to Type through the property, including 0.
        /// </summary>
        public bool TypeSpecified
        {
            get
            {
                var _obj = Type;
                return TypeHasVal;
            }
        }
    }
}

namespace Garrevex
{
    /// <summary>
    /// Request numbered 253 with two required strings, GuildName and GuildDesc. No length,
    /// emptiness or content check happens in this class.
    /// </summary>
    [global::MessageAttribute((ushort)253)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_CreateGuild
    {


        /// <summary>
        /// Raised by the GuildName setter even when the assigned value is null. The Specified check
        /// adds the null test separately.
        /// </summary>
        private bool GuildNameHasVal;
        public string _GuildName;


        private bool GuildDescHasVal;
        public string _GuildDesc;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public string GuildName
        {
            get
            {
                return _GuildName;
            }
            set
            {
                _GuildName = value;
                // A null assignment still sets the flag. Only GuildNameSpecified, which also tests
                // for null, will then report false.
                GuildNameHasVal = true;
            }
        }

        /// <summary>
        /// Needs both a non-null value and the flag. For example, GuildName = "x" gives true,
        /// GuildName = null gives false, and a direct write to _GuildName gives false.
        /// </summary>
        public bool GuildNameSpecified
        {
            get
            {
                return GuildName != null && GuildNameHasVal;
            }
        }


        /// <summary>
        /// Field number 2, a required string. An empty string counts as a value here, unlike null.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public string GuildDesc
        {
            get
            {
                return _GuildDesc;
            }
            set
            {
                _GuildDesc = value;
                GuildDescHasVal = true;
            }
        }

        /// <summary>
        /// Same two-part test as GuildNameSpecified. GuildDesc = "" gives true because it is
        /// non-null, while GuildDesc = null gives false.
        /// </summary>
        public bool GuildDescSpecified
        {
            get
            {
                return GuildDesc != null && GuildDescHasVal;
            }
        }
    }
}
namespace Garrevex
{
    /// <summary>
    /// Reply numbered 254 pairing an int Result with a WELTATROGuildData object as field 2.
    /// </summary>
    [global::MessageAttribute((ushort)254)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_CreateGuild_Ret
    {


        private bool ResultHasVal;
        public int _Result;


        /// <summary>
        /// Raised whenever the GuildData setter runs, including when null is assigned.
        /// </summary>
        private bool GuildDataHasVal;
        public WELTATROGuildData _GuildData;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Result
        {
            get
            {
                return _Result;
            }
            set
            {
                _Result = value;
                ResultHasVal = true;
            }
        }

        public bool ResultSpecified
        {
            get
            {
                var _obj = Result;
                return ResultHasVal;
            }
        }


        /// <summary>
        /// Field number 2, a nested message of type WELTATROGuildData, marked required like the
        /// other members here.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public WELTATROGuildData GuildData
        {
            get
            {
                return _GuildData;
            }
            set
            {
                _GuildData = value;
                GuildDataHasVal = true;
            }
        }

        /// <summary>
        /// False when GuildData is null, even if the setter ran. True only when an object was
        /// assigned through the property.
        /// </summary>
        public bool GuildDataSpecified
        {
            get
            {
                return GuildData != null && GuildDataHasVal;
            }
        }
    }
}

namespace Garrevex
{
    /// <summary>
    /// Request numbered 255 carrying a single required long GuildId.
    /// </summary>
    [global::MessageAttribute((ushort)255)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_DisbandGuild
    {


        private bool GuildIdHasVal;
        public long _GuildId;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long GuildId
        {
            get
            {
                return _GuildId;
            }
            set
            {
                _GuildId = value;
                GuildIdHasVal = true;
            }
        }

        /// <summary>
        /// Reports whether GuildId was assigned through the property. A GuildId of 0 still reports
        /// true once set.
        /// </summary>
        public bool GuildIdSpecified
        {
            get
            {
                var _obj = GuildId;
                return GuildIdHasVal;
            }
        }
    }
}
namespace Garrevex
{
    /// <summary>
    /// Reply numbered 256 returning Result and a GuildId. GuildId is field 2 here, while it is
    /// field 1 in request 255.
    /// </summary>
    [global::MessageAttribute((ushort)256)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_DisbandGuild_Ret
    {


        private bool ResultHasVal;
        public int _Result;


        /// <summary>
        /// Raised by the GuildId setter only. A new reply keeps it false.
        /// </summary>
        private bool GuildIdHasVal;
        public long _GuildId;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Result
        {
            get
            {
                return _Result;
            }
            set
            {
                _Result = value;
                ResultHasVal = true;
            }
        }

        public bool ResultSpecified
        {
            get
            {
                var _obj = Result;
                return ResultHasVal;
            }
        }


        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long GuildId
        {
            get
            {
                return _GuildId;
            }
            set
            {
                _GuildId = value;
                GuildIdHasVal = true;
            }
        }

        /// <summary>
        /// True once GuildId has been set through its property, whatever the number.
        /// </summary>
        public bool GuildIdSpecified
        {
            get
            {
                var _obj = GuildId;
                return GuildIdHasVal;
            }
        }
    }
}

namespace Garrevex
{
    /// <summary>
    /// Request numbered 257 carrying one required long GuildId.
    /// </summary>
    [global::MessageAttribute((ushort)257)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_ApplyPlayerGuild
    {


        private bool GuildIdHasVal;
        public long _GuildId;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long GuildId
        {
            get
            {
                return _GuildId;
            }
            set
            {
                _GuildId = value;
                GuildIdHasVal = true;
            }
        }

        /// <summary>
        /// Follows GuildIdHasVal only. An assigned 0 counts as specified, and an untouched 0 does
        /// not.
        /// </summary>
        public bool GuildIdSpecified
        {
            get
            {
                var _obj = GuildId;
                return GuildIdHasVal;
            }
        }
    }
}
namespace Garrevex
{
    /// <summary>
    /// Reply numbered 258 with a required Result and an optional GuildName string.
    /// </summary>
    [global::MessageAttribute((ushort)258)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_ApplyPlayerGuild_Ret
    {


        private bool ResultHasVal;
        public int _Result;


        /// <summary>
        /// Raised by the GuildName setter. When field 2 is absent from a decoded message, the
        /// setter is not called and this stays false on a new instance.
        /// </summary>
        private bool GuildNameHasVal;
        public string _GuildName;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Result
        {
            get
            {
                return _Result;
            }
            set
            {
                _Result = value;
                ResultHasVal = true;
            }
        }

        public bool ResultSpecified
        {
            get
            {
                var _obj = Result;
                return ResultHasVal;
            }
        }


        /// <summary>
        /// One of two members in the file marked IsRequired = false, the other being Proposers in
        /// reply 268. A null GuildName is not written, and the receiver then keeps null.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public string GuildName
        {
            get
            {
                return _GuildName;
            }
            set
            {
                _GuildName = value;
                GuildNameHasVal = true;
            }
        }

        /// <summary>
        /// Combines the null test with the flag. A reply decoded without field 2 gives false, and
        /// one with GuildName = "a" gives true.
        /// </summary>
        public bool GuildNameSpecified
        {
            get
            {
                return GuildName != null && GuildNameHasVal;
            }
        }
    }
}

namespace Garrevex
{
    /// <summary>
    /// Request numbered 259 naming a GuildId and a PlayerId, both required longs at fields 1 and 2.
    /// </summary>
    [global::MessageAttribute((ushort)259)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_InvitePlayerGuild
    {


        private bool GuildIdHasVal;
        public long _GuildId;


        /// <summary>
        /// Raised by the PlayerId setter. Direct writes to _PlayerId leave it false.
        /// </summary>
        private bool PlayerIdHasVal;
        public long _PlayerId;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long GuildId
        {
            get
            {
                return _GuildId;
            }
            set
            {
                _GuildId = value;
                GuildIdHasVal = true;
            }
        }

        public bool GuildIdSpecified
        {
            get
            {
                var _obj = GuildId;
                return GuildIdHasVal;
            }
        }


        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long PlayerId
        {
            get
            {
                return _PlayerId;
            }
            set
            {
                _PlayerId = value;
                PlayerIdHasVal = true;
            }
        }

        /// <summary>
        /// Reports whether PlayerId went through its setter. The id value itself is not checked.
        /// </summary>
        public bool PlayerIdSpecified
        {
            get
            {
                var _obj = PlayerId;
                return PlayerIdHasVal;
            }
        }
    }
}
namespace Garrevex
{
    /// <summary>
    /// Reply numbered 260 with one required int Result.
    /// </summary>
    [global::MessageAttribute((ushort)260)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_InvitePlayerGuild_Ret
    {


        private bool ResultHasVal;
        public int  _Result;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Result
        {
            get
            {
                return _Result;
            }
            set
            {
                _Result = value;
                ResultHasVal = true;
            }
        }

        /// <summary>
        /// True once Result has been assigned through the property, including a 0 result.
        /// </summary>
        public bool ResultSpecified
        {
            get
            {
                var _obj = Result;
                return ResultHasVal;
            }
        }
    }
}
namespace Garrevex
{
    /// <summary>
    /// Reply numbered 261 with eight required members numbered 1 through 8: GuildName, GuildLevel
    /// and GuildId, then PlayerId, Name, MemPai, Level and Sex. The field numbers, not declaration
    /// order, define the wire layout. Renumbering any of them breaks exchange with peers built on
    /// the current numbers.
    /// </summary>
    [global::MessageAttribute((ushort)261)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_InviteGuildToPlayer_Ret
    {


        /// <summary>
        /// Raised by the GuildName setter, null included. GuildNameSpecified adds the null test.
        /// </summary>
        private bool GuildNameHasVal;
        public string _GuildName;


        private bool GuildLevelHasVal;
        public int _GuildLevel;


        private bool GuildIdHasVal;
        public long _GuildId;


        private bool PlayerIdHasVal;
        public long _PlayerId;


        private bool NameHasVal;
        public string _Name;


        /// <summary>
        /// Raised by the MemPai setter. The int itself is stored without any range check.
        /// </summary>
        private bool MemPaiHasVal;
        public int _MemPai;


        private bool LevelHasVal;
        public int _Level;


        /// <summary>
        /// Raised by the Sex setter for any int, including values outside a small set.
        /// </summary>
        private bool SexHasVal;
        public int _Sex;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public string GuildName
        {
            get
            {
                return _GuildName;
            }
            set
            {
                _GuildName = value;
                GuildNameHasVal = true;
            }
        }

        /// <summary>
        /// False for a null GuildName or a direct field write. True for any non-null string set
        /// through the property.
        /// </summary>
        public bool GuildNameSpecified
        {
            get
            {
                return GuildName != null && GuildNameHasVal;
            }
        }


        /// <summary>
        /// Field number 2, a required int. A level of 0 is still written.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int GuildLevel
        {
            get
            {
                return _GuildLevel;
            }
            set
            {
                _GuildLevel = value;
                GuildLevelHasVal = true;
            }
        }

        public bool GuildLevelSpecified
        {
            get
            {
                var _obj = GuildLevel;
                return GuildLevelHasVal;
            }
        }


        /// <summary>
        /// Field number 3, a long, so guild ids use the full 64-bit range here.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public long GuildId
        {
            get
            {
                return _GuildId;
            }
            set
            {
                _GuildId = value;
                GuildIdHasVal = true;
            }
        }

        public bool GuildIdSpecified
        {
            get
            {
                var _obj = GuildId;
                return GuildIdHasVal;
            }
        }


        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public long PlayerId
        {
            get
            {
                return _PlayerId;
            }
            set
            {
                _PlayerId = value;
                PlayerIdHasVal = true;
            }
        }

        public bool PlayerIdSpecified
        {
            get
            {
                var _obj = PlayerId;
                return PlayerIdHasVal;
            }
        }


        /// <summary>
        /// Field number 5, a required string. Null is kept as null rather than turned into an empty
        /// string.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                NameHasVal = true;
            }
        }

        /// <summary>
        /// Gives true only for a non-null Name set through the property. Name = null after the
        /// setter gives false.
        /// </summary>
        public bool NameSpecified
        {
            get
            {
                return Name != null && NameHasVal;
            }
        }


        /// <summary>
        /// Field number 6, a required int stored exactly as assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
        public int MemPai
        {
            get
            {
                return _MemPai;
            }
            set
            {
                _MemPai = value;
                MemPaiHasVal = true;
            }
        }

        public bool MemPaiSpecified
        {
            get
            {
                var _obj = MemPai;
                return MemPaiHasVal;
            }
        }


        /// <summary>
        /// Field number 7. Distinct from GuildLevel at field 2, although both are plain ints.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true)]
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
                var _obj = Level;
                return LevelHasVal;
            }
        }


        /// <summary>
        /// Field number 8, the last member of reply 261.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true)]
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
                var _obj = Sex;
                return SexHasVal;
            }
        }
    }
}

namespace Garrevex
{
    /// <summary>
    /// Request numbered 262 carrying GuildId, a bool AgreeJoin and PlayerId at fields 1 to 3.
    /// </summary>
    [global::MessageAttribute((ushort)262)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_AgreeInviteGuild
    {


        private bool GuildIdHasVal;
        public long _GuildId;


        /// <summary>
        /// Needed because the bool alone cannot tell an explicit false from never set. AgreeJoin =
        /// false still makes this flag true.
        /// </summary>
        private bool AgreeJoinHasVal;
        public bool _AgreeJoin;


        private bool PlayerIdHasVal;
        public long _PlayerId;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long GuildId
        {
            get
            {
                return _GuildId;
            }
            set
            {
                _GuildId = value;
                GuildIdHasVal = true;
            }
        }

        public bool GuildIdSpecified
        {
            get
            {
                var _obj = GuildId;
                return GuildIdHasVal;
            }
        }


        /// <summary>
        /// Field number 2, required, so a false answer is written rather than dropped as a default.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public bool AgreeJoin
        {
            get
            {
                return _AgreeJoin;
            }
            set
            {
                _AgreeJoin = value;
                AgreeJoinHasVal = true;
            }
        }

        /// <summary>
        /// Separates the two false cases: after AgreeJoin = false it returns true, and on a new
        /// instance it returns false.
        /// </summary>
        public bool AgreeJoinSpecified
        {
            get
            {
                var _obj = AgreeJoin;
                return AgreeJoinHasVal;
            }
        }


        /// <summary>
        /// Field number 3, a required long.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public long PlayerId
        {
            get
            {
                return _PlayerId;
            }
            set
            {
                _PlayerId = value;
                PlayerIdHasVal = true;
            }
        }

        public bool PlayerIdSpecified
        {
            get
            {
                var _obj = PlayerId;
                return PlayerIdHasVal;
            }
        }
    }
}
namespace Garrevex
{
    /// <summary>
    /// Reply numbered 263 with a single required int Result.
    /// </summary>
    [global::MessageAttribute((ushort)263)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_AgreeInviteGuild_Ret
    {


        private bool ResultHasVal;
        public int _Result;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Result
        {
            get
            {
                return _Result;
            }
            set
            {
                _Result = value;
                ResultHasVal = true;
            }
        }

        /// <summary>
        /// True after any assignment to Result through the property.
        /// </summary>
        public bool ResultSpecified
        {
            get
            {
                var _obj = Result;
                return ResultHasVal;
            }
        }
    }
}
namespace Garrevex
{
    /// <summary>
    /// Reply numbered 264 carrying a bool AgreeJoin and a string Name.
    /// </summary>
    [global::MessageAttribute((ushort)264)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_AgreeInviteGuildToPlayer_Ret
    {


        /// <summary>
        /// Lets a reader tell an assigned false apart from an AgreeJoin that was never set.
        /// </summary>
        private bool AgreeJoinHasVal;
        public bool _AgreeJoin;


        private bool NameHasVal;
        public string _Name;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public bool AgreeJoin
        {
            get
            {
                return _AgreeJoin;
            }
            set
            {
                _AgreeJoin = value;
                AgreeJoinHasVal = true;
            }
        }

        public bool AgreeJoinSpecified
        {
            get
            {
                var _obj = AgreeJoin;
                return AgreeJoinHasVal;
            }
        }


        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                NameHasVal = true;
            }
        }

        /// <summary>
        /// Requires a non-null Name as well as the flag. Assigning null through the property gives
        /// false.
        /// </summary>
        public bool NameSpecified
        {
            get
            {
                return Name != null && NameHasVal;
            }
        }
    }
}

namespace Garrevex
{
    /// <summary>
    /// Request numbered 265 naming a GuildId and an AddedPlayerId, both required longs.
    /// </summary>
    [global::MessageAttribute((ushort)265)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_AddPlayerGuild
    {


        private bool GuildIdHasVal;
        public long _GuildId;


        private bool AddedPlayerIdHasVal;
        public long _AddedPlayerId;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long GuildId
        {
            get
            {
                return _GuildId;
            }
            set
            {
                _GuildId = value;
                GuildIdHasVal = true;
            }
        }

        public bool GuildIdSpecified
        {
            get
            {
                var _obj = GuildId;
                return GuildIdHasVal;
            }
        }


        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long AddedPlayerId
        {
            get
            {
                return _AddedPlayerId;
            }
            set
            {
                _AddedPlayerId = value;
                AddedPlayerIdHasVal = true;
            }
        }

        /// <summary>
        /// True once AddedPlayerId has been set through the property, even to 0.
        /// </summary>
        public bool AddedPlayerIdSpecified
        {
            get
            {
                var _obj = AddedPlayerId;
                return AddedPlayerIdHasVal;
            }
        }
    }
}
namespace Garrevex
{
    /// <summary>
    /// Reply numbered 266 with Result, GuildId, a WELTATROGuildData object and AddedPlayerId at
    /// fields 1 to 4. AddedPlayerId moves from field 2 in request 265 to field 4 here.
    /// </summary>
    [global::MessageAttribute((ushort)266)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_AddPlayerGuild_Ret
    {


        private bool ResultHasVal;
        public int _Result;


        private bool GuildIdHasVal;
        public long _GuildId;


        /// <summary>
        /// Raised by the GuildData setter even for null. GuildDataSpecified adds the null check.
        /// </summary>
        private bool GuildDataHasVal;
        public WELTATROGuildData _GuildData;


        private bool AddedPlayerIdHasVal;
        public long _AddedPlayerId;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Result
        {
            get
            {
                return _Result;
            }
            set
            {
                _Result = value;
                ResultHasVal = true;
            }
        }

        public bool ResultSpecified
        {
            get
            {
                var _obj = Result;
                return ResultHasVal;
            }
        }


        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long GuildId
        {
            get
            {
                return _GuildId;
            }
            set
            {
                _GuildId = value;
                GuildIdHasVal = true;
            }
        }

        public bool GuildIdSpecified
        {
            get
            {
                var _obj = GuildId;
                return GuildIdHasVal;
            }
        }


        /// <summary>
        /// Field number 3, a nested WELTATROGuildData message marked required.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public WELTATROGuildData GuildData
        {
            get
            {
                return _GuildData;
            }
            set
            {
                _GuildData = value;
                GuildDataHasVal = true;
            }
        }

        /// <summary>
        /// False when GuildData is null or was never set through the property. True otherwise.
        /// </summary>
        public bool GuildDataSpecified
        {
            get
            {
                return GuildData != null && GuildDataHasVal;
            }
        }


        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public long AddedPlayerId
        {
            get
            {
                return _AddedPlayerId;
            }
            set
            {
                _AddedPlayerId = value;
                AddedPlayerIdHasVal = true;
            }
        }

        /// <summary>
        /// Reports whether AddedPlayerId was assigned through its setter.
        /// </summary>
        public bool AddedPlayerIdSpecified
        {
            get
            {
                var _obj = AddedPlayerId;
                return AddedPlayerIdHasVal;
            }
        }
    }
}

namespace Garrevex
{
    /// <summary>
    /// Request numbered 267 naming a GuildId and a RefusedPlayerId, both required longs.
    /// </summary>
    [global::MessageAttribute((ushort)267)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_RefusePlayerGuild
    {


        private bool GuildIdHasVal;
        public long _GuildId;


        private bool RefusedPlayerIdHasVal;
        public long _RefusedPlayerId;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long GuildId
        {
            get
            {
                return _GuildId;
            }
            set
            {
                _GuildId = value;
                GuildIdHasVal = true;
            }
        }

        public bool GuildIdSpecified
        {
            get
            {
                var _obj = GuildId;
                return GuildIdHasVal;
            }
        }


        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long RefusedPlayerId
        {
            get
            {
                return _RefusedPlayerId;
            }
            set
            {
                _RefusedPlayerId = value;
                RefusedPlayerIdHasVal = true;
            }
        }

        /// <summary>
        /// True after RefusedPlayerId is set through the property, regardless of its value.
        /// </summary>
        public bool RefusedPlayerIdSpecified
        {
            get
            {
                var _obj = RefusedPlayerId;
                return RefusedPlayerIdHasVal;
            }
        }
    }
}
namespace Garrevex
{
    /// <summary>
    /// Reply numbered 268 with Result, RefusedPlayerId and a list of WELTATROGuildProposer items.
    /// </summary>
    [global::MessageAttribute((ushort)268)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_RefusePlayerGuild_Ret
    {


        private bool ResultHasVal;
        public int _Result;


        private bool RefusedPlayerIdHasVal;
        public long _RefusedPlayerId;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Result
        {
            get
            {
                return _Result;
            }
            set
            {
                _Result = value;
                ResultHasVal = true;
            }
        }

        public bool ResultSpecified
        {
            get
            {
                var _obj = Result;
                return ResultHasVal;
            }
        }


        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long RefusedPlayerId
        {
            get
            {
                return _RefusedPlayerId;
            }
            set
            {
                _RefusedPlayerId = value;
                RefusedPlayerIdHasVal = true;
            }
        }

        public bool RefusedPlayerIdSpecified
        {
            get
            {
                var _obj = RefusedPlayerId;
                return RefusedPlayerIdHasVal;
            }
        }


        /// <summary>
        /// The only collection in the file and the only member with no HasVal flag or Specified
        /// property. It starts as an empty list, and an empty list adds nothing to the stream for
        /// field 3. When decoding, protobuf-net appends items to the list the object already holds.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public System.Collections.Generic.List<WELTATROGuildProposer> Proposers = new System.Collections.Generic.List<WELTATROGuildProposer>();
    }
}

namespace Garrevex
{
    /// <summary>
    /// Request numbered 269 naming a GuildId and a DeletedPlayerId at fields 1 and 2.
    /// </summary>
    [global::MessageAttribute((ushort)269)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_DeletePlayerGuild
    {


        private bool GuildIdHasVal;
        public long _GuildId;


        private bool DeletedPlayerIdHasVal;
        public long _DeletedPlayerId;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long GuildId
        {
            get
            {
                return _GuildId;
            }
            set
            {
                _GuildId = value;
                GuildIdHasVal = true;
            }
        }

        public bool GuildIdSpecified
        {
            get
            {
                var _obj = GuildId;
                return GuildIdHasVal;
            }
        }


        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long DeletedPlayerId
        {
            get
            {
                return _DeletedPlayerId;
            }
            set
            {
                _DeletedPlayerId = value;
                DeletedPlayerIdHasVal = true;
            }
        }

        /// <summary>
        /// True once DeletedPlayerId has gone through its setter.
        /// </summary>
        public bool DeletedPlayerIdSpecified
        {
            get
            {
                var _obj = DeletedPlayerId;
                return DeletedPlayerIdHasVal;
            }
        }
    }
}
namespace Garrevex
{
    /// <summary>
    /// Reply numbered 270 with Result, GuildId, a WELTATROGuildData object and DeletedPlayerId at
    /// fields 1 to 4, matching the layout of reply 266.
    /// </summary>
    [global::MessageAttribute((ushort)270)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_DeletePlayerGuild_Ret
    {


        private bool ResultHasVal;
        public int _Result;


        private bool GuildIdHasVal;
        public long _GuildId;


        private bool GuildDataHasVal;
        public WELTATROGuildData _GuildData;


        private bool DeletedPlayerIdHasVal;
        public long _DeletedPlayerId;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Result
        {
            get
            {
                return _Result;
            }
            set
            {
                _Result = value;
                ResultHasVal = true;
            }
        }

        public bool ResultSpecified
        {
            get
            {
                var _obj = Result;
                return ResultHasVal;
            }
        }


        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long GuildId
        {
            get
            {
                return _GuildId;
            }
            set
            {
                _GuildId = value;
                GuildIdHasVal = true;
            }
        }

        public bool GuildIdSpecified
        {
            get
            {
                var _obj = GuildId;
                return GuildIdHasVal;
            }
        }


        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public WELTATROGuildData GuildData
        {
            get
            {
                return _GuildData;
            }
            set
            {
                _GuildData = value;
                GuildDataHasVal = true;
            }
        }

        /// <summary>
        /// Needs a non-null GuildData set through the property. A null assignment gives false.
        /// </summary>
        public bool GuildDataSpecified
        {
            get
            {
                return GuildData != null && GuildDataHasVal;
            }
        }


        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public long DeletedPlayerId
        {
            get
            {
                return _DeletedPlayerId;
            }
            set
            {
                _DeletedPlayerId = value;
                DeletedPlayerIdHasVal = true;
            }
        }

        /// <summary>
        /// Follows DeletedPlayerIdHasVal only. The id value plays no part.
        /// </summary>
        public bool DeletedPlayerIdSpecified
        {
            get
            {
                var _obj = DeletedPlayerId;
                return DeletedPlayerIdHasVal;
            }
        }
    }
}

namespace Garrevex
{
    /// <summary>
    /// Request numbered 271 with GuildId, an int GuildPosition, UpPlayerId and DownPlayerId at
    /// fields 1 to 4. Nothing here checks that the two player ids differ.
    /// </summary>
    [global::MessageAttribute((ushort)271)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_ChangePositionGuild
    {


        private bool GuildIdHasVal;
        public long _GuildId;


        /// <summary>
        /// Raised by the GuildPosition setter. The int is stored with no range check.
        /// </summary>
        private bool GuildPositionHasVal;
        public int _GuildPosition;


        private bool UpPlayerIdHasVal;
        public long _UpPlayerId;


        private bool DownPlayerIdHasVal;
        public long _DownPlayerId;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long GuildId
        {
            get
            {
                return _GuildId;
            }
            set
            {
                _GuildId = value;
                GuildIdHasVal = true;
            }
        }

        public bool GuildIdSpecified
        {
            get
            {
                var _obj = GuildId;
                return GuildIdHasVal;
            }
        }


        /// <summary>
        /// Field number 2 in this request. The reply numbered 272 places GuildPosition at field 3.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int GuildPosition
        {
            get
            {
                return _GuildPosition;
            }
            set
            {
                _GuildPosition = value;
                GuildPositionHasVal = true;
            }
        }

        public bool GuildPositionSpecified
        {
            get
            {
                var _obj = GuildPosition;
                return GuildPositionHasVal;
            }
        }


        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public long UpPlayerId
        {
            get
            {
                return _UpPlayerId;
            }
            set
            {
                _UpPlayerId = value;
                UpPlayerIdHasVal = true;
            }
        }

        public bool UpPlayerIdSpecified
        {
            get
            {
                var _obj = UpPlayerId;
                return UpPlayerIdHasVal;
            }
        }


        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public long DownPlayerId
        {
            get
            {
                return _DownPlayerId;
            }
            set
            {
                _DownPlayerId = value;
                DownPlayerIdHasVal = true;
            }
        }

        public bool DownPlayerIdSpecified
        {
            get
            {
                var _obj = DownPlayerId;
                return DownPlayerIdHasVal;
            }
        }
    }
}
namespace Garrevex
{
    /// <summary>
    /// Reply numbered 272 repeating the four request members after a leading Result. Each one
    /// shifts up by one field number: GuildId goes 1 to 2, GuildPosition 2 to 3, UpPlayerId 3 to 4,
    /// DownPlayerId 4 to 5.
    /// </summary>
    [global::MessageAttribute((ushort)272)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_ChangePositionGuild_Ret
    {


        private bool ResultHasVal;
        public int _Result;


        private bool GuildIdHasVal;
        public long _GuildId;


        private bool GuildPositionHasVal;
        public int _GuildPosition;


        private bool UpPlayerIdHasVal;
        public long _UpPlayerId;


        private bool DownPlayerIdHasVal;
        public long _DownPlayerId;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Result
        {
            get
            {
                return _Result;
            }
            set
            {
                _Result = value;
                ResultHasVal = true;
            }
        }

        public bool ResultSpecified
        {
            get
            {
                var _obj = Result;
                return ResultHasVal;
            }
        }


        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long GuildId
        {
            get
            {
                return _GuildId;
            }
            set
            {
                _GuildId = value;
                GuildIdHasVal = true;
            }
        }

        public bool GuildIdSpecified
        {
            get
            {
                var _obj = GuildId;
                return GuildIdHasVal;
            }
        }


        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int GuildPosition
        {
            get
            {
                return _GuildPosition;
            }
            set
            {
                _GuildPosition = value;
                GuildPositionHasVal = true;
            }
        }

        public bool GuildPositionSpecified
        {
            get
            {
                var _obj = GuildPosition;
                return GuildPositionHasVal;
            }
        }


        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public long UpPlayerId
        {
            get
            {
                return _UpPlayerId;
            }
            set
            {
                _UpPlayerId = value;
                UpPlayerIdHasVal = true;
            }
        }

        public bool UpPlayerIdSpecified
        {
            get
            {
                var _obj = UpPlayerId;
                return UpPlayerIdHasVal;
            }
        }


        /// <summary>
        /// Field number 5, the highest in reply 272. It is required, so a 0 DownPlayerId is still
        /// written.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
        public long DownPlayerId
        {
            get
            {
                return _DownPlayerId;
            }
            set
            {
                _DownPlayerId = value;
                DownPlayerIdHasVal = true;
            }
        }

        /// <summary>
        /// Reports whether DownPlayerId was set through the property.
        /// </summary>
        public bool DownPlayerIdSpecified
        {
            get
            {
                var _obj = DownPlayerId;
                return DownPlayerIdHasVal;
            }
        }

    }
}

namespace Garrevex
{
    /// <summary>
    /// Request numbered 273 carrying only a GuildId. It holds no bool, while reply 274 carries
    /// IsAutoAccept.
    /// </summary>
    [global::MessageAttribute((ushort)273)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_SetGuildAutoAccept
    {


        private bool GuildIdHasVal;
        public long _GuildId;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long GuildId
        {
            get
            {
                return _GuildId;
            }
            set
            {
                _GuildId = value;
                GuildIdHasVal = true;
            }
        }

        public bool GuildIdSpecified
        {
            get
            {
                var _obj = GuildId;
                return GuildIdHasVal;
            }
        }
    }
}
namespace Garrevex
{
    /// <summary>
    /// Reply numbered 274 with an int Result and a bool IsAutoAccept.
    /// </summary>
    [global::MessageAttribute((ushort)274)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_SetGuildAutoAccept_Ret
    {


        private bool ResultHasVal;
        public int _Result;


        /// <summary>
        /// Raised whenever the IsAutoAccept setter runs. That lets an assigned false be told apart
        /// from an unset one.
        /// </summary>
        private bool IsAutoAcceptHasVal;
        public bool _IsAutoAccept;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Result
        {
            get
            {
                return _Result;
            }
            set
            {
                _Result = value;
                ResultHasVal = true;
            }
        }

        public bool ResultSpecified
        {
            get
            {
                var _obj = Result;
                return ResultHasVal;
            }
        }


        /// <summary>
        /// Field number 2, required, so a false value is written rather than omitted as a default.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public bool IsAutoAccept
        {
            get
            {
                return _IsAutoAccept;
            }
            set
            {
                _IsAutoAccept = value;
                IsAutoAcceptHasVal = true;
            }
        }

        /// <summary>
        /// Returns true after IsAutoAccept = false as well as after true. It returns false only
        /// when the setter never ran.
        /// </summary>
        public bool IsAutoAcceptSpecified
        {
            get
            {
                var _obj = IsAutoAccept;
                return IsAutoAcceptHasVal;
            }
        }
    }
}
