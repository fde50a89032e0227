/*
 * Holds message 212 with two required ints, RoundConfigId and ResponseId, each stored through a
 * property that sets a private flag so its Specified property can report it as assigned. Writing
 * the public underscore fields directly stores the value without raising that flag.
 */
using ProtoBuf;

namespace Garrevex {
  [global::MessageAttribute((ushort)212)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_MissionRoundResponse {
    public int _RoundConfigId;
    private bool RoundConfigIdHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public int RoundConfigId {
      get { return _RoundConfigId; }
      set { _RoundConfigId = value; RoundConfigIdHasVal = true; }
    }
    public bool RoundConfigIdSpecified { get { return RoundConfigId != null && RoundConfigIdHasVal; } }

    public int _ResponseId;
    private bool ResponseIdHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
    public int ResponseId {
      get { return _ResponseId; }
      set { _ResponseId = value; ResponseIdHasVal = true; }
    }
    public bool ResponseIdSpecified { get { return ResponseId != null && ResponseIdHasVal; } }

  }
}
