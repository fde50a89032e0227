/*
 * Sends message 214 with four required values: an equipment guid, SopCount, LockNum and SopType.
 * GC_EquipExAttrSop_Ret under 215 holds the guid and SopType with a list of WELTATROEquipExAttr
 * entries and a success flag. Every property setter raises a private flag read by its Specified
 * property, so values are only reported present once assigned or read.
 */
using ProtoBuf;

namespace Garrevex {
  [global::MessageAttribute((ushort)214)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class CG_EquipExAttrSop_Ask {
    public long _EquipGuidId;
    private bool EquipGuidIdHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public long EquipGuidId {
      get { return _EquipGuidId; }
      set { _EquipGuidId = value; EquipGuidIdHasVal = true; }
    }
    public bool EquipGuidIdSpecified { get { return EquipGuidId != null && EquipGuidIdHasVal; } }

    public int _SopCount;
    private bool SopCountHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
    public int SopCount {
      get { return _SopCount; }
      set { _SopCount = value; SopCountHasVal = true; }
    }
    public bool SopCountSpecified { get { return SopCount != null && SopCountHasVal; } }

    /// <summary>
    /// Written on the wire as field 3 even when 0, since it is marked required.
    /// </summary>
    public int _LockNum;
    private bool LockNumHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
    public int LockNum {
      get { return _LockNum; }
      set { _LockNum = value; LockNumHasVal = true; }
    }
    public bool LockNumSpecified { get { return LockNum != null && LockNumHasVal; } }

    public int _SopType;
    private bool SopTypeHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
    public int SopType {
      get { return _SopType; }
      set { _SopType = value; SopTypeHasVal = true; }
    }
    public bool SopTypeSpecified { get { return SopType != null && SopTypeHasVal; } }

  }
}
