/*
 * Carries three required int fields under message number 208: equipment point, slot index and
 * diamond id. These are the same first three fields as CG_DiamondInlay_Ask, without the replace
 * flag or guid. Each property setter raises its private flag, which the matching Specified
 * property reports.
 */
using ProtoBuf;

namespace Garrevex {
  [global::MessageAttribute((ushort)208)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class CG_DiamondTakeOff_Ask {
    /// <summary>
    /// Public so other code can read it, but writing it here skips the flag that
    /// equipPointSpecified reads.
    /// </summary>
    public int _equipPoint;
    private bool equipPointHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public int equipPoint {
      get { return _equipPoint; }
      set { _equipPoint = value; equipPointHasVal = true; }
    }
    public bool equipPointSpecified { get { return equipPoint != null && equipPointHasVal; } }

    public int _slotIndex;
    private bool slotIndexHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
    public int slotIndex {
      get { return _slotIndex; }
      set { _slotIndex = value; slotIndexHasVal = true; }
    }
    public bool slotIndexSpecified { get { return slotIndex != null && slotIndexHasVal; } }

    public int _diamondId;
    private bool diamondIdHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
    public int diamondId {
      get { return _diamondId; }
      set { _diamondId = value; diamondIdHasVal = true; }
    }
    public bool diamondIdSpecified { get { return diamondId != null && diamondIdHasVal; } }

  }
}
