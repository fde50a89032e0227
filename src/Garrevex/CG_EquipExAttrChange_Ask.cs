/*
 * Sends two required long equipment guids, a start one and an end one, as message 223;
 * GC_EquipExAttrChange_Ret, numbered 224, holds an item for each plus a success flag.
 */
using ProtoBuf;

namespace Garrevex {
  [global::MessageAttribute((ushort)223)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class CG_EquipExAttrChange_Ask {
    public long _EquipStartGuidId;
    private bool EquipStartGuidIdHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public long EquipStartGuidId {
      get { return _EquipStartGuidId; }
      set { _EquipStartGuidId = value; EquipStartGuidIdHasVal = true; }
    }
    /// <summary>
    /// A long is never null, so this is true exactly when EquipStartGuidId was set through its
    /// property.
    /// </summary>
    public bool EquipStartGuidIdSpecified { get { return EquipStartGuidId != null && EquipStartGuidIdHasVal; } }

    public long _EquipEndGuidId;
    private bool EquipEndGuidIdHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
    public long EquipEndGuidId {
      get { return _EquipEndGuidId; }
      set { _EquipEndGuidId = value; EquipEndGuidIdHasVal = true; }
    }
    public bool EquipEndGuidIdSpecified { get { return EquipEndGuidId != null && EquipEndGuidIdHasVal; } }

  }
}
