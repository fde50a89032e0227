/*
 * Request with one required int, Type, in protobuf field 1, plus a read-only TypeSpecified flag
 * raised by the Type setter.
 */
namespace Garrevex {
[global::MessageAttribute(723)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_OpenTreasureItemPanel_Ask
{
  public CG_OpenTreasureItemPanel_Ask() {}
  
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
