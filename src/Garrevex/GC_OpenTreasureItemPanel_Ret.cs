/*
 * Reply with one required int, TreasureValue, in protobuf field 1. TreasureValueSpecified is false
 * until the TreasureValue setter runs, even though the field already holds its default of 0.
 */
namespace Garrevex {
[global::MessageAttribute(724)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_OpenTreasureItemPanel_Ret
{
  public GC_OpenTreasureItemPanel_Ret() {}
  
  private bool TreasureValueHasVal = false;
  public int _TreasureValue = default(int);
  [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
  public int TreasureValue
  {
    get { return _TreasureValue; }
    set { _TreasureValue = value;
    TreasureValueHasVal = true; }
  }
  public bool TreasureValueSpecified
  {
    get { return TreasureValueHasVal; }
  }
}
}
