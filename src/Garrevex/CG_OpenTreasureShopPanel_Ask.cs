/*
 * Request with no members, so its serialized protobuf body is empty.
 */
namespace Garrevex {
[global::MessageAttribute(725)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_OpenTreasureShopPanel_Ask
{
  public CG_OpenTreasureShopPanel_Ask() {}
}
}
