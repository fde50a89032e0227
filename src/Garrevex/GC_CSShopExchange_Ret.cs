/*
 * Reply with one required bool, IsSucceed, in protobuf field 1. IsSucceedSpecified lets a reader
 * tell an assigned false from one never set.
 */
namespace Garrevex {
[global::MessageAttribute(715)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_CSShopExchange_Ret
{
  public GC_CSShopExchange_Ret() {}
  
  private bool IsSucceedHasVal = false;
  public bool _IsSucceed = default(bool);
  [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
  public bool IsSucceed
  {
    get { return _IsSucceed; }
    set { _IsSucceed = value;
    IsSucceedHasVal = true; }
  }
  public bool IsSucceedSpecified
  {
    get { return IsSucceedHasVal; }
  }
}
}
