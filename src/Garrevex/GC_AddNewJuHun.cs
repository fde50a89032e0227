/*
 * Message whose only content is List, a protobuf field 1 list of WELTATROJuHunDataUnit. It is
 * initialized empty, so it is never null after construction.
 */
namespace Garrevex {
[global::MessageAttribute(748)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_AddNewJuHun
{
  public GC_AddNewJuHun() {}
  
  [global::ProtoBuf.ProtoMemberAttribute(1)]
  public global::System.Collections.Generic.List<global::Garrevex.WELTATROJuHunDataUnit> List = new global::System.Collections.Generic.List<global::Garrevex.WELTATROJuHunDataUnit>();
}
}
