/*
 * Declares protobuf-net message contracts, each class marked ProtoContract and given its own
 * Message number, running consecutively from 571 to 601. Every scalar member uses the same
 * pattern: a public backing field, a private flag that only the property setter raises, and a
 * read-only Specified property returning that flag, which protobuf-net's Specified convention
 * consults before writing the member. Repeated members are List fields initialised empty, so they
 * are never null after construction and need no flag. The classes carry data only, with no methods
 * and no references to each other beyond the WELTATRO element types they hold.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{
    /// <summary>
    /// Three float coordinates at tags 1, 2 and 3, but in X, Z, Y order, so tag 2 is posZ and tag 3
    /// is posY. GC_ResetFlyState below numbers its coordinates X=3, Y=4, Z=5 instead. Each float is
    /// a fixed 32-bit field, so a fully set message is 3 × (1 tag byte + 4 bytes) = 15 bytes.
    /// </summary>
    [Message(571)]
    [ProtoContract()]
    public class CG_FlyCollision_Ask
    {
        /// <summary>
        /// Starts false and only the posX setter raises it; nothing here clears it again, so once
        /// assigned the member stays marked as present, even if it is later set back to 0.
        /// </summary>
        private bool posXHasVal;
        /// <summary>
        /// Public, so it can be assigned directly, but that bypasses the setter: after `_posX = 5f`
        /// alone, posXSpecified is still false and protobuf-net leaves the coordinate out of the
        /// output. Assign through posX whenever the value must be sent.
        /// </summary>
        public float _posX;
        /// <summary>
        /// Tag 1 with fixed32 wire type gives the single key byte (1 &lt;&lt; 3) | 5 = 13; every
        /// tag in this document is below 16, so every key fits in one byte.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public float posX
        {
            get{ return _posX;}
            // Any value raises the flag, including 0: `posX = 0f` makes posXSpecified true, so a
            // zero is written explicitly rather than omitted.
            set{
                _posX = value;
                posXHasVal = true;
            }
        }
        public bool posXSpecified{
            // The discard reads the getter and throws the result away; it has no bearing on the
            // answer, which comes from the flag alone.
            get { _ = this.posX; return posXHasVal;}
        }

        /// <summary>
        /// posZ carries tag 2 even though it is declared before posY; when editing, go by the tag
        /// number, not the position in the class.
        /// </summary>
        private bool posZHasVal;
        public float _posZ;
        [ProtoMember(2, IsRequired = true)]
        public float posZ
        {
            get{ return _posZ;}
            set{
                _posZ = value;
                posZHasVal = true;
            }
        }
        public bool posZSpecified{
            get { _ = this.posZ; return posZHasVal;}
        }

        private bool posYHasVal;
        public float _posY;
        [ProtoMember(3, IsRequired = true)]
        public float posY
        {
            get{ return _posY;}
            set{
                _posY = value;
                posYHasVal = true;
            }
        }
        public bool posYSpecified{
            get { _ = this.posY; return posYHasVal;}
        }
    }
 
    /// <summary>
    /// Type is required at tag 1; VitalityConsumed and Param are optional. Each has its own flag,
    /// so a reader can tell an absent value from a sent 0.
    /// </summary>
    [Message(572)]
    [ProtoContract()]
    public class CG_VitalityExchange
    {
        private bool TypeHasVal;
        /// <summary>
        /// Ints use protobuf-net's default varint encoding: 0 to 127 take one byte, while any
        /// negative value takes ten bytes on the wire.
        /// </summary>
        public int _Type;
        [ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get{ return _Type;} 
            set{
                _Type = value; 
                TypeHasVal = true;
            }
        }
        public bool TypeSpecified
        {
            get { _ = this.Type; return TypeHasVal;}
        }

        private bool VitalityConsumedHasVal;
        public int _VitalityConsumed;
        /// <summary>
        /// Optional: if VitalityConsumed is never assigned, its flag stays false, nothing is
        /// written, and a decoded copy keeps 0 with VitalityConsumedSpecified false.
        /// </summary>
        [ProtoMember(2, IsRequired = false)]
        public int VitalityConsumed
        {
            get{ return _VitalityConsumed;} 
            set{
                _VitalityConsumed = value; 
                VitalityConsumedHasVal = true;
            }
        }
        public bool VitalityConsumedSpecified
        {
            get { _ = this.VitalityConsumed; return VitalityConsumedHasVal;}
        }

        /// <summary>
        /// Param follows the same optional rule at tag 3; its meaning is not defined in this
        /// document.
        /// </summary>
        private bool ParamHasVal;
        public int _Param;
        [ProtoMember(3, IsRequired = false)]
        public int Param
        {
            get{ return _Param;} 
            set{
                _Param = value; 
                ParamHasVal = true;
            }
        }
        public bool ParamSpecified
        {
            get { _ = this.Param; return ParamHasVal;}
        }
    }
 
    /// <summary>
    /// Has no members, so an instance encodes to zero bytes; only its type and Message number tell
    /// it apart from the other empty contracts here.
    /// </summary>
    [Message(573)]
    [ProtoContract()]
    public class GC_SkillProgressBarFinish
    {
    }
 
    /// <summary>
    /// Carries one WELTATROWingUnit object at tag 1, written as a length-delimited nested message.
    /// </summary>
    [Message(574)]
    [ProtoContract()]
    public class GC_UpdateWingUnit
    {
        private bool WingUnitHasVal;
        /// <summary>
        /// Reference type: the field defaults to null until something is assigned.
        /// </summary>
        public WELTATROWingUnit _WingUnit;
        [ProtoMember(1, IsRequired = true)]
        public WELTATROWingUnit WingUnit
        {
            get{ return _WingUnit;} 
            set{
                _WingUnit = value; 
                WingUnitHasVal = true;
            }
        }
        public bool WingUnitSpecified
        {
            // Differs from the scalar pattern because it also checks for null. `WingUnit = null`
            // raises the flag, yet Specified returns false and nothing is written. An object
            // assigned through _WingUnit alone also returns false, because the flag is still
            // unset.
            get{ return WingUnit != null && WingUnitHasVal;}
        }
    }
 
    [Message(575)]
    [ProtoContract()]
    public class GC_DelWingUnit
    {
        /// <summary>
        /// Assigning WingId through its property, even to 0, marks it for output.
        /// </summary>
        private bool WingIdHasVal;
        public int _WingId;
        [ProtoMember(1, IsRequired = true)]
        public int WingId
        {
            get{ return _WingId;} 
            set{
                _WingId = value; 
                WingIdHasVal = true;
            }
        }
        public bool WingIdSpecified
        {
            get { _ = this.WingId; return WingIdHasVal;}
        }
    }
 
    /// <summary>
    /// Two required bools at tags 1 and 2.
    /// </summary>
    [Message(576)]
    [ProtoContract()]
    public class GC_FlyStateResult
    {
        private bool ResultHasVal;
        public bool _Result;
        [ProtoMember(1, IsRequired = true)]
        public bool Result
        {
            get{ return _Result;} 
            set{
                // Setting Result to false still raises ResultHasVal, so false is sent as a
                // one-byte value rather than dropped.
                _Result = value; 
                ResultHasVal = true;
            }
        }
        public bool ResultSpecified
        {
            get { _ = this.Result; return ResultHasVal;}
        }

        private bool IsFlyingHasVal;
        /// <summary>
        /// IsFlying also appears in GC_ResetFlyState at tag 2 there as well, but the two classes
        /// are separate contracts with different Message numbers.
        /// </summary>
        public bool _IsFlying;
        [ProtoMember(2, IsRequired = true)]
        public bool IsFlying
        {
            get{ return _IsFlying;} 
            set{
                _IsFlying = value; 
                IsFlyingHasVal = true;
            }
        }
        public bool IsFlyingSpecified
        {
            get { _ = this.IsFlying; return IsFlyingHasVal;}
        }
    }

    /// <summary>
    /// Holds only a repeated field, so there is no Specified flag; whether rank data is present is
    /// known only by the list's count.
    /// </summary>
    [Message(577)]
    [ProtoContract()]
    public class GC_GetCSRank
    {
        /// <summary>
        /// Initialised so callers can Add without a null check. A list with zero elements writes no
        /// bytes, so an empty rank list and an omitted one decode alike.
        /// </summary>
        [ProtoMember(1)]
        public List<WELTATRORankUnit> RankData = new List<WELTATRORankUnit>();
    }
 
    /// <summary>
    /// A single required int Id at tag 1, set through the property to be written.
    /// </summary>
    [Message(578)]
    [ProtoContract()]
    public class GC_SelectAvatar
    {
        private bool IdHasVal;
        public int _Id;
        [ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get{ return _Id;} 
            set{
                _Id = value; 
                IdHasVal = true;
            }
        }
        public bool IdSpecified
        {
            get { _ = this.Id; return IdHasVal;}
        }
    }
 
    /// <summary>
    /// Two required ints: ObjId at tag 1 and AnimaId at tag 2, each with its own flag.
    /// </summary>
    [Message(579)]
    [ProtoContract()]
    public class GC_MonsterPlayAnima
    {
        private bool ObjIdHasVal;
        /// <summary>
        /// Values between 0 and 127 fit in one varint byte after the key byte, so a typical message
        /// is four bytes.
        /// </summary>
        public int _ObjId;
        [ProtoMember(1, IsRequired = true)]
        public int ObjId
        {
            get{ return _ObjId;} 
            set{
                _ObjId = value; 
                ObjIdHasVal = true;
            }
        }
        public bool ObjIdSpecified
        {
            get { _ = this.ObjId; return ObjIdHasVal;}
        }

        private bool AnimaIdHasVal;
        public int _AnimaId;
        [ProtoMember(2, IsRequired = true)]
        public int AnimaId
        {
            get{ return _AnimaId;} 
            set{
                _AnimaId = value; 
                AnimaIdHasVal = true;
            }
        }
        public bool AnimaIdSpecified
        {
            get { _ = this.AnimaId; return AnimaIdHasVal;}
        }
    }
 
    /// <summary>
    /// Another memberless contract: it encodes to nothing and is distinguished only by type.
    /// </summary>
    [Message(580)]
    [ProtoContract()]
    public class CG_FleeBugPostition
    {
    }
 
    /// <summary>
    /// One required ConfirmType plus three optional int parameters at tags 2 to 4.
    /// CG_ComfirmOperation below uses the same tags and types, so bytes written from one decode
    /// into the other with the same values.
    /// </summary>
    [Message(581)]
    [ProtoContract()]
    public class GC_ShowConfirmUI
    {
        private bool ConfirmTypeHasVal;
        public int _ConfirmType;
        [ProtoMember(1, IsRequired = true)]
        public int ConfirmType
        {
            get{ return _ConfirmType;} 
            set{
                _ConfirmType = value; 
                ConfirmTypeHasVal = true;
            }
        }
        public bool ConfirmTypeSpecified
        {
            get { _ = this.ConfirmType; return ConfirmTypeHasVal;}
        }

        private bool Param1HasVal;
        /// <summary>
        /// Optional: leaving Param1 unassigned omits tag 2 entirely, while assigning 0 writes it as
        /// key 16 followed by the byte 0.
        /// </summary>
        public int _Param1;
        [ProtoMember(2, IsRequired = false)]
        public int Param1
        {
            get{ return _Param1;} 
            set{
                _Param1 = value; 
                Param1HasVal = true;
            }
        }
        public bool Param1Specified
        {
            get { _ = this.Param1; return Param1HasVal;}
        }

        private bool Param2HasVal;
        /// <summary>
        /// Param2 follows the same optional rule at tag 3.
        /// </summary>
        public int _Param2;
        [ProtoMember(3, IsRequired = false)]
        public int Param2
        {
            get{ return _Param2;} 
            set{
                _Param2 = value; 
                Param2HasVal = true;
            }
        }
        public bool Param2Specified
        {
            get { _ = this.Param2; return Param2HasVal;}
        }

        private bool Param3HasVal;
        /// <summary>
        /// Param3 follows the same optional rule at tag 4.
        /// </summary>
        public int _Param3;
        [ProtoMember(4, IsRequired = false)]
        public int Param3
        {
            get{ return _Param3;} 
            set{
                _Param3 = value; 
                Param3HasVal = true;
            }
        }
        public bool Param3Specified
        {
            get { _ = this.Param3; return Param3HasVal;}
        }
    }
 
    /// <summary>
    /// Has the same layout as GC_ShowConfirmUI, tag for tag. A change to either class's tags or
    /// types breaks that match unless both are changed together.
    /// </summary>
    [Message(582)]
    [ProtoContract()]
    public class CG_ComfirmOperation
    {
        private bool ConfirmTypeHasVal;
        public int _ConfirmType;
        [ProtoMember(1, IsRequired = true)]
        public int ConfirmType
        {
            get{ return _ConfirmType;} 
            set{
                _ConfirmType = value; 
                ConfirmTypeHasVal = true;
            }
        }
        public bool ConfirmTypeSpecified
        {
            get { _ = this.ConfirmType; return ConfirmTypeHasVal;}
        }

        private bool Param1HasVal;
        /// <summary>
        /// Each parameter is independent: setting only Param3 writes tags 1 and 4, provided
        /// ConfirmType was assigned, and leaves 2 and 3 absent.
        /// </summary>
        public int _Param1;
        [ProtoMember(2, IsRequired = false)]
        public int Param1
        {
            get{ return _Param1;} 
            set{
                _Param1 = value; 
                Param1HasVal = true;
            }
        }
        public bool Param1Specified
        {
            get { _ = this.Param1; return Param1HasVal;}
        }

        private bool Param2HasVal;
        public int _Param2;
        [ProtoMember(3, IsRequired = false)]
        public int Param2
        {
            get{ return _Param2;} 
            set{
                _Param2 = value; 
                Param2HasVal = true;
            }
        }
        public bool Param2Specified
        {
            get { _ = this.Param2; return Param2HasVal;}
        }

        private bool Param3HasVal;
        public int _Param3;
        [ProtoMember(4, IsRequired = false)]
        public int Param3
        {
            get{ return _Param3;} 
            set{
                _Param3 = value; 
                Param3HasVal = true;
            }
        }
        public bool Param3Specified
        {
            get { _ = this.Param3; return Param3HasVal;}
        }
    }
 
    /// <summary>
    /// Memberless contract with no payload.
    /// </summary>
    [Message(583)]
    [ProtoContract()]
    public class GC_CopySceneFinish
    {
    }
 
    /// <summary>
    /// Every scalar here is optional, so a sender can fill any subset. For example, setting only
    /// State = 2 and Point = 10 writes tags 2 and 5, four bytes in all, and leaves the other
    /// Specified properties false.
    /// </summary>
    [Message(584)]
    [ProtoContract()]
    public class GC_GuildDefenceState
    {
        private bool NeedOpenUIHasVal;
        public bool _NeedOpenUI;
        [ProtoMember(1, IsRequired = false)]
        public bool NeedOpenUI
        {
            get{ return _NeedOpenUI;} 
            set{
                _NeedOpenUI = value; 
                NeedOpenUIHasVal = true;
            }
        }
        public bool NeedOpenUISpecified
        {
            get { _ = this.NeedOpenUI; return NeedOpenUIHasVal;}
        }

        private bool StateHasVal;
        public int _State;
        [ProtoMember(2, IsRequired = false)]
        public int State
        {
            get{ return _State;} 
            set{
                _State = value; 
                StateHasVal = true;
            }
        }
        public bool StateSpecified
        {
            get { _ = this.State; return StateHasVal;}
        }

        private bool NextTimeHasVal;
        /// <summary>
        /// A long at tag 3 is a 64-bit varint. It stays compact for small values, but a large value
        /// such as a millisecond count needs around six bytes.
        /// </summary>
        public long _NextTime;
        [ProtoMember(3, IsRequired = false)]
        public long NextTime
        {
            get{ return _NextTime;} 
            set{
                _NextTime = value; 
                NextTimeHasVal = true;
            }
        }
        public bool NextTimeSpecified
        {
            get { _ = this.NextTime; return NextTimeHasVal;}
        }

        private bool SpecialNextTimeHasVal;
        public long _SpecialNextTime;
        [ProtoMember(4, IsRequired = false)]
        public long SpecialNextTime
        {
            get{ return _SpecialNextTime;} 
            set{
                _SpecialNextTime = value; 
                SpecialNextTimeHasVal = true;
            }
        }
        public bool SpecialNextTimeSpecified
        {
            get { _ = this.SpecialNextTime; return SpecialNextTimeHasVal;}
        }

        private bool PointHasVal;
        public int _Point;
        [ProtoMember(5, IsRequired = false)]
        public int Point
        {
            get{ return _Point;} 
            set{
                _Point = value; 
                PointHasVal = true;
            }
        }
        public bool PointSpecified
        {
            get { _ = this.Point; return PointHasVal;}
        }

        private bool KillCountHasVal;
        public int _KillCount;
        [ProtoMember(6, IsRequired = false)]
        public int KillCount
        {
            get{ return _KillCount;} 
            set{
                _KillCount = value; 
                KillCountHasVal = true;
            }
        }
        public bool KillCountSpecified
        {
            get { _ = this.KillCount; return KillCountHasVal;}
        }

        /// <summary>
        /// FlagHp, FlagPosX and FlagPosZ are three separate repeated fields. Nothing here ties
        /// their lengths together, so any pairing by index is up to the code that fills and reads
        /// them.
        /// </summary>
        [ProtoMember(7)]
        public List<int> FlagHp = new List<int>();

        /// <summary>
        /// Each float entry costs one key byte plus four fixed bytes, so two positions in FlagPosX
        /// take 10 bytes.
        /// </summary>
        [ProtoMember(8)]
        public List<float> FlagPosX = new List<float>();

        [ProtoMember(9)]
        public List<float> FlagPosZ = new List<float>();

        private bool AddExpHasVal;
        /// <summary>
        /// AddExp uses tag 10; its key is (10 &lt;&lt; 3) | 0 = 80, still a single byte.
        /// </summary>
        public long _AddExp;
        [ProtoMember(10, IsRequired = false)]
        public long AddExp
        {
            get{ return _AddExp;} 
            set{
                _AddExp = value; 
                AddExpHasVal = true;
            }
        }
        public bool AddExpSpecified
        {
            get { _ = this.AddExp; return AddExpHasVal;}
        }

        private bool IsCheckBeginHasVal;
        /// <summary>
        /// Assigning false still marks IsCheckBegin as present, so false is sent explicitly.
        /// </summary>
        public bool _IsCheckBegin;
        [ProtoMember(11, IsRequired = false)]
        public bool IsCheckBegin
        {
            get{ return _IsCheckBegin;} 
            set{
                _IsCheckBegin = value; 
                IsCheckBeginHasVal = true;
            }
        }
        public bool IsCheckBeginSpecified
        {
            get { _ = this.IsCheckBegin; return IsCheckBeginHasVal;}
        }

        private bool YuanShenExpHasVal;
        /// <summary>
        /// YuanShenExp is the highest tag here, 12; tags 1 to 12 are all used once with no gaps.
        /// </summary>
        public long _YuanShenExp;
        [ProtoMember(12, IsRequired = false)]
        public long YuanShenExp
        {
            get{ return _YuanShenExp;} 
            set{
                _YuanShenExp = value; 
                YuanShenExpHasVal = true;
            }
        }
        public bool YuanShenExpSpecified
        {
            get { _ = this.YuanShenExp; return YuanShenExpHasVal;}
        }
    }

    /// <summary>
    /// Reuses the name, type and tag 1 of GC_GuildDefenceState's NeedOpenUI, but is a separate
    /// contract with its own Message number.
    /// </summary>
    [Message(585)]
    [ProtoContract()]
    public class GC_GuildGasRefiningState
    {
        private bool NeedOpenUIHasVal;
        public bool _NeedOpenUI;
        [ProtoMember(1, IsRequired = false)]
        public bool NeedOpenUI
        {
            get{ return _NeedOpenUI;} 
            set{
                _NeedOpenUI = value; 
                NeedOpenUIHasVal = true;
            }
        }
        public bool NeedOpenUISpecified
        {
            get { _ = this.NeedOpenUI; return NeedOpenUIHasVal;}
        }
    }
 
    /// <summary>
    /// A single required int CDTimeId at tag 1.
    /// </summary>
    [Message(586)]
    [ProtoContract()]
    public class GC_RemoveCDTime
    {
        private bool CDTimeIdHasVal;
        public int _CDTimeId;
        [ProtoMember(1, IsRequired = true)]
        public int CDTimeId
        {
            get{ return _CDTimeId;} 
            set{
                _CDTimeId = value; 
                CDTimeIdHasVal = true;
            }
        }
        public bool CDTimeIdSpecified
        {
            get { _ = this.CDTimeId; return CDTimeIdHasVal;}
        }
    }
 
    /// <summary>
    /// Six required fields: object id, flying flag, three coordinates in X, Y, Z tag order (3, 4,
    /// 5) and a facing value at tag 6. That coordinate order differs from CG_FlyCollision_Ask's X,
    /// Z, Y at tags 1 to 3.
    /// </summary>
    [Message(587)]
    [ProtoContract()]
    public class GC_ResetFlyState
    {
        private bool ObjIdHasVal;
        public int _ObjId;
        [ProtoMember(1, IsRequired = true)]
        public int ObjId
        {
            get{ return _ObjId;} 
            set{
                _ObjId = value; 
                ObjIdHasVal = true;
            }
        }
        public bool ObjIdSpecified
        {
            get { _ = this.ObjId; return ObjIdHasVal;}
        }

        private bool IsFlyingHasVal;
        public bool _IsFlying;
        [ProtoMember(2, IsRequired = true)]
        public bool IsFlying
        {
            get{ return _IsFlying;} 
            set{
                _IsFlying = value; 
                IsFlyingHasVal = true;
            }
        }
        public bool IsFlyingSpecified
        {
            get { _ = this.IsFlying; return IsFlyingHasVal;}
        }

        private bool PosXHasVal;
        /// <summary>
        /// Float at tag 3 encodes as key (3 &lt;&lt; 3) | 5 = 29 followed by four bytes.
        /// </summary>
        public float _PosX;
        [ProtoMember(3, IsRequired = true)]
        public float PosX
        {
            get{ return _PosX;} 
            set{
                _PosX = value; 
                PosXHasVal = true;
            }
        }
        public bool PosXSpecified
        {
            get { _ = this.PosX; return PosXHasVal;}
        }

        private bool PosYHasVal;
        public float _PosY;
        [ProtoMember(4, IsRequired = true)]
        public float PosY
        {
            get{ return _PosY;} 
            set{
                _PosY = value; 
                PosYHasVal = true;
            }
        }
        public bool PosYSpecified
        {
            get { _ = this.PosY; return PosYHasVal;}
        }

        private bool PosZHasVal;
        public float _PosZ;
        [ProtoMember(5, IsRequired = true)]
        public float PosZ
        {
            get{ return _PosZ;} 
            set{
                _PosZ = value; 
                PosZHasVal = true;
            }
        }
        public bool PosZSpecified
        {
            get { _ = this.PosZ; return PosZHasVal;}
        }

        private bool FaceDirHasVal;
        /// <summary>
        /// FaceDir is a plain float; this document fixes no unit or range for it.
        /// </summary>
        public float _FaceDir;
        [ProtoMember(6, IsRequired = true)]
        public float FaceDir
        {
            get{ return _FaceDir;} 
            set{
                _FaceDir = value; 
                FaceDirHasVal = true;
            }
        }
        public bool FaceDirSpecified
        {
            get { _ = this.FaceDir; return FaceDirHasVal;}
        }
    }
 
    /// <summary>
    /// A single required bool at tag 1; setting it to false still writes it.
    /// </summary>
    [Message(588)]
    [ProtoContract()]
    public class CG_SetFlyLimit
    {
        private bool IsLimitHasVal;
        public bool _IsLimit;
        [ProtoMember(1, IsRequired = true)]
        public bool IsLimit
        {
            get{ return _IsLimit;} 
            set{
                _IsLimit = value; 
                IsLimitHasVal = true;
            }
        }
        public bool IsLimitSpecified
        {
            get { _ = this.IsLimit; return IsLimitHasVal;}
        }
    }
 
    /// <summary>
    /// ItemGuid is a long, so identifiers beyond the int range fit. It is set through the property
    /// to be written.
    /// </summary>
    [Message(589)]
    [ProtoContract()]
    public class CG_RequestAddItemToWarehouse
    {
        private bool ItemGuidHasVal;
        public long _ItemGuid;
        [ProtoMember(1, IsRequired = true)]
        public long ItemGuid
        {
            get{ return _ItemGuid;} 
            set{
                _ItemGuid = value; 
                ItemGuidHasVal = true;
            }
        }
        public bool ItemGuidSpecified
        {
            get { _ = this.ItemGuid; return ItemGuidHasVal;}
        }
    }
 
    /// <summary>
    /// Two repeated lists of WELTATRO item types plus a required long at tag 3.
    /// GC_DeleteWarehouseItem uses the same three tags and types, so the wire format cannot tell
    /// the two apart; only the contract type does.
    /// </summary>
    [Message(590)]
    [ProtoContract()]
    public class GC_AddWarehouseItem
    {
        [ProtoMember(1)]
        public List<WELTATROComItem> AddItemList = new List<WELTATROComItem>();

        [ProtoMember(2)]
        public List<WELTATROEquipItem> AddEquipList = new List<WELTATROEquipItem>();

        private bool DeleteItemGuidHasVal;
        public long _DeleteItemGuid;
        /// <summary>
        /// DeleteItemGuid is required in the contract, yet it is still written only once its setter
        /// has run.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public long DeleteItemGuid
        {
            get{ return _DeleteItemGuid;} 
            set{
                _DeleteItemGuid = value; 
                DeleteItemGuidHasVal = true;
            }
        }
        public bool DeleteItemGuidSpecified
        {
            get { _ = this.DeleteItemGuid; return DeleteItemGuidHasVal;}
        }
    }
 
    [Message(591)]
    [ProtoContract()]
    public class CG_RequestDeleteItemFromWarehouse
    {
        private bool ItemGuidHasVal;
        public long _ItemGuid;
        [ProtoMember(1, IsRequired = true)]
        public long ItemGuid
        {
            get{ return _ItemGuid;} 
            set{
                _ItemGuid = value; 
                ItemGuidHasVal = true;
            }
        }
        public bool ItemGuidSpecified
        {
            get { _ = this.ItemGuid; return ItemGuidHasVal;}
        }
    }
 
    /// <summary>
    /// Same fields, names and tags as GC_AddWarehouseItem, including the Add-prefixed list names.
    /// </summary>
    [Message(592)]
    [ProtoContract()]
    public class GC_DeleteWarehouseItem
    {
        [ProtoMember(1)]
        public List<WELTATROComItem> AddItemList = new List<WELTATROComItem>();

        [ProtoMember(2)]
        public List<WELTATROEquipItem> AddEquipList = new List<WELTATROEquipItem>();

        private bool DeleteItemGuidHasVal;
        public long _DeleteItemGuid;
        [ProtoMember(3, IsRequired = true)]
        public long DeleteItemGuid
        {
            get{ return _DeleteItemGuid;} 
            set{
                _DeleteItemGuid = value; 
                DeleteItemGuidHasVal = true;
            }
        }
        public bool DeleteItemGuidSpecified
        {
            get { _ = this.DeleteItemGuid; return DeleteItemGuidHasVal;}
        }
    }

    /// <summary>
    /// The request and GC_TowerFirstTimeReward_Ret below each carry one required int TowerId at tag
    /// 1, so the encoded bytes are identical.
    /// </summary>
    [Message(593)]
    [ProtoContract()]
    public class CG_TowerFirstTimeReward_Ask
    {
        private bool TowerIdHasVal;
        public int _TowerId;
        [ProtoMember(1, IsRequired = true)]
        public int TowerId
        {
            get{ return _TowerId;} 
            set{
                _TowerId = value; 
                TowerIdHasVal = true;
            }
        }
        public bool TowerIdSpecified
        {
            get { _ = this.TowerId; return TowerIdHasVal;}
        }
    }
 
    [Message(594)]
    [ProtoContract()]
    public class GC_TowerFirstTimeReward_Ret
    {
        private bool TowerIdHasVal;
        public int _TowerId;
        [ProtoMember(1, IsRequired = true)]
        public int TowerId
        {
            get{ return _TowerId;} 
            set{
                _TowerId = value; 
                TowerIdHasVal = true;
            }
        }
        public bool TowerIdSpecified
        {
            get { _ = this.TowerId; return TowerIdHasVal;}
        }
    }
 
    /// <summary>
    /// Memberless contract with no payload.
    /// </summary>
    [Message(595)]
    [ProtoContract()]
    public class GC_StopProgressSkill
    {
    }
 
    /// <summary>
    /// A single required int Type at tag 1.
    /// </summary>
    [Message(596)]
    [ProtoContract()]
    public class GC_MoneyLimitMsg
    {
        private bool TypeHasVal;
        public int _Type;
        [ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get{ return _Type;} 
            set{
                _Type = value; 
                TypeHasVal = true;
            }
        }
        public bool TypeSpecified
        {
            get { _ = this.Type; return TypeHasVal;}
        }
    }
 
    /// <summary>
    /// Two repeated int lists plus three required ints. Nothing here enforces that ItemId and
    /// ItemCount hold the same number of entries.
    /// </summary>
    [Message(597)]
    [ProtoContract()]
    public class GC_OpenCSItemBox_Ret
    {
        /// <summary>
        /// Unpacked repeated ints: ItemId values 1001 and 1002 cost 1 key byte + 2 varint bytes
        /// each, 6 bytes together.
        /// </summary>
        [ProtoMember(1)]
        public List<int> ItemId = new List<int>();

        [ProtoMember(2)]
        public List<int> ItemCount = new List<int>();

        private bool ExpHasVal;
        public int _Exp;
        [ProtoMember(3, IsRequired = true)]
        public int Exp
        {
            get{ return _Exp;} 
            set{
                _Exp = value; 
                ExpHasVal = true;
            }
        }
        public bool ExpSpecified
        {
            get { _ = this.Exp; return ExpHasVal;}
        }

        private bool MoneyHasVal;
        /// <summary>
        /// Money is a 32-bit int, so values above 2,147,483,647 cannot be held here.
        /// </summary>
        public int _Money;
        [ProtoMember(4, IsRequired = true)]
        public int Money
        {
            get{ return _Money;} 
            set{
                _Money = value; 
                MoneyHasVal = true;
            }
        }
        public bool MoneySpecified
        {
            get { _ = this.Money; return MoneyHasVal;}
        }

        private bool MoneyTypeHasVal;
        public int _MoneyType;
        [ProtoMember(5, IsRequired = true)]
        public int MoneyType
        {
            get{ return _MoneyType;} 
            set{
                _MoneyType = value; 
                MoneyTypeHasVal = true;
            }
        }
        public bool MoneyTypeSpecified
        {
            get { _ = this.MoneyType; return MoneyTypeHasVal;}
        }
    }
 
    /// <summary>
    /// One required int CardPacketId at tag 1.
    /// </summary>
    [Message(598)]
    [ProtoContract()]
    public class CG_BuyCardPacket_Ask
    {
        private bool CardPacketIdHasVal;
        public int _CardPacketId;
        [ProtoMember(1, IsRequired = true)]
        public int CardPacketId
        {
            get{ return _CardPacketId;} 
            set{
                _CardPacketId = value; 
                CardPacketIdHasVal = true;
            }
        }
        public bool CardPacketIdSpecified
        {
            get { _ = this.CardPacketId; return CardPacketIdHasVal;}
        }
    }
 
    /// <summary>
    /// Holds two parallel-looking repeated int lists at tags 1 and 2 with no flags; their lengths
    /// are set independently.
    /// </summary>
    [Message(599)]
    [ProtoContract()]
    public class GC_BuyCardPacket_Ret
    {
        [ProtoMember(1)]
        public List<int> CardId = new List<int>();

        [ProtoMember(2)]
        public List<int> CardCount = new List<int>();
    }
 
    /// <summary>
    /// One required int EquipComponent at tag 1.
    /// </summary>
    [Message(600)]
    [ProtoContract()]
    public class CG_StrengthenEquipQH_Ask
    {
        private bool EquipComponentHasVal;
        public int _EquipComponent;
        [ProtoMember(1, IsRequired = true)]
        public int EquipComponent
        {
            get{ return _EquipComponent;} 
            set{
                _EquipComponent = value; 
                EquipComponentHasVal = true;
            }
        }
        public bool EquipComponentSpecified
        {
            get { _ = this.EquipComponent; return EquipComponentHasVal;}
        }
    }
 
    /// <summary>
    /// The lists are declared first but carry tags 5 to 7, while the scalars hold tags 1 to 4.
    /// Declaration order does not decide the tags; the ProtoMember numbers do.
    /// </summary>
    [Message(601)]
    [ProtoContract()]
    public class GC_StrengthenEquipQH_Ret
    {
        /// <summary>
        /// ComponentList, EquipLvlList and EquipExpList are independent repeated fields; any
        /// index-wise pairing is not enforced here.
        /// </summary>
        [ProtoMember(5)]
        public List<int> ComponentList = new List<int>();

        [ProtoMember(6)]
        public List<int> EquipLvlList = new List<int>();

        [ProtoMember(7)]
        public List<int> EquipExpList = new List<int>();

        private bool ResultHasVal;
        public int _Result;
        /// <summary>
        /// Result is the lowest tag, 1, although it is declared after the three lists.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get{ return _Result;} 
            set{
                _Result = value; 
                ResultHasVal = true;
            }
        }
        public bool ResultSpecified
        {
            get { _ = this.Result; return ResultHasVal;}
        }

        private bool EquipComponentHasVal;
        public int _EquipComponent;
        [ProtoMember(2, IsRequired = true)]
        public int EquipComponent
        {
            get{ return _EquipComponent;} 
            set{
                _EquipComponent = value; 
                EquipComponentHasVal = true;
            }
        }
        public bool EquipComponentSpecified
        {
            get { _ = this.EquipComponent; return EquipComponentHasVal;}
        }

        private bool EquipLvlHasVal;
        public int _EquipLvl;
        [ProtoMember(3, IsRequired = true)]
        public int EquipLvl
        {
            get{ return _EquipLvl;} 
            set{
                _EquipLvl = value; 
                EquipLvlHasVal = true;
            }
        }
        public bool EquipLvlSpecified
        {
            get { _ = this.EquipLvl; return EquipLvlHasVal;}
        }

        private bool EquipExpHasVal;
        public int _EquipExp;
        /// <summary>
        /// EquipExp at tag 4 follows the scalar pattern: it must be assigned through the property,
        /// even when the value is 0, or it is left out.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public int EquipExp
        {
            get{ return _EquipExp;} 
            set{
                _EquipExp = value; 
                EquipExpHasVal = true;
            }
        }
        public bool EquipExpSpecified
        {
            get { _ = this.EquipExp; return EquipExpHasVal;}
        }
    }
}
