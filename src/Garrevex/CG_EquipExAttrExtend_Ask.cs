/*
 * Sends one required long equipment guid as message 221; GC_EquipExAttrExtend_Ret under 222
 * carries a guid of the same name with attribute data and a success flag.
 */
using ProtoBuf;

namespace Garrevex {
  [global::MessageAttribute((ushort)221)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class CG_EquipExAttrExtend_Ask {
    public long _EquipGuidId;
    private bool EquipGuidIdHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public long EquipGuidId {
      get { return _EquipGuidId; }
      set { _EquipGuidId = value; EquipGuidIdHasVal = true; }
    }
    public bool EquipGuidIdSpecified { get { return EquipGuidId != null && EquipGuidIdHasVal; } }

  }
}
