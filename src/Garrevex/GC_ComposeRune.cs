/*
 * Message with a required WELTATRORuneDataUnit RuneUnit (field 1), a list of long RemoveList
 * (field 2) and a required int Exp (field 3).
 */
namespace Garrevex {
[global::MessageAttribute(747)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_ComposeRune
{
  public GC_ComposeRune() {}
  
  private bool RuneUnitHasVal = false;
  public global::Garrevex.WELTATRORuneDataUnit _RuneUnit = null;
  [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
  public global::Garrevex.WELTATRORuneDataUnit RuneUnit
  {
    get { return _RuneUnit; }
    set { _RuneUnit = value;
    RuneUnitHasVal = true; }
  }
  /// <summary>
  /// Unlike the int flags, this also checks for null. After RuneUnit = null the flag is true, but
  /// RuneUnitSpecified still returns false.
  /// </summary>
  public bool RuneUnitSpecified
  {
    get { return RuneUnit != null && RuneUnitHasVal; }
  }
  
  [global::ProtoBuf.ProtoMemberAttribute(2)]
  public global::System.Collections.Generic.List<long> RemoveList = new global::System.Collections.Generic.List<long>();
  
  private bool ExpHasVal = false;
  public int _Exp = default(int);
  [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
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
