#pragma warning disable CS1591

#region Designer generated code

using pp = global::Garrevex;
namespace Garrevex {
  #region Messages
  /// <summary>
  /// Two required members, a bool under tag 1 and an int under tag 2; the wire tags, not the
  /// property names, decide which value lands where.
  /// </summary>
  [global::MessageAttribute((ushort) 1101)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_ShenWangYouleChangEnd {
    /// <summary>
    /// Starts false and turns true on the first set of IsWin, even when the value set is false, so
    /// IsWinSpecified tells "set to false" apart from "never set".
    /// </summary>
    private bool IsWinHasVal;
    /// <summary>
    /// Writing _IsWin directly leaves IsWinHasVal false, so such a write is not reported by
    /// IsWinSpecified; only the property setter raises the flag.
    /// </summary>
    public bool _IsWin;
    /// <summary>
    /// Marked required in the contract; the number 1 is what goes on the wire and must stay stable
    /// for both ends to agree.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public bool IsWin {
      get { return _IsWin; }
      set {
        _IsWin = value; 
        IsWinHasVal = true;
      }
    }
    /// <summary>
    /// Answers whether IsWin has been set through its setter or by deserialization; a fresh
    /// instance reports false even though IsWin already reads false.
    /// </summary>
    public bool IsWinSpecified {
      get {
        // The discard evaluates the getter and throws the result away; the getter only returns the
        // field, so the answer depends solely on IsWinHasVal.
        _ = IsWin;
        return IsWinHasVal; 
      } 
    }

    private bool TimeHasVal;
    /// <summary>
    /// Time is an int here and in GC_ChiJiStartcountDown but a long in GLG_ChiJiEnd, so the same
    /// name has different widths across these messages.
    /// </summary>
    public int _Time;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
    public int Time {
      get { return _Time; }
      set {
        _Time = value; 
        TimeHasVal = true;
      }
    }
    public bool TimeSpecified {
      get {
        _ = Time;
        return TimeHasVal; 
      } 
    }
  }

