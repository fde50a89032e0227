/*
 * Sends message 216 with a required equipment guid, a ListNameNum and a SopType, all set through
 * properties that raise their own present flags. GC_EquipExAttrSopSave_Ret under 217 repeats the
 * same three values alongside a success flag, so a handler can match the two by guid, list number
 * and type.
 */
using ProtoBuf;

namespace Garrevex {
  [global::MessageAttribute((ushort)216)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class CG_EquipExAttrSopSave_Ask {
    public long _EquipGuidId;
    private bool EquipGuidIdHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public long EquipGuidId {
      get { return _EquipGuidId; }
      set { _EquipGuidId = value; EquipGuidIdHasVal = true; }
    }
    public bool EquipGuidIdSpecified { get { return EquipGuidId != null && EquipGuidIdHasVal; } }

    public int _ListNameNum;
    private bool ListNameNumHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
    public int ListNameNum {
      get { return _ListNameNum; }
      set { _ListNameNum = value; ListNameNumHasVal = true; }
    }
    public bool ListNameNumSpecified { get { return ListNameNum != null && ListNameNumHasVal; } }

    public int _SopType;
    private bool SopTypeHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
    public int SopType {
      get { return _SopType; }
      set { _SopType = value; SopTypeHasVal = true; }
    }
    public bool SopTypeSpecified { get { return SopType != null && SopTypeHasVal; } }

  }
}
