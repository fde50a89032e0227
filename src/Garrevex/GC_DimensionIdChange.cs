/*
 * Holds message 210 with a required DimensionId and an optional MissionEventId, each tracked by a
 * flag that only its setter raises.
 */
using ProtoBuf;

namespace Garrevex {
  [global::MessageAttribute((ushort)210)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_DimensionIdChange {
    public int _DimensionId;
    private bool DimensionIdHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public int DimensionId {
      get { return _DimensionId; }
      set { _DimensionId = value; DimensionIdHasVal = true; }
    }
    public bool DimensionIdSpecified { get { return DimensionId != null && DimensionIdHasVal; } }

    public int _MissionEventId;
    private bool MissionEventIdHasVal;
    /// <summary>
    /// Optional: when it is absent on read the setter never runs, so MissionEventId stays 0 and
    /// MissionEventIdSpecified stays false.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
    public int MissionEventId {
      get { return _MissionEventId; }
      set { _MissionEventId = value; MissionEventIdHasVal = true; }
    }
    public bool MissionEventIdSpecified { get { return MissionEventId != null && MissionEventIdHasVal; } }

  }
}
