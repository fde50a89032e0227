/*
 * Reply with no members; its serialized protobuf body is empty.
 */
namespace Garrevex {
[global::MessageAttribute(730)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_ClearCopySceneCD_Ret
{
  public GC_ClearCopySceneCD_Ret() {}
}
}
