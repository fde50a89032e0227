/*
 * Request whose only content is RuneList, a list of long values in protobuf field 1 that starts
 * empty rather than null.
 */
namespace Garrevex {
[global::MessageAttribute(739)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_DecomposeRune_Ask
{
  public CG_DecomposeRune_Ask() {}
  
  [global::ProtoBuf.ProtoMemberAttribute(1)]
  public global::System.Collections.Generic.List<long> RuneList = new global::System.Collections.Generic.List<long>();
}
}
