/*
 * Empty request: it has no members, so it serializes to zero protobuf bytes.
 */
namespace Garrevex {
[global::MessageAttribute(720)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_OpenTreasureWarehouse_Ask
{
  public CG_OpenTreasureWarehouse_Ask() {}
}
}
