/*
 * Reply with two lists, Item of WELTATROTreasureWarehouse (field 1) and Record of
 * WELTATROTreasureRecord (field 2). Each is created empty, so neither is null after construction.
 */
namespace Garrevex {
[global::MessageAttribute(721)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_OpenTreasureWarehouse_Ret
{
  public GC_OpenTreasureWarehouse_Ret() {}
  
  [global::ProtoBuf.ProtoMemberAttribute(1)]
  public global::System.Collections.Generic.List<global::Garrevex.WELTATROTreasureWarehouse> Item = new global::System.Collections.Generic.List<global::Garrevex.WELTATROTreasureWarehouse>();
  
  [global::ProtoBuf.ProtoMemberAttribute(2)]
  public global::System.Collections.Generic.List<global::Garrevex.WELTATROTreasureRecord> Record = new global::System.Collections.Generic.List<global::Garrevex.WELTATROTreasureRecord>();
}
}
