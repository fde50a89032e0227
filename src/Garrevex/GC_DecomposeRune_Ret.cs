/*
 * Reply with a list of long RuneList (field 1, starting empty) and a required int Exp (field 2).
 * ExpSpecified is raised only by the Exp setter.
 */
namespace Garrevex {
[global::MessageAttribute(740)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_DecomposeRune_Ret
{
  public GC_DecomposeRune_Ret() {}
  
  [global::ProtoBuf.ProtoMemberAttribute(1)]
  public global::System.Collections.Generic.List<long> RuneList = new global::System.Collections.Generic.List<long>();
  
  private bool ExpHasVal = false;
  public int _Exp = default(int);
  [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
  public int Exp
  {
    get { return _Exp; }
    set { _Exp = value;
    ExpHasVal = true; }
  }
  public bool ExpSpecified
  {
    get { return ExpHasVal; }
  }
}
}
