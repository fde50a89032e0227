/*
 * Holds message 222 with four required values: an equipment guid, one int named
 * EquipExAttrValueAndType, an int ExAttrQuality and a Succ flag. The guid has the same name as the
 * one in CG_EquipExAttrExtend_Ask. Every property marks its private flag when assigned, and each
 * Specified property returns that flag.
 */
using ProtoBuf;

namespace Garrevex {
  [global::MessageAttribute((ushort)222)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_EquipExAttrExtend_Ret {
    public long _EquipGuidId;
    private bool EquipGuidIdHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public long EquipGuidId {
      get { return _EquipGuidId; }
      set { _EquipGuidId = value; EquipGuidIdHasVal = true; }
    }
    public bool EquipGuidIdSpecified { get { return EquipGuidId != null && EquipGuidIdHasVal; } }

    /// <summary>
    /// Travels as one int field; this class does no splitting of it, so any layout inside the value
    /// is left to the code that reads it.
    /// </summary>
    public int _EquipExAttrValueAndType;
    private bool EquipExAttrValueAndTypeHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
    public int EquipExAttrValueAndType {
      get { return _EquipExAttrValueAndType; }
      set { _EquipExAttrValueAndType = value; EquipExAttrValueAndTypeHasVal = true; }
    }
    public bool EquipExAttrValueAndTypeSpecified { get { return EquipExAttrValueAndType != null && EquipExAttrValueAndTypeHasVal; } }

    public int _ExAttrQuality;
    private bool ExAttrQualityHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
    public int ExAttrQuality {
      get { return _ExAttrQuality; }
      set { _ExAttrQuality = value; ExAttrQualityHasVal = true; }
    }
    public bool ExAttrQualitySpecified { get { return ExAttrQuality != null && ExAttrQualityHasVal; } }

    public bool _Succ;
    private bool SuccHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
    public bool Succ {
      get { return _Succ; }
      set { _Succ = value; SuccHasVal = true; }
    }
    public bool SuccSpecified { get { return Succ != null && SuccHasVal; } }

  }
}
