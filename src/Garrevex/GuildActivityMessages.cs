/*
 * Defines protobuf-net data contracts for guild features: a guild status snapshot, entering and
 * leaving a guild scene, lucky packets, a guild boss, dinner questions and food donation. Each
 * class carries a distinct number in its Message attribute, running from 225 to 248 in declaration
 * order. Each member has a ProtoMember field number that is unique only within its own class.
 * Every scalar or single-object member pairs a public backing field with a private HasVal flag,
 * which the property setter raises, and a read-only Specified property. Repeated members are plain
 * List fields that start empty. The classes hold data only and have no logic beyond these flags.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// Snapshot of one guild's state as ten members with field numbers 1 to 10. Nothing here ties
    /// the members together, so GuildLevel and GuildCapital may hold any pair of ints. An instance
    /// may also set only some of the members, and the Specified properties then show which ones.
    /// </summary>
    [Message(225)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_Sync_GuildBaseData
    {
        /// <summary>
        /// Leaves every backing field at its type default (0, or null for GuildName and GuildAlert)
        /// and every HasVal flag false. All Specified properties therefore read false until a
        /// setter runs.
        /// </summary>
        public GC_Sync_GuildBaseData() {}
        
        /// <summary>
        /// Set to true by the GuildId setter and never reset. It is the only thing that tells an
        /// explicit 0 apart from a GuildId that was never assigned.
        /// </summary>
        private bool GuildIdHasVal;
        /// <summary>
        /// Public, so code may write it directly. Such a write skips the property setter, so
        /// GuildIdHasVal is unchanged and GuildIdSpecified stays false on a fresh instance.
        /// </summary>
        public long _GuildId;
        /// <summary>
        /// TwosComplement encodes the long as a plain protobuf varint with no zigzag step. For
        /// example, 300 takes two bytes, while any negative value such as -1 takes the full ten
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long GuildId
        {
            get { return _GuildId; }
            set { _GuildId = value; GuildIdHasVal = true; }
        }
        public bool GuildIdSpecified
        {
            // The value read into dummy plays no part in the result, which comes from the flag
            // alone. After GuildId = 0 this returns true; on a new instance it returns false, even
            // though GuildId also reads 0.
            get { var dummy = GuildId;return GuildIdHasVal; }
        }
        private bool GuildNameHasVal;
        public string _GuildName;
        /// <summary>
        /// The Default format for a string is a length-prefixed UTF-8 field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string GuildName
        {
            get { return _GuildName; }
            set { _GuildName = value; GuildNameHasVal = true; }
        }
        public bool GuildNameSpecified
        {
            // Needs both a prior set and a non-null value. After GuildName = null the flag is
            // true, but this still returns false.
            get { return this.GuildName != null && GuildNameHasVal; }
        }
        private bool GuildPositionHasVal;
        public int _GuildPosition;
        /// <summary>
        /// An int32 under TwosComplement: a negative GuildPosition is sign-extended to 64 bits on
        /// the wire, so it takes ten bytes, the same as a negative long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GuildPosition
        {
            get { return _GuildPosition; }
            set { _GuildPosition = value; GuildPositionHasVal = true; }
        }
        public bool GuildPositionSpecified
        {
            get { var dummy = GuildPosition;return GuildPositionHasVal; }
        }
        /// <summary>
        /// Has the same name as member 2 of CG_EnterGuildScene but uses field number 4 here.
        /// Members with matching names across these classes do not share numbers, so each class's
        /// bytes must be read with that class's own contract.
        /// </summary>
        private bool GuildSceneInstIdHasVal;
        public int _GuildSceneInstId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GuildSceneInstId
        {
            get { return _GuildSceneInstId; }
            set { _GuildSceneInstId = value; GuildSceneInstIdHasVal = true; }
        }
        public bool GuildSceneInstIdSpecified
        {
            get { var dummy = GuildSceneInstId;return GuildSceneInstIdHasVal; }
        }
        private bool GuildAlertHasVal;
        /// <summary>
        /// Reference-typed like GuildName, so its Specified check below also requires a non-null
        /// object, not just a prior call to the setter.
        /// </summary>
        public Garrevex.WELTATROGuildAlert _GuildAlert;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Garrevex.WELTATROGuildAlert GuildAlert
        {
            get { return _GuildAlert; }
            set { _GuildAlert = value; GuildAlertHasVal = true; }
        }
        public bool GuildAlertSpecified
        {
            get { return this.GuildAlert != null && GuildAlertHasVal; }
        }
        /// <summary>
        /// CurContribute and FrozenContribute are separate ints with their own flags. This class
        /// neither sums nor compares them, so any relation between them is up to the code that
        /// fills the message.
        /// </summary>
        private bool CurContributeHasVal;
        public int _CurContribute;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CurContribute
        {
            get { return _CurContribute; }
            set { _CurContribute = value; CurContributeHasVal = true; }
        }
        public bool CurContributeSpecified
        {
            get { var dummy = CurContribute;return CurContributeHasVal; }
        }
        private bool FrozenContributeHasVal;
        public int _FrozenContribute;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int FrozenContribute
        {
            get { return _FrozenContribute; }
            set { _FrozenContribute = value; FrozenContributeHasVal = true; }
        }
        public bool FrozenContributeSpecified
        {
            get { var dummy = FrozenContribute;return FrozenContributeHasVal; }
        }
        private bool GuildLevelHasVal;
        public int _GuildLevel;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GuildLevel
        {
            get { return _GuildLevel; }
            set { _GuildLevel = value; GuildLevelHasVal = true; }
        }
        public bool GuildLevelSpecified
        {
            get { var dummy = GuildLevel;return GuildLevelHasVal; }
        }
        /// <summary>
        /// Accepts any int. The class defines no set of allowed DataType values and does no range
        /// check.
        /// </summary>
        private bool DataTypeHasVal;
        public int _DataType;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DataType
        {
            get { return _DataType; }
            set { _DataType = value; DataTypeHasVal = true; }
        }
        public bool DataTypeSpecified
        {
            get { var dummy = DataType;return DataTypeHasVal; }
        }
        /// <summary>
        /// The highest field number in this class. A new member needs a number not yet used here,
        /// and existing numbers must stay as they are so that peers built on the same contract can
        /// still read each other's bytes.
        /// </summary>
        private bool GuildCapitalHasVal;
        public int _GuildCapital;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GuildCapital
        {
            get { return _GuildCapital; }
            set { _GuildCapital = value; GuildCapitalHasVal = true; }
        }
        public bool GuildCapitalSpecified
        {
            get { var dummy = GuildCapital;return GuildCapitalHasVal; }
        }
    }

    /// <summary>
    /// Three members with field numbers 1 to 3: GuildId as a long, then the ints GuildSceneInstId
    /// and Type. GuildId keeps number 1 and the same long encoding it has in GC_Sync_GuildBaseData.
    /// </summary>
    [Message(226)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_EnterGuildScene
    {
        public CG_EnterGuildScene() {}
        
        private bool GuildIdHasVal;
        public long _GuildId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long GuildId
        {
            get { return _GuildId; }
            set { _GuildId = value; GuildIdHasVal = true; }
        }
        public bool GuildIdSpecified
        {
            get { var dummy = GuildId;return GuildIdHasVal; }
        }
        private bool GuildSceneInstIdHasVal;
        public int _GuildSceneInstId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GuildSceneInstId
        {
            get { return _GuildSceneInstId; }
            set { _GuildSceneInstId = value; GuildSceneInstIdHasVal = true; }
        }
        public bool GuildSceneInstIdSpecified
        {
            get { var dummy = GuildSceneInstId;return GuildSceneInstIdHasVal; }
        }
        /// <summary>
        /// Type is an int with no checked range, and this class gives it no defined meaning.
        /// </summary>
        private bool TypeHasVal;
        public int _Type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            get { var dummy = Type;return TypeHasVal; }
        }
    }

    /// <summary>
    /// Carries a single int Result at field 1. Result reads 0 both when unset and when set to 0;
    /// only ResultSpecified tells the two cases apart.
    /// </summary>
    [Message(227)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_EnterGuildScene_Ret
    {
        public GC_EnterGuildScene_Ret() {}
        
        private bool ResultHasVal;
        public int _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified
        {
            // Written as this.Result where most getters use the bare name. Both read the same
            // property, so the result is still the flag alone.
            get { var dummy = this.Result;return ResultHasVal; }
        }
    }

    /// <summary>
    /// Has the same single-member shape and field number as GC_EnterGuildScene_Ret. For equal
    /// Result values the two bodies are byte-for-byte identical, so only the Message number (228
    /// against 227) separates them.
    /// </summary>
    [Message(228)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_LeaveGuildScene_Ret
    {
        public GC_LeaveGuildScene_Ret() {}
        
        private bool ResultHasVal;
        public int _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified
        {
            get { var dummy = this.Result;return ResultHasVal; }
        }
    }

    /// <summary>
    /// Has no members, so a serialized instance is an empty protobuf body. Its Message number is
    /// the only thing that identifies it.
    /// </summary>
    [Message(229)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_GetGuildLuckyPacket
    {
        public CG_GetGuildLuckyPacket() {}
        
    }

    [Message(230)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GetGuildLuckyPacket_Ret
    {
        public GC_GetGuildLuckyPacket_Ret() {}
        
        private bool ResultHasVal;
        public int _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified
        {
            get { var dummy = this.Result;return ResultHasVal; }
        }
        /// <summary>
        /// Repeated field 2, with no IsRequired or DataFormat settings. The list starts empty, so
        /// code can call Add without a null check, and an empty list writes no bytes for this
        /// field, as with any protobuf repeated field. Because it is a public field, it can still
        /// be replaced, including with null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public List<Garrevex.WELTATROGuildLuckyPacket> GuildLuckyPacketList = new List<Garrevex.WELTATROGuildLuckyPacket>();

    }

    /// <summary>
    /// Has the same layout as GC_GetGuildLuckyPacket_Ret: an int Result at 1 and a list of the same
    /// element type at 2. Only the list's name and the Message number (231) differ.
    /// </summary>
    [Message(231)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GetGlobalLuckyPacket_Ret
    {
        public GC_GetGlobalLuckyPacket_Ret() {}
        
        private bool ResultHasVal;
        public int _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified
        {
            get { var dummy = this.Result;return ResultHasVal; }
        }
        [global::ProtoBuf.ProtoMember(2)]
        public List<Garrevex.WELTATROGuildLuckyPacket> GlobalLuckyPacketList = new List<Garrevex.WELTATROGuildLuckyPacket>();

    }

    /// <summary>
    /// Five members, each with its own flag: the ints MoneyType and MoneyNum, the int CopyCount,
    /// and the strings Content and Desc.
    /// </summary>
    [Message(232)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_SendVipGuildLuckyPacket
    {
        public CG_SendVipGuildLuckyPacket() {}
        
        private bool MoneyTypeHasVal;
        public int _MoneyType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MoneyType
        {
            get { return _MoneyType; }
            set { _MoneyType = value; MoneyTypeHasVal = true; }
        }
        public bool MoneyTypeSpecified
        {
            get { var dummy = MoneyType;return MoneyTypeHasVal; }
        }
        /// <summary>
        /// MoneyNum is an int32, so it holds at most 2,147,483,647. No bound below that is enforced
        /// here.
        /// </summary>
        private bool MoneyNumHasVal;
        public int _MoneyNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MoneyNum
        {
            get { return _MoneyNum; }
            set { _MoneyNum = value; MoneyNumHasVal = true; }
        }
        public bool MoneyNumSpecified
        {
            get { var dummy = MoneyNum;return MoneyNumHasVal; }
        }
        /// <summary>
        /// No lower or upper bound is enforced, so a CopyCount of 0 or below passes through this
        /// class unchanged.
        /// </summary>
        private bool CopyCountHasVal;
        public int _CopyCount;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CopyCount
        {
            get { return _CopyCount; }
            set { _CopyCount = value; CopyCountHasVal = true; }
        }
        public bool CopyCountSpecified
        {
            get { var dummy = CopyCount;return CopyCountHasVal; }
        }
        /// <summary>
        /// Content and Desc are independent strings. Each counts as specified only when it has been
        /// set and is non-null, the same rule as for GuildName.
        /// </summary>
        private bool ContentHasVal;
        public string _Content;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Content
        {
            get { return _Content; }
            set { _Content = value; ContentHasVal = true; }
        }
        public bool ContentSpecified
        {
            get { return this.Content != null && ContentHasVal; }
        }
        private bool DescHasVal;
        public string _Desc;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Desc
        {
            get { return _Desc; }
            set { _Desc = value; DescHasVal = true; }
        }
        public bool DescSpecified
        {
            get { return this.Desc != null && DescHasVal; }
        }
    }

    /// <summary>
    /// An int Result at 1 and a list at 2, the same layout as the other lucky packet replies.
    /// </summary>
    [Message(233)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_SendVipGuildLuckyPacket_Ret
    {
        public GC_SendVipGuildLuckyPacket_Ret() {}
        
        private bool ResultHasVal;
        public int _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified
        {
            get { var dummy = this.Result;return ResultHasVal; }
        }
        [global::ProtoBuf.ProtoMember(2)]
        public List<Garrevex.WELTATROGuildLuckyPacket> GuildLuckyPacketList = new List<Garrevex.WELTATROGuildLuckyPacket>();

    }

    /// <summary>
    /// Three members: Guid as a long at 1, CopyCount at 2 and LuckyPacketType at 3.
    /// </summary>
    [Message(234)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_SendSystemGuildLuckyPacket
    {
        public CG_SendSystemGuildLuckyPacket() {}
        
        /// <summary>
        /// Guid here is a 64-bit integer property, not System.Guid. Inside this class, the bare
        /// name Guid in GuidSpecified resolves to this property even though System is imported,
        /// because class members are found before imported types.
        /// </summary>
        private bool GuidHasVal;
        public long _Guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified
        {
            get { var dummy = Guid;return GuidHasVal; }
        }
        private bool CopyCountHasVal;
        public int _CopyCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CopyCount
        {
            get { return _CopyCount; }
            set { _CopyCount = value; CopyCountHasVal = true; }
        }
        public bool CopyCountSpecified
        {
            get { var dummy = CopyCount;return CopyCountHasVal; }
        }
        /// <summary>
        /// Has the same name and field number 3 as in CG_OpGuildLuckyPacket, but it is field 5 in
        /// GC_OpGuildLuckyPacket_Ret.
        /// </summary>
        private bool LuckyPacketTypeHasVal;
        public int _LuckyPacketType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LuckyPacketType
        {
            get { return _LuckyPacketType; }
            set { _LuckyPacketType = value; LuckyPacketTypeHasVal = true; }
        }
        public bool LuckyPacketTypeSpecified
        {
            get { var dummy = LuckyPacketType;return LuckyPacketTypeHasVal; }
        }
    }

    [Message(235)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_SendSystemGuildLuckyPacket_Ret
    {
        public GC_SendSystemGuildLuckyPacket_Ret() {}
        
        private bool ResultHasVal;
        public int _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified
        {
            get { var dummy = this.Result;return ResultHasVal; }
        }
        [global::ProtoBuf.ProtoMember(2)]
        public List<Garrevex.WELTATROGuildLuckyPacket> GuildLuckyPacketList = new List<Garrevex.WELTATROGuildLuckyPacket>();

    }

    /// <summary>
    /// Three members: the int Op, the long Guid and the int LuckyPacketType. Op is an unconstrained
    /// int; this class defines no list of operations.
    /// </summary>
    [Message(236)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_OpGuildLuckyPacket
    {
        public CG_OpGuildLuckyPacket() {}
        
        /// <summary>
        /// Set by the Op setter only. An explicit Op of 0 therefore still counts as specified,
        /// while a fresh instance does not.
        /// </summary>
        private bool OpHasVal;
        public int _Op;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Op
        {
            get { return _Op; }
            set { _Op = value; OpHasVal = true; }
        }
        public bool OpSpecified
        {
            get { var dummy = Op;return OpHasVal; }
        }
        private bool GuidHasVal;
        public long _Guid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified
        {
            get { var dummy = Guid;return GuidHasVal; }
        }
        private bool LuckyPacketTypeHasVal;
        public int _LuckyPacketType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LuckyPacketType
        {
            get { return _LuckyPacketType; }
            set { _LuckyPacketType = value; LuckyPacketTypeHasVal = true; }
        }
        public bool LuckyPacketTypeSpecified
        {
            get { var dummy = LuckyPacketType;return LuckyPacketTypeHasVal; }
        }
    }

    /// <summary>
    /// Repeats Op at field 1 and adds Result, a single LuckyPacket, a LuckyPacketList and
    /// LuckyPacketType, each tracked on its own.
    /// </summary>
    [Message(237)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_OpGuildLuckyPacket_Ret
    {
        public GC_OpGuildLuckyPacket_Ret() {}
        
        private bool OpHasVal;
        public int _Op;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Op
        {
            get { return _Op; }
            set { _Op = value; OpHasVal = true; }
        }
        public bool OpSpecified
        {
            get { var dummy = Op;return OpHasVal; }
        }
        private bool ResultHasVal;
        public int _Result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified
        {
            get { var dummy = this.Result;return ResultHasVal; }
        }
        private bool LuckyPacketHasVal;
        /// <summary>
        /// The single LuckyPacket and the LuckyPacketList at field 4 are unrelated in this class.
        /// Either, both or neither may be filled, and nothing copies one into the other.
        /// </summary>
        public Garrevex.WELTATROGuildLuckyPacket _LuckyPacket;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Garrevex.WELTATROGuildLuckyPacket LuckyPacket
        {
            get { return _LuckyPacket; }
            set { _LuckyPacket = value; LuckyPacketHasVal = true; }
        }
        public bool LuckyPacketSpecified
        {
            get { return this.LuckyPacket != null && LuckyPacketHasVal; }
        }
        /// <summary>
        /// Declared between two scalar members. protobuf-net identifies fields by their numbers, so
        /// moving this declaration changes nothing on the wire, but renumbering it would.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        public List<Garrevex.WELTATROGuildLuckyPacket> LuckyPacketList = new List<Garrevex.WELTATROGuildLuckyPacket>();

        /// <summary>
        /// Numbered 5 here while the same name is field 3 in CG_OpGuildLuckyPacket, so the value
        /// does not sit at the same field number in both classes.
        /// </summary>
        private bool LuckyPacketTypeHasVal;
        public int _LuckyPacketType;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LuckyPacketType
        {
            get { return _LuckyPacketType; }
            set { _LuckyPacketType = value; LuckyPacketTypeHasVal = true; }
        }
        public bool LuckyPacketTypeSpecified
        {
            get { var dummy = LuckyPacketType;return LuckyPacketTypeHasVal; }
        }
    }

    /// <summary>
    /// A single int Param1 at field 1, which the class gives no meaning and no range.
    /// </summary>
    [Message(238)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_GetGuildBossData
    {
        public CG_GetGuildBossData() {}
        
        private bool Param1HasVal;
        public int _Param1;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Param1
        {
            get { return _Param1; }
            set { _Param1 = value; Param1HasVal = true; }
        }
        public bool Param1Specified
        {
            get { var dummy = Param1;return Param1HasVal; }
        }
    }

    /// <summary>
    /// Five independent ints at fields 1 to 5 for the boss item, count, id, state and level. Each
    /// can be set or left unset on its own.
    /// </summary>
    [Message(239)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GetGuildBossData_Ret
    {
        public GC_GetGuildBossData_Ret() {}
        
        private bool GuildBossItemHasVal;
        public int _GuildBossItem;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GuildBossItem
        {
            get { return _GuildBossItem; }
            set { _GuildBossItem = value; GuildBossItemHasVal = true; }
        }
        public bool GuildBossItemSpecified
        {
            get { var dummy = GuildBossItem;return GuildBossItemHasVal; }
        }
        private bool GuildBossCountHasVal;
        public int _GuildBossCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GuildBossCount
        {
            get { return _GuildBossCount; }
            set { _GuildBossCount = value; GuildBossCountHasVal = true; }
        }
        public bool GuildBossCountSpecified
        {
            get { var dummy = GuildBossCount;return GuildBossCountHasVal; }
        }
        private bool GuildBossIdHasVal;
        public int _GuildBossId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GuildBossId
        {
            get { return _GuildBossId; }
            set { _GuildBossId = value; GuildBossIdHasVal = true; }
        }
        public bool GuildBossIdSpecified
        {
            get { var dummy = GuildBossId;return GuildBossIdHasVal; }
        }
        private bool GuildBossStateHasVal;
        public int _GuildBossState;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GuildBossState
        {
            get { return _GuildBossState; }
            set { _GuildBossState = value; GuildBossStateHasVal = true; }
        }
        public bool GuildBossStateSpecified
        {
            get { var dummy = GuildBossState;return GuildBossStateHasVal; }
        }
        private bool GuildBossLevelHasVal;
        public int _GuildBossLevel;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GuildBossLevel
        {
            get { return _GuildBossLevel; }
            set { _GuildBossLevel = value; GuildBossLevelHasVal = true; }
        }
        public bool GuildBossLevelSpecified
        {
            get { var dummy = GuildBossLevel;return GuildBossLevelHasVal; }
        }
    }

    /// <summary>
    /// ItemId and ItemCount are two ints at fields 1 and 2. ItemCount is not checked for zero or
    /// negative values here.
    /// </summary>
    [Message(240)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_DonateGuildBossItem
    {
        public CG_DonateGuildBossItem() {}
        
        private bool ItemIdHasVal;
        public int _ItemId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; ItemIdHasVal = true; }
        }
        public bool ItemIdSpecified
        {
            get { var dummy = ItemId;return ItemIdHasVal; }
        }
        private bool ItemCountHasVal;
        public int _ItemCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ItemCount
        {
            get { return _ItemCount; }
            set { _ItemCount = value; ItemCountHasVal = true; }
        }
        public bool ItemCountSpecified
        {
            get { var dummy = ItemCount;return ItemCountHasVal; }
        }
    }

    /// <summary>
    /// Repeats ItemId and ItemCount at the same field numbers as CG_DonateGuildBossItem, so those
    /// two fields encode the same way in both classes, and adds GuildMoney at 3.
    /// </summary>
    [Message(241)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_DonateGuildBossItem_Ret
    {
        public GC_DonateGuildBossItem_Ret() {}
        
        private bool ItemIdHasVal;
        public int _ItemId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; ItemIdHasVal = true; }
        }
        public bool ItemIdSpecified
        {
            get { var dummy = ItemId;return ItemIdHasVal; }
        }
        private bool ItemCountHasVal;
        public int _ItemCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ItemCount
        {
            get { return _ItemCount; }
            set { _ItemCount = value; ItemCountHasVal = true; }
        }
        public bool ItemCountSpecified
        {
            get { var dummy = ItemCount;return ItemCountHasVal; }
        }
        /// <summary>
        /// Because GuildMoney is an int32, its largest value is 2,147,483,647. A larger total does
        /// not fit this member's type.
        /// </summary>
        private bool GuildMoneyHasVal;
        public int _GuildMoney;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GuildMoney
        {
            get { return _GuildMoney; }
            set { _GuildMoney = value; GuildMoneyHasVal = true; }
        }
        public bool GuildMoneySpecified
        {
            get { var dummy = GuildMoney;return GuildMoneyHasVal; }
        }
    }

    /// <summary>
    /// Has the same single-Param1 layout as CG_GetGuildBossData; only the Message number (242
    /// against 238) separates them.
    /// </summary>
    [Message(242)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_StartGuildBoss
    {
        public CG_StartGuildBoss() {}
        
        private bool Param1HasVal;
        public int _Param1;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Param1
        {
            get { return _Param1; }
            set { _Param1 = value; Param1HasVal = true; }
        }
        public bool Param1Specified
        {
            get { var dummy = Param1;return Param1HasVal; }
        }
    }

    /// <summary>
    /// Result at 1 and GuildBossId at 2, each with its own flag, so an instance can carry a Result
    /// without a GuildBossId.
    /// </summary>
    [Message(243)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_StartGuildBoss_Ret
    {
        public GC_StartGuildBoss_Ret() {}
        
        private bool ResultHasVal;
        public int _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified
        {
            get { var dummy = this.Result;return ResultHasVal; }
        }
        private bool GuildBossIdHasVal;
        public int _GuildBossId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GuildBossId
        {
            get { return _GuildBossId; }
            set { _GuildBossId = value; GuildBossIdHasVal = true; }
        }
        public bool GuildBossIdSpecified
        {
            get { var dummy = GuildBossId;return GuildBossIdHasVal; }
        }
    }

    /// <summary>
    /// A single bool at field 1.
    /// </summary>
    [Message(244)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GuildBossStart
    {
        public GC_GuildBossStart() {}
        
        private bool IsStartGuildBossHasVal;
        public bool _IsStartGuildBoss;
        /// <summary>
        /// The Default format for a bool is a varint of 0 or 1. Setting false still raises the
        /// flag, so IsStartGuildBossSpecified can tell an explicit false from an unset value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsStartGuildBoss
        {
            get { return _IsStartGuildBoss; }
            set { _IsStartGuildBoss = value; IsStartGuildBossHasVal = true; }
        }
        public bool IsStartGuildBossSpecified
        {
            get { var dummy = IsStartGuildBoss;return IsStartGuildBossHasVal; }
        }
    }

    /// <summary>
    /// Four members: QuestionId, QuestionPlayerName, QuestionPlayerNum and QuestionTime, each with
    /// its own flag.
    /// </summary>
    [Message(245)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_SendGuildDinnerQuestion
    {
        public GC_SendGuildDinnerQuestion() {}
        
        private bool QuestionIdHasVal;
        public int _QuestionId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int QuestionId
        {
            get { return _QuestionId; }
            set { _QuestionId = value; QuestionIdHasVal = true; }
        }
        public bool QuestionIdSpecified
        {
            get { var dummy = QuestionId;return QuestionIdHasVal; }
        }
        private bool QuestionPlayerNameHasVal;
        public string _QuestionPlayerName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string QuestionPlayerName
        {
            get { return _QuestionPlayerName; }
            set { _QuestionPlayerName = value; QuestionPlayerNameHasVal = true; }
        }
        public bool QuestionPlayerNameSpecified
        {
            // Returns false whenever QuestionPlayerName is null, even if the setter was called
            // with null.
            get { return this.QuestionPlayerName != null && QuestionPlayerNameHasVal; }
        }
        private bool QuestionPlayerNumHasVal;
        public int _QuestionPlayerNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int QuestionPlayerNum
        {
            get { return _QuestionPlayerNum; }
            set { _QuestionPlayerNum = value; QuestionPlayerNumHasVal = true; }
        }
        public bool QuestionPlayerNumSpecified
        {
            get { var dummy = QuestionPlayerNum;return QuestionPlayerNumHasVal; }
        }
        /// <summary>
        /// Stored as a long with TwosComplement encoding. This class defines no unit or epoch for
        /// the value.
        /// </summary>
        private bool QuestionTimeHasVal;
        public long _QuestionTime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long QuestionTime
        {
            get { return _QuestionTime; }
            set { _QuestionTime = value; QuestionTimeHasVal = true; }
        }
        public bool QuestionTimeSpecified
        {
            get { var dummy = QuestionTime;return QuestionTimeHasVal; }
        }
    }

    /// <summary>
    /// QuestionId at 1 and the string Answer at 2. Answer counts as specified only when it has been
    /// set and is non-null.
    /// </summary>
    [Message(246)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_AnswerGuildDinnerQuestion
    {
        public CG_AnswerGuildDinnerQuestion() {}
        
        private bool QuestionIdHasVal;
        public int _QuestionId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int QuestionId
        {
            get { return _QuestionId; }
            set { _QuestionId = value; QuestionIdHasVal = true; }
        }
        public bool QuestionIdSpecified
        {
            get { var dummy = QuestionId;return QuestionIdHasVal; }
        }
        private bool AnswerHasVal;
        public string _Answer;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Answer
        {
            get { return _Answer; }
            set { _Answer = value; AnswerHasVal = true; }
        }
        public bool AnswerSpecified
        {
            get { return this.Answer != null && AnswerHasVal; }
        }
    }

    /// <summary>
    /// QuestionId keeps field 1 as in the two other dinner question classes, and Result sits at 2.
    /// </summary>
    [Message(247)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_AnswerGuildDinnerQuestion_Ret
    {
        public GC_AnswerGuildDinnerQuestion_Ret() {}
        
        private bool QuestionIdHasVal;
        public int _QuestionId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int QuestionId
        {
            get { return _QuestionId; }
            set { _QuestionId = value; QuestionIdHasVal = true; }
        }
        public bool QuestionIdSpecified
        {
            get { var dummy = QuestionId;return QuestionIdHasVal; }
        }
        private bool ResultHasVal;
        public int _Result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified
        {
            get { var dummy = this.Result;return ResultHasVal; }
        }
    }

    /// <summary>
    /// Unlike CG_DonateGuildBossItem, this class has no scalars or flags, only two repeated int
    /// lists.
    /// </summary>
    [Message(248)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_DonateGuildFood
    {
        public CG_DonateGuildFood() {}
        
        /// <summary>
        /// ItemId and ItemCount are separate lists, and nothing here keeps their lengths equal. Any
        /// pairing of an id with a count by index relies on the code that fills and reads the
        /// lists. Both start empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public List<int> ItemId = new List<int>();

        /// <summary>
        /// Field 2 has the same element type as field 1. Swapping the two lists when filling them
        /// would go unnoticed by the serializer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public List<int> ItemCount = new List<int>();

    }
}
