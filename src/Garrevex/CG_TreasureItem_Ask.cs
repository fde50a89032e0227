/*
 * Request with one required int, Type, as protobuf field 1; TypeSpecified reflects only whether
 * the Type setter has run.
 */
namespace Garrevex {
[global::MessageAttribute(718)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_TreasureItem_Ask
{
  public CG_TreasureItem_Ask() {}
  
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
