/*
 * Reply carrying one required int, Pos, in protobuf field 1, with PosSpecified set once the Pos
 * setter has run.
 */
namespace Garrevex {
[global::MessageAttribute(738)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_DemountRune_Ret
{
  public GC_DemountRune_Ret() {}
  
  private bool PosHasVal = false;
  public int _Pos = default(int);
  [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
  public int Pos
  {
    get { return _Pos; }
    set { _Pos = value;
    PosHasVal = true; }
  }
  public bool PosSpecified
  {
    get { return PosHasVal; }
  }
}
}
