/*
 * Message with no members; its serialized protobuf body is empty.
 */
namespace Garrevex {
[global::MessageAttribute(746)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_UnLockRuneHole
{
  public GC_UnLockRuneHole() {}
}
}
