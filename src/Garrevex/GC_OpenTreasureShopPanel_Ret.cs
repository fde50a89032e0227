/*
 * Reply with one required int, TreasureMoney, in protobuf field 1. Writing _TreasureMoney directly
 * skips the flag and leaves TreasureMoneySpecified false.
 */
namespace Garrevex {
[global::MessageAttribute(726)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_OpenTreasureShopPanel_Ret
{
  public GC_OpenTreasureShopPanel_Ret() {}
  
  private bool TreasureMoneyHasVal = false;
  public int _TreasureMoney = default(int);
  [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
  public int TreasureMoney
  {
    get { return _TreasureMoney; }
    set { _TreasureMoney = value;
    TreasureMoneyHasVal = true; }
  }
  public bool TreasureMoneySpecified
  {
    get { return TreasureMoneyHasVal; }
  }
}
}
