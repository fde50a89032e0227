/*
 * Sends message 218 with six required fields: an equipment id, two item ids named MadeMatialItem
 * and MadeGrainItem, two bool flags and a LockType. GC_EquipHandMade_Ret under 219 holds a Result
 * code, the equipment id and a long guid. Each field keeps a public backing field and a private
 * flag, and only the property setter raises the flag. Direct field writes are therefore not
 * reported by the Specified properties.
 */
using ProtoBuf;

namespace Garrevex {
  [global::MessageAttribute((ushort)218)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class CG_EquipHandMade_Ask {
    public int _EquipId;
    private bool EquipIdHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public int EquipId {
      get { return _EquipId; }
      set { _EquipId = value; EquipIdHasVal = true; }
    }
    public bool EquipIdSpecified { get { return EquipId != null && EquipIdHasVal; } }

    public int _MadeMatialItem;
    private bool MadeMatialItemHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
    public int MadeMatialItem {
      get { return _MadeMatialItem; }
      set { _MadeMatialItem = value; MadeMatialItemHasVal = true; }
    }
    public bool MadeMatialItemSpecified { get { return MadeMatialItem != null && MadeMatialItemHasVal; } }

    public int _MadeGrainItem;
    private bool MadeGrainItemHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
    public int MadeGrainItem {
      get { return _MadeGrainItem; }
      set { _MadeGrainItem = value; MadeGrainItemHasVal = true; }
    }
    public bool MadeGrainItemSpecified { get { return MadeGrainItem != null && MadeGrainItemHasVal; } }

    /// <summary>
    /// A bool false is still a value here: setting HaveStrengthenItem to false marks it present,
    /// and because it is required it is written as false rather than skipped.
    /// </summary>
    public bool _HaveStrengthenItem;
    private bool HaveStrengthenItemHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
    public bool HaveStrengthenItem {
      get { return _HaveStrengthenItem; }
      set { _HaveStrengthenItem = value; HaveStrengthenItemHasVal = true; }
    }
    public bool HaveStrengthenItemSpecified { get { return HaveStrengthenItem != null && HaveStrengthenItemHasVal; } }

    public bool _HaveLockItem;
    private bool HaveLockItemHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
    public bool HaveLockItem {
      get { return _HaveLockItem; }
      set { _HaveLockItem = value; HaveLockItemHasVal = true; }
    }
    public bool HaveLockItemSpecified { get { return HaveLockItem != null && HaveLockItemHasVal; } }

    /// <summary>
    /// Sent as field 6 whatever HaveLockItem holds; this class does not tie the two together.
    /// </summary>
    public int _LockType;
    private bool LockTypeHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
    public int LockType {
      get { return _LockType; }
      set { _LockType = value; LockTypeHasVal = true; }
    }
    public bool LockTypeSpecified { get { return LockType != null && LockTypeHasVal; } }

  }
}
