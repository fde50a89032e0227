/*
 * Holds a protobuf-net request tagged with message number 206. It carries an equipment point, slot
 * index, diamond id and replace flag that are all required, plus an optional long diamond guid.
 * Each field pairs a public backing field with a private flag that only the property setter
 * raises. A value therefore counts as present once it is assigned through the property or read
 * from the wire, since the attributes sit on the properties.
 */
using ProtoBuf;

namespace Garrevex {
  [global::MessageAttribute((ushort)206)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class CG_DiamondInlay_Ask {
    public int _equipPoint;
    private bool equipPointHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public int equipPoint {
      get { return _equipPoint; }
      set { _equipPoint = value; equipPointHasVal = true; }
    }
    /// <summary>
    /// For an int the null test is always true, so this reports only whether the setter has run;
    /// assigning _equipPoint directly leaves it false.
    /// </summary>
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

    public bool _isReplace;
    private bool isReplaceHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
    public bool isReplace {
      get { return _isReplace; }
      set { _isReplace = value; isReplaceHasVal = true; }
    }
    public bool isReplaceSpecified { get { return isReplace != null && isReplaceHasVal; } }

    public long _diamondGuid;
    private bool diamondGuidHasVal;
    /// <summary>
    /// Field 5 is optional, unlike fields 1 to 4; if it never arrives, _diamondGuid stays 0 and
    /// diamondGuidSpecified stays false.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
    public long diamondGuid {
      get { return _diamondGuid; }
      set { _diamondGuid = value; diamondGuidHasVal = true; }
    }
    public bool diamondGuidSpecified { get { return diamondGuid != null && diamondGuidHasVal; } }

  }
}
