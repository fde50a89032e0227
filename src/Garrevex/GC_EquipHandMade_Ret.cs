/*
 * Holds message 219 with a required int Result, an EquipId like the one in CG_EquipHandMade_Ask,
 * and a long EquipGuid, each reported by a Specified property backed by a setter-raised flag.
 */
using ProtoBuf;

namespace Garrevex {
  [global::MessageAttribute((ushort)219)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_EquipHandMade_Ret {
    public int _Result;
    private bool ResultHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public int Result {
      get { return _Result; }
      set { _Result = value; ResultHasVal = true; }
    }
    public bool ResultSpecified { get { return Result != null && ResultHasVal; } }

    public int _EquipId;
    private bool EquipIdHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
    public int EquipId {
      get { return _EquipId; }
      set { _EquipId = value; EquipIdHasVal = true; }
    }
    public bool EquipIdSpecified { get { return EquipId != null && EquipIdHasVal; } }

    /// <summary>
    /// Field 3 is required, so a zero guid is still written rather than omitted.
    /// </summary>
    public long _EquipGuid;
    private bool EquipGuidHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
    public long EquipGuid {
      get { return _EquipGuid; }
      set { _EquipGuid = value; EquipGuidHasVal = true; }
    }
    public bool EquipGuidSpecified { get { return EquipGuid != null && EquipGuidHasVal; } }

  }
}
