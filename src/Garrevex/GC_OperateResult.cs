/*
 * Holds message 211 with one required int, OperateResultId, which counts as present once set
 * through its property or read from the wire.
 */
using ProtoBuf;

namespace Garrevex {
  [global::MessageAttribute((ushort)211)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_OperateResult {
    public int _OperateResultId;
    private bool OperateResultIdHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public int OperateResultId {
      get { return _OperateResultId; }
      set { _OperateResultId = value; OperateResultIdHasVal = true; }
    }
    public bool OperateResultIdSpecified { get { return OperateResultId != null && OperateResultIdHasVal; } }

  }
}
