/*
 * Holds message 215: an equipment guid at field 1, a list of WELTATROEquipExAttr entries at field
 * 2, a Succ flag at 3 and SopType at 4.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex {
  [global::MessageAttribute((ushort)215)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_EquipExAttrSop_Ret {
      /// <summary>
      /// The list starts empty, so readers never see null; protobuf-net adds each received entry to
      /// it, and an empty list puts nothing on the wire. Declaring it before field 1 does not
      /// change the field numbers.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(2)]
    public System.Collections.Generic.List<WELTATROEquipExAttr> EquipExAttrList = new System.Collections.Generic.List<WELTATROEquipExAttr>();
    public long _EquipGuidId;
    private bool EquipGuidIdHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public long EquipGuidId {
      get { return _EquipGuidId; }
      set { _EquipGuidId = value; EquipGuidIdHasVal = true; }
    }
    public bool EquipGuidIdSpecified { get { return EquipGuidId != null && EquipGuidIdHasVal; } }

    public bool _Succ;
    private bool SuccHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
    public bool Succ {
      get { return _Succ; }
      set { _Succ = value; SuccHasVal = true; }
    }
    public bool SuccSpecified { get { return Succ != null && SuccHasVal; } }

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