  /// <summary>
  /// An int id plus a list of ints; only the id has a Specified companion.
  /// </summary>
  [global::MessageAttribute((ushort) 1102)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_GroupPointOwnerChange {
    private bool ObjIdHasVal;
    public int _ObjId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public int ObjId {
      get { return _ObjId; }
      set {
        _ObjId = value; 
        ObjIdHasVal = true;
      }
    }
    public bool ObjIdSpecified {
      get {
        _ = ObjId;
        return ObjIdHasVal; 
      } 
    }
    /// <summary>
    /// No Specified flag is needed because the list exists from construction; an absent tag 2
    /// leaves it empty, and protobuf-net appends incoming entries to whatever the list already
    /// holds.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public System.Collections.Generic.List<int> OwnerList =
           new System.Collections.Generic.List<int>();
  }

  /// <summary>
  /// A single required int under tag 1, with the same flag pattern as every scalar in this file.
  /// </summary>
  [global::MessageAttribute((ushort) 1103)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_UpdateShenWangYouLeChangStage {
    private bool TagIdHasVal;
    public int _TagId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public int TagId {
      get { return _TagId; }
      set {
        _TagId = value; 
        TagIdHasVal = true;
      }
    }
    public bool TagIdSpecified {
      get {
        _ = TagId;
        return TagIdHasVal; 
      } 
    }
  }

  /// <summary>
  /// Holds five required ints (tags 1, 2, 4, 6 and 10) and five repeated fields (tags 3, 5, 7, 8
  /// and 9); list tags sit between scalar tags, which is allowed because protobuf-net matches by
  /// tag number.
  /// </summary>
  [global::MessageAttribute((ushort) 1104)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_SyncXingHunData {
    /// <summary>
    /// Same flag rule as elsewhere: setting XingHunLvl to 0 still marks it specified, so an
    /// explicit 0 and a missing level differ.
    /// </summary>
    private bool XingHunLvlHasVal;
    public int _XingHunLvl;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public int XingHunLvl {
      get { return _XingHunLvl; }
      set {
        _XingHunLvl = value; 
        XingHunLvlHasVal = true;
      }
    }
    public bool XingHunLvlSpecified {
      get {
        _ = XingHunLvl;
        return XingHunLvlHasVal; 
      } 
    }

    private bool XingHunExpHasVal;
    public int _XingHunExp;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
    public int XingHunExp {
      get { return _XingHunExp; }
      set {
        _XingHunExp = value; 
        XingHunExpHasVal = true;
      }
    }
    public bool XingHunExpSpecified {
      get {
        _ = XingHunExp;
        return XingHunExpHasVal; 
      } 
    }
    /// <summary>
    /// Plain int entries under tag 3; an empty list writes no tag 3 at all.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3)]
    public System.Collections.Generic.List<int> XingHunUnitList =
           new System.Collections.Generic.List<int>();

    /// <summary>
    /// Tag 4 comes after list tag 3; moving this declaration would not change the encoding, but
    /// renumbering the tag would.
    /// </summary>
    private bool XingHunSelectIdHasVal;
    public int _XingHunSelectId;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
    public int XingHunSelectId {
      get { return _XingHunSelectId; }
      set {
        _XingHunSelectId = value; 
        XingHunSelectIdHasVal = true;
      }
    }
    public bool XingHunSelectIdSpecified {
      get {
        _ = XingHunSelectId;
        return XingHunSelectIdHasVal; 
      } 
    }
    /// <summary>
    /// Entries are whole WELTATROZhuanJingUnitData messages. Like the other lists, this one starts empty
    /// rather than null, so an absent field reads as zero entries.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5)]
    public System.Collections.Generic.List<WELTATROZhuanJingUnitData> ZhuanJingList =
           new System.Collections.Generic.List<WELTATROZhuanJingUnitData>();

    /// <summary>
    /// Another required int; like the others, assigning _ZhuanJingPoint directly bypasses the flag.
    /// </summary>
    private bool ZhuanJingPointHasVal;
    public int _ZhuanJingPoint;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
    public int ZhuanJingPoint {
      get { return _ZhuanJingPoint; }
      set {
        _ZhuanJingPoint = value; 
        ZhuanJingPointHasVal = true;
      }
    }
    public bool ZhuanJingPointSpecified {
      get {
        _ = ZhuanJingPoint;
        return ZhuanJingPointHasVal; 
      } 
    }
    /// <summary>
    /// TeZhiBagList and TeZhiEquipList share the WELTATROTeZhiItem type but use separate tags. An item's
    /// tag, not its content, decides which list it lands in.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(7)]
    public System.Collections.Generic.List<WELTATROTeZhiItem> TeZhiBagList =
           new System.Collections.Generic.List<WELTATROTeZhiItem>();
    [global::ProtoBuf.ProtoMemberAttribute(8)]
    public System.Collections.Generic.List<WELTATROTeZhiItem> TeZhiEquipList =
           new System.Collections.Generic.List<WELTATROTeZhiItem>();
    /// <summary>
    /// The same WELTATROTeZhiStrengthenData type appears in GC_TeZhiOpt_Ret as one optional member
    /// with the same name, there under tag 3 instead of 9.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(9)]
    public System.Collections.Generic.List<WELTATROTeZhiStrengthenData> StrengthenData =
           new System.Collections.Generic.List<WELTATROTeZhiStrengthenData>();

    /// <summary>
    /// Highest tag in this message; a reader should check TeZhiPointSpecified before trusting a 0
    /// value.
    /// </summary>
    private bool TeZhiPointHasVal;
    public int _TeZhiPoint;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true)]
    public int TeZhiPoint {
      get { return _TeZhiPoint; }
      set {
        _TeZhiPoint = value; 
        TeZhiPointHasVal = true;
      }
    }
    public bool TeZhiPointSpecified {
      get {
        _ = TeZhiPoint;
        return TeZhiPointHasVal; 
      } 
    }
  }

  /// <summary>
  /// Only a list of WELTATROTeZhiItem under tag 1; an instance with an empty list serializes to an
  /// empty body.
  /// </summary>
  [global::MessageAttribute((ushort) 1105)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_Add_TeZhi {
    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public System.Collections.Generic.List<WELTATROTeZhiItem> TeZhiList =
           new System.Collections.Generic.List<WELTATROTeZhiItem>();
  }

  /// <summary>
  /// Entries are longs, the same width as ItemGuid in CG_TeZhiOpt_Ask and ItemGuids in the FenJie
  /// messages.
  /// </summary>
  [global::MessageAttribute((ushort) 1106)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_Del_TeZhi {
    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public System.Collections.Generic.List<long> DelList =
           new System.Collections.Generic.List<long>();
  }

  /// <summary>
  /// Two required members: an int Type under tag 1 and a long ItemGuid under tag 2.
  /// </summary>
  [global::MessageAttribute((ushort) 1107)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class CG_TeZhiOpt_Ask {
    /// <summary>
    /// The flag is per instance; a new CG_TeZhiOpt_Ask starts with both flags false until its
    /// setters run.
    /// </summary>
    private bool TypeHasVal;
    public int _Type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public int Type {
      get { return _Type; }
      set {
        _Type = value; 
        TypeHasVal = true;
      }
    }
    public bool TypeSpecified {
      get {
        _ = Type;
        return TypeHasVal; 
      } 
    }

    private bool ItemGuidHasVal;
    /// <summary>
    /// A long backing field, so the item id range is 64 bits, unlike the int ids used for
    /// ZhuanJingId and nId.
    /// </summary>
    public long _ItemGuid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
    public long ItemGuid {
      get { return _ItemGuid; }
      set {
        _ItemGuid = value; 
        ItemGuidHasVal = true;
      }
    }
    public bool ItemGuidSpecified {
      get {
        _ = ItemGuid;
        return ItemGuidHasVal; 
      } 
    }
  }

  /// <summary>
  /// Reply that repeats a required Type int and carries up to three optional sub-messages, so any
  /// subset of them may arrive.
  /// </summary>
  [global::MessageAttribute((ushort) 1108)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_TeZhiOpt_Ret {
    private bool TypeHasVal;
    public int _Type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public int Type {
      get { return _Type; }
      set {
        _Type = value; 
        TypeHasVal = true;
      }
    }
    public bool TypeSpecified {
      get {
        _ = Type;
        return TypeHasVal; 
      } 
    }

    /// <summary>
    /// Raised by the setter whether the value assigned is an object or null.
    /// </summary>
    private bool TeZhiItemHasVal;
    /// <summary>
    /// default for a reference type is null, so until a setter runs the member is both null and
    /// unflagged.
    /// </summary>
    public pp::WELTATROTeZhiItem _TeZhiItem = default;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
    public pp::WELTATROTeZhiItem TeZhiItem {
      get { return _TeZhiItem; }
      set {
        _TeZhiItem = value; 
        TeZhiItemHasVal = true;
      }
    }
    /// <summary>
    /// Needs a non-null value and the flag together: setting TeZhiItem = null raises the flag but
    /// still yields false, so a null sub-message is reported as unspecified.
    /// </summary>
    public bool TeZhiItemSpecified {
      get { return TeZhiItem != null && TeZhiItemHasVal; }
    }

    /// <summary>
    /// Same null-and-flag rule as TeZhiItem applies through StrengthenDataSpecified.
    /// </summary>
    private bool StrengthenDataHasVal;
    public pp::WELTATROTeZhiStrengthenData _StrengthenData = default;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
    public pp::WELTATROTeZhiStrengthenData StrengthenData {
      get { return _StrengthenData; }
      set {
        _StrengthenData = value; 
        StrengthenDataHasVal = true;
      }
    }
    public bool StrengthenDataSpecified {
      get { return StrengthenData != null && StrengthenDataHasVal; }
    }

    /// <summary>
    /// Shares the WELTATROTeZhiItem type with TeZhiItem; tag 4 versus tag 2 is the only thing
    /// separating the two on the wire.
    /// </summary>
    private bool RemoveTeZhiItemHasVal;
    public pp::WELTATROTeZhiItem _RemoveTeZhiItem = default;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
    public pp::WELTATROTeZhiItem RemoveTeZhiItem {
      get { return _RemoveTeZhiItem; }
      set {
        _RemoveTeZhiItem = value; 
        RemoveTeZhiItemHasVal = true;
      }
    }
    public bool RemoveTeZhiItemSpecified {
      get { return RemoveTeZhiItem != null && RemoveTeZhiItemHasVal; }
    }
  }

  /// <summary>
  /// Same shape as CG_ZhuanJingFenJie, a single list of longs under tag 1; the two are told apart
  /// only by ids 1109 and 1110.
  /// </summary>
  [global::MessageAttribute((ushort) 1109)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class CG_TeZhiFenJie {
    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public System.Collections.Generic.List<long> ItemGuids =
           new System.Collections.Generic.List<long>();
  }

  /// <summary>
  /// Identical layout to CG_TeZhiFenJie; changing one contract does not change the other.
  /// </summary>
  [global::MessageAttribute((ushort) 1110)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class CG_ZhuanJingFenJie {
    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public System.Collections.Generic.List<long> ItemGuids =
           new System.Collections.Generic.List<long>();
  }

  /// <summary>
  /// Has no members, so its serialized body is empty and the id 1111 alone carries the message.
  /// </summary>
  [global::MessageAttribute((ushort) 1111)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_ZhuanJingCostUpdate {
  }

  /// <summary>
  /// Type is required, ZhuanJingId under tag 2 is optional.
  /// </summary>
  [global::MessageAttribute((ushort) 1112)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class CG_ZhuanJingOpt_Ask {
    private bool TypeHasVal;
    public int _Type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public int Type {
      get { return _Type; }
      set {
        _Type = value; 
        TypeHasVal = true;
      }
    }
    public bool TypeSpecified {
      get {
        _ = Type;
        return TypeHasVal; 
      } 
    }

    private bool ZhuanJingIdHasVal;
    public int _ZhuanJingId;
    /// <summary>
    /// Optional, yet an explicit 0 set through the setter still counts as specified, so "0 sent"
    /// and "nothing sent" remain distinguishable through ZhuanJingIdSpecified.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
    public int ZhuanJingId {
      get { return _ZhuanJingId; }
      set {
        _ZhuanJingId = value; 
        ZhuanJingIdHasVal = true;
      }
    }
    public bool ZhuanJingIdSpecified {
      get {
        _ = ZhuanJingId;
        return ZhuanJingIdHasVal; 
      } 
    }
  }

  /// <summary>
  /// Reply with a required Type and one optional WELTATROZhuanJingUnitData, the same type stored in
  /// GC_SyncXingHunData.ZhuanJingList.
  /// </summary>
  [global::MessageAttribute((ushort) 1113)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_ZhuanJingOpt_Ret {
    private bool TypeHasVal;
    public int _Type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public int Type {
      get { return _Type; }
      set {
        _Type = value; 
        TypeHasVal = true;
      }
    }
    public bool TypeSpecified {
      get {
        _ = Type;
        return TypeHasVal; 
      } 
    }

    private bool ZhuanJingUnitHasVal;
    public pp::WELTATROZhuanJingUnitData _ZhuanJingUnit = default;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
    public pp::WELTATROZhuanJingUnitData ZhuanJingUnit {
      get { return _ZhuanJingUnit; }
      set {
        _ZhuanJingUnit = value; 
        ZhuanJingUnitHasVal = true;
      }
    }
    /// <summary>
    /// False when the unit is null even after a setter call, following the rule used for every
    /// reference member here.
    /// </summary>
    public bool ZhuanJingUnitSpecified {
      get { return ZhuanJingUnit != null && ZhuanJingUnitHasVal; }
    }
  }

  /// <summary>
  /// OptType is required and Exp optional; readers should consult ExpSpecified rather than treat
  /// Exp = 0 as absent.
  /// </summary>
  [global::MessageAttribute((ushort) 1114)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class CG_XingHunLevelUp {
    private bool OptTypeHasVal;
    public int _OptType;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public int OptType {
      get { return _OptType; }
      set {
        _OptType = value; 
        OptTypeHasVal = true;
      }
    }
    public bool OptTypeSpecified {
      get {
        _ = OptType;
        return OptTypeHasVal; 
      } 
    }

    private bool ExpHasVal;
    public int _Exp;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
    public int Exp {
      get { return _Exp; }
      set {
        _Exp = value; 
        ExpHasVal = true;
      }
    }
    public bool ExpSpecified {
      get {
        _ = Exp;
        return ExpHasVal; 
      } 
    }
  }

  /// <summary>
  /// Both members required: OptType under tag 1 and the int nId under tag 2.
  /// </summary>
  [global::MessageAttribute((ushort) 1115)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class CG_ChangeXingHunUnit {
    private bool OptTypeHasVal;
    public int _OptType;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public int OptType {
      get { return _OptType; }
      set {
        _OptType = value; 
        OptTypeHasVal = true;
      }
    }
    public bool OptTypeSpecified {
      get {
        _ = OptType;
        return OptTypeHasVal; 
      } 
    }

    /// <summary>
    /// nId keeps its lower-case name in the flag, backing field and Specified property alike, since
    /// the pattern builds all three from the member name.
    /// </summary>
    private bool nIdHasVal;
    public int _nId;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
    public int nId {
      get { return _nId; }
      set {
        _nId = value; 
        nIdHasVal = true;
      }
    }
    public bool nIdSpecified {
      get {
        _ = nId;
        return nIdHasVal; 
      } 
    }
  }


  /// <summary>
  /// Empty contract; its id 1116 is the whole content.
  /// </summary>
  [global::MessageAttribute((ushort) 1116)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class CG_BuyXHLevelUpCount {
  }

  /// <summary>
  /// Also empty; the id 1117 alone distinguishes it from CG_BuyXHLevelUpCount.
  /// </summary>
  [global::MessageAttribute((ushort) 1117)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_BuyXHLevelUpCount_Req {
  }

  /// <summary>
  /// One required sub-message and two optional ints.
  /// </summary>
  [global::MessageAttribute((ushort) 1118)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_SyncXingHunLevelUpData {
    private bool vDataHasVal;
    public pp::WELTATROXingHunData _vData = default;
    /// <summary>
    /// Marked required, yet vDataSpecified still reports false while vData is null, so the null
    /// check in the Specified property applies here too.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public pp::WELTATROXingHunData vData {
      get { return _vData; }
      set {
        _vData = value; 
        vDataHasVal = true;
      }
    }
    public bool vDataSpecified {
      get { return vData != null && vDataHasVal; }
    }

    private bool UnLockIdHasVal;
    public int _UnLockId;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
    public int UnLockId {
      get { return _UnLockId; }
      set {
        _UnLockId = value; 
        UnLockIdHasVal = true;
      }
    }
    public bool UnLockIdSpecified {
      get {
        _ = UnLockId;
        return UnLockIdHasVal; 
      } 
    }

    private bool IsLevelUpHasVal;
    /// <summary>
    /// Typed int rather than bool, so any int value can be carried; the code sets no range on it.
    /// </summary>
    public int _IsLevelUp;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
    public int IsLevelUp {
      get { return _IsLevelUp; }
      set {
        _IsLevelUp = value; 
        IsLevelUpHasVal = true;
      }
    }
    public bool IsLevelUpSpecified {
      get {
        _ = IsLevelUp;
        return IsLevelUpHasVal; 
      } 
    }
  }

  /// <summary>
  /// Request carrying only a required Type int.
  /// </summary>
  [global::MessageAttribute((ushort) 1119)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class CG_OpenMingGe_Ask {
    private bool TypeHasVal;
    public int _Type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public int Type {
      get { return _Type; }
      set {
        _Type = value; 
        TypeHasVal = true;
      }
    }
    public bool TypeSpecified {
      get {
        _ = Type;
        return TypeHasVal; 
      } 
    }
  }

  /// <summary>
  /// Same single-member shape as CG_OpenMingGe_Ask, told apart only by id 1120.
  /// </summary>
  [global::MessageAttribute((ushort) 1120)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_OpenMingGe_Ret {
    private bool TypeHasVal;
    public int _Type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public int Type {
      get { return _Type; }
      set {
        _Type = value; 
        TypeHasVal = true;
      }
    }
    public bool TypeSpecified {
      get {
        _ = Type;
        return TypeHasVal; 
      } 
    }
  }

  /// <summary>
  /// Empty contract; id 1121 alone carries it.
  /// </summary>
  [global::MessageAttribute((ushort) 1121)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class CG_ChiJiMatch_Ask {
  }

  /// <summary>
  /// All ten members are optional, so a sender may fill any subset; because an unset int or long
  /// reads 0, each value should be read together with its Specified property.
  /// </summary>
  [global::MessageAttribute((ushort) 1122)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_BossGongChengInfo {
    private bool NormalBossCountHasVal;
    public int _NormalBossCount;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
    public int NormalBossCount {
      get { return _NormalBossCount; }
      set {
        _NormalBossCount = value; 
        NormalBossCountHasVal = true;
      }
    }
    public bool NormalBossCountSpecified {
      get {
        _ = NormalBossCount;
        return NormalBossCountHasVal; 
      } 
    }

    private bool SmallBossCountHasVal;
    public int _SmallBossCount;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
    public int SmallBossCount {
      get { return _SmallBossCount; }
      set {
        _SmallBossCount = value; 
        SmallBossCountHasVal = true;
      }
    }
    public bool SmallBossCountSpecified {
      get {
        _ = SmallBossCount;
        return SmallBossCountHasVal; 
      } 
    }

    private bool ImpactCountHasVal;
    public int _ImpactCount;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
    public int ImpactCount {
      get { return _ImpactCount; }
      set {
        _ImpactCount = value; 
        ImpactCountHasVal = true;
      }
    }
    public bool ImpactCountSpecified {
      get {
        _ = ImpactCount;
        return ImpactCountHasVal; 
      } 
    }
    /// <summary>
    /// The ranking entries use the shared WELTATRORankUnit type. The list may be empty, in which case
    /// MyRank may still be present on its own.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4)]
    public System.Collections.Generic.List<pp::WELTATRORankUnit> RankList =
           new System.Collections.Generic.List<pp::WELTATRORankUnit>();

    private bool MyRankHasVal;
    public int _MyRank;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
    public int MyRank {
      get { return _MyRank; }
      set {
        _MyRank = value; 
        MyRankHasVal = true;
      }
    }
    public bool MyRankSpecified {
      get {
        _ = MyRank;
        return MyRankHasVal; 
      } 
    }

    private bool MyDamageHasVal;
    /// <summary>
    /// MyDamage, CountDownTime, RedDamage and BlueDamage are longs while BossHp is an int, so the
    /// boss HP field is narrower than the damage fields.
    /// </summary>
    public long _MyDamage;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false)]
    public long MyDamage {
      get { return _MyDamage; }
      set {
        _MyDamage = value; 
        MyDamageHasVal = true;
      }
    }
    public bool MyDamageSpecified {
      get {
        _ = MyDamage;
        return MyDamageHasVal; 
      } 
    }

    private bool BossHpHasVal;
    public int _BossHp;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false)]
    public int BossHp {
      get { return _BossHp; }
      set {
        _BossHp = value; 
        BossHpHasVal = true;
      }
    }
    public bool BossHpSpecified {
      get {
        _ = BossHp;
        return BossHpHasVal; 
      } 
    }

    private bool CountDownTimeHasVal;
    public long _CountDownTime;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false)]
    public long CountDownTime {
      get { return _CountDownTime; }
      set {
        _CountDownTime = value; 
        CountDownTimeHasVal = true;
      }
    }
    public bool CountDownTimeSpecified {
      get {
        _ = CountDownTime;
        return CountDownTimeHasVal; 
      } 
    }

    /// <summary>
    /// RedDamage and BlueDamage are independent optional members; one may be specified without the
    /// other.
    /// </summary>
    private bool RedDamageHasVal;
    public long _RedDamage;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false)]
    public long RedDamage {
      get { return _RedDamage; }
      set {
        _RedDamage = value; 
        RedDamageHasVal = true;
      }
    }
    public bool RedDamageSpecified {
      get {
        _ = RedDamage;
        return RedDamageHasVal; 
      } 
    }

    private bool BlueDamageHasVal;
    public long _BlueDamage;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false)]
    public long BlueDamage {
      get { return _BlueDamage; }
      set {
        _BlueDamage = value; 
        BlueDamageHasVal = true;
      }
    }
    public bool BlueDamageSpecified {
      get {
        _ = BlueDamage;
        return BlueDamageHasVal; 
      } 
    }
  }

  /// <summary>
  /// Two required scalars, two repeated int lists and one optional bool.
  /// </summary>
  [global::MessageAttribute((ushort) 1123)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_BossGongChengEnd {
    private bool MyRankHasVal;
    public int _MyRank;
    /// <summary>
    /// Tags 3 and 4 are declared before tags 1 and 2; protobuf-net keys by tag number, so this
    /// order has no effect on encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
    public int MyRank {
      get { return _MyRank; }
      set {
        _MyRank = value; 
        MyRankHasVal = true;
      }
    }
    public bool MyRankSpecified {
      get {
        _ = MyRank;
        return MyRankHasVal; 
      } 
    }

    private bool DamageHasVal;
    public long _Damage;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
    public long Damage {
      get { return _Damage; }
      set {
        _Damage = value; 
        DamageHasVal = true;
      }
    }
    public bool DamageSpecified {
      get {
        _ = Damage;
        return DamageHasVal; 
      } 
    }
    /// <summary>
    /// ItemId and ItemCount are separate repeated fields; nothing in this class keeps their lengths
    /// or positions matched.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public System.Collections.Generic.List<int> ItemId =
           new System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public System.Collections.Generic.List<int> ItemCount =
           new System.Collections.Generic.List<int>();

    private bool IsTimeOutHasVal;
    public bool _IsTimeOut;
    /// <summary>
    /// Optional bool: an explicit false and an absent value differ only through IsTimeOutSpecified.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
    public bool IsTimeOut {
      get { return _IsTimeOut; }
      set {
        _IsTimeOut = value; 
        IsTimeOutHasVal = true;
      }
    }
    public bool IsTimeOutSpecified {
      get {
        _ = IsTimeOut;
        return IsTimeOutHasVal; 
      } 
    }
  }

  /// <summary>
  /// Empty request; id 1124 alone carries it.
  /// </summary>
  [global::MessageAttribute((ushort) 1124)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class CG_GetGongChengBossInfo_Ask {
  }

  /// <summary>
  /// Six required members; Hp is a long while Level, Attack, Defence, Hit and Miss are ints.
  /// </summary>
  [global::MessageAttribute((ushort) 1125)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_GetGongChengBossInfo_Ret {
    private bool LevelHasVal;
    public int _Level;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public int Level {
      get { return _Level; }
      set {
        _Level = value; 
        LevelHasVal = true;
      }
    }
    public bool LevelSpecified {
      get {
        _ = Level;
        return LevelHasVal; 
      } 
    }

    private bool HpHasVal;
    public long _Hp;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
    public long Hp {
      get { return _Hp; }
      set {
        _Hp = value; 
        HpHasVal = true;
      }
    }
    public bool HpSpecified {
      get {
        _ = Hp;
        return HpHasVal; 
      } 
    }

    private bool AttackHasVal;
    public int _Attack;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
    public int Attack {
      get { return _Attack; }
      set {
        _Attack = value; 
        AttackHasVal = true;
      }
    }
    public bool AttackSpecified {
      get {
        _ = Attack;
        return AttackHasVal; 
      } 
    }

    private bool DefenceHasVal;
    public int _Defence;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
    public int Defence {
      get { return _Defence; }
      set {
        _Defence = value; 
        DefenceHasVal = true;
      }
    }
    public bool DefenceSpecified {
      get {
        _ = Defence;
        return DefenceHasVal; 
      } 
    }

    private bool HitHasVal;
    public int _Hit;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
    public int Hit {
      get { return _Hit; }
      set {
        _Hit = value; 
        HitHasVal = true;
      }
    }
    public bool HitSpecified {
      get {
        _ = Hit;
        return HitHasVal; 
      } 
    }

    private bool MissHasVal;
    public int _Miss;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
    public int Miss {
      get { return _Miss; }
      set {
        _Miss = value; 
        MissHasVal = true;
      }
    }
    public bool MissSpecified {
      get {
        _ = Miss;
        return MissHasVal; 
      } 
    }
  }

  /// <summary>
  /// A single required Level under tag 1, the same tag and type that Level uses in
  /// GC_GetGongChengBossInfo_Ret.
  /// </summary>
  [global::MessageAttribute((ushort) 1126)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class SS_RefreshGongChengBossLevel {
    private bool LevelHasVal;
    public int _Level;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public int Level {
      get { return _Level; }
      set {
        _Level = value; 
        LevelHasVal = true;
      }
    }
    public bool LevelSpecified {
      get {
        _ = Level;
        return LevelHasVal; 
      } 
    }
  }

  /// <summary>
  /// Four required numeric members and one optional string under tag 2.
  /// </summary>
  [global::MessageAttribute((ushort) 1127)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GLG_ChiJiEnd {
    private bool PlayerGuidHasVal;
    public long _PlayerGuid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public long PlayerGuid {
      get { return _PlayerGuid; }
      set {
        _PlayerGuid = value; 
        PlayerGuidHasVal = true;
      }
    }
    public bool PlayerGuidSpecified {
      get {
        _ = PlayerGuid;
        return PlayerGuidHasVal; 
      } 
    }

    private bool PlayerInternalIpHasVal;
    /// <summary>
    /// The only string member in these messages; PlayerInternalIpSpecified needs a non-null string
    /// as well as a setter call, so assigning null leaves it unspecified.
    /// </summary>
    public string _PlayerInternalIp = default;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
    public string PlayerInternalIp {
      get { return _PlayerInternalIp; }
      set {
        _PlayerInternalIp = value; 
        PlayerInternalIpHasVal = true;
      }
    }
    public bool PlayerInternalIpSpecified {
      get { return PlayerInternalIp != null && PlayerInternalIpHasVal; }
    }

    private bool KillCountHasVal;
    public int _KillCount;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
    public int KillCount {
      get { return _KillCount; }
      set {
        _KillCount = value; 
        KillCountHasVal = true;
      }
    }
    public bool KillCountSpecified {
      get {
        _ = KillCount;
        return KillCountHasVal; 
      } 
    }

    private bool RankHasVal;
    public int _Rank;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
    public int Rank {
      get { return _Rank; }
      set {
        _Rank = value; 
        RankHasVal = true;
      }
    }
    public bool RankSpecified {
      get {
        _ = Rank;
        return RankHasVal; 
      } 
    }

    private bool TimeHasVal;
    /// <summary>
    /// A long here, unlike the int Time in GC_ShenWangYouleChangEnd and GC_ChiJiStartcountDown.
    /// </summary>
    public long _Time;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
    public long Time {
      get { return _Time; }
      set {
        _Time = value; 
        TimeHasVal = true;
      }
    }
    public bool TimeSpecified {
      get {
        _ = Time;
        return TimeHasVal; 
      } 
    }
  }

  /// <summary>
  /// A single required int Time; as everywhere else, TimeSpecified is true only after the setter
  /// has run.
  /// </summary>
  [global::MessageAttribute((ushort) 1128)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_ChiJiStartcountDown {
    private bool TimeHasVal;
    public int _Time;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public int Time {
      get { return _Time; }
      set {
        _Time = value; 
        TimeHasVal = true;
      }
    }
    public bool TimeSpecified {
      get {
        _ = Time;
        return TimeHasVal; 
      } 
    }
  }

  #endregion

}

#endregion Designer generated code
