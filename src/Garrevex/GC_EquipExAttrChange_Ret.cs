/*
 * Holds message 224 with two WELTATROEquipItem values at fields 1 and 2 and a required Succ flag
 * at 3. The items sit beside the start and end guids named in CG_EquipExAttrChange_Ask.
 */
using ProtoBuf;

namespace Garrevex {
  [global::MessageAttribute((ushort)224)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_EquipExAttrChange_Ret {
    /// <summary>
    /// Fields 1 and 2 share the same item type; only their numbers tell the start item from the end
    /// one.
    /// </summary>
    public WELTATROEquipItem _EquipStartItem;
    private bool EquipStartItemHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public WELTATROEquipItem EquipStartItem {
      get { return _EquipStartItem; }
      set { _EquipStartItem = value; EquipStartItemHasVal = true; }
    }
    public bool EquipStartItemSpecified { get { return EquipStartItem != null && EquipStartItemHasVal; } }

    public WELTATROEquipItem _EquipEndItem;
    private bool EquipEndItemHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
    public WELTATROEquipItem EquipEndItem {
      get { return _EquipEndItem; }
      set { _EquipEndItem = value; EquipEndItemHasVal = true; }
    }
    public bool EquipEndItemSpecified { get { return EquipEndItem != null && EquipEndItemHasVal; } }

    /// <summary>
    /// Succ is required, so false is written explicitly rather than omitted.
    /// </summary>
    public bool _Succ;
    private bool SuccHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
    public bool Succ {
      get { return _Succ; }
      set { _Succ = value; SuccHasVal = true; }
    }
    public bool SuccSpecified { get { return Succ != null && SuccHasVal; } }

  }
}
