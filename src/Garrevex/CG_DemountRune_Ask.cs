/*
 * Request carrying one int, Pos, as required protobuf field 1; PosHasVal is set by the Pos setter
 * and never cleared afterwards.
 */
namespace Garrevex {
[global::MessageAttribute(737)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_DemountRune_Ask
{
  public CG_DemountRune_Ask() {}
  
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
