/*
 * Reply carrying one required int, Type, in protobuf field 1; TypeSpecified distinguishes a Type
 * never assigned from one assigned 0.
 */
namespace Garrevex {
[global::MessageAttribute(736)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_DemountSpecialRune_Ret
{
  public GC_DemountSpecialRune_Ret() {}
  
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
