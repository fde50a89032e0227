/*
 * Request message holding one int, Index, serialized by protobuf-net as required field 1;
 * IndexHasVal records whether the Index setter has ever run.
 */
namespace Garrevex {
[global::MessageAttribute(714)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_CSShopExchange_Ask
{
  public CG_CSShopExchange_Ask() {}
  
  private bool IndexHasVal = false;
  public int _Index = default(int);
  [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
  public int Index
  {
    get { return _Index; }
    set { _Index = value;
    IndexHasVal = true; }
  }
  public bool IndexSpecified
  {
    get { return IndexHasVal; }
  }
}
}
