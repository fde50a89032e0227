/*
 * Declares protobuf-net message contracts, each tagged with a MessageAttribute number from 1784 to
 * 1810, many of them coming as a request shape and a matching reply shape. Every non-list member
 * uses the same bookkeeping: a public backing field, a private HasVal flag, a property carrying
 * the ProtoMember tag that stores the value and raises the flag, and an XSpecified property that
 * reports the flag. Protobuf-net reads and writes through the tagged properties. A decoded message
 * therefore has flags raised only for members present in the payload, and a built message only for
 * members assigned through their property. Repeated members are lists created empty at
 * construction, so readers never see null for them, and the classes share no state.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using UnityEngine;
#pragma warning disable 1591, 0612, 3021

namespace Garrevex {
	#region Messages
	/// <summary>
	/// Message number 1784 carries two required ints. Protobuf-net writes required members even
	/// when they hold the type default, so a SceneId of 0 is still sent as a value.
	/// </summary>
	[global::MessageAttribute(1784)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_WorldBossRefreshOneBoss {

        /// <summary>
        /// Public backing field. Assigning it directly skips the setter, so SceneIdSpecified stays
        /// false even though the value changes: for example, _SceneId = 5 leaves the flag false.
        /// </summary>
        public int _SceneId;
        /// <summary>
        /// Starts false, and only the SceneId setter raises it. Nothing in the class lowers it
        /// again, so once raised it stays true for the life of the object.
        /// </summary>
        private bool SceneIdHasVal = false;

        /// <summary>
        /// Tag 1 identifies this member on the wire. Because protobuf-net goes through this
        /// property, decoding a payload that holds tag 1 runs the setter and raises the flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SceneId")]
        public int SceneId
        {
            get { return _SceneId; }
            set {
                _SceneId = value;
                SceneIdHasVal = true; }
        }

        /// <summary>
        /// Follows protobuf-net's XSpecified naming pattern. The result depends only on the flag,
        /// not on the value, so a fresh object reports false with SceneId 0, while an explicit
        /// SceneId = 0 reports true.
        /// </summary>
        public bool SceneIdSpecified
        {
            get { var result = SceneId; return SceneIdHasVal; }
        }
        /// <summary>
        /// Same field-and-flag pattern as SceneId, under tag 2. The two flags are independent, so
        /// one member can be specified while the other is not.
        /// </summary>
        public int _BossId;
        private bool BossIdHasVal = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"BossId")]
        public int BossId
        {
            get { return _BossId; }
            set {
                _BossId = value;
                BossIdHasVal = true; }
        }

        public bool BossIdSpecified
        {
            get { var result = BossId; return BossIdHasVal; }
        }

    }

    /// <summary>
    /// Request number 1785 with a single required Id. GC_ChongJiGift_Ret below has the identical
    /// shape under number 1786, so only the attribute number tells the two classes apart.
    /// </summary>
    [global::MessageAttribute(1785)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_ChongJiGift_Ask {

        /// <summary>
        /// Direct writes to _Id bypass IdHasVal. Set Id through the property whenever a later
        /// Specified check must see the assignment.
        /// </summary>
        public int _Id;
        private bool IdHasVal = false;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id")]
        public int Id
        {
            get { return _Id; }
            set {
                _Id = value;
                IdHasVal = true; }
        }

        public bool IdSpecified
        {
            get { var result = Id; return IdHasVal; }
        }

    }

    [global::MessageAttribute(1786)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_ChongJiGift_Ret {

        public int _Id;
        private bool IdHasVal = false;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id")]
        public int Id
        {
            get { return _Id; }
            set {
                _Id = value;
                IdHasVal = true; }
        }

        /// <summary>
        /// True only after Id has been assigned through the property, either by calling code or by
        /// protobuf-net while decoding.
        /// </summary>
        public bool IdSpecified
        {
            get { var result = Id; return IdHasVal; }
        }

    }

    /// <summary>
    /// Request number 1787 pairs an int Action with a 64-bit Param. Both are required members under
    /// tags 1 and 2.
    /// </summary>
    [global::MessageAttribute(1787)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_Arena_Ask {
        /// <summary>
        /// Here the fields are grouped ahead of the properties. Declaration order has no effect on
        /// the wire, which follows only the ProtoMember tags.
        /// </summary>
        public int _Action;
        private bool ActionHasVal = false;
        public long _Param;
        private bool ParamHasVal = false;

        /// <summary>
        /// Name is a plain string here instead of a verbatim one. Both forms produce the same text,
        /// so the member label is unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="Action")]
        public int Action
        {
            get { return _Action; }
            set {
                _Action = value;
                ActionHasVal = true; }
        }

        public bool ActionSpecified
        {
            get { var result = Action; return ActionHasVal; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="Param")]
        public long Param
        {
            get { return _Param; }
            set {
                _Param = value;
                ParamHasVal = true; }
        }

        /// <summary>
        /// Example: new CG_Arena_Ask { Action = 2 } gives ActionSpecified true and ParamSpecified
        /// false, while Param still reads 0.
        /// </summary>
        public bool ParamSpecified
        {
            get { var result = Param; return ParamHasVal; }
        }

    }

    /// <summary>
    /// Reply number 1788 mixes required scalars, an optional nested message, an optional int and
    /// two repeated lists. Tags run from 1 to 6 but are declared out of order, which is harmless
    /// because protobuf-net matches members by tag.
    /// </summary>
    [global::MessageAttribute(1788)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_Arena_Ret {
        /// <summary>
        /// Repeated tag 4. The list exists from construction, so a payload with no entries leaves
        /// it empty rather than null. Protobuf-net appends each received entry in wire order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        public  System.Collections.Generic.List<WELTATROArenaRankUnit> RankList=new System.Collections.Generic.List<WELTATROArenaRankUnit>();
        /// <summary>
        /// Repeated tag 5, following the same rules as RankList. Decoding into an instance that
        /// already holds entries adds to them rather than replacing them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)]
        public  System.Collections.Generic.List<WELTATROArenaRecord> RecordList=new System.Collections.Generic.List<WELTATROArenaRecord>();
        public int _Action;
        private bool ActionHasVal = false;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Action")]
        public int Action
        {
            get { return _Action; }
            set {
                _Action = value;
                ActionHasVal = true; }
        }

        public bool ActionSpecified
        {
            get { var result = Action; return ActionHasVal; }
        }
        public long _Param;
        private bool ParamHasVal = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Param")]
        public long Param
        {
            get { return _Param; }
            set {
                _Param = value;
                ParamHasVal = true; }
        }

        public bool ParamSpecified
        {
            get { var result = Param; return ParamHasVal; }
        }
        /// <summary>
        /// Nested message held by reference. It is null until assigned or decoded.
        /// </summary>
        public WELTATROArenaUserData _UserData;
        private bool UserDataHasVal = false;
		
        /// <summary>
        /// IsRequired = false lets protobuf-net leave this member out while UserDataSpecified is
        /// false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="UserData")]
        public WELTATROArenaUserData UserData
        {
            get { return _UserData; }
            set {
                _UserData = value;
                UserDataHasVal = true; }
        }

        /// <summary>
        /// Needs both a non-null value and a raised flag. Assigning null runs the setter and raises
        /// the flag, yet this still returns false.
        /// </summary>
        public bool UserDataSpecified
        {
            get { return UserData != null && UserDataHasVal; }
        }
        public int _UserRank;
        private bool UserRankHasVal = false;

        /// <summary>
        /// Optional tag 6, declared after the lists even though its tag is higher than theirs.
        /// Check UserRankSpecified to tell a missing rank from a rank of 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="UserRank")]
        public int UserRank
        {
            get { return _UserRank; }
            set {
                _UserRank = value;
                UserRankHasVal = true; }
        }

        public bool UserRankSpecified
        {
            get { var result = UserRank; return UserRankHasVal; }
        }

    }

    /// <summary>
    /// Request number 1789. OptType is required and Param is optional, so a sender can leave Param
    /// unset and its flag stays false.
    /// </summary>
    [global::MessageAttribute(1789)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_ArenaMatch_Ask {
        public int _OptType;
        private bool OptTypeHasVal = false;
        public long _Param;
        private bool ParamHasVal = false;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="OptType")]
        public int OptType
        {
            get { return _OptType; }
            set {
                _OptType = value;
                OptTypeHasVal = true; }
        }

        public bool OptTypeSpecified
        {
            get { var result = OptType; return OptTypeHasVal; }
        }
        /// <summary>
        /// Optional tag 2. If Param is never set, ParamSpecified is false and Param reads 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="Param")]
        public long Param
        {
            get { return _Param; }
            set {
                _Param = value;
                ParamHasVal = true; }
        }

        public bool ParamSpecified
        {
            get { var result = Param; return ParamHasVal; }
        }

    }

    /// <summary>
    /// Reply number 1790 carries a required OptType and seven optional members. Read each optional
    /// value only after its Specified property confirms it arrived.
    /// </summary>
    [global::MessageAttribute(1790)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_ArenaMatch_Ret {
        /// <summary>
        /// Eight value-and-flag pairs. Every flag starts false and is raised only by the matching
        /// property setter.
        /// </summary>
        public int _OptType;
        private bool OptTypeHasVal = false;
        public long _Param;
        private bool ParamHasVal = false;
        public long _StartTime;
        private bool StartTimeHasVal = false;
        public long _CurHp;
        private bool CurHpHasVal = false;
        public long _HpMax;
        private bool HpMaxHasVal = false;
        public long _CurLingGang;
        private bool CurLingGangHasVal = false;
        public long _MaxLingGang;
        private bool MaxLingGangHasVal = false;
        /// <summary>
        /// The default false of _IsLingGangCD cannot be told apart from an explicit false unless
        /// IsLingGangCDSpecified is checked.
        /// </summary>
        public bool _IsLingGangCD;
        private bool IsLingGangCDHasVal = false;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="OptType")]
        public int OptType
        {
            get { return _OptType; }
            set {
                _OptType = value;
                OptTypeHasVal = true; }
        }

        public bool OptTypeSpecified
        {
            get { var result = OptType; return OptTypeHasVal; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="Param")]
        public long Param
        {
            get { return _Param; }
            set {
                _Param = value;
                ParamHasVal = true; }
        }

        public bool ParamSpecified
        {
            get { var result = Param; return ParamHasVal; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="StartTime")]
        public long StartTime
        {
            get { return _StartTime; }
            set {
                _StartTime = value;
                StartTimeHasVal = true; }
        }

        public bool StartTimeSpecified
        {
            get { var result = StartTime; return StartTimeHasVal; }
        }
        /// <summary>
        /// Example: a payload holding tag 4 with value 0 decodes to CurHp 0 with CurHpSpecified
        /// true. A payload without tag 4 also gives CurHp 0, but CurHpSpecified is false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="CurHp")]
        public long CurHp
        {
            get { return _CurHp; }
            set {
                _CurHp = value;
                CurHpHasVal = true; }
        }

        public bool CurHpSpecified
        {
            get { var result = CurHp; return CurHpHasVal; }
        }
        /// <summary>
        /// HpMax is a separate optional member from CurHp. Nothing here relates their values or
        /// checks that the current value stays within the maximum.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="HpMax")]
        public long HpMax
        {
            get { return _HpMax; }
            set {
                _HpMax = value;
                HpMaxHasVal = true; }
        }

        public bool HpMaxSpecified
        {
            get { var result = HpMax; return HpMaxHasVal; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="CurLingGang")]
        public long CurLingGang
        {
            get { return _CurLingGang; }
            set {
                _CurLingGang = value;
                CurLingGangHasVal = true; }
        }

        public bool CurLingGangSpecified
        {
            get { var result = CurLingGang; return CurLingGangHasVal; }
        }
        /// <summary>
        /// MaxLingGang is independent of CurLingGang in the same way, each with its own flag and
        /// tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="MaxLingGang")]
        public long MaxLingGang
        {
            get { return _MaxLingGang; }
            set {
                _MaxLingGang = value;
                MaxLingGangHasVal = true; }
        }

        public bool MaxLingGangSpecified
        {
            get { var result = MaxLingGang; return MaxLingGangHasVal; }
        }
        /// <summary>
        /// Optional bool under tag 8. Protobuf-net encodes it as a varint holding 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="IsLingGangCD")]
        public bool IsLingGangCD
        {
            get { return _IsLingGangCD; }
            set {
                _IsLingGangCD = value;
                IsLingGangCDHasVal = true; }
        }

        public bool IsLingGangCDSpecified
        {
            get { var result = IsLingGangCD; return IsLingGangCDHasVal; }
        }

    }

    /// <summary>
    /// Message number 1791 describes a matched target. Tags 1 to 6 and tag 9 are required, while
    /// tags 7 and 8 are optional, so TargetSex at tag 9 is required even though it follows optional
    /// members.
    /// </summary>
    [global::MessageAttribute(1791)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_ArenaMatchTarget {
        public long _MyGuid;
        private bool MyGuidHasVal = false;
        public long _TargetGuid;
        private bool TargetGuidHasVal = false;
        /// <summary>
        /// String member, null until set. Its Specified property also checks for null.
        /// </summary>
        public string _TargetName;
        private bool TargetNameHasVal = false;
        public int _TargetProfession;
        private bool TargetProfessionHasVal = false;
        public long _TargetHp;
        private bool TargetHpHasVal = false;
        public int _TargetLvl;
        private bool TargetLvlHasVal = false;
        public long _TargetCombatPower;
        private bool TargetCombatPowerHasVal = false;
        public int _TargetHeadPeiShiId;
        private bool TargetHeadPeiShiIdHasVal = false;
        public int _TargetSex;
        private bool TargetSexHasVal = false;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="MyGuid")]
        public long MyGuid
        {
            get { return _MyGuid; }
            set {
                _MyGuid = value;
                MyGuidHasVal = true; }
        }

        public bool MyGuidSpecified
        {
            get { var result = MyGuid; return MyGuidHasVal; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="TargetGuid")]
        public long TargetGuid
        {
            get { return _TargetGuid; }
            set {
                _TargetGuid = value;
                TargetGuidHasVal = true; }
        }

        public bool TargetGuidSpecified
        {
            get { var result = TargetGuid; return TargetGuidHasVal; }
        }
        /// <summary>
        /// Marked required, yet TargetNameSpecified reports false while the value is null, even
        /// after the setter has run with null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="TargetName")]
        public string TargetName
        {
            get { return _TargetName; }
            set {
                _TargetName = value;
                TargetNameHasVal = true; }
        }

        public bool TargetNameSpecified
        {
            get { return TargetName != null && TargetNameHasVal; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="TargetProfession")]
        public int TargetProfession
        {
            get { return _TargetProfession; }
            set {
                _TargetProfession = value;
                TargetProfessionHasVal = true; }
        }

        public bool TargetProfessionSpecified
        {
            get { var result = TargetProfession; return TargetProfessionHasVal; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="TargetHp")]
        public long TargetHp
        {
            get { return _TargetHp; }
            set {
                _TargetHp = value;
                TargetHpHasVal = true; }
        }

        public bool TargetHpSpecified
        {
            get { var result = TargetHp; return TargetHpHasVal; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="TargetLvl")]
        public int TargetLvl
        {
            get { return _TargetLvl; }
            set {
                _TargetLvl = value;
                TargetLvlHasVal = true; }
        }

        public bool TargetLvlSpecified
        {
            get { var result = TargetLvl; return TargetLvlHasVal; }
        }
        /// <summary>
        /// Optional 64-bit value under tag 7. Check TargetCombatPowerSpecified before treating a 0
        /// as a real value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="TargetCombatPower")]
        public long TargetCombatPower
        {
            get { return _TargetCombatPower; }
            set {
                _TargetCombatPower = value;
                TargetCombatPowerHasVal = true; }
        }

        public bool TargetCombatPowerSpecified
        {
            get { var result = TargetCombatPower; return TargetCombatPowerHasVal; }
        }
        /// <summary>
        /// Optional int under tag 8, handled the same way as TargetCombatPower.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="TargetHeadPeiShiId")]
        public int TargetHeadPeiShiId
        {
            get { return _TargetHeadPeiShiId; }
            set {
                _TargetHeadPeiShiId = value;
                TargetHeadPeiShiIdHasVal = true; }
        }

        public bool TargetHeadPeiShiIdSpecified
        {
            get { var result = TargetHeadPeiShiId; return TargetHeadPeiShiIdHasVal; }
        }
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name="TargetSex")]
        public int TargetSex
        {
            get { return _TargetSex; }
            set {
                _TargetSex = value;
                TargetSexHasVal = true; }
        }

        public bool TargetSexSpecified
        {
            get { var result = TargetSex; return TargetSexHasVal; }
        }

    }

  /// <summary>
  /// Message number 1792 carries a single required float. Protobuf-net writes float members as a
  /// fixed 32-bit value.
  /// </summary>
  [global::MessageAttribute(1792)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_RebateRate {

        public float _RebateRate;
        private bool RebateRateHasVal = false;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RebateRate")]
        public float RebateRate
        {
            get { return _RebateRate; }
            set {
                _RebateRate = value;
                RebateRateHasVal = true; }
        }

        /// <summary>
        /// Returns true once RebateRate has been assigned, even when the value is 0.0f.
        /// </summary>
        public bool RebateRateSpecified
        {
            get { var result = RebateRate; return RebateRateHasVal; }
        }

    }

    /// <summary>
    /// Request number 1793 with three required ints under tags 1 to 3. The flags are independent:
    /// assigning Action alone leaves Param1Specified and Param2Specified false.
    /// </summary>
    [global::MessageAttribute(1793)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_OneKeyOperation_Ask {
        public int _Action;
        private bool ActionHasVal = false;
        public int _Param1;
        private bool Param1HasVal = false;
        public int _Param2;
        private bool Param2HasVal = false;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="Action")]
        public int Action
        {
            get { return _Action; }
            set {
                _Action = value;
                ActionHasVal = true; }
        }

        public bool ActionSpecified
        {
            get { var result = Action; return ActionHasVal; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="Param1")]
        public int Param1
        {
            get { return _Param1; }
            set {
                _Param1 = value;
                Param1HasVal = true; }
        }

        public bool Param1Specified
        {
            get { var result = Param1; return Param1HasVal; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="Param2")]
        public int Param2
        {
            get { return _Param2; }
            set {
                _Param2 = value;
                Param2HasVal = true; }
        }

        public bool Param2Specified
        {
            get { var result = Param2; return Param2HasVal; }
        }

    }

    /// <summary>
    /// Message number 1794 declares no members, so it serializes to an empty body. Its meaning
    /// rests entirely on its MessageAttribute number.
    /// </summary>
    [global::MessageAttribute(1794)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_ArenaPKEnd_Ret {

    }

    /// <summary>
    /// Message number 1795 also has no members, so sending it conveys only its type.
    /// </summary>
    [global::MessageAttribute(1795)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_StarCraftOccupyNotice_Ask {

    }

    /// <summary>
    /// Message number 1796 holds one repeated list and no scalar members, so it has no Specified
    /// properties.
    /// </summary>
    [global::MessageAttribute(1796)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_StarCraftOccupyNotice_Ret {
        /// <summary>
        /// Tag 1 list, created empty. An empty list after decoding means the payload carried no
        /// entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public  System.Collections.Generic.List<WELTATROStarCraftOccupy> StarCraftOccupyList=new System.Collections.Generic.List<WELTATROStarCraftOccupy>();
    }

    /// <summary>
    /// Message number 1797 wraps a single required nested message.
    /// </summary>
    [global::MessageAttribute(1797)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_UserCollectData {

        /// <summary>
        /// Null until assigned or decoded. Check CollectDataSpecified, or test for null, before
        /// dereferencing it.
        /// </summary>
        public WELTATROUserCollectData _CollectData;
        private bool CollectDataHasVal = false;
		
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CollectData")]
        public WELTATROUserCollectData CollectData
        {
            get { return _CollectData; }
            set {
                _CollectData = value;
                CollectDataHasVal = true; }
        }

        /// <summary>
        /// Returns false when CollectData is null, even after a setter call with null.
        /// </summary>
        public bool CollectDataSpecified
        {
            get { return CollectData != null && CollectDataHasVal; }
        }

    }

    /// <summary>
    /// Request number 1798 with two required ints, Type and ActivateId.
    /// </summary>
    [global::MessageAttribute(1798)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_CollectActivate_Ask {

        public int _Type;
        private bool TypeHasVal = false;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Type")]
        public int Type
        {
            get { return _Type; }
            set {
                _Type = value;
                TypeHasVal = true; }
        }

        public bool TypeSpecified
        {
            get { var result = Type; return TypeHasVal; }
        }
        /// <summary>
        /// The ActivateId field and flag come after the Type property, a layout difference with no
        /// effect on serialization.
        /// </summary>
        public int _ActivateId;
        private bool ActivateIdHasVal = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ActivateId")]
        public int ActivateId
        {
            get { return _ActivateId; }
            set {
                _ActivateId = value;
                ActivateIdHasVal = true; }
        }

        public bool ActivateIdSpecified
        {
            get { var result = ActivateId; return ActivateIdHasVal; }
        }

    }

    /// <summary>
    /// Reply number 1799 has the same required Type member as the request shape and adds a required
    /// nested CollectInfo.
    /// </summary>
    [global::MessageAttribute(1799)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_CollectActivate_Ret {

        public int _Type;
        private bool TypeHasVal = false;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Type")]
        public int Type
        {
            get { return _Type; }
            set {
                _Type = value;
                TypeHasVal = true; }
        }

        public bool TypeSpecified
        {
            get { var result = Type; return TypeHasVal; }
        }
        public WELTATROCollectUnit _CollectInfo;
        private bool CollectInfoHasVal = false;
		
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CollectInfo")]
        public WELTATROCollectUnit CollectInfo
        {
            get { return _CollectInfo; }
            set {
                _CollectInfo = value;
                CollectInfoHasVal = true; }
        }

        /// <summary>
        /// Requires a non-null CollectInfo as well as the raised flag.
        /// </summary>
        public bool CollectInfoSpecified
        {
            get { return CollectInfo != null && CollectInfoHasVal; }
        }

    }

    /// <summary>
    /// Request number 1800 with two required ints, AvatarId and FittingType.
    /// </summary>
    [global::MessageAttribute(1800)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_FittingLevelUp_Ask {

        public int _AvatarId;
        private bool AvatarIdHasVal = false;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AvatarId")]
        public int AvatarId
        {
            get { return _AvatarId; }
            set {
                _AvatarId = value;
                AvatarIdHasVal = true; }
        }

        public bool AvatarIdSpecified
        {
            get { var result = AvatarId; return AvatarIdHasVal; }
        }
        public int _FittingType;
        private bool FittingTypeHasVal = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"FittingType")]
        public int FittingType
        {
            get { return _FittingType; }
            set {
                _FittingType = value;
                FittingTypeHasVal = true; }
        }

        public bool FittingTypeSpecified
        {
            get { var result = FittingType; return FittingTypeHasVal; }
        }

    }
    /// <summary>
    /// Reply number 1801. Tags 1 to 4 are required, while SmallLevel and SmallTotalLevel at tags 5
    /// and 6 are optional.
    /// </summary>
    [global::MessageAttribute(1801)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_FittingLevelUp_Ret {

        /// <summary>
        /// Member names here start in lower case. Protobuf-net matches by tag, and the Name values
        /// only label the members.
        /// </summary>
        public bool _succ;
        private bool succHasVal = false;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"succ")]
        public bool succ
        {
            get { return _succ; }
            set {
                _succ = value;
                succHasVal = true; }
        }

        /// <summary>
        /// A false succ with succSpecified true differs from a message where succ was never set,
        /// even though succ alone reads false in both cases.
        /// </summary>
        public bool succSpecified
        {
            get { var result = succ; return succHasVal; }
        }
        public int _AvatarId;
        private bool AvatarIdHasVal = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AvatarId")]
        public int AvatarId
        {
            get { return _AvatarId; }
            set {
                _AvatarId = value;
                AvatarIdHasVal = true; }
        }

        public bool AvatarIdSpecified
        {
            get { var result = AvatarId; return AvatarIdHasVal; }
        }
        public int _LevelID;
        private bool LevelIDHasVal = false;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"LevelID")]
        public int LevelID
        {
            get { return _LevelID; }
            set {
                _LevelID = value;
                LevelIDHasVal = true; }
        }

        public bool LevelIDSpecified
        {
            get { var result = LevelID; return LevelIDHasVal; }
        }
        public int _FittingType;
        private bool FittingTypeHasVal = false;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"FittingType")]
        public int FittingType
        {
            get { return _FittingType; }
            set {
                _FittingType = value;
                FittingTypeHasVal = true; }
        }

        public bool FittingTypeSpecified
        {
            get { var result = FittingType; return FittingTypeHasVal; }
        }
        /// <summary>
        /// Optional. Check SmallLevelSpecified before reading, because 0 is also the value when the
        /// member is absent.
        /// </summary>
        public int _SmallLevel;
        private bool SmallLevelHasVal = false;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"SmallLevel")]
        public int SmallLevel
        {
            get { return _SmallLevel; }
            set {
                _SmallLevel = value;
                SmallLevelHasVal = true; }
        }

        public bool SmallLevelSpecified
        {
            get { var result = SmallLevel; return SmallLevelHasVal; }
        }
        /// <summary>
        /// Optional and independent of SmallLevel. No code here relates the two values.
        /// </summary>
        public int _SmallTotalLevel;
        private bool SmallTotalLevelHasVal = false;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"SmallTotalLevel")]
        public int SmallTotalLevel
        {
            get { return _SmallTotalLevel; }
            set {
                _SmallTotalLevel = value;
                SmallTotalLevelHasVal = true; }
        }

        public bool SmallTotalLevelSpecified
        {
            get { var result = SmallTotalLevel; return SmallTotalLevelHasVal; }
        }

    }

    /// <summary>
    /// Request number 1802 with a required int rmbId and two optional members, a float and a
    /// string.
    /// </summary>
    [global::MessageAttribute(1802)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_MibeNorGetTradeInfo_Ask {

        public int _rmbId;
        private bool rmbIdHasVal = false;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rmbId")]
        public int rmbId
        {
            get { return _rmbId; }
            set {
                _rmbId = value;
                rmbIdHasVal = true; }
        }

        public bool rmbIdSpecified
        {
            get { var result = rmbId; return rmbIdHasVal; }
        }
        /// <summary>
        /// Optional float under tag 2. It is left off the wire while realPriceSpecified is false.
        /// </summary>
        public float _realPrice;
        private bool realPriceHasVal = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"realPrice")]
        public float realPrice
        {
            get { return _realPrice; }
            set {
                _realPrice = value;
                realPriceHasVal = true; }
        }

        public bool realPriceSpecified
        {
            get { var result = realPrice; return realPriceHasVal; }
        }
        public string _currencyCode;
        private bool currencyCodeHasVal = false;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"currencyCode")]
        public string currencyCode
        {
            get { return _currencyCode; }
            set {
                _currencyCode = value;
                currencyCodeHasVal = true; }
        }

        /// <summary>
        /// Needs a non-null currencyCode and the raised flag. Assigning null yields false.
        /// </summary>
        public bool currencyCodeSpecified
        {
            get { return currencyCode != null && currencyCodeHasVal; }
        }

    }

    /// <summary>
    /// Reply number 1803 with a required int ret and an optional string tradeInfo.
    /// </summary>
    [global::MessageAttribute(1803)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_MibeNorGetTradeInfo_Ret {

        public int _ret;
        private bool retHasVal = false;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret")]
        public int ret
        {
            get { return _ret; }
            set {
                _ret = value;
                retHasVal = true; }
        }

        public bool retSpecified
        {
            get { var result = ret; return retHasVal; }
        }
        public string _tradeInfo;
        private bool tradeInfoHasVal = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tradeInfo")]
        public string tradeInfo
        {
            get { return _tradeInfo; }
            set {
                _tradeInfo = value;
                tradeInfoHasVal = true; }
        }

        /// <summary>
        /// False when tradeInfo was never set or was set to null, so check it before using the
        /// string.
        /// </summary>
        public bool tradeInfoSpecified
        {
            get { return tradeInfo != null && tradeInfoHasVal; }
        }

    }

    /// <summary>
    /// Request number 1804 carrying one required RewardIndex.
    /// </summary>
    [global::MessageAttribute(1804)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_GetBaiWanHaoLiReward_Ask {

        public int _RewardIndex;
        private bool RewardIndexHasVal = false;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RewardIndex")]
        public int RewardIndex
        {
            get { return _RewardIndex; }
            set {
                _RewardIndex = value;
                RewardIndexHasVal = true; }
        }

        public bool RewardIndexSpecified
        {
            get { var result = RewardIndex; return RewardIndexHasVal; }
        }

    }

    /// <summary>
    /// Reply number 1805 with two repeated lists and no scalars, so it has no Specified properties.
    /// </summary>
    [global::MessageAttribute(1805)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_GetBaiWanHaoLiReward_Ret {
        /// <summary>
        /// Repeated ints under tag 1. IsPacked is not set, so protobuf-net writes them unpacked,
        /// one tagged entry per element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public  System.Collections.Generic.List<int> RewardIndexList=new System.Collections.Generic.List<int>();
        /// <summary>
        /// Repeated nested messages under tag 2. The list starts empty and grows by one element for
        /// each entry received.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public  System.Collections.Generic.List<WELTATROBaiWanHaoLiRewardData> GlobalRewardRecord=new System.Collections.Generic.List<WELTATROBaiWanHaoLiRewardData>();
    }

  /// <summary>
  /// Message number 1806 carries one required Amount. GC_DrawVoucher at number 1807 has the same
  /// shape, and only the attribute number tells the two apart.
  /// </summary>
  [global::MessageAttribute(1806)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_DrawVoucher {

        public int _Amount;
        private bool AmountHasVal = false;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Amount")]
        public int Amount
        {
            get { return _Amount; }
            set {
                _Amount = value;
                AmountHasVal = true; }
        }

        public bool AmountSpecified
        {
            get { var result = Amount; return AmountHasVal; }
        }

    }

    [global::MessageAttribute(1807)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_DrawVoucher {

        public int _Amount;
        private bool AmountHasVal = false;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Amount")]
        public int Amount
        {
            get { return _Amount; }
            set {
                _Amount = value;
                AmountHasVal = true; }
        }

        public bool AmountSpecified
        {
            get { var result = Amount; return AmountHasVal; }
        }

    }

    /// <summary>
    /// Request number 1808 with three required ints: RmbId, Amount and UsesType.
    /// </summary>
    [global::MessageAttribute(1808)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_UseVoucher {

        public int _RmbId;
        private bool RmbIdHasVal = false;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RmbId")]
        public int RmbId
        {
            get { return _RmbId; }
            set {
                _RmbId = value;
                RmbIdHasVal = true; }
        }

        public bool RmbIdSpecified
        {
            get { var result = RmbId; return RmbIdHasVal; }
        }
        public int _Amount;
        private bool AmountHasVal = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Amount")]
        public int Amount
        {
            get { return _Amount; }
            set {
                _Amount = value;
                AmountHasVal = true; }
        }

        public bool AmountSpecified
        {
            get { var result = Amount; return AmountHasVal; }
        }
        public int _UsesType;
        private bool UsesTypeHasVal = false;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"UsesType")]
        public int UsesType
        {
            get { return _UsesType; }
            set {
                _UsesType = value;
                UsesTypeHasVal = true; }
        }

        public bool UsesTypeSpecified
        {
            get { var result = UsesType; return UsesTypeHasVal; }
        }

    }

    /// <summary>
    /// Reply number 1809 carries the request's three ints at tags 1, 2 and 4, and adds a required
    /// bool Matched at tag 3.
    /// </summary>
    [global::MessageAttribute(1809)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_UseVoucher {

        public int _RmbId;
        private bool RmbIdHasVal = false;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RmbId")]
        public int RmbId
        {
            get { return _RmbId; }
            set {
                _RmbId = value;
                RmbIdHasVal = true; }
        }

        public bool RmbIdSpecified
        {
            get { var result = RmbId; return RmbIdHasVal; }
        }
        public int _Amount;
        private bool AmountHasVal = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Amount")]
        public int Amount
        {
            get { return _Amount; }
            set {
                _Amount = value;
                AmountHasVal = true; }
        }

        public bool AmountSpecified
        {
            get { var result = Amount; return AmountHasVal; }
        }
        /// <summary>
        /// Required bool under tag 3. MatchedSpecified separates an explicit false from a value
        /// that was never set.
        /// </summary>
        public bool _Matched;
        private bool MatchedHasVal = false;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Matched")]
        public bool Matched
        {
            get { return _Matched; }
            set {
                _Matched = value;
                MatchedHasVal = true; }
        }

        public bool MatchedSpecified
        {
            get { var result = Matched; return MatchedHasVal; }
        }
        /// <summary>
        /// UsesType sits at tag 4 here but at tag 3 in CG_UseVoucher, so code that copies between
        /// the two must map members by name, not by tag.
        /// </summary>
        public int _UsesType;
        private bool UsesTypeHasVal = false;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"UsesType")]
        public int UsesType
        {
            get { return _UsesType; }
            set {
                _UsesType = value;
                UsesTypeHasVal = true; }
        }

        public bool UsesTypeSpecified
        {
            get { var result = UsesType; return UsesTypeHasVal; }
        }

     }

    /// <summary>
    /// Request number 1810 with one required Id, the highest message number declared here.
    /// </summary>
    [global::MessageAttribute(1810)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_ContinueBuy_Ask {

        public int _Id;
        private bool IdHasVal = false;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id")]
        public int Id
        {
            get { return _Id; }
            set {
                _Id = value;
                IdHasVal = true; }
        }

        /// <summary>
        /// Returns true once Id has been set through the property, including when the value is 0.
        /// </summary>
        public bool IdSpecified
        {
            get { var result = Id; return IdHasVal; }
        }

    }

    	#endregion
	
}

#pragma warning restore 1591, 0612, 3021
