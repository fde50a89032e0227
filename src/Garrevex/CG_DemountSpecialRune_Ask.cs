/*
 * Request carrying one int, Type, as required protobuf field 1. TypeSpecified reports whether Type
 * was assigned through its setter, even when the value assigned is 0.
 */
namespace Garrevex {
[global::MessageAttribute(735)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_DemountSpecialRune_Ask
{
  public CG_DemountSpecialRune_Ask() {}
  
  private bool TypeHasVal = false;
  public int _Type = default(int);
  [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
  public int Type
  {
    get { return _Type; }
    set { _Type = value;
    TypeHasVal = true; }
  }
  public bool TypeSpecified
  {
    get { return TypeHasVal; }
  }
}
}
