/*
 * Holds message 217 with four required values: the equipment guid, a Succ flag, ListNameNum and
 * SopType. Three of these match CG_EquipExAttrSopSave_Ask by name. Here, though, ListNameNum and
 * SopType sit at fields 3 and 4 rather than 2 and 3, with Succ placed between them at 2.
 */
using ProtoBuf;

namespace Garrevex {
  [global::MessageAttribute((ushort)217)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_EquipExAttrSopSave_Ret {
    public long _EquipGuidId;
    private bool EquipGuidIdHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public long EquipGuidId {
      get { return _EquipGuidId; }
      set { _EquipGuidId = value; EquipGuidIdHasVal = true; }
    }
    public bool EquipGuidIdSpecified { get { return EquipGuidId != null && EquipGuidIdHasVal; } }

    /// <summary>
    /// Required, so a false Succ is still written and read back as present, rather than being
    /// dropped as a default.
    /// </summary>
    public bool _Succ;
    private bool SuccHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
    public bool Succ {
      get { return _Succ; }
      set { _Succ = value; SuccHasVal = true; }
    }
    public bool SuccSpecified { get { return Succ != null && SuccHasVal; } }

    public int _ListNameNum;
    private bool ListNameNumHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
    public int ListNameNum {
      get { return _ListNameNum; }
      set { _ListNameNum = value; ListNameNumHasVal = true; }
    }
    public bool ListNameNumSpecified { get { return ListNameNum != null && ListNameNumHasVal; } }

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
