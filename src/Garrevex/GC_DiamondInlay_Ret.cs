/*
 * Holds message 207: an int result followed by the equipment point, slot index and diamond id.
 * These three are numbered 2 to 4 here instead of 1 to 3 as in CG_DiamondInlay_Ask, and the
 * request's replace flag and guid have no counterpart. Each property setter raises a private flag
 * that its Specified property reports.
 */
using ProtoBuf;

namespace Garrevex {
  [global::MessageAttribute((ushort)207)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_DiamondInlay_Ret {
    /// <summary>
    /// Assigning result through this field instead of the property leaves resultSpecified false,
    /// even though the value is stored.
    /// </summary>
    public int _result;
    private bool resultHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public int result {
      get { return _result; }
      set { _result = value; resultHasVal = true; }
    }
    public bool resultSpecified { get { return result != null && resultHasVal; } }

    public int _equipPoint;
    private bool equipPointHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
    public int equipPoint {
      get { return _equipPoint; }
      set { _equipPoint = value; equipPointHasVal = true; }
    }
    public bool equipPointSpecified { get { return equipPoint != null && equipPointHasVal; } }

    public int _slotIndex;
    private bool slotIndexHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
    public int slotIndex {
      get { return _slotIndex; }
      set { _slotIndex = value; slotIndexHasVal = true; }
    }
    public bool slotIndexSpecified { get { return slotIndex != null && slotIndexHasVal; } }

    public int _diamondId;
    private bool diamondIdHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
    public int diamondId {
      get { return _diamondId; }
      set { _diamondId = value; diamondIdHasVal = true; }
    }
    public bool diamondIdSpecified { get { return diamondId != null && diamondIdHasVal; } }

  }
}
